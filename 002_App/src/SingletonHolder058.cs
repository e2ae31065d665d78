namespace App
{
	internal sealed class SingletonHolder058
	{
		internal static string Invoke(string format, object arg)
		{
			return string.Format(format, arg);
		}
	}
}
