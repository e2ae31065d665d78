/*
 * Creates a ColumnHeader array whose elements all start as null.
 */
using System.Windows.Forms;

namespace App
{
	internal sealed class ColumnHeaderArrayFactory
	{
		internal static ColumnHeader[] CreateColumnHeaderArray(int length)
		{
			return new ColumnHeader[length];
		}
	}
}
