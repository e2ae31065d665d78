/*
 * Casts an object to ImageListStreamer, throwing InvalidCastException on mismatch.
 */
using System.Windows.Forms;

namespace App
{
	internal sealed class ImageListStreamerCast
	{
		internal static ImageListStreamer AsImageListStreamer(object value)
		{
			return (ImageListStreamer)value;
		}
	}
}
