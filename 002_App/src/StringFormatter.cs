namespace App
{
	internal sealed class StringFormatter
	{
		internal static string Invoke(string format, object arg)
		{
			return string.Format(format, arg);
		}
	}
}
