using System.Windows.Forms;

namespace App
{
	internal sealed class StaticHolder1352
	{
		internal static LinkLabel Invoke()
		{
			return new LinkLabel();
		}
	}
}
