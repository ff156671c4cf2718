namespace VELTEVAN.Forms.Open
{
	partial class BrowseDlg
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowseDlg));
			this.m_split = new System.Windows.Forms.SplitContainer();
			this.m_tree = new System.Windows.Forms.TreeView();
			this.m_list = new System.Windows.Forms.ListView();
			this.m_columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.m_dlgOpenOther = new System.Windows.Forms.OpenFileDialog();
			this.m_butCancel = new System.Windows.Forms.Button();
			this.m_butOpen = new System.Windows.Forms.Button();
			this.m_butOrder = new System.Windows.Forms.Button();
			this.m_butManage = new System.Windows.Forms.Button();
			this.m_butOther = new System.Windows.Forms.Button();
			this.m_butRefresh = new System.Windows.Forms.Button();
			this.m_imageList = new System.Windows.Forms.ImageList(this.components);
			this.m_help = new System.Windows.Forms.HelpProvider();
			this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.m_split.Panel1.SuspendLayout();
			this.m_split.Panel2.SuspendLayout();
			this.m_split.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_split
			// 
			resources.ApplyResources(this.m_split, "m_split");
			this.m_split.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.m_split.Name = "m_split";
			// 
			// m_split.Panel1
			// 
			this.m_split.Panel1.Controls.Add(this.m_tree);
			resources.ApplyResources(this.m_split.Panel1, "m_split.Panel1");
			// 
			// m_split.Panel2
			// 
			this.m_split.Panel2.Controls.Add(this.m_list);
			resources.ApplyResources(this.m_split.Panel2, "m_split.Panel2");
			this.m_split.SizeChanged += new System.EventHandler(this.m_split_SizeChanged);
			// 
			// m_tree
			// 
			resources.ApplyResources(this.m_tree, "m_tree");
			this.m_help.SetHelpString(this.m_tree, resources.GetString("m_tree.HelpString"));
			this.m_tree.HideSelection = false;
			this.m_tree.Name = "m_tree";
			this.m_help.SetShowHelp(this.m_tree, ((bool)(resources.GetObject("m_tree.ShowHelp"))));
			this.m_tree.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.m_tree_AfterCollapse);
			this.m_tree.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.m_tree_BeforeExpand);
			this.m_tree.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.m_tree_BeforeCollapse);
			this.m_tree.Enter += new System.EventHandler(this.m_tree_Enter);
			this.m_tree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_tree_AfterSelect);
			this.m_tree.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.m_tree_BeforeSelect);
			this.m_tree.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.m_tree_AfterExpand);
			// 
			// m_list
			// 
			resources.ApplyResources(this.m_list, "m_list");
			this.m_list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_columnHeader1});
			this.m_list.FullRowSelect = true;
			this.m_help.SetHelpString(this.m_list, resources.GetString("m_list.HelpString"));
			this.m_list.HideSelection = false;
			this.m_list.MultiSelect = false;
			this.m_list.Name = "m_list";
			this.m_help.SetShowHelp(this.m_list, ((bool)(resources.GetObject("m_list.ShowHelp"))));
			this.m_list.UseCompatibleStateImageBehavior = false;
			this.m_list.View = System.Windows.Forms.View.Details;
			this.m_list.ItemActivate += new System.EventHandler(this.m_list_ItemActivate);
			this.m_list.Resize += new System.EventHandler(this.m_list_Resize);
			this.m_list.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.m_list_ColumnWidthChanged);
			this.m_list.DoubleClick += new System.EventHandler(this.m_list_DoubleClick);
			this.m_list.Leave += new System.EventHandler(this.m_list_Leave);
			this.m_list.Enter += new System.EventHandler(this.m_list_Enter);
			this.m_list.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.m_list_ItemSelectionChanged);
			this.m_list.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.m_list_ColumnWidthChanging);
			this.m_list.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_list_KeyDown);
			// 
			// m_columnHeader1
			// 
			resources.ApplyResources(this.m_columnHeader1, "m_columnHeader1");
			// 
			// m_dlgOpenOther
			// 
			this.m_dlgOpenOther.Multiselect = true;
			resources.ApplyResources(this.m_dlgOpenOther, "m_dlgOpenOther");
			this.m_dlgOpenOther.FileOk += new System.ComponentModel.CancelEventHandler(this.m_dlgOpenOther_FileOk);
			// 
			// m_butCancel
			// 
			resources.ApplyResources(this.m_butCancel, "m_butCancel");
			this.m_butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_help.SetHelpString(this.m_butCancel, resources.GetString("m_butCancel.HelpString"));
			this.m_butCancel.Name = "m_butCancel";
			this.m_help.SetShowHelp(this.m_butCancel, ((bool)(resources.GetObject("m_butCancel.ShowHelp"))));
			this.m_butCancel.UseVisualStyleBackColor = true;
			this.m_butCancel.Click += new System.EventHandler(this.m_butCancel_Click);
			// 
			// m_butOpen
			// 
			resources.ApplyResources(this.m_butOpen, "m_butOpen");
			this.m_help.SetHelpString(this.m_butOpen, resources.GetString("m_butOpen.HelpString"));
			this.m_butOpen.Name = "m_butOpen";
			this.m_help.SetShowHelp(this.m_butOpen, ((bool)(resources.GetObject("m_butOpen.ShowHelp"))));
			this.m_butOpen.UseVisualStyleBackColor = true;
			this.m_butOpen.Click += new System.EventHandler(this.m_butOpen_Click);
			// 
			// m_butOrder
			// 
			resources.ApplyResources(this.m_butOrder, "m_butOrder");
			this.m_help.SetHelpString(this.m_butOrder, resources.GetString("m_butOrder.HelpString"));
			this.m_butOrder.Name = "m_butOrder";
			this.m_help.SetShowHelp(this.m_butOrder, ((bool)(resources.GetObject("m_butOrder.ShowHelp"))));
			this.m_butOrder.UseVisualStyleBackColor = true;
			this.m_butOrder.Click += new System.EventHandler(this.m_butOrder_Click);
			// 
			// m_butManage
			// 
			resources.ApplyResources(this.m_butManage, "m_butManage");
			this.m_help.SetHelpString(this.m_butManage, resources.GetString("m_butManage.HelpString"));
			this.m_butManage.Name = "m_butManage";
			this.m_help.SetShowHelp(this.m_butManage, ((bool)(resources.GetObject("m_butManage.ShowHelp"))));
			this.m_toolTip.SetToolTip(this.m_butManage, resources.GetString("m_butManage.ToolTip"));
			this.m_butManage.UseVisualStyleBackColor = true;
			this.m_butManage.Click += new System.EventHandler(this.m_butManage_Click);
			// 
			// m_butOther
			// 
			resources.ApplyResources(this.m_butOther, "m_butOther");
			this.m_help.SetHelpString(this.m_butOther, resources.GetString("m_butOther.HelpString"));
			this.m_butOther.Name = "m_butOther";
			this.m_help.SetShowHelp(this.m_butOther, ((bool)(resources.GetObject("m_butOther.ShowHelp"))));
			this.m_butOther.UseVisualStyleBackColor = true;
			this.m_butOther.Click += new System.EventHandler(this.m_butOther_Click);
			// 
			// m_butRefresh
			// 
			resources.ApplyResources(this.m_butRefresh, "m_butRefresh");
			this.m_help.SetHelpString(this.m_butRefresh, resources.GetString("m_butRefresh.HelpString"));
			this.m_butRefresh.Name = "m_butRefresh";
			this.m_help.SetShowHelp(this.m_butRefresh, ((bool)(resources.GetObject("m_butRefresh.ShowHelp"))));
			this.m_butRefresh.UseVisualStyleBackColor = true;
			this.m_butRefresh.Click += new System.EventHandler(this.m_butRefresh_Click);
			// 
			// m_imageList
			// 
			this.m_imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imageList.ImageStream")));
			this.m_imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.m_imageList.Images.SetKeyName(0, "VELTEVANFolderClosed.png");
			this.m_imageList.Images.SetKeyName(1, "VELTEVANFolderOpen.png");
			// 
			// BrowseDlg
			// 
			this.AcceptButton = this.m_butOpen;
			this.CancelButton = this.m_butCancel;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_butRefresh);
			this.Controls.Add(this.m_butOther);
			this.Controls.Add(this.m_butManage);
			this.Controls.Add(this.m_split);
			this.Controls.Add(this.m_butOrder);
			this.Controls.Add(this.m_butOpen);
			this.Controls.Add(this.m_butCancel);
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BrowseDlg";
			this.ShowIcon = false;
			this.Load += new System.EventHandler(this.BrowseDlg_Load);
			this.Activated += new System.EventHandler(this.BrowseDlg_Activated);
			this.Enter += new System.EventHandler(this.BrowseDlg_Enter);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BrowseDlg_FormClosing);
			this.m_split.Panel1.ResumeLayout(false);
			this.m_split.Panel2.ResumeLayout(false);
			this.m_split.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button m_butCancel;
		private System.Windows.Forms.Button m_butOpen;
		private System.Windows.Forms.Button m_butOrder;
		private System.Windows.Forms.SplitContainer m_split;
		private System.Windows.Forms.TreeView m_tree;
		private System.Windows.Forms.ListView m_list;
		private System.Windows.Forms.ColumnHeader m_columnHeader1;
		private System.Windows.Forms.Button m_butManage;
		private System.Windows.Forms.Button m_butOther;
		private System.Windows.Forms.Button m_butRefresh;
		private System.Windows.Forms.OpenFileDialog m_dlgOpenOther;
		private System.Windows.Forms.ImageList m_imageList;
		private System.Windows.Forms.HelpProvider m_help;
		private System.Windows.Forms.ToolTip m_toolTip;
	}
}
