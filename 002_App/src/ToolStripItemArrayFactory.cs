/*
 * Creates a ToolStripItem array whose elements all start as null.
 */
using System.Windows.Forms;

namespace App
{
	internal sealed class ToolStripItemArrayFactory
	{
		internal static ToolStripItem[] CreateToolStripItemArray(int length)
		{
			return new ToolStripItem[length];
		}
	}
}
