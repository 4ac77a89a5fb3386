/*
 * Prepares and inspects the test server's mailbox with MailKit directly, apart from the program's
 * client. Each helper opens and closes its own connection, so it can run while the program holds
 * another. Fill resets an account and appends messages whose subjects are single letters. Subjects
 * reads a folder back as a string of those letters, so tests compare contents as short strings
 * such as "AB". ExpungeLast alters a folder outside the program to simulate another mail client.
 */
using System;
using System.Linq;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Security;
using MimeKit;

namespace fenbeTia.Tests
{
    /// <summary>The mailbox of tests/imap-server, filled and read with MailKit.</summary>
    internal static class Mailbox
    {
        public const string Server = "127.0.0.1", User = "fenbe", Other = "other", Password = "secret";
        /// <summary>
        /// IMAP_PORT overrides the default when set; the value stays a string because Driver types
        /// it into Form1's Port box.
        /// </summary>
        public static readonly string Port = Environment.GetEnvironmentVariable("IMAP_PORT") ?? "10143";

        private static ImapClient Connect(string user)
        {
            var client = new ImapClient();
            // The test server is reached without TLS, whereas the program connects with Auto.
            client.Connect(Server, int.Parse(Port), SecureSocketOptions.None);
            client.Authenticate(user, Password);
            return client;
        }

        /// <summary>
        /// Empties the mailbox, then appends one message per letter to each folder (parents first):
        /// same sender and date, the letter as subject, so equal letters are duplicates.
        /// </summary>
        public static void Fill(params (string folder, string subjects)[] folders)
        {
            Fill(User, folders);
        }

        public static void Fill(string user, params (string folder, string subjects)[] folders)
        {
            using (var client = Connect(user))
            {
                var personal = client.GetFolder(client.PersonalNamespaces[0]);
                // Sorting by descending name length deletes a child such as Archive/2024 before
                // its parent Archive. INBOX cannot be deleted, so it is emptied below instead.
                foreach (var old in client.GetFolders(client.PersonalNamespaces[0])
                    .Where(f => f.FullName != "INBOX" && !f.Attributes.HasFlag(FolderAttributes.NoSelect))
                    .OrderByDescending(f => f.FullName.Length))
                {
                    old.Delete();
                }
                client.Inbox.Open(FolderAccess.ReadWrite);
                // Flags every INBOX message as deleted, and Close(true) expunges them; on an empty
                // INBOX the range is empty and nothing changes.
                client.Inbox.AddFlags(Enumerable.Range(0, client.Inbox.Count).ToList(), MessageFlags.Deleted, true);
                client.Inbox.Close(true);
                foreach (var (name, subjects) in folders)
                {
                    int slash = name.LastIndexOf('/');
                    // A child is created under the folder named before its last slash, so parents
                    // must come earlier in the list: "Archive/2024" creates "2024" under an
                    // existing "Archive". A name without a slash goes under the personal namespace
                    // root.
                    var folder = name == "INBOX" ? client.Inbox
                        : (slash < 0 ? personal : client.GetFolder(name.Substring(0, slash))).Create(name.Substring(slash + 1), true);
                    // Only the subject letter differs between messages, so "ABB" yields three
                    // messages of which the third counts as a duplicate.
                    foreach (char subject in subjects)
                    {
                        folder.Append(new MimeMessage(new[] { new MailboxAddress("Sender", "sender@example.org") },
                            new[] { new MailboxAddress(User, User + "@example.org") }, subject.ToString(), new TextPart("plain") { Text = "Hello" })
                        { Date = new DateTimeOffset(2024, 1, 2, 3, 4, 5, TimeSpan.Zero) });
                    }
                }
            }
        }

        /// <summary>The folder's subjects in server order, e.g. "AB".</summary>
        public static string Subjects(string name, string user = User)
        {
            using (var client = Connect(user))
            {
                var folder = client.GetFolder(name);
                folder.Open(FolderAccess.ReadOnly);
                // Joining with no separator works because each subject is a single character.
                return string.Concat(folder.Fetch(0, -1, MessageSummaryItems.Envelope).Select(m => m.Envelope.Subject));
            }
        }

        /// <summary>Deletes and expunges the folder's last message, as another mail program would.</summary>
        public static void ExpungeLast(string name)
        {
            using (var client = Connect(User))
            {
                var folder = client.GetFolder(name);
                folder.Open(FolderAccess.ReadWrite);
                // Index Count - 1 is the last message. Close(true) expunges it, so sequence
                // numbers the program listed earlier now point past the end.
                folder.AddFlags(folder.Count - 1, MessageFlags.Deleted, true);
                folder.Close(true);
            }
        }
    }
}
