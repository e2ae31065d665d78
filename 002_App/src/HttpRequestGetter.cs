using System.Web;

namespace App
{
	internal sealed class HttpRequestGetter
	{
		internal static HttpRequest Invoke(HttpContext context)
		{
			return context.Request;
		}
	}
}
