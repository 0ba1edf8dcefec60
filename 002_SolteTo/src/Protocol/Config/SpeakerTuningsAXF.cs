using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using SolteTo.Protocol.PresetObj;

namespace SolteTo.Protocol.Config
{
    /// <summary>
    /// The SpeakerTuningsAXF class holds the speaker tuning settings:
    /// parametric filters, crossovers, their bypass flags and the bass
    /// enhancement.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(SpeakerTuningsAXF))]
    public class SpeakerTuningsAXF
    {
        #region data members

        /// <summary>
        /// logical limit for the number of parametric filters.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1802:UseLiteralsWhereAppropriate")]
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public const int AMPLIFIER_EXPECTED_FILTER_COUNT = 8;

        /// <summary>
        /// logical limit for the number of crossovers.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1802:UseLiteralsWhereAppropriate")]
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public const int AMPLIFIER_EXPECTED_CROSSOVER_COUNT = 2;

        #endregion data members


        #region c'tors

        /// <summary>
        /// The class c'tor, responsible to create the list objects of the
        /// parametric EQ and crossover types.
        /// </summary>
        public SpeakerTuningsAXF()
        {
            // The lists start empty rather than null, so filters can be added at once. Nothing
            // here fills or caps the list at AMPLIFIER_EXPECTED_FILTER_COUNT (8).
            DspFilters = new List<PresetObjDspFilter>();
            // The crossover list likewise starts empty, and the count of 2 is not enforced.
            // DspBypassFilters, DspBypassCrossovers and DspBassEnhance stay null until they are
            // assigned.
            DspAdvCrossovers = new List<PresetObjDspAdvCrossover>();
        }

        #endregion c'tors


        #region properties

        /// <exclude />
        public PresetObjDspBoolean DspBypassFilters { get; set; }

        /// <exclude />
        public List<PresetObjDspFilter> DspFilters { get; set; }

        /// <exclude />
        public PresetObjDspBoolean DspBypassCrossovers { get; set; }

        /// <exclude />
        public List<PresetObjDspAdvCrossover> DspAdvCrossovers { get; set; }

        /// <exclude />
        public PresetObjDspBassEnhance DspBassEnhance { get; set; }

        #endregion properties
    }
}
