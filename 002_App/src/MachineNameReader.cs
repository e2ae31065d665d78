namespace App
{
	internal sealed class MachineNameReader
	{
		/// <summary>
		/// The computer's name, the same source ActivationKey reads its machine id bytes from.
		/// </summary>
		internal static string GetMachineId()
		{
			return System.Environment.MachineName;
		}
	}
}
