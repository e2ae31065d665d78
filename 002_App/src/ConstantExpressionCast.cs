/*
 * Casts an object to ConstantExpression, throwing InvalidCastException on mismatch.
 */
using System.Linq.Expressions;

namespace App
{
	internal sealed class ConstantExpressionCast
	{
		internal static ConstantExpression AsConstantExpression(object value)
		{
			return (ConstantExpression)value;
		}
	}
}
