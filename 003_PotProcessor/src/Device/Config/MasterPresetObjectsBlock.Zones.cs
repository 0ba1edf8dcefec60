/*
 * Exposes the preset objects of MasterPresetObjectsBlock as read-write properties grouped under
 * the prefixes Z1 to Z7. Each getter returns its private backing field and each setter overwrites
 * that field, with no check, event, lock or other side effect. A full group runs in a fixed order:
 * input select, crossover bypass flag, two crossovers, filter bypass flag, seven filters, delay,
 * Drc, invert, trim, four Ml levels, Bgm mutex, master level and paging level. Z1 contributes only
 * its mutex and two levels, and Z7 runs from its input select to its Ml1 level. No property reads
 * another, so callers may get or set them in any order.
 */
using PotProcessor.Device.PresetObj;
using SolteTo.Device.PresetObj;

namespace PotProcessor.Device.Config
{
    public partial class MasterPresetObjectsBlock
    {
        /// <summary>
        /// The Z1 group's properties are its Bgm mutex, master level and paging level, in the same
        /// order and with the same types as the last three properties of every later group. Like
        /// every setter in this class, this one accepts null and stores it unchanged, so the getter
        /// then returns null.
        /// </summary>
        public PresetObjDspMutex PObjZ1CbBgmMutex
        {
            // The getter returns the stored field as it stands and creates nothing. Reading before
            // any assignment yields whatever the backing field was initialised with, which for an
            // unassigned reference-typed field is null.
            get { return _pObjZ1CbBgmMutex; }
            set { _pObjZ1CbBgmMutex = value; }
        }

        /// <summary>
        /// The master and paging levels share the PresetObjDspVolumeLut type with the four Ml
        /// levels. Because of this, the compiler will not catch a value meant for one of these
        /// properties being assigned to another; the property name alone decides which field
        /// receives it.
        /// </summary>
        public PresetObjDspVolumeLut PObjZ1CbMasterLevel
        {
            get { return _pObjZ1CbMasterLevel; }
            set { _pObjZ1CbMasterLevel = value; }
        }

        /// <summary>
        /// Z1 paging level; it is the last member of the Z1 group and directly precedes the Z2
        /// input select, which opens the first complete group.
        /// </summary>
        public PresetObjDspVolumeLut PObjZ1CbPagingLevel
        {
            get { return _pObjZ1CbPagingLevel; }
            set { _pObjZ1CbPagingLevel = value; }
        }

        /// <summary>
        /// Opens the Z2 group. Z2 through Z6 each have the same 23 properties, with the same types
        /// in the same order; only the digit after Z differs in the property names and the
        /// backing-field names. A change to one group's property list therefore leaves the other
        /// groups as they were unless it is repeated in each.
        /// </summary>
        public PresetObjDspSelect PObjZ2CbInputSelect
        {
            get { return _pObjZ2CbInputSelect; }
            set { _pObjZ2CbInputSelect = value; }
        }

        /// <summary>
        /// This PresetObjDspBoolean is a separate object from the two crossover objects that
        /// follow. Its setter only replaces its own field, so assigning it does not alter, replace
        /// or reset PObjZ2DspCrossover1 or PObjZ2DspCrossover2, and they keep whatever values they
        /// held.
        /// </summary>
        public PresetObjDspBoolean PObjZ2DspBypassCrossovers
        {
            get { return _pObjZ2DspBypassCrossovers; }
            set { _pObjZ2DspBypassCrossovers = value; }
        }

        /// <summary>
        /// Both crossovers are PresetObjDspAdvCrossover; the 1 and 2 exist only in the property and
        /// field names. Swapping the objects assigned to them would compile without complaint, so
        /// callers must keep track of which instance belongs in which slot.
        /// </summary>
        public PresetObjDspAdvCrossover PObjZ2DspCrossover1
        {
            get { return _pObjZ2DspCrossover1; }
            set { _pObjZ2DspCrossover1 = value; }
        }

        public PresetObjDspAdvCrossover PObjZ2DspCrossover2
        {
            get { return _pObjZ2DspCrossover2; }
            set { _pObjZ2DspCrossover2 = value; }
        }

