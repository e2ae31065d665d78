using System.Windows.Forms;

namespace App
{
	internal sealed class ReadOnlySetter
	{
		internal static void Invoke(TextBoxBase textBox, bool value)
		{
			textBox.ReadOnly = value;
		}
	}
}
