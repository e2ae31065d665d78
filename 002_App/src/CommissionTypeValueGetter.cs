namespace App
{
	internal sealed class CommissionTypeValueGetter
	{
		internal static int Apply(CommissionTypeCode key)
		{
			return key.Value;
		}
	}
}
