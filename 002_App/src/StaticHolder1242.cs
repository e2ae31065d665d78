using System.Windows.Forms;

namespace App
{
	internal sealed class StaticHolder1242
	{
		internal static void Call(string text)
		{
			Clipboard.SetText(text);
		}
	}
}
