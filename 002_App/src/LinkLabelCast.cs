/*
 * Casts an object to LinkLabel, giving null when it is not one.
 */
using System.Windows.Forms;

namespace App
{
	internal sealed class LinkLabelCast
	{
		internal static LinkLabel TryCastLinkLabel(object value)
		{
			return value as LinkLabel;
		}
	}
}
