/*
 * Casts an object to Expression, giving null when it is not one.
 */
using System.Linq.Expressions;

namespace App
{
	internal sealed class ExpressionCast
	{
		internal static Expression TryCastExpression(object value)
		{
			return value as Expression;
		}
	}
}
