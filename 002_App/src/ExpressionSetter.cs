namespace App
{
	internal sealed class ExpressionSetter
	{
		internal static void Invoke(TemplateToken entry, string expression)
		{
			entry.Expression = expression;
		}
	}
}
