namespace App
{
	internal sealed class BinaryWriterFactory
	{
		internal static System.IO.BinaryWriter Invoke(System.IO.Stream stream)
		{
			return new System.IO.BinaryWriter(stream);
		}
	}
}
