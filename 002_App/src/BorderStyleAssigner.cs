using System.Windows.Forms;

namespace App
{
	internal sealed class BorderStyleAssigner
	{
		internal static void Invoke(Form form, FormBorderStyle style)
		{
			form.FormBorderStyle = style;
		}
	}
}
