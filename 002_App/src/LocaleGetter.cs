namespace App
{
	internal sealed class LocaleGetter
	{
		internal static string Invoke(PageRequest request)
		{
			return request.Locale;
		}
	}
}
