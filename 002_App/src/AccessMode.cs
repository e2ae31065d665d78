namespace App
{
	[System.Flags]
	public enum AccessMode
	{
		None = 0, Read = 1, Write = 2, Append = 4
	}
}
