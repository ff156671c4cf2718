using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VELTEVAN.MeldaLix.SearchFolders
{
	/// <summary>
	/// Base class for the search folder wizard panels.
	/// </summary>
	internal class PanelUserControl : System.Windows.Forms.UserControl
	{
		#region Events
		public event IsValidChangedDelegate IsValidChanged;
		public delegate void IsValidChangedDelegate(object sender, EventArgs args);
		#endregion Events

		#region Data members
		private bool _valid;
		#endregion Data members
		#region Properties
		public bool IsValid
		{
			get
			{
				return _valid;
			}
			protected set
			{
				// IsValidChanged is raised only on a real change. A panel constructor that sets
				// IsValid true fires it before anyone can subscribe, so listeners must read
				// IsValid after construction.
				if (_valid != value)
				{
					_valid = value;
					OnIsValidChanged();
				}
			}
		}
		
		public virtual string Title
		{
			get { return ""; }
		}
		#endregion Properties
		#region Event Handlers
		#region Raising events
		private void OnIsValidChanged()
		{
			// The event is null when there are no subscribers.
			if (IsValidChanged != null)
			{
				IsValidChanged(this, new EventArgs()); 
			}
		}
		#endregion Raising events
		#endregion Event Handlers
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// PanelUserControl
			// 
			this.Name = "PanelUserControl";
			this.ResumeLayout(false);

		}
		#endregion Windows Form Designer generated code
	}
}
