using System.Windows.Forms;

namespace App
{
	internal sealed class SelectedItemGetter
	{
		internal static object Invoke(ComboBox comboBox)
		{
			return comboBox.SelectedItem;
		}
	}
}
