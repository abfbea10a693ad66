/*
 * Reads and writes string values under HKEY_LOCAL_MACHINE\SOFTWARE\Genesis\ProgramName, reporting
 * success as a bool instead of throwing.
 */
using System;
using System.Windows.Forms;


using Microsoft.Win32;

namespace Genesis
{
	/// <summary>
	/// Summary description for RegistryHelper.
	/// </summary>
	public sealed class RegistryHelper
	{

		public static bool WriteEntry(string ProgramName,string ElementName, string ElementValue)
		{
			RegistryKey key = null;
			try
			{
				// CreateSubKey opens the key, or creates it when it is absent.
				key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Genesis\\" + ProgramName);
				key.SetValue(ElementName,ElementValue);
			}
			catch
			{
				if (key != null) key.Close();
				return false;
			}
			key.Close();
			return true;
		}

		/// <summary>
		/// A missing key or value makes OpenSubKey or GetValue return null, so the next call
		/// throws. The method then returns false and leaves ElementValue unchanged.
		/// </summary>
		public static bool ReadEntry(string ProgramName,string ElementName,ref string ElementValue)
		{
			try
			{
				using (RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Genesis\\" + ProgramName))
				{
					ElementValue = key.GetValue(ElementName).ToString();
				}

				GC.Collect();

				return true;
			}
			catch
			{
				GC.Collect();
				return false;
			}
		}

		public static bool ReadEntry(bool TrimValue,string ProgramName,string ElementName,ref string ElementValue)
		{
			bool result = ReadEntry(ProgramName,ElementName,ref ElementValue);
			// The value is trimmed only after a successful read.
			if (result && TrimValue) ElementValue = ElementValue.Trim();
			return result;
		}

		private RegistryHelper()
		{
			// This class contains only static members and does not need to be created
		}
	}
}
