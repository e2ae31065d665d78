/*
 * Creates a FieldBuilder array whose elements all start as null.
 */
using System.Reflection.Emit;

namespace App
{
	internal sealed class FieldBuilderArrayFactory
	{
		internal static FieldBuilder[] CreateFieldBuilderArray(int length)
		{
			return new FieldBuilder[length];
		}
	}
}
