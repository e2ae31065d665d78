namespace App
{
	internal sealed class StringRightPadder
	{
		internal static string Invoke(string text, int length, char padding)
		{
			return text.PadRight(length, padding);
		}
	}
}
