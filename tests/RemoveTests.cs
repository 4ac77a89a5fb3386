using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static fenbeTia.Tests.Driver;

namespace fenbeTia.Tests
{
    /// <summary>The dialog's delete, as a paid copy runs it: each test sets SoftwareAs itself.</summary>
    public class RemoveTests
    {
        private static bool Remove(Form dialog)
        {
            ((RemoveDuplicateItems)dialog).SoftwareAs = "Paid";
            Click(dialog, "buttonRemove");
            return true;
        }

        /// <summary>Closes the message box once it stands above the dialog.</summary>
        private static bool CloseBox(Form box)
        {
            if (box is RemoveDuplicateItems)
                return false;
            box.Close();
            return true;
        }

        [Fact]
        public void Remove_deletes_the_duplicates_of_the_checked_folders_only()
        {
            Mailbox.Fill(("INBOX", "AAAU"), ("INBOX/Sub", "BBV"), ("Archive", "CC"), ("Archive/2024", "DDD"));
            bool subfolderFollowed = false;
            string status = null;
            Start(Mailbox.Password,
                dialog =>
                {
                    TreeNode archive = Find<TreeView>(dialog, "treeView1").Nodes[0].Nodes["Archive/"];
                    archive.Checked = false;
                    subfolderFollowed = !archive.Nodes["Archive/2024/"].Checked;
                    return Remove(dialog);
                },
                CloseBox,
                dialog =>
                {
                    if (Find<Button>(dialog, "buttonRemove").Text != "Completed")
                        return false;
                    status = Find<Label>(dialog, "prstatus").Text;
                    Click(dialog, "buttonRemove");
                    return true;
                });
            Assert.True(subfolderFollowed);
            Assert.Equal("Duplicate delete process has been completed", status);
            Assert.Equal("AU", Mailbox.Subjects("INBOX"));
            Assert.Equal("BV", Mailbox.Subjects("INBOX/Sub"));
            Assert.Equal("CC", Mailbox.Subjects("Archive"));
            Assert.Equal("DDD", Mailbox.Subjects("Archive/2024"));
        }

        [Fact]
        public void Cancel_during_a_run_stops_the_deletes_and_closes_the_dialog()
        {
            Mailbox.Fill(("INBOX", new string('A', 20)));
            Start(Mailbox.Password,
                Remove,
                dialog =>
                {
                    if (!Find<Label>(dialog, "prstatus").Text.StartsWith("Please wait removing duplicate items"))
                        return false;
                    Click(dialog, "button3");
                    return true;
                },
                CloseBox);
            Assert.InRange(Mailbox.Subjects("INBOX").Length, 2, 19);
        }

        [Fact]
        public void A_failed_delete_shows_the_error_and_the_other_deletes_go_on()
        {
            Mailbox.Fill(("INBOX", "ABB"), ("Other", "ABB"));
            var statuses = new List<string>();
            string first = null;
            Start(Mailbox.Password,
                dialog =>
                {
                    first = ((RemoveDuplicateItems)dialog).sourceFileListData[0].FolderList[0].folderInfo.Name;
                    Mailbox.ExpungeLast(first);
                    var status = Find<Label>(dialog, "prstatus");
                    status.TextChanged += delegate { statuses.Add(status.Text); };
                    return Remove(dialog);
                },
                CloseBox,
                dialog => { dialog.Close(); return true; });
            Assert.Contains(statuses, s => s.StartsWith("Error : "));
            Assert.Equal("AB", Mailbox.Subjects(first == "INBOX" ? "Other" : "INBOX"));
        }
    }
}
