/*
 * Holds the speaker tuning data for XML serialization: a bypass flag and a list of DSP filters,
 * then a bypass flag and a list of advanced crossovers, together with the expected size of each
 * list.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using SolteTo.Protocol.PresetObj;

namespace PotProcessor.Protocol.Config
{

    /// <summary>
    /// Serializable DTO for passing data between axf files and PD
    /// </summary>
    [System.Serializable, XmlInclude(typeof(SpeakerTuningsAXF))]
    public class SpeakerTuningsAXF
    {
        /// <summary>
        /// Both lists start empty, so callers can add to them without a null check, while the two
        /// bypass properties stay null until something sets them.
        /// </summary>
        public SpeakerTuningsAXF()
        {
            DspFilters = new List<PresetObjDspFilter>();
            DspAdvCrossovers = new List<PresetObjDspAdvCrossover>();
        }

        public PresetObjDspBoolean DspBypassFilters { get; set; }

        public List<PresetObjDspFilter> DspFilters { get; set; }

        public PresetObjDspBoolean DspBypassCrossovers { get; set; }

        public List<PresetObjDspAdvCrossover> DspAdvCrossovers { get; set; }

        /// <summary>
        /// Nothing in this class checks the list lengths against these counts of 7 filters and 2
        /// crossovers.
        /// </summary>
        public const int MATRIX_MIXER_EXPECTED_FILTER_COUNT = 7;
        public const int MATRIX_MIXER_EXPECTED_CROSSOVER_COUNT = 2;
    }
}
