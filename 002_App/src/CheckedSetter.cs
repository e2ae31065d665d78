using System.Windows.Forms;

namespace App
{
	internal sealed class CheckedSetter
	{
		internal static void Invoke(CheckBox checkBox, bool value)
		{
			checkBox.Checked = value;
		}
	}
}
