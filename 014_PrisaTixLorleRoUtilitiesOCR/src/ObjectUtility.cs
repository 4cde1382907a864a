/*
 * Plain data holders for a mail message's envelope details and for one attachment, with public
 * fields and no behaviour.
 */
using System;

namespace PrisaTix.LorleRo.UtilitiesOCR
{
    /// <summary>
    /// Email Envelop
    /// </summary>
    public class MailEnvelop
    {
        public int atts;
        public DateTime date;
        public string subject;
        public bool unread;
        public string from;
        public string id;
    }

    /// <summary>
    /// Attachment of mail
    /// </summary>
    public class MailAttach
    {
        public int position;
        public string name;
        public string path;
    }
}
