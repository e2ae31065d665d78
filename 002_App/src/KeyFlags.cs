namespace App
{
	/// <summary>
	/// What an activation key holds and which checks it asks for. Bits 0 to 31 carry two sets of
	/// names: the second (FeatureNN, Enabled, the limit flags) names the same bits in the same
	/// order as the first. The last five flags lie above bit 31, outside every setter's mask.
	/// </summary>
	[System.Flags]
	public enum KeyFlags : ulong
	{
		Empty2 = 1UL << 0, Read = 1UL << 1, Write = 1UL << 2, Append = 1UL << 3,
		Execute = 1UL << 4, Delete2 = 1UL << 5, Rename = 1UL << 6, Hidden = 1UL << 7,
		Archived = 1UL << 8, Compressed = 1UL << 9, Encrypted = 1UL << 10, Temporary = 1UL << 11,
		Shared = 1UL << 12, Expiring = 1UL << 13, Timed = 1UL << 14, Locked = 1UL << 15,
		Disabled = 1UL << 16, Pinned = 1UL << 17, Persistent = 1UL << 18, Replicated = 1UL << 19,
		Volatile = 1UL << 20, Sealed = 1UL << 21, Exclusive = 1UL << 22, ReadOnly = 1UL << 23,
		Tracked = 1UL << 24, Validated = 1UL << 25, Indexed = 1UL << 26, Versioned = 1UL << 27,
		Signed = 1UL << 28, Hashed = 1UL << 29, Cloned = 1UL << 30, Frozen = 1UL << 31,

		Feature01 = Empty2, Enabled = Read, Feature02 = Write, Feature03 = Append,
		Feature04 = Execute, Feature05 = Delete2, Feature06 = Rename, Feature07 = Hidden,
		SecondLimitSet = Archived, ThirdLimitSet = Compressed, FourthLimitSet = Encrypted, FifthLimitSet = Temporary,
		Feature08 = Shared, Feature09 = Expiring, Feature10 = Timed, FirstLimitSet = Locked,
		Feature11 = Disabled, Feature12 = Pinned, Feature13 = Persistent, Feature14 = Replicated,
		Feature15 = Volatile, Feature16 = Sealed, Feature17 = Exclusive, Feature18 = ReadOnly,
		Feature19 = Tracked, Feature20 = Validated, Feature21 = Indexed, Feature22 = Versioned,
		Feature23 = Signed, Feature24 = Hashed, Feature25 = Cloned, Feature26 = Frozen,

		Evaluation = 1UL << 32, Inherited = 1UL << 33, Synchronized = 1UL << 34, UsageMode = 1UL << 35,
		UsageTracked = 1UL << 36
	}
}
