using System.Windows.Forms;

namespace PrisaTix.Common.Utilities
{
	/// <summary>
	/// Summary description for UIUtility.
	/// </summary>
	public class UIUtility
	{
		public UIUtility()
		{
		}

		/// <summary>
		/// Add Tooltip to  the argument Control
		/// </summary>
		/// <param name="ctrl"></param>
		/// <param name="TooltipString"></param>
		public static void AddTooltip(Control ctrl, string TooltipString)
		{
			//create tooltip for any ctrl
			ToolTip objToolTip = new ToolTip();
			// Each call creates a new ToolTip component, so calling this twice on one control
			// attaches a second tooltip rather than replacing the text.
			objToolTip.AutomaticDelay = 1000;
			objToolTip.InitialDelay = 200; 
			objToolTip.ReshowDelay = 200 ; 
			objToolTip.ShowAlways = true;  
			objToolTip.SetToolTip(ctrl, TooltipString);
		}

		/// <summary>
		/// Disabling the form also shows the wait cursor, so callers pair false and true around
		/// long work.
		/// </summary>
		public static void EnableForm(bool bState, Form frm)
		{
			if(bState == true)
			{
				frm.Enabled = true;
				frm.Cursor = Cursors.Default;
			}
			else
			{
				frm.Enabled = false;
				frm.Cursor = Cursors.WaitCursor;
			}
		}
	}
}
