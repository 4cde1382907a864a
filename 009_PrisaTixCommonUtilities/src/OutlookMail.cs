/*
 * Drives Outlook through late-bound COMObject calls. The constructor starts the application and
 * gets its MAPI namespace. SendMail builds a mail item, attaches files that exist, displays the
 * item, and then probes it to decide whether it was sent.
 */
using System.IO;
using System.Collections;

namespace PrisaTix.Common.Utilities
{
	/// <summary>
	/// Summary description for OutlookMail
	/// </summary>
	public class OutlookMail
	{
		private string mstrSubject = "";
		private ArrayList mcolAttachment;

		private COMObject OLApp;
		private COMObject OLNamespace;

		public string Subject
		{
			get{return mstrSubject;}
			set{mstrSubject = value;}
		}

		public ArrayList Attachments
		{
			get{return mcolAttachment;}
		}

		public OutlookMail()
		{
			mcolAttachment = new ArrayList();

			object[] namespaceArgs = { "MAPI" };
			OLApp = new COMObject("Outlook.Application");
			if(OLApp != null)
			{
				OLNamespace = new COMObject(OLApp.CallFunction("GetNamespace", true, namespaceArgs));
			}
		}

		public enMailStatus SendMail()
		{
			COMObject OLItem, OLRecipients, OLAttachments;
			object[] arg;

			bool bResolveFlag = false;

			if(OLApp != null)
			{
				arg = new object[1];
				arg[0] = 0;

				// One argument array is reused for every call, and its single slot is overwritten
				// before each one.
				OLItem = new COMObject(OLApp.CallFunction("CreateItem", true, arg));

				arg[0] = mstrSubject;
				OLItem.SetProperty("Subject", arg);

				OLRecipients = new COMObject(OLItem.GetProperty("Recipients", null));
				// If the recipients cannot all be resolved, nothing is attached or displayed and
				// MAIL_ERROR is returned.
				bResolveFlag = (bool)OLRecipients.CallFunction("ResolveAll", true, null);

				if(bResolveFlag == true)
				{
					OLAttachments = new COMObject(OLItem.GetProperty("Attachments", null));
					// Paths that do not exist on disk are skipped without notice.
					for(int i=0; i<mcolAttachment.Count; i++)
					{
						arg[0] = (string)mcolAttachment[i];
						if(File.Exists((string)mcolAttachment[i]) == true)
						{
							OLAttachments.CallFunction("Add", false, arg);
						}
					}

					arg[0] = 1;
					OLItem.CallFunction("Display", false, arg);

					// Only whether reading Sent throws decides the result: a successful read means
					// MAIL_UNSENT, and an exception means MAIL_SENT.
					try
					{
						bool bSendFlag = (bool)OLItem.GetProperty("Sent", null);
						return enMailStatus.MAIL_UNSENT;
					}
					catch
					{
						return enMailStatus.MAIL_SENT;
					}
				}
				else
				{
					return enMailStatus.MAIL_ERROR;
				}
			}
			else
			{
				return enMailStatus.MAIL_ERROR;
			}
		}
	}
}
