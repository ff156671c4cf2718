// Example host of VELTEVAN.Settings (012): prints what RecorderSettings reads from HKLM.
//   SettingsExample [recorder]                                   reads the settings (recorder "_Default" if none)
//   SettingsExample install <drive> <root> <bufferLength> <0|1>  first writes the values, as the installer does
using System;
using Microsoft.Win32;
using VELTEVAN.Settings;

namespace SettingsExample
{
	static class Program
	{
		static int Main(string[] args)
		{
			string recorder = "_Default";
			if (args.Length == 5 && args[0] == "install")
			{
				Registry.LocalMachine.CreateSubKey(@"Software\VELTEVAN").SetValue("GlobalSettingsLocation", args[1]);
				Registry.LocalMachine.CreateSubKey(@"Software\VELTEVAN\Recorder\Capture\_Default").SetValue("RecordingsFolderRoot", args[2]);
				Registry.LocalMachine.CreateSubKey(@"SOFTWARE\VELTEVAN\Capture\_Default").SetValue("AudioBufferLength", int.Parse(args[3]), RegistryValueKind.DWord);
				Registry.LocalMachine.CreateSubKey(@"Software\VELTEVAN\Gold").SetValue("JurisdictionSupport", int.Parse(args[4]), RegistryValueKind.DWord);
			}
			else if (args.Length == 1)
			{
				recorder = args[0];
			}

			using (RecorderSettings settings = new RecorderSettings(recorder))
			{
				Console.WriteLine("Settings drive:          {0}", settings.GetSettingsDrive());
				Console.WriteLine("Recordings folder root:  {0}", settings.GetRecordingsFolderRoot());
				Console.WriteLine("Audio buffer length:     {0}", settings.AudioBufferLength);
				Console.WriteLine("Jurisdiction support:    {0}", settings.HasJurisdictionSupport());
			}
			return 0;
		}
	}
}
