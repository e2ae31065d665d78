/*
 * Declares a fifteen-value Phase enum and seven holder classes, each exposing one internal static
 * field. The fields are shared, process-wide state that stays null until assigned.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace App
{
	/// <summary>
	/// Members take int values 0 to 14 in declaration order, so reordering changes stored numbers;
	/// default(Phase) is Idle.
	/// </summary>
	public enum Phase
	{
		Idle,
		Pending,
		Started,
		Running,
		Paused,
		Resumed,
		Stopping,
		Stopped,
		Failed,
		Retrying,
		Succeeded,
		Cancelled,
		TimedOut,
		Skipped,
		Completed
	}
}

namespace App
{
	internal sealed class CursorHolder
	{
		internal static IEnumerator<CursorItem> Cursor;
	}
}

namespace App
{
	internal sealed class ProviderHolder
	{
		internal static ProviderBase Provider;
	}
}

namespace App
{
	internal sealed class WriterHolder
	{
		internal static ProgressReport Writer;
	}
}

namespace App
{
	internal sealed class FileHolder
	{
		internal static FileInfo File;
	}
}

namespace App
{
	internal sealed class StoreHolder
	{
		internal static ConfigItem Store;
	}
}

namespace App
{
	internal sealed class InputHolder
	{
		internal static System.Windows.Forms.TextBox Input;
	}
}

namespace App
{
	internal sealed class ErrorHolder
	{
		/// <summary>
		/// Stays null until some code assigns it.
		/// </summary>
		internal static Exception Failure;
	}
}
