/*
 * Holds one device preset as a separate object field for each DSP control: inputs Ml1 to Ml4, Bg1
 * to Bg3, Ov1 and Ps1, zones Z1 to Z8, and eight noise gates, plus a preset number and a list
 * typed to BasePresetObject. Constants fix the serial EEPROM layout: 2*1024*32 gives 65536 bytes
 * in total, and 30*256 gives 7680 bytes for preset objects, which is exactly 60 pages of 128
 * bytes. The copy start at 54272 sits 11264 bytes below the end of the EEPROM, and the real start
 * at 8192 sits 46080 bytes below the copy. Public properties give plain get and set access to
 * every Ml1 object and to the Ml2 objects up to Filter1.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Xml.Serialization;
using PotProcessor.Device.PresetObj;
using SolteTo.Device.PresetObj;
#pragma warning restore 1591

namespace PotProcessor.Device.Config
{
    #region CLASS :: CLASS USED TO POPULATE ALL PRESET OBJECTS AND CALCULATE CRC CHECK SUM FOR THE PRESET

    /// <summary>
    /// CREATES A MASTER CLASS WHICH HOLDS AN INSTANCE OF ALL THE PRESET OBJECTS USED IN THE DEVICE
    /// THIS CLASS IS THEN BETTER ABLE TO RUN PROCESSING ON ALL THE PRESET OBJECTS
    /// </summary>
    public partial class MasterPresetObjectsBlock : SolteTo.Device.Config.IPresetObjectsBlock
    {
        #region CONSTANT DECLARATIONS

        //this is a base constant whether the preset objects are copy protected or not
        /// <summary>
        /// THIS LIST COINTS THE LIST TO STORE AND USE THE LOCATION ON AS OFFSET FOR THE OBJECTS, THE MAIN BLOCK (NOT THE COPY) IS ALWAYS THIS NUMBER LESS THAN THE TOTAL EEPROM SIZE
        /// THIS ONE IS THE TOTAL BYTE SIZE OF THE SERIAL EEPROMS
        /// </summary>
        public const int TOTAL_EEPROM_SIZE = 2*1024*32;  // 2 * 1024 * 32 emprom of 64 Kbytes

        /// <summary>
        /// THIS IS AN EXTERN NUMBER USED TO CONFIRM THAT THE NVWRITTER IS ABLE TO READ THIS PAGECOUNT ALSO THAT IS HOW THE DLL WRITES IN PAGES
        /// 
        /// </summary>
        public const int PRESET_OBJECTS_NV_PAGE_SIZE = 128;        // Single page written from the DLL , The NvWriter also limits the Pagesize to 128 bytes.

        /// <summary>
        /// THIS IS THE SIZE OF EXTERNAL EEPROM MEMORY USE TO WRITE PRESET BLOCK OBJECTS
        /// </summary>
        public const int FIRMWARE_PRESETOBJ_NV_SIZE = 30 * 256;  //SIZE IN BYTES

        //8192 is the start off any objects
        public const ushort FIRMWARE_EEPROM_REAL_START_LOC = 8192;

        //54272

        public const ushort FIRMWARE_EEPROM_COPY_START_LOC = 54272;
        #endregion

        #region DECLARATION :: VARIABLES

        /// <summary>
        /// Preset number for this block, kept as a plain int with no range check at its
        /// declaration; like every field here it has no initializer, so it starts at 0.
        /// </summary>
        private int _presetNumber;
        /// <summary>
        /// Typed as List&lt;BasePresetObject&gt;, so it can hold only objects of that type or a
        /// type derived from it; with no initializer it stays null until something assigns it.
        /// </summary>
        private List<BasePresetObject> _completeList;

        #region INPUT OBJECTS

        //INPUTS IN
        private PresetObjDspPreamp _pObjMl1DspPreamp;
        /// <summary>
        /// The Ml1 trim uses PresetObjDspVolume, the same type as every trim field in the class,
        /// while the zone level controls further down use PresetObjDspVolumeLut instead.
        /// </summary>
        private PresetObjDspVolume _pObjMl1DspTrim;

        /// <summary>
        /// The high-pass filter shares the PresetObjDspFilter type with Filter1 to Filter5, so only
        /// the field name tells these six Ml1 filter objects apart.
        /// </summary>
        private PresetObjDspFilter _pObjMl1DspHpf;

        private PresetObjDspDynamics _pObjMl1DspDrc;

        /// <summary>
        /// Filter bypass is its own PresetObjDspBoolean rather than a setting inside each filter
        /// object, so toggling it leaves the five filter objects untouched.
        /// </summary>
        private PresetObjDspBoolean _pObjMl1DspBypassFilters;

        private PresetObjDspFilter _pObjMl1DspFilter1;

        private PresetObjDspFilter _pObjMl1DspFilter2;

        private PresetObjDspFilter _pObjMl1DspFilter3;

        private PresetObjDspFilter _pObjMl1DspFilter4;

        private PresetObjDspFilter _pObjMl1DspFilter5;


        /// <summary>
        /// Ml2 repeats the Ml1 layout exactly: preamp, trim, high-pass filter, dynamics, filter
        /// bypass and five filters; Ml3 and Ml4 below follow the same pattern.
        /// </summary>
        private PresetObjDspPreamp _pObjMl2DspPreamp;
        private PresetObjDspVolume _pObjMl2DspTrim;

        private PresetObjDspFilter _pObjMl2DspHpf;

        private PresetObjDspDynamics _pObjMl2DspDrc;

        private PresetObjDspBoolean _pObjMl2DspBypassFilters;

        private PresetObjDspFilter _pObjMl2DspFilter1;

        /// <summary>
        /// Although declared among the Ml2 fields, this property reads and writes
        /// _pObjMl1DspFilter1, the Ml1 field, not any Ml2 field.
        /// </summary>
        public PresetObjDspFilter PObjMl1DspFilter1
        {
            get { return _pObjMl1DspFilter1; }
            // Stores whatever reference is passed, null included, with no check and no
            // notification.
            set { _pObjMl1DspFilter1 = value; }
        }

        private PresetObjDspFilter _pObjMl2DspFilter2;

        private PresetObjDspFilter _pObjMl2DspFilter3;

        private PresetObjDspFilter _pObjMl2DspFilter4;

        private PresetObjDspFilter _pObjMl2DspFilter5;


        /// <summary>
        /// Ml3 uses the same ten-object input layout as Ml1 and Ml2.
        /// </summary>
        private PresetObjDspPreamp _pObjMl3DspPreamp;
        private PresetObjDspVolume _pObjMl3DspTrim;

        private PresetObjDspFilter _pObjMl3DspHpf;

        private PresetObjDspDynamics _pObjMl3DspDrc;

        private PresetObjDspBoolean _pObjMl3DspBypassFilters;

        private PresetObjDspFilter _pObjMl3DspFilter1;

        private PresetObjDspFilter _pObjMl3DspFilter2;

        private PresetObjDspFilter _pObjMl3DspFilter3;

        private PresetObjDspFilter _pObjMl3DspFilter4;

        private PresetObjDspFilter _pObjMl3DspFilter5;


        /// <summary>
        /// Ml4 completes the four Ml inputs, each with one preamp, one trim, one high-pass filter,
        /// one dynamics object, one bypass flag and five filters.
        /// </summary>
        private PresetObjDspPreamp _pObjMl4DspPreamp;
        private PresetObjDspVolume _pObjMl4DspTrim;

        private PresetObjDspFilter _pObjMl4DspHpf;

        private PresetObjDspDynamics _pObjMl4DspDrc;

        private PresetObjDspBoolean _pObjMl4DspBypassFilters;

        private PresetObjDspFilter _pObjMl4DspFilter1;

        private PresetObjDspFilter _pObjMl4DspFilter2;

        private PresetObjDspFilter _pObjMl4DspFilter3;

        private PresetObjDspFilter _pObjMl4DspFilter4;

        private PresetObjDspFilter _pObjMl4DspFilter5;


        /// <summary>
        /// The Bg inputs differ from the Ml inputs: they have no preamp and no high-pass filter,
        /// and only three filters each, giving six objects per Bg input against ten per Ml input.
        /// </summary>
        private PresetObjDspVolume _pObjBg1DspTrim;

        private PresetObjDspDynamics _pObjBg1DspDrc;

        private PresetObjDspBoolean _pObjBg1DspBypassFilters;

        private PresetObjDspFilter _pObjBg1DspFilter1;

        private PresetObjDspFilter _pObjBg1DspFilter2;

        private PresetObjDspFilter _pObjBg1DspFilter3;


        /// <summary>
        /// Bg2 mirrors the six-object Bg1 layout.
        /// </summary>
        private PresetObjDspVolume _pObjBg2DspTrim;

        private PresetObjDspDynamics _pObjBg2DspDrc;

        private PresetObjDspBoolean _pObjBg2DspBypassFilters;

        private PresetObjDspFilter _pObjBg2DspFilter1;

        private PresetObjDspFilter _pObjBg2DspFilter2;

        private PresetObjDspFilter _pObjBg2DspFilter3;


        /// <summary>
        /// Bg3 mirrors the Bg1 and Bg2 layout.
        /// </summary>
        private PresetObjDspVolume _pObjBg3DspTrim;

        private PresetObjDspDynamics _pObjBg3DspDrc;

        private PresetObjDspBoolean _pObjBg3DspBypassFilters;

        private PresetObjDspFilter _pObjBg3DspFilter1;

        private PresetObjDspFilter _pObjBg3DspFilter2;

        private PresetObjDspFilter _pObjBg3DspFilter3;


        /// <summary>
        /// Ov1 carries only a trim object, with no dynamics, filters or bypass flag.
        /// </summary>
        private PresetObjDspVolume _pObjOv1DspTrim;


        /// <summary>
        /// Ps1 has a trim, dynamics, filter bypass and two filters, so five objects in all, fewer
        /// than a Bg input.
        /// </summary>
        private PresetObjDspVolume _pObjPs1DspTrim;

        private PresetObjDspDynamics _pObjPs1DspDrc;

        private PresetObjDspBoolean _pObjPs1DspBypassFilters;

        private PresetObjDspFilter _pObjPs1DspFilter1;

        private PresetObjDspFilter _pObjPs1DspFilter2;

        #endregion

        #region CHANNEL OBJECTS

        //Z1
        private PresetObjDspSelect _pObjZ1CbInputSelect;

        /// <summary>
        /// Each zone carries 22 objects: an input select, a crossover bypass flag, two advanced
        /// crossovers, a filter bypass flag, seven filters, delay, dynamics, invert, trim, four Ml
        /// level controls, a Bgm mutex, and master and paging levels.
        /// </summary>
        private PresetObjDspBoolean _pObjZ1DspBypassCrossovers;

        /// <summary>
        /// Two PresetObjDspAdvCrossover objects per zone, both governed by the single crossover
        /// bypass flag above them.
        /// </summary>
        private PresetObjDspAdvCrossover _pObjZ1DspCrossover1;
        private PresetObjDspAdvCrossover _pObjZ1DspCrossover2;

        private PresetObjDspBoolean _pObjZ1DspBypassFilters;

        /// <summary>
        /// Zones have seven filters each, more than any input (five for Ml, three for Bg, two for
        /// Ps1).
        /// </summary>
        private PresetObjDspFilter _pObjZ1DspFilter1;

        private PresetObjDspFilter _pObjZ1DspFilter2;

        private PresetObjDspFilter _pObjZ1DspFilter3;

        private PresetObjDspFilter _pObjZ1DspFilter4;

        private PresetObjDspFilter _pObjZ1DspFilter5;

        private PresetObjDspFilter _pObjZ1DspFilter6;

        private PresetObjDspFilter _pObjZ1DspFilter7;

        private PresetObjDspDelay _pObjZ1DspDelay;

        private PresetObjDspDynamics _pObjZ1DspDrc;

        private PresetObjDspInvert _pObjZ1DspInvert;

        private PresetObjDspVolume _pObjZ1DspTrim;

        /// <summary>
        /// One level object per Ml input, numbered 1 to 4 to match _pObjMl1 through _pObjMl4; these
        /// use PresetObjDspVolumeLut rather than the PresetObjDspVolume used by the trims.
        /// </summary>
        private PresetObjDspVolumeLut _pObjZ1CbMl1Level;

        private PresetObjDspVolumeLut _pObjZ1CbMl2Level;

        private PresetObjDspVolumeLut _pObjZ1CbMl3Level;

        private PresetObjDspVolumeLut _pObjZ1CbMl4Level;

        /// <summary>
        /// The only Bgm-related object in a zone is this PresetObjDspMutex, so a zone has no
        /// separate level fields for Bg1 to Bg3, unlike the four Ml level fields.
        /// </summary>
        private PresetObjDspMutex _pObjZ1CbBgmMutex;

        private PresetObjDspVolumeLut _pObjZ1CbMasterLevel;

        private PresetObjDspVolumeLut _pObjZ1CbPagingLevel;


        //Z2
        private PresetObjDspSelect _pObjZ2CbInputSelect;

        /// <summary>
        /// Z2 repeats the 22-object Z1 layout field for field; Z3 to Z8 below do the same.
        /// </summary>
        private PresetObjDspBoolean _pObjZ2DspBypassCrossovers;

        private PresetObjDspAdvCrossover _pObjZ2DspCrossover1;
        private PresetObjDspAdvCrossover _pObjZ2DspCrossover2;

        private PresetObjDspBoolean _pObjZ2DspBypassFilters;

        private PresetObjDspFilter _pObjZ2DspFilter1;

        private PresetObjDspFilter _pObjZ2DspFilter2;

        private PresetObjDspFilter _pObjZ2DspFilter3;

        private PresetObjDspFilter _pObjZ2DspFilter4;

        private PresetObjDspFilter _pObjZ2DspFilter5;

        private PresetObjDspFilter _pObjZ2DspFilter6;

        private PresetObjDspFilter _pObjZ2DspFilter7;

        private PresetObjDspDelay _pObjZ2DspDelay;

        private PresetObjDspDynamics _pObjZ2DspDrc;

        private PresetObjDspInvert _pObjZ2DspInvert;

        private PresetObjDspVolume _pObjZ2DspTrim;

        private PresetObjDspVolumeLut _pObjZ2CbMl1Level;

        private PresetObjDspVolumeLut _pObjZ2CbMl2Level;

        private PresetObjDspVolumeLut _pObjZ2CbMl3Level;

        private PresetObjDspVolumeLut _pObjZ2CbMl4Level;

        private PresetObjDspMutex _pObjZ2CbBgmMutex;

        private PresetObjDspVolumeLut _pObjZ2CbMasterLevel;

        private PresetObjDspVolumeLut _pObjZ2CbPagingLevel;


        //Z3
        private PresetObjDspSelect _pObjZ3CbInputSelect;

        /// <summary>
        /// Z3 follows the same zone layout as Z1.
        /// </summary>
        private PresetObjDspBoolean _pObjZ3DspBypassCrossovers;

        private PresetObjDspAdvCrossover _pObjZ3DspCrossover1;
        private PresetObjDspAdvCrossover _pObjZ3DspCrossover2;

        private PresetObjDspBoolean _pObjZ3DspBypassFilters;

        private PresetObjDspFilter _pObjZ3DspFilter1;

        private PresetObjDspFilter _pObjZ3DspFilter2;

        private PresetObjDspFilter _pObjZ3DspFilter3;

        private PresetObjDspFilter _pObjZ3DspFilter4;

        private PresetObjDspFilter _pObjZ3DspFilter5;

        private PresetObjDspFilter _pObjZ3DspFilter6;

        private PresetObjDspFilter _pObjZ3DspFilter7;

        private PresetObjDspDelay _pObjZ3DspDelay;

        private PresetObjDspDynamics _pObjZ3DspDrc;

        private PresetObjDspInvert _pObjZ3DspInvert;

        private PresetObjDspVolume _pObjZ3DspTrim;

        private PresetObjDspVolumeLut _pObjZ3CbMl1Level;

        private PresetObjDspVolumeLut _pObjZ3CbMl2Level;

        private PresetObjDspVolumeLut _pObjZ3CbMl3Level;

        private PresetObjDspVolumeLut _pObjZ3CbMl4Level;

        private PresetObjDspMutex _pObjZ3CbBgmMutex;

        private PresetObjDspVolumeLut _pObjZ3CbMasterLevel;

        private PresetObjDspVolumeLut _pObjZ3CbPagingLevel;


        //Z4
        private PresetObjDspSelect _pObjZ4CbInputSelect;

        /// <summary>
        /// Z4 follows the same zone layout as Z1.
        /// </summary>
        private PresetObjDspBoolean _pObjZ4DspBypassCrossovers;

        private PresetObjDspAdvCrossover _pObjZ4DspCrossover1;
        private PresetObjDspAdvCrossover _pObjZ4DspCrossover2;

        private PresetObjDspBoolean _pObjZ4DspBypassFilters;

        private PresetObjDspFilter _pObjZ4DspFilter1;

        private PresetObjDspFilter _pObjZ4DspFilter2;

        private PresetObjDspFilter _pObjZ4DspFilter3;

        private PresetObjDspFilter _pObjZ4DspFilter4;

        private PresetObjDspFilter _pObjZ4DspFilter5;

        private PresetObjDspFilter _pObjZ4DspFilter6;

        private PresetObjDspFilter _pObjZ4DspFilter7;

        private PresetObjDspDelay _pObjZ4DspDelay;

        private PresetObjDspDynamics _pObjZ4DspDrc;

        private PresetObjDspInvert _pObjZ4DspInvert;

        private PresetObjDspVolume _pObjZ4DspTrim;

        private PresetObjDspVolumeLut _pObjZ4CbMl1Level;

        private PresetObjDspVolumeLut _pObjZ4CbMl2Level;

        private PresetObjDspVolumeLut _pObjZ4CbMl3Level;

        private PresetObjDspVolumeLut _pObjZ4CbMl4Level;

        private PresetObjDspMutex _pObjZ4CbBgmMutex;

        private PresetObjDspVolumeLut _pObjZ4CbMasterLevel;

        private PresetObjDspVolumeLut _pObjZ4CbPagingLevel;


        //Z5
        private PresetObjDspSelect _pObjZ5CbInputSelect;

        /// <summary>
        /// Z5 follows the same zone layout as Z1.
        /// </summary>
        private PresetObjDspBoolean _pObjZ5DspBypassCrossovers;

        private PresetObjDspAdvCrossover _pObjZ5DspCrossover1;
        private PresetObjDspAdvCrossover _pObjZ5DspCrossover2;

        private PresetObjDspBoolean _pObjZ5DspBypassFilters;

        private PresetObjDspFilter _pObjZ5DspFilter1;

        private PresetObjDspFilter _pObjZ5DspFilter2;

        private PresetObjDspFilter _pObjZ5DspFilter3;

        private PresetObjDspFilter _pObjZ5DspFilter4;

        private PresetObjDspFilter _pObjZ5DspFilter5;

        private PresetObjDspFilter _pObjZ5DspFilter6;

        private PresetObjDspFilter _pObjZ5DspFilter7;

        private PresetObjDspDelay _pObjZ5DspDelay;

        private PresetObjDspDynamics _pObjZ5DspDrc;

        private PresetObjDspInvert _pObjZ5DspInvert;

        private PresetObjDspVolume _pObjZ5DspTrim;

        private PresetObjDspVolumeLut _pObjZ5CbMl1Level;

        private PresetObjDspVolumeLut _pObjZ5CbMl2Level;

        private PresetObjDspVolumeLut _pObjZ5CbMl3Level;

        private PresetObjDspVolumeLut _pObjZ5CbMl4Level;

        private PresetObjDspMutex _pObjZ5CbBgmMutex;

        private PresetObjDspVolumeLut _pObjZ5CbMasterLevel;

        private PresetObjDspVolumeLut _pObjZ5CbPagingLevel;


        //Z6
        private PresetObjDspSelect _pObjZ6CbInputSelect;

        /// <summary>
        /// Z6 follows the same zone layout as Z1.
        /// </summary>
        private PresetObjDspBoolean _pObjZ6DspBypassCrossovers;

        private PresetObjDspAdvCrossover _pObjZ6DspCrossover1;
        private PresetObjDspAdvCrossover _pObjZ6DspCrossover2;

        private PresetObjDspBoolean _pObjZ6DspBypassFilters;

        private PresetObjDspFilter _pObjZ6DspFilter1;

        private PresetObjDspFilter _pObjZ6DspFilter2;

        private PresetObjDspFilter _pObjZ6DspFilter3;

        private PresetObjDspFilter _pObjZ6DspFilter4;

        private PresetObjDspFilter _pObjZ6DspFilter5;

        private PresetObjDspFilter _pObjZ6DspFilter6;

        private PresetObjDspFilter _pObjZ6DspFilter7;

        private PresetObjDspDelay _pObjZ6DspDelay;

        private PresetObjDspDynamics _pObjZ6DspDrc;

        private PresetObjDspInvert _pObjZ6DspInvert;

        private PresetObjDspVolume _pObjZ6DspTrim;

        private PresetObjDspVolumeLut _pObjZ6CbMl1Level;

        private PresetObjDspVolumeLut _pObjZ6CbMl2Level;

        private PresetObjDspVolumeLut _pObjZ6CbMl3Level;

        private PresetObjDspVolumeLut _pObjZ6CbMl4Level;

        private PresetObjDspMutex _pObjZ6CbBgmMutex;

        private PresetObjDspVolumeLut _pObjZ6CbMasterLevel;

        private PresetObjDspVolumeLut _pObjZ6CbPagingLevel;


        //Z7
        private PresetObjDspSelect _pObjZ7CbInputSelect;

        /// <summary>
        /// Z7 follows the same zone layout as Z1.
        /// </summary>
        private PresetObjDspBoolean _pObjZ7DspBypassCrossovers;

        private PresetObjDspAdvCrossover _pObjZ7DspCrossover1;
        private PresetObjDspAdvCrossover _pObjZ7DspCrossover2;

        private PresetObjDspBoolean _pObjZ7DspBypassFilters;

        private PresetObjDspFilter _pObjZ7DspFilter1;

        private PresetObjDspFilter _pObjZ7DspFilter2;

        private PresetObjDspFilter _pObjZ7DspFilter3;

        private PresetObjDspFilter _pObjZ7DspFilter4;

        private PresetObjDspFilter _pObjZ7DspFilter5;

        private PresetObjDspFilter _pObjZ7DspFilter6;

        private PresetObjDspFilter _pObjZ7DspFilter7;

        private PresetObjDspDelay _pObjZ7DspDelay;

        private PresetObjDspDynamics _pObjZ7DspDrc;

        private PresetObjDspInvert _pObjZ7DspInvert;

        private PresetObjDspVolume _pObjZ7DspTrim;

        private PresetObjDspVolumeLut _pObjZ7CbMl1Level;

        private PresetObjDspVolumeLut _pObjZ7CbMl2Level;

        private PresetObjDspVolumeLut _pObjZ7CbMl3Level;

        private PresetObjDspVolumeLut _pObjZ7CbMl4Level;

        private PresetObjDspMutex _pObjZ7CbBgmMutex;

        private PresetObjDspVolumeLut _pObjZ7CbMasterLevel;

        private PresetObjDspVolumeLut _pObjZ7CbPagingLevel;


        //Z8
        private PresetObjDspSelect _pObjZ8CbInputSelect;

        /// <summary>
        /// Z8 is the last of eight identically shaped zones, 176 zone objects in total.
        /// </summary>
        private PresetObjDspBoolean _pObjZ8DspBypassCrossovers;

        private PresetObjDspAdvCrossover _pObjZ8DspCrossover1;
        private PresetObjDspAdvCrossover _pObjZ8DspCrossover2;

        private PresetObjDspBoolean _pObjZ8DspBypassFilters;

        private PresetObjDspFilter _pObjZ8DspFilter1;

        private PresetObjDspFilter _pObjZ8DspFilter2;

        private PresetObjDspFilter _pObjZ8DspFilter3;

        private PresetObjDspFilter _pObjZ8DspFilter4;

        private PresetObjDspFilter _pObjZ8DspFilter5;

        private PresetObjDspFilter _pObjZ8DspFilter6;

        private PresetObjDspFilter _pObjZ8DspFilter7;

        private PresetObjDspDelay _pObjZ8DspDelay;

        private PresetObjDspDynamics _pObjZ8DspDrc;

        private PresetObjDspInvert _pObjZ8DspInvert;

        private PresetObjDspVolume _pObjZ8DspTrim;

        private PresetObjDspVolumeLut _pObjZ8CbMl1Level;

        private PresetObjDspVolumeLut _pObjZ8CbMl2Level;

        private PresetObjDspVolumeLut _pObjZ8CbMl3Level;

        private PresetObjDspVolumeLut _pObjZ8CbMl4Level;

        private PresetObjDspMutex _pObjZ8CbBgmMutex;

        private PresetObjDspVolumeLut _pObjZ8CbMasterLevel;

        private PresetObjDspVolumeLut _pObjZ8CbPagingLevel;

        #endregion

        #region NOISE GATE CONTROL

        /// <summary>
        /// Noise gates exist for each Ml, Bg and Ps input, eight in all; Ov1 and the zones have
        /// none.
        /// </summary>
        private PresetObjDspSimpleNoiseGate _pObjMl1DspNoiseGate;
        private PresetObjDspSimpleNoiseGate _pObjMl2DspNoiseGate;
        private PresetObjDspSimpleNoiseGate _pObjMl3DspNoiseGate;
        private PresetObjDspSimpleNoiseGate _pObjMl4DspNoiseGate;

        /// <summary>
        /// The Bg gates use the same PresetObjDspSimpleNoiseGate type as the Ml gates, even though
        /// Bg inputs have fewer filter objects.
        /// </summary>
        private PresetObjDspSimpleNoiseGate _pObjBg1DspNoiseGate;
        private PresetObjDspSimpleNoiseGate _pObjBg2DspNoiseGate;
        private PresetObjDspSimpleNoiseGate _pObjBg3DspNoiseGate;
        private PresetObjDspSimpleNoiseGate _pObjPs1DspNoiseGate;


        #endregion

        #endregion

        #region II2O procedures 

        /// <summary>
        /// Each of these properties is a bare pass-through to its field: the getter returns the
        /// stored reference, which is null until assigned, and the setter replaces it without
        /// validation.
        /// </summary>
        public PresetObjDspPreamp PObjMl1DspPreamp
        {
            get { return _pObjMl1DspPreamp; }
            set { _pObjMl1DspPreamp = value; }
        }

        /// <summary>
        /// Returns and replaces the same object referenced by _pObjMl1DspTrim, so changes made
        /// through the returned object are visible through the field.
        /// </summary>
        public PresetObjDspVolume PObjMl1DspTrim
        {
            get { return _pObjMl1DspTrim; }
            set { _pObjMl1DspTrim = value; }
        }

        /// <summary>
        /// Exposes the Ml1 high-pass filter, which has the same type as the numbered filters below.
        /// </summary>
        public PresetObjDspFilter PObjMl1DspHpf
        {
            get { return _pObjMl1DspHpf; }
            set { _pObjMl1DspHpf = value; }
        }

        public PresetObjDspDynamics PObjMl1DspDrc
        {
            get { return _pObjMl1DspDrc; }
            set { _pObjMl1DspDrc = value; }
        }

        /// <summary>
        /// The bypass flag is exposed separately from the filters, so callers set it independently
        /// of the filter objects.
        /// </summary>
        public PresetObjDspBoolean PObjMl1DspBypassFilters
        {
            get { return _pObjMl1DspBypassFilters; }
            set { _pObjMl1DspBypassFilters = value; }
        }

        /// <summary>
        /// Ml1 Filter1 has no property here; its accessor, PObjMl1DspFilter1, is declared earlier
        /// among the Ml2 fields.
        /// </summary>
        public PresetObjDspFilter PObjMl1DspFilter2
        {
            get { return _pObjMl1DspFilter2; }
            set { _pObjMl1DspFilter2 = value; }
        }

        public PresetObjDspFilter PObjMl1DspFilter3
        {
            get { return _pObjMl1DspFilter3; }
            set { _pObjMl1DspFilter3 = value; }
        }

        public PresetObjDspFilter PObjMl1DspFilter4
        {
            get { return _pObjMl1DspFilter4; }
            set { _pObjMl1DspFilter4 = value; }
        }

        /// <summary>
        /// Last of the Ml1 filter properties; after it the properties switch to Ml2 in the same
        /// order.
        /// </summary>
        public PresetObjDspFilter PObjMl1DspFilter5
        {
            get { return _pObjMl1DspFilter5; }
            set { _pObjMl1DspFilter5 = value; }
        }

        /// <summary>
        /// The Ml2 properties follow the Ml1 order: preamp, trim, high-pass, dynamics, bypass, then
        /// filters.
        /// </summary>
        public PresetObjDspPreamp PObjMl2DspPreamp
        {
            get { return _pObjMl2DspPreamp; }
            set { _pObjMl2DspPreamp = value; }
        }

        public PresetObjDspVolume PObjMl2DspTrim
        {
            get { return _pObjMl2DspTrim; }
            set { _pObjMl2DspTrim = value; }
        }

        public PresetObjDspFilter PObjMl2DspHpf
        {
            get { return _pObjMl2DspHpf; }
            set { _pObjMl2DspHpf = value; }
        }

        public PresetObjDspDynamics PObjMl2DspDrc
        {
            get { return _pObjMl2DspDrc; }
            set { _pObjMl2DspDrc = value; }
        }

        /// <summary>
        /// The setter accepts null like the others, leaving the Ml2 bypass field empty.
        /// </summary>
        public PresetObjDspBoolean PObjMl2DspBypassFilters
        {
            get { return _pObjMl2DspBypassFilters; }
            set { _pObjMl2DspBypassFilters = value; }
        }

        /// <summary>
        /// Last property in this block; it wraps the Ml2 Filter1 field, and no property here wraps
        /// Ml2 Filter2 to Filter5 or the Ml3, Ml4, Bg, Ov1, Ps1, zone or noise gate fields.
        /// </summary>
        public PresetObjDspFilter PObjMl2DspFilter1
        {
            get { return _pObjMl2DspFilter1; }
            set { _pObjMl2DspFilter1 = value; }
        }
        #endregion
    }
    #endregion
}
