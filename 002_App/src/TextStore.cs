namespace App
{
	internal sealed class TextStore
	{
		internal static readonly string Text = string.Empty;
	}
}
