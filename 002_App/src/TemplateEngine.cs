namespace App
{
	internal sealed class TemplateEngine
	{
		internal static string Invoke(PageRequest request)
		{
			return request.Locale;
		}
	}
}
