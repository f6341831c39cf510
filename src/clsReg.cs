/*
 * Reads the Acrobat 6.0 install folder from the current user's registry and builds the plug-in and
 * backup folder paths from it. Acrobat counts as installed only if the version key exists and that
 * folder is on disk.
 */
using Microsoft.Win32;
using System.IO;


namespace AcrobatSpeedUp
{
	public class clsReg
	{

		public static bool IsAC6Installed
		{
			get
			{
				try
				{
					RegistryKey mkey = Registry.CurrentUser;
					RegistryKey regkey = mkey.OpenSubKey(@"Software\Adobe\Adobe Acrobat\6.0",false);
					mkey.Close();
					if(regkey == null)return false;
					regkey.Close();
					if(!Directory.Exists(AdobePath))return false;
					return true;
				}
				catch
				{
					// Any exception is reported as not installed, including one thrown while
					// reading AdobePath.
					return false;
				}

			}
		}
		public static string AdobePath
		{
			get
			{
				RegistryKey mkey = Registry.CurrentUser;
				RegistryKey regkey = mkey.OpenSubKey(@"Software\Adobe\Adobe Acrobat\6.0\InstallPath",false);
				// Reads the key's default value, the one with an empty name.
				string path = regkey.GetValue("").ToString();
				mkey.Close();
				regkey.Close();
				return path;
			}
		}

		public static string AdobePluginPath
		{
			get
			{
				return AdobePath + @"\plug_ins";
			}
		}
		public static string AdobePluginBackupPath
		{
			get
			{
				return AdobePath + @"\plug_ins_backups";
			}
		}
	}
}
