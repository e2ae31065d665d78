/*
 * Casts an object to Bitmap, throwing InvalidCastException on a mismatched type.
 */
using System.Drawing;

namespace App
{
	internal sealed class BitmapCast
	{
		internal static Bitmap AsBitmap(object value)
		{
			return (Bitmap)value;
		}
	}
}