        /// <summary>
        /// The filter bypass flag is independent of the seven filter properties below it in the
        /// same way as the crossover bypass flag is of the crossovers: its setter touches only
        /// _pObjZ2DspBypassFilters.
        /// </summary>
        public PresetObjDspBoolean PObjZ2DspBypassFilters
        {
            get { return _pObjZ2DspBypassFilters; }
            set { _pObjZ2DspBypassFilters = value; }
        }

        /// <summary>
        /// The group's filters are seven separate PresetObjDspFilter properties numbered 1 to 7,
        /// not a collection. For example, the fifth filter of Z2 is reached only through
        /// PObjZ2DspFilter5, backed by _pObjZ2DspFilter5, so code that processes every filter must
        /// name all seven properties in turn.
        /// </summary>
        public PresetObjDspFilter PObjZ2DspFilter1
        {
            get { return _pObjZ2DspFilter1; }
            set { _pObjZ2DspFilter1 = value; }
        }

        public PresetObjDspFilter PObjZ2DspFilter2
        {
            get { return _pObjZ2DspFilter2; }
            set { _pObjZ2DspFilter2 = value; }
        }

        public PresetObjDspFilter PObjZ2DspFilter3
        {
            get { return _pObjZ2DspFilter3; }
            set { _pObjZ2DspFilter3 = value; }
        }

        public PresetObjDspFilter PObjZ2DspFilter4
        {
            get { return _pObjZ2DspFilter4; }
            set { _pObjZ2DspFilter4 = value; }
        }

        public PresetObjDspFilter PObjZ2DspFilter5
        {
            get { return _pObjZ2DspFilter5; }
            set { _pObjZ2DspFilter5 = value; }
        }

        public PresetObjDspFilter PObjZ2DspFilter6
        {
            get { return _pObjZ2DspFilter6; }
            set { _pObjZ2DspFilter6 = value; }
        }

        public PresetObjDspFilter PObjZ2DspFilter7
        {
            get { return _pObjZ2DspFilter7; }
            set { _pObjZ2DspFilter7 = value; }
        }

        /// <summary>
        /// The delay is the only PresetObjDspDelay member in the group, and each of Z2 to Z7 has
        /// exactly one, placed after the seventh filter.
        /// </summary>
        public PresetObjDspDelay PObjZ2DspDelay
        {
            get { return _pObjZ2DspDelay; }
            set { _pObjZ2DspDelay = value; }
        }

        /// <summary>
        /// Drc is held as a PresetObjDspDynamics; it is the only property of that type in each
        /// group, so type alone identifies it within a group.
        /// </summary>
        public PresetObjDspDynamics PObjZ2DspDrc
        {
            get { return _pObjZ2DspDrc; }
            set { _pObjZ2DspDrc = value; }
        }

        /// <summary>
        /// Invert is one PresetObjDspInvert per group, stored and returned as a single object with
        /// no per-filter or per-crossover copy.
        /// </summary>
        public PresetObjDspInvert PObjZ2DspInvert
        {
            get { return _pObjZ2DspInvert; }
            set { _pObjZ2DspInvert = value; }
        }

        /// <summary>
        /// Trim is typed PresetObjDspVolume, not PresetObjDspVolumeLut like the level properties
        /// after it. The two types differ, so the compiler rejects assigning a level object to the
        /// trim property or the reverse unless the types are related by conversion.
        /// </summary>
        public PresetObjDspVolume PObjZ2DspTrim
        {
            get { return _pObjZ2DspTrim; }
            set { _pObjZ2DspTrim = value; }
        }

        /// <summary>
        /// The four Ml levels, numbered 1 to 4, are separate PresetObjDspVolumeLut properties with
        /// their own backing fields; the numbering exists only in the names, so the compiler does
        /// not catch a value assigned to the wrong Ml slot.
        /// </summary>
        public PresetObjDspVolumeLut PObjZ2CbMl1Level
        {
            get { return _pObjZ2CbMl1Level; }
            set { _pObjZ2CbMl1Level = value; }
        }

        public PresetObjDspVolumeLut PObjZ2CbMl2Level
        {
            get { return _pObjZ2CbMl2Level; }
            set { _pObjZ2CbMl2Level = value; }
        }

