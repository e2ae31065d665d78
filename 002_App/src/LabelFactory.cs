using System.Windows.Forms;

namespace App
{
	internal sealed class LabelFactory
	{
		internal static Label Call()
		{
			return new Label();
		}

		internal static Label Invoke()
		{
			return new Label();
		}
	}
}
