namespace App
{
	internal sealed class ReaderFactory
	{
		internal static System.IO.BinaryReader Invoke(System.IO.Stream stream)
		{
			return new System.IO.BinaryReader(stream);
		}
	}
}
