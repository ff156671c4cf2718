/*
 * Adds a designer property, ShowWhatsThis, to any Control, which puts a "What's this?" item into
 * its context menu. Turning it on creates a MenuItem or a ToolStripMenuItem, tags the item with
 * the control, and stores it in a table keyed by control. Clicking the item raises
 * WhatsThisClicked and then falls back to the help provider. A menu change rebuilds the item.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;

namespace VELTEVAN.Forms
{
	[ProvideProperty("ShowWhatsThis", typeof(Control))]
	public class WhatsThisProvider : Component, IExtenderProvider
	{
		private HelpProviderEx m_helpProvider;
		/// <summary>
		/// Maps each enabled control to its item, which is either a ToolStripMenuItem or a
		/// MenuItem. The text setter and the removal code both assume only these two types are
		/// stored.
		/// </summary>
		private Hashtable m_controls;
		private string m_itemText;
		private IContainer components;

		public event HandledEventHandler WhatsThisClicked;

		public WhatsThisProvider()
		{
			m_itemText = "&What's this?";
			m_controls = new Hashtable();

			InitializeComponent();
		}

		public WhatsThisProvider(IContainer container) : this()
		{
			container.Add(this);
		}

		public HelpProviderEx HelpProvider
		{
			get { return m_helpProvider; }
			set { m_helpProvider = value; }
		}

		[Category("Appearance")]
		[Localizable(true)]
		[DefaultValue("&What's this?")]
		[Description("Specify the context menu item text")]
		public string WhatsThisItemText
		{
			get { return m_itemText; }
			set
			{
				if (m_itemText != value)
				{
					m_itemText = value;

					// Renames items already added, so the new text shows in every menu at once.
					foreach (object o in m_controls.Values)
					{
						ToolStripMenuItem item = o as ToolStripMenuItem;
						if (item != null)
							item.Text = m_itemText;
						else
							((MenuItem)o).Text = m_itemText;
					}
				}
			}
		}

		public void SetShowWhatsThis(Control control, bool show)
		{
			if (show)
			{
				// Enabling a control twice is ignored, so the handlers below are never subscribed
				// twice.
				if (m_controls.ContainsKey(control))
					return;

				// A legacy ContextMenu takes precedence; a ContextMenuStrip is created only when
				// neither menu exists.
				if (control.ContextMenu != null)
				{
					MenuItem item = new MenuItem();
					item.Tag = control;
					item.Text = m_itemText;
					item.Click += new EventHandler(OnWhatsThisClicked);
					m_controls[control] = item;
					control.ContextMenu.MenuItems.Add(item);
				}
				else
				{
					if (control.ContextMenuStrip == null)
						control.ContextMenuStrip = new ContextMenuStrip();

					ToolStripMenuItem item = new ToolStripMenuItem();
					item.Text = m_itemText;
					item.Tag = control;
					item.Click += new EventHandler(OnWhatsThisClicked);
					m_controls[control] = item;
					control.ContextMenuStrip.Items.Add(item);
				}

				// Both change events route to ControlContextMenuChanged, which moves the item onto
				// the new menu.
				control.ContextMenuChanged += new EventHandler(ControlContextMenuChanged);
				control.ContextMenuStripChanged += new EventHandler(ControlContextMenuChanged);
			}
			else
			{
				// Disabling a control that was never enabled does nothing.
				if (m_controls.ContainsKey(control))
				{
					ToolStripMenuItem item1 = m_controls[control] as ToolStripMenuItem;
					if (item1 != null)
					{
						// Containment is checked because the menu may have been replaced since the
						// item was added.
						if ((control.ContextMenuStrip != null)
							 && (control.ContextMenuStrip.Items.Contains(item1)))
							control.ContextMenuStrip.Items.Remove(item1);

						item1.Click -= new EventHandler(OnWhatsThisClicked);
						item1.Tag = null;
					}
					else
					{
						MenuItem item2 = (MenuItem)m_controls[control];
						if ((control.ContextMenu != null)
							 && (control.ContextMenu.MenuItems.Contains(item2)))
							control.ContextMenu.MenuItems.Remove(item2);

						item2.Click -= new EventHandler(OnWhatsThisClicked);
						item2.Tag = null;
					}

					// The -= with a new delegate still unsubscribes, since delegates compare equal
					// by target and method.
					control.ContextMenuChanged -= new EventHandler(ControlContextMenuChanged);
					control.ContextMenuStripChanged -= new EventHandler(ControlContextMenuChanged);
					m_controls.Remove(control);
				}
			}
		}

		[DefaultValue(false)]
		[Description("Specify whether to show Whats This in the context menu")]
		public bool GetShowWhatsThis(Control control)
		{
			// The table is the only record, so a control counts as enabled exactly when it has an
			// entry.
			bool show = false;
			if (m_controls.ContainsKey(control))
				show = true;

			return show;
		}

		public bool CanExtend(object extendee)
		{
			return (extendee is Control);
		}

		private void OnWhatsThisClicked(object sender, EventArgs e)
		{
			object tag = null;

			ToolStripMenuItem item1 = sender as ToolStripMenuItem;
			if (item1 != null)
				tag = item1.Tag;
			else
				tag = ((MenuItem)sender).Tag;

			HandledEventArgs args = new HandledEventArgs();
			// A subscriber can set Handled to suppress the default help display.
			if (WhatsThisClicked != null)
				WhatsThisClicked(tag, args);

			if (!args.Handled && (m_helpProvider != null))
				m_helpProvider.ShowHelp((Control)tag);
		}

		private void ControlContextMenuChanged(object sender, EventArgs e)
		{
			Control ctrl = (Control)sender;
			if (GetShowWhatsThis(ctrl))
			{
				// Switching off and then on removes the item from the old menu and adds it to the
				// current one. For example, after a new ContextMenuStrip is assigned, the item
				// appears on that strip.
				SetShowWhatsThis(ctrl, false);
				SetShowWhatsThis(ctrl, true);
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			components = new Container();
		}
	}
}
