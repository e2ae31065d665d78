using System;

namespace App
{
	internal sealed class AboutFormTypeHandle
	{
		/// <summary>
		/// Returns the runtime handle for AboutForm.
		/// </summary>
		internal static RuntimeTypeHandle GetTertiaryHandle()
		{
			return typeof(AboutForm).TypeHandle;
		}
	}
}
