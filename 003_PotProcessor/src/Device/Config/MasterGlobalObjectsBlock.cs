/*
 * Holds the 127 global objects of the device's non-volatile global-object store and turns them
 * into network packets. Build must run first, because it creates every object with a number from 1
 * to 127, and the other methods read those objects. GetAllGlobalObjects caches the objects once,
 * in number order, and that list feeds the per-object write and read packet lists and the lookup
 * by number. GetBulkEncoding instead has GetBulkNvMemoryPages lay every object's raw bytes into
 * sixteen groups, each zero-padded to a 128-byte boundary, then slices the image into 128-byte
 * FCMD write or read packets aimed at the real area or the copy area. The properties expose each
 * object directly, and a setter replaces only the field: the page encoder reads fields at call
 * time, while the cached list keeps whatever instances it held when it was first built.
 */
using System;
using System.Collections.Generic;
using PotProcessor.Device.GlobalObj;
using PotProcessor.Device.Net;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.Net;

namespace PotProcessor.Device.Config
{
	/// <summary>
	/// Master Global Objects storage for P* and X* series.
	/// </summary>
	public class MasterGlobalObjectsBlock : SolteTo.Device.Config.IGlobalObjectsBlock
	{
		/// <summary>
		/// Nvsave global objects page size 
		/// </summary>
		public const int GLOBAL_OBJECTS_NV_PAGE_SIZE = 128;

		/// <summary>
		/// Nvsave global objects chip size
		/// </summary>
		public const int FIRMWARE_GLOBALOBJ_NV_SIZE = 2048;

		/// <summary>
		/// Global Obj EEPROM real loc in flash
		/// </summary>
		public const ushort FIRMWARE_EEPROM_REAL_START_LOC = 0x0800;

		/// <summary>
		/// Global Obj EEPROM copy loc in flash
		/// </summary>
		public const ushort FIRMWARE_EEPROM_COPY_START_LOC = 0x1000;

		/// <summary>
		/// Filled by GetAllGlobalObjects on its first call and then returned unchanged on every
		/// later call. It stays null until that call, and nothing in this class clears or rebuilds
		/// it afterwards, so objects that Build or a property setter puts into the fields later are
		/// not seen through it.
		/// </summary>
		private List<BaseGlobalObject> _completeList;

		/// <summary>
		/// Each field below holds one global object, and all of them stay null until Build assigns
		/// them. Declaration order matches the number order Build uses (1 upward), the order of
		/// GetAllGlobalObjects and the page layout in GetBulkNvMemoryPages.
		/// </summary>
		private GlobalObjBooleanFlag	 _gObjAlertEnabled;
		private GlobalObjBooleanFlag	 _gObjForceAlert;
		private GlobalObjBooleanFlag	 _gObjEvacEnabled;
		private GlobalObjBooleanFlag	 _gObjForceEvac;
		private GlobalObjBooleanFlag	 _gObjOverrideEnabled;
		private GlobalObjBooleanFlag	 _gObjForceOverride;
		private GlobalObjLevelValue	     _gObjGlobalTonesLevel;
		private GlobalObjLevelValue		 _gObjGlobalOverrideLevel;
		private GlobalObjNameString		 _gObjNameInputMl1;
		private GlobalObjNameString		 _gObjNameInputMl2;
		private GlobalObjNameString		 _gObjNameInputMl3;
		private GlobalObjNameString		 _gObjNameInputMl4;
		private GlobalObjNameString		 _gObjNameInputBg1;
		private GlobalObjNameString		 _gObjNameInputBg2;
		private GlobalObjNameString		 _gObjNameInputBg3;
		private GlobalObjNameString		 _gObjNameOutputZ1;
		private GlobalObjNameString		 _gObjNameOutputZ2;
		private GlobalObjNameString		 _gObjNameOutputZ3;
		private GlobalObjNameString		 _gObjNameOutputZ4;
		private GlobalObjNameString		 _gObjNameOutputZ5;
		private GlobalObjNameString		 _gObjNameOutputZ6;
		private GlobalObjNameString		 _gObjNameOutputZ7;
		private GlobalObjNameString		 _gObjNameOutputZ8;
		/// <summary>
		/// The eight Z duck-flag objects share NV page 5 with the duck threshold, depth and
		/// hold-time objects, the paging preamble level and the first two Cs name strings.
		/// </summary>
		private GlobalObjDuckFlags		 _gObjDuckFlagsZ1;
		private GlobalObjDuckFlags		 _gObjDuckFlagsZ2;
		private GlobalObjDuckFlags		 _gObjDuckFlagsZ3;
		private GlobalObjDuckFlags		 _gObjDuckFlagsZ4;
		private GlobalObjDuckFlags		 _gObjDuckFlagsZ5;
		private GlobalObjDuckFlags		 _gObjDuckFlagsZ6;
		private GlobalObjDuckFlags		 _gObjDuckFlagsZ7;
		private GlobalObjDuckFlags		 _gObjDuckFlagsZ8;
		private GlobalObjMonLevelValue	 _gObjBgmDuckThreshold;
		private GlobalObjLevelValue		 _gObjBgmDuckDepth;
		private GlobalObjDuckHoldTime	_gObjBgmDuckHoldTime;
		private GlobalObjLevelValue		_gObjPagingDuckDepth;
		private GlobalObjDuckHoldTime	_gObjPagingDuckHoldTime;
		private GlobalObjLevelValue		_gObjPagingPreambleLevel;
		private GlobalObjNameString		_gObjNameCs1;
		private GlobalObjNameString		_gObjNameCs2;
		private GlobalObjNameString		_gObjNameCs3;
		private GlobalObjNameString		_gObjNameCs4;
		private GlobalObjNameString		 _gObjNameCs5;
		private GlobalObjNameString		 _gObjNameCs6;
		private GlobalObjNameString		 _gObjNameCs7;
		private GlobalObjNameString		 _gObjNameCs8;
		private GlobalObjBooleanFlag	 _gObjStandbyEnabled;
		private GlobalObjBooleanFlag	 _gObjForceStandby;
		private GlobalObjBooleanFlag	 _gObjUseSpareInputForStandby;
		/// <summary>
		/// The only GlobalObjProcAvbSetup object in the block; it closes NV page 7, after the Cs7
		/// and Cs8 names and the three standby flags.
		/// </summary>
		private GlobalObjProcAvbSetup	 _gObjAvbSetup;
        private GlobalObjBooleanFlag _gObjGlobalMuteAllowed;
        private GlobalObjBooleanFlag _gObjForceGlobalMute;
		private GlobalObjCallStationConfig	_gObjPagingConfigCs1;
		private GlobalObjCallStationConfig	_gObjPagingConfigCs2;
		private GlobalObjCallStationConfig	_gObjPagingConfigCs3;
		private GlobalObjCallStationConfig	_gObjPagingConfigCs4;
		private GlobalObjCallStationConfig	_gObjPagingConfigCs5;
		private GlobalObjCallStationConfig	_gObjPagingConfigCs6;
		private GlobalObjCallStationConfig	_gObjPagingConfigCs7;
		private GlobalObjCallStationConfig	_gObjPagingConfigCs8;
		private GlobalObjNameString		_gObjNameOutputChan1;
		private GlobalObjNameString		_gObjNameOutputChan2;
		private GlobalObjNameString		_gObjNameOutputChan3;
		private GlobalObjNameString		_gObjNameOutputChan4;
		private GlobalObjNameString		_gObjNameOutputChan5;
		private GlobalObjNameString		_gObjNameOutputChan6;
		private GlobalObjNameString		_gObjNameOutputChan7;
		private GlobalObjNameString		_gObjNameOutputChan8;
		/// <summary>
		/// There are sixteen access-flag objects, Cp1 to Cp16, and all of them are written together
		/// as NV page 11.
		/// </summary>
		private GlobalObjCpAccessFlags	 _gObjAccessFlagsCp1;
		private GlobalObjCpAccessFlags	 _gObjAccessFlagsCp2;
		private GlobalObjCpAccessFlags	 _gObjAccessFlagsCp3;
		private GlobalObjCpAccessFlags	 _gObjAccessFlagsCp4;
		private GlobalObjCpAccessFlags	 _gObjAccessFlagsCp5;
		private GlobalObjCpAccessFlags	 _gObjAccessFlagsCp6;
		private GlobalObjCpAccessFlags	 _gObjAccessFlagsCp7;
		private GlobalObjCpAccessFlags	 _gObjAccessFlagsCp8;
		private GlobalObjCpAccessFlags	 _gObjAccessFlagsCp9;
		private GlobalObjCpAccessFlags	 _gObjAccessFlagsCp10;
		private GlobalObjCpAccessFlags	 _gObjAccessFlagsCp11;
		private GlobalObjCpAccessFlags	 _gObjAccessFlagsCp12;
		private GlobalObjCpAccessFlags	 _gObjAccessFlagsCp13;
		private GlobalObjCpAccessFlags	 _gObjAccessFlagsCp14;
		private GlobalObjCpAccessFlags	 _gObjAccessFlagsCp15;
		private GlobalObjCpAccessFlags	 _gObjAccessFlagsCp16;
		private GlobalObjNameString	     _gObjNamePreset1;
		private GlobalObjNameString	     _gObjNamePreset2;
		private GlobalObjNameString	     _gObjNamePreset3;
		private GlobalObjNameString		 _gObjNamePreset4;
		private GlobalObjNameString	     _gObjNamePreset5;
		private GlobalObjBooleanFlag	 _gObjPresetInUse1;
		private GlobalObjBooleanFlag	 _gObjPresetInUse2;
		private GlobalObjBooleanFlag	 _gObjPresetInUse3;
		private GlobalObjBooleanFlag	 _gObjPresetInUse4;
		private GlobalObjBooleanFlag	 _gObjPresetInUse5;
		/// <summary>
		/// The sixteen volume-limit objects are split eight and eight across NV pages 14 and 15.
		/// </summary>
		private GlobalObjCpVolLimits	 _gObjLimitsCp1;
		private GlobalObjCpVolLimits	 _gObjLimitsCp2;
		private GlobalObjCpVolLimits	 _gObjLimitsCp3;
		private GlobalObjCpVolLimits	 _gObjLimitsCp4;
		private GlobalObjCpVolLimits	 _gObjLimitsCp5;
		private GlobalObjCpVolLimits	 _gObjLimitsCp6;
		private GlobalObjCpVolLimits	 _gObjLimitsCp7;
		private GlobalObjCpVolLimits	 _gObjLimitsCp8;
		private GlobalObjCpVolLimits	 _gObjLimitsCp9;
		private GlobalObjCpVolLimits	 _gObjLimitsCp10;
		private GlobalObjCpVolLimits	 _gObjLimitsCp11;
		private GlobalObjCpVolLimits	 _gObjLimitsCp12;
		private GlobalObjCpVolLimits	 _gObjLimitsCp13;
		private GlobalObjCpVolLimits	 _gObjLimitsCp14;
		private GlobalObjCpVolLimits	 _gObjLimitsCp15;
		private GlobalObjCpVolLimits	 _gObjLimitsCp16;
		/// <summary>
		/// The eight tones trims and eight override trims, together with the two override preamble
		/// objects, make up the last NV page, page 16, which holds 18 objects.
		/// </summary>
		private GlobalObjLevelValue		_gObjTonesTrimZ1;
		private GlobalObjLevelValue		_gObjTonesTrimZ2;
		private GlobalObjLevelValue		_gObjTonesTrimZ3;
		private GlobalObjLevelValue		_gObjTonesTrimZ4;
		private GlobalObjLevelValue		_gObjTonesTrimZ5;
		private GlobalObjLevelValue		_gObjTonesTrimZ6;
		private GlobalObjLevelValue		_gObjTonesTrimZ7;
		private GlobalObjLevelValue		_gObjTonesTrimZ8;
		private GlobalObjLevelValue		_gObjOverrideTrimZ1;
		private GlobalObjLevelValue		_gObjOverrideTrimZ2;
		private GlobalObjLevelValue		_gObjOverrideTrimZ3;
		private GlobalObjLevelValue		_gObjOverrideTrimZ4;
		private GlobalObjLevelValue		_gObjOverrideTrimZ5;
		private GlobalObjLevelValue		_gObjOverrideTrimZ6;
		private GlobalObjLevelValue		_gObjOverrideTrimZ7;
		private GlobalObjLevelValue		_gObjOverrideTrimZ8;
		private GlobalObjLevelValue		_gObjOverridePreambleLevel;
		private GlobalObjBooleanFlag		 _gObjOverridePlayPreamble;

