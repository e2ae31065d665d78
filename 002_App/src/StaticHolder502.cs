using System.Windows.Forms;

namespace App
{
	internal sealed class StaticHolder502
	{
		internal static void Invoke(TextBoxBase textBox, bool value)
		{
			textBox.ReadOnly = value;
		}
	}
}
