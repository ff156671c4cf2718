namespace Eldelix.UI
{
	partial class MainControl
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainControl));
			this.tempoTextBox = new System.Windows.Forms.TextBox();
			this.keyTextBox = new System.Windows.Forms.TextBox();
			this.keyResetLabel = new System.Windows.Forms.LinkLabel();
			this.keyLowerLabel = new System.Windows.Forms.Label();
			this.keyUpperLabel = new System.Windows.Forms.Label();
			this.tempoLowerLabel = new System.Windows.Forms.Label();
			this.tempoUpperLabel = new System.Windows.Forms.Label();
			this.tempoResetLabel = new System.Windows.Forms.LinkLabel();
			this.tempoUnitLabel = new System.Windows.Forms.LinkLabel();
			this.keySliderSupportLabel = new System.Windows.Forms.Label();
			this.tempoSliderSupportLabel = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.tempoBaseTextBox = new System.Windows.Forms.TextBox();
			this.tempoSlider = new Eldelix.Controls.GlyphSlider();
			this.sliderImages = new Eldelix.Controls.ImageGrid(this.components);
			this.keySlider = new Eldelix.Controls.GlyphSlider();
			this.linkButon = new Eldelix.Controls.GlyphButton();
			this.checkBoxImages = new Eldelix.Controls.ImageGrid(this.components);
			this.keySpinDownButton = new Eldelix.Controls.GlyphButton();
			this.spinImages = new Eldelix.Controls.ImageGrid(this.components);
			this.keySpinUpButton = new Eldelix.Controls.GlyphButton();
			this.keyUpButton = new Eldelix.Controls.GlyphButton();
			this.buttonImages = new Eldelix.Controls.ImageGrid(this.components);
			this.keyDownButton = new Eldelix.Controls.GlyphButton();
			this.tempoSpinDownButton = new Eldelix.Controls.GlyphButton();
			this.tempoSpinUpButton = new Eldelix.Controls.GlyphButton();
			this.tempoDownButton = new Eldelix.Controls.GlyphButton();
			this.tempoUpButton = new Eldelix.Controls.GlyphButton();
			this.mixTransientsButton = new Eldelix.Controls.GlyphButton();
			this.settingsLabel = new System.Windows.Forms.Label();
			this.loopInGlyphButton = new Eldelix.Controls.GlyphButton();
			this.loopButtonsImageGrid = new Eldelix.Controls.ImageGrid(this.components);
			this.loopOutGlyphButton = new Eldelix.Controls.GlyphButton();
			this.settingsLink = new System.Windows.Forms.Label();
			this.helpLink = new System.Windows.Forms.Label();
			this.uiTimer = new System.Windows.Forms.Timer(this.components);
			this.tempoUnitContextMenu = new System.Windows.Forms.ContextMenu();
			this.percentMenuItem = new System.Windows.Forms.MenuItem();
			this.customBPMMenuItem = new System.Windows.Forms.MenuItem();
			this.fromID3TagMenuItem = new System.Windows.Forms.MenuItem();
			this.loopLabel = new System.Windows.Forms.Label();
			this.eldelixCore = new EldelixCore();
			this.mixTransientsLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// tempoTextBox
			// 
			this.tempoTextBox.BackColor = System.Drawing.Color.Black;
			this.tempoTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tempoTextBox.Font = new System.Drawing.Font("Tahoma", 7F);
			this.tempoTextBox.ForeColor = System.Drawing.Color.FromArgb(173, 215, 255);
			this.tempoTextBox.Location = new System.Drawing.Point(334, 92);
			this.tempoTextBox.Margin = new System.Windows.Forms.Padding(0);
			this.tempoTextBox.Name = "tempoTextBox";
			this.tempoTextBox.Size = new System.Drawing.Size(31, 12);
			this.tempoTextBox.TabIndex = 0;
			this.tempoTextBox.Text = "000.00";
			this.toolTip.SetToolTip(this.tempoTextBox, "Enter the desired tempo");
			this.tempoTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tempoTextBox_KeyDown);
			this.tempoTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tempoTextBox_KeyPress);
			// 
			// keyTextBox
			// 
			this.keyTextBox.BackColor = System.Drawing.Color.Black;
			this.keyTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.keyTextBox.Font = new System.Drawing.Font("Tahoma", 7F);
			this.keyTextBox.ForeColor = System.Drawing.Color.FromArgb(173, 215, 255);
			this.keyTextBox.Location = new System.Drawing.Point(334, 43);
			this.keyTextBox.Margin = new System.Windows.Forms.Padding(0);
			this.keyTextBox.Name = "keyTextBox";
			this.keyTextBox.Size = new System.Drawing.Size(31, 12);
			this.keyTextBox.TabIndex = 7;
			this.keyTextBox.Text = "000.00";
			this.toolTip.SetToolTip(this.keyTextBox, "Enter the desired key");
			this.keyTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyTextBox_KeyDown);
			this.keyTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.keyTextBox_KeyPress);
			// 
			// keyResetLabel
			// 
			this.keyResetLabel.ActiveLinkColor = System.Drawing.Color.FromArgb(173, 215, 255);
			this.keyResetLabel.AutoSize = true;
			this.keyResetLabel.BackColor = System.Drawing.Color.Transparent;
			this.keyResetLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.keyResetLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
			this.keyResetLabel.LinkColor = System.Drawing.Color.FromArgb(173, 215, 255);
			this.keyResetLabel.Location = new System.Drawing.Point(180, 60);
			this.keyResetLabel.Name = "keyResetLabel";
			this.keyResetLabel.Size = new System.Drawing.Size(10, 18);
			this.keyResetLabel.TabIndex = 12;
			this.keyResetLabel.TabStop = true;
			this.keyResetLabel.Text = "0";
			this.toolTip.SetToolTip(this.keyResetLabel, "Click here to reset the key to its default value");
			this.keyResetLabel.UseCompatibleTextRendering = true;
			this.keyResetLabel.UseMnemonic = false;
			this.keyResetLabel.VisitedLinkColor = System.Drawing.Color.FromArgb(173, 215, 255);
			this.keyResetLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.keyResetLabel_LinkClicked);
			// 
			// keyLowerLabel
			// 
			this.keyLowerLabel.AutoSize = true;
			this.keyLowerLabel.BackColor = System.Drawing.Color.Transparent;
			this.keyLowerLabel.ForeColor = System.Drawing.Color.FromArgb(173, 215, 255);
			this.keyLowerLabel.Location = new System.Drawing.Point(50, 60);
			this.keyLowerLabel.Name = "keyLowerLabel";
			this.keyLowerLabel.Size = new System.Drawing.Size(29, 13);
			this.keyLowerLabel.TabIndex = 21;
			this.keyLowerLabel.Text = "-600";
			// 
			// keyUpperLabel
			// 
			this.keyUpperLabel.AutoSize = true;
			this.keyUpperLabel.BackColor = System.Drawing.Color.Transparent;
			this.keyUpperLabel.ForeColor = System.Drawing.Color.FromArgb(173, 215, 255);
			this.keyUpperLabel.Location = new System.Drawing.Point(286, 60);
			this.keyUpperLabel.Name = "keyUpperLabel";
			this.keyUpperLabel.Size = new System.Drawing.Size(33, 13);
			this.keyUpperLabel.TabIndex = 26;
			this.keyUpperLabel.Text = "+600";
			// 
			// tempoLowerLabel
			// 
			this.tempoLowerLabel.AutoSize = true;
			this.tempoLowerLabel.BackColor = System.Drawing.Color.Transparent;
			this.tempoLowerLabel.ForeColor = System.Drawing.Color.FromArgb(173, 215, 255);
			this.tempoLowerLabel.Location = new System.Drawing.Point(51, 109);
			this.tempoLowerLabel.Name = "tempoLowerLabel";
			this.tempoLowerLabel.Size = new System.Drawing.Size(30, 13);
			this.tempoLowerLabel.TabIndex = 24;
			this.tempoLowerLabel.Text = "25%";
			// 
			// tempoUpperLabel
			// 
			this.tempoUpperLabel.AutoSize = true;
			this.tempoUpperLabel.BackColor = System.Drawing.Color.Transparent;
			this.tempoUpperLabel.ForeColor = System.Drawing.Color.FromArgb(173, 215, 255);
			this.tempoUpperLabel.Location = new System.Drawing.Point(285, 109);
			this.tempoUpperLabel.Name = "tempoUpperLabel";
			this.tempoUpperLabel.Size = new System.Drawing.Size(36, 13);
			this.tempoUpperLabel.TabIndex = 27;
			this.tempoUpperLabel.Text = "400%";
			// 
			// tempoResetLabel
			// 
			this.tempoResetLabel.ActiveLinkColor = System.Drawing.Color.FromArgb(173, 215, 255);
			this.tempoResetLabel.AutoSize = true;
			this.tempoResetLabel.BackColor = System.Drawing.Color.Transparent;
			this.tempoResetLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
			this.tempoResetLabel.LinkColor = System.Drawing.Color.FromArgb(173, 215, 255);
			this.tempoResetLabel.Location = new System.Drawing.Point(170, 109);
			this.tempoResetLabel.Name = "tempoResetLabel";
			this.tempoResetLabel.Size = new System.Drawing.Size(34, 18);
			this.tempoResetLabel.TabIndex = 6;
			this.tempoResetLabel.TabStop = true;
			this.tempoResetLabel.Text = "100%";
			this.toolTip.SetToolTip(this.tempoResetLabel, "Click here to reset the tempo to its default value");
			this.tempoResetLabel.UseCompatibleTextRendering = true;
			this.tempoResetLabel.UseMnemonic = false;
			this.tempoResetLabel.VisitedLinkColor = System.Drawing.Color.FromArgb(173, 215, 255);
			this.tempoResetLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.tempoResetLabel_LinkClicked);
			// 
			// tempoUnitLabel
			// 
			this.tempoUnitLabel.ActiveLinkColor = System.Drawing.Color.FromArgb(173, 215, 255);
			this.tempoUnitLabel.AutoSize = true;
			this.tempoUnitLabel.BackColor = System.Drawing.Color.Transparent;
			this.tempoUnitLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.tempoUnitLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
			this.tempoUnitLabel.LinkColor = System.Drawing.Color.FromArgb(173, 215, 255);
			this.tempoUnitLabel.Location = new System.Drawing.Point(376, 90);
			this.tempoUnitLabel.Name = "tempoUnitLabel";
			this.tempoUnitLabel.Size = new System.Drawing.Size(15, 18);
			this.tempoUnitLabel.TabIndex = 3;
			this.tempoUnitLabel.TabStop = true;
			this.tempoUnitLabel.Text = "%";
			this.toolTip.SetToolTip(this.tempoUnitLabel, "Click here to select the tempo scale");
			this.tempoUnitLabel.UseCompatibleTextRendering = true;
			this.tempoUnitLabel.UseMnemonic = false;
			this.tempoUnitLabel.VisitedLinkColor = System.Drawing.Color.FromArgb(173, 215, 255);
			this.tempoUnitLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.tempoUnitLabel_LinkClicked);
			// 
			// keySliderSupportLabel
			// 
			this.keySliderSupportLabel.BackColor = System.Drawing.Color.Transparent;
			this.keySliderSupportLabel.Location = new System.Drawing.Point(60, 41);
			this.keySliderSupportLabel.Name = "keySliderSupportLabel";
			this.keySliderSupportLabel.Size = new System.Drawing.Size(249, 17);
			this.keySliderSupportLabel.TabIndex = 19;
			// 
			// tempoSliderSupportLabel
			// 
			this.tempoSliderSupportLabel.BackColor = System.Drawing.Color.Transparent;
			this.tempoSliderSupportLabel.Location = new System.Drawing.Point(60, 90);
			this.tempoSliderSupportLabel.Name = "tempoSliderSupportLabel";
			this.tempoSliderSupportLabel.Size = new System.Drawing.Size(249, 17);
			this.tempoSliderSupportLabel.TabIndex = 22;
			// 
			// toolTip
			// 
			this.toolTip.IsBalloon = true;
			this.toolTip.StripAmpersands = true;
			// 
			// tempoBaseTextBox
			// 
			this.tempoBaseTextBox.BackColor = System.Drawing.Color.Gray;
			this.tempoBaseTextBox.Font = new System.Drawing.Font("Tahoma", 8F);
			this.tempoBaseTextBox.ForeColor = System.Drawing.Color.FromArgb(173, 215, 255);
			this.tempoBaseTextBox.Location = new System.Drawing.Point(165, 106);
			this.tempoBaseTextBox.Margin = new System.Windows.Forms.Padding(0);
			this.tempoBaseTextBox.Name = "tempoBaseTextBox";
			this.tempoBaseTextBox.Size = new System.Drawing.Size(41, 20);
			this.tempoBaseTextBox.TabIndex = 25;
			this.tempoBaseTextBox.Text = "000.00";
			this.toolTip.SetToolTip(this.tempoBaseTextBox, "Enter the desired tempo");
			this.tempoBaseTextBox.Visible = false;
			this.tempoBaseTextBox.Leave += new System.EventHandler(this.tempoBaseTextBox_Leave);
			this.tempoBaseTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tempoBaseTextBox_KeyPress);
			// 
			// tempoSlider
			// 
			this.tempoSlider.BackColor = System.Drawing.Color.Transparent;
			this.tempoSlider.Cursor = System.Windows.Forms.Cursors.Hand;
			this.tempoSlider.GlyphColumn = 0;
			this.tempoSlider.ImageSource = this.sliderImages;
			this.tempoSlider.Location = new System.Drawing.Point(180, 90);
			this.tempoSlider.Maximum = 1D;
			this.tempoSlider.Minimum = 0D;
			this.tempoSlider.Name = "tempoSlider";
			this.tempoSlider.PathControl = this.tempoSliderSupportLabel;
			this.tempoSlider.Repeat = false;
			this.tempoSlider.RepeatInterval = 100;
			this.tempoSlider.RepeatIntervalFirst = 1000;
			this.tempoSlider.Selectable = false;
			this.tempoSlider.Size = new System.Drawing.Size(9, 15);
			this.tempoSlider.TabIndex = 23;
			this.tempoSlider.TabStop = false;
			this.tempoSlider.Tag = "1";
			this.tempoSlider.Text = "Tempo Control";
			this.toolTip.SetToolTip(this.tempoSlider, "Move the slider to change the tempo");
			this.tempoSlider.Transparent = true;
			this.tempoSlider.Value = 0.5D;
			// 
			// sliderImages
			// 
			this.sliderImages.Image = ((System.Drawing.Image)(resources.GetObject("sliderImages.Image")));
			this.sliderImages.NumGlyphs = new System.Drawing.Size(1, 3);
			// 
			// keySlider
			// 
			this.keySlider.BackColor = System.Drawing.Color.Transparent;
			this.keySlider.Cursor = System.Windows.Forms.Cursors.Hand;
			this.keySlider.GlyphColumn = 0;
			this.keySlider.ImageSource = this.sliderImages;
			this.keySlider.Location = new System.Drawing.Point(180, 41);
			this.keySlider.Maximum = 600D;
			this.keySlider.Minimum = -600D;
			this.keySlider.Name = "keySlider";
			this.keySlider.PathControl = this.keySliderSupportLabel;
			this.keySlider.Repeat = false;
			this.keySlider.RepeatInterval = 100;
			this.keySlider.RepeatIntervalFirst = 1000;
			this.keySlider.Selectable = false;
			this.keySlider.Size = new System.Drawing.Size(9, 15);
			this.keySlider.TabIndex = 20;
			this.keySlider.TabStop = false;
			this.keySlider.Tag = "1";
			this.keySlider.Text = "Key Control";
			this.toolTip.SetToolTip(this.keySlider, "Move the slider to change the key");
			this.keySlider.Transparent = true;
			this.keySlider.Value = 0D;
			// 
			// linkButon
			// 
			this.linkButon.BackColor = System.Drawing.Color.Transparent;
			this.linkButon.Cursor = System.Windows.Forms.Cursors.Hand;
			this.linkButon.GlyphColumn = 0;
			this.linkButon.ImageSource = this.checkBoxImages;
			this.linkButon.Indices = new Eldelix.Controls.GlyphIndices { Default = 0, Hover = 1, Pressed = 1, Focused = 1 };
			this.linkButon.Location = new System.Drawing.Point(9, 67);
			this.linkButon.Name = "linkButon";
			this.linkButon.Repeat = false;
			this.linkButon.RepeatInterval = 100;
			this.linkButon.RepeatIntervalFirst = 1000;
			this.linkButon.Selectable = true;
			this.linkButon.Size = new System.Drawing.Size(11, 11);
			this.linkButon.TabIndex = 13;
			this.linkButon.Tag = "";
			this.linkButon.Text = "Link Tempo and Pitch";
			this.toolTip.SetToolTip(this.linkButon, "Click here to link/unlink the tempo and key controls");
			this.linkButon.Transparent = false;
			this.linkButon.Click += new System.EventHandler(this.linkButon_Click);
			// 
			// checkBoxImages
			// 
			this.checkBoxImages.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxImages.Image")));
			this.checkBoxImages.NumGlyphs = new System.Drawing.Size(2, 2);
			// 
			// keySpinDownButton
			// 
			this.keySpinDownButton.BackColor = System.Drawing.Color.Transparent;
			this.keySpinDownButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.keySpinDownButton.GlyphColumn = 1;
			this.keySpinDownButton.ImageSource = this.spinImages;
			this.keySpinDownButton.Location = new System.Drawing.Point(367, 50);
			this.keySpinDownButton.Name = "keySpinDownButton";
			this.keySpinDownButton.Repeat = true;
			this.keySpinDownButton.RepeatInterval = 100;
			this.keySpinDownButton.RepeatIntervalFirst = 1000;
			this.keySpinDownButton.Selectable = false;
			this.keySpinDownButton.Size = new System.Drawing.Size(8, 5);
			this.keySpinDownButton.TabIndex = 9;
			this.keySpinDownButton.TabStop = false;
			this.keySpinDownButton.Tag = "";
			this.keySpinDownButton.Text = "Decrease Key";
			this.toolTip.SetToolTip(this.keySpinDownButton, "Click here to decrease the key");
			this.keySpinDownButton.Transparent = false;
			this.keySpinDownButton.Click += new System.EventHandler(this.keySpinDownButton_Click);
			// 
			// spinImages
			// 
			this.spinImages.Image = ((System.Drawing.Image)(resources.GetObject("spinImages.Image")));
			this.spinImages.NumGlyphs = new System.Drawing.Size(2, 3);
			// 
			// keySpinUpButton
			// 
			this.keySpinUpButton.BackColor = System.Drawing.Color.Transparent;
			this.keySpinUpButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.keySpinUpButton.GlyphColumn = 0;
			this.keySpinUpButton.ImageSource = this.spinImages;
			this.keySpinUpButton.Location = new System.Drawing.Point(367, 43);
			this.keySpinUpButton.Name = "keySpinUpButton";
			this.keySpinUpButton.Repeat = true;
			this.keySpinUpButton.RepeatInterval = 100;
			this.keySpinUpButton.RepeatIntervalFirst = 1000;
			this.keySpinUpButton.Selectable = false;
			this.keySpinUpButton.Size = new System.Drawing.Size(8, 5);
			this.keySpinUpButton.TabIndex = 8;
			this.keySpinUpButton.TabStop = false;
			this.keySpinUpButton.Tag = "";
			this.keySpinUpButton.Text = "Increase Key";
			this.toolTip.SetToolTip(this.keySpinUpButton, "Click here to increase the key");
			this.keySpinUpButton.Transparent = false;
			this.keySpinUpButton.Click += new System.EventHandler(this.keySpinUpButton_Click);
			// 
			// keyUpButton
			// 
			this.keyUpButton.BackColor = System.Drawing.Color.Transparent;
			this.keyUpButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.keyUpButton.GlyphColumn = 0;
			this.keyUpButton.ImageSource = this.buttonImages;
			this.keyUpButton.Location = new System.Drawing.Point(310, 41);
			this.keyUpButton.Name = "keyUpButton";
			this.keyUpButton.Repeat = true;
			this.keyUpButton.RepeatInterval = 100;
			this.keyUpButton.RepeatIntervalFirst = 1000;
			this.keyUpButton.Selectable = true;
			this.keyUpButton.Size = new System.Drawing.Size(15, 15);
			this.keyUpButton.TabIndex = 11;
			this.keyUpButton.Tag = "";
			this.keyUpButton.Text = "Increase Key";
			this.toolTip.SetToolTip(this.keyUpButton, "Click here to increase the key (Ctrl+'+')");
			this.keyUpButton.Transparent = true;
			this.keyUpButton.Click += new System.EventHandler(this.keyUpButton_Click);
			// 
			// buttonImages
			// 
			this.buttonImages.Image = ((System.Drawing.Image)(resources.GetObject("buttonImages.Image")));
			this.buttonImages.NumGlyphs = new System.Drawing.Size(3, 3);
			// 
			// keyDownButton
			// 
			this.keyDownButton.BackColor = System.Drawing.Color.Transparent;
			this.keyDownButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.keyDownButton.GlyphColumn = 1;
			this.keyDownButton.ImageSource = this.buttonImages;
			this.keyDownButton.Location = new System.Drawing.Point(44, 41);
			this.keyDownButton.Name = "keyDownButton";
			this.keyDownButton.Repeat = true;
			this.keyDownButton.RepeatInterval = 100;
			this.keyDownButton.RepeatIntervalFirst = 1000;
			this.keyDownButton.Selectable = true;
			this.keyDownButton.Size = new System.Drawing.Size(15, 15);
			this.keyDownButton.TabIndex = 10;
			this.keyDownButton.Tag = "";
			this.keyDownButton.Text = "Decrease Key";
			this.toolTip.SetToolTip(this.keyDownButton, "Click here to decrease the key (Ctrl+'-')");
			this.keyDownButton.Transparent = true;
			this.keyDownButton.Click += new System.EventHandler(this.keyDownButton_Click);
			// 
			// tempoSpinDownButton
			// 
			this.tempoSpinDownButton.BackColor = System.Drawing.Color.Transparent;
			this.tempoSpinDownButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.tempoSpinDownButton.GlyphColumn = 1;
			this.tempoSpinDownButton.ImageSource = this.spinImages;
			this.tempoSpinDownButton.Location = new System.Drawing.Point(367, 99);
			this.tempoSpinDownButton.Name = "tempoSpinDownButton";
			this.tempoSpinDownButton.Repeat = true;
			this.tempoSpinDownButton.RepeatInterval = 100;
			this.tempoSpinDownButton.RepeatIntervalFirst = 1000;
			this.tempoSpinDownButton.Selectable = false;
			this.tempoSpinDownButton.Size = new System.Drawing.Size(8, 5);
			this.tempoSpinDownButton.TabIndex = 2;
			this.tempoSpinDownButton.TabStop = false;
			this.tempoSpinDownButton.Tag = "";
			this.tempoSpinDownButton.Text = "Decrease Tempo";
			this.toolTip.SetToolTip(this.tempoSpinDownButton, "Click here to decrease the tempo");
			this.tempoSpinDownButton.Transparent = false;
			this.tempoSpinDownButton.Click += new System.EventHandler(this.tempoSpinDownButton_Click);
			// 
			// tempoSpinUpButton
			// 
			this.tempoSpinUpButton.BackColor = System.Drawing.Color.Transparent;
			this.tempoSpinUpButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.tempoSpinUpButton.GlyphColumn = 0;
			this.tempoSpinUpButton.ImageSource = this.spinImages;
			this.tempoSpinUpButton.Location = new System.Drawing.Point(367, 92);
			this.tempoSpinUpButton.Name = "tempoSpinUpButton";
			this.tempoSpinUpButton.Repeat = true;
			this.tempoSpinUpButton.RepeatInterval = 100;
			this.tempoSpinUpButton.RepeatIntervalFirst = 1000;
			this.tempoSpinUpButton.Selectable = false;
			this.tempoSpinUpButton.Size = new System.Drawing.Size(8, 5);
			this.tempoSpinUpButton.TabIndex = 1;
			this.tempoSpinUpButton.TabStop = false;
			this.tempoSpinUpButton.Tag = "";
			this.tempoSpinUpButton.Text = "Increase Tempo";
			this.toolTip.SetToolTip(this.tempoSpinUpButton, "Click here to increase the tempo");
			this.tempoSpinUpButton.Transparent = false;
			this.tempoSpinUpButton.Click += new System.EventHandler(this.tempoSpinUpButton_Click);
			// 
			// tempoDownButton
			// 
			this.tempoDownButton.BackColor = System.Drawing.Color.Transparent;
			this.tempoDownButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.tempoDownButton.GlyphColumn = 1;
			this.tempoDownButton.ImageSource = this.buttonImages;
			this.tempoDownButton.Location = new System.Drawing.Point(44, 90);
			this.tempoDownButton.Name = "tempoDownButton";
			this.tempoDownButton.Repeat = true;
			this.tempoDownButton.RepeatInterval = 100;
			this.tempoDownButton.RepeatIntervalFirst = 1000;
			this.tempoDownButton.Selectable = true;
			this.tempoDownButton.Size = new System.Drawing.Size(15, 15);
			this.tempoDownButton.TabIndex = 4;
			this.tempoDownButton.Tag = "";
			this.tempoDownButton.Text = "Decrease Tempo";
			this.toolTip.SetToolTip(this.tempoDownButton, "Click here to decrease the tempo (Shift+'-')");
			this.tempoDownButton.Transparent = true;
			this.tempoDownButton.Click += new System.EventHandler(this.tempoDownButton_Click);
			// 
			// tempoUpButton
			// 
			this.tempoUpButton.BackColor = System.Drawing.Color.Transparent;
			this.tempoUpButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.tempoUpButton.GlyphColumn = 0;
			this.tempoUpButton.ImageSource = this.buttonImages;
			this.tempoUpButton.Location = new System.Drawing.Point(310, 90);
			this.tempoUpButton.Name = "tempoUpButton";
			this.tempoUpButton.Repeat = true;
			this.tempoUpButton.RepeatInterval = 100;
			this.tempoUpButton.RepeatIntervalFirst = 1000;
			this.tempoUpButton.Selectable = true;
			this.tempoUpButton.Size = new System.Drawing.Size(15, 15);
			this.tempoUpButton.TabIndex = 5;
			this.tempoUpButton.Tag = "";
			this.tempoUpButton.Text = "Increase Tempo";
			this.toolTip.SetToolTip(this.tempoUpButton, "Click here to increase the tempo (Shift+'+')");
			this.tempoUpButton.Transparent = true;
			this.tempoUpButton.Click += new System.EventHandler(this.tempoUpButton_Click);
			// 
			// mixTransientsButton
			// 
			this.mixTransientsButton.BackColor = System.Drawing.Color.Transparent;
			this.mixTransientsButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.mixTransientsButton.GlyphColumn = 0;
			this.mixTransientsButton.ImageSource = this.checkBoxImages;
			this.mixTransientsButton.Indices = new Eldelix.Controls.GlyphIndices { Default = 0, Hover = 1, Pressed = 1, Focused = 1 };
			this.mixTransientsButton.Location = new System.Drawing.Point(333, 67);
			this.mixTransientsButton.Name = "mixTransientsButton";
			this.mixTransientsButton.Repeat = false;
			this.mixTransientsButton.RepeatInterval = 100;
			this.mixTransientsButton.RepeatIntervalFirst = 1000;
			this.mixTransientsButton.Selectable = true;
			this.mixTransientsButton.Size = new System.Drawing.Size(11, 11);
			this.mixTransientsButton.TabIndex = 14;
			this.mixTransientsButton.Tag = "";
			this.mixTransientsButton.Text = "Mix Transients";
			this.toolTip.SetToolTip(this.mixTransientsButton, "Click here to enable/disable transient mixing");
			this.mixTransientsButton.Transparent = false;
			this.mixTransientsButton.Click += new System.EventHandler(this.mixTransientsButton_Click);
			// 
			// settingsLabel
			// 
			this.settingsLabel.AccessibleDescription = "";
			this.settingsLabel.AccessibleName = "";
			this.settingsLabel.AutoSize = true;
			this.settingsLabel.BackColor = System.Drawing.Color.Transparent;
			this.settingsLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.settingsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.settingsLabel.ForeColor = System.Drawing.Color.White;
			this.settingsLabel.Location = new System.Drawing.Point(24, 9);
			this.settingsLabel.Name = "settingsLabel";
			this.settingsLabel.Size = new System.Drawing.Size(92, 18);
			this.settingsLabel.TabIndex = 15;
			this.settingsLabel.Text = "Eldelix Pro";
			this.toolTip.SetToolTip(this.settingsLabel, "Click here to visit tempotool.example");
			this.settingsLabel.UseCompatibleTextRendering = true;
			this.settingsLabel.Click += new System.EventHandler(this.settingsLabel_Click);
			// 
			// loopInGlyphButton
			// 
			this.loopInGlyphButton.BackColor = System.Drawing.Color.Transparent;
			this.loopInGlyphButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.loopInGlyphButton.GlyphColumn = 0;
			this.loopInGlyphButton.ImageSource = this.loopButtonsImageGrid;
			this.loopInGlyphButton.Location = new System.Drawing.Point(238, 8);
			this.loopInGlyphButton.Name = "loopInGlyphButton";
			this.loopInGlyphButton.Repeat = false;
			this.loopInGlyphButton.RepeatInterval = 100;
			this.loopInGlyphButton.RepeatIntervalFirst = 1000;
			this.loopInGlyphButton.Selectable = true;
			this.loopInGlyphButton.Size = new System.Drawing.Size(33, 15);
			this.loopInGlyphButton.TabIndex = 16;
			this.loopInGlyphButton.Text = "Loop in";
			this.toolTip.SetToolTip(this.loopInGlyphButton, "Click here to set the loop starting point ('['). Hold the 'Ctrl' key to preserve the current loop out point.");
			this.loopInGlyphButton.Transparent = true;
			this.loopInGlyphButton.Visible = false;
			this.loopInGlyphButton.Click += new System.EventHandler(this.loopInGlyphButton_Click);
			// 
			// loopButtonsImageGrid
			// 
			this.loopButtonsImageGrid.Image = ((System.Drawing.Image)(resources.GetObject("loopButtonsImageGrid.Image")));
			this.loopButtonsImageGrid.NumGlyphs = new System.Drawing.Size(4, 3);
			// 
			// loopOutGlyphButton
			// 
			this.loopOutGlyphButton.BackColor = System.Drawing.Color.Transparent;
			this.loopOutGlyphButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.loopOutGlyphButton.GlyphColumn = 2;
			this.loopOutGlyphButton.ImageSource = this.loopButtonsImageGrid;
			this.loopOutGlyphButton.Location = new System.Drawing.Point(277, 8);
			this.loopOutGlyphButton.Name = "loopOutGlyphButton";
			this.loopOutGlyphButton.Repeat = false;
			this.loopOutGlyphButton.RepeatInterval = 100;
			this.loopOutGlyphButton.RepeatIntervalFirst = 1000;
			this.loopOutGlyphButton.Selectable = true;
			this.loopOutGlyphButton.Size = new System.Drawing.Size(33, 15);
			this.loopOutGlyphButton.TabIndex = 17;
			this.loopOutGlyphButton.Text = "Loop out";
			this.toolTip.SetToolTip(this.loopOutGlyphButton, "Click here to start looping from the point you selected using the \"In\" button (']')");
			this.loopOutGlyphButton.Transparent = true;
			this.loopOutGlyphButton.Visible = false;
			this.loopOutGlyphButton.Click += new System.EventHandler(this.loopOutGlyphButton_Click);
			// 
			// settingsLink
			// 
			this.settingsLink.AutoSize = true;
			this.settingsLink.BackColor = System.Drawing.Color.Transparent;
			this.settingsLink.Cursor = System.Windows.Forms.Cursors.Hand;
			this.settingsLink.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
			this.settingsLink.ForeColor = System.Drawing.Color.FromArgb(173, 215, 255);
			this.settingsLink.Location = new System.Drawing.Point(330, 9);
			this.settingsLink.Name = "settingsLink";
			this.settingsLink.Size = new System.Drawing.Size(44, 18);
			this.settingsLink.TabIndex = 28;
			this.settingsLink.Text = "Settings";
			this.toolTip.SetToolTip(this.settingsLink, "Click here to open the settings window");
			this.settingsLink.UseCompatibleTextRendering = true;
			this.settingsLink.Click += new System.EventHandler(this.settingsLink_Click);
			// 
			// helpLink
			// 
			this.helpLink.AutoSize = true;
			this.helpLink.BackColor = System.Drawing.Color.Transparent;
			this.helpLink.Cursor = System.Windows.Forms.Cursors.Hand;
			this.helpLink.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
			this.helpLink.ForeColor = System.Drawing.Color.FromArgb(173, 215, 255);
			this.helpLink.Location = new System.Drawing.Point(380, 9);
			this.helpLink.Name = "helpLink";
			this.helpLink.Size = new System.Drawing.Size(27, 18);
			this.helpLink.TabIndex = 29;
			this.helpLink.Text = "Help";
			this.toolTip.SetToolTip(this.helpLink, "Click here to open the online help");
			this.helpLink.UseCompatibleTextRendering = true;
			this.helpLink.Click += new System.EventHandler(this.helpLink_Click);
			// 
			// uiTimer
			// 
			this.uiTimer.Enabled = true;
			this.uiTimer.Tick += new System.EventHandler(this.uiTimer_Tick);
			// 
			// tempoUnitContextMenu
			// 
			this.tempoUnitContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.percentMenuItem,
				this.customBPMMenuItem,
				this.fromID3TagMenuItem});
			this.tempoUnitContextMenu.Popup += new System.EventHandler(this.tempoUnitContextMenu_Popup);
			// 
			// percentMenuItem
			// 
			this.percentMenuItem.Index = 0;
			this.percentMenuItem.Text = "Percent";
			this.percentMenuItem.Click += new System.EventHandler(this.tempoModeMenuItemClick);
			// 
			// customBPMMenuItem
			// 
			this.customBPMMenuItem.Index = 1;
			this.customBPMMenuItem.Text = "Custom BPM Value...";
			this.customBPMMenuItem.Click += new System.EventHandler(this.tempoModeMenuItemClick);
			// 
			// fromID3TagMenuItem
			// 
			this.fromID3TagMenuItem.Index = 2;
			this.fromID3TagMenuItem.Text = "BPM From ID3 Tag";
			this.fromID3TagMenuItem.Click += new System.EventHandler(this.tempoModeMenuItemClick);
			// 
			// loopLabel
			// 
			this.loopLabel.AutoSize = true;
			this.loopLabel.BackColor = System.Drawing.Color.Transparent;
			this.loopLabel.ForeColor = System.Drawing.Color.FromArgb(173, 215, 255);
			this.loopLabel.Location = new System.Drawing.Point(199, 9);
			this.loopLabel.Name = "loopLabel";
			this.loopLabel.Size = new System.Drawing.Size(34, 13);
			this.loopLabel.TabIndex = 18;
			this.loopLabel.Text = "Loop:";
			this.loopLabel.Visible = false;
			// 
			// eldelixCore
			// 
			this.eldelixCore.IsMixTransientsSupported = false;
			this.eldelixCore.Key = 0D;
			this.eldelixCore.Linked = false;
			this.eldelixCore.MixTransients = false;
			this.eldelixCore.Tempo = 0D;
			this.eldelixCore.TempoBase = 100D;
			this.eldelixCore.TempoMode = TempoMode.Percent;
			this.eldelixCore.TempoOctaves = global::Eldelix.UI.Properties.Settings.Default.TempoRange;
			this.eldelixCore.IsPlayerWindowChanged += new System.EventHandler(this.eldelixCore_IsPlayerWindowChanged);
			this.eldelixCore.TempoModeChanged += new System.EventHandler(this.eldelixCore_TempoModeChanged);
			this.eldelixCore.CurrentUrlChanged += new System.EventHandler(this.eldelixCore_CurrentUrlChanged);
			// 
			// mixTransientsLabel
			// 
			this.mixTransientsLabel.AutoSize = true;
			this.mixTransientsLabel.BackColor = System.Drawing.Color.Transparent;
			this.mixTransientsLabel.ForeColor = System.Drawing.Color.White;
			this.mixTransientsLabel.Location = new System.Drawing.Point(344, 66);
			this.mixTransientsLabel.Name = "mixTransientsLabel";
			this.mixTransientsLabel.Size = new System.Drawing.Size(65, 13);
			this.mixTransientsLabel.TabIndex = 30;
			this.mixTransientsLabel.Text = "+Transients";
			// 
			// MainControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Black;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.Controls.Add(this.helpLink);
			this.Controls.Add(this.settingsLink);
			this.Controls.Add(this.settingsLabel);
			this.Controls.Add(this.loopLabel);
			this.Controls.Add(this.loopOutGlyphButton);
			this.Controls.Add(this.loopInGlyphButton);
			this.Controls.Add(this.mixTransientsButton);
			this.Controls.Add(this.tempoSlider);
			this.Controls.Add(this.keySlider);
			this.Controls.Add(this.tempoSliderSupportLabel);
			this.Controls.Add(this.keySliderSupportLabel);
			this.Controls.Add(this.tempoUnitLabel);
			this.Controls.Add(this.tempoResetLabel);
			this.Controls.Add(this.tempoUpperLabel);
			this.Controls.Add(this.tempoLowerLabel);
			this.Controls.Add(this.keyUpperLabel);
			this.Controls.Add(this.keyLowerLabel);
			this.Controls.Add(this.keyResetLabel);
			this.Controls.Add(this.linkButon);
			this.Controls.Add(this.keyTextBox);
			this.Controls.Add(this.tempoTextBox);
			this.Controls.Add(this.keySpinDownButton);
			this.Controls.Add(this.keySpinUpButton);
			this.Controls.Add(this.keyUpButton);
			this.Controls.Add(this.keyDownButton);
			this.Controls.Add(this.tempoSpinDownButton);
			this.Controls.Add(this.tempoSpinUpButton);
			this.Controls.Add(this.tempoDownButton);
			this.Controls.Add(this.tempoUpButton);
			this.Controls.Add(this.tempoBaseTextBox);
			this.Controls.Add(this.mixTransientsLabel);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.Name = "MainControl";
			this.Size = new System.Drawing.Size(418, 137);
			this.Load += new System.EventHandler(this.MainControl_Load);
			this.Click += new System.EventHandler(this.MainControl_Click);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainControl_KeyDown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private Eldelix.Controls.ImageGrid buttonImages;
		private Eldelix.Controls.ImageGrid checkBoxImages;
		private Eldelix.Controls.GlyphButton keyDownButton;
		private System.Windows.Forms.Label keyLowerLabel;
		private System.Windows.Forms.LinkLabel keyResetLabel;
		private Eldelix.Controls.GlyphSlider keySlider;
		private System.Windows.Forms.Label keySliderSupportLabel;
		private Eldelix.Controls.GlyphButton keySpinDownButton;
		private Eldelix.Controls.GlyphButton keySpinUpButton;
		private System.Windows.Forms.TextBox keyTextBox;
		private Eldelix.Controls.GlyphButton keyUpButton;
		private System.Windows.Forms.Label keyUpperLabel;
		private Eldelix.Controls.GlyphButton linkButon;
		private Eldelix.Controls.ImageGrid sliderImages;
		private Eldelix.Controls.ImageGrid spinImages;
		private Eldelix.Controls.GlyphButton tempoDownButton;
		private System.Windows.Forms.Label tempoLowerLabel;
		private System.Windows.Forms.LinkLabel tempoResetLabel;
		private Eldelix.Controls.GlyphSlider tempoSlider;
		private System.Windows.Forms.Label tempoSliderSupportLabel;
		private Eldelix.Controls.GlyphButton tempoSpinDownButton;
		private Eldelix.Controls.GlyphButton tempoSpinUpButton;
		private System.Windows.Forms.TextBox tempoTextBox;
		private System.Windows.Forms.LinkLabel tempoUnitLabel;
		private Eldelix.Controls.GlyphButton tempoUpButton;
		private System.Windows.Forms.Label tempoUpperLabel;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Timer uiTimer;
		private EldelixCore eldelixCore;
		private System.Windows.Forms.ContextMenu tempoUnitContextMenu;
		private System.Windows.Forms.MenuItem percentMenuItem;
		private System.Windows.Forms.MenuItem customBPMMenuItem;
		private System.Windows.Forms.MenuItem fromID3TagMenuItem;
		private System.Windows.Forms.TextBox tempoBaseTextBox;
		private Eldelix.Controls.GlyphButton mixTransientsButton;
		private Eldelix.Controls.ImageGrid loopButtonsImageGrid;
		private Eldelix.Controls.GlyphButton loopInGlyphButton;
		private Eldelix.Controls.GlyphButton loopOutGlyphButton;
		private System.Windows.Forms.Label loopLabel;
		private System.Windows.Forms.Label settingsLabel;
		private System.Windows.Forms.Label settingsLink;
		private System.Windows.Forms.Label helpLink;
		private System.Windows.Forms.Label mixTransientsLabel;
	}
}
