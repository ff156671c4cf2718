/*
 * Checks that RecorderSettings reads the audio buffer length, the settings and recordings roots
 * and the jurisdiction flag from the machine registry. The settings object is created before the
 * keys are written and must still see the new values. A JurisdictionSupport value of 1 counts as
 * supported and 2 does not.
 */
using System;
using System.IO;
using Microsoft.Win32;
using VELTEVAN.Settings;
using Xunit;

namespace VELTEVAN.Tests
{
    public class SettingsTests
    {
        static SettingsTests()
        {
            // Points the registry at a fresh temporary folder unless a path is already set, so
            // these writes stay out of any shared registry.
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            {
                string dir = Path.Combine(Path.GetTempPath(), "veltevan-tests-registry-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", dir);
            }
        }

        [Theory]
        [InlineData(1, true)]
        [InlineData(2, false)]
        public void RecorderSettingsReadTheRegistry(int jurisdiction, bool supported)
        {
            // A new recorder name each run, so its capture key never exists before the test writes
            // it.
            string recorder = "Tests" + Guid.NewGuid().ToString("N");
            using (RecorderSettings settings = new RecorderSettings(recorder))
            {
                // No key exists yet for this recorder, so the length reads 0.
                Assert.Equal(0, settings.AudioBufferLength);

                Registry.LocalMachine.CreateSubKey(@"Software\VELTEVAN").SetValue("GlobalSettingsLocation", "/srv/settings");
                Registry.LocalMachine.CreateSubKey(@"Software\VELTEVAN\Recorder\Capture\_Default").SetValue("RecordingsFolderRoot", "/srv/recordings");
                Registry.LocalMachine.CreateSubKey(@"Software\VELTEVAN\Capture\" + recorder).SetValue("AudioBufferLength", 4096, RegistryValueKind.DWord);
                Registry.LocalMachine.CreateSubKey(@"Software\VELTEVAN\Gold").SetValue("JurisdictionSupport", jurisdiction, RegistryValueKind.DWord);

                Assert.Equal("/srv/settings", settings.GetSettingsDrive());
                Assert.Equal("/srv/recordings", settings.GetRecordingsFolderRoot());
                Assert.Equal(4096, settings.AudioBufferLength);
                Assert.Equal(supported, settings.HasJurisdictionSupport());
            }
        }
    }
}
