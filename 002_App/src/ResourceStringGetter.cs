namespace App
{
	internal sealed class ResourceStringGetter
	{
		internal static string Invoke(System.Resources.ResourceManager manager, string name, System.Globalization.CultureInfo culture)
		{
			return manager.GetString(name, culture);
		}
	}
}
