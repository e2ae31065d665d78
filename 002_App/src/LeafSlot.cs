using System.Windows.Forms;

namespace App
{
	internal sealed class LeafSlot
	{
		internal static void Invoke(PictureBox pictureBox, bool value)
		{
			pictureBox.TabStop = value;
		}
	}
}
