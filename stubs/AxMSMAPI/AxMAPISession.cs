// Stand-in for the MAPI session ActiveX control wrapper AxMSMAPI.AxMAPISession (MSMAPI32.OCX), as 009's
// Pop3Mail uses it: NewSession, SessionID, LogonUI and SignOn. Signing on opens a session with the mail
// system, which here is the mail outbox folder (MailOutbox, MAIL_OUTBOX_DIR): without it there is no
// mail profile and SignOn fails, as MAPI does with no mail client.
using System;
using System.Windows.Forms;
using MailOutbox;

namespace AxMSMAPI
{
    public class AxMAPISession : Control
    {
        private static int s_LastSessionID;
        private int m_SessionID;

        public AxMAPISession()
        {
            Visible = false;
        }

        /// <summary>Whether SignOn opens a new session rather than taking over a shared one.</summary>
        public bool NewSession { get; set; }

        /// <summary>Whether SignOn may show the logon dialog.</summary>
        public bool LogonUI { get; set; }

        /// <summary>Handle of the signed-on session; 0 before SignOn.</summary>
        public int SessionID
        {
            get { return m_SessionID; }
        }

        public void SignOn()
        {
            if (Outbox.Folder == null)
                throw new InvalidOperationException("Login has not been completed: no mail system (" + Outbox.FolderVariable + ").");
            m_SessionID = ++s_LastSessionID;
        }
    }
}