		#region Allocation of memory

		/// <summary>
		/// Leaves every object field null. Build must be called before any method that reads the
		/// objects, such as GetAllGlobalObjects, GetBulkEncoding or GetBulkNvMemoryPages.
		/// </summary>
		public MasterGlobalObjectsBlock()
		{

		}

		/// <summary>
		/// Creates all 127 objects and passes each one a distinct number from 1 to 127 in
		/// declaration order, with no gaps or repeats. Calling Build again replaces every field
		/// with a fresh object, but a list already cached by GetAllGlobalObjects keeps the earlier
		/// instances.
		/// </summary>
		public void Build()
		{
			_gObjAlertEnabled = new GlobalObjBooleanFlag(1);
			_gObjForceAlert = new GlobalObjBooleanFlag(2);
			_gObjEvacEnabled = new GlobalObjBooleanFlag(3);
			_gObjForceEvac = new GlobalObjBooleanFlag(4);
			_gObjOverrideEnabled = new GlobalObjBooleanFlag(5);
			_gObjForceOverride = new GlobalObjBooleanFlag(6);
			_gObjGlobalTonesLevel = new GlobalObjLevelValue(7);
			_gObjGlobalOverrideLevel = new GlobalObjLevelValue(8);
			// Name strings take consecutive numbers: 9 to 15 for the Ml and Bg inputs, and 16 to
			// 23 for outputs Z1 to Z8.
			_gObjNameInputMl1 = new GlobalObjNameString(9);
			_gObjNameInputMl2 = new GlobalObjNameString(10);
			_gObjNameInputMl3 = new GlobalObjNameString(11);
			_gObjNameInputMl4 = new GlobalObjNameString(12);
			_gObjNameInputBg1 = new GlobalObjNameString(13);
			_gObjNameInputBg2 = new GlobalObjNameString(14);
			_gObjNameInputBg3 = new GlobalObjNameString(15);
			_gObjNameOutputZ1 = new GlobalObjNameString(16);
			_gObjNameOutputZ2 = new GlobalObjNameString(17);
			_gObjNameOutputZ3 = new GlobalObjNameString(18);
			_gObjNameOutputZ4 = new GlobalObjNameString(19);
			_gObjNameOutputZ5 = new GlobalObjNameString(20);
			_gObjNameOutputZ6 = new GlobalObjNameString(21);
			_gObjNameOutputZ7 = new GlobalObjNameString(22);
			_gObjNameOutputZ8 = new GlobalObjNameString(23);
			_gObjDuckFlagsZ1 = new GlobalObjDuckFlags(24);
			_gObjDuckFlagsZ2 = new GlobalObjDuckFlags(25);
			_gObjDuckFlagsZ3 = new GlobalObjDuckFlags(26);
			_gObjDuckFlagsZ4 = new GlobalObjDuckFlags(27);
			_gObjDuckFlagsZ5 = new GlobalObjDuckFlags(28);
			_gObjDuckFlagsZ6 = new GlobalObjDuckFlags(29);
			_gObjDuckFlagsZ7 = new GlobalObjDuckFlags(30);
			_gObjDuckFlagsZ8 = new GlobalObjDuckFlags(31);
			// Numbers 32 to 37 carry the duck threshold, the depths, the hold times and the paging
			// preamble level. Numbers 38 to 45 are the Cs1 to Cs8 names.
			_gObjBgmDuckThreshold = new GlobalObjMonLevelValue(32);
			_gObjBgmDuckDepth = new GlobalObjLevelValue(33);
			_gObjBgmDuckHoldTime = new GlobalObjDuckHoldTime(34);
			_gObjPagingDuckDepth = new GlobalObjLevelValue(35);
			_gObjPagingDuckHoldTime = new GlobalObjDuckHoldTime(36);
			_gObjPagingPreambleLevel = new GlobalObjLevelValue(37);
			_gObjNameCs1 = new GlobalObjNameString(38);
			_gObjNameCs2 = new GlobalObjNameString(39);
			_gObjNameCs3 = new GlobalObjNameString(40);
			_gObjNameCs4 = new GlobalObjNameString(41);
			_gObjNameCs5 = new GlobalObjNameString(42);
			_gObjNameCs6 = new GlobalObjNameString(43);
			_gObjNameCs7 = new GlobalObjNameString(44);
			_gObjNameCs8 = new GlobalObjNameString(45);
			_gObjStandbyEnabled = new GlobalObjBooleanFlag(46);
			_gObjForceStandby = new GlobalObjBooleanFlag(47);
			_gObjUseSpareInputForStandby = new GlobalObjBooleanFlag(48);
			_gObjAvbSetup = new GlobalObjProcAvbSetup(49);
			_gObjGlobalMuteAllowed = new GlobalObjBooleanFlag(50);
			_gObjForceGlobalMute = new GlobalObjBooleanFlag(51);
			// Numbers 52 to 59 go to the eight GlobalObjCallStationConfig objects, right after the
			// two global-mute flags at 50 and 51.
			_gObjPagingConfigCs1 = new GlobalObjCallStationConfig(52);
			_gObjPagingConfigCs2 = new GlobalObjCallStationConfig(53);
			_gObjPagingConfigCs3 = new GlobalObjCallStationConfig(54);
			_gObjPagingConfigCs4 = new GlobalObjCallStationConfig(55);
			_gObjPagingConfigCs5 = new GlobalObjCallStationConfig(56);
			_gObjPagingConfigCs6 = new GlobalObjCallStationConfig(57);
			_gObjPagingConfigCs7 = new GlobalObjCallStationConfig(58);
			_gObjPagingConfigCs8 = new GlobalObjCallStationConfig(59);
			_gObjNameOutputChan1 = new GlobalObjNameString(60);
			_gObjNameOutputChan2 = new GlobalObjNameString(61);
			_gObjNameOutputChan3 = new GlobalObjNameString(62);
			_gObjNameOutputChan4 = new GlobalObjNameString(63);
			_gObjNameOutputChan5 = new GlobalObjNameString(64);
			_gObjNameOutputChan6 = new GlobalObjNameString(65);
			_gObjNameOutputChan7 = new GlobalObjNameString(66);
			_gObjNameOutputChan8 = new GlobalObjNameString(67);
			// Cp1 to Cp16 take numbers 68 to 83. The five preset names follow at 84 to 88, and
			// their in-use flags at 89 to 93.
			_gObjAccessFlagsCp1 = new GlobalObjCpAccessFlags(68);
			_gObjAccessFlagsCp2 = new GlobalObjCpAccessFlags(69);
			_gObjAccessFlagsCp3 = new GlobalObjCpAccessFlags(70);
			_gObjAccessFlagsCp4 = new GlobalObjCpAccessFlags(71);
			_gObjAccessFlagsCp5 = new GlobalObjCpAccessFlags(72);
			_gObjAccessFlagsCp6 = new GlobalObjCpAccessFlags(73);
			_gObjAccessFlagsCp7 = new GlobalObjCpAccessFlags(74);
			_gObjAccessFlagsCp8 = new GlobalObjCpAccessFlags(75);
			_gObjAccessFlagsCp9 = new GlobalObjCpAccessFlags(76);
			_gObjAccessFlagsCp10 = new GlobalObjCpAccessFlags(77);
			_gObjAccessFlagsCp11 = new GlobalObjCpAccessFlags(78);
			_gObjAccessFlagsCp12 = new GlobalObjCpAccessFlags(79);
			_gObjAccessFlagsCp13 = new GlobalObjCpAccessFlags(80);
			_gObjAccessFlagsCp14 = new GlobalObjCpAccessFlags(81);
			_gObjAccessFlagsCp15 = new GlobalObjCpAccessFlags(82);
			_gObjAccessFlagsCp16 = new GlobalObjCpAccessFlags(83);
			_gObjNamePreset1 = new GlobalObjNameString(84);
			_gObjNamePreset2 = new GlobalObjNameString(85);
			_gObjNamePreset3 = new GlobalObjNameString(86);
			_gObjNamePreset4 = new GlobalObjNameString(87);
			_gObjNamePreset5 = new GlobalObjNameString(88);
			_gObjPresetInUse1 = new GlobalObjBooleanFlag(89);
			_gObjPresetInUse2 = new GlobalObjBooleanFlag(90);
			_gObjPresetInUse3 = new GlobalObjBooleanFlag(91);
			_gObjPresetInUse4 = new GlobalObjBooleanFlag(92);
			_gObjPresetInUse5 = new GlobalObjBooleanFlag(93);
			_gObjLimitsCp1 = new GlobalObjCpVolLimits(94);
			_gObjLimitsCp2 = new GlobalObjCpVolLimits(95);
			_gObjLimitsCp3 = new GlobalObjCpVolLimits(96);
			_gObjLimitsCp4 = new GlobalObjCpVolLimits(97);
			_gObjLimitsCp5 = new GlobalObjCpVolLimits(98);
			_gObjLimitsCp6 = new GlobalObjCpVolLimits(99);
			_gObjLimitsCp7 = new GlobalObjCpVolLimits(100);
			_gObjLimitsCp8 = new GlobalObjCpVolLimits(101);
			_gObjLimitsCp9 = new GlobalObjCpVolLimits(102);
			_gObjLimitsCp10 = new GlobalObjCpVolLimits(103);
			_gObjLimitsCp11 = new GlobalObjCpVolLimits(104);
			_gObjLimitsCp12 = new GlobalObjCpVolLimits(105);
			_gObjLimitsCp13 = new GlobalObjCpVolLimits(106);
			_gObjLimitsCp14 = new GlobalObjCpVolLimits(107);
			_gObjLimitsCp15 = new GlobalObjCpVolLimits(108);
			_gObjLimitsCp16 = new GlobalObjCpVolLimits(109);
			// Number 110 starts the tones trims. The override trims follow at 118 to 125, and the
			// two override preamble objects end the range at 126 and 127.
			_gObjTonesTrimZ1 = new GlobalObjLevelValue(110);
			_gObjTonesTrimZ2 = new GlobalObjLevelValue(111);
			_gObjTonesTrimZ3 = new GlobalObjLevelValue(112);
			_gObjTonesTrimZ4 = new GlobalObjLevelValue(113);
			_gObjTonesTrimZ5 = new GlobalObjLevelValue(114);
			_gObjTonesTrimZ6 = new GlobalObjLevelValue(115);
			_gObjTonesTrimZ7 = new GlobalObjLevelValue(116);
			_gObjTonesTrimZ8 = new GlobalObjLevelValue(117);
			_gObjOverrideTrimZ1 = new GlobalObjLevelValue(118);
			_gObjOverrideTrimZ2 = new GlobalObjLevelValue(119);
			_gObjOverrideTrimZ3 = new GlobalObjLevelValue(120);
			_gObjOverrideTrimZ4 = new GlobalObjLevelValue(121);
			_gObjOverrideTrimZ5 = new GlobalObjLevelValue(122);
			_gObjOverrideTrimZ6 = new GlobalObjLevelValue(123);
			_gObjOverrideTrimZ7 = new GlobalObjLevelValue(124);
			_gObjOverrideTrimZ8 = new GlobalObjLevelValue(125);
			_gObjOverridePreambleLevel = new GlobalObjLevelValue(126);
			// 127 is the highest number in use. A new object would need a field, a line here, an
			// entry in GetAllGlobalObjects and a place on a page in GetBulkNvMemoryPages; without
			// all four it is left out of some of the paths.
			_gObjOverridePlayPreamble = new GlobalObjBooleanFlag(127);
		}

