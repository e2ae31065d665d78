using System.Globalization;

namespace App
{
	internal sealed class FormatCultureGetter
	{
		internal static CultureInfo Create(ExportFileDataForm form)
		{
			return form.FormatCulture;
		}
	}
}
