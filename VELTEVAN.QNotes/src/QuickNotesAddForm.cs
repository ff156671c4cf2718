/*
 * A modeless dialog that creates or edits a quick note, which is a command text, a short label and
 * a key combination stored in a QuickNotes object. On Load it disables that object and installs
 * itself as an application-wide message filter. On closing or disposal it removes the filter, and
 * on closing it re-enables the object. While the form is visible, PreFilterMessage sends Return to
 * butAdd_Click and passes keys pressed in the key box to ProcessKey, which records m_lastKey and
 * whether that key is already in use. butAdd_Click checks these fields, stores the note with
 * Remove/Add and SaveSettings, and then refreshes a list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using VELTEVAN.Error;

namespace VELTEVAN.QNotes {

public class QuickNotesAddForm : Form, IMessageFilter
{
	/// <summary>
	/// Applied both as the label box's MaxLength and as the truncation length in butAdd_Click.
	/// </summary>
	public readonly int MaximumLabelLength = 15;
	public QuickNotes m_QN;
	/// <summary>
	/// Stays null unless a form is passed in; its list is refreshed only when m_QN is null or
	/// m_QN.RefreshList returns false.
	/// </summary>
	private QuickNotesForm m_qnForm;
	/// <summary>
	/// The key currently chosen in the key box; Keys.None means no usable key has been chosen,
	/// which blocks butAdd_Click.
	/// </summary>
	private Keys m_lastKey;
	private bool m_bLastKeyAlreadyInUse;
	/// <summary>
	/// The key of the note being edited, fixed at construction; Keys.None means a new note is being
	/// added.
	/// </summary>
	private Keys m_editingKey;

	public QuickNotesAddForm (QuickNotes qn, string label, string command, Keys key)
	{
		QuickNotesAddFormInit (qn, label, command, key, null);
	}

	public QuickNotesAddForm (QuickNotes qn, string label, string command, Keys key, QuickNotesForm qnForm)
	{
		QuickNotesAddFormInit (qn, label, command, key, qnForm);
	}

	/// <summary>
	/// A non-None key switches the dialog to edit mode and sets the edit title and button texts. A
	/// None key with a non-empty command marks an add from a shortcut, which makes a successful add
	/// close the form.
	/// </summary>
	public void QuickNotesAddFormInit (QuickNotes qn, string label, string command, Keys key, QuickNotesForm qnForm)
	{
		InitializeComponent ();

		m_QN = qn;
		if (qnForm != null) {
			m_qnForm = qnForm;
		}
		m_textLabel.MaxLength = MaximumLabelLength;
		m_textLabel.Text = label;
		m_textCommand.Text = command;
		if (m_QN != null) {
			m_textKeyOld.Text = m_textKey.Text = m_QN.FilterKeyString (key.ToString ()) ;
		}
		else {
			m_textKey.Text = "";
		}
		m_editingKey = m_lastKey = key;
		m_bLastKeyAlreadyInUse = false;

		if (m_editingKey != Keys.None) {
			Text = Properties.Resources.QNEditTitle;
			m_btnAdd.Text = Properties.Resources.QNEditAddButton;
			m_btnCancel.Text = Properties.Resources.QNEditCancelButton;
		}
		else if (command != string.Empty) {
			m_addingNoteFromShortcut = true;
		}
	}

	~QuickNotesAddForm ()
	{
	}

	void butAdd_Click (object sender, EventArgs e)
	{
		// This may also be called from the filter to add a note from a shortcut if a
		// text field has focus - see ProcessKey().

		// Ensure a command is specified for the quick note and that a key has been chosen
		if (m_textCommand.Text.Length==0  ||  m_lastKey==Keys.None) {
			MessageBox.Show
				(
				Properties.Resources.MessageQuickNoteFields,
				Properties.Resources.QNTitle,
				MessageBoxButtons.OK,
				MessageBoxIcon.Exclamation,
				MessageBoxDefaultButton.Button1,
				QuickNotesForm.DefaultOptions
				);
			return;
		}

		// Ensure the chosen key doesn't already have a quick note assigned
		if (m_bLastKeyAlreadyInUse) {
			MessageBox.Show
				(
				Properties.Resources.MessageQuickNoteInUse,
				Properties.Resources.QNTitle,
				MessageBoxButtons.OK,
				MessageBoxIcon.Exclamation,
				MessageBoxDefaultButton.Button1,
				QuickNotesForm.DefaultOptions
				);
			m_textKey.Focus ();
			return;
		}

		// Intercept this scenario if the use has hit the add button.  But if this is an
		// attempted add from a shortcut then this isn't a concern as the user is not
		// going to be able to press the Add button in that case.
		if (m_textLabel.Text == "") {
			m_textLabel.Text = RemoveCommandsFromText (m_textCommand.Text);
		}

		// Chop off the label if it's too long
		if (m_textLabel.Text.Length > MaximumLabelLength) {
			m_textLabel.Text = m_textLabel.Text.Remove (MaximumLabelLength);
		}

		// Add/change it
		try {
			m_QN.SaveSettings ();

			try {
				// To change the key for the quick note do a remove first
				// but only if the key has not been changed
				// else 'add' will do this.
				// Only remove first if editing the quicknote, i.e. don't remove if this
				// has been launched from the shortcut key.
				if (m_editingKey != Keys.None && m_editingKey == m_lastKey)
					m_QN.Remove (m_editingKey);

				// With the key unchanged, the old entry was removed just above. With a changed
				// key, the old entry is removed only after this Add succeeds, so an exception here
				// leaves it in place.
				m_QN.Add (m_lastKey, new QuickNote (m_textCommand.Text, m_textLabel.Text));

				// If the key has changed then remove it now under the old key
				if (m_editingKey != Keys.None && m_editingKey != m_lastKey)
					m_QN.Remove (m_editingKey);

				try {
					m_QN.SaveSettings ();

					try {
						// In plain add mode the form stays open so another note can be entered;
						// the fields below are cleared either way.
						if (m_editingKey != Keys.None  ||  m_addingNoteFromShortcut)
							Close ();
					}
					catch (System.Exception ex) {
						VELTEVAN.Error.Exception.DisplayException (this,
						new VELTEVAN.Error.Exception (MakeHResult.Error (FacilityCode.QuickNotes, 1),
						Properties.Resources.ErrorAddingQuickNote, ex));
					}
				}
				catch (System.Exception ex) {
					VELTEVAN.Error.Exception.DisplayException (this,
					new VELTEVAN.Error.Exception (MakeHResult.Error (FacilityCode.QuickNotes, 3),
					Properties.Resources.ErrorSavingQuickNotes, ex));
				}

				// Initialise the controls after the close event is done
				m_lastKey = Keys.None;
				m_textLabel.Text = "";
				m_textCommand.Text = "";
				m_textKey.Text = "";
				m_textKey.Focus ();
			}
			catch (System.Exception ex) {
				VELTEVAN.Error.Exception.DisplayException (this,
				new VELTEVAN.Error.Exception (MakeHResult.Error (FacilityCode.QuickNotes, 1),
				Properties.Resources.ErrorAddingQuickNote, ex));
			}
		}
		catch (System.Exception ex) {
			VELTEVAN.Error.Exception.DisplayException (this,
			new VELTEVAN.Error.Exception (MakeHResult.Error (FacilityCode.QuickNotes, 3),
			Properties.Resources.ErrorSavingQuickNotes, ex));
		}

		// The fallback refresh runs whenever m_QN is null or its RefreshList returns false.
		bool bRc = false ;
		if (m_QN != null)
			bRc = m_QN.RefreshList () ;
		if (m_qnForm != null  &&  !bRc) {
			m_qnForm.RefreshList () ;
		}
	}

	/// <summary>
	/// Turns command text into a default label, e.g. "Hi&lt;LEFT&gt;\r\nthere&lt;END&gt;" becomes
	/// "Hi  there " and then "Hi  there" after Trim; inner spaces are not collapsed.
	/// </summary>
	string RemoveCommandsFromText (string text)
	{
		// Replace cutesy commands in the text.
		text = text.Replace ("<LEFT>", " ");
		text = text.Replace ("<RIGHT>", " ");
		text = text.Replace ("<END>", " ");
		text = text.Replace ("\r\n", " ");

		// Ensure leading and trailing spaces aren't the end result
		text = text.Trim ();
		return text;
	}

	void butCancel_Click (object sender, EventArgs e)
	{
		Close () ;
	}
	/// <summary>
	/// Win32 key-down messages; WM_SYSKEYDOWN is the one sent for Alt combinations.
	/// </summary>
	private const int WM_KEYDOWN = 0x100;
	private const int WM_SYSKEYDOWN = 0x104;

	/// <summary>
	/// This runs for every message in the application while the filter is installed. Returning true
	/// swallows the message, and nothing is done while the form is hidden.
	/// </summary>
	public bool PreFilterMessage (ref Message m)
	{
		bool bProcessed = false;

		if (Visible) {

			if (m.Msg == WM_KEYDOWN  ||  m.Msg == WM_SYSKEYDOWN) {
				// Combines the virtual key in WParam with the modifiers held now, e.g. Q with Ctrl
				// held gives Keys.Q | Keys.Control.
				Keys key = (Keys) ((int) m.WParam | (int) Control.ModifierKeys);
				Trace.WriteLine (string.Format ("QuickNotesAddForm::PreFilterMessage()  KEY  key({0})  mod({1})  comb({2})",
						((Keys) (int) m.WParam).ToString (),
						Control.ModifierKeys.ToString (),
						key.ToString ()));
				switch (key) {
				// These keys are left to the form, so focus movement and the Cancel button
				// (Escape) keep working.
				case Keys.Tab:
				case Keys.Tab | Keys.Shift:
				case Keys.Tab | Keys.Control:
				case Keys.Tab | Keys.Alt:
				case Keys.Escape:
					bProcessed = false;
					break;
				default:
					// Return triggers an add whichever control has focus. It is marked
					// processed, so the focused control does not receive it afterwards.
					if (key == Keys.Return) {
						butAdd_Click (null, EventArgs.Empty);
						bProcessed = true;
					}
					// Process the keystroke if the key control has the focus
					else if (m_textKey.Focused && ProcessKey (key)) {
						bProcessed = true;
					}
					break;
				}
			}
		}
		return bProcessed;
	}

	/// <summary>
	/// FilterKeyString yields an empty string for keys it rejects; when it also sets bNotAvailable,
	/// the key is shown as reserved.
	/// </summary>
	public bool ProcessKey (Keys keyData)
	{
		bool bRc = false;
		bool bNotAvailable = false;

		string keyStringOrig = keyData.ToString ();
		string keyString = m_QN.FilterKeyString (keyStringOrig, ref bNotAvailable);
		Trace.Write (string.Format ("QuickNotesAddForm::ProcessKey()  key({0})  keyorig({1})  ", keyString, keyStringOrig));

		Font fontNew = new Font (m_textKey.Font, FontStyle.Regular);

		if (keyString.Length > 0) {
			m_lastKey = keyData;
			m_bLastKeyAlreadyInUse = false;
			m_textKey.Text = keyString;
			bRc = true;
			// Check key not set for existing quick note
			if ((m_editingKey == Keys.None || m_editingKey != m_lastKey) &&
				m_QN.GetKeyForKeyString (m_textKey.Text) != Keys.None) {
				m_textKey.Text += Properties.Resources.QNKeyAlreadyInUse;
				m_bLastKeyAlreadyInUse = true;
				// Set font to bold to grab attention
				fontNew = new Font (fontNew, FontStyle.Bold);
			}
			// Ignore certain control keys
			else if (UnwantedKey (keyData, keyStringOrig))
				bRc = false;
			Trace.Write (string.Format ("inuse({0})  unwantedkey({1})",
				m_bLastKeyAlreadyInUse, !bRc));
		}
		else if (bNotAvailable) {
			m_lastKey = Keys.None;
			m_bLastKeyAlreadyInUse = false;
			m_textKey.Text = Properties.Resources.QNReservedKey;
			// Set font to bold to grab attention
			fontNew = new Font (fontNew, FontStyle.Bold);
		}

		// Covers unwanted keys and empty, non-reserved strings: the key is cleared and the box
		// shows Keys.None.ToString(), which is "None".
		if (!bRc && !bNotAvailable) {
			m_lastKey = Keys.None;
			m_bLastKeyAlreadyInUse = false;
			m_textKey.Text = m_lastKey.ToString ();
		}
		Trace.WriteLine("");

		m_textKey.Font = fontNew;

		return true;
	}

	/// <summary>
	/// Works on the Keys.ToString form, e.g. "A, Shift" or "C, Control". Shift alone is rejected
	/// unless the key is F followed by a digit, so "F5, Shift" is kept. Ctrl alone with C, X or V
	/// is rejected.
	/// </summary>
	bool UnwantedKey (Keys keyData, string keyString)
	{
		bool bDontWantKey = false;
		// Shift key without ctrl or alt...
		if (!bDontWantKey && ((keyData & Keys.Shift) != 0) &&
			((keyData & Keys.Control) == 0) &&
			((keyData & Keys.Alt) == 0)) {
			// Function keys e.g. F1...F19 are OK
			if (keyString.Length <= 2 || keyString[0] != 'F' || (keyString[1] < '0' || keyString[1] > '9')) {
				bDontWantKey = true;
			}
		}

		// Ctrl key without shift or alt...
		if (!bDontWantKey && ((keyData & Keys.Shift) == 0) &&
			((keyData & Keys.Control) != 0) &&
			((keyData & Keys.Alt) == 0) &&
			keyString.Length > 2 && keyString[1] == ',') {
			// Ctrl-c, ctrl-x, ctrl-v...
			if (keyString[0] == 'C' || keyString[0] == 'X' || keyString[0] == 'V') {
				bDontWantKey = true;
			}
		}

		return bDontWantKey;
	}

	/// <summary>
	/// Undoes both actions of QuickNotesAddForm_Load.
	/// </summary>
	void QuickNotesAddForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		Application.RemoveMessageFilter (this);
		if (m_QN != null)
			m_QN.Enabled = true ;
	}

	/// <summary>
	/// The text goes after the selection rather than replacing it, e.g. "abcd" with start 1 and
	/// length 2 becomes "abc&lt;END&gt;d" with the caret at 8.
	/// </summary>
	void InsertTextIntoCommandField (string str)
	{
		// Insert the command at the cursor and place the cursor after it
		int iCursor = m_textCommand.SelectionStart + m_textCommand.SelectionLength;
		m_textCommand.Text = m_textCommand.Text.Insert (iCursor, str);
		m_textCommand.Focus ();
		m_textCommand.SelectionStart = iCursor + str.Length;
		m_textCommand.SelectionLength = 0;
	}

	/// <summary>
	/// The filter is added here, not in the constructor, so key capture starts only when the form
	/// loads.
	/// </summary>
	void QuickNotesAddForm_Load(object sender, EventArgs e)
	{
		// Disable the main quick notes window - this is modeless
		if (m_QN != null)
			m_QN.Enabled = false ;
		Application.AddMessageFilter (this);

		// Make sure the form isn't drawn with the same back and fore color
		if (BackColor.ToArgb () == ForeColor.ToArgb ()) {
			BackColor = SystemColors.Control;
		}
		m_textKey.Focus ();
	}

	void m_btnLeft_Click (object sender, EventArgs e)
	{
		InsertTextIntoCommandField ("<LEFT>");
	}

	void m_btnRight_Click(object sender, EventArgs e)
	{
		InsertTextIntoCommandField ("<RIGHT>");
	}

	void m_btnEnd_Click(object sender, EventArgs e)
	{
		InsertTextIntoCommandField ("<END>");
	}

	void m_btnNewLine_Click(object sender, EventArgs e)
	{
		// This button is the way to insert a line break, because Return is consumed by the filter
		// and starts an add.
		InsertTextIntoCommandField ("\r\n");
	}

	/// <summary>
	/// The filter is removed here as well as in FormClosing, so it is also removed if the form is
	/// disposed without closing.
	/// </summary>
	protected override void Dispose (bool disposing)
	{
		Application.RemoveMessageFilter (this);
		if (disposing && (components != null)) {
			components.Dispose ();
		}
		base.Dispose (disposing) ;
	}

#region Windows Form Designer generated code

	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Button m_btnAdd ;
	private System.Windows.Forms.Label m_lblLabel ;
	private System.Windows.Forms.TextBox m_textLabel ;
	private System.Windows.Forms.TextBox m_textCommand ;
	private System.Windows.Forms.TextBox m_textKey ;
	private System.Windows.Forms.Label m_lblKey ;
	private System.Windows.Forms.Button m_btnCancel ;
	private System.Windows.Forms.GroupBox groupBox2;
	private TextBox m_textKeyOld;
	private Label m_lblNewKey;
	private HelpProvider helpProvider1;
	private GroupBox groupBox1;
	private Button m_btnNewLine;
	private Button m_btnEnd;
	private Button m_btnRight;
	private Button m_btnLeft;
	/// <summary>
	/// Set only by the init method; it lets butAdd_Click close the form after an add that started
	/// from a shortcut.
	/// </summary>
	private bool m_addingNoteFromShortcut;

	/// <summary>
	/// The Cancel button is both CancelButton and DialogResult.Cancel, so the Escape key let
	/// through by the filter closes the form.
	/// </summary>
	private void InitializeComponent()
	{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (VELTEVAN.QNotes.QuickNotesAddForm));
			this.m_btnAdd = new System.Windows.Forms.Button ();
			this.m_lblLabel = new System.Windows.Forms.Label ();
			this.m_textLabel = new System.Windows.Forms.TextBox ();
			this.m_textCommand = new System.Windows.Forms.TextBox ();
			this.m_textKey = new System.Windows.Forms.TextBox ();
			this.m_lblKey = new System.Windows.Forms.Label ();
			this.m_btnCancel = new System.Windows.Forms.Button ();
			this.groupBox2 = new System.Windows.Forms.GroupBox ();
			this.groupBox1 = new System.Windows.Forms.GroupBox ();
			this.m_btnNewLine = new System.Windows.Forms.Button ();
			this.m_btnEnd = new System.Windows.Forms.Button ();
			this.m_btnRight = new System.Windows.Forms.Button ();
			this.m_btnLeft = new System.Windows.Forms.Button ();
			this.m_textKeyOld = new System.Windows.Forms.TextBox ();
			this.m_lblNewKey = new System.Windows.Forms.Label ();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider ();
			this.groupBox2.SuspendLayout ();
			this.groupBox1.SuspendLayout ();
			this.SuspendLayout ();
			// 
			// m_btnAdd
			// 
			this.m_btnAdd.AccessibleDescription = null;
			this.m_btnAdd.AccessibleName = null;
			resources.ApplyResources (this.m_btnAdd, "m_btnAdd");
			this.m_btnAdd.BackgroundImage = null;
			this.m_btnAdd.Font = null;
			this.helpProvider1.SetHelpKeyword (this.m_btnAdd, null);
			this.helpProvider1.SetHelpNavigator (this.m_btnAdd, ((System.Windows.Forms.HelpNavigator)(resources.GetObject ("m_btnAdd.HelpNavigator"))));
			this.helpProvider1.SetHelpString (this.m_btnAdd, resources.GetString ("m_btnAdd.HelpString"));
			this.m_btnAdd.Name = "m_btnAdd";
			this.helpProvider1.SetShowHelp (this.m_btnAdd, ((bool)(resources.GetObject ("m_btnAdd.ShowHelp"))));
			this.m_btnAdd.UseVisualStyleBackColor = true;
			this.m_btnAdd.Click += new System.EventHandler (this.butAdd_Click);
			// 
			// m_lblLabel
			// 
			this.m_lblLabel.AccessibleDescription = null;
			this.m_lblLabel.AccessibleName = null;
			resources.ApplyResources (this.m_lblLabel, "m_lblLabel");
			this.m_lblLabel.Font = null;
			this.helpProvider1.SetHelpKeyword (this.m_lblLabel, null);
			this.helpProvider1.SetHelpNavigator (this.m_lblLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject ("m_lblLabel.HelpNavigator"))));
			this.helpProvider1.SetHelpString (this.m_lblLabel, resources.GetString ("m_lblLabel.HelpString"));
			this.m_lblLabel.Name = "m_lblLabel";
			this.helpProvider1.SetShowHelp (this.m_lblLabel, ((bool)(resources.GetObject ("m_lblLabel.ShowHelp"))));
			// 
			// m_textLabel
			// 
			this.m_textLabel.AccessibleDescription = null;
			this.m_textLabel.AccessibleName = null;
			resources.ApplyResources (this.m_textLabel, "m_textLabel");
			this.m_textLabel.BackgroundImage = null;
			this.m_textLabel.Font = null;
			this.helpProvider1.SetHelpKeyword (this.m_textLabel, null);
			this.helpProvider1.SetHelpNavigator (this.m_textLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject ("m_textLabel.HelpNavigator"))));
			this.helpProvider1.SetHelpString (this.m_textLabel, resources.GetString ("m_textLabel.HelpString"));
			this.m_textLabel.Name = "m_textLabel";
			this.helpProvider1.SetShowHelp (this.m_textLabel, ((bool)(resources.GetObject ("m_textLabel.ShowHelp"))));
			// 
			// m_textCommand
			// 
			this.m_textCommand.AcceptsReturn = true;
			this.m_textCommand.AccessibleDescription = null;
			this.m_textCommand.AccessibleName = null;
			resources.ApplyResources (this.m_textCommand, "m_textCommand");
			this.m_textCommand.BackgroundImage = null;
			this.m_textCommand.Font = null;
			this.helpProvider1.SetHelpKeyword (this.m_textCommand, null);
			this.helpProvider1.SetHelpNavigator (this.m_textCommand, ((System.Windows.Forms.HelpNavigator)(resources.GetObject ("m_textCommand.HelpNavigator"))));
			this.helpProvider1.SetHelpString (this.m_textCommand, resources.GetString ("m_textCommand.HelpString"));
			this.m_textCommand.Name = "m_textCommand";
			this.helpProvider1.SetShowHelp (this.m_textCommand, ((bool)(resources.GetObject ("m_textCommand.ShowHelp"))));
			// 
			// m_textKey
			// 
			this.m_textKey.AccessibleDescription = null;
			this.m_textKey.AccessibleName = null;
			resources.ApplyResources (this.m_textKey, "m_textKey");
			this.m_textKey.BackgroundImage = null;
			this.m_textKey.Font = null;
			this.helpProvider1.SetHelpKeyword (this.m_textKey, null);
			this.helpProvider1.SetHelpNavigator (this.m_textKey, ((System.Windows.Forms.HelpNavigator)(resources.GetObject ("m_textKey.HelpNavigator"))));
			this.helpProvider1.SetHelpString (this.m_textKey, resources.GetString ("m_textKey.HelpString"));
			this.m_textKey.Name = "m_textKey";
			this.helpProvider1.SetShowHelp (this.m_textKey, ((bool)(resources.GetObject ("m_textKey.ShowHelp"))));
			// 
			// m_lblKey
			// 
			this.m_lblKey.AccessibleDescription = null;
			this.m_lblKey.AccessibleName = null;
			resources.ApplyResources (this.m_lblKey, "m_lblKey");
			this.m_lblKey.Font = null;
			this.helpProvider1.SetHelpKeyword (this.m_lblKey, null);
			this.helpProvider1.SetHelpNavigator (this.m_lblKey, ((System.Windows.Forms.HelpNavigator)(resources.GetObject ("m_lblKey.HelpNavigator"))));
			this.helpProvider1.SetHelpString (this.m_lblKey, resources.GetString ("m_lblKey.HelpString"));
			this.m_lblKey.Name = "m_lblKey";
			this.helpProvider1.SetShowHelp (this.m_lblKey, ((bool)(resources.GetObject ("m_lblKey.ShowHelp"))));
			// 
			// m_btnCancel
			// 
			this.m_btnCancel.AccessibleDescription = null;
			this.m_btnCancel.AccessibleName = null;
			resources.ApplyResources (this.m_btnCancel, "m_btnCancel");
			this.m_btnCancel.BackgroundImage = null;
			this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnCancel.Font = null;
			this.helpProvider1.SetHelpKeyword (this.m_btnCancel, null);
			this.helpProvider1.SetHelpNavigator (this.m_btnCancel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject ("m_btnCancel.HelpNavigator"))));
			this.helpProvider1.SetHelpString (this.m_btnCancel, resources.GetString ("m_btnCancel.HelpString"));
			this.m_btnCancel.Name = "m_btnCancel";
			this.helpProvider1.SetShowHelp (this.m_btnCancel, ((bool)(resources.GetObject ("m_btnCancel.ShowHelp"))));
			this.m_btnCancel.UseVisualStyleBackColor = true;
			this.m_btnCancel.Click += new System.EventHandler (this.butCancel_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = null;
			this.groupBox2.AccessibleName = null;
			resources.ApplyResources (this.groupBox2, "groupBox2");
			this.groupBox2.BackgroundImage = null;
			this.groupBox2.Controls.Add (this.groupBox1);
			this.groupBox2.Controls.Add (this.m_textCommand);
			this.groupBox2.Font = null;
			this.helpProvider1.SetHelpKeyword (this.groupBox2, null);
			this.helpProvider1.SetHelpNavigator (this.groupBox2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject ("groupBox2.HelpNavigator"))));
			this.helpProvider1.SetHelpString (this.groupBox2, null);
			this.groupBox2.Name = "groupBox2";
			this.helpProvider1.SetShowHelp (this.groupBox2, ((bool)(resources.GetObject ("groupBox2.ShowHelp"))));
			this.groupBox2.TabStop = false;
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources (this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add (this.m_btnNewLine);
			this.groupBox1.Controls.Add (this.m_btnEnd);
			this.groupBox1.Controls.Add (this.m_btnRight);
			this.groupBox1.Controls.Add (this.m_btnLeft);
			this.groupBox1.Font = null;
			this.helpProvider1.SetHelpKeyword (this.groupBox1, null);
			this.helpProvider1.SetHelpNavigator (this.groupBox1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject ("groupBox1.HelpNavigator"))));
			this.helpProvider1.SetHelpString (this.groupBox1, resources.GetString ("groupBox1.HelpString"));
			this.groupBox1.Name = "groupBox1";
			this.helpProvider1.SetShowHelp (this.groupBox1, ((bool)(resources.GetObject ("groupBox1.ShowHelp"))));
			this.groupBox1.TabStop = false;
			// 
			// m_btnNewLine
			// 
			this.m_btnNewLine.AccessibleDescription = null;
			this.m_btnNewLine.AccessibleName = null;
			resources.ApplyResources (this.m_btnNewLine, "m_btnNewLine");
			this.m_btnNewLine.BackgroundImage = null;
			this.m_btnNewLine.Font = null;
			this.helpProvider1.SetHelpKeyword (this.m_btnNewLine, null);
			this.helpProvider1.SetHelpNavigator (this.m_btnNewLine, ((System.Windows.Forms.HelpNavigator)(resources.GetObject ("m_btnNewLine.HelpNavigator"))));
			this.helpProvider1.SetHelpString (this.m_btnNewLine, resources.GetString ("m_btnNewLine.HelpString"));
			this.m_btnNewLine.Name = "m_btnNewLine";
			this.helpProvider1.SetShowHelp (this.m_btnNewLine, ((bool)(resources.GetObject ("m_btnNewLine.ShowHelp"))));
			this.m_btnNewLine.UseVisualStyleBackColor = true;
			this.m_btnNewLine.Click += new System.EventHandler (this.m_btnNewLine_Click);
			// 
			// m_btnEnd
			// 
			this.m_btnEnd.AccessibleDescription = null;
			this.m_btnEnd.AccessibleName = null;
			resources.ApplyResources (this.m_btnEnd, "m_btnEnd");
			this.m_btnEnd.BackgroundImage = null;
			this.m_btnEnd.Font = null;
			this.helpProvider1.SetHelpKeyword (this.m_btnEnd, null);
			this.helpProvider1.SetHelpNavigator (this.m_btnEnd, ((System.Windows.Forms.HelpNavigator)(resources.GetObject ("m_btnEnd.HelpNavigator"))));
			this.helpProvider1.SetHelpString (this.m_btnEnd, resources.GetString ("m_btnEnd.HelpString"));
			this.m_btnEnd.Name = "m_btnEnd";
			this.helpProvider1.SetShowHelp (this.m_btnEnd, ((bool)(resources.GetObject ("m_btnEnd.ShowHelp"))));
			this.m_btnEnd.UseVisualStyleBackColor = true;
			this.m_btnEnd.Click += new System.EventHandler (this.m_btnEnd_Click);
			// 
			// m_btnRight
			// 
			this.m_btnRight.AccessibleDescription = null;
			this.m_btnRight.AccessibleName = null;
			resources.ApplyResources (this.m_btnRight, "m_btnRight");
			this.m_btnRight.BackgroundImage = null;
			this.m_btnRight.Font = null;
			this.helpProvider1.SetHelpKeyword (this.m_btnRight, null);
			this.helpProvider1.SetHelpNavigator (this.m_btnRight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject ("m_btnRight.HelpNavigator"))));
			this.helpProvider1.SetHelpString (this.m_btnRight, resources.GetString ("m_btnRight.HelpString"));
			this.m_btnRight.Name = "m_btnRight";
			this.helpProvider1.SetShowHelp (this.m_btnRight, ((bool)(resources.GetObject ("m_btnRight.ShowHelp"))));
			this.m_btnRight.UseVisualStyleBackColor = true;
			this.m_btnRight.Click += new System.EventHandler (this.m_btnRight_Click);
			// 
			// m_btnLeft
			// 
			this.m_btnLeft.AccessibleDescription = null;
			this.m_btnLeft.AccessibleName = null;
			resources.ApplyResources (this.m_btnLeft, "m_btnLeft");
			this.m_btnLeft.BackgroundImage = null;
			this.m_btnLeft.Font = null;
			this.helpProvider1.SetHelpKeyword (this.m_btnLeft, null);
			this.helpProvider1.SetHelpNavigator (this.m_btnLeft, ((System.Windows.Forms.HelpNavigator)(resources.GetObject ("m_btnLeft.HelpNavigator"))));
			this.helpProvider1.SetHelpString (this.m_btnLeft, resources.GetString ("m_btnLeft.HelpString"));
			this.m_btnLeft.Name = "m_btnLeft";
			this.helpProvider1.SetShowHelp (this.m_btnLeft, ((bool)(resources.GetObject ("m_btnLeft.ShowHelp"))));
			this.m_btnLeft.UseVisualStyleBackColor = true;
			this.m_btnLeft.Click += new System.EventHandler (this.m_btnLeft_Click);
			// 
			// m_textKeyOld
			// 
			this.m_textKeyOld.AccessibleDescription = null;
			this.m_textKeyOld.AccessibleName = null;
			resources.ApplyResources (this.m_textKeyOld, "m_textKeyOld");
			this.m_textKeyOld.BackgroundImage = null;
			this.m_textKeyOld.Font = null;
			this.helpProvider1.SetHelpKeyword (this.m_textKeyOld, null);
			this.helpProvider1.SetHelpNavigator (this.m_textKeyOld, ((System.Windows.Forms.HelpNavigator)(resources.GetObject ("m_textKeyOld.HelpNavigator"))));
			this.helpProvider1.SetHelpString (this.m_textKeyOld, resources.GetString ("m_textKeyOld.HelpString"));
			this.m_textKeyOld.Name = "m_textKeyOld";
			this.m_textKeyOld.ReadOnly = true;
			this.helpProvider1.SetShowHelp (this.m_textKeyOld, ((bool)(resources.GetObject ("m_textKeyOld.ShowHelp"))));
			// 
			// m_lblNewKey
			// 
			this.m_lblNewKey.AccessibleDescription = null;
			this.m_lblNewKey.AccessibleName = null;
			resources.ApplyResources (this.m_lblNewKey, "m_lblNewKey");
			this.m_lblNewKey.Font = null;
			this.helpProvider1.SetHelpKeyword (this.m_lblNewKey, null);
			this.helpProvider1.SetHelpNavigator (this.m_lblNewKey, ((System.Windows.Forms.HelpNavigator)(resources.GetObject ("m_lblNewKey.HelpNavigator"))));
			this.helpProvider1.SetHelpString (this.m_lblNewKey, resources.GetString ("m_lblNewKey.HelpString"));
			this.m_lblNewKey.Name = "m_lblNewKey";
			this.helpProvider1.SetShowHelp (this.m_lblNewKey, ((bool)(resources.GetObject ("m_lblNewKey.ShowHelp"))));
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = null;
			// 
			// $this
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources (this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BackgroundImage = null;
			this.CancelButton = this.m_btnCancel;
			this.Controls.Add (this.m_textKey);
			this.Controls.Add (this.m_textKeyOld);
			this.Controls.Add (this.m_lblNewKey);
			this.Controls.Add (this.m_btnCancel);
			this.Controls.Add (this.m_lblKey);
			this.Controls.Add (this.m_textLabel);
			this.Controls.Add (this.m_lblLabel);
			this.Controls.Add (this.m_btnAdd);
			this.Controls.Add (this.groupBox2);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.helpProvider1.SetHelpKeyword (this, null);
			this.helpProvider1.SetHelpNavigator (this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject ("$this.HelpNavigator"))));
			this.helpProvider1.SetHelpString (this, null);
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "QuickNotesAddForm";
			this.helpProvider1.SetShowHelp (this, ((bool)(resources.GetObject ("$this.ShowHelp"))));
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler (this.QuickNotesAddForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler (this.QuickNotesAddForm_FormClosing);
			this.groupBox2.ResumeLayout (false);
			this.groupBox2.PerformLayout ();
			this.groupBox1.ResumeLayout (false);
			this.ResumeLayout (false);
			this.PerformLayout ();

	}
#endregion
}
}
