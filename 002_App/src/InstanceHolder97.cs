namespace App
{
	internal sealed class InstanceHolder97
	{
		internal static bool Invoke(string value)
		{
			return string.IsNullOrEmpty(value);
		}
	}
}
