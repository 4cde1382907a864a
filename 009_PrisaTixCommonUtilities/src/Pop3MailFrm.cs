/*
 * Creates the two MAPI ActiveX controls on a small form kept out of the taskbar and hands them out
 * unchanged through SessionObj and MessageObj.
 */
using System.Windows.Forms;

namespace PrisaTix.Common.Utilities
{
	/// <summary>
	/// Hidden host form of the MAPI session and messages controls that Pop3Mail sends through.
	/// </summary>
	public class Pop3MailFrm : Form
	{
		private AxMSMAPI.AxMAPISession axMAPISession1;
		private AxMSMAPI.AxMAPIMessages axMAPIMessages1;

		public AxMSMAPI.AxMAPISession SessionObj
		{
			get{return axMAPISession1;}
		}

		public AxMSMAPI.AxMAPIMessages MessageObj
		{
			get{return axMAPIMessages1;}
		}

		public Pop3MailFrm()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.axMAPISession1 = new AxMSMAPI.AxMAPISession();
			this.axMAPIMessages1 = new AxMSMAPI.AxMAPIMessages();
			this.SuspendLayout();
			// 
			// axMAPISession1
			// 
			this.axMAPISession1.Location = new System.Drawing.Point(8, 8);
			this.axMAPISession1.Name = "axMAPISession1";
			this.axMAPISession1.Size = new System.Drawing.Size(32, 32);
			// 
			// axMAPIMessages1
			// 
			this.axMAPIMessages1.Location = new System.Drawing.Point(48, 8);
			this.axMAPIMessages1.Name = "axMAPIMessages1";
			this.axMAPIMessages1.Size = new System.Drawing.Size(32, 32);
			// 
			// Pop3MailFrm
			// 
			this.ClientSize = new System.Drawing.Size(120, 48);
			this.Controls.Add(this.axMAPISession1);
			this.Controls.Add(this.axMAPIMessages1);
			this.Name = "Pop3MailFrm";
			this.ShowInTaskbar = false;
			this.Text = "Pop3MailFrm";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
