using System;

namespace Genesis
{
	/// <summary>
	/// Where the licence files of the Genesis products are kept.
	/// </summary>
	public static class Licensing
	{
		/// <summary>
		/// The licence folder of a product (for all users of the machine), with a trailing separator;
		/// empty when the machine has no such folder.
		/// </summary>
		public static string GetLicensePath(string ProductName)
		{
			string root = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
			if (String.IsNullOrEmpty(root))
			{
				return String.Empty;
			}
			return root + @"\Genesis\" + ProductName + @"\";
		}
	}
}
