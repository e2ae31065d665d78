using System.Collections.Specialized;

namespace App
{
	internal sealed class StaticHolder772
	{
		internal static string Invoke(NameValueCollection values, string name)
		{
			return values[name];
		}
	}
}
