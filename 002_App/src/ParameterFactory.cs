using System;
using System.Linq.Expressions;

namespace App
{
	internal sealed class ParameterFactory
	{
		internal static ParameterExpression Create(Type type, string name)
		{
			return Expression.Parameter(type, name);
		}
	}
}