        public PresetObjDspVolumeLut PObjZ2CbMl3Level
        {
            get { return _pObjZ2CbMl3Level; }
            set { _pObjZ2CbMl3Level = value; }
        }

        public PresetObjDspVolumeLut PObjZ2CbMl4Level
        {
            get { return _pObjZ2CbMl4Level; }
            set { _pObjZ2CbMl4Level = value; }
        }

        /// <summary>
        /// The Bgm mutex is the only PresetObjDspMutex in each group. Assigning it replaces only
        /// _pObjZ2CbBgmMutex; the master and paging levels that follow keep their own objects.
        /// </summary>
        public PresetObjDspMutex PObjZ2CbBgmMutex
        {
            get { return _pObjZ2CbBgmMutex; }
            set { _pObjZ2CbBgmMutex = value; }
        }

        public PresetObjDspVolumeLut PObjZ2CbMasterLevel
        {
            get { return _pObjZ2CbMasterLevel; }
            set { _pObjZ2CbMasterLevel = value; }
        }

        /// <summary>
        /// Z2 paging level closes the Z2 group; the next property starts the Z3 group with the same
        /// layout.
        /// </summary>
        public PresetObjDspVolumeLut PObjZ2CbPagingLevel
        {
            get { return _pObjZ2CbPagingLevel; }
            set { _pObjZ2CbPagingLevel = value; }
        }

        /// <summary>
        /// Opens the Z3 group, a repeat of the Z2 layout: input select, crossover and filter bypass
        /// flags with their two crossovers and seven filters, then delay, Drc, invert, trim, four
        /// Ml levels, mutex, master level and paging level, each stored in a _pObjZ3 field.
        /// </summary>
        public PresetObjDspSelect PObjZ3CbInputSelect
        {
            get { return _pObjZ3CbInputSelect; }
            set { _pObjZ3CbInputSelect = value; }
        }

        /// <summary>
        /// As in Z2, the Z3 crossover bypass flag and the two Z3 crossovers are assigned
        /// independently; setting one does not change the others.
        /// </summary>
        public PresetObjDspBoolean PObjZ3DspBypassCrossovers
        {
            get { return _pObjZ3DspBypassCrossovers; }
            set { _pObjZ3DspBypassCrossovers = value; }
        }

        public PresetObjDspAdvCrossover PObjZ3DspCrossover1
        {
            get { return _pObjZ3DspCrossover1; }
            set { _pObjZ3DspCrossover1 = value; }
        }

        public PresetObjDspAdvCrossover PObjZ3DspCrossover2
        {
            get { return _pObjZ3DspCrossover2; }
            set { _pObjZ3DspCrossover2 = value; }
        }

        public PresetObjDspBoolean PObjZ3DspBypassFilters
        {
            get { return _pObjZ3DspBypassFilters; }
            set { _pObjZ3DspBypassFilters = value; }
        }

        public PresetObjDspFilter PObjZ3DspFilter1
        {
            get { return _pObjZ3DspFilter1; }
            set { _pObjZ3DspFilter1 = value; }
        }

        public PresetObjDspFilter PObjZ3DspFilter2
        {
            get { return _pObjZ3DspFilter2; }
            set { _pObjZ3DspFilter2 = value; }
        }

        public PresetObjDspFilter PObjZ3DspFilter3
        {
            get { return _pObjZ3DspFilter3; }
            set { _pObjZ3DspFilter3 = value; }
        }

        public PresetObjDspFilter PObjZ3DspFilter4
        {
            get { return _pObjZ3DspFilter4; }
            set { _pObjZ3DspFilter4 = value; }
        }

        public PresetObjDspFilter PObjZ3DspFilter5
        {
            get { return _pObjZ3DspFilter5; }
            set { _pObjZ3DspFilter5 = value; }
        }

        public PresetObjDspFilter PObjZ3DspFilter6
        {
            get { return _pObjZ3DspFilter6; }
            set { _pObjZ3DspFilter6 = value; }
        }

        public PresetObjDspFilter PObjZ3DspFilter7
        {
            get { return _pObjZ3DspFilter7; }
            set { _pObjZ3DspFilter7 = value; }
        }

