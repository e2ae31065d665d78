using System;
using System.Linq.Expressions;

namespace App
{
	internal sealed class LambdaCompiler
	{
		internal static Delegate Invoke(LambdaExpression lambda)
		{
			return lambda.Compile();
		}
	}
}
