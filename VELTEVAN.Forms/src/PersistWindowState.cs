/*
 * Keeps a form's size, position and window state in HKCU across runs. Setting Form hooks Load,
 * FormClosing, Resize and Move. Resize and Move record the bounds while the form is in the normal
 * state, OnClosing writes those bounds and the state under RegistryPath, and OnLoad reads back
 * whichever values exist and the Save flags allow. Nothing is read or written while RegistryPath
 * is null or empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace VELTEVAN.Forms
{
	/// <summary>
	/// Saves a form's size, position and window state under HKCU\RegistryPath when it closes and
	/// restores them when it loads.
	/// </summary>
	public class PersistWindowState : Component
	{
		private Form m_form;
		private string m_regPath;
		private bool m_saveState = true;
		private bool m_saveSize = true;
		private bool m_savePosition = true;
		private bool m_allowSaveMinimized = false;
		private Rectangle m_normalBounds;

		public PersistWindowState()
		{
		}

		public PersistWindowState(IContainer container) : this()
		{
			// The container then disposes this component along with its other components.
			container.Add(this);
		}

		[Description("Form whose state is kept")]
		public Form Form
		{
			get { return m_form; }
			set
			{
				// Unhooking the previous form first means that swapping forms never leaves this
				// component reacting to both.
				if (m_form != null)
				{
					m_form.Load -= new EventHandler(OnLoad);
					m_form.FormClosing -= new FormClosingEventHandler(OnClosing);
					m_form.Resize -= new EventHandler(OnResizeOrMove);
					m_form.Move -= new EventHandler(OnResizeOrMove);
				}
				m_form = value;
				if (m_form != null)
				{
					// Seeding from the current bounds means a form that is never moved or resized
					// in the normal state still saves its real bounds, not an empty rectangle.
					m_normalBounds = m_form.Bounds;
					m_form.Load += new EventHandler(OnLoad);
					m_form.FormClosing += new FormClosingEventHandler(OnClosing);
					m_form.Resize += new EventHandler(OnResizeOrMove);
					m_form.Move += new EventHandler(OnResizeOrMove);
				}
			}
		}

		[Description("Registry key under HKEY_CURRENT_USER to keep the state in")]
		public string RegistryPath
		{
			get { return m_regPath; }
			set { m_regPath = value; }
		}

		[DefaultValue(true)]
		public bool SaveState
		{
			get { return m_saveState; }
			set { m_saveState = value; }
		}

		[DefaultValue(true)]
		public bool SaveSize
		{
			get { return m_saveSize; }
			set { m_saveSize = value; }
		}

		[DefaultValue(true)]
		public bool SavePosition
		{
			get { return m_savePosition; }
			set { m_savePosition = value; }
		}

		/// <summary>
		/// When false a minimized form is saved as normal, so it never reopens minimized.
		/// </summary>
		[DefaultValue(false)]
		public bool AllowSaveMinimized
		{
			get { return m_allowSaveMinimized; }
			set { m_allowSaveMinimized = value; }
		}

		private void OnResizeOrMove(object sender, EventArgs e)
		{
			// Only the normal bounds are kept, so a maximized form reopens at its normal size.
			if (m_form.WindowState == FormWindowState.Normal)
				m_normalBounds = m_form.Bounds;
		}

		private void OnLoad(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(m_regPath))
				return;

			RegistryKey key = Registry.CurrentUser.OpenSubKey(m_regPath);
			if (key == null)
				return;

			using (key)
			{
				Rectangle bounds = m_form.Bounds;
				// Only Left is tested because OnClosing writes Left and Top together. The same
				// holds for Width and Height. Values written from an int come back as an int, so
				// the casts hold.
				if (m_savePosition && key.GetValue("Left") != null)
				{
					m_form.StartPosition = FormStartPosition.Manual;
					bounds.Location = new Point((int)key.GetValue("Left"), (int)key.GetValue("Top"));
				}
				if (m_saveSize && key.GetValue("Width") != null)
					bounds.Size = new Size((int)key.GetValue("Width"), (int)key.GetValue("Height"));
				// The bounds are applied before the state, so they become the size the form
				// restores to. For example, Width 800, Height 600 and WindowState 2 (Maximized)
				// open maximized, and restoring the form gives 800×600.
				m_form.Bounds = bounds;

				if (m_saveState && key.GetValue("WindowState") != null)
					m_form.WindowState = (FormWindowState)(int)key.GetValue("WindowState");
			}
		}

		private void OnClosing(object sender, FormClosingEventArgs e)
		{
			if (string.IsNullOrEmpty(m_regPath))
				return;

			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(m_regPath))
			{
				if (m_savePosition)
				{
					// The tracked normal bounds are saved, not the current Bounds, which for a
					// maximized form cover the screen.
					key.SetValue("Left", m_normalBounds.Left);
					key.SetValue("Top", m_normalBounds.Top);
				}
				if (m_saveSize)
				{
					key.SetValue("Width", m_normalBounds.Width);
					key.SetValue("Height", m_normalBounds.Height);
				}
				if (m_saveState)
				{
					FormWindowState state = m_form.WindowState;
					if (state == FormWindowState.Minimized && !m_allowSaveMinimized)
						state = FormWindowState.Normal;
					key.SetValue("WindowState", (int)state);
				}
			}
		}
	}
}