		#endregion

		#region Writing and Reading

		/// <summary>
		/// Builds one write packet per object from GetAllGlobalObjects, in number order, so the
		/// result has 127 entries once Build has run. This is the per-object path; GetBulkEncoding
		/// is the page-based path.
		/// </summary>
		public List<BaseNetPacket> GetAllGlobalObjWriteBlocks()
		{
			//this gets called when writing the complete 
			//nv save memory
			List<BaseNetPacket> networkBlocks = new List<BaseNetPacket>();
			// Build must have run before the first GetAllGlobalObjects call. Otherwise the cached
			// list holds nulls, and the method call on obj below throws NullReferenceException.
			List<BaseGlobalObject> list = GetAllGlobalObjects();
			foreach (BaseGlobalObject  obj in list)
			{
				// The true argument is passed for every object. Each packet comes straight from
				// its object, so the packet's content and length are decided by the object's type,
				// not here.
				networkBlocks.Add(obj.GetGlobalObjectWritePacket(true));
			}
			return networkBlocks;
		}

		/// <summary>
		/// Works like GetAllGlobalObjWriteBlocks but with read packets: one per cached object, 127
		/// in all, in the same number order.
		/// </summary>
		public List<BaseNetPacket> GetAllGlobalObjReadBlocks()
		{
			List<BaseNetPacket> networkBlocks = new List<BaseNetPacket>();
			List<BaseGlobalObject> list = GetAllGlobalObjects();
			foreach (BaseGlobalObject obj in list)
			{
				// Each read packet comes from the object itself, so its form depends on the
				// object's type. The bulk read in GetBulkEncoding instead reads whole 128-byte
				// pages.
				networkBlocks.Add(obj.GetGlobalObjectReadPacket());
			}
			return networkBlocks;
		}

