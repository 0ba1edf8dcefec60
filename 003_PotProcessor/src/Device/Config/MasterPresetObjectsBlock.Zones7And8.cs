/*
 * Exposes preset objects for two zones as plain read/write properties. Each getter returns one
 * backing field and each setter replaces it with no checks, so a caller can assign any instance,
 * including null. The zone 7 group holds PresetObjDspVolumeLut objects for Ml2 to Ml4, master and
 * paging, plus a PresetObjDspMutex. The zone 8 group holds an input select, crossover and filter
 * objects with a boolean bypass object for each kind, and delay, dynamics, invert and trim
 * objects. It ends with the same level and mutex set as zone 7, starting at Ml1.
 */
using PotProcessor.Device.PresetObj;
using SolteTo.Device.PresetObj;

namespace PotProcessor.Device.Config
{
    public partial class MasterPresetObjectsBlock
    {
        #region ZONE7_PROPERTIES
        public PresetObjDspVolumeLut PObjZ7CbMl2Level { get { return _pObjZ7CbMl2Level; } set { _pObjZ7CbMl2Level = value; } }
        public PresetObjDspVolumeLut PObjZ7CbMl3Level { get { return _pObjZ7CbMl3Level; } set { _pObjZ7CbMl3Level = value; } }
        public PresetObjDspVolumeLut PObjZ7CbMl4Level { get { return _pObjZ7CbMl4Level; } set { _pObjZ7CbMl4Level = value; } }
        /// <summary>
        /// The Bgm entry sits among the level properties but holds a PresetObjDspMutex rather than
        /// a volume lookup object.
        /// </summary>
        public PresetObjDspMutex PObjZ7CbBgmMutex { get { return _pObjZ7CbBgmMutex; } set { _pObjZ7CbBgmMutex = value; } }
        public PresetObjDspVolumeLut PObjZ7CbMasterLevel { get { return _pObjZ7CbMasterLevel; } set { _pObjZ7CbMasterLevel = value; } }
        public PresetObjDspVolumeLut PObjZ7CbPagingLevel { get { return _pObjZ7CbPagingLevel; } set { _pObjZ7CbPagingLevel = value; } }
        #endregion

        #region ZONE8_PROPERTIES
        public PresetObjDspSelect PObjZ8CbInputSelect { get { return _pObjZ8CbInputSelect; } set { _pObjZ8CbInputSelect = value; } }
        /// <summary>
        /// The crossover bypass is a separate boolean object beside Crossover1 and Crossover2.
        /// Nothing here links it to them, so whether the bypass takes effect depends on how callers
        /// read the three together.
        /// </summary>
        public PresetObjDspBoolean PObjZ8DspBypassCrossovers { get { return _pObjZ8DspBypassCrossovers; } set { _pObjZ8DspBypassCrossovers = value; } }
        public PresetObjDspAdvCrossover PObjZ8DspCrossover1 { get { return _pObjZ8DspCrossover1; } set { _pObjZ8DspCrossover1 = value; } }
        public PresetObjDspAdvCrossover PObjZ8DspCrossover2 { get { return _pObjZ8DspCrossover2; } set { _pObjZ8DspCrossover2 = value; } }
        /// <summary>
        /// Likewise, this bypass object stands beside the seven filter objects that follow without
        /// being tied to any of them here.
        /// </summary>
        public PresetObjDspBoolean PObjZ8DspBypassFilters { get { return _pObjZ8DspBypassFilters; } set { _pObjZ8DspBypassFilters = value; } }
        public PresetObjDspFilter PObjZ8DspFilter1 { get { return _pObjZ8DspFilter1; } set { _pObjZ8DspFilter1 = value; } }
        public PresetObjDspFilter PObjZ8DspFilter2 { get { return _pObjZ8DspFilter2; } set { _pObjZ8DspFilter2 = value; } }
        public PresetObjDspFilter PObjZ8DspFilter3 { get { return _pObjZ8DspFilter3; } set { _pObjZ8DspFilter3 = value; } }
        public PresetObjDspFilter PObjZ8DspFilter4 { get { return _pObjZ8DspFilter4; } set { _pObjZ8DspFilter4 = value; } }
        public PresetObjDspFilter PObjZ8DspFilter5 { get { return _pObjZ8DspFilter5; } set { _pObjZ8DspFilter5 = value; } }
        public PresetObjDspFilter PObjZ8DspFilter6 { get { return _pObjZ8DspFilter6; } set { _pObjZ8DspFilter6 = value; } }
        public PresetObjDspFilter PObjZ8DspFilter7 { get { return _pObjZ8DspFilter7; } set { _pObjZ8DspFilter7 = value; } }
        public PresetObjDspDelay PObjZ8DspDelay { get { return _pObjZ8DspDelay; } set { _pObjZ8DspDelay = value; } }
        public PresetObjDspDynamics PObjZ8DspDrc { get { return _pObjZ8DspDrc; } set { _pObjZ8DspDrc = value; } }
        public PresetObjDspInvert PObjZ8DspInvert { get { return _pObjZ8DspInvert; } set { _pObjZ8DspInvert = value; } }
        /// <summary>
        /// Trim uses PresetObjDspVolume, not the PresetObjDspVolumeLut type that every Cb level
        /// property in both zones uses.
        /// </summary>
        public PresetObjDspVolume PObjZ8DspTrim { get { return _pObjZ8DspTrim; } set { _pObjZ8DspTrim = value; } }
        /// <summary>
        /// From here zone 8 matches zone 7's level and mutex layout, with an extra Ml1 entry before
        /// Ml2 to Ml4.
        /// </summary>
        public PresetObjDspVolumeLut PObjZ8CbMl1Level { get { return _pObjZ8CbMl1Level; } set { _pObjZ8CbMl1Level = value; } }
        public PresetObjDspVolumeLut PObjZ8CbMl2Level { get { return _pObjZ8CbMl2Level; } set { _pObjZ8CbMl2Level = value; } }
        public PresetObjDspVolumeLut PObjZ8CbMl3Level { get { return _pObjZ8CbMl3Level; } set { _pObjZ8CbMl3Level = value; } }
        public PresetObjDspVolumeLut PObjZ8CbMl4Level { get { return _pObjZ8CbMl4Level; } set { _pObjZ8CbMl4Level = value; } }
        public PresetObjDspMutex PObjZ8CbBgmMutex { get { return _pObjZ8CbBgmMutex; } set { _pObjZ8CbBgmMutex = value; } }
        public PresetObjDspVolumeLut PObjZ8CbMasterLevel { get { return _pObjZ8CbMasterLevel; } set { _pObjZ8CbMasterLevel = value; } }
        public PresetObjDspVolumeLut PObjZ8CbPagingLevel { get { return _pObjZ8CbPagingLevel; } set { _pObjZ8CbPagingLevel = value; } }
        #endregion
    }
}
