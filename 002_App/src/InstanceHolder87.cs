namespace App
{
	internal sealed class InstanceHolder87
	{
		internal static string Invoke(PageRequest request)
		{
			return request.Referrer;
		}
	}
}
