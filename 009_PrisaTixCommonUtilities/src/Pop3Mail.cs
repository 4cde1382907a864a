/*
 * Sends mail through the MAPI session and message controls held by a new Pop3MailFrm, and signs on
 * with the logon dialog when no session exists. If logon or sending fails and
 * MailWithOutlookWhenFail is set, the same subject and attachments go to OutlookMail instead.
 * Otherwise MAIL_ERROR is returned.
 */
using System.IO;
using System.Collections;
using PrisaTix.Common.Utilities;

namespace PrisaTix.Common.Utilities
{
	/// <summary>
	/// Summary description for Pop3Mail
	/// </summary>
	public class Pop3Mail
	{
		private string mstrSubject = "";
		private ArrayList mcolAttachment;
		private bool mbMailWithOutlook = true;

		public string Subject
		{
			get{return mstrSubject;}
			set{mstrSubject = value;}
		}

		public ArrayList Attachments
		{
			get{return mcolAttachment;}
		}

		public bool MailWithOutlookWhenFail
		{
			get{return mbMailWithOutlook;}
			set{mbMailWithOutlook = value;}
		}

		public Pop3Mail()
		{
			mcolAttachment = new ArrayList();
			// This overrides the field initializer, so the Outlook fallback stays off unless a
			// caller sets the property.
			mbMailWithOutlook = false;
		}

		public enMailStatus SendMail()
		{
			bool bLogonFailed = false;
			bool bSendByOutlook;
			FileInfo objFileInfo;

			bool bNewSession;
			
			Pop3MailFrm objPop3MailFrm = new Pop3MailFrm();
			AxMSMAPI.AxMAPISession objSession = objPop3MailFrm.SessionObj;
			AxMSMAPI.AxMAPIMessages objMessage = objPop3MailFrm.MessageObj;

			// When NewSession is already true, the logon block is skipped and the message is
			// composed directly.
			bNewSession = objSession.NewSession;

			// Check sessionid
			if(bNewSession == false)
			{			
				if(objSession.SessionID == 0)
				{
					objSession.LogonUI = true;
					try
					{
						objSession.SignOn();
					}
					catch
					{
						bLogonFailed = true;
					}
				}
				else
				{
					objSession.LogonUI = false;
				}

				if(bLogonFailed == false)
				{
					objSession.NewSession = true;
					objMessage.SessionID = objSession.SessionID;
				}
			}
			
			if(bLogonFailed == false)
			{
				objMessage.Compose();
				objMessage.MsgSubject = mstrSubject;

				for(int i=0; i<mcolAttachment.Count; i++)
				{
					if(File.Exists((string)mcolAttachment[i]) == true)
					{
						// AttachmentIndex follows the list position, so a missing file leaves its
						// index unused. For [a, missing, c], c goes to index 2.
						objMessage.AttachmentIndex = i;
						objMessage.AttachmentPathName = (string)mcolAttachment[i];
						objFileInfo = new FileInfo(objMessage.AttachmentPathName);
						objMessage.AttachmentName = objFileInfo.Name;
					}
				}

				try
				{
					objMessage.Send(true);
					// Every exit from the MAPI path, successful or not, resets NewSession to
					// false.
					objSession.NewSession = false;
					return enMailStatus.MAIL_MAYBE_SENT;
				}
				catch
				{
					objSession.NewSession = false;
					if(mbMailWithOutlook == true)
						bSendByOutlook = true;
					else
						bSendByOutlook = false;
				}
			}
			else
			{
				objSession.NewSession = false;
				if(mbMailWithOutlook == true)
					bSendByOutlook = true;
				else
					return enMailStatus.MAIL_ERROR;
			}

			if(bSendByOutlook == true)
			{
				// Constructing OutlookMail can throw, for example when its COM class cannot be
				// created. That exception also ends as MAIL_ERROR.
				try
				{
					OutlookMail objMail = new OutlookMail();
					objMail.Subject = mstrSubject;
					for(int i=0; i<mcolAttachment.Count; i++)
					{
						objMail.Attachments.Add((string)mcolAttachment[i]);
					}

					return objMail.SendMail();
				}
				catch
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
