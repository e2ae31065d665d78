using System;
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
		/// The user's application data folder for this program, beside its settings file.
		/// </summary>
		internal static string LicenseFolder
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.CompanyName, Application.ProductName); }
		}
	}
}
