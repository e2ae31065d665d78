using System.Windows.Forms;

namespace App
{
	internal sealed class BorderStyleSetter
	{
		internal static void Call(Form form, FormBorderStyle style)
		{
			form.FormBorderStyle = style;
		}

		internal static void Invoke(Form form, FormBorderStyle style)
		{
			form.FormBorderStyle = style;
		}
	}
}
