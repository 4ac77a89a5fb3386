/*
 * Drives Form1 from typed credentials to what its Find button opens. One test checks the folder
 * tree and the per-folder duplicate counts built from the server. Another checks that a wrong
 * password yields the error box and no dialog. A third checks that Remove in the demo state opens
 * the purchase offer and leaves the mailbox unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using vsoftware_comman_api;
using Xunit;
using static fenbeTia.Tests.Driver;

namespace fenbeTia.Tests
{
    public class StartTests
    {
        [Fact]
        public void Find_opens_the_dialog_with_the_folder_tree_and_the_duplicates()
        {
            Mailbox.Fill(("INBOX", "AAB"), ("Archive", "C"), ("Archive/2024", "DDD"), ("Drafts", "E"));
            TreeNode root = null;
            Dictionary<string, int> duplicates = null;
            Start(Mailbox.Password, dialog =>
            {
                // One source gives one root node, labelled with the user name.
                root = Find<TreeView>(dialog, "treeView1").Nodes.Cast<TreeNode>().Single();
                duplicates = ((RemoveDuplicateItems)dialog).sourceFileListData.Single().FolderList
                    .ToDictionary(f => f.folderInfo.Name, f => f.duplicateItems.Count);
                dialog.Close();
                return true;
            });
            Assert.Equal(Mailbox.User, root.Text);
            Assert.Equal(new[] { "Archive/", "Drafts/", "INBOX/" }, root.Nodes.Cast<TreeNode>().Select(n => n.Name).OrderBy(n => n));
            Assert.Equal("2024", root.Nodes["Archive/"].Nodes["Archive/2024/"].Text);
            Assert.Equal(4, root.Nodes["Drafts/"].ImageIndex);
            // "AAB" gives 1, "C" gives 0, "DDD" gives 2 and "E" gives 0.
            Assert.Equal(new Dictionary<string, int> { { "INBOX", 1 }, { "Archive", 0 }, { "Archive/2024", 2 }, { "Drafts", 0 } }, duplicates);
        }

        [Fact]
        public void A_wrong_password_shows_an_error_and_opens_no_dialog()
        {
            // With no folders, Fill still empties the account, so the test starts from a known
            // state even though login fails.
            Mailbox.Fill();
            Form shown = null;
            Start("wrong", box =>
            {
                shown = box;
                box.Close();
                return true;
            });
            Assert.IsNotType<RemoveDuplicateItems>(shown);
            // The box is titled with Form1's caption, which tells it apart from the dialog.
            Assert.Equal("fenbeTia", shown.Text);
        }

        [Fact]
        public void Remove_in_the_demo_state_opens_the_purchase_offer_and_deletes_nothing()
        {
            Mailbox.Fill(("INBOX", "AAB"));
            Form offer = null;
            Start(Mailbox.Password,
                dialog => { Click(dialog, "buttonRemove"); return true; },
                form =>
                {
                    if (form is RemoveDuplicateItems)
                        return false;
                    offer = form;
                    form.Close();
                    return true;
                },
                dialog => { dialog.Close(); return true; });
            Assert.IsType<BuyNowOffers>(offer);
            // Nothing was deleted, so all three messages remain.
            Assert.Equal("AAB", Mailbox.Subjects("INBOX"));
        }
    }
}
