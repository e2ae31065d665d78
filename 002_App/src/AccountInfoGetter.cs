namespace App
{
	internal sealed class AccountInfoGetter
	{
		internal static AccountSettings Apply(ConfigItem item)
		{
			return item.AccountInfo;
		}
	}
}
