using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
using ZenleRex.Graphics;

namespace ZenleRex.TaxEngine
{
	/// <summary>
	/// The program's settings: one "name=value" line each, in a file under the user's application
	/// data folder named after KeyName. Every read goes to the file, so values are shared by all
	/// parts of the program.
	/// </summary>
	public static class ApplicationStorage
	{
		private static string keyName = @"\TaxProcessor";

		public static string KeyName
		{
			get { return keyName; }
			set { keyName = value; }
		}

		/// <summary>
		/// The settings file: %APPDATA%\ZenleRex\TaxProcessor.settings for the default key name.
		/// </summary>
		private static string SettingsFile
		{
			get
			{
				string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ZenleRex");
				return Path.Combine(dir, keyName.Trim('\\', '/').Replace('\\', '_') + ".settings");
			}
		}

		private static readonly object Sync = new object();

		private static Dictionary<string, string> ReadAll()
		{
			Dictionary<string, string> values = new Dictionary<string, string>();
			if (File.Exists(SettingsFile))
			{
				foreach (string line in File.ReadAllLines(SettingsFile, Encoding.UTF8))
				{
					int eq = line.IndexOf('=');
					if (eq > 0)
						values[line.Substring(0, eq)] = line.Substring(eq + 1);
				}
			}
			return values;
		}

		public static string GetProperty(string name)
		{
			string value;
			lock (Sync)
				return ReadAll().TryGetValue(name, out value) ? value : "";
		}

		private static void SetProperty(string name, string value)
		{
			lock (Sync)
			{
				Dictionary<string, string> values = ReadAll();
				values[name] = (value ?? "").Replace("\r", " ").Replace("\n", " ");
				Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
				List<string> lines = new List<string>();
				foreach (KeyValuePair<string, string> pair in values)
					lines.Add(pair.Key + "=" + pair.Value);
				File.WriteAllLines(SettingsFile, lines.ToArray(), Encoding.UTF8);
			}
		}

		// The same read and write under the names the engine builds call them by; a section
		// prefixes the name.
		public static string M(string name) { return GetProperty(name); }
		public static void N(string name, string value) { SetProperty(name, value); }
		public static string M(string section, string name) { return GetProperty(section + "\\" + name); }
		public static void N(string section, string name, string value) { SetProperty(section + "\\" + name, value); }
		public static string KZ(string name) { return GetProperty(name); }
		public static string KZ(string section, string name) { return GetProperty(section + "\\" + name); }
		public static void AZ(string name, string value) { SetProperty(name, value); }
		public static void AZ(string section, string name, string value) { SetProperty(section + "\\" + name, value); }
		public static void O(string name, string value) { SetProperty(name, value); }
		public static void O(string section, string name, string value) { SetProperty(section + "\\" + name, value); }

		private static int GetInt(string name, int defaultValue)
		{
			int value;
			return int.TryParse(GetProperty(name), out value) ? value : defaultValue;
		}

		public static TaxFormLanguage Language
		{
			get { return (TaxFormLanguage)GetInt("Language", (int)TaxFormLanguage.ENGLISH); }
			set { SetProperty("Language", ((int)value).ToString()); }
		}

		/// <summary>
		/// The program's folder unless the settings name another; no trailing separator.
		/// </summary>
		public static string InstallDir
		{
			get
			{
				string dir = GetProperty("InstallDir");
				if (dir.Length == 0)
					dir = AppDomain.CurrentDomain.BaseDirectory;
				return dir.TrimEnd('\\', '/');
			}
		}

		public static int ReturnCounter
		{
			get { return GetInt("ReturnCounter", 0); }
			set { SetProperty("ReturnCounter", value.ToString()); }
		}

		public static int LicID
		{
			get { return GetInt("LicID", -1); }
		}

		private static string GetDir(string name)
		{
			string dir = GetProperty(name);
			return dir.Length != 0 ? dir : Environment.GetFolderPath(Environment.SpecialFolder.Personal);
		}

		public static string TaxFileSaveDir
		{
			get { return GetDir("TaxFileSaveDir"); }
			set { SetProperty("TaxFileSaveDir", value); }
		}

		public static string NetFileSaveDir
		{
			get { return GetDir("NetFileSaveDir"); }
			set { SetProperty("NetFileSaveDir", value); }
		}

		/// <summary>
		/// The licence manager's storage check (A.BG, after it stores a key): true only when the
		/// stored serial (SN2) and activation key (AC2) both pass the serials manager.
		/// </summary>
		public static bool Q(SeriousBit.Licensing.SerialsManager serials)
		{
			return serials.IsValid(GetProperty("SN2")) && serials.IsValid(GetProperty("AC2"));
		}

		/// <summary>
		/// A stable id of this machine: a hash of its name, user domain and processor count.
		/// </summary>
		public static string GetCurrentHardwareId()
		{
			string source = Environment.MachineName + "|" + Environment.UserDomainName + "|" + Environment.ProcessorCount;
			using (SHA1 sha = SHA1.Create())
			{
				byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(source));
				return BitConverter.ToString(hash, 0, 8).Replace("-", "");
			}
		}

		/// <summary>
		/// Registers the .NIT (netfile) file type for the current user with the program's icon.
		/// A registry that cannot be written leaves the file type unregistered.
		/// </summary>
		public static void RegisterNetfileIco()
		{
			try
			{
				using (RegistryKey ext = Registry.CurrentUser.CreateSubKey(@"Software\Classes\.NIT"))
					ext.SetValue("", "ZenleRex.Netfile");
				using (RegistryKey icon = Registry.CurrentUser.CreateSubKey(@"Software\Classes\ZenleRex.Netfile\DefaultIcon"))
					icon.SetValue("", Path.Combine(InstallDir, "netfile.ico"));
			}
			catch (Exception)
			{
			}
		}
	}
}
