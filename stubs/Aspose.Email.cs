// Stand-in for Aspose.Email, which is not served here (paid licence): only the members that fenbeTia
// calls, handing the IMAP work on to MailKit.
using System;
using System.Collections.Generic;
using System.Linq;
using MailKit;
using MailKit.Security;

namespace Aspose.Email.Clients.Imap
{
    public class ImapClient : IDisposable
    {
        private readonly MailKit.Net.Imap.ImapClient client = new MailKit.Net.Imap.ImapClient();
        private IMailFolder selected;

        /// <summary>Connects and logs in; throws when either fails.</summary>
        public ImapClient(string host, int port, string username, string password)
        {
            try
            {
                client.Connect(host, port, SecureSocketOptions.Auto);
                client.Authenticate(username, password);
            }
            catch
            {
                client.Dispose();
                throw;
            }
        }

        public string Delimiter
        {
            get { return client.PersonalNamespaces[0].DirectorySeparator.ToString(); }
        }

        /// <summary>The selectable folders of the personal namespace.</summary>
        public List<ImapFolderInfo> ListFolders()
        {
            return client.GetFolders(client.PersonalNamespaces[0])
                .Where(f => (f.Attributes & (FolderAttributes.NoSelect | FolderAttributes.NonExistent)) == 0)
                .Select(f => new ImapFolderInfo { Name = f.FullName })
                .ToList();
        }

        /// <summary>Opens a folder; the one left behind is closed and its deleted messages expunged.</summary>
        public void SelectFolder(string name)
        {
            CloseFolder();
            selected = client.GetFolder(name);
            selected.Open(FolderAccess.ReadWrite);
        }

        public List<ImapMessageInfo> ListMessages()
        {
            return selected.Fetch(0, -1, MessageSummaryItems.Envelope)
                .Select(m => new ImapMessageInfo
                {
                    SequenceNumber = m.Index + 1,
                    Subject = m.Envelope.Subject,
                    From = m.Envelope.From.ToString(),
                    Date = m.Envelope.Date.GetValueOrDefault().DateTime
                })
                .ToList();
        }

        /// <summary>Flags the message \Deleted, so that the sequence numbers stay until the folder is left.</summary>
        public void DeleteMessage(int sequenceNumber)
        {
            selected.AddFlags(sequenceNumber - 1, MessageFlags.Deleted, true);
        }

        public void Dispose()
        {
            if (client.IsConnected)
            {
                CloseFolder();
                client.Disconnect(true);
            }
            client.Dispose();
        }

        private void CloseFolder()
        {
            if (selected != null && selected.IsOpen)
            {
                selected.Close(true);
            }
        }
    }

    public class ImapFolderInfo
    {
        /// <summary>The folder's full name, e.g. "Archive/2024".</summary>
        public string Name { get; set; }
    }

    public class ImapMessageInfo
    {
        public int SequenceNumber { get; set; }
        public string Subject { get; set; }
        public string From { get; set; }
        public DateTime Date { get; set; }
    }
}

namespace Aspose.Email.Storage.Pst
{
    public class PersonalStorage
    {
    }
}