        /// <summary>
        /// Z3 delay, backed by _pObjZ3DspDelay; no property in one group refers to another group's
        /// field, so groups can be read or assigned independently.
        /// </summary>
        public PresetObjDspDelay PObjZ3DspDelay
        {
            get { return _pObjZ3DspDelay; }
            set { _pObjZ3DspDelay = value; }
        }

        public PresetObjDspDynamics PObjZ3DspDrc
        {
            get { return _pObjZ3DspDrc; }
            set { _pObjZ3DspDrc = value; }
        }

        public PresetObjDspInvert PObjZ3DspInvert
        {
            get { return _pObjZ3DspInvert; }
            set { _pObjZ3DspInvert = value; }
        }

        /// <summary>
        /// Z3 trim keeps the PresetObjDspVolume type, as it does in every group.
        /// </summary>
        public PresetObjDspVolume PObjZ3DspTrim
        {
            get { return _pObjZ3DspTrim; }
            set { _pObjZ3DspTrim = value; }
        }

        public PresetObjDspVolumeLut PObjZ3CbMl1Level
        {
            get { return _pObjZ3CbMl1Level; }
            set { _pObjZ3CbMl1Level = value; }
        }

        public PresetObjDspVolumeLut PObjZ3CbMl2Level
        {
            get { return _pObjZ3CbMl2Level; }
            set { _pObjZ3CbMl2Level = value; }
        }

        public PresetObjDspVolumeLut PObjZ3CbMl3Level
        {
            get { return _pObjZ3CbMl3Level; }
            set { _pObjZ3CbMl3Level = value; }
        }

        public PresetObjDspVolumeLut PObjZ3CbMl4Level
        {
            get { return _pObjZ3CbMl4Level; }
            set { _pObjZ3CbMl4Level = value; }
        }

        public PresetObjDspMutex PObjZ3CbBgmMutex
        {
            get { return _pObjZ3CbBgmMutex; }
            set { _pObjZ3CbBgmMutex = value; }
        }

        public PresetObjDspVolumeLut PObjZ3CbMasterLevel
        {
            get { return _pObjZ3CbMasterLevel; }
            set { _pObjZ3CbMasterLevel = value; }
        }

        public PresetObjDspVolumeLut PObjZ3CbPagingLevel
        {
            get { return _pObjZ3CbPagingLevel; }
            set { _pObjZ3CbPagingLevel = value; }
        }

        /// <summary>
        /// Opens the Z4 group. Its properties read and write only fields whose names start with
        /// _pObjZ4, so assignments here never affect the Z3 or Z5 objects.
        /// </summary>
        public PresetObjDspSelect PObjZ4CbInputSelect
        {
            get { return _pObjZ4CbInputSelect; }
            set { _pObjZ4CbInputSelect = value; }
        }

        public PresetObjDspBoolean PObjZ4DspBypassCrossovers
        {
            get { return _pObjZ4DspBypassCrossovers; }
            set { _pObjZ4DspBypassCrossovers = value; }
        }

        public PresetObjDspAdvCrossover PObjZ4DspCrossover1
        {
            get { return _pObjZ4DspCrossover1; }
            set { _pObjZ4DspCrossover1 = value; }
        }

        public PresetObjDspAdvCrossover PObjZ4DspCrossover2
        {
            get { return _pObjZ4DspCrossover2; }
            set { _pObjZ4DspCrossover2 = value; }
        }

        /// <summary>
        /// Z4 filter bypass flag; like the other bypass flags, assigning it leaves the seven Z4
        /// filters unchanged.
        /// </summary>
        public PresetObjDspBoolean PObjZ4DspBypassFilters
        {
            get { return _pObjZ4DspBypassFilters; }
            set { _pObjZ4DspBypassFilters = value; }
        }

        public PresetObjDspFilter PObjZ4DspFilter1
        {
            get { return _pObjZ4DspFilter1; }
            set { _pObjZ4DspFilter1 = value; }
        }

        public PresetObjDspFilter PObjZ4DspFilter2
        {
            get { return _pObjZ4DspFilter2; }
            set { _pObjZ4DspFilter2 = value; }
        }

        public PresetObjDspFilter PObjZ4DspFilter3
        {
            get { return _pObjZ4DspFilter3; }
            set { _pObjZ4DspFilter3 = value; }
        }

