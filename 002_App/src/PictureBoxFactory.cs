using System.Windows.Forms;

namespace App
{
	internal sealed class PictureBoxFactory
	{
		internal static PictureBox Call()
		{
			return new PictureBox();
		}
	}
}
