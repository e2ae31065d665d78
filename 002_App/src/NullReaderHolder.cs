namespace App
{
	internal sealed class NullReaderHolder
	{
		/// <summary>
		/// The empty placeholder a BinaryReader starts from before one is opened: null.
		/// </summary>
		internal static System.IO.BinaryReader Reader
		{
			get { return null; }
		}
	}
}
