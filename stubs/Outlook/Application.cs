// Stand-in for the Outlook automation server, ProgID "Outlook.Application", as 009's OutlookMail drives it
// late bound: GetNamespace, CreateItem(olMailItem), MailItem.Subject/Recipients/Attachments/Display/Sent,
// Recipients.ResolveAll and Attachments.Add. Display stands for the inspector window in which the user
// presses Send: the item is sent to the mail outbox folder (MailOutbox, MAIL_OUTBOX_DIR) as a mail file,
// and from then on the item is gone, so reading it throws as Outlook's moved item does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using MailOutbox;

namespace Outlook
{
    [ProgId("Outlook.Application")]
    public class Application
    {
        /// <summary>olMailItem, the only item type this server makes.</summary>
        private const int olMailItem = 0;

        public NameSpace GetNamespace(string Type)
        {
            if (Type != "MAPI")
                throw new ArgumentException("Unknown namespace type " + Type + ".");
            return new NameSpace();
        }

        public MailItem CreateItem(int ItemType)
        {
            if (ItemType != olMailItem)
                throw new ArgumentException("Unknown item type " + ItemType + ".");
            return new MailItem();
        }
    }

    /// <summary>The MAPI message store namespace.</summary>
    public class NameSpace
    {
    }

    public class MailItem
    {
        private string m_Subject = "";
        private readonly Recipients m_Recipients = new Recipients();
        private readonly Attachments m_Attachments = new Attachments();
        private bool m_Sent;

        public string Subject
        {
            get { CheckItem(); return m_Subject; }
            set { CheckItem(); m_Subject = value; }
        }

        public Recipients Recipients
        {
            get { CheckItem(); return m_Recipients; }
        }

        public Attachments Attachments
        {
            get { CheckItem(); return m_Attachments; }
        }

        public bool Sent
        {
            get { CheckItem(); return m_Sent; }
        }

        /// <summary>Shows the item; the user sends it from the window.</summary>
        public void Display(object Modal)
        {
            CheckItem();
            Outbox.Deliver("Outlook", string.Join("; ", m_Recipients.Names.ToArray()), m_Subject, "", m_Attachments.Files);
            m_Sent = true;
        }

        private void CheckItem()
        {
            if (m_Sent)
                throw new COMException("The item has been moved or deleted.");
        }
    }

    public class Recipients
    {
        internal readonly List<string> Names = new List<string>();

        /// <summary>True when every recipient resolves to an address (a new item has none).</summary>
        public bool ResolveAll()
        {
            return Names.TrueForAll(name => name.Contains("@"));
        }
    }

    public class Attachments
    {
        internal readonly List<KeyValuePair<string, string>> Files = new List<KeyValuePair<string, string>>();

        public void Add(object Source)
        {
            string path = (string)Source;
            if (!File.Exists(path))
                throw new COMException("Cannot add the attachment; no object was provided.");
            Files.Add(new KeyValuePair<string, string>(Path.GetFileName(path), path));
        }
    }
}
