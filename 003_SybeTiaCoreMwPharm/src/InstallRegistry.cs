using System.Linq;
using Microsoft.Win32;

namespace SybeTia.Core.MwPharm
{
	public class InstallRegistry
	{
		public const string RegistryOperatorConsoleCodeRegKey = @"SOFTWARE\Sysatro";
		public const string RegistryOperatorConsoleCodeRegValue = "MwPharmNetPostInstallSuccessful";

		public static bool PostInstallSuccessful
		{
			get
			{
				// Closed after reading, so a value written since by another process (PostInstall) is read
				// again rather than taken from this process's cache of the key.
				using (RegistryKey key = Registry.LocalMachine.OpenSubKey(RegistryOperatorConsoleCodeRegKey))
				{
				// A missing key counts as not finished.
				if (key == null)
					return false;

				// A missing value also counts as not finished, so GetValue is only read once the
				// name is known to exist.
				bool subKeyExists = key.GetValueNames().Contains(RegistryOperatorConsoleCodeRegValue);

				if (!subKeyExists)
					return false;

				return System.Convert.ToBoolean(key.GetValue(RegistryOperatorConsoleCodeRegValue));
				}
			}
			set
			{
				
				// Opened writable; CreateSubKey is used only when the key is absent.
				RegistryKey key = Registry.LocalMachine.OpenSubKey(RegistryOperatorConsoleCodeRegKey, true);

				if (key == null)
					key = Registry.LocalMachine.CreateSubKey(RegistryOperatorConsoleCodeRegKey);

				// Stored as a DWord 0 or 1, which the getter's Convert.ToBoolean turns back into
				// false or true.
				key.SetValue(RegistryOperatorConsoleCodeRegValue, System.Convert.ToInt32(value), RegistryValueKind.DWord);
				key.Close();
			}
		}
	}
}
