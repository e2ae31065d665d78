namespace App
{
	internal sealed class SessionInfoResetter
	{
		/// <summary>
		/// Overwrites every field of the caller's struct with its default value.
		/// </summary>
		internal static void ResetStructB(ref SessionInfo session)
		{
			session = default(SessionInfo);
		}
	}
}
