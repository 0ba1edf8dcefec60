/*
 * Holds one preset's 104 preset objects, 26 for each of four amplifier channels, and turns them
 * into device packets either object by object or as one bulk memory image. Build creates the
 * objects and is called by the numbered constructor; GetAllPresetObjects lists them in
 * channel-then-index order for per-object read and write packets and for lookup by number.
 * GetBulkNvMemoryPages lays the objects' raw bytes out in a fixed, zero-padded order,
 * GetBulkEncoding slices that image into 128-byte command packets at a computed address, and
 * DecodeBulkData walks the same layout back, loading each object whose CRC byte matches. The
 * writer and decoder orders must stay identical.
 */
using System.Collections.Generic;
using System.Linq;
using SolteTo.Device.Net;
using System;
using SolteTo.Device.PresetObj;


namespace SolteTo.Device.Config
{
    /// <summary>
    /// Represents a block of Preset Objects
    /// that can be passed as a block to the
    /// device for a particular preset
    /// </summary>
    public class MasterPresetObjectsBlock
    {
        /// <summary>
        /// Represents the size of an EEPROM block
        /// </summary>
        public const int TOTAL_EEPROM_SIZE              = 1024 * 64;

        /// <summary>
        /// Represents the size of a Preset Objects
        /// NV memory page. This is the size of oMem1
        /// Note: oMem1 also has space reserved AFTER the memory area
        /// so the firmware can write more than PRESET_OBJECTS_NM_PAGE_SIZE
        /// </summary>
        public const int PRESET_OBJECTS_NV_PAGE_SIZE    = 128;

        /// <summary>
        /// This is the number of bytes firmware reads for a preset object cal block
        /// </summary>
        public const int FIRMWARE_PRESETOBJ_NV_SIZE     = PRESET_OBJECTS_NV_PAGE_SIZE * 26;

        /// <summary>
        /// This is the starting location of the real image in EEPROM
        /// </summary>
        public const ushort FIRMWARE_EEPROM_REAL_START_LOC = 8192;

        /// <summary>
        /// This is the memory location that the coppied preset data resides in NV memory
        /// </summary>
        public const ushort FIRMWARE_EEPROM_COPY_START_LOC = 28160;

        #region Member vars
        /// <summary>
        /// The preset number applied to the preset objects
        /// </summary>
        private int _presetNumber;
	/// <summary>
	/// Channel 1's 26 preset objects. The number in each field name is the object's index within
	/// the channel, and GetAllPresetObjects follows that index order. GetBulkNvMemoryPages and
	/// DecodeBulkData use a different order. Every field here stays null until Build runs.
	/// </summary>
	private PresetObjDspBassEnhance _PObjAmpCh1_0_DspBassEnhance;
	private PresetObjDspBoolean _PObjAmpCh1_1_DspBypassCrossovers;
	private PresetObjDspAdvCrossover _PObjAmpCh1_2_DspCrossover1;
	private PresetObjDspAdvCrossover _PObjAmpCh1_3_DspCrossover2;
	private PresetObjDspDelay _PObjAmpCh1_4_DspDelay;
	private PresetObjDspInvert _PObjAmpCh1_5_DspInvert;
	private PresetObjDspVolume _PObjAmpCh1_6_DspVolume;
	private PresetObjDspBoolean _PObjAmpCh1_7_DspBypassFilters;
	private PresetObjDspFilter _PObjAmpCh1_8_DspFilter1;
	private PresetObjDspFilter _PObjAmpCh1_9_DspFilter2;
	private PresetObjDspFilter _PObjAmpCh1_10_DspFilter3;
	private PresetObjDspFilter _PObjAmpCh1_11_DspFilter4;
	private PresetObjDspFilter _PObjAmpCh1_12_DspFilter5;
	private PresetObjDspFilter _PObjAmpCh1_13_DspFilter6;
	private PresetObjDspFilter _PObjAmpCh1_14_DspFilter7;
	private PresetObjDspFilter _PObjAmpCh1_15_DspFilter8;
	private PresetObjDspFilter _PObjAmpCh1_16_DspFilter9;
	private PresetObjDspFilter _PObjAmpCh1_17_DspFilter10;
	private PresetObjDspDynamics _PObjAmpCh1_18_DspDynamics;
	private PresetObjDspVolumeLut _PObjAmpCh1_19_CbMixInput1;
	private PresetObjDspVolumeLut _PObjAmpCh1_20_CbMixInput2;
	private PresetObjDspVolumeLut _PObjAmpCh1_21_CbMixInput3;
	private PresetObjDspVolumeLut _PObjAmpCh1_22_CbMixInput4;
	private PresetObjDspVolumeLut _PObjAmpCh1_23_CbMixPinkNoise;
	private PresetObjDspVolumeLut _PObjAmpCh1_24_CbMixOverride;
	private PresetObjDspVolumeLut _PObjAmpCh1_25_CbOutputLevel;
	/// <summary>
	/// Channel 2 holds the same 26 object types at the same index positions as channel 1.
	/// </summary>
	private PresetObjDspBassEnhance _PObjAmpCh2_0_DspBassEnhance;
	private PresetObjDspBoolean _PObjAmpCh2_1_DspBypassCrossovers;
	private PresetObjDspAdvCrossover _PObjAmpCh2_2_DspCrossover1;
	private PresetObjDspAdvCrossover _PObjAmpCh2_3_DspCrossover2;
	private PresetObjDspDelay _PObjAmpCh2_4_DspDelay;
	private PresetObjDspInvert _PObjAmpCh2_5_DspInvert;
	private PresetObjDspVolume _PObjAmpCh2_6_DspVolume;
	private PresetObjDspBoolean _PObjAmpCh2_7_DspBypassFilters;
	private PresetObjDspFilter _PObjAmpCh2_8_DspFilter1;
	private PresetObjDspFilter _PObjAmpCh2_9_DspFilter2;
	private PresetObjDspFilter _PObjAmpCh2_10_DspFilter3;
	private PresetObjDspFilter _PObjAmpCh2_11_DspFilter4;
	private PresetObjDspFilter _PObjAmpCh2_12_DspFilter5;
	private PresetObjDspFilter _PObjAmpCh2_13_DspFilter6;
	private PresetObjDspFilter _PObjAmpCh2_14_DspFilter7;
	private PresetObjDspFilter _PObjAmpCh2_15_DspFilter8;
	private PresetObjDspFilter _PObjAmpCh2_16_DspFilter9;
	private PresetObjDspFilter _PObjAmpCh2_17_DspFilter10;
	private PresetObjDspDynamics _PObjAmpCh2_18_DspDynamics;
	private PresetObjDspVolumeLut _PObjAmpCh2_19_CbMixInput1;
	private PresetObjDspVolumeLut _PObjAmpCh2_20_CbMixInput2;
	private PresetObjDspVolumeLut _PObjAmpCh2_21_CbMixInput3;
	private PresetObjDspVolumeLut _PObjAmpCh2_22_CbMixInput4;
	private PresetObjDspVolumeLut _PObjAmpCh2_23_CbMixPinkNoise;
	private PresetObjDspVolumeLut _PObjAmpCh2_24_CbMixOverride;
	private PresetObjDspVolumeLut _PObjAmpCh2_25_CbOutputLevel;
	/// <summary>
	/// Channel 3 follows the same pattern as channels 1 and 2.
	/// </summary>
	private PresetObjDspBassEnhance _PObjAmpCh3_0_DspBassEnhance;
	private PresetObjDspBoolean _PObjAmpCh3_1_DspBypassCrossovers;
	private PresetObjDspAdvCrossover _PObjAmpCh3_2_DspCrossover1;
	private PresetObjDspAdvCrossover _PObjAmpCh3_3_DspCrossover2;
	private PresetObjDspDelay _PObjAmpCh3_4_DspDelay;
	private PresetObjDspInvert _PObjAmpCh3_5_DspInvert;
	private PresetObjDspVolume _PObjAmpCh3_6_DspVolume;
	private PresetObjDspBoolean _PObjAmpCh3_7_DspBypassFilters;
	private PresetObjDspFilter _PObjAmpCh3_8_DspFilter1;
	private PresetObjDspFilter _PObjAmpCh3_9_DspFilter2;
	private PresetObjDspFilter _PObjAmpCh3_10_DspFilter3;
	private PresetObjDspFilter _PObjAmpCh3_11_DspFilter4;
	private PresetObjDspFilter _PObjAmpCh3_12_DspFilter5;
	private PresetObjDspFilter _PObjAmpCh3_13_DspFilter6;
	private PresetObjDspFilter _PObjAmpCh3_14_DspFilter7;
	private PresetObjDspFilter _PObjAmpCh3_15_DspFilter8;
	private PresetObjDspFilter _PObjAmpCh3_16_DspFilter9;
	private PresetObjDspFilter _PObjAmpCh3_17_DspFilter10;
	private PresetObjDspDynamics _PObjAmpCh3_18_DspDynamics;
	private PresetObjDspVolumeLut _PObjAmpCh3_19_CbMixInput1;
	private PresetObjDspVolumeLut _PObjAmpCh3_20_CbMixInput2;
	private PresetObjDspVolumeLut _PObjAmpCh3_21_CbMixInput3;
	private PresetObjDspVolumeLut _PObjAmpCh3_22_CbMixInput4;
	private PresetObjDspVolumeLut _PObjAmpCh3_23_CbMixPinkNoise;
	private PresetObjDspVolumeLut _PObjAmpCh3_24_CbMixOverride;
	private PresetObjDspVolumeLut _PObjAmpCh3_25_CbOutputLevel;
	/// <summary>
	/// Channel 4 follows the same pattern and completes the 104 objects.
	/// </summary>
	private PresetObjDspBassEnhance _PObjAmpCh4_0_DspBassEnhance;
	private PresetObjDspBoolean _PObjAmpCh4_1_DspBypassCrossovers;
	private PresetObjDspAdvCrossover _PObjAmpCh4_2_DspCrossover1;
	private PresetObjDspAdvCrossover _PObjAmpCh4_3_DspCrossover2;
	private PresetObjDspDelay _PObjAmpCh4_4_DspDelay;
	private PresetObjDspInvert _PObjAmpCh4_5_DspInvert;
	private PresetObjDspVolume _PObjAmpCh4_6_DspVolume;
	private PresetObjDspBoolean _PObjAmpCh4_7_DspBypassFilters;
	private PresetObjDspFilter _PObjAmpCh4_8_DspFilter1;
	private PresetObjDspFilter _PObjAmpCh4_9_DspFilter2;
	private PresetObjDspFilter _PObjAmpCh4_10_DspFilter3;
	private PresetObjDspFilter _PObjAmpCh4_11_DspFilter4;
	private PresetObjDspFilter _PObjAmpCh4_12_DspFilter5;
	private PresetObjDspFilter _PObjAmpCh4_13_DspFilter6;
	private PresetObjDspFilter _PObjAmpCh4_14_DspFilter7;
	private PresetObjDspFilter _PObjAmpCh4_15_DspFilter8;
	private PresetObjDspFilter _PObjAmpCh4_16_DspFilter9;
	private PresetObjDspFilter _PObjAmpCh4_17_DspFilter10;
	private PresetObjDspDynamics _PObjAmpCh4_18_DspDynamics;
	private PresetObjDspVolumeLut _PObjAmpCh4_19_CbMixInput1;
	private PresetObjDspVolumeLut _PObjAmpCh4_20_CbMixInput2;
	private PresetObjDspVolumeLut _PObjAmpCh4_21_CbMixInput3;
	private PresetObjDspVolumeLut _PObjAmpCh4_22_CbMixInput4;
	private PresetObjDspVolumeLut _PObjAmpCh4_23_CbMixPinkNoise;
	private PresetObjDspVolumeLut _PObjAmpCh4_24_CbMixOverride;
	private PresetObjDspVolumeLut _PObjAmpCh4_25_CbOutputLevel;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructs an empty object
        /// </summary>
        public MasterPresetObjectsBlock()
        {

        }

