using System.Collections.Generic;

namespace App
{
	/// <summary>
	/// Named values attached to a key; any change voids the signature made over them.
	/// </summary>
	internal sealed class KeyHints
	{
		internal readonly Dictionary<string, object> Hints = new Dictionary<string, object>();
		internal byte[] Signature;

		internal void InvalidateSignature()
		{
			Signature = null;
		}
	}
}
