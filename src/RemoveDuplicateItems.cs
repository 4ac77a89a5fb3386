/*
 * Lets the user pick, in a checkbox tree, which folders of the IMAP sources in sourceFileListData
 * should lose their duplicate messages, then deletes those messages on a background worker. On
 * load, buildFolderTree turns each source's folder paths into nested nodes and stores each
 * folder's deepest node in clsFolderList.TreeNode. The worker later reads that node's check state
 * to decide whether to process the folder. The Remove button starts the worker and pumps messages
 * until it ends, so the worker's Invoke calls for the status label and progress bar can run.
 * Cancel sets abort_process, which the worker checks between folders and after each message, and
 * closes the form.
 */
using System.ComponentModel;
using System.Windows.Forms;
using vsoftware_comman_api;
using Aspose.Email.Clients;
using Aspose.Email.Clients.Imap;
using Aspose.Email.Storage.Pst;
using Aspose.Email;
using Microsoft.Exchange.WebServices.Data;
using System.Linq;
using System.Collections.Generic;
using System;

namespace fenbeTia
{
    public partial class RemoveDuplicateItems : Form
    {
        /// <summary>
        /// Compared with "Demo" in buttonRemove_Click; that value opens the purchase dialog in
        /// place of any deletion.
        /// </summary>
        public String SoftwareAs { get; set; }
        public String SourceOSTPath { get; set; }
        /// <summary>
        /// Cleared after each run in buttonRemove_Click.
        /// </summary>
        private String destinationPath = "";
        public List<clsFolderList> FolderList { get; set; }
        /// <summary>
        /// Read by buildFolderTree during Load and again by the worker, so it has to be assigned
        /// before the form is shown. Null is allowed: the tree stays empty and a run goes straight
        /// to the completion message.
        /// </summary>
        public List<sourceFileList> sourceFileListData { get; set; }
        public Aspose.Email.Storage.Pst.PersonalStorage pst;
        /// <summary>
        /// Fallback client used by ImapClientOf for any source whose own source_imap_client is
        /// null.
        /// </summary>
        public ImapClient source_imap_client { get; set; }
        /// <summary>
        /// Set to true by buttonCancel_Click on the UI thread and read by the worker; once set it
        /// stays true for the life of the form.
        /// </summary>
        private bool abort_process;
        /// <summary>
        /// Set by the worker when its outer try fails; it makes the worker return before the
        /// completion message box.
        /// </summary>
        private bool errorfound;
        /// <summary>
        /// Created anew on each Remove click; buttonCancel_Click uses IsBusy to tell whether a run
        /// is in progress.
        /// </summary>
        private BackgroundWorker bw;
        /// <summary>
        /// Supplies the purchase dialog's product data and the title of the completion message box.
        /// </summary>
        public Product pd { get; set; }

        public PersonalStorage personalStorage { get; set; }

        /// <summary>
        /// Holds the duplicate list of the folder being processed. The worker replaces it for each
        /// folder, and the progress bar maximum set inside the Invoke lambda is read from it.
        /// </summary>
        private List<DuplicateItems> duplicateItems = new List<DuplicateItems>();

        public RemoveDuplicateItems()
        {
            InitializeComponent();
          
        }
       
