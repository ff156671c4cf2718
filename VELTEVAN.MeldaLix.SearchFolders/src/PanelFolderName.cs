/*
 * Wizard page where the user names a search folder. Each time the page is shown for a new
 * warehouse folder, it fills in a default name built from the server, locks the name box and
 * starts an asynchronous name lookup against that server's configuration service. The completion
 * handler puts in the returned name, unlocks the box and records the descriptor it looked up. The
 * Validating handler keeps focus in the box while a lookup is pending or the name is empty or
 * taken, and otherwise writes the name to the folder.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NLog;
using VELTEVAN.MeldaLix.SearchFolders.ConfigService;
using System.ServiceModel;


namespace VELTEVAN.MeldaLix.SearchFolders
{
    internal class PanelFolderName : PanelUserControl
    {
        #region Enumerations

        #endregion
        #region Structures
        #endregion
        #region Classes
        #endregion
        #region Constants
        #endregion
        #region Constructors

        public PanelFolderName(SearchFolderInfo searchFolder, ITRESearchFolderManager mgr)
        {
            using (new NLogTraceMethodPath(SearchFolderWizard.Logger, string.Empty))
            {
                InitializeComponent();

                SelectedSearchFolder = searchFolder;
                SearchFolderManager = mgr;
                IsValid = true;
                // Because the lookup starts from VisibleChanged, it runs when the page is shown,
                // not during construction.
                VisibleChanged += PanelFolderName_VisibleChanged;
            }
        }

        #endregion
        #region Finalizers


        #endregion
        #region Properties

        public override string Title
        {
            get
            {
                return Properties.Resources.SearchFolderWizard_TitleName;
            }
        }

        public SearchFolderInfo SelectedSearchFolder
        {
            get; private set;
        }

        public ITRESearchFolderManager SearchFolderManager
        {
            get; private set;
        }

        #endregion
        #region Events
        #endregion
        #region Event Handlers

        private void PanelFolderName_VisibleChanged( object sender, EventArgs e )
        {
            using ( new NLogTraceMethodPath( SearchFolderWizard.Logger, string.Empty ) )
            {
                if ( this.Visible )
                {
                    try
                    {
                        // Other folder types and existing folders keep their current name and hide
                        // the info label.
                        if ( SelectedSearchFolder.FolderType == FolderType.FolderTypeWarehouse && SelectedSearchFolder.NewFolder )
                        {
                            // _warehouseContacted is set only when a lookup completes, so showing
                            // the page again for the same descriptor skips a second call. A
                            // changed descriptor or a lookup that failed to start triggers a new
                            // one.
                            if ( string.IsNullOrEmpty( _warehouseContacted ) || !_warehouseContacted.Equals( SelectedSearchFolder.Folder.Descriptor ) )
                            {
                                string server = SelectedSearchFolder.Folder.Descriptor;
                                if ( server.StartsWith( "trw://", StringComparison.OrdinalIgnoreCase ) )
                                {
                                    server = server.Substring( 6 ).Trim();
                                }
                                SelectedSearchFolder.Folder.DisplayName = string.Format( Properties.Resources.DefaultWarehouseName, server );
                                textBox_name.ReadOnly = true;
                                label_Info.Visible = true;
                                // The box stays read-only and validation is refused until
                                // client_GetNameCompleted clears this flag.
                                _contactingWarehouse = true;

                                ContactWarehouseForName( server );
                            }
                        }
                        else
                        {
                            label_Info.Visible = false;
                        }

                        // When a lookup was just started, this shows the default name, which the
                        // completion handler may replace later.
                        textBox_name.Text = SelectedSearchFolder.Folder.DisplayName;
                    }
                    catch ( Exception ex )
                    {
                        // If starting the lookup throws, the box is unlocked and the flag is
                        // cleared so the user can type a name. _warehouseContacted stays
                        // unchanged, so the next showing tries again.
                        SearchFolderWizard.Logger.Log( LogLevel.Warn, "Error initiating contact with warehouse {0}.\n{1}", SelectedSearchFolder.Folder.Descriptor, ex.ToString() );
                        _contactingWarehouse = false;
                        textBox_name.ReadOnly = false;
                        label_Info.Text = Properties.Resources.ErrorContactingWarehouse;
                    }
                }
            }
        }


        private void ContactWarehouseForName( string server )
        {
            using ( new NLogTraceMethodPath( SearchFolderWizard.Logger, server ) )
            {
                var client = new ConfigurationClient( "ConfigServiceEndpoint" );
                String address = client.Endpoint.Address.Uri.AbsoluteUri;

                // Every "localhost" in the configured endpoint URI is replaced by the server, so
                // the configured binding is pointed at the chosen warehouse.
                address = address.Replace( "localhost", server );

                client.Endpoint.Address = new EndpointAddress( address );
                client.GetNameCompleted += client_GetNameCompleted;

                // Returns at once; the result arrives in client_GetNameCompleted.
                client.GetNameAsync();
            }
        }

        private void client_GetNameCompleted( object sender, GetNameCompletedEventArgs e )
        {
            using ( new NLogTraceMethodPath( SearchFolderWizard.Logger, string.Empty ) )
            {
                // On failure the default name stays in the box, and the info label stays visible
                // with an error text.
                if ( e.Error != null )
                {
                    SearchFolderWizard.Logger.Log( LogLevel.Warn, "Error contacting warehouse {0}.\n{1}", SelectedSearchFolder.Folder.Descriptor, e.Error.ToString() );
                    label_Info.Text = Properties.Resources.ErrorContactingWarehouse;
                }
                else
                {
                    // A null or empty result keeps the default name.
                    if ( !string.IsNullOrEmpty( e.Result ) )
                    {
                        textBox_name.Text = e.Result;
                    }
                    label_Info.Visible = false;
                }

                // These steps run after success and failure alike, so a completed lookup always
                // unlocks the box and allows validation again.
                textBox_name.ReadOnly = false;
                _warehouseContacted = SelectedSearchFolder.Folder.Descriptor;
                _contactingWarehouse = false;
            }
        }

        /// <summary>
        /// Setting e.Cancel keeps focus in the name box until an acceptable name is entered.
        /// </summary>
        private void textBox_name_Validating( object sender, CancelEventArgs e )
        {
            using ( new NLogTraceMethodPath( SearchFolderWizard.Logger, string.Empty ) )
            {
                string validationMessage = string.Empty;

                if ( _contactingWarehouse )
                {
                    validationMessage = Properties.Resources.SearchFolderWizard_ContactingWarehouse;
                }
                else
                {
                    // The trimmed name is used both for the checks and as the stored DisplayName.
                    string folderName = textBox_name.Text.Trim();

                    if ( string.IsNullOrEmpty( folderName ) )
                    {
                        validationMessage = Properties.Resources.SearchFolderWizard_NameEmpty;
                    }
                    else
                    {
                        //check for duplicates
                        foreach ( ITRESearchFolder sf in SearchFolderManager.GetSearchFolders() )
                        {
                            // The selected folder is skipped by reference, so keeping its own name
                            // is not a duplicate. The comparison ignores case under the current
                            // culture, so "Docs" and "docs" clash.
                            if ( sf != SelectedSearchFolder.Folder && sf.DisplayName.Equals( folderName, StringComparison.CurrentCultureIgnoreCase ) )
                            {
                                validationMessage = Properties.Resources.SearchFolderWizard_NameInvalid;
                                break;
                            }
                        }
                    }

                    if ( string.IsNullOrEmpty( validationMessage ) )
                    {
                        try
                        {
                            SelectedSearchFolder.Folder.DisplayName = folderName;
                        }
                        catch ( Exception ex )
                        {
                            // Any exception from the DisplayName setter becomes the message shown
                            // to the user.
                            validationMessage = ex.Message;
                        }
                    }
                }

                if ( !string.IsNullOrEmpty( validationMessage ) )
                {
                    e.Cancel = true;

                    // Parent.Text supplies the caption, so the panel must sit in a parent when
                    // validation runs.
                    MessageBox.Show( validationMessage, Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, SearchFolderWizard.DefaultOptions );
                }
            }
        }

        #endregion
        #region Virtual Event Invokers

        #endregion
        #region Public Event Trigger Methods

        #endregion
        #region Protected Methods


        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion
        #region Private Methods

        /// <summary>
        /// Builds the controls from resources and wires textBox_name's Validating event to
        /// textBox_name_Validating.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( PanelFolderName ) );
            this.m_help = new System.Windows.Forms.HelpProvider();
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.label_name = new System.Windows.Forms.Label();
            this.label_instructionsName = new System.Windows.Forms.Label();
            this.label_Info = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBox_name
            // 
            this.m_help.SetHelpString( this.textBox_name, resources.GetString( "textBox_name.HelpString" ) );
            resources.ApplyResources( this.textBox_name, "textBox_name" );
            this.textBox_name.Name = "textBox_name";
            this.m_help.SetShowHelp( this.textBox_name, ( (bool)( resources.GetObject( "textBox_name.ShowHelp" ) ) ) );
            this.textBox_name.Validating += new System.ComponentModel.CancelEventHandler( this.textBox_name_Validating );
            // 
            // label_name
            // 
            resources.ApplyResources( this.label_name, "label_name" );
            this.label_name.Name = "label_name";
            // 
            // label_instructionsName
            // 
            resources.ApplyResources( this.label_instructionsName, "label_instructionsName" );
            this.label_instructionsName.Name = "label_instructionsName";
            // 
            // label_Info
            // 
            resources.ApplyResources( this.label_Info, "label_Info" );
            this.label_Info.Name = "label_Info";
            // 
            // PanelFolderName
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.label_Info );
            this.Controls.Add( this.textBox_name );
            this.Controls.Add( this.label_name );
            this.Controls.Add( this.label_instructionsName );
            this.Name = "PanelFolderName";
            this.ResumeLayout( false );
            this.PerformLayout();
        }
        #endregion
        #region Fields
        /// <summary>
        /// Descriptor of the folder whose name lookup last completed, whether or not it succeeded.
        /// </summary>
        private string _warehouseContacted;
        /// <summary>
        /// True from the start of a lookup until it completes or fails to start.
        /// </summary>
        private bool _contactingWarehouse;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBox_name;
        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.Label label_instructionsName;
        private System.Windows.Forms.Label label_Info;
        private System.Windows.Forms.HelpProvider m_help;
        #endregion

    }
}
