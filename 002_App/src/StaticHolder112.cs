using System.Windows.Forms;

namespace App
{
	internal sealed class StaticHolder112
	{
		internal static string Invoke()
		{
			return Application.ProductVersion;
		}
	}
}
