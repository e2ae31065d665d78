namespace App
{
	internal sealed class ListHolder
	{
		internal static string Invoke(string text, int length, char padding)
		{
			return text.PadRight(length, padding);
		}
	}
}
