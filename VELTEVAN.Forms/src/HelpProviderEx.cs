using System.Drawing;
using System.Windows.Forms;

namespace VELTEVAN.Forms
{
	/// <summary>
	/// A HelpProvider that can be asked to show a control's help, as F1 would.
	/// </summary>
	public class HelpProviderEx : HelpProvider
	{
		private const int PopupDuration = 10000;
		private ToolTip m_popup;

		/// <summary>
		/// Shows the control's help string as a popup on it for a while, or else its topic in the help file.
		/// </summary>
		public void ShowHelp(Control control)
		{
			string helpString = GetHelpString(control);
			if (!string.IsNullOrEmpty(helpString))
			{
				if (m_popup == null)
					m_popup = new ToolTip();
				m_popup.Show(helpString, control, new Point(control.Width / 2, control.Height / 2), PopupDuration);
			}
			else if (!string.IsNullOrEmpty(HelpNamespace))
			{
				string keyword = GetHelpKeyword(control);
				if (string.IsNullOrEmpty(keyword))
					Help.ShowHelp(control, HelpNamespace, GetHelpNavigator(control));
				else
					Help.ShowHelp(control, HelpNamespace, GetHelpNavigator(control), keyword);
			}
		}
	}
}