		/// <summary>
		/// Returns the same List instance on every call. A caller that adds to, removes from or
		/// reorders it changes what every later caller, the two packet-list builders and
		/// GetGlobalObject see.
		/// </summary>
		public List<BaseGlobalObject> GetAllGlobalObjects()
		{
			// The list is filled only on the first call. Build must come before that call, because
			// whatever the fields hold at that moment, null or not, is what the list keeps.
			if (_completeList == null)
			{
				// Entries go in number order, so list position i holds the object Build created
				// with number i + 1. The packet lists from GetAllGlobalObjWriteBlocks and
				// GetAllGlobalObjReadBlocks follow this same order.
				_completeList = new List<BaseGlobalObject>();
				_completeList.Add(_gObjAlertEnabled);
				_completeList.Add(_gObjForceAlert);
				_completeList.Add(_gObjEvacEnabled);
				_completeList.Add(_gObjForceEvac);
				_completeList.Add(_gObjOverrideEnabled);
				_completeList.Add(_gObjForceOverride);
				_completeList.Add(_gObjGlobalTonesLevel);
				_completeList.Add(_gObjGlobalOverrideLevel);
				_completeList.Add(_gObjNameInputMl1);
				_completeList.Add(_gObjNameInputMl2);
				_completeList.Add(_gObjNameInputMl3);
				_completeList.Add(_gObjNameInputMl4);
				_completeList.Add(_gObjNameInputBg1);
				_completeList.Add(_gObjNameInputBg2);
				_completeList.Add(_gObjNameInputBg3);
				_completeList.Add(_gObjNameOutputZ1);
				_completeList.Add(_gObjNameOutputZ2);
				_completeList.Add(_gObjNameOutputZ3);
				_completeList.Add(_gObjNameOutputZ4);
				_completeList.Add(_gObjNameOutputZ5);
				_completeList.Add(_gObjNameOutputZ6);
				_completeList.Add(_gObjNameOutputZ7);
				_completeList.Add(_gObjNameOutputZ8);
				_completeList.Add(_gObjDuckFlagsZ1);
				_completeList.Add(_gObjDuckFlagsZ2);
				_completeList.Add(_gObjDuckFlagsZ3);
				_completeList.Add(_gObjDuckFlagsZ4);
				_completeList.Add(_gObjDuckFlagsZ5);
				_completeList.Add(_gObjDuckFlagsZ6);
				_completeList.Add(_gObjDuckFlagsZ7);
				_completeList.Add(_gObjDuckFlagsZ8);
				_completeList.Add(_gObjBgmDuckThreshold);
				_completeList.Add(_gObjBgmDuckDepth);
				_completeList.Add(_gObjBgmDuckHoldTime);
				_completeList.Add(_gObjPagingDuckDepth);
				_completeList.Add(_gObjPagingDuckHoldTime);
				_completeList.Add(_gObjPagingPreambleLevel);
				_completeList.Add(_gObjNameCs1);
				_completeList.Add(_gObjNameCs2);
				_completeList.Add(_gObjNameCs3);
				_completeList.Add(_gObjNameCs4);
				_completeList.Add(_gObjNameCs5);
				_completeList.Add(_gObjNameCs6);
				_completeList.Add(_gObjNameCs7);
				_completeList.Add(_gObjNameCs8);
				_completeList.Add(_gObjStandbyEnabled);
				_completeList.Add(_gObjForceStandby);
				_completeList.Add(_gObjUseSpareInputForStandby);
				_completeList.Add(_gObjAvbSetup);
				_completeList.Add(_gObjGlobalMuteAllowed);
				_completeList.Add(_gObjForceGlobalMute);
				_completeList.Add(_gObjPagingConfigCs1);
				_completeList.Add(_gObjPagingConfigCs2);
				_completeList.Add(_gObjPagingConfigCs3);
				_completeList.Add(_gObjPagingConfigCs4);
				_completeList.Add(_gObjPagingConfigCs5);
				_completeList.Add(_gObjPagingConfigCs6);
				_completeList.Add(_gObjPagingConfigCs7);
				_completeList.Add(_gObjPagingConfigCs8);
				_completeList.Add(_gObjNameOutputChan1);
				_completeList.Add(_gObjNameOutputChan2);
				_completeList.Add(_gObjNameOutputChan3);
				_completeList.Add(_gObjNameOutputChan4);
				_completeList.Add(_gObjNameOutputChan5);
				_completeList.Add(_gObjNameOutputChan6);
				_completeList.Add(_gObjNameOutputChan7);
				_completeList.Add(_gObjNameOutputChan8);
				_completeList.Add(_gObjAccessFlagsCp1);
				_completeList.Add(_gObjAccessFlagsCp2);
				_completeList.Add(_gObjAccessFlagsCp3);
				_completeList.Add(_gObjAccessFlagsCp4);
				_completeList.Add(_gObjAccessFlagsCp5);
				_completeList.Add(_gObjAccessFlagsCp6);
				_completeList.Add(_gObjAccessFlagsCp7);
				_completeList.Add(_gObjAccessFlagsCp8);
				_completeList.Add(_gObjAccessFlagsCp9);
				_completeList.Add(_gObjAccessFlagsCp10);
				_completeList.Add(_gObjAccessFlagsCp11);
				_completeList.Add(_gObjAccessFlagsCp12);
				_completeList.Add(_gObjAccessFlagsCp13);
				_completeList.Add(_gObjAccessFlagsCp14);
				_completeList.Add(_gObjAccessFlagsCp15);
				_completeList.Add(_gObjAccessFlagsCp16);
				_completeList.Add(_gObjNamePreset1);
				_completeList.Add(_gObjNamePreset2);
				_completeList.Add(_gObjNamePreset3);
				_completeList.Add(_gObjNamePreset4);
				_completeList.Add(_gObjNamePreset5);
				_completeList.Add(_gObjPresetInUse1);
				_completeList.Add(_gObjPresetInUse2);
				_completeList.Add(_gObjPresetInUse3);
				_completeList.Add(_gObjPresetInUse4);
				_completeList.Add(_gObjPresetInUse5);
				_completeList.Add(_gObjLimitsCp1);
				_completeList.Add(_gObjLimitsCp2);
				_completeList.Add(_gObjLimitsCp3);
				_completeList.Add(_gObjLimitsCp4);
				_completeList.Add(_gObjLimitsCp5);
				_completeList.Add(_gObjLimitsCp6);
				_completeList.Add(_gObjLimitsCp7);
				_completeList.Add(_gObjLimitsCp8);
				_completeList.Add(_gObjLimitsCp9);
				_completeList.Add(_gObjLimitsCp10);
				_completeList.Add(_gObjLimitsCp11);
				_completeList.Add(_gObjLimitsCp12);
				_completeList.Add(_gObjLimitsCp13);
				_completeList.Add(_gObjLimitsCp14);
				_completeList.Add(_gObjLimitsCp15);
				_completeList.Add(_gObjLimitsCp16);
				_completeList.Add(_gObjTonesTrimZ1);
				_completeList.Add(_gObjTonesTrimZ2);
				_completeList.Add(_gObjTonesTrimZ3);
				_completeList.Add(_gObjTonesTrimZ4);
				_completeList.Add(_gObjTonesTrimZ5);
				_completeList.Add(_gObjTonesTrimZ6);
				_completeList.Add(_gObjTonesTrimZ7);
				_completeList.Add(_gObjTonesTrimZ8);
				_completeList.Add(_gObjOverrideTrimZ1);
				_completeList.Add(_gObjOverrideTrimZ2);
				_completeList.Add(_gObjOverrideTrimZ3);
				_completeList.Add(_gObjOverrideTrimZ4);
				_completeList.Add(_gObjOverrideTrimZ5);
				_completeList.Add(_gObjOverrideTrimZ6);
				_completeList.Add(_gObjOverrideTrimZ7);
				_completeList.Add(_gObjOverrideTrimZ8);
				_completeList.Add(_gObjOverridePreambleLevel);
				_completeList.Add(_gObjOverridePlayPreamble);
			}
			return _completeList;
		}

		/// <summary>
		/// Finds an object by scanning the cached list in order and returns the first entry whose
		/// GlobalObjectNumber equals id. The search is linear over all 127 entries, so each call
		/// costs up to 127 comparisons.
		/// </summary>
		public BaseGlobalObject GetGlobalObject(ushort id)
		{
			List<BaseGlobalObject> list = GetAllGlobalObjects();
			for (int i = 0; i < list.Count; i++)
			{
				// Reading GlobalObjectNumber on a null entry would throw, which is another reason
				// the list must only be built after Build.
				if (list[i].GlobalObjectNumber == id)
				{
					return list[i];
				}
			}
			// Reached when no entry matches id. The caller gets null rather than an exception, so
			// callers must check the result before using it.
			return null;
		}

		#endregion

