namespace App
{
	internal sealed class FileStreamPlaceholder
	{
		/// <summary>
		/// The empty placeholder a FileStream starts from before one is opened: null.
		/// </summary>
		internal static System.IO.FileStream LogStream
		{
			get { return null; }
		}
	}
}
