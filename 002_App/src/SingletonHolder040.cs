using System.Web;

namespace App
{
	internal sealed class SingletonHolder040
	{
		internal static HttpRequest Invoke(HttpContext context)
		{
			return context.Request;
		}
	}
}