        public PresetObjDspFilter PObjZ4DspFilter4
        {
            get { return _pObjZ4DspFilter4; }
            set { _pObjZ4DspFilter4 = value; }
        }

        public PresetObjDspFilter PObjZ4DspFilter5
        {
            get { return _pObjZ4DspFilter5; }
            set { _pObjZ4DspFilter5 = value; }
        }

        public PresetObjDspFilter PObjZ4DspFilter6
        {
            get { return _pObjZ4DspFilter6; }
            set { _pObjZ4DspFilter6 = value; }
        }

        public PresetObjDspFilter PObjZ4DspFilter7
        {
            get { return _pObjZ4DspFilter7; }
            set { _pObjZ4DspFilter7 = value; }
        }

        /// <summary>
        /// Z4 delay follows the seventh filter and precedes Drc, matching the order in every
        /// complete group.
        /// </summary>
        public PresetObjDspDelay PObjZ4DspDelay
        {
            get { return _pObjZ4DspDelay; }
            set { _pObjZ4DspDelay = value; }
        }

        public PresetObjDspDynamics PObjZ4DspDrc
        {
            get { return _pObjZ4DspDrc; }
            set { _pObjZ4DspDrc = value; }
        }

        public PresetObjDspInvert PObjZ4DspInvert
        {
            get { return _pObjZ4DspInvert; }
            set { _pObjZ4DspInvert = value; }
        }

        public PresetObjDspVolume PObjZ4DspTrim
        {
            get { return _pObjZ4DspTrim; }
            set { _pObjZ4DspTrim = value; }
        }

        public PresetObjDspVolumeLut PObjZ4CbMl1Level
        {
            get { return _pObjZ4CbMl1Level; }
            set { _pObjZ4CbMl1Level = value; }
        }

        public PresetObjDspVolumeLut PObjZ4CbMl2Level
        {
            get { return _pObjZ4CbMl2Level; }
            set { _pObjZ4CbMl2Level = value; }
        }

        public PresetObjDspVolumeLut PObjZ4CbMl3Level
        {
            get { return _pObjZ4CbMl3Level; }
            set { _pObjZ4CbMl3Level = value; }
        }

        public PresetObjDspVolumeLut PObjZ4CbMl4Level
        {
            get { return _pObjZ4CbMl4Level; }
            set { _pObjZ4CbMl4Level = value; }
        }

        /// <summary>
        /// Z4 mutex; after it come the master and paging levels, which end the group.
        /// </summary>
        public PresetObjDspMutex PObjZ4CbBgmMutex
        {
            get { return _pObjZ4CbBgmMutex; }
            set { _pObjZ4CbBgmMutex = value; }
        }

        public PresetObjDspVolumeLut PObjZ4CbMasterLevel
        {
            get { return _pObjZ4CbMasterLevel; }
            set { _pObjZ4CbMasterLevel = value; }
        }

        public PresetObjDspVolumeLut PObjZ4CbPagingLevel
        {
            get { return _pObjZ4CbPagingLevel; }
            set { _pObjZ4CbPagingLevel = value; }
        }

        /// <summary>
        /// Opens the Z5 group, which has the same 23 properties as Z2. For example, its third
        /// filter is PObjZ5DspFilter3, which returns _pObjZ5DspFilter3.
        /// </summary>
        public PresetObjDspSelect PObjZ5CbInputSelect
        {
            get { return _pObjZ5CbInputSelect; }
            set { _pObjZ5CbInputSelect = value; }
        }

        public PresetObjDspBoolean PObjZ5DspBypassCrossovers
        {
            get { return _pObjZ5DspBypassCrossovers; }
            set { _pObjZ5DspBypassCrossovers = value; }
        }

        public PresetObjDspAdvCrossover PObjZ5DspCrossover1
        {
            get { return _pObjZ5DspCrossover1; }
            set { _pObjZ5DspCrossover1 = value; }
        }

        public PresetObjDspAdvCrossover PObjZ5DspCrossover2
        {
            get { return _pObjZ5DspCrossover2; }
            set { _pObjZ5DspCrossover2 = value; }
        }

