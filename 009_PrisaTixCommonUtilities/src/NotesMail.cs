/*
 * Sends mail through MailerClass after finding the local Notes setup. Initialize must run first:
 * it takes the install folder from the registry, reads the mail server and mail file from
 * notes.ini, and sets the installed flag only when a server name was found. SendMail needs that
 * flag and at least one attachment, and passes the joined attachment paths along with the stored
 * server, mail file and subject. Terminate clears all of this state, including the attachments.
 */
using System;
using System.Collections;
using System.IO;
using TordeRia;
using Microsoft.Win32;

namespace PrisaTix.Common.Utilities
{
	/// <summary>
	/// Summary description for NotesMail
	/// </summary>
	public class NotesMail
	{
		private string mstrLotusNotesServerName;
		private string mstrLotusNotesDBName;
		private bool mbLotusNotesInstalled;
		private string mstrSubject = "";
		private ArrayList mcolAttachment;

		public string Subject
		{
			get{return mstrSubject;}
			set{mstrSubject = value;}
		}

		public string LotusNotesServerName
		{
			get{return mstrLotusNotesServerName;}
		}

		public string LotusNotesDBName
		{
			get{return mstrLotusNotesDBName;}
		}

		public bool LotusNotesInstalled
		{
			get{return mbLotusNotesInstalled;}
		}

		public ArrayList Attachments
		{
			get{return mcolAttachment;}
		}

		public NotesMail()
		{
			mstrLotusNotesServerName = "";
			mstrLotusNotesDBName = "";
			mbLotusNotesInstalled = false;
			mcolAttachment = new ArrayList();
		}

		/// <summary>
		/// Send Mail with Notes
		/// </summary>
		/// <returns></returns>
		public enMailStatus SendMail()
		{
			MailerClass  objMailer;
			string strAttachmentsString = "";

			// Without a prior successful Initialize, or with no attachments, nothing is sent and
			// MAIL_ERROR is returned.
			if((mcolAttachment.Count >0)&&(mbLotusNotesInstalled == true))
			{
				objMailer = new MailerClass();
				strAttachmentsString = (string)mcolAttachment[0];
				// Paths are joined with '|', so [a, b, c] becomes a|b|c.
				for(int i=1; i<mcolAttachment.Count; i++)
				{
					strAttachmentsString = strAttachmentsString + "|" + (string)mcolAttachment[i];
				}

				objMailer.SendNotesEmail(mstrLotusNotesServerName, mstrLotusNotesDBName, mstrSubject, "", strAttachmentsString);
				// MAIL_MAYBE_SENT is returned whenever the call returns. An exception from the
				// call reaches the caller.
				return enMailStatus.MAIL_MAYBE_SENT;
			}
			else
			{
				return enMailStatus.MAIL_ERROR;
			}
		}

		public Errors Initialize()
		{
			string strNotesPath, strLine;
			StreamReader objNotesStream;
			int iLoc = 0;

			// Get Notes Installing Path from Registry
			strNotesPath = fReadReg(Registry.LocalMachine, @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\Notes.exe", "Path");
			// With an empty registry path, the server, mail file and installed flag keep whatever
			// earlier calls left in them.
			if(strNotesPath != "")
			{
				strNotesPath = strNotesPath + @"\notes.ini";
				if(File.Exists(strNotesPath) == true)
				{
					objNotesStream = new StreamReader(File.Open(strNotesPath, FileMode.Open));

					while(objNotesStream.Peek() > -1)
					{
						strLine = objNotesStream.ReadLine();
						if(strLine != "")
						{
							// An IndexOf result of 0 means the line starts with the key, so
							// 'MailServer=abc' yields 'abc'. A later matching line overwrites an
							// earlier one.
							iLoc = strLine.IndexOf("MailServer=",0);
							if(iLoc == 0)
							{
								mstrLotusNotesServerName = strLine.Substring("MailServer=".Length);
							}
							else
							{
								iLoc = strLine.IndexOf("MailFile=",0);
								if(iLoc == 0)
								{
									mstrLotusNotesDBName = strLine.Substring("MailFile=".Length);
								}
							}
						}
					}
					objNotesStream.Close();
				}
				else
				{
					mstrLotusNotesServerName = "";
					mstrLotusNotesDBName = "";
				}

				if(mstrLotusNotesServerName != "")
				{
					mbLotusNotesInstalled = true;
				}
				else
				{
					mbLotusNotesInstalled = false;
				}
			}

			// Returns null on success. Otherwise it returns a new Errors holding one
			// STATUS_GENERIC_FAILURE entry.
			if(mbLotusNotesInstalled == true)
				return null;

			Errors objErrors = new Errors();
			objErrors.Add(enStatusCode.STATUS_GENERIC_FAILURE, "Lotus Notes not installed!");
			return objErrors;
		}

		public Errors Terminate()
		{
			mstrLotusNotesServerName = "";
			mstrLotusNotesDBName = "";
			mbLotusNotesInstalled = false;
			mstrSubject = "";
			mcolAttachment.Clear();

			return null;
		}

		/// <summary>
		/// Read Reg value by SubKey
		/// </summary>
		/// <param name="ParentKey">Key</param>
		/// <param name="SubKey">Subkey</param>
		/// <param name="ValueName">Valuename</param>
		/// <returns>value string</returns>
		private string fReadReg(RegistryKey ParentKey, string SubKey, string ValueName)
		{
			RegistryKey rKeyParent;
			string sValue = "";
			try
			{
				// A missing key, or a value that is not a string, makes the method return the
				// empty string. A missing value name yields null instead.
				rKeyParent = ParentKey.OpenSubKey(SubKey);

				if (rKeyParent == null)
					throw (new System.Exception("The registry key doesn't exists."));

				sValue = (string)rKeyParent.GetValue(ValueName);
			}
			catch(System.Exception){}
			return sValue;
		}
	}
}
