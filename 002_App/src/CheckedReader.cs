using System.Windows.Forms;

namespace App
{
	internal sealed class CheckedReader
	{
		internal static bool Invoke(RadioButton button)
		{
			return button.Checked;
		}
	}
}
