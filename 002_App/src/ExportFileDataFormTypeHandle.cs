using System;

namespace App
{
	internal sealed class ExportFileDataFormTypeHandle
	{
		/// <summary>
		/// Returns the runtime handle for ExportForm2.
		/// </summary>
		internal static RuntimeTypeHandle GetCd08Handle()
		{
			return typeof(ExportForm2).TypeHandle;
		}
	}
}
