using System.Windows.Forms;

namespace App
{
	internal sealed class LinkLabelFactory
	{
		internal static LinkLabel Invoke()
		{
			return new LinkLabel();
		}
	}
}
