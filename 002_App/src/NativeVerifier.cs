using System.Runtime.InteropServices;

namespace App
{
	internal sealed class NativeVerifier
	{
		/// <summary>
		/// The runtime's strong-name check of an assembly file; wasVerified tells whether the
		/// signature was checked at all.
		/// </summary>
		[DllImport("mscoree.dll", EntryPoint = "StrongNameSignatureVerificationEx", CharSet = CharSet.Unicode)]
		internal static extern bool VerifyStrongName(string path, bool force, ref bool wasVerified);
	}
}