		/// <summary>
		/// Turns the whole NV image into an array of 128-byte FCMD packets, either writes or reads,
		/// addressed at the real area from 0x0800 or the copy area from 0x1000. The image is
		/// rebuilt from the current fields on every call. In the read case its bytes serve only to
		/// count how many packets are needed.
		/// </summary>
		public BaseNetPacket[] GetBulkEncoding(bool isWrite, bool atRealImageLoc)
		{
			//the bulk data represents the global objects nv save to be put to flash or read back them from flash
			List<byte> bulkData = new List<byte>();
			// The resulting length is a multiple of 128, because every page ends with
			// AddNvPagePadding. When each of the 16 pages fits in 128 bytes, the image is 2048
			// bytes, which equals FIRMWARE_GLOBALOBJ_NV_SIZE.
			GetBulkNvMemoryPages(bulkData);

			//now we need to split up that data into some FCMD's
			List<BaseNetPacket> cmds = new List<BaseNetPacket>();

			//figure out the starting address, which differs depending if its the
			//global obj real area or the copy
			uint startLoc;
			// The real area starts at 0x0800 (2048) and the copy area at 0x1000 (4096). With a
			// 2048-byte image the real area ends at 0x0FFF, directly below the start of the copy
			// area.
			if (atRealImageLoc)
			{
				startLoc = FIRMWARE_EEPROM_REAL_START_LOC;
			}
			else
			{
				// In the copy layout the image is shifted seven bytes later and its last seven
				// bytes are dropped. The total length stays the same, and so does the packet
				// count.
				startLoc = FIRMWARE_EEPROM_COPY_START_LOC;

				//we have to skip writing the last firmware version block
				//this is because it works differently. The loader must insert its
				//own value here when doing the write. The device IP must send us its 
				//current version when doing a read (we remove the term here)
				bulkData.RemoveRange(bulkData.Count - 7, 7);

				//add placeholder
				bulkData.Insert(0, 0);
				// Together with the Insert just above and the five below, this puts seven zero
				// bytes at the front. For a 2048-byte image, original byte 0 ends at index 7, byte
				// 2040 ends at 2047, and original bytes 2041 to 2047 are gone.
				bulkData.Insert(0, 0);
				bulkData.Insert(0, 0);
				bulkData.Insert(0, 0);
				bulkData.Insert(0, 0);
				bulkData.Insert(0, 0);
				bulkData.Insert(0, 0);
			}

			//now send it off in packets
			int bulkIndex = 0;
			// Each pass consumes exactly 128 bytes, and because the image length is a multiple of
			// 128 the loop ends with bulkIndex equal to Count. For example, 2048 bytes give 16
			// passes and 16 packets.
			while (bulkIndex < bulkData.Count)
			{
				// isWrite is tested inside the loop, but it never changes during a call, so one
				// call yields only write packets or only read packets.
				if (isWrite)
				{
					//write FCMD (53)
					byte[] data = new byte[128];
					// The literal 128 must match GLOBAL_OBJECTS_NV_PAGE_SIZE, which the padding
					// uses. If the image length were not a multiple of 128, this copy would run
					// past the end of bulkData and throw ArgumentOutOfRangeException.
					for (int i = 0; i < data.Length; i++)
					{
						data[i] = bulkData[bulkIndex++];
					}

					// Each write packet carries exactly one 128-byte slice at startLoc, with
					// ForceWait and WriteRenewSeize set on every write.
					NetPacketFcmd fcmd = new NetPacketFcmd();
					fcmd.ProgrammingCommand = 53;
					fcmd.StartAddress = startLoc;
					fcmd.Data = data;
					fcmd.ForceWait = true;
					fcmd.WriteRenewSeize = true;
					cmds.Add(fcmd);
				}
				else
				{
					//read FCMD (18)
					bulkIndex += 128;

					// A read packet carries no data, only a start address and a 128-byte length.
					// Reading therefore produces the same packet count and addresses that writing
					// would for the same image and area.
					NetPacketFcmd fcmd = new NetPacketFcmd();
					fcmd.ProgrammingCommand = 18;
					fcmd.StartAddress = startLoc;
					fcmd.ReadLength = 128;
					fcmd.ForceWait = true;
					cmds.Add(fcmd);
				}

				// Addresses step by 128 per packet. For 16 packets the real area gives 0x0800,
				// 0x0880 up to 0x0F80, and the copy area gives 0x1000 up to 0x1780. startLoc is a
				// uint, so the ushort constants widen without loss.
				startLoc += 128;
			}
		
			//and that's it!
			return cmds.ToArray();
		}

		/// <summary>
		/// Appends the raw write bytes of all 127 objects to the caller's list in number order,
		/// grouped into 16 pages that each end with zero padding. It does not clear the list first,
		/// and the padding aligns to the list's total count, so a non-empty list would shift every
		/// page boundary. GetBulkEncoding always passes a new, empty list.
		/// </summary>
		public void GetBulkNvMemoryPages(List<byte> bulkData)
		{
			//Page 1
			bulkData.AddRange(_gObjAlertEnabled.GetGlobalObjectWriteRawData());
			// Page 1 holds objects 1 to 11. Each page's raw bytes must fit within 128 bytes;
			// otherwise the padding rounds up to the next boundary, and every later page moves a
			// further 128 bytes.
			bulkData.AddRange(_gObjForceAlert.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjEvacEnabled.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjForceEvac.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjOverrideEnabled.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjForceOverride.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjGlobalTonesLevel.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjGlobalOverrideLevel.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjNameInputMl1.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjNameInputMl2.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjNameInputMl3.GetGlobalObjectWriteRawData());
			AddNvPagePadding(bulkData);
			
			//Page 2
			bulkData.AddRange(_gObjNameInputMl4.GetGlobalObjectWriteRawData());
			// Page 2 holds objects 12 to 15, the last Ml name and the three Bg names.
			bulkData.AddRange(_gObjNameInputBg1.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjNameInputBg2.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjNameInputBg3.GetGlobalObjectWriteRawData());
			AddNvPagePadding(bulkData);
			
			//Page 3
			bulkData.AddRange(_gObjNameOutputZ1.GetGlobalObjectWriteRawData());
			// Page 3 holds objects 16 to 19, the first half of the Z output names.
			bulkData.AddRange(_gObjNameOutputZ2.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjNameOutputZ3.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjNameOutputZ4.GetGlobalObjectWriteRawData());
			AddNvPagePadding(bulkData);
			
			//Page 4
			bulkData.AddRange(_gObjNameOutputZ5.GetGlobalObjectWriteRawData());
			// Page 4 holds objects 20 to 23, the second half of the Z output names.
			bulkData.AddRange(_gObjNameOutputZ6.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjNameOutputZ7.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjNameOutputZ8.GetGlobalObjectWriteRawData());
			AddNvPagePadding(bulkData);
			
			//Page 5
			bulkData.AddRange(_gObjDuckFlagsZ1.GetGlobalObjectWriteRawData());
			// Page 5 holds the most objects of any page except page 16: objects 24 to 39, made up
			// of eight duck flags, six duck and preamble settings and two Cs names.
			bulkData.AddRange(_gObjDuckFlagsZ2.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjDuckFlagsZ3.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjDuckFlagsZ4.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjDuckFlagsZ5.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjDuckFlagsZ6.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjDuckFlagsZ7.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjDuckFlagsZ8.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjBgmDuckThreshold.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjBgmDuckDepth.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjBgmDuckHoldTime.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjPagingDuckDepth.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjPagingDuckHoldTime.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjPagingPreambleLevel.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjNameCs1.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjNameCs2.GetGlobalObjectWriteRawData());
			AddNvPagePadding(bulkData);
			
			//Page 6
			bulkData.AddRange(_gObjNameCs3.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjNameCs4.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjNameCs5.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjNameCs6.GetGlobalObjectWriteRawData());
			AddNvPagePadding(bulkData);
			
			//Page 7
			bulkData.AddRange(_gObjNameCs7.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjNameCs8.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjStandbyEnabled.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjForceStandby.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjUseSpareInputForStandby.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjAvbSetup.GetGlobalObjectWriteRawData());
			AddNvPagePadding(bulkData);
			
			//Page 8
			bulkData.AddRange(_gObjGlobalMuteAllowed.GetGlobalObjectWriteRawData());
			// Page 8 holds objects 50 to 59: the two global-mute flags followed by the eight
			// GlobalObjCallStationConfig objects.
			bulkData.AddRange(_gObjForceGlobalMute.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjPagingConfigCs1.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjPagingConfigCs2.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjPagingConfigCs3.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjPagingConfigCs4.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjPagingConfigCs5.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjPagingConfigCs6.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjPagingConfigCs7.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjPagingConfigCs8.GetGlobalObjectWriteRawData());
			AddNvPagePadding(bulkData);
			
			//Page 9
			bulkData.AddRange(_gObjNameOutputChan1.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjNameOutputChan2.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjNameOutputChan3.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjNameOutputChan4.GetGlobalObjectWriteRawData());
			AddNvPagePadding(bulkData);
			
			//Page 10
			bulkData.AddRange(_gObjNameOutputChan5.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjNameOutputChan6.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjNameOutputChan7.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjNameOutputChan8.GetGlobalObjectWriteRawData());
			AddNvPagePadding(bulkData);
			
			//Page 11
			bulkData.AddRange(_gObjAccessFlagsCp1.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjAccessFlagsCp2.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjAccessFlagsCp3.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjAccessFlagsCp4.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjAccessFlagsCp5.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjAccessFlagsCp6.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjAccessFlagsCp7.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjAccessFlagsCp8.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjAccessFlagsCp9.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjAccessFlagsCp10.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjAccessFlagsCp11.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjAccessFlagsCp12.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjAccessFlagsCp13.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjAccessFlagsCp14.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjAccessFlagsCp15.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjAccessFlagsCp16.GetGlobalObjectWriteRawData());
			AddNvPagePadding(bulkData);
			
			//Page 12
			bulkData.AddRange(_gObjNamePreset1.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjNamePreset2.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjNamePreset3.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjNamePreset4.GetGlobalObjectWriteRawData());
			AddNvPagePadding(bulkData);
			
			//Page 13
			bulkData.AddRange(_gObjNamePreset5.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjPresetInUse1.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjPresetInUse2.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjPresetInUse3.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjPresetInUse4.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjPresetInUse5.GetGlobalObjectWriteRawData());
			AddNvPagePadding(bulkData);
			
			//Page 14
			bulkData.AddRange(_gObjLimitsCp1.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjLimitsCp2.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjLimitsCp3.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjLimitsCp4.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjLimitsCp5.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjLimitsCp6.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjLimitsCp7.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjLimitsCp8.GetGlobalObjectWriteRawData());
			AddNvPagePadding(bulkData);
			
			//Page 15
			bulkData.AddRange(_gObjLimitsCp9.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjLimitsCp10.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjLimitsCp11.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjLimitsCp12.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjLimitsCp13.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjLimitsCp14.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjLimitsCp15.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjLimitsCp16.GetGlobalObjectWriteRawData());	
			AddNvPagePadding(bulkData);
			
			//Page 16
			bulkData.AddRange(_gObjTonesTrimZ1.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjTonesTrimZ2.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjTonesTrimZ3.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjTonesTrimZ4.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjTonesTrimZ5.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjTonesTrimZ6.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjTonesTrimZ7.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjTonesTrimZ8.GetGlobalObjectWriteRawData());	
			bulkData.AddRange(_gObjOverrideTrimZ1.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjOverrideTrimZ2.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjOverrideTrimZ3.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjOverrideTrimZ4.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjOverrideTrimZ5.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjOverrideTrimZ6.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjOverrideTrimZ7.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjOverrideTrimZ8.GetGlobalObjectWriteRawData());	
			bulkData.AddRange(_gObjOverridePreambleLevel.GetGlobalObjectWriteRawData());
			bulkData.AddRange(_gObjOverridePlayPreamble.GetGlobalObjectWriteRawData());
			// This final padding makes the length of the whole image a multiple of 128, which the
			// packet loop in GetBulkEncoding relies on.
			AddNvPagePadding(bulkData);
		}

