namespace PotProcessor.Device.GlobalObj
{
	/// <summary>
	/// Global object numbers of the name strings, as MasterGlobalObjectsBlock.Build numbers them.
	/// </summary>
	public static class GlobalObjectIds
	{
		public const ushort GObjNameInputMl1 = 9;
		public const ushort GObjNameInputMl2 = 10;
		public const ushort GObjNameInputMl3 = 11;
		public const ushort GObjNameInputMl4 = 12;
		public const ushort GObjNameInputBg1 = 13;
		public const ushort GObjNameInputBg2 = 14;
		public const ushort GObjNameInputBg3 = 15;
		public const ushort GObjNameOutputChan1 = 60;
		public const ushort GObjNameOutputChan2 = 61;
		public const ushort GObjNameOutputChan3 = 62;
		public const ushort GObjNameOutputChan4 = 63;
		public const ushort GObjNameOutputChan5 = 64;
		public const ushort GObjNameOutputChan6 = 65;
		public const ushort GObjNameOutputChan7 = 66;
		public const ushort GObjNameOutputChan8 = 67;
	}
}
