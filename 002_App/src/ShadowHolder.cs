namespace App
{
	internal sealed class ShadowHolder
	{
		internal static string Call(string first, string second)
		{
			return string.Concat(first, second);
		}
	}
}
