using System;

namespace App
{
	/// <summary>
	/// An error the licence server reported in its reply.
	/// </summary>
	public sealed class ServerException : Exception
	{
		public ServerException(string message) : base(message)
		{
		}
	}
}
