using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using System.Media;
using System.IO;
using Microsoft.Win32;

using VELTEVAN.Forms;
using VELTEVAN.Interop;
using VELTEVAN.Error;
using Exception = System.Exception;

namespace VELTEVAN.Tippee {
    /// <summary>
    /// Tippee lets programs display tips related to a perticular help file, in association with the helpfile that is open.
    /// Tips are in .HTM files organized by chm and tip topic. Tippe can maintain a record of which tips are seen, so that tips may 
    /// be shown only once, and settings to show or hide selected categories of tips. Tippe flashes and plays a sound to indicate
    /// that a tip has opened.
    /// </summary>
    public partial class TippeeForm : Form {
        public enum TipCategory {
            Warning,
            Advice
        }
        public static string RegistryKey {
            get {return Properties.Resources.RegistryKey.TrimStart('\\');}
        }
        public bool ShowingTip {
            get { return m_showingTip; }
            set { m_showingTip = value; }
        }

        private string m_prefURLPrefix = Properties.Resources.URLPrefix;	// helpfile://
        private string m_tipFile=string.Empty;
        private string m_chmFile=string.Empty;
        private string m_tipUrl=string.Empty;
        private bool m_adviceTips = true;
        private bool m_warningTips = true;
        private bool m_playSoundAdvice = true;
        private bool m_playSoundWarning = true;
        private string m_installDir = string.Empty;
        private bool m_testMode;
        private TippeeOptions m_options;
        private TipCategory m_tipCategory;
        private PersistWindowState m_windowState;
        private bool m_tipFound;
        private ExceptionManager m_veltevanExManager;
        private bool m_showingTip;


        public TippeeForm() {
            this.Hide();
            InitializeComponent();
            // need to handle persistence of the window size and position
            m_windowState = new PersistWindowState();
            m_windowState.Form = this;
            m_windowState.RegistryPath = RegistryKey;
            m_windowState.SaveState = false;
            m_windowState.SaveSize = true;
            m_windowState.SavePosition = true;
            // get the path to Tippee.exe
            m_installDir=Application.StartupPath;
            // need settings first
            GetSettings();
            // prepare Tippee options dialog
            m_options = new TippeeOptions();
            // setup the error manager
            m_veltevanExManager = new ExceptionManager(Properties.Resources.ErrorSource, FacilityCode.Tippee);
        }

        /// <summary>
        /// Entry for each tip request, both at startup and from later launches.
        /// </summary>
        public void ShowTip(string chmFile, string tipFile, string tipCategory) {
            Trace.TraceInformation("ShowTip( "+chmFile+", "+ tipFile+", "+tipCategory+")");

            string helpFileFullPath = chmFile;
            TipCategory gTipCategory;

            // check to see if tipCategory is a string that can be converted to a enum TipCategory
            try{
                gTipCategory= (TipCategory)Enum.Parse(typeof(TipCategory), tipCategory, true);
            }
            catch(Exception){
                // assume it is an advice tip when badly formed
                gTipCategory = TipCategory.Advice;
            }

            // first ensure chmFile exists: if its just a file name and has no path, derive the full path
            if (!chmFile.Contains(Path.DirectorySeparatorChar.ToString())){				// this is just the file name
                try {
                    // try to find chm installation path in the registry
                    helpFileFullPath = (string)Registry.LocalMachine.OpenSubKey(Properties.Resources.RegistryKeyHelpFiles.TrimStart('\\')).GetValue(chmFile, string.Empty) + chmFile;
                }
                catch (Exception){
                    // A missing help-files key or value leads to an empty path, which the check
                    // below treats as no tip to show.
                    helpFileFullPath = string.Empty;
                }
            }

            // check to see if this tip has been marked never show, and if a chm help file title was passed to us
            if (!string.IsNullOrEmpty(helpFileFullPath) && ShouldTipBeShown(helpFileFullPath, tipFile, gTipCategory)) {
                // make all of the needed path query strings and the url to that tip
                m_tipFile = tipFile;
                m_chmFile = helpFileFullPath;
                m_tipCategory = gTipCategory;
                if (gTipCategory == TipCategory.Advice)
                {
                    // record the time of the adivce tip reporting in the registry
                    try{
                        // This timestamp drives the once-a-day check in ShouldTipBeShown.
                        Registry.CurrentUser.CreateSubKey(RegistryKey).SetValue(Properties.Resources.RegLastAdviceTipShown, DateTime.Now);
                    }
                    catch(Exception ex){
                        m_veltevanExManager.DisplayError(this,(ushort)NonConformityCode.aeTIPPEE_SAVE_REGISTRY_FAILURE, ex);
                    }
                }
                ShowingTip=true;
                // The raw tipCategory string is used here, not the parsed enum, so its casing
                // picks the folder inside the help file. A badly formed category was treated as
                // Advice above but still builds this path from the raw string.
                m_tipUrl = m_prefURLPrefix + m_chmFile + "::/HelpTips/" + tipCategory + "/" + m_tipFile;
                Trace.TraceInformation("Navigate( "+m_tipUrl+")");
                webBrowser1.Navigate(m_tipUrl);
                if (!this.Visible){
                    Show();
                }
                // now start flashing
                flashTimer.Start();
                // start the countdown for the end of the tip flashing
                endFlashTimer.Start();
                // play the audible alert sound
                SoundPlayer player = new SoundPlayer();

                try{
                    if (gTipCategory == TipCategory.Advice && m_playSoundAdvice){
                        player.SoundLocation = Path.Combine(m_installDir, Properties.Resources.SoundFileAdvice);
                    }
                    if (gTipCategory == TipCategory.Warning && m_playSoundWarning){
                        player.SoundLocation = Path.Combine(m_installDir, Properties.Resources.SoundFileWarning);
                    }
                    // SoundLocation stays empty when sound is turned off for this category, so
                    // nothing plays.
                    if (!string.IsNullOrEmpty(player.SoundLocation))
                        player.Play();
                }
                catch(FileNotFoundException){
                    // just play the system sound if we can't find Tippee's sound
                    SystemSounds.Exclamation.Play();
                }
            }
            else if (!ShowingTip){
                // if no tips need to be shown, hide the Tippee app, as long as no other tip is already showing
                Close();
            }
        }

