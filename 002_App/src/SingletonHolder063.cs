namespace App
{
	internal sealed class SingletonHolder063
	{
		internal static bool Invoke(string value, string prefix)
		{
			return value.StartsWith(prefix);
		}
	}
}
