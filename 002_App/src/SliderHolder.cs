using System.Windows.Forms;

namespace App
{
	internal sealed class SliderHolder
	{
		internal static void Invoke(Form form)
		{
			form.Close();
		}
	}
}
