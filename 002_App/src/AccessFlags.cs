namespace App
{
	/// <summary>
	/// The outcome of a licence check: None when every check passed, one bit per failed check.
	/// Read alone marks a key that has not been checked yet.
	/// </summary>
	[System.Flags]
	public enum AccessFlags
	{
		None = 0, Read = 1 << 0, Write = 1 << 1, Append = 1 << 2, Execute = 1 << 3,
		Create = 1 << 4, Delete = 1 << 5, Modify = 1 << 6, Archive = 1 << 7,
		Cached = 1 << 8, Compressed = 1 << 9, Device = 1 << 10, Directory = 1 << 11,
		Encrypted = 1 << 12, Flagged = 1 << 13, Hidden = 1 << 14, Indexed = 1 << 15,
		Link = 1 << 16, Lock = 1 << 17, Mount = 1 << 18, Normal = 1 << 19,
		Offline = 1 << 20, Remote = 1 << 21, Reparse = 1 << 22, Share = 1 << 23,
		Sparse = 1 << 24, Temporary = 1 << 25, Virtual = 1 << 26,
		/// <summary>RefreshStatus sets Sparse before asking the server and clears it on a yes.</summary>
		Unverified = Sparse,
		/// <summary>Every failure bit.</summary>
		StandardSet = ((1 << 27) - 1) & ~Read
	}
}
