// Example host of VELTEVAN.Configuration (025): settings classes of the kind the product's programs
// declare, one per provider, and a configuration section read by NameValueMultipleSectionHandler.
//   ConfigurationExample save <text> <number>   changes every setting and saves them
//   ConfigurationExample                        reads the settings back and prints them and the section
using System;
using System.Collections.Specialized;
using System.Configuration;
using VELTEVAN.Configuration;

namespace ConfigurationExample
{
	/// <summary>
	/// Declares three settings classes, each bound by its SettingsProvider attribute to a different
	/// provider, and a Main that either writes or reads them. Given "save &lt;text&gt;
	/// &lt;number&gt;", Main sets every property, calls Save on each class so its provider persists
	/// the values, and exits. Otherwise it prints what each provider returns, or the
	/// DefaultSettingValue when nothing is stored. It then lists the "recorders" configuration
	/// section.
	/// </summary>
	[SettingsProvider(typeof(FileSettingsProvider))]
	class FileSettings : ApplicationSettingsBase
	{
		[UserScopedSetting, DefaultSettingValue("none")]
		public string LastRecording { get { return (string)this["LastRecording"]; } set { this["LastRecording"] = value; } }

		[UserScopedSetting, DefaultSettingValue("0")]
		public int Volume { get { return (int)this["Volume"]; } set { this["Volume"] = value; } }

		/// <summary>
		/// Only this setting carries Roaming manageability; the provider receives that attribute
		/// along with the value when saving.
		/// </summary>
		[UserScopedSetting, SettingsManageability(SettingsManageability.Roaming), DefaultSettingValue("none")]
		public string RoamingName { get { return (string)this["RoamingName"]; } set { this["RoamingName"] = value; } }
	}

	[SettingsProvider(typeof(RegistrySettingsProvider))]
	class RegistrySettings : ApplicationSettingsBase
	{
		[UserScopedSetting, DefaultSettingValue("none")]
		public string LastRecording { get { return (string)this["LastRecording"]; } set { this["LastRecording"] = value; } }

		[UserScopedSetting, DefaultSettingValue("0")]
		public int Volume { get { return (int)this["Volume"]; } set { this["Volume"] = value; } }
	}

	[SettingsProvider(typeof(RegistryPolicySettingsProvider))]
	class PolicySettings : ApplicationSettingsBase
	{
		[UserScopedSetting, DefaultSettingValue("none")]
		public string LastRecording { get { return (string)this["LastRecording"]; } set { this["LastRecording"] = value; } }
	}

	static class Program
	{
		static int Main(string[] args)
		{
			FileSettings file = new FileSettings();
			RegistrySettings registry = new RegistrySettings();
			PolicySettings policy = new PolicySettings();

			// Exactly three arguments with "save" first select the write path; "save x" or extra
			// arguments fall through to reading.
			if (args.Length == 3 && args[0] == "save")
			{
				file.LastRecording = args[1];
				// A non-numeric argument makes int.Parse throw before any Save runs, so nothing is
				// persisted.
				file.Volume = int.Parse(args[2]);
				file.RoamingName = args[1] + " (roaming)";
				file.Save();
				registry.LastRecording = args[1];
				registry.Volume = int.Parse(args[2]);
				registry.Save();
				policy.LastRecording = args[1];
				policy.Save();
				Console.WriteLine("saved");
				return 0;
			}

			Console.WriteLine("file:     LastRecording={0} Volume={1} RoamingName={2}", file.LastRecording, file.Volume, file.RoamingName);
			Console.WriteLine("registry: LastRecording={0} Volume={1}", registry.LastRecording, registry.Volume);
			Console.WriteLine("policy:   LastRecording={0}", policy.LastRecording);

			// The cast expects the section handler to return a NameValueCollection. Enumerating it
			// yields keys, and the indexer joins a key's multiple values with commas.
			NameValueCollection recorders = (NameValueCollection)ConfigurationManager.GetSection("recorders");
			foreach (string key in recorders)
				Console.WriteLine("recorders: {0} = {1}", key, recorders[key]);
			return 0;
		}
	}
}