		/// <summary>
		/// Appends zero bytes until the total count is a multiple of GLOBAL_OBJECTS_NV_PAGE_SIZE. A
		/// count of 200 gets 56 zeros and ends at 256. A count already at 256, or an empty list,
		/// gets none, so a page filled to exactly 128 bytes is followed directly by the next page.
		/// </summary>
		private void AddNvPagePadding(List<byte> bulkData)
		{
			// The modulus uses the running total, not a per-page counter. Alignment therefore
			// depends on everything appended before, including any content the caller's list
			// already held.
			while (bulkData.Count % GLOBAL_OBJECTS_NV_PAGE_SIZE > 0)
			{
				bulkData.Add(0);
			}
		}

		#region Properties

		/// <summary>
		/// Each property returns or replaces one field, with no checks. A replacement is picked up
		/// by GetBulkNvMemoryPages on its next call but not by a list that GetAllGlobalObjects has
		/// already cached. Setting a field to null makes GetBulkNvMemoryPages throw.
		/// </summary>
		public GlobalObjBooleanFlag GObjAlertEnabled
		{
			get { return _gObjAlertEnabled; }
			set { _gObjAlertEnabled = value; }
		}
		
		public GlobalObjBooleanFlag GObjForceAlert
		{
			get { return _gObjForceAlert; }
			set { _gObjForceAlert = value; }
		}
		
		public GlobalObjBooleanFlag GObjEvacEnabled
		{
			get { return _gObjEvacEnabled; }
			set { _gObjEvacEnabled = value; }
		}
		
		public GlobalObjBooleanFlag GObjForceEvac
		{
			get { return _gObjForceEvac; }
			set { _gObjForceEvac = value; }
		}
		
		public GlobalObjBooleanFlag GObjOverrideEnabled
		{
			get { return _gObjOverrideEnabled; }
			set { _gObjOverrideEnabled = value; }
		}
		
		public GlobalObjBooleanFlag GObjForceOverride
		{
			get { return _gObjForceOverride; }
			set { _gObjForceOverride = value; }
		}

		
		/// <summary>
		/// These two level properties appear in the reverse of their number order, 8 before 7.
		/// Property order has no effect on any list or encoding.
		/// </summary>
		public GlobalObjLevelValue GObjGlobalOverrideLevel
		{
			get { return _gObjGlobalOverrideLevel; }
			set { _gObjGlobalOverrideLevel = value; }
		}

		public GlobalObjLevelValue GObjGlobalTonesLevel
		{
			get { return _gObjGlobalTonesLevel; }
			set { _gObjGlobalTonesLevel = value; }
		}
		
		/// <summary>
		/// The input name properties for Ml1 to Ml4 and Bg1 to Bg3 map to objects 9 to 15. The
		/// first three sit on NV page 1 and the rest on page 2.
		/// </summary>
		public GlobalObjNameString GObjNameInputMl1
		{
			get { return _gObjNameInputMl1; }
			set { _gObjNameInputMl1 = value; }
		}
		
		public GlobalObjNameString GObjNameInputMl2
		{
			get { return _gObjNameInputMl2; }
			set { _gObjNameInputMl2 = value; }
		}
		
		public GlobalObjNameString GObjNameInputMl3
		{
			get { return _gObjNameInputMl3; }
			set { _gObjNameInputMl3 = value; }
		}
		
		public GlobalObjNameString GObjNameInputMl4
		{
			get { return _gObjNameInputMl4; }
			set { _gObjNameInputMl4 = value; }
		}
		
		public GlobalObjNameString GObjNameInputBg1
		{
			get { return _gObjNameInputBg1; }
			set { _gObjNameInputBg1 = value; }
		}
		
		public GlobalObjNameString GObjNameInputBg2
		{
			get { return _gObjNameInputBg2; }
			set { _gObjNameInputBg2 = value; }
		}
		
		public GlobalObjNameString GObjNameInputBg3
		{
			get { return _gObjNameInputBg3; }
			set { _gObjNameInputBg3 = value; }
		}
		
		/// <summary>
		/// The output name properties Z1 to Z8 map to objects 16 to 23, split over pages 3 and 4.
		/// </summary>
		public GlobalObjNameString GObjNameOutputZ1
		{
			get { return _gObjNameOutputZ1; }
			set { _gObjNameOutputZ1 = value; }
		}
		
		public GlobalObjNameString GObjNameOutputZ2
		{
			get { return _gObjNameOutputZ2; }
			set { _gObjNameOutputZ2 = value; }
		}
		
		public GlobalObjNameString GObjNameOutputZ3
		{
			get { return _gObjNameOutputZ3; }
			set { _gObjNameOutputZ3 = value; }
		}
		
		public GlobalObjNameString GObjNameOutputZ4
		{
			get { return _gObjNameOutputZ4; }
			set { _gObjNameOutputZ4 = value; }
		}
		
		public GlobalObjNameString GObjNameOutputZ5
		{
			get { return _gObjNameOutputZ5; }
			set { _gObjNameOutputZ5 = value; }
		}
		
		public GlobalObjNameString GObjNameOutputZ6
		{
			get { return _gObjNameOutputZ6; }
			set { _gObjNameOutputZ6 = value; }
		}
		
		public GlobalObjNameString GObjNameOutputZ7
		{
			get { return _gObjNameOutputZ7; }
			set { _gObjNameOutputZ7 = value; }
		}
		
		public GlobalObjNameString GObjNameOutputZ8
		{
			get { return _gObjNameOutputZ8; }
			set { _gObjNameOutputZ8 = value; }
		}
		
		/// <summary>
		/// The duck flag properties Z1 to Z8 map to objects 24 to 31, all on page 5.
		/// </summary>
		public GlobalObjDuckFlags GObjDuckFlagsZ1
		{
			get { return _gObjDuckFlagsZ1; }
			set { _gObjDuckFlagsZ1 = value; }
		}
		
		public GlobalObjDuckFlags GObjDuckFlagsZ2
		{
			get { return _gObjDuckFlagsZ2; }
			set { _gObjDuckFlagsZ2 = value; }
		}
		
		public GlobalObjDuckFlags GObjDuckFlagsZ3
		{
			get { return _gObjDuckFlagsZ3; }
			set { _gObjDuckFlagsZ3 = value; }
		}
		
		public GlobalObjDuckFlags GObjDuckFlagsZ4
		{
			get { return _gObjDuckFlagsZ4; }
			set { _gObjDuckFlagsZ4 = value; }
		}
		
		public GlobalObjDuckFlags GObjDuckFlagsZ5
		{
			get { return _gObjDuckFlagsZ5; }
			set { _gObjDuckFlagsZ5 = value; }
		}
		
		public GlobalObjDuckFlags GObjDuckFlagsZ6
		{
			get { return _gObjDuckFlagsZ6; }
			set { _gObjDuckFlagsZ6 = value; }
		}
		
		public GlobalObjDuckFlags GObjDuckFlagsZ7
		{
			get { return _gObjDuckFlagsZ7; }
			set { _gObjDuckFlagsZ7 = value; }
		}
		
		public GlobalObjDuckFlags GObjDuckFlagsZ8
		{
			get { return _gObjDuckFlagsZ8; }
			set { _gObjDuckFlagsZ8 = value; }
		}
		
		/// <summary>
		/// The threshold is the only GlobalObjMonLevelValue in the block. The depths use
		/// GlobalObjLevelValue, and the hold times use GlobalObjDuckHoldTime.
		/// </summary>
		public GlobalObjMonLevelValue GObjBgmDuckThreshold
		{
			get { return _gObjBgmDuckThreshold; }
			set { _gObjBgmDuckThreshold = value; }
		}
		
		public GlobalObjLevelValue GObjBgmDuckDepth
		{
			get { return _gObjBgmDuckDepth; }
			set { _gObjBgmDuckDepth = value; }
		}
		
		public GlobalObjDuckHoldTime GObjBgmDuckHoldTime
		{
			get { return _gObjBgmDuckHoldTime; }
			set { _gObjBgmDuckHoldTime = value; }
		}
		
		public GlobalObjLevelValue GObjPagingDuckDepth
		{
			get { return _gObjPagingDuckDepth; }
			set { _gObjPagingDuckDepth = value; }
		}
		
		public GlobalObjDuckHoldTime GObjPagingDuckHoldTime
		{
			get { return _gObjPagingDuckHoldTime; }
			set { _gObjPagingDuckHoldTime = value; }
		}
		
