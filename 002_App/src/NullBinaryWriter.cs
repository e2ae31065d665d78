namespace App
{
	internal sealed class NullBinaryWriter
	{
		/// <summary>
		/// The empty placeholder a BinaryWriter starts from before one is opened: null.
		/// </summary>
		internal static System.IO.BinaryWriter Output
		{
			get { return null; }
		}
	}
}
