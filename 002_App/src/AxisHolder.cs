using System.Collections.Specialized;
using System.Web;

namespace App
{
	internal sealed class AxisHolder
	{
		internal static NameValueCollection Invoke(HttpRequest request)
		{
			return request.ServerVariables;
		}
	}
}
