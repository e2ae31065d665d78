namespace App
{
	internal sealed class ReferrerGetter
	{
		internal static string Invoke(PageRequest request)
		{
			return request.Referrer;
		}
	}
}
