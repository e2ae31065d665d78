/*
 * Creates a ParameterExpression array whose elements all start as null.
 */
using System.Linq.Expressions;

namespace App
{
	internal sealed class ParameterExpressionArrayFactory
	{
		internal static ParameterExpression[] CreateParameterExpressionArray(int length)
		{
			return new ParameterExpression[length];
		}
	}
}
