namespace App
{
	internal sealed class NullOrEmptyChecker
	{
		internal static bool Invoke(string value)
		{
			return string.IsNullOrEmpty(value);
		}
	}
}
