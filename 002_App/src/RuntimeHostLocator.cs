namespace App
{
	internal sealed class RuntimeHostLocator
	{
		/// <summary>
		/// The check as the runtime itself makes it when loading: without forcing, so a file whose
		/// verification the runtime skips passes.
		/// </summary>
		internal static bool IsVerificationSkipped(string path)
		{
			bool wasVerified = false;
			return NativeVerifier.VerifyStrongName(path, false, ref wasVerified);
		}
	}
}