		public GlobalObjLevelValue GObjPagingPreambleLevel
		{
			get { return _gObjPagingPreambleLevel; }
			set { _gObjPagingPreambleLevel = value; }
		}
		
		/// <summary>
		/// The Cs1 to Cs8 names are objects 38 to 45, spread over pages 5, 6 and 7.
		/// </summary>
		public GlobalObjNameString GObjNameCs1
		{
			get { return _gObjNameCs1; }
			set { _gObjNameCs1 = value; }
		}
		
		public GlobalObjNameString GObjNameCs2
		{
			get { return _gObjNameCs2; }
			set { _gObjNameCs2 = value; }
		}
		
		public GlobalObjNameString GObjNameCs3
		{
			get { return _gObjNameCs3; }
			set { _gObjNameCs3 = value; }
		}
		
		public GlobalObjNameString GObjNameCs4
		{
			get { return _gObjNameCs4; }
			set { _gObjNameCs4 = value; }
		}
		
		public GlobalObjNameString GObjNameCs5
		{
			get { return _gObjNameCs5; }
			set { _gObjNameCs5 = value; }
		}
		
		public GlobalObjNameString GObjNameCs6
		{
			get { return _gObjNameCs6; }
			set { _gObjNameCs6 = value; }
		}
		
		public GlobalObjNameString GObjNameCs7
		{
			get { return _gObjNameCs7; }
			set { _gObjNameCs7 = value; }
		}
		
		public GlobalObjNameString GObjNameCs8
		{
			get { return _gObjNameCs8; }
			set { _gObjNameCs8 = value; }
		}
		
		/// <summary>
		/// The standby properties map to objects 46 to 48, all on page 7.
		/// </summary>
		public GlobalObjBooleanFlag GObjStandbyEnabled
		{
			get { return _gObjStandbyEnabled; }
			set { _gObjStandbyEnabled = value; }
		}
		
		public GlobalObjBooleanFlag GObjForceStandby
		{
			get { return _gObjForceStandby; }
			set { _gObjForceStandby = value; }
		}
		
		public GlobalObjBooleanFlag GObjUseSpareInputForStandby
		{
			get { return _gObjUseSpareInputForStandby; }
			set { _gObjUseSpareInputForStandby = value; }
		}
		
		/// <summary>
		/// This is object 49, the last one on page 7.
		/// </summary>
		public GlobalObjProcAvbSetup GObjAvbSetup
		{
			get { return _gObjAvbSetup; }
			set { _gObjAvbSetup = value; }
		}

        /// <summary>
        /// The two global-mute flags, objects 50 and 51, start page 8.
        /// </summary>
        public GlobalObjBooleanFlag GObjGlobalMuteAllowed
        {
            get { return _gObjGlobalMuteAllowed; }
            set { _gObjGlobalMuteAllowed = value; }
        }

        public GlobalObjBooleanFlag GObjForceGlobalMute
        {
            get { return _gObjForceGlobalMute; }
            set { _gObjForceGlobalMute = value; }
        }

		/// <summary>
		/// The config properties for Cs1 to Cs8 map to objects 52 to 59, all on page 8.
		/// </summary>
		public GlobalObjCallStationConfig GObjPagingConfigCs1
		{
			get { return _gObjPagingConfigCs1; }
			set { _gObjPagingConfigCs1 = value; }
		}
		
		public GlobalObjCallStationConfig GObjPagingConfigCs2
		{
			get { return _gObjPagingConfigCs2; }
			set { _gObjPagingConfigCs2 = value; }
		}
		
		public GlobalObjCallStationConfig GObjPagingConfigCs3
		{
			get { return _gObjPagingConfigCs3; }
			set { _gObjPagingConfigCs3 = value; }
		}
		
		public GlobalObjCallStationConfig GObjPagingConfigCs4
		{
			get { return _gObjPagingConfigCs4; }
			set { _gObjPagingConfigCs4 = value; }
		}
		
		public GlobalObjCallStationConfig GObjPagingConfigCs5
		{
			get { return _gObjPagingConfigCs5; }
			set { _gObjPagingConfigCs5 = value; }
		}
		
		public GlobalObjCallStationConfig GObjPagingConfigCs6
		{
			get { return _gObjPagingConfigCs6; }
			set { _gObjPagingConfigCs6 = value; }
		}
		
		public GlobalObjCallStationConfig GObjPagingConfigCs7
		{
			get { return _gObjPagingConfigCs7; }
			set { _gObjPagingConfigCs7 = value; }
		}
		
		public GlobalObjCallStationConfig GObjPagingConfigCs8
		{
			get { return _gObjPagingConfigCs8; }
			set { _gObjPagingConfigCs8 = value; }
		}
		
		/// <summary>
		/// The output channel names 1 to 8 are objects 60 to 67, on pages 9 and 10.
		/// </summary>
		public GlobalObjNameString GObjNameOutputChan1
		{
			get { return _gObjNameOutputChan1; }
			set { _gObjNameOutputChan1 = value; }
		}
		
		public GlobalObjNameString GObjNameOutputChan2
		{
			get { return _gObjNameOutputChan2; }
			set { _gObjNameOutputChan2 = value; }
		}
		
		public GlobalObjNameString GObjNameOutputChan3
		{
			get { return _gObjNameOutputChan3; }
			set { _gObjNameOutputChan3 = value; }
		}
		
		public GlobalObjNameString GObjNameOutputChan4
		{
			get { return _gObjNameOutputChan4; }
			set { _gObjNameOutputChan4 = value; }
		}
		
		public GlobalObjNameString GObjNameOutputChan5
		{
			get { return _gObjNameOutputChan5; }
			set { _gObjNameOutputChan5 = value; }
		}
		
		public GlobalObjNameString GObjNameOutputChan6
		{
			get { return _gObjNameOutputChan6; }
			set { _gObjNameOutputChan6 = value; }
		}
		
		public GlobalObjNameString GObjNameOutputChan7
		{
			get { return _gObjNameOutputChan7; }
			set { _gObjNameOutputChan7 = value; }
		}
		
		public GlobalObjNameString GObjNameOutputChan8
		{
			get { return _gObjNameOutputChan8; }
			set { _gObjNameOutputChan8 = value; }
		}
		
		/// <summary>
		/// The access flags for Cp1 to Cp16 are objects 68 to 83, which fill page 11.
		/// </summary>
		public GlobalObjCpAccessFlags GObjAccessFlagsCp1
		{
			get { return _gObjAccessFlagsCp1; }
			set { _gObjAccessFlagsCp1 = value; }
		}
		
		public GlobalObjCpAccessFlags GObjAccessFlagsCp2
		{
			get { return _gObjAccessFlagsCp2; }
			set { _gObjAccessFlagsCp2 = value; }
		}
		
		public GlobalObjCpAccessFlags GObjAccessFlagsCp3
		{
			get { return _gObjAccessFlagsCp3; }
			set { _gObjAccessFlagsCp3 = value; }
		}
		
		public GlobalObjCpAccessFlags GObjAccessFlagsCp4
		{
			get { return _gObjAccessFlagsCp4; }
			set { _gObjAccessFlagsCp4 = value; }
		}
		
		public GlobalObjCpAccessFlags GObjAccessFlagsCp5
		{
			get { return _gObjAccessFlagsCp5; }
			set { _gObjAccessFlagsCp5 = value; }
		}
		
		public GlobalObjCpAccessFlags GObjAccessFlagsCp6
		{
			get { return _gObjAccessFlagsCp6; }
			set { _gObjAccessFlagsCp6 = value; }
		}
		
		public GlobalObjCpAccessFlags GObjAccessFlagsCp7
		{
			get { return _gObjAccessFlagsCp7; }
			set { _gObjAccessFlagsCp7 = value; }
		}
		
		public GlobalObjCpAccessFlags GObjAccessFlagsCp8
		{
			get { return _gObjAccessFlagsCp8; }
			set { _gObjAccessFlagsCp8 = value; }
		}
		
		public GlobalObjCpAccessFlags GObjAccessFlagsCp9
		{
			get { return _gObjAccessFlagsCp9; }
			set { _gObjAccessFlagsCp9 = value; }
		}
		
		public GlobalObjCpAccessFlags GObjAccessFlagsCp10
		{
			get { return _gObjAccessFlagsCp10; }
			set { _gObjAccessFlagsCp10 = value; }
		}
		
		public GlobalObjCpAccessFlags GObjAccessFlagsCp11
		{
			get { return _gObjAccessFlagsCp11; }
			set { _gObjAccessFlagsCp11 = value; }
		}
		
		public GlobalObjCpAccessFlags GObjAccessFlagsCp12
		{
			get { return _gObjAccessFlagsCp12; }
			set { _gObjAccessFlagsCp12 = value; }
		}
		
		public GlobalObjCpAccessFlags GObjAccessFlagsCp13
		{
			get { return _gObjAccessFlagsCp13; }
			set { _gObjAccessFlagsCp13 = value; }
		}
		
		public GlobalObjCpAccessFlags GObjAccessFlagsCp14
		{
			get { return _gObjAccessFlagsCp14; }
			set { _gObjAccessFlagsCp14 = value; }
		}
		
		public GlobalObjCpAccessFlags GObjAccessFlagsCp15
		{
			get { return _gObjAccessFlagsCp15; }
			set { _gObjAccessFlagsCp15 = value; }
		}
		