        public PresetObjDspBoolean PObjZ5DspBypassFilters
        {
            get { return _pObjZ5DspBypassFilters; }
            set { _pObjZ5DspBypassFilters = value; }
        }

        public PresetObjDspFilter PObjZ5DspFilter1
        {
            get { return _pObjZ5DspFilter1; }
            set { _pObjZ5DspFilter1 = value; }
        }

        public PresetObjDspFilter PObjZ5DspFilter2
        {
            get { return _pObjZ5DspFilter2; }
            set { _pObjZ5DspFilter2 = value; }
        }

        public PresetObjDspFilter PObjZ5DspFilter3
        {
            get { return _pObjZ5DspFilter3; }
            set { _pObjZ5DspFilter3 = value; }
        }

        public PresetObjDspFilter PObjZ5DspFilter4
        {
            get { return _pObjZ5DspFilter4; }
            set { _pObjZ5DspFilter4 = value; }
        }

        public PresetObjDspFilter PObjZ5DspFilter5
        {
            get { return _pObjZ5DspFilter5; }
            set { _pObjZ5DspFilter5 = value; }
        }

        public PresetObjDspFilter PObjZ5DspFilter6
        {
            get { return _pObjZ5DspFilter6; }
            set { _pObjZ5DspFilter6 = value; }
        }

        public PresetObjDspFilter PObjZ5DspFilter7
        {
            get { return _pObjZ5DspFilter7; }
            set { _pObjZ5DspFilter7 = value; }
        }

        public PresetObjDspDelay PObjZ5DspDelay
        {
            get { return _pObjZ5DspDelay; }
            set { _pObjZ5DspDelay = value; }
        }

        public PresetObjDspDynamics PObjZ5DspDrc
        {
            get { return _pObjZ5DspDrc; }
            set { _pObjZ5DspDrc = value; }
        }

        public PresetObjDspInvert PObjZ5DspInvert
        {
            get { return _pObjZ5DspInvert; }
            set { _pObjZ5DspInvert = value; }
        }

        /// <summary>
        /// Z5 trim, again PresetObjDspVolume rather than the VolumeLut type used by the Ml, master
        /// and paging levels.
        /// </summary>
        public PresetObjDspVolume PObjZ5DspTrim
        {
            get { return _pObjZ5DspTrim; }
            set { _pObjZ5DspTrim = value; }
        }

        public PresetObjDspVolumeLut PObjZ5CbMl1Level
        {
            get { return _pObjZ5CbMl1Level; }
            set { _pObjZ5CbMl1Level = value; }
        }

        public PresetObjDspVolumeLut PObjZ5CbMl2Level
        {
            get { return _pObjZ5CbMl2Level; }
            set { _pObjZ5CbMl2Level = value; }
        }

        public PresetObjDspVolumeLut PObjZ5CbMl3Level
        {
            get { return _pObjZ5CbMl3Level; }
            set { _pObjZ5CbMl3Level = value; }
        }

        public PresetObjDspVolumeLut PObjZ5CbMl4Level
        {
            get { return _pObjZ5CbMl4Level; }
            set { _pObjZ5CbMl4Level = value; }
        }

        public PresetObjDspMutex PObjZ5CbBgmMutex
        {
            get { return _pObjZ5CbBgmMutex; }
            set { _pObjZ5CbBgmMutex = value; }
        }

        public PresetObjDspVolumeLut PObjZ5CbMasterLevel
        {
            get { return _pObjZ5CbMasterLevel; }
            set { _pObjZ5CbMasterLevel = value; }
        }

        /// <summary>
        /// Z5 paging level, last property of the group.
        /// </summary>
        public PresetObjDspVolumeLut PObjZ5CbPagingLevel
        {
            get { return _pObjZ5CbPagingLevel; }
            set { _pObjZ5CbPagingLevel = value; }
        }

        /// <summary>
        /// Opens the Z6 group, the last group with all 23 properties here; every accessor reads or
        /// writes a _pObjZ6 field.
        /// </summary>
        public PresetObjDspSelect PObjZ6CbInputSelect
        {
            get { return _pObjZ6CbInputSelect; }
            set { _pObjZ6CbInputSelect = value; }
        }

