using System.Collections.Specialized;
using System.Web;

namespace App
{
	internal sealed class ServerVariablesGetter
	{
		internal static NameValueCollection Invoke(HttpRequest request)
		{
			return request.ServerVariables;
		}
	}
}
