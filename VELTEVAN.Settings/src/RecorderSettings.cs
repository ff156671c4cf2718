/*
 * Reads recorder settings from the local machine registry without writing. Each public getter
 * passes a key path and value name to a helper that opens the key into the shared rKey field,
 * reads, closes, and turns any exception into 0, "" or false.
 */
using System;
using Microsoft.Win32;
namespace VELTEVAN.Settings
{
	public class RecorderSettings :IDisposable
	{
		#region Private Variables
		private String m_strRecorderName;		
		private RegistryKey rKey = null;
		#endregion	
		/// <summary>
		/// Without a name, AudioBufferLength reads from the "_Default" capture subkey.
		/// </summary>
		public RecorderSettings()
		{
			m_strRecorderName="_Default";
		}

		public RecorderSettings(string RecorderName)
		{
			m_strRecorderName=RecorderName;		
		}

		private void OpenKey()
		{
		}
		
	
		/// <summary>
		/// A missing key makes OpenSubKey return null, so GetValue throws and the catch returns 0;
		/// a missing value converts from null to 0.
		/// </summary>
		private long GetDWORDValue(string keyPath, string valueName)
		{					
			try
			{
				rKey=Registry.LocalMachine.OpenSubKey(keyPath,false);
				long Result=Convert.ToInt64(rKey.GetValue(valueName));
				rKey.Close();
				return Result;
			}
			catch
			{
				return 0;
			}
		}

		//Returns if this system supports jurisdiction
		public bool HasJurisdictionSupport()
		{
			try
			{
				rKey=Registry.LocalMachine.OpenSubKey("Software\\VELTEVAN\\Gold",false);
				int val = Convert.ToInt32(rKey.GetValue("JurisdictionSupport"));
				rKey.Close();
				// Only a stored 1 counts as support; 0, 2 or a missing value give false.
				if(val==1)
				return true;
				else
				return false;
			}
			catch
			{
				return false;
			}
		}

		private string GetStringValue(string keyPath, string valueName)
		{					
			try
			{
				rKey=Registry.LocalMachine.OpenSubKey(keyPath,false);
				// A missing value yields null, so ToString throws and the catch returns "".
				string Result=rKey.GetValue(valueName).ToString();
				rKey.Close();
				return Result;
			}
			catch
			{
				return "";
			}
		}

		public string GetSettingsDrive()
		{
			return GetStringValue(@"Software\VELTEVAN","GlobalSettingsLocation");
		}

		public string GetRecordingsFolderRoot()
		{
			return GetStringValue(@"Software\VELTEVAN\Recorder\Capture\_Default","RecordingsFolderRoot");
		}

		public long AudioBufferLength
		{
			get
			{
				// The recorder name ends the path, so "_Default" reads
				// SOFTWARE\VELTEVAN\Capture\_Default.
				return(GetDWORDValue(@"SOFTWARE\VELTEVAN\Capture\"+this.m_strRecorderName,"AudioBufferLength"));
			}
			set
			{			
			}
		}		
		public void Dispose()
		{
			// Closes the last key a getter opened, if one was.
			if(rKey!=null)
			{
				rKey.Close();
			}
		}
	}
}
