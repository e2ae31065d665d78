namespace App
{
	internal sealed class HostnameAccessor
	{
		internal static string Invoke(PageRequest request)
		{
			return request.Hostname;
		}
	}
}
