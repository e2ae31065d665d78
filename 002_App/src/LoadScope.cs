namespace App
{
	/// <summary>Where a key is loaded from and saved to: a file, the registry, or a resource.</summary>
	public enum LoadScope
	{
		Application2, Session, Page
	}
}
