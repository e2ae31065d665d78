using System.Globalization;

namespace App
{
	internal sealed class StaticHolder018
	{
		internal static void Invoke(ExportForm2 form, CultureInfo culture)
		{
			form.FormatCulture = culture;
		}
	}
}
