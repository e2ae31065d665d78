namespace App
{
	internal sealed class ResourceManagerGetter
	{
		/// <summary>
		/// The resource manager behind LocalizedStrings.
		/// </summary>
		internal static System.Resources.ResourceManager Invoke()
		{
			return LocalizedStrings.ResourceManager;
		}
	}
}