        /// <summary>
        /// Constructs a preset objects block
        /// with defaults and the given preset number
        /// </summary>
        /// <param name="presetNum">The preset number to apply to the preset objects</param>
        public MasterPresetObjectsBlock(int presetNum)
        {
            // Build does not read this value. GetBulkEncoding is the only method that uses it, and
            // only when computing the real-image address.
            _presetNumber = presetNum;
            
            // Without this call every object field stays null, which is the state the
            // parameterless constructor leaves. The packet, lookup and bulk methods call members
            // on these fields, so an instance made that way needs Build before any of them is
            // used.
            Build();
        }
        #endregion
	

        #region Build
        /// <summary>
        /// Constructs the block based on the current preset
        /// </summary>
        public void Build()
        {
			// Every object gets 0 as its first argument. The second argument counts up from 1
			// without gaps in channel order, so the object at index k of channel c gets 26 × (c −
			// 1) + k + 1. For example, channel 3's DspDelay at index 4 gets 26 × 2 + 4 + 1 = 57.
			// Calling Build again replaces every instance and drops any values set or loaded
			// earlier.
			_PObjAmpCh1_0_DspBassEnhance = new PresetObjDspBassEnhance(0, 1);
			_PObjAmpCh1_1_DspBypassCrossovers = new PresetObjDspBoolean(0, 2);
			_PObjAmpCh1_2_DspCrossover1 = new PresetObjDspAdvCrossover(0, 3);
			_PObjAmpCh1_3_DspCrossover2 = new PresetObjDspAdvCrossover(0, 4);
			_PObjAmpCh1_4_DspDelay = new PresetObjDspDelay(0, 5);
			_PObjAmpCh1_5_DspInvert = new PresetObjDspInvert(0, 6);
			_PObjAmpCh1_6_DspVolume = new PresetObjDspVolume(0, 7);
			_PObjAmpCh1_7_DspBypassFilters = new PresetObjDspBoolean(0, 8);
			_PObjAmpCh1_8_DspFilter1 = new PresetObjDspFilter(0, 9);
			_PObjAmpCh1_9_DspFilter2 = new PresetObjDspFilter(0, 10);
			_PObjAmpCh1_10_DspFilter3 = new PresetObjDspFilter(0, 11);
			_PObjAmpCh1_11_DspFilter4 = new PresetObjDspFilter(0, 12);
			_PObjAmpCh1_12_DspFilter5 = new PresetObjDspFilter(0, 13);
			_PObjAmpCh1_13_DspFilter6 = new PresetObjDspFilter(0, 14);
			_PObjAmpCh1_14_DspFilter7 = new PresetObjDspFilter(0, 15);
			_PObjAmpCh1_15_DspFilter8 = new PresetObjDspFilter(0, 16);
			_PObjAmpCh1_16_DspFilter9 = new PresetObjDspFilter(0, 17);
			_PObjAmpCh1_17_DspFilter10 = new PresetObjDspFilter(0, 18);
			_PObjAmpCh1_18_DspDynamics = new PresetObjDspDynamics(0, 19);
			_PObjAmpCh1_19_CbMixInput1 = new PresetObjDspVolumeLut(0, 20);
			_PObjAmpCh1_20_CbMixInput2 = new PresetObjDspVolumeLut(0, 21);
			_PObjAmpCh1_21_CbMixInput3 = new PresetObjDspVolumeLut(0, 22);
			_PObjAmpCh1_22_CbMixInput4 = new PresetObjDspVolumeLut(0, 23);
			_PObjAmpCh1_23_CbMixPinkNoise = new PresetObjDspVolumeLut(0, 24);
			_PObjAmpCh1_24_CbMixOverride = new PresetObjDspVolumeLut(0, 25);
			_PObjAmpCh1_25_CbOutputLevel = new PresetObjDspVolumeLut(0, 26);
			// Channel 2's second arguments start at 27, which is 26 + 1, immediately after channel
			// 1's last value of 26.
			_PObjAmpCh2_0_DspBassEnhance = new PresetObjDspBassEnhance(0, 27);
			_PObjAmpCh2_1_DspBypassCrossovers = new PresetObjDspBoolean(0, 28);
			_PObjAmpCh2_2_DspCrossover1 = new PresetObjDspAdvCrossover(0, 29);
			_PObjAmpCh2_3_DspCrossover2 = new PresetObjDspAdvCrossover(0, 30);
			_PObjAmpCh2_4_DspDelay = new PresetObjDspDelay(0, 31);
			_PObjAmpCh2_5_DspInvert = new PresetObjDspInvert(0, 32);
			_PObjAmpCh2_6_DspVolume = new PresetObjDspVolume(0, 33);
			_PObjAmpCh2_7_DspBypassFilters = new PresetObjDspBoolean(0, 34);
			_PObjAmpCh2_8_DspFilter1 = new PresetObjDspFilter(0, 35);
			_PObjAmpCh2_9_DspFilter2 = new PresetObjDspFilter(0, 36);
			_PObjAmpCh2_10_DspFilter3 = new PresetObjDspFilter(0, 37);
			_PObjAmpCh2_11_DspFilter4 = new PresetObjDspFilter(0, 38);
			_PObjAmpCh2_12_DspFilter5 = new PresetObjDspFilter(0, 39);
			_PObjAmpCh2_13_DspFilter6 = new PresetObjDspFilter(0, 40);
			_PObjAmpCh2_14_DspFilter7 = new PresetObjDspFilter(0, 41);
			_PObjAmpCh2_15_DspFilter8 = new PresetObjDspFilter(0, 42);
			_PObjAmpCh2_16_DspFilter9 = new PresetObjDspFilter(0, 43);
			_PObjAmpCh2_17_DspFilter10 = new PresetObjDspFilter(0, 44);
			_PObjAmpCh2_18_DspDynamics = new PresetObjDspDynamics(0, 45);
			_PObjAmpCh2_19_CbMixInput1 = new PresetObjDspVolumeLut(0, 46);
			_PObjAmpCh2_20_CbMixInput2 = new PresetObjDspVolumeLut(0, 47);
			_PObjAmpCh2_21_CbMixInput3 = new PresetObjDspVolumeLut(0, 48);
			_PObjAmpCh2_22_CbMixInput4 = new PresetObjDspVolumeLut(0, 49);
			_PObjAmpCh2_23_CbMixPinkNoise = new PresetObjDspVolumeLut(0, 50);
			_PObjAmpCh2_24_CbMixOverride = new PresetObjDspVolumeLut(0, 51);
			_PObjAmpCh2_25_CbOutputLevel = new PresetObjDspVolumeLut(0, 52);
			// Channel 3 starts at 53, which is 2 × 26 + 1.
			_PObjAmpCh3_0_DspBassEnhance = new PresetObjDspBassEnhance(0, 53);
			_PObjAmpCh3_1_DspBypassCrossovers = new PresetObjDspBoolean(0, 54);
			_PObjAmpCh3_2_DspCrossover1 = new PresetObjDspAdvCrossover(0, 55);
			_PObjAmpCh3_3_DspCrossover2 = new PresetObjDspAdvCrossover(0, 56);
			_PObjAmpCh3_4_DspDelay = new PresetObjDspDelay(0, 57);
			_PObjAmpCh3_5_DspInvert = new PresetObjDspInvert(0, 58);
			_PObjAmpCh3_6_DspVolume = new PresetObjDspVolume(0, 59);
			_PObjAmpCh3_7_DspBypassFilters = new PresetObjDspBoolean(0, 60);
			_PObjAmpCh3_8_DspFilter1 = new PresetObjDspFilter(0, 61);
			_PObjAmpCh3_9_DspFilter2 = new PresetObjDspFilter(0, 62);
			_PObjAmpCh3_10_DspFilter3 = new PresetObjDspFilter(0, 63);
			_PObjAmpCh3_11_DspFilter4 = new PresetObjDspFilter(0, 64);
			_PObjAmpCh3_12_DspFilter5 = new PresetObjDspFilter(0, 65);
			_PObjAmpCh3_13_DspFilter6 = new PresetObjDspFilter(0, 66);
			_PObjAmpCh3_14_DspFilter7 = new PresetObjDspFilter(0, 67);
			_PObjAmpCh3_15_DspFilter8 = new PresetObjDspFilter(0, 68);
			_PObjAmpCh3_16_DspFilter9 = new PresetObjDspFilter(0, 69);
			_PObjAmpCh3_17_DspFilter10 = new PresetObjDspFilter(0, 70);
			_PObjAmpCh3_18_DspDynamics = new PresetObjDspDynamics(0, 71);
			_PObjAmpCh3_19_CbMixInput1 = new PresetObjDspVolumeLut(0, 72);
			_PObjAmpCh3_20_CbMixInput2 = new PresetObjDspVolumeLut(0, 73);
			_PObjAmpCh3_21_CbMixInput3 = new PresetObjDspVolumeLut(0, 74);
			_PObjAmpCh3_22_CbMixInput4 = new PresetObjDspVolumeLut(0, 75);
			_PObjAmpCh3_23_CbMixPinkNoise = new PresetObjDspVolumeLut(0, 76);
			_PObjAmpCh3_24_CbMixOverride = new PresetObjDspVolumeLut(0, 77);
			_PObjAmpCh3_25_CbOutputLevel = new PresetObjDspVolumeLut(0, 78);
			// Channel 4 starts at 79, which is 3 × 26 + 1, and ends at 104 with CbOutputLevel.
			_PObjAmpCh4_0_DspBassEnhance = new PresetObjDspBassEnhance(0, 79);
			_PObjAmpCh4_1_DspBypassCrossovers = new PresetObjDspBoolean(0, 80);
			_PObjAmpCh4_2_DspCrossover1 = new PresetObjDspAdvCrossover(0, 81);
			_PObjAmpCh4_3_DspCrossover2 = new PresetObjDspAdvCrossover(0, 82);
			_PObjAmpCh4_4_DspDelay = new PresetObjDspDelay(0, 83);
			_PObjAmpCh4_5_DspInvert = new PresetObjDspInvert(0, 84);
			_PObjAmpCh4_6_DspVolume = new PresetObjDspVolume(0, 85);
			_PObjAmpCh4_7_DspBypassFilters = new PresetObjDspBoolean(0, 86);
			_PObjAmpCh4_8_DspFilter1 = new PresetObjDspFilter(0, 87);
			_PObjAmpCh4_9_DspFilter2 = new PresetObjDspFilter(0, 88);
			_PObjAmpCh4_10_DspFilter3 = new PresetObjDspFilter(0, 89);
			_PObjAmpCh4_11_DspFilter4 = new PresetObjDspFilter(0, 90);
			_PObjAmpCh4_12_DspFilter5 = new PresetObjDspFilter(0, 91);
			_PObjAmpCh4_13_DspFilter6 = new PresetObjDspFilter(0, 92);
			_PObjAmpCh4_14_DspFilter7 = new PresetObjDspFilter(0, 93);
			_PObjAmpCh4_15_DspFilter8 = new PresetObjDspFilter(0, 94);
			_PObjAmpCh4_16_DspFilter9 = new PresetObjDspFilter(0, 95);
			_PObjAmpCh4_17_DspFilter10 = new PresetObjDspFilter(0, 96);
			_PObjAmpCh4_18_DspDynamics = new PresetObjDspDynamics(0, 97);
			_PObjAmpCh4_19_CbMixInput1 = new PresetObjDspVolumeLut(0, 98);
			_PObjAmpCh4_20_CbMixInput2 = new PresetObjDspVolumeLut(0, 99);
			_PObjAmpCh4_21_CbMixInput3 = new PresetObjDspVolumeLut(0, 100);
			_PObjAmpCh4_22_CbMixInput4 = new PresetObjDspVolumeLut(0, 101);
			_PObjAmpCh4_23_CbMixPinkNoise = new PresetObjDspVolumeLut(0, 102);
			_PObjAmpCh4_24_CbMixOverride = new PresetObjDspVolumeLut(0, 103);
			_PObjAmpCh4_25_CbOutputLevel = new PresetObjDspVolumeLut(0, 104);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets/sets the preset number for the objects
        /// </summary>
        public int PresetNumber
        {
            // Returns the stored number unchanged. GetBulkEncoding is its only reader in this
            // class.
            get { return _presetNumber; }
            // A new number neither rebuilds nor renumbers the objects. It only moves the
            // real-image address that GetBulkEncoding computes, so the same object values can be
            // aimed at a different preset's area.
            set { _presetNumber = value; }

        }
        #endregion

        #region Packet methods
        /// <summary>
        /// Gets a block of packets to write all of the calibration values as a batch of CK commands
        /// </summary>
        /// <returns>Returns a list of network packets</returns>
        public List<BaseNetPacket> GetAllPresetObjWriteBlocks()
        {
            // Gets one entry per preset object, so the list has as many packets as
            // GetAllPresetObjects returns, which is 104 after Build.
            List<BaseNetPacket> retVal = new List<BaseNetPacket>();

            // This list fixes the packet order: channels 1 to 4, and within each channel the
            // objects at indices 0 to 25.
            List<BasePresetObject> presetObjects = this.GetAllPresetObjects();

            // Append each to a general structure
            foreach (BasePresetObject presObj in presetObjects)
            {
                // The same argument, true, is passed for every object. What it changes is decided
                // inside the preset object classes.
                retVal.Add(presObj.GetPresetObjectWritePacket(true));
            }

            // Packets come back ungrouped and in list order. This per-object path uses no padding
            // and no memory addresses, unlike GetBulkEncoding.
            return retVal;
        }

        /// <summary>
        /// Builds one read-request packet per preset object, in the same channel-then-index order
        /// as GetAllPresetObjWriteBlocks, so the two lists can be matched position by position.
        /// </summary>
        public List<BaseNetPacket> GetAllPresetObjReadBlocks()
        {
            List<BaseNetPacket> retVal = new List<BaseNetPacket>();

            // Uses the same source list and order as the write path, so the read packet at
            // position n concerns the same object as the write packet at position n.
            List<BasePresetObject> presetObjects = this.GetAllPresetObjects();

            // Append each to a general structure
            foreach (BasePresetObject presObj in presetObjects)
            {
                // Unlike the write path, no argument is passed to the object here.
                retVal.Add(presObj.GetPresetObjectReadPacket());
            }

            // Holds 104 packets after Build. If Build has not run, the first null entry throws
            // when its method is called.
            return retVal;
        }

        /// <summary>
        /// Gets an ordered list of all preset objects suitable for batch write or batch sorting
        /// </summary>
        /// <returns>The list of Preset objects</returns>
        public List<BasePresetObject> GetAllPresetObjects()
        {
			// A new list is allocated on each call, so callers can reorder or trim it without
			// touching the fields. The entries are the instances the fields hold, though, so
			// changing an object through the list changes this block. Before Build runs, every
			// entry is null.
			return new List<BasePresetObject>(){
			_PObjAmpCh1_0_DspBassEnhance,
			_PObjAmpCh1_1_DspBypassCrossovers,
			_PObjAmpCh1_2_DspCrossover1,
			_PObjAmpCh1_3_DspCrossover2,
			_PObjAmpCh1_4_DspDelay,
			_PObjAmpCh1_5_DspInvert,
			_PObjAmpCh1_6_DspVolume,
			_PObjAmpCh1_7_DspBypassFilters,
			_PObjAmpCh1_8_DspFilter1,
			_PObjAmpCh1_9_DspFilter2,
			_PObjAmpCh1_10_DspFilter3,
			_PObjAmpCh1_11_DspFilter4,
			_PObjAmpCh1_12_DspFilter5,
			_PObjAmpCh1_13_DspFilter6,
			_PObjAmpCh1_14_DspFilter7,
			_PObjAmpCh1_15_DspFilter8,
			_PObjAmpCh1_16_DspFilter9,
			_PObjAmpCh1_17_DspFilter10,
			_PObjAmpCh1_18_DspDynamics,
			_PObjAmpCh1_19_CbMixInput1,
			_PObjAmpCh1_20_CbMixInput2,
			_PObjAmpCh1_21_CbMixInput3,
			_PObjAmpCh1_22_CbMixInput4,
			_PObjAmpCh1_23_CbMixPinkNoise,
			_PObjAmpCh1_24_CbMixOverride,
			_PObjAmpCh1_25_CbOutputLevel,
			_PObjAmpCh2_0_DspBassEnhance,
			_PObjAmpCh2_1_DspBypassCrossovers,
			_PObjAmpCh2_2_DspCrossover1,
			_PObjAmpCh2_3_DspCrossover2,
			_PObjAmpCh2_4_DspDelay,
			_PObjAmpCh2_5_DspInvert,
			_PObjAmpCh2_6_DspVolume,
			_PObjAmpCh2_7_DspBypassFilters,
			_PObjAmpCh2_8_DspFilter1,
			_PObjAmpCh2_9_DspFilter2,
			_PObjAmpCh2_10_DspFilter3,
			_PObjAmpCh2_11_DspFilter4,
			_PObjAmpCh2_12_DspFilter5,
			_PObjAmpCh2_13_DspFilter6,
			_PObjAmpCh2_14_DspFilter7,
			_PObjAmpCh2_15_DspFilter8,
			_PObjAmpCh2_16_DspFilter9,
			_PObjAmpCh2_17_DspFilter10,
			_PObjAmpCh2_18_DspDynamics,
			_PObjAmpCh2_19_CbMixInput1,
			_PObjAmpCh2_20_CbMixInput2,
			_PObjAmpCh2_21_CbMixInput3,
			_PObjAmpCh2_22_CbMixInput4,
			_PObjAmpCh2_23_CbMixPinkNoise,
			_PObjAmpCh2_24_CbMixOverride,
			_PObjAmpCh2_25_CbOutputLevel,
			_PObjAmpCh3_0_DspBassEnhance,
			_PObjAmpCh3_1_DspBypassCrossovers,
			_PObjAmpCh3_2_DspCrossover1,
			_PObjAmpCh3_3_DspCrossover2,
			_PObjAmpCh3_4_DspDelay,
			_PObjAmpCh3_5_DspInvert,
			_PObjAmpCh3_6_DspVolume,
			_PObjAmpCh3_7_DspBypassFilters,
			_PObjAmpCh3_8_DspFilter1,
			_PObjAmpCh3_9_DspFilter2,
			_PObjAmpCh3_10_DspFilter3,
			_PObjAmpCh3_11_DspFilter4,
			_PObjAmpCh3_12_DspFilter5,
			_PObjAmpCh3_13_DspFilter6,
			_PObjAmpCh3_14_DspFilter7,
			_PObjAmpCh3_15_DspFilter8,
			_PObjAmpCh3_16_DspFilter9,
			_PObjAmpCh3_17_DspFilter10,
			_PObjAmpCh3_18_DspDynamics,
			_PObjAmpCh3_19_CbMixInput1,
			_PObjAmpCh3_20_CbMixInput2,
			_PObjAmpCh3_21_CbMixInput3,
			_PObjAmpCh3_22_CbMixInput4,
			_PObjAmpCh3_23_CbMixPinkNoise,
			_PObjAmpCh3_24_CbMixOverride,
			_PObjAmpCh3_25_CbOutputLevel,
			_PObjAmpCh4_0_DspBassEnhance,
			_PObjAmpCh4_1_DspBypassCrossovers,
			_PObjAmpCh4_2_DspCrossover1,
			_PObjAmpCh4_3_DspCrossover2,
			_PObjAmpCh4_4_DspDelay,
			_PObjAmpCh4_5_DspInvert,
			_PObjAmpCh4_6_DspVolume,
			_PObjAmpCh4_7_DspBypassFilters,
			_PObjAmpCh4_8_DspFilter1,
			_PObjAmpCh4_9_DspFilter2,
			_PObjAmpCh4_10_DspFilter3,
			_PObjAmpCh4_11_DspFilter4,
			_PObjAmpCh4_12_DspFilter5,
			_PObjAmpCh4_13_DspFilter6,
			_PObjAmpCh4_14_DspFilter7,
			_PObjAmpCh4_15_DspFilter8,
			_PObjAmpCh4_16_DspFilter9,
			_PObjAmpCh4_17_DspFilter10,
			_PObjAmpCh4_18_DspDynamics,
			_PObjAmpCh4_19_CbMixInput1,
			_PObjAmpCh4_20_CbMixInput2,
			_PObjAmpCh4_21_CbMixInput3,
			_PObjAmpCh4_22_CbMixInput4,
			_PObjAmpCh4_23_CbMixPinkNoise,
			_PObjAmpCh4_24_CbMixOverride,
			_PObjAmpCh4_25_CbOutputLevel,
			};
        }

        /// <summary>
        /// Gets a preset object based on its id
        /// </summary>
        /// <param name="id">the id of the preset object</param>
        /// <returns>Returns the first preset object found with that id, otherwise null</returns>
        public BasePresetObject GetPresetObject(UInt16 id)
        {
            // The full list is rebuilt on every lookup, so each call allocates it again and scans
            // up to 104 entries.
            List<BasePresetObject> allObjects = GetAllPresetObjects();

            // Checks entries in channel-then-index order and stops at the first hit.
            for (int i = 0; i < allObjects.Count; i++)
            {
                // Matches on the number each object reports about itself, not on the object's
                // position in the list.
                if (allObjects[i].PresetObjectNumber == id)
                {
                    // Only the first match is returned. If two objects carried the same number,
                    // the later one could not be reached through this method.
                    return allObjects[i];
                }
            }

            // Reached when no object reports the requested number. Callers must handle the null
            // result.
            return null;
        }


        /// <summary>
        /// Gets all NV memory pages that contain the Preset Objects in
        /// a bulk format.
        /// Then these are sent to the unit as a CK protocol
        /// </summary>
        /// <param name="isWrite">If True, is a write request, if false, is a read request</param>
        /// <returns>An array of packets to write the data</returns>
        public BaseNetPacket[] GetBulkEncoding(bool isWrite, bool atRealImageLoc)
        {
            // Get write data
            List<byte> bulkData = new List<byte>();
            // Fills a fresh, empty list, so every pad in GetBulkNvMemoryPages is measured from
            // byte 0 of this image. The write data is gathered even for a read request, because
            // its length decides how many read packets are made.
            GetBulkNvMemoryPages(bulkData);

            // Encode each page memory write with padding
            List<BaseNetPacket> packets = new List<BaseNetPacket>();

            // This is the device address of the first page. Each later packet targets the next 128
            // bytes.
            UInt32 address = 0x00;

            // Chooses between the preset's own slot and the single shared copy area.
            if (atRealImageLoc)
            {
                // Preset slots start at 8192 and lie FIRMWARE_PRESETOBJ_NV_SIZE (26 × 128 = 3328)
                // bytes apart. For preset 2 this gives 8192 + 2 × 3328 = 14848. An image longer
                // than 26 pages would run into the next preset's slot.
                address = (UInt32)(FIRMWARE_EEPROM_REAL_START_LOC + (_presetNumber * FIRMWARE_PRESETOBJ_NV_SIZE));
            }
            else
            {
                // The copy address ignores _presetNumber. Every preset's image goes to 28160, so
                // each copy write overwrites the last.
                address = (UInt32)FIRMWARE_EEPROM_COPY_START_LOC;
            }

            // i indexes bulkData and is advanced inside each branch rather than in the loop
            // header. The loop therefore emits one packet per 128-byte step through the image; for
            // example, a 1280-byte image gives 10 packets.
            for (int i = 0; i < bulkData.Count; )
            {
                // Add packets
                if (isWrite)
                {
                    // Each write packet carries one full page of PRESET_OBJECTS_NV_PAGE_SIZE
                    // bytes, copied from the image in order.
                    byte[] data = new byte[PRESET_OBJECTS_NV_PAGE_SIZE];
                    for (int p = 0; p < data.Length; p++)
                    {
                        // i keeps counting across pages, so page n, counted from 0, holds image
                        // bytes 128n to 128n + 127. The third packet, for example, holds bytes 256
                        // to 383.
                        data[p] = bulkData[i++];
                    }

                    // Every page write uses programming command 53. StartAddress is the device
                    // address, not the offset in bulkData.
                    NetPacketFcmd packet = new NetPacketFcmd();
                    packet.ProgrammingCommand = 53;
                    packet.StartAddress = address;
                    packet.Data = data;
                    // Write packets set both ForceWait and WriteRenewSeize. Read packets below set
                    // only ForceWait.
                    packet.ForceWait = true;
                    packet.WriteRenewSeize = true;
                    packets.Add(packet);
                }
                else
                {
                    // The read branch only skips a page of the image and sends none of its bytes.
                    // The device's reply is not handled in this method.
                    i += PRESET_OBJECTS_NV_PAGE_SIZE;

                    NetPacketFcmd packet = new NetPacketFcmd();
                    // Programming command 18 with a ReadLength of one page requests the same
                    // 128-byte span that the write branch targets at this address.
                    packet.ProgrammingCommand = 18;
                    packet.StartAddress = address;
                    // Even the last read packet asks for a whole page.
                    packet.ReadLength = PRESET_OBJECTS_NV_PAGE_SIZE;
                    packet.ForceWait = true;
                    packets.Add(packet);
                }

                // Increment by preset object page size (i.e. 128, not 256)
                address += (UInt32)PRESET_OBJECTS_NV_PAGE_SIZE;
            }

            // Packets are in ascending address order, which matches the image order. Page data
            // read back must be rejoined in this order for DecodeBulkData to see the same layout.
            return packets.ToArray();
        }

        /// <summary>
        /// Gets the bulk encoding data in a unified output
        /// </summary>
        /// <param name="bulkData"></param>
        public void GetBulkNvMemoryPages(List<byte> bulkData)
        {
			// Within each channel the groups are: BypassCrossovers and Crossover1; then
			// Crossover2, Delay and Invert; then BypassFilters with Filter1 to Filter4; then
			// Filter5 to Filter8; then Filter9, Filter10, Volume and BassEnhance; and finally
			// Dynamics alone. Each group is followed by a page pad. DecodeBulkData must walk
			// exactly this sequence.
			bulkData.AddRange(_PObjAmpCh1_1_DspBypassCrossovers.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh1_2_DspCrossover1.GetPresetObjectWriteRawData());
			// Zero bytes bring the image to the next multiple of 128 so Crossover2 starts a page.
			// A size change inside a group moves later objects only if the group's end crosses
			// that boundary.
			this.AddPaddingV1(bulkData);
			bulkData.AddRange(_PObjAmpCh1_3_DspCrossover2.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh1_4_DspDelay.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh1_5_DspInvert.GetPresetObjectWriteRawData());
			// Pad before BypassFilters, so the filter group starts on its own page.
			this.AddPaddingV1(bulkData);
			bulkData.AddRange(_PObjAmpCh1_7_DspBypassFilters.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh1_8_DspFilter1.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh1_9_DspFilter2.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh1_10_DspFilter3.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh1_11_DspFilter4.GetPresetObjectWriteRawData());
			// Closes the first filter group; Filter5 starts the next page.
			this.AddPaddingV1(bulkData);
			bulkData.AddRange(_PObjAmpCh1_12_DspFilter5.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh1_13_DspFilter6.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh1_14_DspFilter7.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh1_15_DspFilter8.GetPresetObjectWriteRawData());
			// Pad before Filter9, so the third filter group starts a page.
			this.AddPaddingV1(bulkData);
			bulkData.AddRange(_PObjAmpCh1_16_DspFilter9.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh1_17_DspFilter10.GetPresetObjectWriteRawData());
			// Volume and BassEnhance, at indices 6 and 0, are stored after Filter10 rather than at
			// their index positions. The decoder reads them at this same point.
			bulkData.AddRange(_PObjAmpCh1_6_DspVolume.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh1_0_DspBassEnhance.GetPresetObjectWriteRawData());
			// Closes the group holding the last filters, Volume and BassEnhance.
			this.AddPaddingV1(bulkData);
			// Dynamics sits between two page pads, so it starts a page and the next channel's
			// first group does too.
			bulkData.AddRange(_PObjAmpCh1_18_DspDynamics.GetPresetObjectWriteRawData());
			// This pad closes channel 1; the next byte written is page-aligned.
			this.AddPaddingV1(bulkData);
			// Channel 2 repeats channel 1's group order and padding exactly.
			bulkData.AddRange(_PObjAmpCh2_1_DspBypassCrossovers.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh2_2_DspCrossover1.GetPresetObjectWriteRawData());
			this.AddPaddingV1(bulkData);
			bulkData.AddRange(_PObjAmpCh2_3_DspCrossover2.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh2_4_DspDelay.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh2_5_DspInvert.GetPresetObjectWriteRawData());
			this.AddPaddingV1(bulkData);
			bulkData.AddRange(_PObjAmpCh2_7_DspBypassFilters.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh2_8_DspFilter1.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh2_9_DspFilter2.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh2_10_DspFilter3.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh2_11_DspFilter4.GetPresetObjectWriteRawData());
			this.AddPaddingV1(bulkData);
			bulkData.AddRange(_PObjAmpCh2_12_DspFilter5.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh2_13_DspFilter6.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh2_14_DspFilter7.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh2_15_DspFilter8.GetPresetObjectWriteRawData());
			this.AddPaddingV1(bulkData);
			bulkData.AddRange(_PObjAmpCh2_16_DspFilter9.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh2_17_DspFilter10.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh2_6_DspVolume.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh2_0_DspBassEnhance.GetPresetObjectWriteRawData());
			this.AddPaddingV1(bulkData);
			bulkData.AddRange(_PObjAmpCh2_18_DspDynamics.GetPresetObjectWriteRawData());
			this.AddPaddingV1(bulkData);
			// Channel 3 uses the same order and padding as channel 1.
			bulkData.AddRange(_PObjAmpCh3_1_DspBypassCrossovers.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh3_2_DspCrossover1.GetPresetObjectWriteRawData());
			this.AddPaddingV1(bulkData);
			bulkData.AddRange(_PObjAmpCh3_3_DspCrossover2.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh3_4_DspDelay.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh3_5_DspInvert.GetPresetObjectWriteRawData());
			this.AddPaddingV1(bulkData);
			bulkData.AddRange(_PObjAmpCh3_7_DspBypassFilters.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh3_8_DspFilter1.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh3_9_DspFilter2.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh3_10_DspFilter3.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh3_11_DspFilter4.GetPresetObjectWriteRawData());
			this.AddPaddingV1(bulkData);
			bulkData.AddRange(_PObjAmpCh3_12_DspFilter5.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh3_13_DspFilter6.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh3_14_DspFilter7.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh3_15_DspFilter8.GetPresetObjectWriteRawData());
			this.AddPaddingV1(bulkData);
			bulkData.AddRange(_PObjAmpCh3_16_DspFilter9.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh3_17_DspFilter10.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh3_6_DspVolume.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh3_0_DspBassEnhance.GetPresetObjectWriteRawData());
			this.AddPaddingV1(bulkData);
			bulkData.AddRange(_PObjAmpCh3_18_DspDynamics.GetPresetObjectWriteRawData());
			this.AddPaddingV1(bulkData);
			// Channel 4 uses the same order and padding as channel 1.
			bulkData.AddRange(_PObjAmpCh4_1_DspBypassCrossovers.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh4_2_DspCrossover1.GetPresetObjectWriteRawData());
			this.AddPaddingV1(bulkData);
			bulkData.AddRange(_PObjAmpCh4_3_DspCrossover2.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh4_4_DspDelay.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh4_5_DspInvert.GetPresetObjectWriteRawData());
			this.AddPaddingV1(bulkData);
			bulkData.AddRange(_PObjAmpCh4_7_DspBypassFilters.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh4_8_DspFilter1.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh4_9_DspFilter2.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh4_10_DspFilter3.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh4_11_DspFilter4.GetPresetObjectWriteRawData());
			this.AddPaddingV1(bulkData);
			bulkData.AddRange(_PObjAmpCh4_12_DspFilter5.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh4_13_DspFilter6.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh4_14_DspFilter7.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh4_15_DspFilter8.GetPresetObjectWriteRawData());
			this.AddPaddingV1(bulkData);
			bulkData.AddRange(_PObjAmpCh4_16_DspFilter9.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh4_17_DspFilter10.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh4_6_DspVolume.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh4_0_DspBassEnhance.GetPresetObjectWriteRawData());
			this.AddPaddingV1(bulkData);
			bulkData.AddRange(_PObjAmpCh4_18_DspDynamics.GetPresetObjectWriteRawData());
			// After this pad the image is page-aligned. The mix and level objects of all four
			// channels follow, grouped by channel rather than placed inside each channel's groups
			// above.
			this.AddPaddingV1(bulkData);
			// Channel 1's seven VolumeLut objects, indices 19 to 25, are written back to back with
			// no padding between them.
			bulkData.AddRange(_PObjAmpCh1_19_CbMixInput1.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh1_20_CbMixInput2.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh1_21_CbMixInput3.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh1_22_CbMixInput4.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh1_23_CbMixPinkNoise.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh1_24_CbMixOverride.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh1_25_CbOutputLevel.GetPresetObjectWriteRawData());
			// These groups are padded only to 64-byte boundaries, so two of them can share one
			// 128-byte page. A group ending at 3240 is padded to 3264, where a page pad would go
			// to 3328.
			this.AddPaddingV2(bulkData);
			// Channel 2's mix and level group starts on the 64-byte boundary that the previous pad
			// produced.
			bulkData.AddRange(_PObjAmpCh2_19_CbMixInput1.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh2_20_CbMixInput2.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh2_21_CbMixInput3.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh2_22_CbMixInput4.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh2_23_CbMixPinkNoise.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh2_24_CbMixOverride.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh2_25_CbOutputLevel.GetPresetObjectWriteRawData());
			// Same 64-byte pad between channel 2's and channel 3's mix groups.
			this.AddPaddingV2(bulkData);
			bulkData.AddRange(_PObjAmpCh3_19_CbMixInput1.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh3_20_CbMixInput2.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh3_21_CbMixInput3.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh3_22_CbMixInput4.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh3_23_CbMixPinkNoise.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh3_24_CbMixOverride.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh3_25_CbOutputLevel.GetPresetObjectWriteRawData());
			// Same 64-byte pad before channel 4's mix group.
			this.AddPaddingV2(bulkData);
			bulkData.AddRange(_PObjAmpCh4_19_CbMixInput1.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh4_20_CbMixInput2.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh4_21_CbMixInput3.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh4_22_CbMixInput4.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh4_23_CbMixPinkNoise.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh4_24_CbMixOverride.GetPresetObjectWriteRawData());
			bulkData.AddRange(_PObjAmpCh4_25_CbOutputLevel.GetPresetObjectWriteRawData());
			// Matched by the last AddPaddingV2 call on the cursor in DecodeBulkData.
			this.AddPaddingV2(bulkData);
        }

        /// <summary>
        /// Adds padding to the list ONLY if the current count is not a 64 byte
        /// boundary
        /// </summary>
        /// <param name="bulkData"></param>
        void AddPaddingV2(List<byte> bulkData)
        {
            // This is the same test the loop below makes, so a count already on a 64-byte
            // boundary, including 0, gets no bytes.
            if ((bulkData.Count % 64) == 0)
                return;

            while ((bulkData.Count % 64) > 0)
            {
                // Pads with zero bytes. A count of 300 gets 20 bytes to reach 320.
                bulkData.Add((byte)0);
            }
        }

        /// <summary>
        /// Adds padding to the list ONLY if the current count is not a
        /// preset objects page boundary
        /// </summary>
        /// <param name="bulkData"></param>
        void AddPaddingV1(List<byte> bulkData)
        {
            // Appends zero bytes until the count is a multiple of 128. A count of 200 gets 56
            // bytes to reach 256, while 0 or 256 gets none, so a second call straight after the
            // first adds nothing.
            while ((bulkData.Count % PRESET_OBJECTS_NV_PAGE_SIZE) > 0)
            {
                bulkData.Add((byte)0);
            }
        }


        /// <summary>
        /// Forces the cursor to be at a 64 byte boundary
        /// </summary>
        /// <param name="cursor"></param>
        int AddPaddingV2(int cursor)
        {
			// Cursor counterpart of the 64-byte list padding, so DecodeBulkData's position
			// advances exactly as the image grew during writing. For example, 300 becomes 320 and
			// 320 stays 320.
			int cIn = cursor;
            // Steps one byte at a time, at most 63 times.
            while ((cIn % 64) != 0)
            {
                cIn++;
            }

            // The result is returned rather than updated in place, so callers must assign it back
            // to their cursor.
            return cIn;
        }

        /// <summary>
        /// Forces the cursor to be at a preset objects page boundary
        /// </summary>
        /// <param name="cursor"></param>
        int AddPaddingV1(int cursor)
        {
            // Cursor counterpart of the page padding, used by DecodeBulkData to mirror each
            // AddPaddingV1 call on the list. For example, 200 becomes 256 and 256 stays 256.
            int cIn = cursor;

            // Takes at most 127 steps. For non-negative cursors, > 0 gives the same result as the
            // != 0 test in the 64-byte version.
            while (cIn % PRESET_OBJECTS_NV_PAGE_SIZE > 0)
            {
                cIn++;
            }

            return cIn;
        }

        /// <summary>
        /// Checks the CRC of a preset object stored in the bulk data and,
        /// if it matches, loads the object from it
        /// </summary>
        /// <param name="bulkData">The raw byte[]</param>
        /// <param name="offset">The location of the object in the bulk data</param>
        /// <param name="presetObj">The preset object to load</param>
        /// <param name="loadedCount">Incremented when the object was loaded</param>
        /// <returns>The location following the object</returns>
        int LoadPresetObj(byte[] bulkData, int offset, BasePresetObject presetObj, ref int loadedCount)
        {
            // This is the object's stored size, with its last byte treated as the CRC. It must
            // equal the length that GetPresetObjectWriteRawData produced for the same object, or
            // the cursor drifts out of step with the layout.
            int length = presetObj.GetPresetObjectNvStoreByteLength();

            // The CRC runs over the object's slot, starting at offset.
            byte crc = Crc8.StartCrc8Type1();
            int loc = offset;

            // Covers every byte of the slot except the last. For a 10-byte object at offset 128,
            // bytes 128 to 136 feed the CRC and byte 137 is compared against it.
            for (int i = 0; i < length - 1; i++)
            {
                // If the array ends inside the slot, indexing it throws IndexOutOfRangeException.
                crc = Crc8.UpdateCrc8Type1(crc, bulkData[loc++]);
            }

            // The finishing step runs before the comparison, so the stored byte is checked against
            // the finished value.
            crc = Crc8.EndCrc8Type1(crc);

            // A mismatch leaves the object with whatever values it had before. The position after
            // the slot is still returned, so later objects are read from the right place.
            if (crc != bulkData[loc++])
            {
                return loc;
            }

            // AttemptToSet receives the slot's start offset, not the position after the CRC byte.
            // A false result leaves loadedCount unchanged.
            if (presetObj.AttemptToSet(bulkData, offset))
            {
                // Counts only objects that both passed the CRC check and were accepted by
                // AttemptToSet.
                loadedCount++;
            }

            // Both paths return offset + length, for example 138 for a 10-byte object at 128.
            return loc;
        }

        /// <summary>
        /// Reads the bulk data from a byte[] based on current write output
        /// </summary>
        /// <param name="bulkData">The raw byte[]</param>
        /// <returns>If True, the data filled out at leat one object properly, otherwise, there were no fits</returns>
        public bool DecodeBulkData(byte[] bulkData, int offset)
        {
            // Padding is computed on this absolute index, so positions match GetBulkNvMemoryPages
            // only when offset is itself a multiple of 128. With offset 0 they match the image
            // byte for byte.
            int currentBulkLoc = offset;

            // Incremented through ref by LoadPresetObj for each object that loads.
            int loadedCount = 0;

			// The sequence below must match GetBulkNvMemoryPages call for call, objects and pads
			// alike. Adding, removing or reordering an object in one method but not the other
			// shifts every later slot and makes those CRC checks fail.
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh1_1_DspBypassCrossovers, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh1_2_DspCrossover1, ref loadedCount);
			// Mirrors the pad after Crossover1 in the writer, moving the cursor to the next
			// 128-byte page.
			currentBulkLoc = this.AddPaddingV1(currentBulkLoc);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh1_3_DspCrossover2, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh1_4_DspDelay, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh1_5_DspInvert, ref loadedCount);
			// Mirrors the pad before BypassFilters.
			currentBulkLoc = this.AddPaddingV1(currentBulkLoc);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh1_7_DspBypassFilters, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh1_8_DspFilter1, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh1_9_DspFilter2, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh1_10_DspFilter3, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh1_11_DspFilter4, ref loadedCount);
			// Mirrors the pad after Filter4.
			currentBulkLoc = this.AddPaddingV1(currentBulkLoc);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh1_12_DspFilter5, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh1_13_DspFilter6, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh1_14_DspFilter7, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh1_15_DspFilter8, ref loadedCount);
			// Mirrors the pad after Filter8.
			currentBulkLoc = this.AddPaddingV1(currentBulkLoc);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh1_16_DspFilter9, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh1_17_DspFilter10, ref loadedCount);
			// Volume and BassEnhance are read after Filter10, where the writer placed them.
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh1_6_DspVolume, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh1_0_DspBassEnhance, ref loadedCount);
			// Mirrors the pad before Dynamics.
			currentBulkLoc = this.AddPaddingV1(currentBulkLoc);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh1_18_DspDynamics, ref loadedCount);
			// After Dynamics and its pad, the cursor is at the start of channel 2's first group.
			currentBulkLoc = this.AddPaddingV1(currentBulkLoc);
			// Channel 2 repeats channel 1's group order and pads, and channels 3 and 4 follow the
			// same way.
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh2_1_DspBypassCrossovers, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh2_2_DspCrossover1, ref loadedCount);
			currentBulkLoc = this.AddPaddingV1(currentBulkLoc);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh2_3_DspCrossover2, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh2_4_DspDelay, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh2_5_DspInvert, ref loadedCount);
			currentBulkLoc = this.AddPaddingV1(currentBulkLoc);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh2_7_DspBypassFilters, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh2_8_DspFilter1, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh2_9_DspFilter2, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh2_10_DspFilter3, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh2_11_DspFilter4, ref loadedCount);
			currentBulkLoc = this.AddPaddingV1(currentBulkLoc);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh2_12_DspFilter5, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh2_13_DspFilter6, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh2_14_DspFilter7, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh2_15_DspFilter8, ref loadedCount);
			currentBulkLoc = this.AddPaddingV1(currentBulkLoc);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh2_16_DspFilter9, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh2_17_DspFilter10, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh2_6_DspVolume, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh2_0_DspBassEnhance, ref loadedCount);
			currentBulkLoc = this.AddPaddingV1(currentBulkLoc);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh2_18_DspDynamics, ref loadedCount);
			currentBulkLoc = this.AddPaddingV1(currentBulkLoc);
			// Channel 3 starts here, page-aligned after channel 2's Dynamics pad.
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh3_1_DspBypassCrossovers, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh3_2_DspCrossover1, ref loadedCount);
			currentBulkLoc = this.AddPaddingV1(currentBulkLoc);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh3_3_DspCrossover2, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh3_4_DspDelay, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh3_5_DspInvert, ref loadedCount);
			currentBulkLoc = this.AddPaddingV1(currentBulkLoc);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh3_7_DspBypassFilters, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh3_8_DspFilter1, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh3_9_DspFilter2, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh3_10_DspFilter3, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh3_11_DspFilter4, ref loadedCount);
			currentBulkLoc = this.AddPaddingV1(currentBulkLoc);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh3_12_DspFilter5, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh3_13_DspFilter6, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh3_14_DspFilter7, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh3_15_DspFilter8, ref loadedCount);
			currentBulkLoc = this.AddPaddingV1(currentBulkLoc);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh3_16_DspFilter9, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh3_17_DspFilter10, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh3_6_DspVolume, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh3_0_DspBassEnhance, ref loadedCount);
			currentBulkLoc = this.AddPaddingV1(currentBulkLoc);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh3_18_DspDynamics, ref loadedCount);
			currentBulkLoc = this.AddPaddingV1(currentBulkLoc);
			// Channel 4 starts here, page-aligned after channel 3's Dynamics pad.
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh4_1_DspBypassCrossovers, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh4_2_DspCrossover1, ref loadedCount);
			currentBulkLoc = this.AddPaddingV1(currentBulkLoc);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh4_3_DspCrossover2, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh4_4_DspDelay, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh4_5_DspInvert, ref loadedCount);
			currentBulkLoc = this.AddPaddingV1(currentBulkLoc);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh4_7_DspBypassFilters, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh4_8_DspFilter1, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh4_9_DspFilter2, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh4_10_DspFilter3, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh4_11_DspFilter4, ref loadedCount);
			currentBulkLoc = this.AddPaddingV1(currentBulkLoc);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh4_12_DspFilter5, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh4_13_DspFilter6, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh4_14_DspFilter7, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh4_15_DspFilter8, ref loadedCount);
			currentBulkLoc = this.AddPaddingV1(currentBulkLoc);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh4_16_DspFilter9, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh4_17_DspFilter10, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh4_6_DspVolume, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh4_0_DspBassEnhance, ref loadedCount);
			currentBulkLoc = this.AddPaddingV1(currentBulkLoc);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh4_18_DspDynamics, ref loadedCount);
			// After channel 4's last page pad the cursor reaches the mix and level section.
			currentBulkLoc = this.AddPaddingV1(currentBulkLoc);
			// Each channel's seven VolumeLut objects are read with no padding between them, then a
			// 64-byte pad, as in the writer.
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh1_19_CbMixInput1, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh1_20_CbMixInput2, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh1_21_CbMixInput3, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh1_22_CbMixInput4, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh1_23_CbMixPinkNoise, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh1_24_CbMixOverride, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh1_25_CbOutputLevel, ref loadedCount);
			// Uses 64-byte alignment here, not page alignment, to match the AddPaddingV2 calls in
			// GetBulkNvMemoryPages.
			currentBulkLoc = this.AddPaddingV2(currentBulkLoc);
			// Channel 2's mix group starts at the 64-byte boundary just reached.
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh2_19_CbMixInput1, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh2_20_CbMixInput2, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh2_21_CbMixInput3, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh2_22_CbMixInput4, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh2_23_CbMixPinkNoise, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh2_24_CbMixOverride, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh2_25_CbOutputLevel, ref loadedCount);
			// Same 64-byte step before channel 3's mix group.
			currentBulkLoc = this.AddPaddingV2(currentBulkLoc);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh3_19_CbMixInput1, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh3_20_CbMixInput2, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh3_21_CbMixInput3, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh3_22_CbMixInput4, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh3_23_CbMixPinkNoise, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh3_24_CbMixOverride, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh3_25_CbOutputLevel, ref loadedCount);
			// Same 64-byte step before channel 4's mix group.
			currentBulkLoc = this.AddPaddingV2(currentBulkLoc);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh4_19_CbMixInput1, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh4_20_CbMixInput2, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh4_21_CbMixInput3, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh4_22_CbMixInput4, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh4_23_CbMixPinkNoise, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh4_24_CbMixOverride, ref loadedCount);
			currentBulkLoc = this.LoadPresetObj(bulkData, currentBulkLoc, _PObjAmpCh4_25_CbOutputLevel, ref loadedCount);
			// The final position is discarded, and any bytes after the layout are ignored.
			currentBulkLoc = this.AddPaddingV2(currentBulkLoc);

            // Returns true as soon as any one object loads, so a partly damaged image still
            // returns true, with the failing objects keeping their previous values. False means no
            // object passed both checks.
            if (loadedCount > 0)
                return true;

            return false;
        }
        #endregion

		/// <summary>
		/// Each property exposes one field. The setter swaps the instance, and GetAllPresetObjects,
		/// the packet builders and both bulk methods read the fields again on every call, so a
		/// replacement takes effect at once.
		/// </summary>
		public PresetObjDspBassEnhance PObjAmpCh1DspBassEnhance
		{
			get { return _PObjAmpCh1_0_DspBassEnhance; }
			// A null assigned here makes later bulk encoding, decoding and per-object packet
			// building throw, since those calls use the field's members.
			set { _PObjAmpCh1_0_DspBassEnhance = value; }
		}
		public PresetObjDspBoolean PObjAmpCh1DspBypassCrossovers
		{
			get { return _PObjAmpCh1_1_DspBypassCrossovers; }
			set { _PObjAmpCh1_1_DspBypassCrossovers = value; }
		}
		public PresetObjDspAdvCrossover PObjAmpCh1DspCrossover1
		{
			get { return _PObjAmpCh1_2_DspCrossover1; }
			set { _PObjAmpCh1_2_DspCrossover1 = value; }
		}
		public PresetObjDspAdvCrossover PObjAmpCh1DspCrossover2
		{
			get { return _PObjAmpCh1_3_DspCrossover2; }
			set { _PObjAmpCh1_3_DspCrossover2 = value; }
		}
		public PresetObjDspDelay PObjAmpCh1DspDelay
		{
			get { return _PObjAmpCh1_4_DspDelay; }
			set { _PObjAmpCh1_4_DspDelay = value; }
		}
		public PresetObjDspInvert PObjAmpCh1DspInvert
		{
			get { return _PObjAmpCh1_5_DspInvert; }
			set { _PObjAmpCh1_5_DspInvert = value; }
		}
		public PresetObjDspVolume PObjAmpCh1DspVolume
		{
			get { return _PObjAmpCh1_6_DspVolume; }
			set { _PObjAmpCh1_6_DspVolume = value; }
		}
		public PresetObjDspBoolean PObjAmpCh1DspBypassFilters
		{
			get { return _PObjAmpCh1_7_DspBypassFilters; }
			set { _PObjAmpCh1_7_DspBypassFilters = value; }
		}
		public PresetObjDspFilter PObjAmpCh1DspFilter1
		{
			get { return _PObjAmpCh1_8_DspFilter1; }
			set { _PObjAmpCh1_8_DspFilter1 = value; }
		}
		public PresetObjDspFilter PObjAmpCh1DspFilter2
		{
			get { return _PObjAmpCh1_9_DspFilter2; }
			set { _PObjAmpCh1_9_DspFilter2 = value; }
		}
		public PresetObjDspFilter PObjAmpCh1DspFilter3
		{
			get { return _PObjAmpCh1_10_DspFilter3; }
			set { _PObjAmpCh1_10_DspFilter3 = value; }
		}
		public PresetObjDspFilter PObjAmpCh1DspFilter4
		{
			get { return _PObjAmpCh1_11_DspFilter4; }
			set { _PObjAmpCh1_11_DspFilter4 = value; }
		}
		public PresetObjDspFilter PObjAmpCh1DspFilter5
		{
			get { return _PObjAmpCh1_12_DspFilter5; }
			set { _PObjAmpCh1_12_DspFilter5 = value; }
		}
		public PresetObjDspFilter PObjAmpCh1DspFilter6
		{
			get { return _PObjAmpCh1_13_DspFilter6; }
			set { _PObjAmpCh1_13_DspFilter6 = value; }
		}
		public PresetObjDspFilter PObjAmpCh1DspFilter7
		{
			get { return _PObjAmpCh1_14_DspFilter7; }
			set { _PObjAmpCh1_14_DspFilter7 = value; }
		}
		public PresetObjDspFilter PObjAmpCh1DspFilter8
		{
			get { return _PObjAmpCh1_15_DspFilter8; }
			set { _PObjAmpCh1_15_DspFilter8 = value; }
		}
		public PresetObjDspFilter PObjAmpCh1DspFilter9
		{
			get { return _PObjAmpCh1_16_DspFilter9; }
			set { _PObjAmpCh1_16_DspFilter9 = value; }
		}
		public PresetObjDspFilter PObjAmpCh1DspFilter10
		{
			get { return _PObjAmpCh1_17_DspFilter10; }
			set { _PObjAmpCh1_17_DspFilter10 = value; }
		}
		/// <summary>
		/// Dynamics sits alone between page pads in the bulk image. A replacement with a longer
		/// stored size moves later objects only if it crosses the next 128-byte boundary.
		/// </summary>
		public PresetObjDspDynamics PObjAmpCh1DspDynamics
		{
			get { return _PObjAmpCh1_18_DspDynamics; }
			set { _PObjAmpCh1_18_DspDynamics = value; }
		}
		/// <summary>
		/// The mix and level properties follow. Their objects sit in the separate 64-byte-aligned
		/// section at the end of the bulk image.
		/// </summary>
		public PresetObjDspVolumeLut PObjAmpCh1CbMixInput1
		{
			get { return _PObjAmpCh1_19_CbMixInput1; }
			set { _PObjAmpCh1_19_CbMixInput1 = value; }
		}
		public PresetObjDspVolumeLut PObjAmpCh1CbMixInput2
		{
			get { return _PObjAmpCh1_20_CbMixInput2; }
			set { _PObjAmpCh1_20_CbMixInput2 = value; }
		}
		public PresetObjDspVolumeLut PObjAmpCh1CbMixInput3
		{
			get { return _PObjAmpCh1_21_CbMixInput3; }
			set { _PObjAmpCh1_21_CbMixInput3 = value; }
		}
		public PresetObjDspVolumeLut PObjAmpCh1CbMixInput4
		{
			get { return _PObjAmpCh1_22_CbMixInput4; }
			set { _PObjAmpCh1_22_CbMixInput4 = value; }
		}
		public PresetObjDspVolumeLut PObjAmpCh1CbMixPinkNoise
		{
			get { return _PObjAmpCh1_23_CbMixPinkNoise; }
			set { _PObjAmpCh1_23_CbMixPinkNoise = value; }
		}
		public PresetObjDspVolumeLut PObjAmpCh1CbMixOverride
		{
			get { return _PObjAmpCh1_24_CbMixOverride; }
			set { _PObjAmpCh1_24_CbMixOverride = value; }
		}
		/// <summary>
		/// The output level object ends each channel's mix group, right before that group's 64-byte
		/// pad.
		/// </summary>
		public PresetObjDspVolumeLut PObjAmpCh1CbOutputLevel
		{
			get { return _PObjAmpCh1_25_CbOutputLevel; }
			set { _PObjAmpCh1_25_CbOutputLevel = value; }
		}
		/// <summary>
		/// Channel 2's properties follow the same one-field-per-property pattern as channel 1's.
		/// </summary>
		public PresetObjDspBassEnhance PObjAmpCh2DspBassEnhance
		{
			get { return _PObjAmpCh2_0_DspBassEnhance; }
			set { _PObjAmpCh2_0_DspBassEnhance = value; }
		}
		public PresetObjDspBoolean PObjAmpCh2DspBypassCrossovers
		{
			get { return _PObjAmpCh2_1_DspBypassCrossovers; }
			set { _PObjAmpCh2_1_DspBypassCrossovers = value; }
		}
		public PresetObjDspAdvCrossover PObjAmpCh2DspCrossover1
		{
			get { return _PObjAmpCh2_2_DspCrossover1; }
			set { _PObjAmpCh2_2_DspCrossover1 = value; }
		}
		public PresetObjDspAdvCrossover PObjAmpCh2DspCrossover2
		{
			get { return _PObjAmpCh2_3_DspCrossover2; }
			set { _PObjAmpCh2_3_DspCrossover2 = value; }
		}
		public PresetObjDspDelay PObjAmpCh2DspDelay
		{
			get { return _PObjAmpCh2_4_DspDelay; }
			set { _PObjAmpCh2_4_DspDelay = value; }
		}
		public PresetObjDspInvert PObjAmpCh2DspInvert
		{
			get { return _PObjAmpCh2_5_DspInvert; }
			set { _PObjAmpCh2_5_DspInvert = value; }
		}
		public PresetObjDspVolume PObjAmpCh2DspVolume
		{
			get { return _PObjAmpCh2_6_DspVolume; }
			set { _PObjAmpCh2_6_DspVolume = value; }
		}
		public PresetObjDspBoolean PObjAmpCh2DspBypassFilters
		{
			get { return _PObjAmpCh2_7_DspBypassFilters; }
			set { _PObjAmpCh2_7_DspBypassFilters = value; }
		}
		public PresetObjDspFilter PObjAmpCh2DspFilter1
		{
			get { return _PObjAmpCh2_8_DspFilter1; }
			set { _PObjAmpCh2_8_DspFilter1 = value; }
		}
		public PresetObjDspFilter PObjAmpCh2DspFilter2
		{
			get { return _PObjAmpCh2_9_DspFilter2; }
			set { _PObjAmpCh2_9_DspFilter2 = value; }
		}
		public PresetObjDspFilter PObjAmpCh2DspFilter3
		{
			get { return _PObjAmpCh2_10_DspFilter3; }
			set { _PObjAmpCh2_10_DspFilter3 = value; }
		}
		public PresetObjDspFilter PObjAmpCh2DspFilter4
		{
			get { return _PObjAmpCh2_11_DspFilter4; }
			set { _PObjAmpCh2_11_DspFilter4 = value; }
		}
		public PresetObjDspFilter PObjAmpCh2DspFilter5
		{
			get { return _PObjAmpCh2_12_DspFilter5; }
			set { _PObjAmpCh2_12_DspFilter5 = value; }
		}
		public PresetObjDspFilter PObjAmpCh2DspFilter6
		{
			get { return _PObjAmpCh2_13_DspFilter6; }
			set { _PObjAmpCh2_13_DspFilter6 = value; }
		}
		public PresetObjDspFilter PObjAmpCh2DspFilter7
		{
			get { return _PObjAmpCh2_14_DspFilter7; }
			set { _PObjAmpCh2_14_DspFilter7 = value; }
		}
		public PresetObjDspFilter PObjAmpCh2DspFilter8
		{
			get { return _PObjAmpCh2_15_DspFilter8; }
			set { _PObjAmpCh2_15_DspFilter8 = value; }
		}
		public PresetObjDspFilter PObjAmpCh2DspFilter9
		{
			get { return _PObjAmpCh2_16_DspFilter9; }
			set { _PObjAmpCh2_16_DspFilter9 = value; }
		}
		public PresetObjDspFilter PObjAmpCh2DspFilter10
		{
			get { return _PObjAmpCh2_17_DspFilter10; }
			set { _PObjAmpCh2_17_DspFilter10 = value; }
		}
		public PresetObjDspDynamics PObjAmpCh2DspDynamics
		{
			get { return _PObjAmpCh2_18_DspDynamics; }
			set { _PObjAmpCh2_18_DspDynamics = value; }
		}
		public PresetObjDspVolumeLut PObjAmpCh2CbMixInput1
		{
			get { return _PObjAmpCh2_19_CbMixInput1; }
			set { _PObjAmpCh2_19_CbMixInput1 = value; }
		}
		public PresetObjDspVolumeLut PObjAmpCh2CbMixInput2
		{
			get { return _PObjAmpCh2_20_CbMixInput2; }
			set { _PObjAmpCh2_20_CbMixInput2 = value; }
		}
		public PresetObjDspVolumeLut PObjAmpCh2CbMixInput3
		{
			get { return _PObjAmpCh2_21_CbMixInput3; }
			set { _PObjAmpCh2_21_CbMixInput3 = value; }
		}
		public PresetObjDspVolumeLut PObjAmpCh2CbMixInput4
		{
			get { return _PObjAmpCh2_22_CbMixInput4; }
			set { _PObjAmpCh2_22_CbMixInput4 = value; }
		}
		public PresetObjDspVolumeLut PObjAmpCh2CbMixPinkNoise
		{
			get { return _PObjAmpCh2_23_CbMixPinkNoise; }
			set { _PObjAmpCh2_23_CbMixPinkNoise = value; }
		}
		public PresetObjDspVolumeLut PObjAmpCh2CbMixOverride
		{
			get { return _PObjAmpCh2_24_CbMixOverride; }
			set { _PObjAmpCh2_24_CbMixOverride = value; }
		}
		public PresetObjDspVolumeLut PObjAmpCh2CbOutputLevel
		{
			get { return _PObjAmpCh2_25_CbOutputLevel; }
			set { _PObjAmpCh2_25_CbOutputLevel = value; }
		}
		/// <summary>
		/// Channel 3's properties follow the same pattern.
		/// </summary>
		public PresetObjDspBassEnhance PObjAmpCh3DspBassEnhance
		{
			get { return _PObjAmpCh3_0_DspBassEnhance; }
			set { _PObjAmpCh3_0_DspBassEnhance = value; }
		}
		public PresetObjDspBoolean PObjAmpCh3DspBypassCrossovers
		{
			get { return _PObjAmpCh3_1_DspBypassCrossovers; }
			set { _PObjAmpCh3_1_DspBypassCrossovers = value; }
		}
		public PresetObjDspAdvCrossover PObjAmpCh3DspCrossover1
		{
			get { return _PObjAmpCh3_2_DspCrossover1; }
			set { _PObjAmpCh3_2_DspCrossover1 = value; }
		}
		public PresetObjDspAdvCrossover PObjAmpCh3DspCrossover2
		{
			get { return _PObjAmpCh3_3_DspCrossover2; }
			set { _PObjAmpCh3_3_DspCrossover2 = value; }
		}
		public PresetObjDspDelay PObjAmpCh3DspDelay
		{
			get { return _PObjAmpCh3_4_DspDelay; }
			set { _PObjAmpCh3_4_DspDelay = value; }
		}
		public PresetObjDspInvert PObjAmpCh3DspInvert
		{
			get { return _PObjAmpCh3_5_DspInvert; }
			set { _PObjAmpCh3_5_DspInvert = value; }
		}
		public PresetObjDspVolume PObjAmpCh3DspVolume
		{
			get { return _PObjAmpCh3_6_DspVolume; }
			set { _PObjAmpCh3_6_DspVolume = value; }
		}
		public PresetObjDspBoolean PObjAmpCh3DspBypassFilters
		{
			get { return _PObjAmpCh3_7_DspBypassFilters; }
			set { _PObjAmpCh3_7_DspBypassFilters = value; }
		}
		public PresetObjDspFilter PObjAmpCh3DspFilter1
		{
			get { return _PObjAmpCh3_8_DspFilter1; }
			set { _PObjAmpCh3_8_DspFilter1 = value; }
		}
		public PresetObjDspFilter PObjAmpCh3DspFilter2
		{
			get { return _PObjAmpCh3_9_DspFilter2; }
			set { _PObjAmpCh3_9_DspFilter2 = value; }
		}
		public PresetObjDspFilter PObjAmpCh3DspFilter3
		{
			get { return _PObjAmpCh3_10_DspFilter3; }
			set { _PObjAmpCh3_10_DspFilter3 = value; }
		}
		public PresetObjDspFilter PObjAmpCh3DspFilter4
		{
			get { return _PObjAmpCh3_11_DspFilter4; }
			set { _PObjAmpCh3_11_DspFilter4 = value; }
		}
		public PresetObjDspFilter PObjAmpCh3DspFilter5
		{
			get { return _PObjAmpCh3_12_DspFilter5; }
			set { _PObjAmpCh3_12_DspFilter5 = value; }
		}
		public PresetObjDspFilter PObjAmpCh3DspFilter6
		{
			get { return _PObjAmpCh3_13_DspFilter6; }
			set { _PObjAmpCh3_13_DspFilter6 = value; }
		}
		public PresetObjDspFilter PObjAmpCh3DspFilter7
		{
			get { return _PObjAmpCh3_14_DspFilter7; }
			set { _PObjAmpCh3_14_DspFilter7 = value; }
		}
		public PresetObjDspFilter PObjAmpCh3DspFilter8
		{
			get { return _PObjAmpCh3_15_DspFilter8; }
			set { _PObjAmpCh3_15_DspFilter8 = value; }
		}
		public PresetObjDspFilter PObjAmpCh3DspFilter9
		{
			get { return _PObjAmpCh3_16_DspFilter9; }
			set { _PObjAmpCh3_16_DspFilter9 = value; }
		}
		public PresetObjDspFilter PObjAmpCh3DspFilter10
		{
			get { return _PObjAmpCh3_17_DspFilter10; }
			set { _PObjAmpCh3_17_DspFilter10 = value; }
		}
		public PresetObjDspDynamics PObjAmpCh3DspDynamics
		{
			get { return _PObjAmpCh3_18_DspDynamics; }
			set { _PObjAmpCh3_18_DspDynamics = value; }
		}
		/// <summary>
		/// Channel 3's mix group follows channel 2's after a 64-byte pad in the bulk image.
		/// </summary>
		public PresetObjDspVolumeLut PObjAmpCh3CbMixInput1
		{
			get { return _PObjAmpCh3_19_CbMixInput1; }
			set { _PObjAmpCh3_19_CbMixInput1 = value; }
		}
		public PresetObjDspVolumeLut PObjAmpCh3CbMixInput2
		{
			get { return _PObjAmpCh3_20_CbMixInput2; }
			set { _PObjAmpCh3_20_CbMixInput2 = value; }
		}
		public PresetObjDspVolumeLut PObjAmpCh3CbMixInput3
		{
			get { return _PObjAmpCh3_21_CbMixInput3; }
			set { _PObjAmpCh3_21_CbMixInput3 = value; }
		}
		public PresetObjDspVolumeLut PObjAmpCh3CbMixInput4
		{
			get { return _PObjAmpCh3_22_CbMixInput4; }
			set { _PObjAmpCh3_22_CbMixInput4 = value; }
		}
		public PresetObjDspVolumeLut PObjAmpCh3CbMixPinkNoise
		{
			get { return _PObjAmpCh3_23_CbMixPinkNoise; }
			set { _PObjAmpCh3_23_CbMixPinkNoise = value; }
		}
		public PresetObjDspVolumeLut PObjAmpCh3CbMixOverride
		{
			get { return _PObjAmpCh3_24_CbMixOverride; }
			set { _PObjAmpCh3_24_CbMixOverride = value; }
		}
		public PresetObjDspVolumeLut PObjAmpCh3CbOutputLevel
		{
			get { return _PObjAmpCh3_25_CbOutputLevel; }
			set { _PObjAmpCh3_25_CbOutputLevel = value; }
		}
		/// <summary>
		/// Channel 4's properties follow the same pattern.
		/// </summary>
		public PresetObjDspBassEnhance PObjAmpCh4DspBassEnhance
		{
			get { return _PObjAmpCh4_0_DspBassEnhance; }
			set { _PObjAmpCh4_0_DspBassEnhance = value; }
		}
		public PresetObjDspBoolean PObjAmpCh4DspBypassCrossovers
		{
			get { return _PObjAmpCh4_1_DspBypassCrossovers; }
			set { _PObjAmpCh4_1_DspBypassCrossovers = value; }
		}
		public PresetObjDspAdvCrossover PObjAmpCh4DspCrossover1
		{
			get { return _PObjAmpCh4_2_DspCrossover1; }
			set { _PObjAmpCh4_2_DspCrossover1 = value; }
		}
		public PresetObjDspAdvCrossover PObjAmpCh4DspCrossover2
		{
			get { return _PObjAmpCh4_3_DspCrossover2; }
			set { _PObjAmpCh4_3_DspCrossover2 = value; }
		}
		public PresetObjDspDelay PObjAmpCh4DspDelay
		{
			get { return _PObjAmpCh4_4_DspDelay; }
			set { _PObjAmpCh4_4_DspDelay = value; }
		}
		public PresetObjDspInvert PObjAmpCh4DspInvert
		{
			get { return _PObjAmpCh4_5_DspInvert; }
			set { _PObjAmpCh4_5_DspInvert = value; }
		}
		public PresetObjDspVolume PObjAmpCh4DspVolume
		{
			get { return _PObjAmpCh4_6_DspVolume; }
			set { _PObjAmpCh4_6_DspVolume = value; }
		}
		public PresetObjDspBoolean PObjAmpCh4DspBypassFilters
		{
			get { return _PObjAmpCh4_7_DspBypassFilters; }
			set { _PObjAmpCh4_7_DspBypassFilters = value; }
		}
		public PresetObjDspFilter PObjAmpCh4DspFilter1
		{
			get { return _PObjAmpCh4_8_DspFilter1; }
			set { _PObjAmpCh4_8_DspFilter1 = value; }
		}
		public PresetObjDspFilter PObjAmpCh4DspFilter2
		{
			get { return _PObjAmpCh4_9_DspFilter2; }
			set { _PObjAmpCh4_9_DspFilter2 = value; }
		}
		public PresetObjDspFilter PObjAmpCh4DspFilter3
		{
			get { return _PObjAmpCh4_10_DspFilter3; }
			set { _PObjAmpCh4_10_DspFilter3 = value; }
		}
		public PresetObjDspFilter PObjAmpCh4DspFilter4
		{
			get { return _PObjAmpCh4_11_DspFilter4; }
			set { _PObjAmpCh4_11_DspFilter4 = value; }
		}
		public PresetObjDspFilter PObjAmpCh4DspFilter5
		{
			get { return _PObjAmpCh4_12_DspFilter5; }
			set { _PObjAmpCh4_12_DspFilter5 = value; }
		}
		public PresetObjDspFilter PObjAmpCh4DspFilter6
		{
			get { return _PObjAmpCh4_13_DspFilter6; }
			set { _PObjAmpCh4_13_DspFilter6 = value; }
		}
		public PresetObjDspFilter PObjAmpCh4DspFilter7
		{
			get { return _PObjAmpCh4_14_DspFilter7; }
			set { _PObjAmpCh4_14_DspFilter7 = value; }
		}
		public PresetObjDspFilter PObjAmpCh4DspFilter8
		{
			get { return _PObjAmpCh4_15_DspFilter8; }
			set { _PObjAmpCh4_15_DspFilter8 = value; }
		}
		public PresetObjDspFilter PObjAmpCh4DspFilter9
		{
			get { return _PObjAmpCh4_16_DspFilter9; }
			set { _PObjAmpCh4_16_DspFilter9 = value; }
		}
		public PresetObjDspFilter PObjAmpCh4DspFilter10
		{
			get { return _PObjAmpCh4_17_DspFilter10; }
			set { _PObjAmpCh4_17_DspFilter10 = value; }
		}
		public PresetObjDspDynamics PObjAmpCh4DspDynamics
		{
			get { return _PObjAmpCh4_18_DspDynamics; }
			set { _PObjAmpCh4_18_DspDynamics = value; }
		}
		/// <summary>
		/// Channel 4's mix group is the last section of the bulk image.
		/// </summary>
		public PresetObjDspVolumeLut PObjAmpCh4CbMixInput1
		{
			get { return _PObjAmpCh4_19_CbMixInput1; }
			set { _PObjAmpCh4_19_CbMixInput1 = value; }
		}
		public PresetObjDspVolumeLut PObjAmpCh4CbMixInput2
		{
			get { return _PObjAmpCh4_20_CbMixInput2; }
			set { _PObjAmpCh4_20_CbMixInput2 = value; }
		}
		public PresetObjDspVolumeLut PObjAmpCh4CbMixInput3
		{
			get { return _PObjAmpCh4_21_CbMixInput3; }
			set { _PObjAmpCh4_21_CbMixInput3 = value; }
		}
		public PresetObjDspVolumeLut PObjAmpCh4CbMixInput4
		{
			get { return _PObjAmpCh4_22_CbMixInput4; }
			set { _PObjAmpCh4_22_CbMixInput4 = value; }
		}
		public PresetObjDspVolumeLut PObjAmpCh4CbMixPinkNoise
		{
			get { return _PObjAmpCh4_23_CbMixPinkNoise; }
			set { _PObjAmpCh4_23_CbMixPinkNoise = value; }
		}
		public PresetObjDspVolumeLut PObjAmpCh4CbMixOverride
		{
			get { return _PObjAmpCh4_24_CbMixOverride; }
			set { _PObjAmpCh4_24_CbMixOverride = value; }
		}
		/// <summary>
		/// This property exposes the object that Build creates last, with 104 as its second
		/// argument.
		/// </summary>
		public PresetObjDspVolumeLut PObjAmpCh4CbOutputLevel
		{
			get { return _PObjAmpCh4_25_CbOutputLevel; }
			set { _PObjAmpCh4_25_CbOutputLevel = value; }
		}

        public void UpdateFromOldVersion(double oldVersion)
        {
        }
    }
}