        private void RemoveDuplicateItems_Load(object sender, EventArgs e)
        {
            // Building here rather than in the constructor lets the caller set sourceFileListData
            // and the IMAP clients between construction and showing the form.
            buildFolderTree();
        }
        /// <summary>
        /// Maps a folder name, or folder class text, to an index in imageList1. Names are tested
        /// branch by branch in order, so "Inbox" gets 5 even if its class would match a later test,
        /// and any unmatched name falls to 10. FolderClass must not be null once the name tests
        /// ahead of the contact branch fail.
        /// </summary>
        private int GetImageIndex(string FolderName,string FolderClass)
        {
            int imageindex = 0;
            if(FolderName == this.ProductName)
            {
                imageindex = 0;
            }
            else if (FolderName == "Trash" || FolderName == "Deleted Items")
            {
                imageindex = 3;
            }
            else if (FolderName == "Sent" || FolderName == "Sent Items")
            {
                imageindex = 10;
            }
             else if (FolderName == "Meetings By Category")
            {
                imageindex = 9;
            }
            else if (FolderName == "JunkMail")
            {
                imageindex = 7;
            }
            else if (FolderName == "Inbox")
            {
                imageindex = 5;
            }else if (FolderName == "Follow-Up")
            {
                imageindex = 10;
            }else if (FolderName == "Drafts")
            {
                imageindex = 4;
            }else if (FolderName == "Contacts" || FolderClass.Contains("IPF.Contact") || FolderClass.Contains("IPM.Contact"))
            {
                imageindex = 2;
            }
            else if (FolderName == "Calendar" || FolderClass.Contains("IPF.Appointment") || FolderClass.Contains("IPM.Appointment"))
            {
                imageindex = 1;
            }
            else if (FolderName == "Notes" || FolderClass.Contains("IPF.StickyNote") || FolderClass.Contains("IPM.StickyNote"))
            {
                imageindex = 8;
            }
            else if (FolderName == "Journal" || FolderClass.Contains("IPF.Journal") || FolderClass.Contains("IPM.Journal"))
            {
                imageindex = 6;
            }
            else if(FolderName == "All")
            {
                imageindex = 10;
            }else if (FolderName == "To do's" || FolderName == "Alarms" || FolderName == "Task" || FolderClass.Contains("IPF.Task") || FolderClass.Contains("IPM.Task"))
            {
                imageindex = 9;
            }
            else if (FolderName == "Personal")
            {
                imageindex = 10;
            }else if (FolderName == "Incomplete")
            {
                imageindex = 10;
            }else if (FolderName == "Completed")
            {
                imageindex = 10;
            }else{
                imageindex = 10;
            }
            return imageindex;
        }
        /// <summary>
        /// Adds one checked root node per source, keyed and labeled with FileName, and under it one
        /// node per path component of every folder. Each node's key is the cumulative relative path
        /// with a trailing delimiter. With delimiter "/", root text "root" and FullPath
        /// "root/Inbox/Work", the components are Inbox and Work and the keys are "Inbox/" and
        /// "Inbox/Work/". A later folder "root/Inbox" then finds "Inbox/" instead of adding a
        /// second node.
        /// </summary>
        private void buildFolderTree()
        {
            if (sourceFileListData != null)
            {
                foreach (sourceFileList sourceData in sourceFileListData)
                {
                    // Root nodes always use image 10.
                    int image_index_number = 10;
                    TreeNode rootnode = treeView1.Nodes.Add(sourceData.FileName, sourceData.FileName, image_index_number, image_index_number);
                    rootnode.Checked = true;
                    // The source's client supplies the delimiter, so it must be set before the form
                    // loads.
                    String split_character = ImapClientOf(sourceData).Delimiter;
                    if (sourceData.FolderList != null)
                    {
                        foreach (clsFolderList folderitems in sourceData.FolderList)
                        {
                            // newPath and fnode restart for every folder, so each path is rebuilt
                            // from the root down.
                            String newPath = "";
                            TreeNode fnode = null;
                            String _folderpath = folderitems.FullPath;
                            // A folder without FullPath gets no node, and its TreeNode is set to
                            // null below.
                            if (_folderpath != null)
                            {
                                // Removes the root's name from the start so the rest of the path
                                // is relative to the root node.
                                if (_folderpath.StartsWith(rootnode.Text, StringComparison.Ordinal))
                                    _folderpath = _folderpath.Substring(rootnode.Text.Length);

                                // RemoveEmptyEntries drops the empty piece left by the leading
                                // delimiter once the root name has been stripped.
                                String[] components = _folderpath.Split(new string[] { split_character }, StringSplitOptions.RemoveEmptyEntries);

                                foreach (String component in components)
                                {
                                    if (component != "")
                                    {
                                        newPath = newPath + component + split_character;
                                        // The component is passed as both name and class, so the
                                        // class tests only match names that contain text such as
                                        // "IPF.Task".
                                        image_index_number = GetImageIndex(component, component);
                                        // Find with searchAllChildren true searches the root's
                                        // whole subtree by key. Because each key is the full
                                        // relative path, a match is the node for exactly this
                                        // path.
                                        TreeNode[] _foundnode = rootnode.Nodes.Find(newPath, true);
                                        if (_foundnode.Length == 0)
                                        {
                                            // The first missing component of a path hangs under
                                            // the root; later ones go under the node just found or
                                            // added.
                                            if (fnode == null)
                                            {
                                                fnode = rootnode.Nodes.Add(newPath, component, image_index_number, image_index_number);
                                                fnode.Checked = true;
                                            }
                                            else
                                            {
                                                fnode = fnode.Nodes.Add(newPath, component, image_index_number, image_index_number);
                                                fnode.Checked = true;
                                            }
                                        }
                                        else
                                        {
                                            fnode = _foundnode[0];
                                        }
                                        // Expanding each node on the path keeps every folder
                                        // visible.
                                        fnode.Expand();
                                    }
                                }
                            }
                            // Links the folder to the deepest node of its path, which is the node
                            // whose check state the worker reads; with no components this stays
                            // null.
                            folderitems.TreeNode = fnode;
                        }
                        // Opens the whole subtree of this source once all its folders are added.
                        rootnode.ExpandAll();
                        rootnode.Checked = true;
                    }
                }
            }
        }
        /// <summary>
        /// The source's own IMAP client, or the form's when the source has none.
        /// </summary>
        private ImapClient ImapClientOf(sourceFileList source)
        {
            return source.source_imap_client ?? source_imap_client;
        }
        /// <summary>
        /// Sets every descendant of node to ischecked, depth first. Every return path yields false,
        /// so the early return is never taken and the loop covers all children. A changed Checked
        /// value raises AfterCheck for the child, which runs this method again from that child, so
        /// deep subtrees are walked more than once.
        /// </summary>
        private bool SetChildNodesChecked(TreeNode node, bool ischecked)
        {
            if (node.Nodes.Count == 0)
                return false;
            foreach (TreeNode childNode in node.Nodes)
            {
                childNode.Checked = ischecked;
                if (SetChildNodesChecked(childNode, ischecked))
                    return true;
            }

            return false;
        }
        /// <summary>
        /// Runs on the UI thread when a node's check changes and pushes the new state down to all
        /// descendants; parent nodes are left as they are. BeginUpdate and EndUpdate hold off
        /// repainting while many nodes change. Invoke called from the UI thread runs the call
        /// directly.
        /// </summary>
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            treeView1.Invoke((MethodInvoker)(() => treeView1.BeginUpdate()));
            if (e.Node.Checked == true)
            {
                SetChildNodesChecked(e.Node, true);
            }
            else
            {
                SetChildNodesChecked(e.Node, false);
            }
            treeView1.Invoke((MethodInvoker)(() => treeView1.EndUpdate()));
        }
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // In demo mode the purchase dialog opens modally and nothing is deleted.
            if (SoftwareAs == "Demo")
            {
                BuyNowOffers buyNowOffers = new BuyNowOffers() { Owner = this, pd = pd, StartPosition = FormStartPosition.CenterParent };
                buyNowOffers.FormClosed += delegate (object _, FormClosedEventArgs arg)
                {
                };
                buyNowOffers.ShowDialog();
            }
            else
            {
                try
                {
                    // After a finished run the button reads "Completed", so a second click closes
                    // the form instead of starting another run.
                    if (buttonRemove.Text == "Completed")
                    {
                        this.Close();
                        return;
                    }
                    // The tree and button stay disabled during the run so the check states cannot
                    // change while the worker reads them.
                    treeView1.Enabled = false;
                    buttonRemove.Enabled = false;

                    // A new worker per run; WorkerSupportsCancellation allows the CancelAsync call
                    // in buttonCancel_Click.
                    this.bw = new BackgroundWorker() { WorkerSupportsCancellation = true };
                    bw.DoWork += new DoWorkEventHandler(DuplicateRemoverItemsdoWorker);
                    bw.RunWorkerAsync();
                    // Keeps this handler from returning until the worker ends.
                    // Application.DoEvents pumps the message queue so the worker's
                    // buttonCancel.Invoke calls, the Cancel button and the completion message box
                    // can run. Without it, each Invoke would wait on a UI thread blocked in this
                    // loop. The 50 ms sleep limits how often the loop spins.
                    while (bw.IsBusy)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                    }
                    destinationPath = "";
                    // Marks the run as done for the check at the top of this method.
                    buttonRemove.Text = "Completed";
                    treeView1.Enabled = true;
                    buttonRemove.Enabled = true;
                }
                catch (Exception)
                {

                }
            }
        }
        /// <summary>
        /// Runs on the worker thread, and all control access goes through buttonCancel.Invoke. For each
        /// checked folder with duplicates, it selects the folder by folderInfo.Name and then deletes
        /// each listed message by sequence number, through the source's client (ImapClientOf).
        /// </summary>
        private void DuplicateRemoverItemsdoWorker(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            // Cleared at the start of each run, so only a failure in this run suppresses the
            // completion message.
            errorfound = false;
            if (sourceFileListData != null)
            {
                try
                {
                    foreach (sourceFileList sourceFileList in sourceFileListData)
                    {
                        if (sourceFileList.FolderList != null)
                        {
                            foreach (clsFolderList folderList in sourceFileList.FolderList)
                            {
                                // break only leaves this source's folder loop. Each later source's
                                // loop breaks at its first folder, so no more folders are
                                // processed.
                                if (abort_process)
                                {
                                    break;
                                }
                                // Only checked folders with at least one duplicate are processed;
                                // the check state comes from the node stored by buildFolderTree.
                                if (folderList.duplicateItems != null && folderList.duplicateItems.Count() > 0 && folderList.TreeNode.Checked)
                                {
                                    try
                                    {
                                        // Selecting the folder makes the sequence numbers deleted
                                        // below refer to messages in this folder.
                                        ImapClientOf(sourceFileList).SelectFolder(folderList.folderInfo.Name);
                                        duplicateItems = folderList.duplicateItems;

                                        try
                                        {
                                            if (buttonCancel.InvokeRequired)
                                            {
                                                // The maximum is one more than the count: for 3
                                                // duplicates it is 4, while the values set below run
                                                // 1, 2 and 3.
                                                buttonCancel.Invoke((MethodInvoker)(() => { progressBar1.Maximum = duplicateItems.Count + 1; }));
                                            }
                                            else
                                            {
                                                progressBar1.Maximum = duplicateItems.Count + 1;
                                            }
                                            if (duplicateItems.Count() > 0)
                                            {
                                                int ix = 0;
                                                int counter = duplicateItems.Count();
                                                foreach (DuplicateItems item in duplicateItems)
                                                {
                                                    // i counts from 1. For the second of 3 items the
                                                    // status reads "2/3".
                                                    int i = ++ix;
                                                    
                                                    ImapMessageInfo _messageInfo= item.imap_message_items;

                                                    try
                                                    {
                                                       
                                                            try
                                                            {
                                                            
                                                                // A failed delete goes to the catch below, which
                                                                // shows the error and moves on to the next message.
                                                                ImapClientOf(sourceFileList).DeleteMessage(_messageInfo.SequenceNumber);
                                                                 
                                                            if (buttonCancel.InvokeRequired)
                                                                {
                                                                    buttonCancel.Invoke((MethodInvoker)(() => {
                                                                        // The status text changes only for messages whose
                                                                        // Subject is not null; the progress bar advances
                                                                        // either way.
                                                                        if (_messageInfo.Subject != null)
                                                                        {
                                                                            prstatus.Text = "Please wait removing duplicate items : " + i.ToString() + "/" + counter.ToString();
                                                                            prstatus.Refresh();
                                                                        }
                                                                        try
                                                                        {
                                                                            // Setting Value outside Minimum and Maximum throws,
                                                                            // and the empty catch ignores that.
                                                                            progressBar1.Value = i;
                                                                        }catch { }
                                                                    }));
                                                                }
                                                                else
                                                                {
                                                                    if (_messageInfo.Subject != null)
                                                                    {
                                                                        prstatus.Text = "Please wait removing duplicate items : " + i.ToString() + "/" + counter.ToString();
                                                                        prstatus.Refresh();
                                                                    }
                                                                    try
                                                                    {
                                                                        progressBar1.Value = i;
                                                                    }
                                                                    catch { }
                                                                }
                                                            }   
                                                            catch (Exception ex)
                                                            {
                                                                ShowErrorStatus(ex);
                                                            }

                                                    }
                                                    catch
                                                    {
                                                    }
                                                    // Checked after each message, so a cancel takes
                                                    // effect at the next message boundary.
                                                    if (abort_process)
                                                    {
                                                        break;
                                                    }
                                                }

                                            }
                                        }
                                        catch
                                        {
                                        }
                                        // Unless the run was aborted, the folder's list is dropped
                                        // even if some deletes failed, so a later run skips this
                                        // folder.
                                        if (!abort_process)
                                        {
                                            folderList.duplicateItems = null;
                                        }
                                        
                                    }
                                    catch (Exception ex)
                                    {
                                        // A folder that cannot be selected is shown in the status,
                                        // as a failed delete is, and the next folder follows.
                                        ShowErrorStatus(ex);
                                    }
                                }
                            }
                        }
                    }
                    if (buttonCancel.InvokeRequired)
                    {
                        buttonCancel.Invoke((MethodInvoker)(() => prstatus.Text = "completed"));
                    }
                    else
                    {
                        prstatus.Text = "completed";
                    }

                }
                catch (Exception)
                {
                    // Reached when something outside the per-folder catch fails, such as
                    // enumerating the lists or reading the check state of a folder whose TreeNode
                    // is null.
                    errorfound = true;
                    if (buttonCancel.InvokeRequired)
                    {
                        buttonCancel.Invoke((MethodInvoker)(() => prstatus.Text = "Error - Unable to open File"));
                    }
                    else
                    {
                        prstatus.Text = "Error - Unable to open File";
                    }
                }
            }
            // A run that stopped on an error keeps its error status and reports no completion.
            if (errorfound)
            {
                return;
            }
            // This runs after completion or abort and replaces the status set above.
            // Invoke blocks the worker until the message box closes, so IsBusy stays true until
            // then.
            if (buttonCancel.InvokeRequired)
            {
                buttonCancel.Invoke((MethodInvoker)(() => { buttonCancel.Enabled = true; prstatus.Text = "Duplicate delete process has been completed";

                    // pd must be assigned before a run gets here, since its pd_title is read.
                    MessageBox.Show("Duplicate delete process has been completed", pd.pd_title);

                }));
            }
            else
            {
                buttonCancel.Enabled = true;
                prstatus.Text = "Duplicate delete process has been completed";

                MessageBox.Show("Duplicate delete process has been completed", pd.pd_title);
            }

        }
        /// <summary>
        /// Shows "Error : " and the exception's message in the status, from the worker thread or
        /// the UI thread.
        /// </summary>
        private void ShowErrorStatus(Exception ex)
        {
            if (buttonCancel.InvokeRequired)
            {
                buttonCancel.Invoke((MethodInvoker)(() => { prstatus.Text = "Error : " + ex.Message; prstatus.Refresh(); }));
            }
            else
            {
                prstatus.Text = "Error : " + ex.Message;
                prstatus.Refresh();
            }
        }
        /// <summary>
        /// Works both during and after a run. While the worker is busy, it sets abort_process,
        /// waits 500 ms on the UI thread, and calls CancelAsync. The worker itself stops through
        /// abort_process, checked between folders and after each message. The form closes on every
        /// path, and the extra Close under abort_process repeats it.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (bw != null)
                {
                    if (bw.IsBusy)
                    {
                        abort_process = true;
                        System.Threading.Thread.Sleep(500);
                        this.bw.CancelAsync();
                    }
                    this.Close();
                }
                else
                {
                    this.Close();
                }
                if (abort_process)
                {
                    this.Close();
                }

            }
            catch { }
        }
    }
    /// <summary>
    /// One mail source, shown as a root node. FileName labels and keys that node, and FolderList
    /// holds its folders. source_imap_client, when set, is the client used for this source's
    /// delimiter, folder selection and deletes.
    /// </summary>
    public class sourceFileList
    {
        public String FilePath { get; set; }
        public String ActiveUser { get; set; }
        public String FileName { get; set; }        
        public string tempPath { get; set; }
        public TreeNode RootNode { get; set; }
        public List<clsFolderList> FolderList { get; set; }
        public string Mailbox { get; set; }
        public string GMailMailbox { get; set; }
        public string Status { get; set; }        
        public ExchangeService exservices { get; set; }
        public Aspose.Email.Clients.Imap.ImapClient source_imap_client { get; set; }
      
    }
    public class UserMailBox
    {
        public string username { get; set; }
        public TreeNode RootNode { get; set; }
        public List<UserMailBoxFolder> folderList { get; set; }        
    }
    /// <summary>
    /// One folder of a source. buildFolderTree reads FullPath and sets TreeNode. The worker selects
    /// folderInfo.Name and deletes the entries of duplicateItems, then sets that list to null after
    /// a run that was not aborted.
    /// </summary>
    public class clsFolderList
    {
        public string currentFilePath;
        public ImapFolderInfo folderInfo { get; set; }
        public TreeNode TreeNode { get; set; }
        public string FullPath { get; set; }
        public string RootPath { get; set; }
        public bool selected_folder { get; set; }
        public string status { get; set; }
        public List<DuplicateMessageInfo> MessageinfoList { get; set; }
        public List<clsMessageHeader> MessageHeaderList { get; set; }
        public String messageCount { get; set; }
        public String messageduplicateCount { get; set; }
        public List<DuplicateItems> duplicateItems { get; set; }
    }
    public class clsMessageHeader
    {
        public int no { get; set; }
        public string cPath { get; set; }
        public bool Att { get; set; }
        public bool Mail { get; set; }
        public string From { get; set; }
        public string Subject { get; set; }
        public string Date { get; set; }
        public string szTYPE { get; set; }
    }
    public class AttachmentList
    {
        public String fileName { get; set; }
        public String filepath { get; set; }
    }
    /// <summary>
    /// One duplicate message of a folder, deleted by its sequence number.
    /// </summary>
    public class DuplicateItems
    {
        /// <summary>
        /// The message whose SequenceNumber is deleted and whose Subject decides whether the status
        /// text changes.
        /// </summary>
        public ImapMessageInfo imap_message_items { get; set; }
    }
    public class DuplicateMessageInfo
    {
    }
    public class UserMailBoxFolder
    {
    }
}