        public PresetObjDspBoolean PObjZ6DspBypassCrossovers
        {
            get { return _pObjZ6DspBypassCrossovers; }
            set { _pObjZ6DspBypassCrossovers = value; }
        }

        public PresetObjDspAdvCrossover PObjZ6DspCrossover1
        {
            get { return _pObjZ6DspCrossover1; }
            set { _pObjZ6DspCrossover1 = value; }
        }

        public PresetObjDspAdvCrossover PObjZ6DspCrossover2
        {
            get { return _pObjZ6DspCrossover2; }
            set { _pObjZ6DspCrossover2 = value; }
        }

        public PresetObjDspBoolean PObjZ6DspBypassFilters
        {
            get { return _pObjZ6DspBypassFilters; }
            set { _pObjZ6DspBypassFilters = value; }
        }

        public PresetObjDspFilter PObjZ6DspFilter1
        {
            get { return _pObjZ6DspFilter1; }
            set { _pObjZ6DspFilter1 = value; }
        }

        public PresetObjDspFilter PObjZ6DspFilter2
        {
            get { return _pObjZ6DspFilter2; }
            set { _pObjZ6DspFilter2 = value; }
        }

        public PresetObjDspFilter PObjZ6DspFilter3
        {
            get { return _pObjZ6DspFilter3; }
            set { _pObjZ6DspFilter3 = value; }
        }

        public PresetObjDspFilter PObjZ6DspFilter4
        {
            get { return _pObjZ6DspFilter4; }
            set { _pObjZ6DspFilter4 = value; }
        }

        public PresetObjDspFilter PObjZ6DspFilter5
        {
            get { return _pObjZ6DspFilter5; }
            set { _pObjZ6DspFilter5 = value; }
        }

        public PresetObjDspFilter PObjZ6DspFilter6
        {
            get { return _pObjZ6DspFilter6; }
            set { _pObjZ6DspFilter6 = value; }
        }

        public PresetObjDspFilter PObjZ6DspFilter7
        {
            get { return _pObjZ6DspFilter7; }
            set { _pObjZ6DspFilter7 = value; }
        }

        /// <summary>
        /// Z6 delay; like every other setter in this class, it accepts null and stores it
        /// unchanged, so the next read of this property returns null.
        /// </summary>
        public PresetObjDspDelay PObjZ6DspDelay
        {
            get { return _pObjZ6DspDelay; }
            set { _pObjZ6DspDelay = value; }
        }

        public PresetObjDspDynamics PObjZ6DspDrc
        {
            get { return _pObjZ6DspDrc; }
            set { _pObjZ6DspDrc = value; }
        }

        public PresetObjDspInvert PObjZ6DspInvert
        {
            get { return _pObjZ6DspInvert; }
            set { _pObjZ6DspInvert = value; }
        }

        public PresetObjDspVolume PObjZ6DspTrim
        {
            get { return _pObjZ6DspTrim; }
            set { _pObjZ6DspTrim = value; }
        }

        public PresetObjDspVolumeLut PObjZ6CbMl1Level
        {
            get { return _pObjZ6CbMl1Level; }
            set { _pObjZ6CbMl1Level = value; }
        }

        public PresetObjDspVolumeLut PObjZ6CbMl2Level
        {
            get { return _pObjZ6CbMl2Level; }
            set { _pObjZ6CbMl2Level = value; }
        }

        public PresetObjDspVolumeLut PObjZ6CbMl3Level
        {
            get { return _pObjZ6CbMl3Level; }
            set { _pObjZ6CbMl3Level = value; }
        }

        public PresetObjDspVolumeLut PObjZ6CbMl4Level
        {
            get { return _pObjZ6CbMl4Level; }
            set { _pObjZ6CbMl4Level = value; }
        }

        /// <summary>
        /// Z6 mutex, followed by the master and paging levels that end the group.
        /// </summary>
        public PresetObjDspMutex PObjZ6CbBgmMutex
        {
            get { return _pObjZ6CbBgmMutex; }
            set { _pObjZ6CbBgmMutex = value; }
        }

        public PresetObjDspVolumeLut PObjZ6CbMasterLevel
        {
            get { return _pObjZ6CbMasterLevel; }
            set { _pObjZ6CbMasterLevel = value; }
        }

