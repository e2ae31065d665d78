namespace App
{
	internal sealed class ExceptionCreator
	{
		internal static System.Exception Invoke(string message)
		{
			return new System.Exception(message);
		}
	}
}
