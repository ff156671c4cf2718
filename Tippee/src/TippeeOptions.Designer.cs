namespace VELTEVAN.Tippee {
    partial class TippeeOptions {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TippeeOptions));
            this.checkBoxWarningTips = new System.Windows.Forms.CheckBox();
            this.labelReset = new VELTEVAN.Forms.FocusLabel();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.checkBoxAdviceTips = new System.Windows.Forms.CheckBox();
            this.checkBoxPlaySoundAdvice = new System.Windows.Forms.CheckBox();
            this.groupBoxAdvice = new System.Windows.Forms.GroupBox();
            this.groupBoxWarning = new System.Windows.Forms.GroupBox();
            this.checkBoxPlaySoundWarning = new System.Windows.Forms.CheckBox();
            this.groupBoxShowAll = new System.Windows.Forms.GroupBox();
            this.checkBoxResetTipStates = new System.Windows.Forms.CheckBox();
            this.groupBoxAdvice.SuspendLayout();
            this.groupBoxWarning.SuspendLayout();
            this.groupBoxShowAll.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxWarningTips
            // 
            resources.ApplyResources(this.checkBoxWarningTips, "checkBoxWarningTips");
            this.checkBoxWarningTips.Checked = true;
            this.checkBoxWarningTips.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxWarningTips.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this, "WarningTips", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxWarningTips.Name = "checkBoxWarningTips";
            this.checkBoxWarningTips.UseVisualStyleBackColor = true;
            // 
            // labelReset
            // 
            resources.ApplyResources(this.labelReset, "labelReset");
            this.labelReset.Name = "labelReset";
            this.labelReset.TabStop = true;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // checkBoxAdviceTips
            // 
            resources.ApplyResources(this.checkBoxAdviceTips, "checkBoxAdviceTips");
            this.checkBoxAdviceTips.Checked = true;
            this.checkBoxAdviceTips.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAdviceTips.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this, "AdviceTips", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxAdviceTips.Name = "checkBoxAdviceTips";
            this.checkBoxAdviceTips.UseVisualStyleBackColor = true;
            // 
            // checkBoxPlaySoundAdvice
            // 
            resources.ApplyResources(this.checkBoxPlaySoundAdvice, "checkBoxPlaySoundAdvice");
            this.checkBoxPlaySoundAdvice.Checked = true;
            this.checkBoxPlaySoundAdvice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPlaySoundAdvice.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this, "PlaySoundAdvice", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxPlaySoundAdvice.Name = "checkBoxPlaySoundAdvice";
            this.checkBoxPlaySoundAdvice.UseVisualStyleBackColor = true;
            // 
            // groupBoxAdvice
            // 
            this.groupBoxAdvice.Controls.Add(this.checkBoxAdviceTips);
            this.groupBoxAdvice.Controls.Add(this.checkBoxPlaySoundAdvice);
            resources.ApplyResources(this.groupBoxAdvice, "groupBoxAdvice");
            this.groupBoxAdvice.Name = "groupBoxAdvice";
            this.groupBoxAdvice.TabStop = false;
            // 
            // groupBoxWarning
            // 
            this.groupBoxWarning.Controls.Add(this.checkBoxPlaySoundWarning);
            this.groupBoxWarning.Controls.Add(this.checkBoxWarningTips);
            resources.ApplyResources(this.groupBoxWarning, "groupBoxWarning");
            this.groupBoxWarning.Name = "groupBoxWarning";
            this.groupBoxWarning.TabStop = false;
            // 
            // checkBoxPlaySoundWarning
            // 
            resources.ApplyResources(this.checkBoxPlaySoundWarning, "checkBoxPlaySoundWarning");
            this.checkBoxPlaySoundWarning.Checked = true;
            this.checkBoxPlaySoundWarning.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPlaySoundWarning.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this, "PlaySoundWarning", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxPlaySoundWarning.Name = "checkBoxPlaySoundWarning";
            this.checkBoxPlaySoundWarning.UseVisualStyleBackColor = true;
            // 
            // groupBoxShowAll
            // 
            this.groupBoxShowAll.Controls.Add(this.checkBoxResetTipStates);
            this.groupBoxShowAll.Controls.Add(this.labelReset);
            resources.ApplyResources(this.groupBoxShowAll, "groupBoxShowAll");
            this.groupBoxShowAll.Name = "groupBoxShowAll";
            this.groupBoxShowAll.TabStop = false;
            // 
            // checkBoxResetTipStates
            // 
            resources.ApplyResources(this.checkBoxResetTipStates, "checkBoxResetTipStates");
            this.checkBoxResetTipStates.Name = "checkBoxResetTipStates";
            this.checkBoxResetTipStates.UseVisualStyleBackColor = true;
            // 
            // TippeeOptions
            // 
            this.AcceptButton = this.buttonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.groupBoxShowAll);
            this.Controls.Add(this.groupBoxWarning);
            this.Controls.Add(this.groupBoxAdvice);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TippeeOptions";
            this.groupBoxAdvice.ResumeLayout(false);
            this.groupBoxAdvice.PerformLayout();
            this.groupBoxWarning.ResumeLayout(false);
            this.groupBoxWarning.PerformLayout();
            this.groupBoxShowAll.ResumeLayout(false);
            this.groupBoxShowAll.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxAdviceTips;
        private System.Windows.Forms.CheckBox checkBoxWarningTips;
        private VELTEVAN.Forms.FocusLabel labelReset;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.CheckBox checkBoxPlaySoundAdvice;
        private System.Windows.Forms.GroupBox groupBoxAdvice;
        private System.Windows.Forms.GroupBox groupBoxWarning;
        private System.Windows.Forms.CheckBox checkBoxPlaySoundWarning;
        private System.Windows.Forms.GroupBox groupBoxShowAll;
        private System.Windows.Forms.CheckBox checkBoxResetTipStates;
    }
}
