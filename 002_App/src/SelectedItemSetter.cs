using System.Windows.Forms;

namespace App
{
	internal sealed class SelectedItemSetter
	{
		internal static void Invoke(ComboBox comboBox, object item)
		{
			comboBox.SelectedItem = item;
		}
	}
}