        /// <summary>
        /// Determines whether a particular tip should be shown. A tip won't be shown if it is of the wrong category or if it is
        /// already marked never show. The tip won't be already marked never show if the remember state button wasn't checked when 
        /// it was closed.
        /// </summary>
        /// <param name="chmFile"></param>
        /// <param name="tipFile"></param>
        /// <param name="category"></param>
        /// <returns>whether or not the tip should be shown</returns>
        private bool ShouldTipBeShown(string chmFile, string tipFile, TipCategory category) {
            bool showTip = false;
            try{
                // check to see if help file exists
                showTip=new FileInfo(chmFile).Exists;
                // Test mode skips all category, daily and never-show checks, so any tip whose help
                // file exists is shown.
                if (!m_testMode & showTip){
                    // check to see if this tip is the right category (gobal options override)
                    if (category==TipCategory.Warning)
                        showTip=m_warningTips;
                    if (category==TipCategory.Advice){
                        showTip=m_adviceTips;
                        // don't show advice tips again that have shown already today
                        if (showTip && !this.Visible){
                            RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryKey);
                            if (key != null)
                                showTip = Convert.ToDateTime(key.GetValue(Properties.Resources.RegLastAdviceTipShown, DateTime.MinValue)).Date < DateTime.Today;
                            else
                                showTip = true;
                        }
                    }
                    // it is the right category so see if it's disabled, and make sure the help file for this has been installed
                    if (showTip){
                        RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryKey+Properties.Resources.RegistryKeyTipStates);
                        if (key!=null)
                            showTip = !Convert.ToBoolean(key.GetValue(GetTipStateRegValueName(chmFile, tipFile), false));
                        else
                            showTip=true;
                    }
                }
            }
            catch(Exception){
                // any failure means the tip is not shown - there is nothing to log
                showTip=false;
            }