		public GlobalObjCpAccessFlags GObjAccessFlagsCp16
		{
			get { return _gObjAccessFlagsCp16; }
			set { _gObjAccessFlagsCp16 = value; }
		}
		
		/// <summary>
		/// The preset names 1 to 5 are objects 84 to 88. Name 5 sits on page 13, apart from the
		/// other four.
		/// </summary>
		public GlobalObjNameString GObjNamePreset1
		{
			get { return _gObjNamePreset1; }
			set { _gObjNamePreset1 = value; }
		}
		
		public GlobalObjNameString GObjNamePreset2
		{
			get { return _gObjNamePreset2; }
			set { _gObjNamePreset2 = value; }
		}
		
		public GlobalObjNameString GObjNamePreset3
		{
			get { return _gObjNamePreset3; }
			set { _gObjNamePreset3 = value; }
		}
		
		public GlobalObjNameString GObjNamePreset4
		{
			get { return _gObjNamePreset4; }
			set { _gObjNamePreset4 = value; }
		}
		
		public GlobalObjNameString GObjNamePreset5
		{
			get { return _gObjNamePreset5; }
			set { _gObjNamePreset5 = value; }
		}
		
		/// <summary>
		/// The preset in-use flags 1 to 5 are objects 89 to 93, on page 13.
		/// </summary>
		public GlobalObjBooleanFlag GObjPresetInUse1
		{
			get { return _gObjPresetInUse1; }
			set { _gObjPresetInUse1 = value; }
		}
		
		public GlobalObjBooleanFlag GObjPresetInUse2
		{
			get { return _gObjPresetInUse2; }
			set { _gObjPresetInUse2 = value; }
		}
		
		public GlobalObjBooleanFlag GObjPresetInUse3
		{
			get { return _gObjPresetInUse3; }
			set { _gObjPresetInUse3 = value; }
		}
		
		public GlobalObjBooleanFlag GObjPresetInUse4
		{
			get { return _gObjPresetInUse4; }
			set { _gObjPresetInUse4 = value; }
		}
		
		public GlobalObjBooleanFlag GObjPresetInUse5
		{
			get { return _gObjPresetInUse5; }
			set { _gObjPresetInUse5 = value; }
		}
		
		/// <summary>
		/// The volume limits for Cp1 to Cp16 are objects 94 to 109, eight on page 14 and eight on
		/// page 15.
		/// </summary>
		public GlobalObjCpVolLimits GObjLimitsCp1
		{
			get { return _gObjLimitsCp1; }
			set { _gObjLimitsCp1 = value; }
		}
		
		public GlobalObjCpVolLimits GObjLimitsCp2
		{
			get { return _gObjLimitsCp2; }
			set { _gObjLimitsCp2 = value; }
		}
		
		public GlobalObjCpVolLimits GObjLimitsCp3
		{
			get { return _gObjLimitsCp3; }
			set { _gObjLimitsCp3 = value; }
		}
		
		public GlobalObjCpVolLimits GObjLimitsCp4
		{
			get { return _gObjLimitsCp4; }
			set { _gObjLimitsCp4 = value; }
		}
		
		public GlobalObjCpVolLimits GObjLimitsCp5
		{
			get { return _gObjLimitsCp5; }
			set { _gObjLimitsCp5 = value; }
		}
		
		public GlobalObjCpVolLimits GObjLimitsCp6
		{
			get { return _gObjLimitsCp6; }
			set { _gObjLimitsCp6 = value; }
		}
		
		public GlobalObjCpVolLimits GObjLimitsCp7
		{
			get { return _gObjLimitsCp7; }
			set { _gObjLimitsCp7 = value; }
		}
		
		public GlobalObjCpVolLimits GObjLimitsCp8
		{
			get { return _gObjLimitsCp8; }
			set { _gObjLimitsCp8 = value; }
		}
		
		public GlobalObjCpVolLimits GObjLimitsCp9
		{
			get { return _gObjLimitsCp9; }
			set { _gObjLimitsCp9 = value; }
		}
		
		public GlobalObjCpVolLimits GObjLimitsCp10
		{
			get { return _gObjLimitsCp10; }
			set { _gObjLimitsCp10 = value; }
		}
		
		public GlobalObjCpVolLimits GObjLimitsCp11
		{
			get { return _gObjLimitsCp11; }
			set { _gObjLimitsCp11 = value; }
		}
		
		public GlobalObjCpVolLimits GObjLimitsCp12
		{
			get { return _gObjLimitsCp12; }
			set { _gObjLimitsCp12 = value; }
		}
		
		public GlobalObjCpVolLimits GObjLimitsCp13
		{
			get { return _gObjLimitsCp13; }
			set { _gObjLimitsCp13 = value; }
		}
		
		public GlobalObjCpVolLimits GObjLimitsCp14
		{
			get { return _gObjLimitsCp14; }
			set { _gObjLimitsCp14 = value; }
		}
		
		public GlobalObjCpVolLimits GObjLimitsCp15
		{
			get { return _gObjLimitsCp15; }
			set { _gObjLimitsCp15 = value; }
		}
		
		public GlobalObjCpVolLimits GObjLimitsCp16
		{
			get { return _gObjLimitsCp16; }
			set { _gObjLimitsCp16 = value; }
		}

		/// <summary>
		/// The tones trims Z1 to Z8 are objects 110 to 117. The override trims below are 118 to
		/// 125, and all of them are on page 16.
		/// </summary>
		public GlobalObjLevelValue GObjTonesTrimZ1
		{
			get { return _gObjTonesTrimZ1; }
			set { _gObjTonesTrimZ1 = value; }
		}
		
		public GlobalObjLevelValue GObjTonesTrimZ2
		{
			get { return _gObjTonesTrimZ2; }
			set { _gObjTonesTrimZ2 = value; }
		}
		
		public GlobalObjLevelValue GObjTonesTrimZ3
		{
			get { return _gObjTonesTrimZ3; }
			set { _gObjTonesTrimZ3 = value; }
		}
		
		public GlobalObjLevelValue GObjTonesTrimZ4
		{
			get { return _gObjTonesTrimZ4; }
			set { _gObjTonesTrimZ4 = value; }
		}
		
		public GlobalObjLevelValue GObjTonesTrimZ5
		{
			get { return _gObjTonesTrimZ5; }
			set { _gObjTonesTrimZ5 = value; }
		}
		
		public GlobalObjLevelValue GObjTonesTrimZ6
		{
			get { return _gObjTonesTrimZ6; }
			set { _gObjTonesTrimZ6 = value; }
		}
		
		public GlobalObjLevelValue GObjTonesTrimZ7
		{
			get { return _gObjTonesTrimZ7; }
			set { _gObjTonesTrimZ7 = value; }
		}
		
		public GlobalObjLevelValue GObjTonesTrimZ8
		{
			get { return _gObjTonesTrimZ8; }
			set { _gObjTonesTrimZ8 = value; }
		}

		public GlobalObjLevelValue GObjOverrideTrimZ1
		{
			get { return _gObjOverrideTrimZ1; }
			set { _gObjOverrideTrimZ1 = value; }
		}
		
		public GlobalObjLevelValue GObjOverrideTrimZ2
		{
			get { return _gObjOverrideTrimZ2; }
			set { _gObjOverrideTrimZ2 = value; }
		}
		
		public GlobalObjLevelValue GObjOverrideTrimZ3
		{
			get { return _gObjOverrideTrimZ3; }
			set { _gObjOverrideTrimZ3 = value; }
		}
		
		public GlobalObjLevelValue GObjOverrideTrimZ4
		{
			get { return _gObjOverrideTrimZ4; }
			set { _gObjOverrideTrimZ4 = value; }
		}
		
		public GlobalObjLevelValue GObjOverrideTrimZ5
		{
			get { return _gObjOverrideTrimZ5; }
			set { _gObjOverrideTrimZ5 = value; }
		}
		
		public GlobalObjLevelValue GObjOverrideTrimZ6
		{
			get { return _gObjOverrideTrimZ6; }
			set { _gObjOverrideTrimZ6 = value; }
		}
		
		public GlobalObjLevelValue GObjOverrideTrimZ7
		{
			get { return _gObjOverrideTrimZ7; }
			set { _gObjOverrideTrimZ7 = value; }
		}
		
		public GlobalObjLevelValue GObjOverrideTrimZ8
		{
			get { return _gObjOverrideTrimZ8; }
			set { _gObjOverrideTrimZ8 = value; }
		}

		/// <summary>
		/// Objects 126 and 127, this one and the next, close both the number range and the last
		/// page.
		/// </summary>
		public GlobalObjLevelValue GObjOverridePreambleLevel
		{
			get { return _gObjOverridePreambleLevel; }
			set { _gObjOverridePreambleLevel = value; }
		}

		public GlobalObjBooleanFlag GObjOverridePlayPreamble
		{
			get { return _gObjOverridePlayPreamble; }
			set { _gObjOverridePlayPreamble = value; }
		}

		#endregion

		/// <summary>
		/// The body is empty, so any oldVersion value leaves every object as it is. Nothing in this
		/// class calls this method.
		/// </summary>
		public void UpdateFromOldVersion(double oldVersion)
		{
		}
	}
}
