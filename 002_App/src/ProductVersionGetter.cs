using System.Windows.Forms;

namespace App
{
	internal sealed class ProductVersionGetter
	{
		internal static string Invoke()
		{
			return Application.ProductVersion;
		}
	}
}
