// Stand-in for the MAPI messages ActiveX control wrapper AxMSMAPI.AxMAPIMessages (MSMAPI32.OCX), as 009's
// Pop3Mail uses it: SessionID, Compose, MsgSubject, AttachmentIndex/AttachmentPathName/AttachmentName and
// Send. Send(true) stands for the mail client's send dialog in which the user sends the composed message:
// it goes to the mail outbox folder (MailOutbox, MAIL_OUTBOX_DIR) as a mail file.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MailOutbox;

namespace AxMSMAPI
{
    public class AxMAPIMessages : Control
    {
        private string m_MsgSubject = "";
        private readonly List<string[]> m_Attachments = new List<string[]>();
        private int m_AttachmentIndex;

        public AxMAPIMessages()
        {
            Visible = false;
        }

        /// <summary>Session handle from a signed-on AxMAPISession.</summary>
        public int SessionID { get; set; }

        public string MsgSubject
        {
            get { return m_MsgSubject; }
            set { m_MsgSubject = value; }
        }

        /// <summary>Selects an attachment of the compose buffer; the index equal to the count adds one.</summary>
        public int AttachmentIndex
        {
            get { return m_AttachmentIndex; }
            set
            {
                if (value < 0 || value > m_Attachments.Count)
                    throw new ArgumentOutOfRangeException("AttachmentIndex", "Invalid attachment index.");
                if (value == m_Attachments.Count)
                    m_Attachments.Add(new string[] { "", "" });
                m_AttachmentIndex = value;
            }
        }

        public string AttachmentName
        {
            get { return m_Attachments[m_AttachmentIndex][0]; }
            set { m_Attachments[m_AttachmentIndex][0] = value; }
        }

        public string AttachmentPathName
        {
            get { return m_Attachments[m_AttachmentIndex][1]; }
            set { m_Attachments[m_AttachmentIndex][1] = value; }
        }

        /// <summary>Clears the compose buffer for a new message.</summary>
        public void Compose()
        {
            m_MsgSubject = "";
            m_Attachments.Clear();
            m_AttachmentIndex = 0;
        }

        public void Send(object vDialog)
        {
            if (SessionID == 0)
                throw new InvalidOperationException("Login has not been completed.");
            List<KeyValuePair<string, string>> attachments = new List<KeyValuePair<string, string>>();
            foreach (string[] attachment in m_Attachments)
            {
                attachments.Add(new KeyValuePair<string, string>(attachment[0], attachment[1]));
            }
            Outbox.Deliver("MAPI", "", m_MsgSubject, "", attachments);
        }
    }
}
