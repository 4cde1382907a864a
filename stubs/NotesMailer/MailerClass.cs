// Stand-in for the Lotus Notes mailer coclass MailerClass of the TordeRia type library (its interop
// declarations in 005 do not hold it). SendNotesEmail opens the user's mail database on the mail server
// and sends a memo with the given subject, body and "|"-separated attachment files; here the memo goes to
// the mail outbox folder (MailOutbox, MAIL_OUTBOX_DIR) as a mail file.
using System;
using System.Collections.Generic;
using System.IO;
using MailOutbox;

namespace TordeRia
{
    public class MailerClass
    {
        /// <summary>
        /// Sends a memo from the mail database strMailFile on server strServer. The memo names no
        /// recipient: they are chosen in the Notes memo window. A missing attachment file fails the
        /// send, as embedding it does in Notes.
        /// </summary>
        public void SendNotesEmail(string strServer, string strMailFile, string strSubject, string strBody, string strAttachments)
        {
            if (string.IsNullOrEmpty(strServer) || string.IsNullOrEmpty(strMailFile))
                throw new ArgumentException("The mail database " + strServer + "!!" + strMailFile + " cannot be opened.");

            List<KeyValuePair<string, string>> attachments = new List<KeyValuePair<string, string>>();
            foreach (string path in (strAttachments ?? "").Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                attachments.Add(new KeyValuePair<string, string>(Path.GetFileName(path), path));
            }
            Outbox.Deliver("Notes", "", strSubject, strBody, attachments);
        }
    }
}
