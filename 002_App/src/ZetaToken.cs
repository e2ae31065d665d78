namespace App
{
	internal sealed class ZetaToken
	{
		internal static string Call(string value, int start, int length)
		{
			return value.Substring(start, length);
		}
	}
}
