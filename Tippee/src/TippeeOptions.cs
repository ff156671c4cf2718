using System;
using System.Windows.Forms;
using Microsoft.Win32;


namespace VELTEVAN.Tippee {
    /// <summary>
    /// Global Tippee options dialog
    /// </summary>
    public partial class TippeeOptions : Form {
        // represents the settings for tips as a whole
        
        public TippeeOptions() {
            InitializeComponent();
        }
        /// <summary>
        /// Fields are set before InitializeComponent, yet the designer then sets every checkbox to
        /// checked, so callers set the properties afterwards.
        /// </summary>
        public TippeeOptions(bool adviceTips, bool warningTips, bool playSoundAdvice, bool playSoundWarning ) {
            // set options from caller
            m_adviceTips = adviceTips;
            m_warningTips = warningTips;
            m_playSoundAdvice = playSoundAdvice;
            m_playSoundWarning = playSoundWarning;
            InitializeComponent();
        }

        // allow remembering setting for next show
        public bool AdviceTips { get{return m_adviceTips;} set{m_adviceTips=value;checkBoxAdviceTips.Checked=m_adviceTips;}}
        public bool WarningTips { get { return m_warningTips; } set{m_warningTips=value;checkBoxWarningTips.Checked=m_warningTips;}}
        public bool PlaySoundAdvice { get { return m_playSoundAdvice; } set{m_playSoundAdvice=value;checkBoxPlaySoundAdvice.Checked=m_playSoundAdvice;}}
        public bool PlaySoundWarning { get { return m_playSoundWarning; } set{m_playSoundWarning=value;checkBoxPlaySoundWarning.Checked=m_playSoundWarning;} }

      // remove all stored tip states, so every tip may be shown again
        private void ResetTipStates() {
            // delete Tip state regTree
            try {
                // DeleteSubKey throws ArgumentException when TipStates does not exist, and that
                // case is ignored. Deleting the key clears every never-show flag.
                Registry.CurrentUser.CreateSubKey(m_RegPath).DeleteSubKey("TipStates");
            }
            catch(ArgumentException) {
                // key not there, ignore
            }
        }

        private void buttonOk_Click(object sender, EventArgs e) {
            // The reset runs when OK is clicked and is not undone by Cancel in a later showing.
            // The checkbox is cleared because the same dialog instance is reused.
            if (checkBoxResetTipStates.Checked) {
                ResetTipStates();
                // reset only once
                checkBoxResetTipStates.Checked = false;
            }

        }

        // the base location of the Tippee settings in the Registry
        private string m_RegPath = TippeeForm.RegistryKey;
        private bool m_adviceTips = true;
        private bool m_warningTips = true;
        private bool m_playSoundAdvice = true;
        private bool m_playSoundWarning = true;
    }
}
