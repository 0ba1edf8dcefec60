namespace PotPermissions
{
	/// <summary>
	/// Spare hardware passwords that AuthoriseHardwareAccess also accepts. None is set: each field
	/// is null, which no entered password equals.
	/// </summary>
	public static class BackdoorKeys
	{
		public static readonly string BackDoorHwPwd1 = null;
		public static readonly string BackDoorHwPwd2 = null;
		public static readonly string BackDoorHwPwd3 = null;
	}
}
