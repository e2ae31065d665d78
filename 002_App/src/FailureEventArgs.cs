using System;

namespace App
{
	/// <summary>The result of one background refresh of a key.</summary>
	public sealed class FailureEventArgs : EventArgs
	{
		public DateTime StartedAt;
		public DateTime FinishedAt;
		public Exception FaultError;
		public StatusLevel FaultKind;
	}
}
