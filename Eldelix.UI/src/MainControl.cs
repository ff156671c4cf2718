/*
 * A WinForms panel that sets key and tempo on an EldelixCore through sliders, text boxes, step
 * buttons, a tempo-mode menu and keyboard shortcuts. MainControl_Load binds the core's properties
 * to the widgets both ways, so most handlers only call ChangeKey or ChangeTempo, or set a core
 * property, and the bindings repaint the widgets. Typed text is held back: each key press restarts
 * a countdown that uiTimer_Tick decrements, and the text is written to the core when the countdown
 * runs out. A host drives the control through SetProperty, GetProperty and HandleControlMessage.
 * Loop controls and the ID3 menu item show only while the core reports a player window.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Eldelix.UI.Properties;

namespace Eldelix.UI
{
	public partial class MainControl : UserControl
	{
		/// <summary>
		/// How long a text box must go without a key press before its text is written to the core.
		/// The key press handlers divide it by uiTimer.Interval to get a count of ticks.
		/// </summary>
		const int EditTimeoutMs = 500;
		/// <summary>
		/// Pending-edit countdowns in timer ticks, where 0 means nothing is pending. With the
		/// default 100 ms interval a key press sets 500/100 = 5. The ticks then go 5→4→3→2→1, and
		/// the tick that sees 1 writes the text, so the write comes on the fifth tick after the
		/// last key press.
		/// </summary>
		int m_TempoEditCounter;
		int m_KeyEditCounter;
		/// <summary>
		/// Non-null only while the registration dialog is open on its thread-pool thread, so
		/// DestroyHandle can tell whether there is one to close.
		/// </summary>
		AboutForm m_AboutForm;

		public MainControl()
		{
			InitializeComponent();
		}

		internal EldelixCore Core { get { return eldelixCore; } }
		/// <summary>
		/// Null when the core's object does not implement IEldelixWndPlugin, and UpdateLoopControls
		/// checks for that.
		/// </summary>
		IEldelixWndPlugin WndPlugin { get { return eldelixCore.EldelixObject as IEldelixWndPlugin; } }

		// Operation on the control

		internal void SetProperty(string name, object value)
		{
			// Names not listed are ignored. "BPM" changes TempoBase only in ID3 mode and is
			// dropped in any other mode.
			switch (name)
			{
				case "ObjectChanged":
					eldelixCore.LoadObjectParameters();
					break;
				case "BPM":
					if (eldelixCore.TempoMode == TempoMode.ID3)
						eldelixCore.TempoBase = Convert.ToDouble(value);
					break;
				case "URL":
					eldelixCore.CurrentUrl = Convert.ToString(value);
					break;
				case "Loop":
					UpdateLoopControls();
					break;
			}
		}

		/// <summary>
		/// Any name other than "StoreInMediaLibrary" yields null.
		/// </summary>
		internal object GetProperty(string name)
		{
			switch (name)
			{
				case "StoreInMediaLibrary":
                    return Settings.Default.StoreInMediaLibrary;
			}
			return null;
		}

		internal bool HandleControlMessage(ref Message message)
		{
			Control oldActiveControl = ActiveControl;
			bool processed = PreProcessControlMessage(ref message) == PreProcessControlState.MessageProcessed;
			// Reports the message as handled if PreProcessControlMessage consumed it or focus
			// moved to a different child. For example, a Tab that shifts ActiveControl counts as
			// handled even when preprocessing returns another state.
			return processed || (oldActiveControl != null && ActiveControl != null && ActiveControl != oldActiveControl);
		}
		#region Data binding

		void linkButon_Click(object sender, EventArgs e)
		{
			linkButon.GlyphColumn = 1 - linkButon.GlyphColumn;
		}

		void mixTransientsButton_Click(object sender, EventArgs e)
		{
			// Flips between column 0 and 1, and the reverse binding added in MainControl_Load
			// writes the new column into MixTransients.
			mixTransientsButton.GlyphColumn = 1 - mixTransientsButton.GlyphColumn;
		}

		static Binding AddBinding(IBindableComponent target, string targetProperty, Object source, string sourceProperty)
		{
			return AddBinding(target, targetProperty, source, sourceProperty, null, null);
		}

		static Binding AddBinding(IBindableComponent target, string targetProperty, Object source, string sourceProperty, ConvertEventHandler conversion)
		{
			return AddBinding(target, targetProperty, source, sourceProperty, conversion, null);
		}

		/// <summary>
		/// Format turns the source value into the displayed value, and Parse turns a displayed
		/// value back before it is written to the source. The shorter overloads pass null for
		/// whichever they omit.
		/// </summary>
		static Binding AddBinding(IBindableComponent target, string targetProperty, Object source, string sourceProperty, ConvertEventHandler conversion, ConvertEventHandler parsing)
		{
			var binding = new Binding(targetProperty, source, sourceProperty);
			if (conversion != null)
				binding.Format += conversion;
			if (parsing != null)
				binding.Parse += parsing;
			target.DataBindings.Add(binding);
			return binding;
		}

		void NegateBooleanConvert(object sender, ConvertEventArgs e)
		{
			// Serves as both Format and Parse on one binding, so the two Visible values stay
			// opposite in both directions.
			e.Value = !Convert.ToBoolean(e.Value);
		}

		void ClearSelection()
		{
			// Pulling focus onto tempoTextBox makes tempoBaseTextBox lose focus, and its Leave
			// handler then hides it.
			ActiveControl = tempoTextBox;
		}

		void UpdateWMPControls()
		{
			bool isWMP = eldelixCore.IsPlayerWindow;
			fromID3TagMenuItem.Visible = isWMP;
			loopLabel.Visible = isWMP;
			loopInGlyphButton.Visible = isWMP;
			loopOutGlyphButton.Visible = isWMP;
		}

		void UpdateLoopControls()
		{
			if (WndPlugin != null)
			{
				// The loop image grid has four columns: 0/1 for loop-in and 2/3 for loop-out, and
				// the odd column marks a point that is set.
				loopInGlyphButton.GlyphColumn = WndPlugin.IsLoopInSet ? 1 : 0;
				loopOutGlyphButton.GlyphColumn = WndPlugin.IsLoopOutSet ? 3 : 2;
			}
		}

		private void MainControl_Load(object sender, EventArgs e)
		{
			// Slider 
			AddBinding(keyLowerLabel, "Text", eldelixCore, "KeyLower", eldelixCore.KeyToString);
			AddBinding(keyUpperLabel, "Text", eldelixCore, "KeyUpper", eldelixCore.KeyToString);
			AddBinding(keyResetLabel, "Text", eldelixCore, "KeyCenter", eldelixCore.KeyToString);
			AddBinding(tempoLowerLabel, "Text", eldelixCore, "TempoLower", eldelixCore.TempoToStringWithUnit);
			AddBinding(tempoUpperLabel, "Text", eldelixCore, "TempoUpper", eldelixCore.TempoToStringWithUnit);
			AddBinding(tempoResetLabel, "Text", eldelixCore, "TempoCenter", eldelixCore.TempoToStringWithUnit);
			AddBinding(keySlider, "Minimum", eldelixCore, "KeyLower");
			AddBinding(keySlider, "Maximum", eldelixCore, "KeyUpper");
			AddBinding(keySlider, "Value", eldelixCore, "Key");
			AddBinding(tempoSlider, "Minimum", eldelixCore, "TempoLower");
			AddBinding(tempoSlider, "Maximum", eldelixCore, "TempoUpper");
			AddBinding(tempoSlider, "Value", eldelixCore, "Tempo");
			// These reverse bindings carry slider drags back into the core, closing the loop with
			// the core-to-slider bindings above.
			AddBinding(eldelixCore, "Key", keySlider, "Value");
			AddBinding(eldelixCore, "Tempo", tempoSlider, "Value");
			// Main controls
			AddBinding(keyTextBox, "Text", eldelixCore, "Key", eldelixCore.KeyToString, eldelixCore.ParseKey);
			// Parse runs whenever the binding writes to the core, which includes the delayed write
			// from uiTimer_Tick via UpdateBindingSource.
			AddBinding(tempoTextBox, "Text", eldelixCore, "Tempo", eldelixCore.TempoToString, eldelixCore.ParseTempo);
			AddBinding(tempoUnitLabel, "Text", eldelixCore, "TempoMode", eldelixCore.TempoModeToString);
			// The base text box sits over the reset label, so only one of them is visible at a
			// time.
			AddBinding(tempoResetLabel, "Visible", tempoBaseTextBox, "Visible", NegateBooleanConvert, NegateBooleanConvert);
			AddBinding(tempoBaseTextBox, "Text", eldelixCore, "TempoBase");
			// GlyphColumn is 0 or 1 and stands for Linked being false or true. The click handler
			// flips the column, and the second binding below carries the flip into the core.
			// The button is bound first, so it takes the engine's state before the reverse binding
			// reads it back.
			AddBinding(linkButon, "GlyphColumn", eldelixCore, "Linked");
			AddBinding(eldelixCore, "Linked", linkButon, "GlyphColumn");
			AddBinding(mixTransientsButton, "GlyphColumn", eldelixCore, "MixTransients");
			AddBinding(eldelixCore, "MixTransients", mixTransientsButton, "GlyphColumn");
			// Both the transient checkbox and its label vanish when the core reports the feature
			// unsupported.
			AddBinding(mixTransientsButton, "Visible", eldelixCore, "IsMixTransientsSupported");
			AddBinding(mixTransientsLabel, "Visible", eldelixCore, "IsMixTransientsSupported");
			UpdateWMPControls();

			// Fit and finish.
			foreach (Control control in Controls)
			{
				// Each direct child forwards KeyDown here, so the shortcuts work wherever focus
				// is. Accessibility text is copied from the tooltip and is empty for controls
				// without one.
				control.KeyDown += new KeyEventHandler(this.MainControl_KeyDown);
				string toolTip = this.toolTip.GetToolTip(control);
				control.AccessibleDescription = toolTip;
			}

			// Runs on a thread-pool thread, where ShowDialog pumps its own message loop. It shows
			// the dialog only when the core is unregistered and none is already open.
			ThreadPool.QueueUserWorkItem(delegate
			{
                if (!eldelixCore.IsRegistered && m_AboutForm == null)
				{
					m_AboutForm = new AboutForm();
					using (m_AboutForm)
					{
						m_AboutForm.ShowDialog();
					}
					m_AboutForm = null;
				}
			});
		}

		protected override void DestroyHandle()
		{
			// The core's object is detached before the handle goes. The dialog is then closed
			// through Invoke, because it belongs to the other thread.
			eldelixCore.EldelixObject = null;
			base.DestroyHandle();

			if (m_AboutForm != null)
			{
				m_AboutForm.Invoke((EventHandler) delegate
				{
					m_AboutForm.Close();
				});
			}
		}
		#endregion

		#region Data synchronization
		void UpdateBindingSource(TextBox control)
		{
			// Pushes the box's current text through its Parse handler into the core immediately.
			foreach (Binding binding in control.DataBindings)
				binding.WriteValue();
		}

		private void tempoResetLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			eldelixCore.Tempo = eldelixCore.TempoCenter;
		}

		private void uiTimer_Tick(object sender, EventArgs e)
		{
			if (m_TempoEditCounter == 1)
				UpdateBindingSource(tempoTextBox);	// Tick!
			if (m_TempoEditCounter > 0)
				m_TempoEditCounter--;
			if (m_KeyEditCounter == 1)
				UpdateBindingSource(keyTextBox);	// Tick!
			if (m_KeyEditCounter > 0)
				m_KeyEditCounter--;
			// Hides the custom-base box once it has lost focus. CheckDirty is called on every tick
			// whatever else happened.
			if (tempoBaseTextBox.Visible && !tempoBaseTextBox.Focused)
				ClearSelection();
            eldelixCore.CheckDirty();
		}
		#endregion

		#region User interaction

		private void tempoTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Each key press restarts the countdown, so the value is written only after typing
			// pauses.
			m_TempoEditCounter = EditTimeoutMs / uiTimer.Interval;
		}

		private void keyTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			m_KeyEditCounter = EditTimeoutMs / uiTimer.Interval;
		}

		private void keyDownButton_Click(object sender, EventArgs e)
		{
            // The large buttons step the key by 100 with the semitone-alignment setting, while the
            // spin buttons step by 1 without it. Tempo steps are 10 for the large buttons, 1 for
            // the spins and 5 for the Shift shortcuts.
            eldelixCore.ChangeKey(-100, Settings.Default.AlignKeyToSemitones);
		}

		private void keyUpButton_Click(object sender, EventArgs e)
		{
            eldelixCore.ChangeKey(100, Settings.Default.AlignKeyToSemitones);
		}

		private void tempoDownButton_Click(object sender, EventArgs e)
		{
			eldelixCore.ChangeTempo(-10);
		}

		private void tempoUpButton_Click(object sender, EventArgs e)
		{
			eldelixCore.ChangeTempo(10);
		}

		private void keySpinUpButton_Click(object sender, EventArgs e)
		{
			eldelixCore.ChangeKey(1);
		}

		private void keySpinDownButton_Click(object sender, EventArgs e)
		{
			eldelixCore.ChangeKey(-1);
		}

		private void tempoSpinUpButton_Click(object sender, EventArgs e)
		{
			eldelixCore.ChangeTempo(1);
		}

		private void tempoSpinDownButton_Click(object sender, EventArgs e)
		{
			eldelixCore.ChangeTempo(-1);
		}

		private void keyTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Up:
                    // Up and Down step by 1, or by 100 with Shift. Handled keeps the text box from
                    // also processing the arrow key.
                    eldelixCore.ChangeKey(e.Shift ? 100 : 1, Settings.Default.AlignKeyToSemitones);
					e.Handled = true;
					break;
				case Keys.Down:
                    eldelixCore.ChangeKey(e.Shift ? -100 : -1, Settings.Default.AlignKeyToSemitones);
					e.Handled = true;
					break;
			}
		}

		private void tempoTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Up:
					eldelixCore.ChangeTempo(e.Shift ? 10 : 1);
					e.Handled = true;
					break;
				case Keys.Down:
					eldelixCore.ChangeTempo(e.Shift ? -10 : -1);
					e.Handled = true;
					break;
			}
		}

		private void tempoUnitLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens the menu at the mouse position, converted into the label's client coordinates.
			tempoUnitContextMenu.Show(tempoUnitLabel, tempoUnitLabel.PointToClient(Cursor.Position));
		}

		private void tempoUnitContextMenu_Popup(object sender, EventArgs e)
		{
			foreach (MenuItem item in tempoUnitContextMenu.MenuItems)
			{
				// Relies on each menu item's Index equalling the integer value of its TempoMode.
				item.Checked = item.Index == (int)eldelixCore.TempoMode;
			}
		}

		private void tempoModeMenuItemClick(object sender, EventArgs e)
		{
			MenuItem item = (MenuItem)sender;
			eldelixCore.TempoMode = (TempoMode)item.Index;
			// Custom mode reveals the base text box and focuses it for entry. Leaving the box
			// hides it again.
			if (eldelixCore.TempoMode == TempoMode.Custom)
			{
				tempoBaseTextBox.Visible = true;
				tempoBaseTextBox.Focus();
			}
		}

		private void tempoBaseTextBox_Leave(object sender, EventArgs e)
		{
			tempoBaseTextBox.Visible = false;
		}

		private void MainControl_Click(object sender, EventArgs e)
		{
			ClearSelection();
		}

		private void tempoBaseTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter moves focus away, which hides the box through its Leave handler.
			if (e.KeyChar == '\r')
			{
				ClearSelection();
			}
		}

		private void keyResetLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			eldelixCore.Key = eldelixCore.KeyCenter;
		}

		private void eldelixCore_TempoModeChanged(object sender, EventArgs e)
		{
			// Switching to ID3 asks the window plugin to refresh "BPM", the property SetProperty
			// accepts only in ID3 mode.
			if (eldelixCore.TempoMode == TempoMode.ID3)
			{
				IEldelixWndPlugin wndObject = eldelixCore.EldelixObject as IEldelixWndPlugin;
				if (wndObject != null)
					wndObject.QueryPropertyRefresh("BPM");
			}
		}

		private void eldelixCore_IsPlayerWindowChanged(object sender, EventArgs e)
		{
			UpdateWMPControls();
		}

		private void eldelixCore_CurrentUrlChanged(object sender, EventArgs e)
		{
            // When the setting is on, a new URL resets tempo and key to their centre values.
            if (Settings.Default.ResetOnTrackChange)
			{
                eldelixCore.Tempo = eldelixCore.TempoCenter;
                eldelixCore.Key = eldelixCore.KeyCenter;
			} 
		}

		private void loopInGlyphButton_Click(object sender, EventArgs e)
		{
			// Holding Ctrl passes true to LoopIn.
			WndPlugin.LoopIn((Control.ModifierKeys & Keys.Control) != 0);
		}

		private void loopOutGlyphButton_Click(object sender, EventArgs e)
		{
			WndPlugin.LoopOut();
		}
		#endregion

		private void settingsLabel_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.tempotool.example");
		}

		private void settingsLink_Click(object sender, EventArgs e)
		{
			using (var dlg = new ConfigForm(eldelixCore))
			{
				// TempoOctaves is reloaded from settings only when the dialog returns OK.
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
                    eldelixCore.TempoOctaves = Settings.Default.TempoRange;
				}
			}
		}

		/// <summary>
		/// Handles the keyboard operation of the whole control
		/// </summary>
		void MainControl_KeyDown(object sender, KeyEventArgs e)
		{
			// The bracket keys act only in a player window and are the only keys whose key press
			// is suppressed. Control is checked before Shift, so Ctrl+Shift+plus changes the key,
			// not the tempo. Each shortcut first moves focus to its matching button.
			switch (e.KeyCode)
			{
				case Keys.OemOpenBrackets:
					if (Core.IsPlayerWindow)
					{
						loopInGlyphButton.Focus();
						WndPlugin.LoopIn((e.KeyData & Keys.Control) != 0);
						e.SuppressKeyPress = true;
					}
					break;
				case Keys.OemCloseBrackets:
					if (Core.IsPlayerWindow)
					{
						loopOutGlyphButton.Focus();
						WndPlugin.LoopOut();
						e.SuppressKeyPress = true;
					}
					break;
				case Keys.Oemplus:
					if (e.Control)
					{
						this.keyUpButton.Focus();
                        eldelixCore.ChangeKey(100, Settings.Default.AlignKeyToSemitones);
					}
					else if (e.Shift)
					{
						this.tempoUpButton.Focus();
						eldelixCore.ChangeTempo(5);
					}
					break;
				case Keys.OemMinus:
					if (e.Control)
					{
						this.keyDownButton.Focus();
                        eldelixCore.ChangeKey(-100, Settings.Default.AlignKeyToSemitones);
					}
					else if (e.Shift)
					{
						this.tempoDownButton.Focus();
						eldelixCore.ChangeTempo(-5);
					}
					break;
			}
		}

		private void helpLink_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.tempotool.example/doc/user_guide.pdf");
		}
	}
}
