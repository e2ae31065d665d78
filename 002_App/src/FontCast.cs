/*
 * Casts an object to Font, throwing InvalidCastException on a mismatched type.
 */
using System.Drawing;

namespace App
{
	internal sealed class FontCast
	{
		internal static Font AsFont(object value)
		{
			return (Font)value;
		}
	}
}
