/*
 * A settings dialog that copies four values from Settings.Default into its controls when it is
 * built, and writes them back and saves them when OK is clicked. Cancel has no handler, so closing
 * that way leaves the settings as they were.
 */
namespace Eldelix.UI {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Eldelix.UI.Properties;

    /// <summary>
    /// Settings dialog: edits the four user settings and saves them when closed with OK.
    /// </summary>
    internal class ConfigForm : Form {
        public ConfigForm(EldelixCore core) {
            InitializeComponent();
            // Trim strips the space left after "Pro" when ProductVersion is empty or blank, so the
            // title then reads "Eldelix Pro Settings".
            this.Text = ("Eldelix Pro " + core.ProductVersion).Trim() + " Settings";
            resetOnTrackChangeCheckBox.Checked = Settings.Default.ResetOnTrackChange;
            storeInMediaLibraryCheckBox.Checked = Settings.Default.StoreInMediaLibrary;
            alignKeyCheckBox.Checked = Settings.Default.AlignKeyToSemitones;
            // NumericUpDown.Value throws for a value outside Minimum..Maximum (2..4), so the
            // stored value is clamped first. For example, a stored 7 shows as 4 and a stored 0
            // shows as 2.
            tempoRangeUpDown.Value = Math.Max(tempoRangeUpDown.Minimum, Math.Min(tempoRangeUpDown.Maximum, Settings.Default.TempoRange));
        }

        private void okButton_Click(object sender, EventArgs e) {
            Settings.Default.ResetOnTrackChange = resetOnTrackChangeCheckBox.Checked;
            Settings.Default.StoreInMediaLibrary = storeInMediaLibraryCheckBox.Checked;
            Settings.Default.AlignKeyToSemitones = alignKeyCheckBox.Checked;
            Settings.Default.TempoRange = (int)tempoRangeUpDown.Value;
            Settings.Default.Save();
        }

        private void InitializeComponent() {
            this.resetOnTrackChangeCheckBox = new CheckBox();
            this.storeInMediaLibraryCheckBox = new CheckBox();
            this.alignKeyCheckBox = new CheckBox();
            this.tempoRangeLabel = new Label();
            this.tempoRangeUpDown = new NumericUpDown();
            this.okButton = new Button();
            this.cancelButton = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.tempoRangeUpDown)).BeginInit();
            this.SuspendLayout();
            this.resetOnTrackChangeCheckBox.AutoSize = true;
            this.resetOnTrackChangeCheckBox.Location = new Point(12, 12);
            this.resetOnTrackChangeCheckBox.TabIndex = 0;
            this.resetOnTrackChangeCheckBox.Text = "Reset tempo and key on track change";
            this.storeInMediaLibraryCheckBox.AutoSize = true;
            this.storeInMediaLibraryCheckBox.Location = new Point(12, 36);
            this.storeInMediaLibraryCheckBox.TabIndex = 1;
            this.storeInMediaLibraryCheckBox.Text = "Store tempo and key in the media library";
            this.alignKeyCheckBox.AutoSize = true;
            this.alignKeyCheckBox.Location = new Point(12, 60);
            this.alignKeyCheckBox.TabIndex = 2;
            this.alignKeyCheckBox.Text = "Align the key buttons to semitones";
            this.tempoRangeLabel.AutoSize = true;
            this.tempoRangeLabel.Location = new Point(12, 88);
            this.tempoRangeLabel.Text = "Tempo range (times faster or slower):";
            this.tempoRangeUpDown.Location = new Point(232, 86);
            this.tempoRangeUpDown.Minimum = 2;
            this.tempoRangeUpDown.Maximum = 4;
            this.tempoRangeUpDown.Size = new Size(48, 20);
            this.tempoRangeUpDown.TabIndex = 3;
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(124, 120);
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "OK";
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(205, 120);
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(292, 155);
            this.Controls.Add(this.resetOnTrackChangeCheckBox);
            this.Controls.Add(this.storeInMediaLibraryCheckBox);
            this.Controls.Add(this.alignKeyCheckBox);
            this.Controls.Add(this.tempoRangeLabel);
            this.Controls.Add(this.tempoRangeUpDown);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.tempoRangeUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CheckBox resetOnTrackChangeCheckBox;
        private CheckBox storeInMediaLibraryCheckBox;
        private CheckBox alignKeyCheckBox;
        private Label tempoRangeLabel;
        private NumericUpDown tempoRangeUpDown;
        private Button okButton;
        private Button cancelButton;
    }
}
