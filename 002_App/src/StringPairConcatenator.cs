namespace App
{
	internal sealed class StringPairConcatenator
	{
		internal static string Call(string first, string second)
		{
			return string.Concat(first, second);
		}
	}
}
