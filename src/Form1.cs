/*
 * Reads the typed connection details into an IMAP client, lists every selectable folder, collects
 * in each folder the messages that repeat an earlier message's sender, subject and date, and
 * passes the results to the RemoveDuplicateItems dialog. The dialog also receives the still-open
 * client as source_imap_client, so the connection must stay alive until the dialog closes. Only
 * then does the using block dispose the client. A failed connection or login ends the click with a
 * message box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Aspose.Email.Clients.Imap;
using vsoftware_comman_api;

namespace fenbeTia
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Connects, reads every folder, takes as a duplicate each message whose From, Subject and
        /// Date equal those of an earlier message in the same folder, and opens the Remove
        /// Duplicate Items dialog with them. The client is disposed when the dialog closes.
        /// </summary>
        private void buttonFind_Click(object sender, EventArgs e)
        {
            ImapClient client;
            try
            {
                // int.Parse throws on a non-numeric port, and the same catch handles that, so a
                // bad port and a rejected login both end as a message box showing the exception
                // text.
                client = new ImapClient(textBoxServer.Text, int.Parse(textBoxPort.Text), textBoxUserName.Text, textBoxPassword.Text);
            }
            catch (Exception ex)
            {
                // Text is this form's caption, so the box carries the window's title; StartTests
                // relies on that to tell the box from the dialog.
                MessageBox.Show(ex.Message, Text);
                return;
            }
            using (client)
            {
                sourceFileList source = new sourceFileList { FileName = textBoxUserName.Text, FolderList = new List<clsFolderList>() };
                foreach (ImapFolderInfo folderInfo in client.ListFolders())
                {
                    client.SelectFolder(folderInfo.Name);
                    // The set is created again for each folder, so the first message in server
                    // order is kept and only later repeats are listed; subjects A, A, B with equal
                    // sender and date give one duplicate, the second A.
                    var seen = new HashSet<Tuple<string, string, DateTime>>();
                    var duplicates = new List<DuplicateItems>();
                    foreach (ImapMessageInfo message in client.ListMessages())
                    {
                        if (!seen.Add(Tuple.Create(message.From, message.Subject, message.Date)))
                        {
                            duplicates.Add(new DuplicateItems { imap_message_items = message });
                        }
                    }
                    // FullPath joins the user name and the folder name with the server's
                    // separator, e.g. user + "/" + "Archive/2024".
                    source.FolderList.Add(new clsFolderList { folderInfo = folderInfo, FullPath = source.FileName + client.Delimiter + folderInfo.Name, duplicateItems = duplicates });
                }
                using (RemoveDuplicateItems dialog = new RemoveDuplicateItems())
                {
                    dialog.sourceFileListData = new List<sourceFileList> { source };
                    dialog.source_imap_client = client;
                    dialog.pd = new Product { pd_title = Text };
                    // With "Demo", the dialog's Remove opens the purchase offer and deletes
                    // nothing, as StartTests checks.
                    dialog.SoftwareAs = "Demo";
                    dialog.ShowDialog(this);
                }
            }
        }
    }
}