        public PresetObjDspVolumeLut PObjZ6CbPagingLevel
        {
            get { return _pObjZ6CbPagingLevel; }
            set { _pObjZ6CbPagingLevel = value; }
        }

        /// <summary>
        /// Opens the Z7 group. Its members follow the same order as the earlier groups, from input
        /// select through the seven filters, delay, Drc, invert and trim to the Ml1 level, each
        /// backed by a _pObjZ7 field.
        /// </summary>
        public PresetObjDspSelect PObjZ7CbInputSelect
        {
            get { return _pObjZ7CbInputSelect; }
            set { _pObjZ7CbInputSelect = value; }
        }

        public PresetObjDspBoolean PObjZ7DspBypassCrossovers
        {
            get { return _pObjZ7DspBypassCrossovers; }
            set { _pObjZ7DspBypassCrossovers = value; }
        }

        public PresetObjDspAdvCrossover PObjZ7DspCrossover1
        {
            get { return _pObjZ7DspCrossover1; }
            set { _pObjZ7DspCrossover1 = value; }
        }

        public PresetObjDspAdvCrossover PObjZ7DspCrossover2
        {
            get { return _pObjZ7DspCrossover2; }
            set { _pObjZ7DspCrossover2 = value; }
        }

        public PresetObjDspBoolean PObjZ7DspBypassFilters
        {
            get { return _pObjZ7DspBypassFilters; }
            set { _pObjZ7DspBypassFilters = value; }
        }

        public PresetObjDspFilter PObjZ7DspFilter1
        {
            get { return _pObjZ7DspFilter1; }
            set { _pObjZ7DspFilter1 = value; }
        }

        public PresetObjDspFilter PObjZ7DspFilter2
        {
            get { return _pObjZ7DspFilter2; }
            set { _pObjZ7DspFilter2 = value; }
        }

        public PresetObjDspFilter PObjZ7DspFilter3
        {
            get { return _pObjZ7DspFilter3; }
            set { _pObjZ7DspFilter3 = value; }
        }

        public PresetObjDspFilter PObjZ7DspFilter4
        {
            get { return _pObjZ7DspFilter4; }
            set { _pObjZ7DspFilter4 = value; }
        }

        public PresetObjDspFilter PObjZ7DspFilter5
        {
            get { return _pObjZ7DspFilter5; }
            set { _pObjZ7DspFilter5 = value; }
        }

        public PresetObjDspFilter PObjZ7DspFilter6
        {
            get { return _pObjZ7DspFilter6; }
            set { _pObjZ7DspFilter6 = value; }
        }

        public PresetObjDspFilter PObjZ7DspFilter7
        {
            get { return _pObjZ7DspFilter7; }
            set { _pObjZ7DspFilter7 = value; }
        }

        /// <summary>
        /// Z7 delay, placed after the seventh Z7 filter like the delay in every other group.
        /// </summary>
        public PresetObjDspDelay PObjZ7DspDelay
        {
            get { return _pObjZ7DspDelay; }
            set { _pObjZ7DspDelay = value; }
        }

        public PresetObjDspDynamics PObjZ7DspDrc
        {
            get { return _pObjZ7DspDrc; }
            set { _pObjZ7DspDrc = value; }
        }

        public PresetObjDspInvert PObjZ7DspInvert
        {
            get { return _pObjZ7DspInvert; }
            set { _pObjZ7DspInvert = value; }
        }

        /// <summary>
        /// Z7 trim keeps the PresetObjDspVolume type used for trim in every group.
        /// </summary>
        public PresetObjDspVolume PObjZ7DspTrim
        {
            get { return _pObjZ7DspTrim; }
            set { _pObjZ7DspTrim = value; }
        }

        /// <summary>
        /// Z7 Ml1 level is the last property in this file, stored in _pObjZ7CbMl1Level. Its getter
        /// and setter work like all the others: the value is stored and returned as given, with no
        /// validation.
        /// </summary>
        public PresetObjDspVolumeLut PObjZ7CbMl1Level
        {
            get { return _pObjZ7CbMl1Level; }
            set { _pObjZ7CbMl1Level = value; }
        }
    }
}
