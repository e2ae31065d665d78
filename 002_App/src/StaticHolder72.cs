using System.Windows.Forms;

namespace App
{
	internal sealed class StaticHolder72
	{
		internal static object Invoke(ComboBox comboBox)
		{
			return comboBox.SelectedItem;
		}
	}
}
