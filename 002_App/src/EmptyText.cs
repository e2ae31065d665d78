namespace App
{
	internal sealed class EmptyText
	{
		internal static readonly string Text = string.Empty;
	}
}
