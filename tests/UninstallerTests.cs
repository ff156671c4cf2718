/*
 * Drives the uninstaller end to end: each test seeds a per-test directory tree that Mono reads as
 * its registry, runs the program as a child process with a generated config, and then checks which
 * key directories, folders and printed command lines remain. Set and KeyDir build the on-disk
 * registry layout that Exists and Get read back. Run prepares the program folder, config and
 * process environment. Skip produces config entries that turn steps off. Each test instance owns a
 * unique root under the temp path, removed in Dispose, so runs never share registry state.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace VELTEVAN.Tests
{
    /// <summary>
    /// Runs UnifiedUninstaller.exe as its own process, each run on a fresh Mono file registry
    /// (MONO_REGISTRY_PATH) and temp folders, with the WindowsTools stand-ins on PATH.
    /// </summary>
    public class UninstallerTests : IDisposable
    {
        /// <summary>
        /// Parent key of every product entry; tests check which of its subkeys survive a run.
        /// </summary>
        const string UninstallKey = @"Software\Microsoft\Windows\CurrentVersion\Uninstall";
        /// <summary>
        /// xUnit creates a new instance for each test case, so each case gets its own root holding
        /// the registry, the app copy and any settings folders.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "uu-" + Guid.NewGuid().ToString("N"));
        string Reg => Path.Combine(root, "reg");

        /// <summary>
        /// Cleanup errors are swallowed so a locked or already removed folder cannot fail a test
        /// that passed.
        /// </summary>
        public void Dispose() { try { Directory.Delete(root, true); } catch { } }

        /// <summary>
        /// A key is a directory holding values.xml with one string value; a second Set on the same
        /// key overwrites the file, so each key holds only the last value written.
        /// </summary>
        void Set(string hive, string key, string name, string value)
        {
            var dir = KeyDir(hive, key);
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "values.xml"),
                new XElement("values", new XElement("value", new XAttribute("name", name), new XAttribute("type", "string"), value)).ToString());
        }

        /// <summary>
        /// Example: ("LocalMachine", @"Software\VELTEVAN") maps to
        /// reg/LocalMachine/software/veltevan; lowercasing lets Exists and Get find keys whatever
        /// case the program used.
        /// </summary>
        string KeyDir(string hive, string key) => Path.Combine(Reg, hive, key.ToLowerInvariant().Replace('\\', '/'));

        /// <summary>
        /// A key counts as present while its directory exists, so removal checks pass only if the
        /// program deletes the directory.
        /// </summary>
        bool Exists(string hive, string key) => Directory.Exists(KeyDir(hive, key));

        /// <summary>
        /// Reads a LocalMachine value; Single throws if the name is absent or repeated, which fails
        /// the test.
        /// </summary>
        string Get(string key, string name) =>
            XDocument.Load(Path.Combine(KeyDir("LocalMachine", key), "values.xml")).Root.Elements("value")
                .Single(v => (string)v.Attribute("name") == name).Value;

        /// <summary>
        /// Copies the program to a temp folder with its settings in an .exe.config and runs it there; a given
        /// answer is pressed in its shown windows, as a user does, until it ends.
        /// </summary>
        string Run(string args, string settings = "", string answer = null)
        {
            // CodeBase gives the folder the test assembly was loaded from, where the built
            // executable and its dependencies sit.
            var from = Path.GetDirectoryName(new Uri(typeof(UnifiedUninstaller.Form1).Assembly.CodeBase).LocalPath);
            var app = Directory.CreateDirectory(Path.Combine(root, "app")).FullName;
            // Only the executable and System.*.dll files are copied; /install is expected to
            // record this copied path as UninstallString.
            foreach (var f in Directory.GetFiles(from, "System.*.dll").Concat(new[] { Path.Combine(from, "UnifiedUninstaller.exe") }))
                File.Copy(f, Path.Combine(app, Path.GetFileName(f)), true);
            // Declares the applicationSettings section for the program's Settings class and embeds
            // the given fragment; with the default empty fragment every setting keeps its built-in
            // default.
            File.WriteAllText(Path.Combine(app, "UnifiedUninstaller.exe.config"),
                "<configuration><configSections><sectionGroup name=\"applicationSettings\" type=\"System.Configuration.ApplicationSettingsGroup, System\">" +
                "<section name=\"UnifiedUninstaller.Properties.Settings\" type=\"System.Configuration.ClientSettingsSection, System\" /></sectionGroup></configSections>" +
                "<applicationSettings><UnifiedUninstaller.Properties.Settings>" + settings + "</UnifiedUninstaller.Properties.Settings></applicationSettings></configuration>");

            var stubs = from;
            // Walks up parent folders until one holds stubs/WindowsTools; if none does,
            // GetDirectoryName eventually returns null and Path.Combine throws.
            while (!Directory.Exists(Path.Combine(stubs, "stubs", "WindowsTools")))
                stubs = Path.GetDirectoryName(stubs);
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(app, "UnifiedUninstaller.exe") + "\" " + args)
            {
                UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = root
            };
            psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = Reg;
            // Prepending puts these tools ahead of same-named commands; ':' is the Unix PATH
            // separator used under Mono.
            psi.EnvironmentVariables["PATH"] = Path.Combine(stubs, "stubs", "WindowsTools") + ":" + psi.EnvironmentVariables["PATH"];
            using (var p = Process.Start(psi))
            {
                // Reading asynchronously keeps the child from blocking on a full output pipe while
                // the loop below waits.
                var output = p.StandardOutput.ReadToEndAsync();
                // With an answer, it presses every 300 ms for up to 100 tries (about 30 s) until
                // exit; with none, nothing is pressed.
                for (int i = 0; answer != null && i < 100 && !p.WaitForExit(300); i++)
                    TippeeTests.X11.Press("VELTEVAN Uninstaller", answer);
                // Up to 60 s more for exit, then a nonzero exit code also fails the test.
                Assert.True(p.WaitForExit(60000));
                Assert.Equal(0, p.ExitCode);
                return output.Result;
            }
        }

        /// <summary>
        /// Example: Skip("SkipRemoveFolders") yields that setting with value True.
        /// </summary>
        static string Skip(string name) => "<setting name=\"" + name + "\" serializeAs=\"String\"><value>True</value></setting>";

        [Theory]
        [InlineData("VELTEVAN Log Notes", "VELTEVAN Gold 6.0 - Annotation Suite")]
        [InlineData("velteVAN monitor", "VELTEVAN Gold 6.0 - Monitoring Suite")]
        [InlineData(null, "VELTEVAN Gold 6.0 - Playback")]
        public void InstallReplacesProductEntriesWithTheUnifiedOne(string product, string displayName)
        {
            // In the null case no Product value exists and the expected name is the Playback one.
            if (product != null)
                Set("LocalMachine", @"Software\VELTEVAN\Gold", "Product", product);
            Set("LocalMachine", UninstallKey + @"\VELTEVANPlayback", "DisplayName", "Playback");
            Set("LocalMachine", UninstallKey + @"\OtherVendorApp", "DisplayName", "Other");

            Run("/install");

            // VELTEVAN-prefixed entries are removed while the other vendor's entry stays.
            Assert.False(Exists("LocalMachine", UninstallKey + @"\VELTEVANPlayback"));
            Assert.True(Exists("LocalMachine", UninstallKey + @"\OtherVendorApp"));
            var unified = UninstallKey + @"\VELTEVANUnifiedUninstaller";
            Assert.Equal(displayName, Get(unified, "DisplayName"));
            Assert.Equal(Path.Combine(root, "app", "UnifiedUninstaller.exe"), Get(unified, "UninstallString"));
            Assert.Equal("6.0", Get(unified, "DisplayVersion"));
        }

        [Theory]
        [InlineData("/s", null, true)]
        [InlineData("", "y\r", true)]
        [InlineData("", "n", false)]
        public void UninstallRunsEveryStepItsSettingsKeepUnlessTheUserSaysNo(string args, string answer, bool removes)
        {
            Set("LocalMachine", @"Software\VELTEVAN", "GlobalSettingsLocation", "D:");
            Set("LocalMachine", UninstallKey + @"\VELTEVANMonitor", "DisplayName", "Monitor");
            Set("LocalMachine", UninstallKey + @"\OtherVendorApp", "DisplayName", "Other");
            Set("Users", @"S-1-5-21-1\Software\VELTEVAN", "a", "b");
            // GlobalSettingsLocation "D:" is a bare drive; with the working directory at root,
            // "D:/VELTEVANSettings" resolves to this folder inside root.
            var settingsDir = Directory.CreateDirectory(Path.Combine(root, "D:", "VELTEVANSettings")).FullName;
            File.WriteAllText(Path.Combine(settingsDir, "global.xml"), "x");

            // The common application data folder is not a temp folder: that step is skipped here.
            // Without /s the program asks first: Yes (then OK on its closing message) or No.
            var output = Run(args, Skip("SkipRemoveFolders") + Skip("SkipRemoveServices"), answer);

            // The kill and MSI removal are checked by their command lines in the output; MsiExec
            // gets the entry's subkey name plus .msi.
            Assert.Equal(removes, output.Contains("taskkill.exe /f /fi windowtitle ne Setup /im Tippee.exe"));
            Assert.Equal(removes, output.Contains("MsiExec.exe /x VELTEVANMonitor.msi /qn"));
            // SkipRemoveServices keeps any service deletion command from running.
            Assert.DoesNotContain("sc delete", output);
            Assert.Equal(!removes, Exists("LocalMachine", @"Software\VELTEVAN"));
            Assert.Equal(!removes, Exists("LocalMachine", UninstallKey + @"\VELTEVANMonitor"));
            Assert.True(Exists("LocalMachine", UninstallKey + @"\OtherVendorApp"));
            Assert.Equal(!removes, Exists("Users", @"S-1-5-21-1\Software\VELTEVAN"));
            Assert.Equal(!removes, Directory.Exists(settingsDir));
        }

        [Fact]
        public void SettingsFolderIsKeptWhenTheLocationIsNotABareDrive()
        {
            // "D:/Data" is not a bare drive, so the settings folder under D: must survive while
            // the VELTEVAN key is still removed.
            Set("LocalMachine", @"Software\VELTEVAN", "GlobalSettingsLocation", "D:/Data");
            var settingsDir = Directory.CreateDirectory(Path.Combine(root, "D:", "VELTEVANSettings")).FullName;

            Run("/s", Skip("SkipRemoveFolders"));

            Assert.False(Exists("LocalMachine", @"Software\VELTEVAN"));
            Assert.True(Directory.Exists(settingsDir));
        }
    }
}
