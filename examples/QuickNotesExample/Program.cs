using System;
using System.IO;
using System.Windows.Forms;
using VELTEVAN.QNotes;

// Does the host's part for the QuickNotes window: a document window that notes are typed
// into, the QuickNotes with the stored notes, and the QuickNotes window over it.
// Start with /readonly for read-only notes.
namespace QuickNotesExample
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();

            // What the host's installer does: lay the export's style sheet in the settings folder
            string styleSheet = Path.Combine(QuickNotes.SettingsFolder, "QuickNoteStyles.xsl");
            if (!File.Exists(styleSheet))
            {
                Directory.CreateDirectory(QuickNotes.SettingsFolder);
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuickNoteStyles.xsl"), styleSheet);
            }

            QuickNotes notes = new QuickNotes();
            notes.RefreshList();
            notes.ReadOnly = args.Length > 0 && args[0] == "/readonly";

            Form host = new Form();
            host.Text = "QuickNotes example: document";
            TextBox document = new TextBox();
            document.Multiline = true;
            document.Dock = DockStyle.Fill;
            host.Controls.Add(document);

            QuickNotesForm form = new QuickNotesForm();
            form.QuickNotes = notes;
            host.Shown += delegate { form.Show(host); };
            // Mono does not close owned windows with their owner, and the window keeps its place when it closes
            host.FormClosing += delegate { form.Close(); };
            Application.Run(host);
        }
    }
}
