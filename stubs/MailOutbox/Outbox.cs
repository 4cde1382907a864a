// Stand-in for the mail system that the mail programs (Lotus Notes, Outlook, the MAPI client) hand their
// messages to. A sent message is delivered as one MIME mail file (.eml: To, Subject, body, and each
// attachment in base64) into the folder named by the environment variable MAIL_OUTBOX_DIR, so a run
// shows what was sent. With no such folder there is no mail system and sending fails.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MailOutbox
{
    public static class Outbox
    {
        /// <summary>Environment variable naming the folder that sent mail files go to.</summary>
        public const string FolderVariable = "MAIL_OUTBOX_DIR";

        /// <summary>The outbox folder, or null when it is not set or does not exist.</summary>
        public static string Folder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable(FolderVariable);
                return string.IsNullOrEmpty(folder) || !Directory.Exists(folder) ? null : folder;
            }
        }

        /// <summary>
        /// Writes one message as a mail file and returns its path. Each attachment is a pair of
        /// (name shown in the mail, path of the file); a missing file throws as the mail program does.
        /// </summary>
        public static string Deliver(string mailer, string to, string subject, string body, IList<KeyValuePair<string, string>> attachments)
        {
            string folder = Folder;
            if (folder == null)
                throw new InvalidOperationException("No mail system: " + FolderVariable + " names no existing folder.");

            string boundary = "=_" + Guid.NewGuid().ToString("N");
            StringBuilder mail = new StringBuilder();
            mail.Append("Date: ").Append(DateTime.UtcNow.ToString("r")).Append("\r\n");
            mail.Append("X-Mailer: ").Append(mailer).Append("\r\n");
            mail.Append("To: ").Append(to ?? "").Append("\r\n");
            mail.Append("Subject: ").Append(Header(subject ?? "")).Append("\r\n");
            mail.Append("MIME-Version: 1.0\r\n");
            mail.Append("Content-Type: multipart/mixed; boundary=\"").Append(boundary).Append("\"\r\n\r\n");
            mail.Append("--").Append(boundary).Append("\r\n");
            mail.Append("Content-Type: text/plain; charset=utf-8\r\nContent-Transfer-Encoding: base64\r\n\r\n");
            mail.Append(Convert.ToBase64String(Encoding.UTF8.GetBytes(body ?? ""), Base64FormattingOptions.InsertLineBreaks)).Append("\r\n");
            foreach (KeyValuePair<string, string> attachment in attachments)
            {
                byte[] data = File.ReadAllBytes(attachment.Value);
                mail.Append("--").Append(boundary).Append("\r\n");
                mail.Append("Content-Type: application/octet-stream; name=\"").Append(Header(attachment.Key)).Append("\"\r\n");
                mail.Append("Content-Transfer-Encoding: base64\r\n");
                mail.Append("Content-Disposition: attachment; filename=\"").Append(Header(attachment.Key)).Append("\"\r\n\r\n");
                mail.Append(Convert.ToBase64String(data, Base64FormattingOptions.InsertLineBreaks)).Append("\r\n");
            }
            mail.Append("--").Append(boundary).Append("--\r\n");

            string file = Path.Combine(folder, mailer + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + "_" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".eml");
            File.WriteAllText(file, mail.ToString(), Encoding.ASCII);
            return file;
        }

        /// <summary>Header text as is when it is ASCII, else as an RFC 2047 UTF-8 word.</summary>
        private static string Header(string text)
        {
            foreach (char c in text)
            {
                if (c > 126 || c < 32)
                    return "=?utf-8?B?" + Convert.ToBase64String(Encoding.UTF8.GetBytes(text)) + "?=";
            }
            return text;
        }
    }
}
