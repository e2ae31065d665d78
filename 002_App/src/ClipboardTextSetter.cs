using System.Windows.Forms;

namespace App
{
	internal sealed class ClipboardTextSetter
	{
		internal static void Call(string text)
		{
			Clipboard.SetText(text);
		}
	}
}
