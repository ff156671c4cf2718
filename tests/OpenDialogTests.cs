/*
 * Shows the real OpenDialog over one folder of empty files whose names carry label, start and end,
 * and drives the dialog while it is modal. WhenShown arms a 200 ms WinForms timer before Show is
 * called. The timer's tick reaches the form's private tree, list and button handlers through
 * reflection. The static constructor does the setup: it points the registry at a temporary store
 * when MONO_REGISTRY_PATH is unset, registers the label/date browse plugin, sets the saved Order
 * to 1, writes the recordings, and sets a settings location only if none is stored. The tests then
 * check what Show and ShowForPlayer return: the chosen files, null on Cancel, or a folder, label,
 * type and day range instead of files.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using VELTEVAN.Forms.Open;
using VELTEVAN.Interop.FoundationObjectInterfaces;
using Xunit;

namespace VELTEVAN.Tests
{
    /// <summary>
    /// The open dialog (003) over one search folder of recordings made here, browsed through the
    /// stand-in LabelDateBrowse. The dialog is driven from a timer while it is shown, as a user
    /// would: expand, select, Open or Cancel.
    /// </summary>
    public class OpenDialogTests
    {
        /// <summary>
        /// A unique folder per run keeps files from other runs out of the dialog's tree.
        /// </summary>
        static readonly string s_root = Path.Combine(Path.GetTempPath(), "opentests-" + Guid.NewGuid().ToString("N"));
        static readonly string s_folder = Path.Combine(s_root, "Recordings");

        static OpenDialogTests()
        {
            // Set only when absent, so a store already chosen by another test class is kept for
            // the whole process.
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(s_root, "registry"));
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\VELTEVAN\Navigator\BrowsePlugins"))
                key.SetValue("VELTEVAN.MeldaLix.LabelDateBrowse", "VELTEVAN.MeldaLix.LabelDateBrowse");
            // The dialog's settings live under HKCU: date first, whatever an earlier run kept.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\VELTEVAN\Forms\Open"))
                key.SetValue("Order", 1);

            Directory.CreateDirectory(s_folder);
            // Meeting has two wav sessions on day 10 and two trm sessions, one on each side of
            // midnight between days 11 and 12; Court1 has one wav on day 11. The seconds only set
            // the end time in the file name.
            Record("Meeting", new DateTime(2026, 12, 10, 9, 0, 0), 1800, "wav");
            Record("Meeting", new DateTime(2026, 12, 10, 14, 0, 0), 600, "wav");
            Record("Meeting", new DateTime(2026, 12, 11, 23, 50, 0), 598, "trm");
            Record("Meeting", new DateTime(2026, 12, 12, 0, 1, 0), 900, "trm");
            Record("Court1", new DateTime(2026, 12, 11, 10, 0, 0), 3600, "wav");

            // The navigator's folder lists need a settings folder; the dialog is given its repository.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\VELTEVAN"))
                if (string.IsNullOrEmpty((string)key.GetValue("GlobalSettingsLocation")))
                    key.SetValue("GlobalSettingsLocation", s_root);
        }

        /// <summary>A recording as the stand-in reads it: LABEL_START_END.TYPE.</summary>
        static void Record(string label, DateTime start, int seconds, string type)
        {
            // For example, Meeting starting at 09:00 for 1800 seconds gives
            // Meeting_<day>-090000_<day>-093000.wav.
            File.WriteAllText(Path.Combine(s_folder, label + "_" + start.ToString("yyyyMMdd-HHmmss") + "_" + start.AddSeconds(seconds).ToString("yyyyMMdd-HHmmss") + "." + type), "");
        }

        static T Field<T>(object o, string name)
        {
            // Reads a private instance field by name; a wrong name makes GetField return null and
            // the call fail with a NullReferenceException.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void Call(object o, string name)
        {
            // Invokes a private click handler directly with a null sender and empty args, as a
            // button press would.
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Once the dialog shows: expands the folder, then each node named in path (selecting the
        /// last), selects the list row with that text (or none) and clicks the button.
        /// </summary>
        static void WhenShown(OpenDialog dialog, string button, string row, params string[] path)
        {
            // The form is taken before Show so the timer can be armed ahead of the modal loop.
            // Show blocks the test thread, and the tick then runs inside that loop.
            Form form = Field<Form>(dialog, "m_dlg");
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                // Stopped first so the tick runs only once, even if its work takes longer than the
                // interval.
                timer.Stop();
                TreeView tree = Field<TreeView>(form, "m_tree");
                ListView list = Field<ListView>(form, "m_list");
                // Nodes[0] is the tree's root and its first child is the search folder. Each path
                // step expands the current node before searching its children, and First throws if
                // a name is not there.
                TreeNode node = tree.Nodes[0].Nodes[0];
                foreach (string text in path)
                {
                    node.Expand();
                    node = node.Nodes.Cast<TreeNode>().First(n => n.Text == text);
                }
                // The list row is looked up only after the node is selected, since the rows shown
                // belong to the selected node.
                tree.SelectedNode = node;
                if (row != null)
                    list.Items.Cast<ListViewItem>().First(i => i.Text == row).Selected = true;
                Call(form, button);
            };
            timer.Start();
        }

        static OpenDialog Dialog()
        {
            OpenDialog dialog = new OpenDialog();
            dialog.SetRepository(s_folder);
            return dialog;
        }

        static string Day(int day)
        {
            // Day names use the current culture's long date format, the same text the tree shows,
            // so this works on any locale.
            return new DateTime(2026, 12, day).ToLongDateString();
        }

        [Fact]
        public void OpenReturnsTheChosenRecording()
        {
            OpenDialog dialog = Dialog();
            WhenShown(dialog, "m_butOpen_Click", "audio (.wav)", Day(11), "Court1");

            ITREContentFile[] files = dialog.Show();

            // StartTime is a file time, and FromFileTime turns it back into local time, giving the
            // 10:00 start written in the file name.
            Assert.Equal(new[] { "Court1 audio " + new DateTime(2026, 12, 11, 10, 0, 0) }, files.Select(f => f.Label + " " + f.ContentType + " " + DateTime.FromFileTime(f.StartTime)));
        }

        [Fact]
        public void CancelReturnsNothing()
        {
            OpenDialog dialog = Dialog();
            WhenShown(dialog, "m_butCancel_Click", null, Day(10), "Meeting");

            // Cancel gives null, not an empty array.
            Assert.Null(dialog.Show());
        }

        [Fact]
        public void PlayerGetsTheDaysSessionsOfTheChosenType()
        {
            OpenDialog dialog = Dialog();
            WhenShown(dialog, "m_butOpen_Click", "audio (.wav)", Day(10), "Meeting");

            ITREContentFile[] files;
            ITRERepositoryDirector director;
            string label, type;
            DateTime start, end;
            // ShowForPlayer returns true on Open. For day 10 the two wav sessions come back as
            // files in no fixed order, hence the sort by hour.
            Assert.True(dialog.ShowForPlayer(false, out files, out director, out label, out type, out start, out end));

            Assert.Equal(new[] { 9, 14 }, files.Select(f => DateTime.FromFileTime(f.StartTime).Hour).OrderBy(h => h));
        }

        [Fact]
        public void PlayerGetsATimeWindowForSessionsCrossingMidnight()
        {
            OpenDialog dialog = Dialog();
            WhenShown(dialog, "m_butOpen_Click", "trm (.trm)", Day(11), "Meeting");

            ITREContentFile[] files;
            ITRERepositoryDirector director;
            string label, type;
            DateTime start, end;
            Assert.True(dialog.ShowForPlayer(false, out files, out director, out label, out type, out start, out end));

            // For the trm sessions that cross midnight, no files are returned. Instead the
            // director, label, type and a window from the start of day 11 to the end of day 12
            // describe them.
            Assert.Null(files);
            Assert.Equal(new object[] { s_folder, "Meeting", "trm", new DateTime(2026, 12, 11), new DateTime(2026, 12, 13) },
                new object[] { director.Descriptor, label, type, start, end });
        }

        [Fact]
        public void ReusedDialogReturnsOnlyTheNewChoiceAndLeavesPlayerMode()
        {
            OpenDialog dialog = Dialog();
            WhenShown(dialog, "m_butOpen_Click", "trm (.trm)", Day(11), "Meeting");
            ITREContentFile[] files;
            ITRERepositoryDirector director;
            string label, type;
            DateTime start, end;
            // The same dialog is shown three times, and each later plain Show must return only its
            // own choice, not the earlier player-mode result. The day 12 trm session must also
            // come back as a file this time.
            dialog.ShowForPlayer(false, out files, out director, out label, out type, out start, out end);

            WhenShown(dialog, "m_butOpen_Click", "audio (.wav)", Day(11), "Court1");
            Assert.Equal(new[] { "Court1" }, dialog.Show().Select(f => f.Label));

            WhenShown(dialog, "m_butOpen_Click", "trm (.trm)", Day(12), "Meeting");
            Assert.Equal(new[] { new DateTime(2026, 12, 12, 0, 1, 0) }, dialog.Show().Select(f => DateTime.FromFileTime(f.StartTime)));
        }

        [Fact]
        public void OrderIsKeptAndPutsLabelsFirst()
        {
            OpenDialog dialog = Dialog();
            Form form = Field<Form>(dialog, "m_dlg");
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                timer.Stop();
                // One click on the order button flips the stored Order from 1 to 0, and with 0 the
                // tree lists labels before days.
                Call(form, "m_butOrder_Click");
                Call(form, "m_butCancel_Click");
            };
            timer.Start();
            dialog.Show();
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\VELTEVAN\Forms\Open"))
                    Assert.Equal(0, key.GetValue("Order"));

                OpenDialog again = Dialog();
                // With labels first, the path runs label then day.
                WhenShown(again, "m_butOpen_Click", "audio (.wav)", "Court1", Day(11));
                Assert.Equal(new[] { "Court1" }, again.Show().Select(f => f.Label));
            }
            finally
            {
                // Restored whatever the assertions did, since the other tests walk day then label
                // and need Order 1.
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\VELTEVAN\Forms\Open"))
                    key.SetValue("Order", 1);
            }
        }

        [Fact]
        public void FoldersAreInsertedByPriority()
        {
            // A dialog that was never shown is enough here, because InsertRepositoryItem adds
            // folder nodes straight under the tree's root.
            Form form = Field<Form>(new OpenDialog(), "m_dlg");
            MethodInfo insert = form.GetType().GetMethod("InsertRepositoryItem", BindingFlags.NonPublic | BindingFlags.Instance);

            insert.Invoke(form, new object[] { new VELTEVAN.MeldaLix.SearchFolders.SearchFolder(s_folder, "First", 1) });
            insert.Invoke(form, new object[] { new VELTEVAN.MeldaLix.SearchFolders.SearchFolder(s_root, "Second", 2) });

            // The dialog puts the higher number first.
            Assert.Equal(new[] { "Second", "First" }, Field<TreeView>(form, "m_tree").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
        }
    }
}
