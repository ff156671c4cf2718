/*
 * Builds a fixed-size, screen-centered dialog with a bold title and a not-registered notice; its
 * OK button closes it.
 */
namespace Eldelix.UI {
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// About box, shown by the panel as a reminder while the copy is not registered.
    /// </summary>
    public class AboutForm : Form {
        public AboutForm() {
            InitializeComponent();
        }

        /// <summary>
        /// Pressing Enter also clicks OK, which ends the dialog with DialogResult.OK.
        /// </summary>
        private void InitializeComponent() {
            this.titleLabel = new Label();
            this.messageLabel = new Label();
            this.okButton = new Button();
            this.SuspendLayout();
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.titleLabel.Location = new Point(12, 12);
            this.titleLabel.Text = "Eldelix Pro";
            this.messageLabel.Location = new Point(12, 44);
            this.messageLabel.Size = new Size(296, 40);
            this.messageLabel.Text = "This copy of Eldelix Pro is not registered.";
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(233, 92);
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.AcceptButton = this.okButton;
            this.ClientSize = new Size(320, 127);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "About Eldelix Pro";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label titleLabel;
        private Label messageLabel;
        private Button okButton;
    }
}
