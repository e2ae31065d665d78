namespace App
{
	/// <summary>Which parts of the caller's assembly name must match the key's identity.</summary>
	[System.Flags]
	public enum AssemblyCompareFlags
	{
		None = 0, Name = 1, Major = 2, Minor = 4, Build = 8, Revision = 16, PublicKeyToken = 32
	}
}
