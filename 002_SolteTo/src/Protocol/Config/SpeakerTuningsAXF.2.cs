/*
 * Groups the tuning preset objects for one speaker: a bypass flag and a list for equaliser
 * filters, a bypass flag and a list for advanced crossovers, and a bass enhancement object, marked
 * serializable for XML. The constructor creates both lists; the three single objects start null.
 */
using SolteTo.Protocol.PresetObj;
using System;
using System.Collections.Generic;

namespace SolteTo.Protocol.Config
{
    //======================================================================
    /// <summary>
    /// class SpeakerTuningsAXF - 
    /// </summary>
    /// <remarks></remarks>
    [Serializable]
    [System.Xml.Serialization.XmlInclude(typeof(SpeakerTuningsAXF))]
    public class SpeakerTuningsAXF
    {
        //----------------------------------------
        public const int AMPLIFIER_EXPECTED_FILTER_COUNT = 8;
        public const int AMPLIFIER_EXPECTED_CROSSOVER_COUNT = 2;

        //========================================
        // constructors

        public SpeakerTuningsAXF()
        {
             // Both lists start empty rather than holding the expected eight filters and two
             // crossovers, and nothing here enforces those counts.
             DspFilters = new List<PresetObjDspFilter>();
             DspAdvCrossovers = new List<PresetObjDspAdvCrossover>();
        }

        //========================================
        // properties
        
        public PresetObjDspBoolean DspBypassFilters { get; set; }
        public List<PresetObjDspFilter> DspFilters { get; set; }

        public PresetObjDspBoolean DspBypassCrossovers { get; set; }
        public List<PresetObjDspAdvCrossover> DspAdvCrossovers { get; set; }

        public PresetObjDspBassEnhance DspBassEnhance { get; set; }
    }
}
