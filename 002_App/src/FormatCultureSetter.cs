using System.Globalization;

namespace App
{
	internal sealed class FormatCultureSetter
	{
		internal static void Invoke(ExportFileDataForm form, CultureInfo culture)
		{
			form.FormatCulture = culture;
		}
	}
}
