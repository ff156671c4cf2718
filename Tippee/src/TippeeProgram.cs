using System;
using System.Windows.Forms;
using System.Diagnostics;

using VELTEVAN.Forms;

namespace VELTEVAN.Tippee {
    static class TippeeProgram {
        static TippeeForm m_tippee;
        /// <summary>
        /// The main entry point for the program.
        /// </summary>
        [STAThread]
        static void Main(string[] args) {
            try{
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // if another instance is found, just show the tip in that instance
                bool otherInstance = VELTEVAN.Forms.SingleInstance.ActivateOtherInstance(args);

                // Exactly three arguments are required, the chm file, the tip file and the
                // category. Otherwise the app ends without a window.
                if (!otherInstance && args.Length==3){
                    m_tippee=new TippeeForm();
                    m_tippee.ShowTip(args[0], args[1], args[2]);
                    // When ShowTip decided not to show a tip, it has already closed the form, so
                    // no message loop is started.
                    if (m_tippee.ShowingTip)
                        Application.Run(m_tippee);
                }
            }
            catch(Exception ex){
                Trace.TraceError(ex.ToString());
            }
        }
    }
}
