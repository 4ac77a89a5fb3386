/*
 * Drives the RemoveDuplicateItems dialog through deletions and then checks the server's folders
 * through Mailbox. A test fills the mailbox and gives Driver a sequence of steps. The newest open
 * form is passed to each step until that step returns true. Usually Remove switches to the paid
 * state and clicks Remove, CloseBox dismisses the message box that follows, and a last step
 * completes or closes the dialog. The asserts then compare each folder's subject letters with the
 * expected survivors.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email.Clients.Imap;
using vsoftware_comman_api;
using Xunit;
using static fenbeTia.Tests.Driver;

namespace fenbeTia.Tests
{
    /// <summary>The dialog's delete, as a paid copy runs it: each test sets SoftwareAs itself.</summary>
    public class RemoveTests
    {
        /// <summary>
        /// The dialog opens in the demo state, as Form1 sets it; only here, just before the click,
        /// does it become paid, so the delete path runs.
        /// </summary>
        private static bool Remove(Form dialog)
        {
            ((RemoveDuplicateItems)dialog).SoftwareAs = "Paid";
            Click(dialog, "buttonRemove");
            return true;
        }

        /// <summary>Closes the message box once it stands above the dialog.</summary>
        private static bool CloseBox(Form box)
        {
            // While the dialog itself is still the newest form, returning false makes this step
            // wait for the box.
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
                    // Nodes[0] is the account node, and folder nodes are keyed by full name plus a
                    // trailing separator, e.g. "Archive/".
                    TreeNode archive = Find<TreeView>(dialog, "treeView1").Nodes[0].Nodes["Archive/"];
                    archive.Checked = false;
                    // Unchecking Archive must also uncheck Archive/2024; the asserts below expect
                    // both to keep their duplicates, "CC" and "DDD".
                    subfolderFollowed = !archive.Nodes["Archive/2024/"].Checked;
                    return Remove(dialog);
                },
                CloseBox,
                dialog =>
                {
                    // This step waits until the button reads "Completed". The second click must
                    // close the dialog, or Driver's time-out fails the test.
                    if (Find<Button>(dialog, "buttonRemove").Text != "Completed")
                        return false;
                    status = Find<Label>(dialog, "prstatus").Text;
                    Click(dialog, "buttonRemove");
                    return true;
                });
            Assert.True(subfolderFollowed);
            Assert.Equal("Duplicate delete process has been completed", status);
            // "AAAU" keeps one A and the U; "BBV" keeps B and V.
            Assert.Equal("AU", Mailbox.Subjects("INBOX"));
            Assert.Equal("BV", Mailbox.Subjects("INBOX/Sub"));
            Assert.Equal("CC", Mailbox.Subjects("Archive"));
            Assert.Equal("DDD", Mailbox.Subjects("Archive/2024"));
        }

        /// <summary>A source as Form1 makes one, with its own client: INBOX, whose third message is a duplicate.</summary>
        private static sourceFileList Source(ImapClient client, string user)
        {
            client.SelectFolder("INBOX");
            // Skip(2) lists only the third message, the second B of "ABB" or the second D of
            // "CDD".
            var duplicates = client.ListMessages().Skip(2).Select(m => new DuplicateItems { imap_message_items = m }).ToList();
            var inbox = new clsFolderList { folderInfo = new ImapFolderInfo { Name = "INBOX" }, FullPath = user + "/INBOX", duplicateItems = duplicates };
            return new sourceFileList { FileName = user, source_imap_client = client, FolderList = new List<clsFolderList> { inbox } };
        }

        [Fact]
        public void Each_source_is_cleaned_through_its_own_client()
        {
            Mailbox.Fill(("INBOX", "ABB"));
            Mailbox.Fill(Mailbox.Other, ("INBOX", "CDD"));
            int port = int.Parse(Mailbox.Port);
            using (var first = new ImapClient(Mailbox.Server, port, Mailbox.User, Mailbox.Password))
            using (var second = new ImapClient(Mailbox.Server, port, Mailbox.Other, Mailbox.Password))
            using (var dialog = new RemoveDuplicateItems { source_imap_client = first, pd = new Product { pd_title = "fenbeTia" } })
            {
                // The dialog's own client is logged in as the first user. The other account's
                // duplicate D can only be deleted through the client its source carries, which the
                // assert on "CD" checks.
                dialog.sourceFileListData = new List<sourceFileList> { Source(first, Mailbox.User), Source(second, Mailbox.Other) };
                Show(dialog, Remove, CloseBox, d => { d.Close(); return true; });
            }
            Assert.Equal("AB", Mailbox.Subjects("INBOX"));
            Assert.Equal("CD", Mailbox.Subjects("INBOX", Mailbox.Other));
        }

        [Fact]
        public void Cancel_during_a_run_stops_the_deletes_and_closes_the_dialog()
        {
            // Twenty equal messages give 19 duplicates, so the run lasts long enough for Cancel to
            // land in the middle.
            Mailbox.Fill(("INBOX", new string('A', 20)));
            Start(Mailbox.Password,
                Remove,
                dialog =>
                {
                    if (!Find<Label>(dialog, "prstatus").Text.StartsWith("Please wait removing duplicate items"))
                        return false;
                    Click(dialog, "buttonCancel");
                    return true;
                },
                CloseBox);
            // Twenty remaining would mean nothing was deleted, and one would mean all duplicates
            // were deleted; the range requires some deletes and not all.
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
                    // Expunging the first folder's last message before Remove leaves that folder's
                    // listed duplicate with a stale sequence number.
                    Mailbox.ExpungeLast(first);
                    var status = Find<Label>(dialog, "prstatus");
                    // Each status text is recorded because later progress messages can overwrite
                    // the error.
                    status.TextChanged += delegate { statuses.Add(status.Text); };
                    return Remove(dialog);
                },
                CloseBox,
                dialog => { dialog.Close(); return true; });
            Assert.Contains(statuses, s => s.StartsWith("Error : "));
            // The folder not made stale still loses its duplicate B.
            Assert.Equal("AB", Mailbox.Subjects(first == "INBOX" ? "Other" : "INBOX"));
        }
    }
}
