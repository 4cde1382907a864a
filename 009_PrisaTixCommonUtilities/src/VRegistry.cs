using System;
using Microsoft.Win32;
namespace PrisaTix.Common.Utilities
{
	public class VRegistry
	{
		public VRegistry()
		{
		}

		/* Read a specified value from a subkey of specified parent key of registry.
		 */
		public string ReadReg(RegistryKey ParentKey, string SubKey, string ValueName)
		{
			// Any failure, including a missing subkey or a value that is not a string, yields an
			// empty string.
			try
			{
				// Inner variables.
				RegistryKey Key;

				// Open the subkey.
				Key = ParentKey.OpenSubKey(SubKey, false);
				if (Key == null)
				{
					// The specified subkey is not exists.
					throw(new Exception("The registry key doesn't exists!"));
				}

				/* Open the registry key and get the specified value. */
				return (string)Key.GetValue(ValueName);
			}
			catch(Exception)
			{
				return "";
			}
		}

		/* Write a specified value into a subkey of specified parent key of registry.
		 */
		public bool WriteReg(RegistryKey ParentKey, string SubKey, string ValueName, string strValue)
		{
			// Returns false when the subkey is missing or cannot be opened for writing; the subkey
			// is never created.
			try
			{
				// Inner variables.
				RegistryKey Key;

				// Open the subkey.
				Key = ParentKey.OpenSubKey(SubKey, true);
				if (Key == null)
				{
					// The specified subkey is not exists.
					throw(new Exception("The registry key doesn't exists!"));
				}

				/* Set the specified value in the registry key. */
				Key.SetValue(ValueName, strValue);
			}
			catch(Exception)
			{
				return false;
			}

			return true;
		}
	}
}
