/*
 * Unboxes an object to PictureBoxSizeMode, throwing if it holds another type.
 */
using System.Windows.Forms;

namespace App
{
	internal sealed class PictureBoxSizeModeUnboxer
	{
		internal static PictureBoxSizeMode UnboxPictureBoxSizeMode(object value)
		{
			return (PictureBoxSizeMode)value;
		}
	}
}
