/*
 * Unboxes an object to a Point, throwing if it holds another type.
 */
using System.Drawing;

namespace App
{
	internal sealed class PointCast
	{
		internal static Point UnboxPoint(object value)
		{
			return (Point)value;
		}
	}
}
