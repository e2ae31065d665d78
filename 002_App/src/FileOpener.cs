namespace App
{
	internal sealed class FileOpener
	{
		/// <summary>
		/// Opens the file for writing from its start, creating it if it is missing; what lies past
		/// the written part is kept, so a header is written in place.
		/// </summary>
		internal static System.IO.FileStream Apply(System.IO.FileInfo file)
		{
			return file.Open(System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write);
		}
	}
}
