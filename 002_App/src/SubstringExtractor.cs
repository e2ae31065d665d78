namespace App
{
	internal sealed class SubstringExtractor
	{
		internal static string Call(string value, int start, int length)
		{
			return value.Substring(start, length);
		}
	}
}
