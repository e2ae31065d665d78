namespace App
{
	/// <summary>
	/// The program's licence: the code the user entered, kept in a file beside the program and
	/// checked through an ActivationKey.
	/// </summary>
	internal static class HostHooks
	{
		internal static readonly ActivationKey Hook = new ActivationKey { StorageScope = LoadScope.Application2 };
		private static string code = Load();

		public static string LicenseCode
		{
			get { return code; }
			set { code = value; }
		}

		/// <summary>
		/// Stores LicenseCode.
		/// </summary>
		public static void smethod_0()
		{
			Hook.LicenseKey = code;
			Hook.TrySave();
		}

		/// <summary>
		/// A code the key rejects, or one that fails any of its checks, is not valid.
		/// </summary>
		public static bool IsLicenseValid()
		{
			try
			{
				Hook.LicenseCode = code;
			}
			catch
			{
				return false;
			}
			return Hook.Status == AccessFlags.None;
		}

		private static string Load()
		{
			Hook.TryLoad();
			return Hook.LicenseCode ?? string.Empty;
		}
	}
}
