/*
 * Tests three settings providers and one configuration section handler. Each nested
 * ApplicationSettingsBase class binds its properties to a single provider through the
 * SettingsProvider attribute. Each provider test sets values on one instance, calls Save, builds a
 * second instance to read them back, and then checks the backing store itself: the settings files,
 * the HKCU and HKLM keys, or the absent policy key. The static constructor runs before any of
 * this, so every registry access in these tests goes to the folder it chooses. The last test
 * passes hand-written XML straight to NameValueMultipleSectionHandler.Create.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using VELTEVAN.Configuration;
using Xunit;

namespace VELTEVAN.Tests
{
    public class ConfigurationTests
    {
        static ConfigurationTests()
        {
            // Mono keeps its emulated registry in the folder named by MONO_REGISTRY_PATH. A new
            // temporary folder here keeps the HKLM and HKCU writes below out of the user's own
            // store, while a path the environment already gives is kept. The variable is
            // process-wide, so QNotesTests, which sets it only when it is absent, uses this same
            // folder if this constructor runs first.
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            {
                string dir = Path.Combine(Path.GetTempPath(), "veltevan-tests-registry-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", dir);
            }
        }

        /// <summary>
        /// Covers a string, an int, a roaming-marked string and a StringCollection with no default
        /// value, so one save exercises each kind of setting the file provider must write.
        /// </summary>
        [SettingsProvider(typeof(FileSettingsProvider))]
        class FileSettings : ApplicationSettingsBase
        {
            [UserScopedSetting, DefaultSettingValue("none")]
            public string TestRecording { get { return (string)this["TestRecording"]; } set { this["TestRecording"] = value; } }

            [UserScopedSetting, DefaultSettingValue("0")]
            public int TestVolume { get { return (int)this["TestVolume"]; } set { this["TestVolume"] = value; } }

            /// <summary>
            /// SettingsManageability.Roaming is why the test expects this value in the
            /// ApplicationData file rather than the LocalApplicationData one.
            /// </summary>
            [UserScopedSetting, SettingsManageability(SettingsManageability.Roaming), DefaultSettingValue("none")]
            public string TestRoaming { get { return (string)this["TestRoaming"]; } set { this["TestRoaming"] = value; } }

            [UserScopedSetting]
            public StringCollection TestPlaylist { get { return (StringCollection)this["TestPlaylist"]; } set { this["TestPlaylist"] = value; } }
        }

        /// <summary>
        /// TestMachineDefault is never set through this class; the test writes it only under HKLM
        /// to show that reads fall back there when HKCU has no value.
        /// </summary>
        [SettingsProvider(typeof(RegistrySettingsProvider))]
        class RegistrySettings : ApplicationSettingsBase
        {
            [UserScopedSetting, DefaultSettingValue("none")]
            public string TestRecording { get { return (string)this["TestRecording"]; } set { this["TestRecording"] = value; } }

            [UserScopedSetting, DefaultSettingValue("none")]
            public string TestMachineDefault { get { return (string)this["TestMachineDefault"]; } set { this["TestMachineDefault"] = value; } }

            [UserScopedSetting]
            public StringCollection TestPlaylist { get { return (StringCollection)this["TestPlaylist"]; } set { this["TestPlaylist"] = value; } }
        }

        [SettingsProvider(typeof(RegistryPolicySettingsProvider))]
        class PolicySettings : ApplicationSettingsBase
        {
            [UserScopedSetting, DefaultSettingValue("none")]
            public string TestRecording { get { return (string)this["TestRecording"]; } set { this["TestRecording"] = value; } }
        }

        /// <summary>
        /// Rebuilds the path the file provider is expected to write: the special folder, then
        /// Application.CompanyName, then ApplicationName plus ".settings". ApplicationName comes
        /// from a fresh provider, so the test uses whatever name the provider derives.
        /// </summary>
        static string SettingsFile(Environment.SpecialFolder folder)
        {
            return Path.Combine(Path.Combine(Environment.GetFolderPath(folder), Application.CompanyName), new FileSettingsProvider().ApplicationName + ".settings");
        }

        [Fact]
        public void FileProviderSavesEverySettingOfEachScope()
        {
            string local = SettingsFile(Environment.SpecialFolder.LocalApplicationData);
            string roaming = SettingsFile(Environment.SpecialFolder.ApplicationData);
            // Both files are deleted first so the new instance starts from the declared defaults,
            // which the "none" assertion checks.
            File.Delete(local);
            File.Delete(roaming);
            try
            {
                FileSettings settings = new FileSettings();
                Assert.Equal("none", settings.TestRecording);
                settings.TestRecording = "a.wav";
                // The getter unboxes with (int), which would throw InvalidCastException if the
                // value came back as a string, so this also checks the type survives the round
                // trip.
                settings.TestVolume = 7;
                settings.TestRoaming = "b.wav";
                // A null collection must still be null after reload, not an empty collection.
                settings.TestPlaylist = null;
                settings.Save();

                FileSettings again = new FileSettings();
                Assert.Equal("a.wav", again.TestRecording);
                Assert.Equal(7, again.TestVolume);
                Assert.Equal("b.wav", again.TestRoaming);
                Assert.Null(again.TestPlaylist);
                // Reading the raw roaming file shows the value was written as an element named
                // after the setting, not only that it can be read back.
                Assert.Contains("<TestRoaming>b.wav</TestRoaming>", File.ReadAllText(roaming));
            }
            finally
            {
                // Removing both files again lets the next run and the other tests start from
                // defaults.
                File.Delete(local);
                File.Delete(roaming);
            }
        }

        [Fact]
        public void RegistryProviderSavesInHkcuAndFallsBackToHklm()
        {
            string path = @"Software\VELTEVAN\" + new RegistrySettingsProvider().ApplicationName;
            // Only HKLM gets TestMachineDefault. This key is never deleted afterwards, so the
            // value stays for later runs.
            using (RegistryKey machine = Registry.LocalMachine.CreateSubKey(path))
                machine.SetValue("TestMachineDefault", "from HKLM");
            // The false argument makes a missing key no error. Clearing HKCU makes TestRecording
            // start at "none".
            Registry.CurrentUser.DeleteSubKeyTree(path, false);
            try
            {
                RegistrySettings settings = new RegistrySettings();
                Assert.Equal("none", settings.TestRecording);
                settings.TestRecording = "c.wav";
                settings.TestPlaylist = null;
                settings.Save();

                RegistrySettings again = new RegistrySettings();
                Assert.Equal("c.wav", again.TestRecording);
                // Nothing wrote this name under HKCU, so the value can only have come from HKLM.
                Assert.Equal("from HKLM", again.TestMachineDefault);
                Assert.Null(again.TestPlaylist);
                // Reading HKCU directly proves Save wrote the user value there and not to HKLM.
                using (RegistryKey user = Registry.CurrentUser.OpenSubKey(path))
                    Assert.Equal("c.wav", user.GetValue("TestRecording"));
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(path, false);
            }
        }

        [Fact]
        public void PolicyProviderWithoutGroupPolicyNeitherReadsNorWrites()
        {
            string path = @"Software\Policies\VELTEVAN\" + new RegistryPolicySettingsProvider().ApplicationName;
            PolicySettings settings = new PolicySettings();
            settings.TestRecording = "d.wav";
            settings.Save();

            // Save must not create the policy key under HKCU. The test assumes no policy key
            // exists beforehand.
            Assert.Null(Registry.CurrentUser.OpenSubKey(path));
            // A fresh instance must not see "d.wav", so the provider neither stored the value nor
            // returned it from memory.
            Assert.NotEqual("d.wav", new PolicySettings().TestRecording);
        }

        [Fact]
        public void SectionHandlerAppliesAddRemoveAndClearInOrder()
        {
            XmlDocument doc = new XmlDocument();
            // Trace of the elements in order: "gone" is added and then dropped by clear. Court 1
            // is added twice, and NameValueCollection joins the values as "left,right". The
            // comment node is skipped. Court 2 gets "bench", and Court 3 is added and then
            // removed.
            doc.LoadXml("<recorders><add key='gone' value='1'/><clear/><add key='Court 1' value='left'/>"
                + "<!-- note --><add key='Court 1' value='right'/><add key='Court 2' value='bench'/>"
                + "<add key='Court 3' value='old'/><remove key='Court 3'/></recorders>");

            // Parent and context are null, so no inherited values are merged in and the result
            // holds only this section.
            NameValueCollection values = (NameValueCollection)new NameValueMultipleSectionHandler().Create(null, null, doc.DocumentElement);

            // AllKeys keeps first-insertion order, so the order of the keys is part of what is
            // asserted.
            Assert.Equal(new[] { "Court 1", "Court 2" }, values.AllKeys);
            Assert.Equal("left,right", values["Court 1"]);
            Assert.Equal("bench", values["Court 2"]);
        }
    }
}
