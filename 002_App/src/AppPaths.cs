using System.IO;
using System.Windows.Forms;

namespace App
{
	internal sealed class AppPaths
	{
		/// <summary>
		/// Default tick store: the program's folder, where the main window also looks when no store
		/// location is set.
		/// </summary>
		internal static string DataFolder
		{
			get { return Path.GetDirectoryName(Application.ExecutablePath); }
		}

		/// <summary>
		/// The licence file, the one HostHooks keeps the user's code in.
		/// </summary>
		internal static string LicenseFile
		{
			get { return HostHooks.Hook.FilePath; }
		}
	}
}
