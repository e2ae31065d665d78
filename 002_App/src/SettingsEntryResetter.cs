namespace App
{
	internal sealed class SettingsEntryResetter
	{
		/// <summary>
		/// Overwrites every field of the caller's struct with its default value.
		/// </summary>
		internal static void ResetStructA(ref SettingsEntry entry)
		{
			entry = default(SettingsEntry);
		}
	}
}
