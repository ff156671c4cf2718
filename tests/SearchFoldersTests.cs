/*
 * Tests the search folder manager, its wizard and its form against list files under a fresh
 * temporary folder. A static constructor points the machine registry's GlobalSettingsLocation and
 * the library's Settings at that folder once. Each test then starts with no machine list, no user
 * list and a system list holding one read-only Archive folder. Managers are created through
 * Interaction.CreateObject by ProgID, and every saved change is checked by reading a second, newly
 * created manager. The wizard and form tests reach private handlers and controls through
 * reflection and answer modal dialogs through FormsTests helpers.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using VELTEVAN.MeldaLix.SearchFolders;
using Xunit;

namespace VELTEVAN.Tests
{
    /// <summary>
    /// The search folder and navigator tests share the lists and show the wizard: they run alone.
    /// </summary>
    [CollectionDefinition("SearchFolders", DisableParallelization = true)]
    public class SearchFoldersCollection
    {
    }

    /// <summary>
    /// The search folder lists live under a temporary folder: the machine list under the registry's
    /// GlobalSettingsLocation, the system and user lists where the settings point.
    /// </summary>
    [Collection("SearchFolders")]
    public class SearchFoldersTests
    {
        /// <summary>
        /// A new GUID per run, so separate runs never share list files.
        /// </summary>
        internal static readonly string Root = Path.Combine(Path.GetTempPath(), "veltevan-searchfolders-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Where the machine list is saved once GlobalSettingsLocation points at Root; the tests
        /// delete this file and check whether it exists.
        /// </summary>
        internal static readonly string MachineFile = Path.Combine(Root, "VELTEVANSettings", "VELTEVAN", "Navigator", "SearchFolders.xml");
        internal static readonly string SystemFile = Path.Combine(Root, "system.xml");
        static readonly string UserFile = Path.Combine(Root, "user.xml");

        static SearchFoldersTests()
        {
            // Set only when unset, so a registry path chosen by the environment, or by another
            // test class that ran first in this process, is kept, and the writes below go wherever
            // it points.
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            {
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
            }
            Directory.CreateDirectory(Root);
            // The machine key that holds GlobalSettingsLocation; setting it to Root puts the
            // machine list at MachineFile.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\VELTEVAN"))
            {
                key.SetValue("GlobalSettingsLocation", Root);
            }
            // The Settings class is found by name through reflection, and its Default instance is
            // changed so the system and user lists come from Root.
            Type settings = typeof(SearchFolderManager).Assembly.GetType("VELTEVAN.MeldaLix.SearchFolders.Properties.Settings");
            object instance = settings.GetProperty("Default").GetValue(null);
            settings.GetProperty("SystemFoldersFile").SetValue(instance, SystemFile);
            settings.GetProperty("UserFoldersFile").SetValue(instance, UserFile);
        }

        public SearchFoldersTests()
        {
            // File.Delete does nothing when a file is missing, so the first test starts in the
            // same state as the later ones.
            File.Delete(MachineFile);
            File.Delete(UserFile);
            // Rewritten before every test so each one sees exactly one system folder, Archive at
            // priority 1, whatever the previous test did.
            File.WriteAllText(SystemFile, "<SearchFolders><SearchFolder DisplayName=\"Archive\" Descriptor=\"" + Dir("archive") + "\" Priority=\"1\" /></SearchFolders>");
        }

        static string Dir(string name)
        {
            // The trailing separator is part of every descriptor the tests store and compare, for
            // example Root/court1/.
            return Path.Combine(Root, name) + Path.DirectorySeparatorChar;
        }

        static ITRESearchFolderManager NewManager()
        {
            // As the navigator and the open dialog create it.
            return (ITRESearchFolderManager)Microsoft.VisualBasic.Interaction.CreateObject("VELTEVAN.MeldaLix.SearchFolderManager");
        }

        static string[] Names(ITRESearchFolderManager manager)
        {
            // Display names in the order the manager returns them.
            return manager.GetSearchFolders().Select(f => f.DisplayName).ToArray();
        }

        [Fact]
        public void ManagerListsTheLevelsAndKeepsTheMachineListWithItsDirectors()
        {
            // A user list with one folder, written before the manager is created.
            File.WriteAllText(UserFile, "<SearchFolders><SearchFolder DisplayName=\"Mine\" Descriptor=\"" + Dir("mine") + "\" Priority=\"1\" /></SearchFolders>");
            ITRESearchFolderManager manager = NewManager();
            // Passed -1 as the priority; the order asserted below shows both folders after
            // Archive, in the order they were added.
            manager.AddSearchFolder("Court 1", Dir("court1"), -1);
            manager.AddSearchFolder("Remote", "ftp://recorder/court2", -1);
            manager.SaveSearchFolders();

            // A second manager sees only what was saved.
            ITRESearchFolder[] folders = NewManager().GetSearchFolders();
            // System level first, then machine, then user.
            Assert.Equal(new[] { "Archive", "Court 1", "Remote", "Mine" }, folders.Select(f => f.DisplayName).ToArray());
            // Only the system-level Archive is read-only.
            Assert.Equal(new[] { true, false, false, false }, folders.Select(f => f.ReadOnly).ToArray());
            // The RepositoryDirector carries the same descriptor whether it is a local path or an
            // ftp URL.
            Assert.Equal(Dir("court1"), folders[1].RepositoryDirector.Descriptor);
            Assert.Equal("ftp://recorder/court2", folders[2].RepositoryDirector.Descriptor);
        }

        [Fact]
        public void EveryClientHearsOfAnAddedFolder()
        {
            // Cast to the class to attach to its SearchFolderAdded event.
            SearchFolderManager manager = (SearchFolderManager)NewManager();
            // A ConcurrentBag because the handlers can run on other threads; it keeps no order, so
            // the results are sorted before comparing.
            ConcurrentBag<string> heard = new ConcurrentBag<string>();
            manager.SearchFolderAdded += folder => heard.Add("first " + folder.DisplayName);
            manager.SearchFolderAdded += folder => heard.Add("second " + folder.DisplayName);
            manager.AddSearchFolder("Court 1", Dir("court1"), -1);

            // Up to 50 rounds of 100 ms, about five seconds, for both handlers to be heard.
            for (int i = 0; i < 50 && heard.Count < 2; i++) Thread.Sleep(100);
            Assert.Equal(new[] { "first Court 1", "second Court 1" }, heard.OrderBy(h => h));
        }

        [Theory]
        [InlineData("court1", true)]
        [InlineData("Court1", true)]
        [InlineData("court10", false)]
        [InlineData("archive/old", true)]
        public void AddRefusesAPathInUseOrInsideOne(string name, bool used)
        {
            ITRESearchFolderManager manager = NewManager();
            manager.AddSearchFolder("Court 1", Dir("court1"), -1);
            // A folder with an empty path. The court10 case shows that it does not make every path
            // count as in use.
            manager.CreateSearchFolder();   // the wizard's new folder, its path still empty

            if (used)
            {
                // court1 and Court1 match the existing folder regardless of case, and archive/old
                // lies inside the system Archive folder; each must throw.
                ExternalException ex = Assert.ThrowsAny<ExternalException>(() => manager.AddSearchFolder("New", Path.Combine(Root, name), -1));
                // unchecked lets the hex constant, which is above int.MaxValue, compare as the
                // signed int that ErrorCode returns.
                Assert.Equal(unchecked((int)0xE0DEA004), ex.ErrorCode);
                Assert.False(string.IsNullOrEmpty(ex.Message));
            }
            else
            {
                // court10 starts with court1 but is a different folder, so it is accepted.
                manager.AddSearchFolder("New", Path.Combine(Root, name), -1);
                Assert.Contains("New", Names(manager));
            }
        }

        [Fact]
        public void ReadOnlyFolderRefusesEdits()
        {
            // Index 0 is the system Archive folder.
            ITRESearchFolder archive = NewManager().GetSearchFolders()[0];
            ExternalException ex = Assert.ThrowsAny<ExternalException>(() => archive.DisplayName = "Renamed");
            Assert.Equal(unchecked((int)0xE0DEA003), ex.ErrorCode);
            // The message names the property that was refused.
            Assert.Contains("DisplayName", ex.Message);
            Assert.ThrowsAny<ExternalException>(() => archive.Descriptor = Dir("elsewhere"));
            // The refused set leaves the name unchanged.
            Assert.Equal("Archive", archive.DisplayName);
        }

        [Fact]
        public void MoveReordersAndRenumbersTheMachineList()
        {
            ITRESearchFolderManager manager = NewManager();
            manager.AddSearchFolder("A", Dir("a"), 5);
            manager.AddSearchFolder("B", Dir("b"), 9);
            ITRESearchFolder c = manager.AddSearchFolder("C", Dir("c"), -1);
            // Moving by -1 takes C up one place, ahead of B.
            manager.MoveFolder(c, -1);
            manager.SaveSearchFolders();

            ITRESearchFolder[] folders = NewManager().GetSearchFolders();
            Assert.Equal(new[] { "Archive", "A", "C", "B" }, folders.Select(f => f.DisplayName).ToArray());
            // After saving, the machine folders are renumbered 1, 2, 3 in their new order,
            // whatever priorities they were added with.
            Assert.Equal(new[] { 1, 2, 3 }, folders.Skip(1).Select(f => f.Priority).ToArray());
        }

        /// <summary>
        /// Reads a private instance field by name; with a wrong name GetField returns null and this
        /// call throws.
        /// </summary>
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        static void Click(SearchFolderWizard wizard, string handler)
        {
            // Calls a private handler as its control would, with the wizard as sender, then lets
            // pending window messages run before the test looks at the next page.
            typeof(SearchFolderWizard).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(wizard, new object[] { wizard, EventArgs.Empty });
            Application.DoEvents();
        }

        static Control Page(SearchFolderWizard wizard)
        {
            // The wizard's pages are controls whose type names start with PanelFolder; exactly one
            // must be visible, or Single throws.
            return wizard.Controls.Cast<Control>().Single(c => c.Visible && c.GetType().Name.StartsWith("PanelFolder"));
        }

        /// <summary>From the path page on: names the folder and finishes.</summary>
        static void Finish(SearchFolderWizard wizard, string name)
        {
            // Leaves the path page; the page shown next holds textBox_name.
            Click(wizard, "button_next_Click");
            Field<TextBox>(Page(wizard), "textBox_name").Text = name;
            // Moves past the name page.
            Click(wizard, "button_next_Click");
            Click(wizard, "button_next_Click");   // Finish
        }

        [Theory]
        [InlineData("radioButton1", "wizard", "wizard/")]
        [InlineData("radioButton2", "FTP://recorder/court3", "FTP://recorder/court3")]
        public void WizardFinishAddsTheFolderAndSavesIt(string typeButton, string path, string descriptor)
        {
            ITRESearchFolderManager manager = NewManager();
            // The wizard gets the manager it adds to; its constructor is passed null.
            SearchFolderWizard wizard = new SearchFolderWizard(null) { SearchFolderManager = manager };
            wizard.Show();
            // On the first page the radio button picks the folder type: the inline data pairs
            // radioButton1 with a local folder and radioButton2 with an FTP address.
            Field<RadioButton>(Page(wizard), typeButton).Checked = true;
            // The path page shows the folder's path; the page checks it on Next.
            wizard.SearchFolder.Descriptor = path.StartsWith("FTP") ? path : Path.Combine(Root, path);
            // Goes from the type page to the path page.
            Click(wizard, "button_next_Click");
            Finish(wizard, "Court 3");

            Assert.Equal(DialogResult.OK, wizard.DialogResult);
            ITRESearchFolder added = NewManager().GetSearchFolders().Single(f => f.DisplayName == "Court 3");
            // A local path is stored with a trailing separator, for example Root/wizard/, while an
            // FTP address is kept exactly as typed.
            Assert.Equal(path.StartsWith("FTP") ? descriptor : Path.Combine(Root, descriptor), added.Descriptor);
        }

        [Fact]
        public void FormListsTheLevelsAndLeavesEachChangeSavedAsShown()
        {
            File.WriteAllText(UserFile, "<SearchFolders><SearchFolder DisplayName=\"Mine\" Descriptor=\"" + Dir("mine") + "\" Priority=\"1\" /></SearchFolders>");
            ITRESearchFolderManager manager = NewManager();
            manager.AddSearchFolder("Court 1", Dir("court1"), -1);
            manager.SaveSearchFolders();

            FormsTests.Sta(() =>
            {
                using (SearchFoldersForm form = new SearchFoldersForm())
                {
                    form.Show();
                    ListView list = Field<ListView>(form, "listView_SearchFolders");
                    // Clicks a button if one is given. It then checks that the list shows the
                    // expected names and that each row's name and descriptor match what a fresh
                    // manager reads, so every change must already have been saved.
                    Action<string, string[]> act = (button, names) =>
                    {
                        if (button != null)
                        {
                            Field<Button>(form, button).PerformClick();
                        }
                        ListViewItem[] items = list.Items.Cast<ListViewItem>().ToArray();
                        Assert.Equal(names, items.Select(i => i.Text));
                        Assert.Equal(NewManager().GetSearchFolders().Select(f => f.DisplayName + " " + f.Descriptor), items.Select(i => i.Text + " " + i.SubItems[1].Text));
                    };
                    act(null, new[] { "Archive", "Court 1", "Mine" });
                    // Only the read-only Archive row is drawn gray.
                    Assert.Equal(new[] { true, false, false }, list.Items.Cast<ListViewItem>().Select(i => i.ForeColor == Color.Gray));

                    // New opens the wizard modally, and the second delegate fills it in while it
                    // shows; the list then has Court 3 between Court 1 and Mine.
                    FormsTests.WithModal<SearchFolderWizard>(() => act("button_New", new[] { "Archive", "Court 1", "Court 3", "Mine" }), dialog =>
                    {
                        SearchFolderWizard wizard = (SearchFolderWizard)dialog;
                        Field<RadioButton>(Page(wizard), "radioButton1").Checked = true;
                        wizard.SearchFolder.Descriptor = Path.Combine(Root, "court3");
                        Click(wizard, "button_next_Click");
                        Finish(wizard, "Court 3");
                    });
                    // Edit opens the wizard for Court 3, and only the name changes, to Court 4.
                    FormsTests.WithModal<SearchFolderWizard>(() => act("button_Edit", new[] { "Archive", "Court 1", "Court 4", "Mine" }), wizard => Finish((SearchFolderWizard)wizard, "Court 4"));
                    // Up and down swap Court 4 with Court 1 and back, while Archive and Mine keep
                    // their places.
                    act("button_PriorityUp", new[] { "Archive", "Court 4", "Court 1", "Mine" });
                    act("button_PriorityDown", new[] { "Archive", "Court 1", "Court 4", "Mine" });
                    // Court 1 is selected for Delete, and the confirmation box is answered Yes.
                    list.Items[1].Selected = true;
                    FormsTests.WithModal<Form>(() => act("button_Delete", new[] { "Archive", "Court 4", "Mine" }), box => box.DialogResult = DialogResult.Yes);
                }
            });
        }

        [Fact]
        public void WizardCancelLeavesNothingBehind()
        {
            // Through the wizard's handlers: Mono checks every page of a shown form when it closes.
            ITRESearchFolderManager manager = NewManager();
            SearchFolderWizard wizard = new SearchFolderWizard(null) { SearchFolderManager = manager };
            // The Load handler is called instead of Show; afterwards the manager holds the
            // wizard's new folder as well as Archive.
            Click(wizard, "SearchFolderWizard_Load");
            Assert.Equal(2, manager.GetSearchFolders().Length);
            // The closing handler, run as for a user close, takes that folder out again and writes
            // no machine list.
            typeof(SearchFolderWizard).GetMethod("SearchFolderWizard_FormClosing", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(wizard, new object[] { wizard, new FormClosingEventArgs(CloseReason.UserClosing, false) });

            Assert.Equal(new[] { "Archive" }, Names(manager));
            Assert.False(File.Exists(MachineFile));
        }
    }
}
