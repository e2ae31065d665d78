namespace App
{
	internal sealed class ExceptionFactory
	{
		internal static System.Exception Invoke(string message)
		{
			return new System.Exception(message);
		}
	}
}
