namespace App
{
	internal sealed class SingletonHolder114
	{
		internal static string Invoke(System.Resources.ResourceManager manager, string name, System.Globalization.CultureInfo culture)
		{
			return manager.GetString(name, culture);
		}
	}
}
