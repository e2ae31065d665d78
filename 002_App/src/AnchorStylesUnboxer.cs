/*
 * Unboxes an object to AnchorStyles, throwing if it holds another type.
 */
using System.Windows.Forms;

namespace App
{
	internal sealed class AnchorStylesUnboxer
	{
		internal static AnchorStyles UnboxAnchorStyles(object value)
		{
			return (AnchorStyles)value;
		}
	}
}
