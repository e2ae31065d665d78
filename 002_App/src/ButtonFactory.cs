using System.Windows.Forms;

namespace App
{
	internal sealed class ButtonFactory
	{
		internal static Button Call()
		{
			return new Button();
		}

		internal static Button Invoke()
		{
			return new Button();
		}
	}
}
