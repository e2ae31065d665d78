using System;

namespace App
{
	internal sealed class ExportFileDataFormTypeHandle
	{
		/// <summary>
		/// Returns the runtime handle for ExportFileDataForm.
		/// </summary>
		internal static RuntimeTypeHandle GetCd08Handle()
		{
			return typeof(ExportFileDataForm).TypeHandle;
		}
	}
}
