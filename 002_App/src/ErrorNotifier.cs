using System.Windows.Forms;

namespace App
{
	internal sealed class ErrorNotifier
	{
		internal static void Invoke(ComboBox comboBox, object item)
		{
			comboBox.SelectedItem = item;
		}
	}
}
