using System.Windows.Forms;

namespace App
{
	internal sealed class PictureBoxTabStopSetter
	{
		internal static void Invoke(PictureBox pictureBox, bool value)
		{
			pictureBox.TabStop = value;
		}
	}
}
