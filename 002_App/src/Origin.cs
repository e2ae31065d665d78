namespace App
{
	/// <summary>How server messages are encoded: Unknown scrambles, None sends plain text, Encrypted ciphers.</summary>
	public enum Origin
	{
		Unknown, None, Encrypted
	}
}
