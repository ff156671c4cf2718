using System.Windows.Forms;

namespace VELTEVAN.Forms
{
	/// <summary>
	/// A Label that can take the focus, so its text can be reached with the keyboard and read by
	/// a screen reader.
	/// </summary>
	public class FocusLabel : Label
	{
		public FocusLabel()
		{
			SetStyle(ControlStyles.Selectable, true);
		}

		protected override void OnGotFocus(System.EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}

		protected override void OnLostFocus(System.EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (Focused && ShowFocusCues)
				ControlPaint.DrawFocusRectangle(e.Graphics, ClientRectangle);
		}
	}
}
