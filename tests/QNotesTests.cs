/*
 * Tests the QuickNotes key-to-note map, its list window and its add/edit window. The tests use
 * public members where there are any, and reach private controls and event handlers by reflection
 * through Field and Call. Tests that save or load read Folder first, because reading it writes the
 * registry value that sends QuickNotes.xml into this run's temporary folder. Notes builds the same
 * three bindings each time, so a fresh call also serves as the expected data. Handlers that show a
 * message box block in its modal loop, so Answer must be started before such a call to click the
 * box from inside that loop.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VELTEVAN.QNotes;
using Xunit;

namespace VELTEVAN.Tests
{
    /// <summary>
    /// The QuickNotes engine and its windows. The settings folder is a temporary one, named by
    /// GlobalSettingsLocation in a temporary registry (MONO_REGISTRY_PATH).
    /// </summary>
    public class QNotesTests
    {
        /// <summary>
        /// Static, so it is one folder per run, shared by all tests in this class; nothing here
        /// deletes it.
        /// </summary>
        static readonly string s_settings = Path.Combine(Path.GetTempPath(), "qntests-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Each read has side effects: it sets MONO_REGISTRY_PATH only when absent and rewrites
        /// HKLM GlobalSettingsLocation to s_settings. It returns
        /// s_settings\VELTEVANSettings\VELTEVAN\QuickNotes, for example
        /// /tmp/qntests-ab12/VELTEVANSettings/VELTEVAN/QuickNotes. Tests read it even when they
        /// ignore the value.
        /// </summary>
        static string Folder
        {
            get
            {
                if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
                    Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(s_settings, "registry"));
                using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\VELTEVAN"))
                    key.SetValue("GlobalSettingsLocation", s_settings);
                return Path.Combine(s_settings, "VELTEVANSettings", "VELTEVAN", "QuickNotes");
            }
        }

        /// <summary>
        /// Three bindings: Ctrl+G Greeting, Alt+R Regards and F5 Sig. The Greeting text keeps
        /// "&lt;END&gt;" and a CRLF so the later checks show the commands are stored and listed
        /// verbatim.
        /// </summary>
        static QuickNotes Notes()
        {
            var notes = new QuickNotes();
            notes.Add(Keys.Control | Keys.G, new QuickNote("Dear Sir,<END>\r\n", "Greeting"));
            notes.Add(Keys.Alt | Keys.R, new QuickNote("Regards", "Regards"));
            notes.Add(Keys.F5, new QuickNote("J. Smith", "Sig"));
            return notes;
        }

        static object Field(object o, string name)
        {
            // Finds public or private instance fields declared on the runtime type, but not
            // private fields of base classes. A missing name makes GetField return null, so
            // GetValue throws NullReferenceException.
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);
        }

        static void Call(object o, string name, params object[] args)
        {
            // Only non-public instance methods are found. An exception thrown by the handler
            // arrives wrapped in TargetInvocationException.
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>Answers the next message box with the button of that text.</summary>
        static Timer s_answer;

        /// <summary>
        /// The timer is the Windows Forms one, so Tick runs on the UI thread and also fires inside
        /// a message box's modal loop. Any earlier Answer timer is stopped first so that only one
        /// answers.
        /// </summary>
        static void Answer(string button)
        {
            if (s_answer != null)
                s_answer.Stop();
            var timer = s_answer = new Timer { Interval = 300 };
            bool clicked = false;
            timer.Tick += delegate
            {
                // Clicks again until the box is gone: Mono may not close a box clicked as it opens.
                var boxes = Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList();
                // The timer stops only after at least one click and once no box is left open; if
                // no box ever opens, it keeps ticking until the next Answer stops it.
                if (boxes.Count == 0 && clicked)
                    timer.Stop();
                foreach (Form box in boxes)
                {
                    clicked = true;
                    // Ampersands are removed so a mnemonic caption such as "&OK" matches "OK".
                    // First throws if the box has no such button.
                    box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Inputs are either Keys.ToString text ("G, Control") or display text ("Ctrl+Alt+K"). A
        /// letter without a modifier and a modifier on its own both give "" with notAvailable left
        /// false. Alt+F4 also gives "" but sets notAvailable, which marks it reserved rather than
        /// merely unusable.
        /// </summary>
        [Theory]
        [InlineData("G, Control", "Ctrl+G", false)]
        [InlineData("Ctrl+Alt+K", "Ctrl+Alt+K", false)]
        [InlineData("F5", "F5", false)]
        [InlineData("G", "", false)]
        [InlineData("ControlKey, Control", "", false)]
        [InlineData("F4, Alt", "", true)]
        public void FilterKeyStringGivesDisplayTextOrEmptyForUnusableKey(string keyString, string display, bool reserved)
        {
            // notAvailable is passed by ref and starts false, so a true result can only come from
            // FilterKeyString.
            bool notAvailable = false;
            Assert.Equal(display, new QuickNotes().FilterKeyString(keyString, ref notAvailable));
            Assert.Equal(reserved, notAvailable);
        }

        [Fact]
        public void KeysAreFoundByDisplayAndEnumTextAndBoundOnce()
        {
            var notes = Notes();

            Assert.Equal(Keys.Control | Keys.G, notes.GetKeyForKeyString("Ctrl+G"));
            // (Keys.Alt | Keys.R).ToString() is "R, Alt", so lookup accepts the enum's own text as
            // well as "Alt+R".
            Assert.Equal(Keys.Alt | Keys.R, notes.GetKeyForKeyString((Keys.Alt | Keys.R).ToString()));
            Assert.Equal(Keys.None, notes.GetKeyForKeyString("Ctrl+H"));
            // F5 is already bound by Notes, so Add refuses a second note for it instead of
            // replacing the first.
            Assert.Throws<ArgumentException>(() => notes.Add(Keys.F5, new QuickNote("x", "x")));
        }

        [Fact]
        public void SavedNotesComeBackFromTheSettingsFolder()
        {
            string folder = Folder;
            var notes = Notes();
            notes.TemplateName = "Letters";
            // SaveSettings writes QuickNotes.xml under Folder. RefreshList on a new instance reads
            // it back, template name included.
            notes.SaveSettings();

            var loaded = new QuickNotes();
            loaded.RefreshList();

            Assert.True(File.Exists(Path.Combine(folder, "QuickNotes.xml")));
            Assert.Equal("Letters", loaded.TemplateName);
            // Each note is flattened to key, label and commands, and the sequences are compared in
            // order, so the reload must also keep the enumeration order.
            Assert.Equal(Notes().Select(n => n.Key + n.Value.Label + n.Value.Commands),
                         loaded.Select(n => n.Key + n.Value.Label + n.Value.Commands));
        }

        [Fact]
        public void NoteFiresOnlyWhenEnabledAndBound()
        {
            var notes = Notes();

            // ProcessKey takes display text and returns true only for a bound key while Enabled is
            // true.
            Assert.True(notes.ProcessKey("Ctrl+G"));
            Assert.False(notes.ProcessKey("Ctrl+H"));
            notes.Enabled = false;
            Assert.False(notes.ProcessKey("Ctrl+G"));
        }

        [Fact]
        public void WindowListsNotesUnderTheTemplateName()
        {
            using (var form = new QuickNotesForm())
            {
                var notes = Notes();
                notes.TemplateName = "Letters";
                form.QuickNotes = notes;

                // Columns are label, key text, commands. Setting QuickNotes fills the list and
                // titles the template group box.
                var list = (ListView)Field(form, "m_listEntries");
                Assert.Equal("Letters", ((GroupBox)Field(form, "m_groupBoxTemplate")).Text);
                Assert.Contains(list.Items.Cast<ListViewItem>(),
                    i => i.Text == "Greeting" && i.SubItems[1].Text == "Ctrl+G" && i.SubItems[2].Text == "Dear Sir,<END>\r\n");
                Assert.Equal(3, list.Items.Count);
            }
        }

        [Fact]
        public void ColumnClickSortsFindSelectsAndEscapeCloses()
        {
            using (var form = new QuickNotesForm())
            {
                form.QuickNotes = Notes();
                form.Show();
                var list = (ListView)Field(form, "m_listEntries");

                // The first click on column 1 sorts by key text ascending, and a second click on
                // the same column reverses it.
                Call(form, "m_listEntries_OnColumnClick", list, new ColumnClickEventArgs(1));
                Assert.Equal(new[] { "Alt+R", "Ctrl+G", "F5" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                Call(form, "m_listEntries_OnColumnClick", list, new ColumnClickEventArgs(1));
                Assert.Equal(new[] { "F5", "Ctrl+G", "Alt+R" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));

                ((TextBox)Field(form, "m_textBoxFind")).Text = "si";
                // Greeting's commands also contain "Sir", yet the find text "si" selects exactly
                // one item, Sig.
                Assert.Equal("Sig", list.SelectedItems.Cast<ListViewItem>().Single().Text);

                // Escape closes the window, and again once it is shown after that
                for (int shown = 0; shown < 2; shown++)
                {
                    form.Show();
                    form.Activate();
                    list.Focus();
                    // DoEvents lets Show, Activate and Focus be processed before the key message
                    // is filtered.
                    Application.DoEvents();
                    // 0x100 is WM_KEYDOWN. FilterMessage returns true only if a registered
                    // IMessageFilter consumed it, so the window's filter must still be active
                    // after it has been hidden and shown again.
                    var escape = Message.Create(IntPtr.Zero, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero);
                    Assert.True(Application.FilterMessage(ref escape));
                    Assert.False(form.Visible);
                }
            }
        }

        /// <summary>Deletes the place the window keeps under HKCU and the column widths kept in the settings.</summary>
        static void ForgetWindowPlace()
        {
            // The null-conditional call skips the work when the key is absent, and DeleteValue
            // with false ignores names that are missing.
            using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\VELTEVAN\QuickNotes", true))
                foreach (string name in new[] { "Left", "Top", "Width", "Height", "WindowState" })
                    key?.DeleteValue(name, false);
            // The Settings class is reached by reflection through its static Default property.
            // ColumnWidths is cleared to "" and saved.
            var settings = (System.Configuration.ApplicationSettingsBase)typeof(QuickNotesForm).Assembly
                .GetType("VELTEVAN.QNotes.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["ColumnWidths"] = "";
            settings.Save();
        }

        [Fact]
        public void WindowKeepsItsPositionAndColumnWidths()
        {
            string folder = Folder;
            // hadKey records whether the key existed, so the finally block deletes it only when
            // this test caused it to be created.
            bool hadKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\VELTEVAN\QuickNotes") != null;
            ForgetWindowPlace();
            try
            {
                using (var form = new QuickNotesForm())
                {
                    form.QuickNotes = Notes();
                    form.Show();
                    // Location and width are set after Show, so whatever position showing applies
                    // cannot overwrite them. Closing the form is what must store both.
                    form.Location = new System.Drawing.Point(123, 45);
                    ((ListView)Field(form, "m_listEntries")).Columns[0].Width = 150;
                    form.Close();
                }

                using (var form = new QuickNotesForm())
                {
                    form.QuickNotes = Notes();
                    form.Show();
                    // A second form, shown after the first was closed, must come back to the
                    // stored place and column width.
                    Assert.Equal(new System.Drawing.Point(123, 45), form.Location);
                    Assert.Equal(150, ((ListView)Field(form, "m_listEntries")).Columns[0].Width);
                }
            }
            finally
            {
                ForgetWindowPlace();
                if (!hadKey)
                    Microsoft.Win32.Registry.CurrentUser.DeleteSubKey(@"Software\VELTEVAN\QuickNotes", false);
            }
        }

        [Fact]
        public void AddFormRefusesKeyInUseAndAddsWithFreeKey()
        {
            string folder = Folder;
            var notes = Notes();
            // A new note: empty label and commands and Keys.None. The command text typed below
            // also ends up as the stored label, as the checks at the end show.
            using (var add = new QuickNotesAddForm(notes, "", "", Keys.None))
            {
                var key = (TextBox)Field(add, "m_textKey");
                ((TextBox)Field(add, "m_textCommand")).Text = "Yours truly";

                // Alt+F4 is rejected as reserved, which the key box shows as "Reserved key".
                add.ProcessKey(Keys.Alt | Keys.F4);
                Assert.Equal("Reserved key", key.Text);

                add.ProcessKey(Keys.Control | Keys.G);
                Assert.EndsWith("(already in use)", key.Text);
                // Add with a key in use shows a box, answered OK here, and must leave the existing
                // Ctrl+G note unchanged.
                Answer("OK");
                Call(add, "butAdd_Click", null, EventArgs.Empty);
                Assert.Equal("Dear Sir,<END>\r\n", notes.Single(n => n.Key == (Keys.Control | Keys.G)).Value.Commands);

                // Ctrl+Y is free, so Add stores the note. The same form stays open and is used
                // again below.
                add.ProcessKey(Keys.Control | Keys.Y);
                Assert.Equal("Ctrl+Y", key.Text);
                Call(add, "butAdd_Click", null, EventArgs.Empty);

                // Return adds too, and is kept from the focused control, which would add again.
                add.Show();
                ((TextBox)Field(add, "m_textCommand")).Text = "Kind regards";
                // 0x100 is WM_KEYDOWN. A true return means the form consumed Return and added the
                // note.
                add.ProcessKey(Keys.Control | Keys.U);
                Message enter = Message.Create(IntPtr.Zero, 0x100, (IntPtr)Keys.Return, IntPtr.Zero);
                Assert.True(add.PreFilterMessage(ref enter));
            }

            // A fresh instance loaded from the folder shows both additions were saved right away,
            // not only held in notes.
            var stored = new QuickNotes();
            stored.RefreshList();
            Assert.Equal("Yours truly", stored.Single(n => n.Key == (Keys.Control | Keys.Y)).Value.Label);
            Assert.Equal("Kind regards", stored.Single(n => n.Key == (Keys.Control | Keys.U)).Value.Label);
        }

        [Fact]
        public void EditKeepsTheNoteUnderItsNewKey()
        {
            string folder = Folder;
            var notes = Notes();
            using (var edit = new QuickNotesAddForm(notes, "Sig", "J. Smith", Keys.F5))
            {
                ((TextBox)Field(edit, "m_textCommand")).Text = "John Smith";
                // Choosing Shift+F6 for the note opened under F5 must move it: F5 becomes unbound
                // and the new commands sit under the new key.
                edit.ProcessKey(Keys.Shift | Keys.F6);
                Call(edit, "butAdd_Click", null, EventArgs.Empty);
            }

            Assert.Equal(Keys.None, notes.GetKeyForKeyString("F5"));
            Assert.Equal("John Smith", notes.Single(n => n.Key == (Keys.Shift | Keys.F6)).Value.Commands);
        }

        [Fact]
        public void DeleteRemovesSelectedNotesAfterConfirmation()
        {
            string folder = Folder;
            var form = new QuickNotesForm();
            form.QuickNotes = Notes();
            form.Show();
            var list = (ListView)Field(form, "m_listEntries");
            // Two of the three items are selected. The confirmation is answered Yes, so exactly
            // one item must remain.
            list.Items[0].Selected = true;
            list.Items[1].Selected = true;

            Answer("Yes");
            Call(form, "m_btnDelete_Click", null, EventArgs.Empty);

            Assert.Single(list.Items);
            form.Dispose();
        }

        [Fact]
        public void ReadOnlyNotesRefuseDelete()
        {
            var form = new QuickNotesForm();
            var notes = Notes();
            // With ReadOnly set, delete shows a box, answered OK, and all three notes must remain.
            notes.ReadOnly = true;
            form.QuickNotes = notes;
            form.Show();
            var list = (ListView)Field(form, "m_listEntries");
            list.Items[0].Selected = true;

            Answer("OK");
            Call(form, "m_btnDelete_Click", null, EventArgs.Empty);

            Assert.Equal(3, notes.Count());
            form.Dispose();
        }

        [Fact]
        public void ExportPutsStyledNotesOnTheClipboard()
        {
            string folder = Folder;
            Directory.CreateDirectory(folder);
            // Export reads QuickNoteStyles.xsl from the settings folder, so it is copied there
            // from the test output folder, overwriting any earlier copy.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuickNoteStyles.xsl"), Path.Combine(folder, "QuickNoteStyles.xsl"), true);
            var form = new QuickNotesForm();
            form.QuickNotes = Notes();

            Call(form, "m_btnExport_Click", null, EventArgs.Empty);

            // The clipboard gets two formats: HTML with one table cell per field, and plain text
            // with label, key and commands padded into fixed-width columns.
            string html = (string)Clipboard.GetDataObject().GetData(DataFormats.Html);
            Assert.Contains("<td>Greeting</td>", html);
            Assert.Contains("<td>Ctrl+G</td>", html);
            Assert.Contains("Sig                        F5        J. Smith", (string)Clipboard.GetDataObject().GetData(DataFormats.Text));
            form.Dispose();
        }
    }
}
