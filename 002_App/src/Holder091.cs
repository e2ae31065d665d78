namespace App
{
	internal sealed class Holder091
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
