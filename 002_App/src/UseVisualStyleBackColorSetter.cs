using System.Windows.Forms;

namespace App
{
	internal sealed class UseVisualStyleBackColorSetter
	{
		internal static void Call(ButtonBase button, bool value)
		{
			button.UseVisualStyleBackColor = value;
		}

		internal static void Invoke(ButtonBase button, bool value)
		{
			button.UseVisualStyleBackColor = value;
		}

		internal static void InvokeWith(ButtonBase button, bool value)
		{
			button.UseVisualStyleBackColor = value;
		}
	}
}
