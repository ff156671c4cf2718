/*
 * Runs RepositoryManager searches end to end over two folders of empty recording files listed in
 * the machine search folder file. It checks the order of events, cancellation, and refusal when no
 * search plugin is registered. The constructor first builds a SearchFoldersTests instance to lay
 * the shared settings and system list, then overwrites the machine file and registers the
 * label/date plugin, so every test starts from the same lists. Run attaches handlers to the
 * manager's three events and records what they report. Tests wait on its Completed event for up to
 * ten seconds, since completion can come after StartSearch has returned.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
using VELTEVAN.Interop.FoundationObjectInterfaces;
using VELTEVAN.MeldaLix.Navigator;
using VELTEVAN.MeldaLix.QueryObjects;
using Xunit;

namespace VELTEVAN.Tests
{
    /// <summary>
    /// Shares the search folder lists of SearchFoldersTests: two folders of recordings in the
    /// machine list, the label/date plugin registered.
    /// </summary>
    [Collection("SearchFolders")]
    public class NavigatorTests
    {
        /// <summary>
        /// The trailing separator stays in the descriptors written to the machine file, and the
        /// file paths below are built by plain concatenation onto it.
        /// </summary>
        static readonly string Court = Path.Combine(SearchFoldersTests.Root, "nav-court") + Path.DirectorySeparatorChar;
        static readonly string Archive = Path.Combine(SearchFoldersTests.Root, "nav-archive") + Path.DirectorySeparatorChar;

        public NavigatorTests()
        {
            new SearchFoldersTests();   // the system list and settings the search folder tests lay
            // The file names follow the label_start_end pattern. notes.txt does not follow it, and
            // Archive holds a Court 1 recording that starts a day earlier than Court's.
            foreach (string file in new[] {
                Court + "Court 1_20261213-090000_20261213-093000.wav", Court + "Court 2_20261213-090000_20261213-100000.wav",
                Court + "notes.txt", Archive + "Court 1_20261212-140000_20261212-150000.mp4" })
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, "");
            }
            Directory.CreateDirectory(Path.Combine(SearchFoldersTests.Root, "archive"));   // the system list's folder
            Directory.CreateDirectory(Path.GetDirectoryName(SearchFoldersTests.MachineFile));
            File.WriteAllText(SearchFoldersTests.MachineFile, "<SearchFolders><SearchFolder DisplayName=\"Court\" Descriptor=\"" + Court
                + "\" Priority=\"1\" /><SearchFolder DisplayName=\"Archive\" Descriptor=\"" + Archive + "\" Priority=\"2\" /></SearchFolders>");
            // This runs again for every test because one test removes the plugin.
            new SearchPluginConfigurator().AddPlugin("VELTEVAN.MeldaLix.LabelDateBrowse", "Label and date");
        }

        class Run
        {
            public int Begun;
            public List<string> Files = new List<string>();
            /// <summary>
            /// Code stays at -1 until SearchCompleted fires, so a search that never completes
            /// cannot pass as code 0.
            /// </summary>
            public int Code = -1;
            public ManualResetEvent Completed = new ManualResetEvent(false);

            public Run(RepositoryManager manager, bool stopAtFirst)
            {
                manager.SearchBegun += id => Begun++;
                manager.SearchResultFound += (id, result) =>
                {
                    Files.Add(Path.GetFileName((string)result.SearchID));
                    if (stopAtFirst)
                    {
                        // Stopping inside the first result handler means the search ends with one
                        // file and the stopped completion code.
                        manager.StopSearch(id);
                    }
                };
                manager.SearchCompleted += (id, code, message) => { Code = code; Completed.Set(); };
            }
        }

        [Fact]
        public void SearchByLabelOverAllFoldersRaisesTheEvents()
        {
            RepositoryManager manager = new RepositoryManager();
            Run run = new Run(manager, false);
            manager.StartSearch(7, new Query { Label = "court 1" });

            Assert.True(run.Completed.WaitOne(10000));
            Assert.Equal(0, run.Code);
            Assert.Equal(1, run.Begun);
            // The lower-case label still finds the Court 1 files, and the Court file comes first
            // even though the Archive one starts earlier. So results follow folder priority 1 then
            // 2, not start time.
            Assert.Equal(new[] { "Court 1_20261213-090000_20261213-093000.wav", "Court 1_20261212-140000_20261212-150000.mp4" }, run.Files);

            // A first folder that no plugin searches is passed over.
            File.WriteAllText(SearchFoldersTests.SystemFile, "<SearchFolders><SearchFolder DisplayName=\"Remote\" Descriptor=\"ftp://recorder/court2\" Priority=\"1\" /></SearchFolders>");
            // A fresh manager and Run are used so events from the earlier search are not counted
            // again.
            manager = new RepositoryManager();
            run = new Run(manager, false);
            manager.StartSearch(8, new Query { Label = "court 1" });
            Assert.True(run.Completed.WaitOne(10000));
            Assert.Equal(2, run.Files.Count);
        }

        [Fact]
        public void StopSearchCompletesAsCanceled()
        {
            RepositoryManager manager = new RepositoryManager();
            Run run = new Run(manager, true);
            manager.StartSearch(1, new Query());

            Assert.True(run.Completed.WaitOne(10000));
            // The stopped search completes with a non-zero code, unlike the 0 of the search that
            // ran to its end.
            Assert.Equal(unchecked((int)0xE097A004), run.Code);
            Assert.Single(run.Files);
        }

        [Fact]
        public void QueryWithoutAPluginIsRefusedAfterOtherQueries()
        {
            RepositoryManager manager = new RepositoryManager();
            Run run = new Run(manager, false);
            manager.StartSearch(1, new Query());
            Assert.True(run.Completed.WaitOne(10000));

            // With the only plugin removed, the next StartSearch on the same manager throws at
            // once instead of raising SearchCompleted.
            new SearchPluginConfigurator().RemovePlugin("VELTEVAN.MeldaLix.LabelDateBrowse");
            VELTEVAN.Error.Exception ex = Assert.Throws<VELTEVAN.Error.Exception>(() => manager.StartSearch(2, new Query()));
            Assert.Equal(unchecked((int)0xE0D2A005), ex.ErrorCode);
        }

        [Fact]
        public void PluginConfiguratorsListTheLabelDatePluginLast()
        {
            SearchPluginConfigurator search = new SearchPluginConfigurator();
            search.AddPlugin("Other.Search", "Other");
            // Other.Search was added after the label/date plugin yet is listed before it, so
            // GetPlugins keeps the label/date plugin last.
            Assert.Equal(new[] { "Other.Search", "VELTEVAN.MeldaLix.LabelDateBrowse" }, search.GetPlugins().Keys.ToArray());
            search.RemovePlugin("Other.Search");
            Assert.Equal(new[] { "VELTEVAN.MeldaLix.LabelDateBrowse" }, search.GetPlugins().Keys.ToArray());
        }
    }
}
