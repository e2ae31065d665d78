using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace App
{
	internal sealed class ProcessInfo
	{
		/// <summary>
		/// Opens the current process with the given access right and returns 1 when a debugger is
		/// attached to it, else 0.
		/// </summary>
		internal static int GetFlags(int access)
		{
			IntPtr handle = OpenProcess(access, false, Process.GetCurrentProcess().Id);
			if (handle == IntPtr.Zero) throw new Win32Exception();
			try
			{
				bool present = false;
				if (!CheckRemoteDebuggerPresent(handle, ref present)) throw new Win32Exception();
				return present ? 1 : 0;
			}
			finally
			{
				CloseHandle(handle);
			}
		}

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern IntPtr OpenProcess(int access, bool inherit, int processId);

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern bool CheckRemoteDebuggerPresent(IntPtr process, ref bool present);

		[DllImport("kernel32.dll")]
		private static extern bool CloseHandle(IntPtr handle);
	}
}
