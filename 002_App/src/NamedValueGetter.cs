using System.Collections.Specialized;

namespace App
{
	internal sealed class NamedValueGetter
	{
		internal static string Invoke(NameValueCollection values, string name)
		{
			return values[name];
		}
	}
}