            return showTip;
        }

        /// <summary>
        /// Construct the Regestry value name used to represent a tip's state (show or not)
        /// </summary>
        /// <param name="chmFile"></param>
        /// <param name="tipFileName"></param>
        /// <returns></returns>
        private string GetTipStateRegValueName(string chmFile, string tipFileName) {
           // Only the file name of the help file is used, so the same help file at two paths
           // shares one never-show state. Example: "C:\Help\a.chm" with "t1.htm" gives "a.chm -
           // t1.htm".
           return Path.GetFileName(chmFile)+" - "+tipFileName;
        }

        // Mark a tip as no longer to be shown, unless user chooses otherwise via the checkbox in Tippee
        // called from FormClosing event
        private void WriteTipDisplayState(string chmFile, string tipFile){
            try{
                // Stores the checkbox state, which starts checked, so closing without unchecking
                // it marks the tip never to be shown again.
                Registry.CurrentUser.CreateSubKey(RegistryKey+Properties.Resources.RegistryKeyTipStates).SetValue(GetTipStateRegValueName(chmFile, tipFile), checkboxDontShow.Checked);
            }
            catch(Exception ex){
                m_veltevanExManager.DisplayError(this,(ushort)NonConformityCode.aeTIPPEE_SAVE_REGISTRY_FAILURE, ex);
            }
        }

        // Restore program settings saved when the app last ran
        private void GetSettings(){
            try{
                // CreateSubKey creates the key on first run, so every setting falls back to its
                // default.
                RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryKey);
                m_adviceTips=Convert.ToBoolean(key.GetValue(Properties.Resources.RegShowAdviceTips,true));
                m_warningTips=Convert.ToBoolean(key.GetValue(Properties.Resources.RegShowWarningTips,true));
                m_playSoundAdvice=Convert.ToBoolean(key.GetValue(Properties.Resources.RegPlaySoundAdvice,true));
                m_playSoundWarning=Convert.ToBoolean(key.GetValue(Properties.Resources.RegPlaySoundWarning,true));
                // Test mode is only read here and never saved, so it can be set only directly in
                // the registry.
                m_testMode=Convert.ToBoolean(key.GetValue(Properties.Resources.RegTestMode,false));
            }
            catch(Exception ex){
                m_veltevanExManager.DisplayError(this,(ushort)NonConformityCode.aeTIPPEE_GET_REGISTRY_FAILURE, ex);
            }
        }

        // Save program settings on exit for restoration when the app runs again 
        private void SaveSettings(){
            try{
                RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryKey);
                key.SetValue(Properties.Resources.RegShowAdviceTips, m_adviceTips);
                key.SetValue(Properties.Resources.RegShowWarningTips, m_warningTips);
                key.SetValue(Properties.Resources.RegPlaySoundAdvice, m_playSoundAdvice);
                key.SetValue(Properties.Resources.RegPlaySoundWarning, m_playSoundWarning);
            }
            catch(Exception ex){
                m_veltevanExManager.DisplayError(this,(ushort)NonConformityCode.aeTIPPEE_SAVE_REGISTRY_FAILURE, ex);
            }
        }

        // Handlers for UI events

        private void btnOk_Click(object sender, EventArgs e) {
            Close();
        }

        private void btnOptions_Click(object sender, EventArgs e) {
            m_options.AdviceTips = m_adviceTips;
            m_options.WarningTips = m_warningTips;
            m_options.PlaySoundAdvice = m_playSoundAdvice;
            m_options.PlaySoundWarning = m_playSoundWarning;

            // Settings change only on OK; they reach the registry when the form closes.
            if (m_options.ShowDialog()==DialogResult.OK){
                m_adviceTips = m_options.AdviceTips;
                m_warningTips = m_options.WarningTips;
                m_playSoundAdvice = m_options.PlaySoundAdvice;
                m_playSoundWarning = m_options.PlaySoundWarning;
            }
        }

        // close Tippee and set the tip not to show if it has a stop showings checkbox that was checked
        // App will always exit as a result of this method
        private void Tippee_FormClosing(object sender, FormClosingEventArgs e){
            // only record tips actually shown
            if (Visible && ShowingTip)
                WriteTipDisplayState(m_chmFile, m_tipFile);

            // save persisted settings to registry
            SaveSettings();
            // Exits the whole app, including the hidden-window case where a close started in
            // ShowTip. The close that Application.Exit itself raises must not call it again (Windows
            // ignores that second call; Mono recurses).
            if (e.CloseReason != CloseReason.ApplicationExitCall)
                Application.Exit();
        }

        // called from msg pump each n milliseconds, flash this window until it gets foreground window status
        private void flashTimer_Tick(object sender, EventArgs e){
            // Repeats every 500 ms until activation or the 10 s endFlashTimer stops it.
            GeneralUser32Functions.FlashWindow((int)Handle, 1);
 }

        // handle the case where the user activates the Tip before the panel has flashed n times
        private void TippeeForm_Activated(object sender, EventArgs e){
            // stop flashing as soon as we get the focus from the user
             if (flashTimer.Enabled)
                flashTimer.Stop();
       }

        // called for n milliseconds, stop flashing the window
        private void endFlashTimer_Tick(object sender, EventArgs e){
            // don't flash indefinetly
            if (flashTimer.Enabled)
                flashTimer.Stop();

            endFlashTimer.Stop();
        }

        // called when the help topic is loaded
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e){
            // A navigation that ends on a different URL than the tip URL means the tip file was
            // not found. ShowingTip is cleared first so that loading the not found page does not
            // re-enter this branch.
            if (webBrowser1.Document.Url.ToString() != m_tipUrl && ShowingTip) {
                // the tip file was not found - this occurs when the tip is in a valid help file
                ShowingTip = false;
                // show the not found page
                string tippeeFilePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                webBrowser1.Navigate(tippeeFilePath + Properties.Resources.TipNotFoundHtmlFileName.Replace('\\', Path.DirectorySeparatorChar));
            }
        }

        /// <summary>
        /// Runs in the first instance when a later launch forwards its arguments; fewer than three
        /// arguments are ignored, extra ones are dropped.
        /// </summary>
        private void OnOtherInstance(string[] args) {
            if (args.Length >= 3) {
                ShowTip(args[0], args[1], args[2]);
            }
        }
    }
}
