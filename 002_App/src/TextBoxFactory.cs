using System.Windows.Forms;

namespace App
{
	internal sealed class TextBoxFactory
	{
		internal static TextBox Call()
		{
			return new TextBox();
		}

		internal static TextBox Invoke()
		{
			return new TextBox();
		}
	}
}
