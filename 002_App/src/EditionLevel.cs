namespace App
{
	[System.Flags]
	public enum EditionLevel
	{
		None = 0, Default = None
	}
}
