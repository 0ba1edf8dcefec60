/*
 * Holds one speaker tuning as separate DSP objects: filter and crossover bypass flags, lists of
 * filters and advanced crossovers, and a bass-enhance block. DeepCopy clones a tuning through an
 * XML round trip.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using SolteTo.Device.PresetObj;

namespace SolteTo.Device.Config
{
    [Serializable]
    [XmlInclude(typeof(SpeakerTuningsAXF))]
    public class SpeakerTuningsAXF
    {
        /// <summary>
        /// These equal the eight filters and two crossovers each amp channel holds in a preset. The
        /// lists themselves do not enforce these counts.
        /// </summary>
        public const int AMPLIFIER_EXPECTED_FILTER_COUNT = 8;
        public const int AMPLIFIER_EXPECTED_CROSSOVER_COUNT = 2;

        /// <summary>
        /// Only the two lists are created here; the bypass flags and the bass-enhance block stay
        /// null until set.
        /// </summary>
        public SpeakerTuningsAXF()
        {
            //initialize lists so that we gracefully fail
            DspFilters = new List<PresetObjDspFilter>();
            DspAdvCrossovers = new List<PresetObjDspAdvCrossover>();
        }
        
        public PresetObjDspBoolean DspBypassFilters { get; set; }
        public List<PresetObjDspFilter> DspFilters { get; set; }
        public PresetObjDspBoolean DspBypassCrossovers { get; set; }
        public List<PresetObjDspAdvCrossover> DspAdvCrossovers { get; set; }
        public PresetObjDspBassEnhance DspBassEnhance { get; set; }

        /// <summary>
        /// Serializes src to memory and reads it back, giving a separate object graph that holds
        /// only what XmlSerializer writes, namely public read/write state.
        /// </summary>
        public static SpeakerTuningsAXF DeepCopy(SpeakerTuningsAXF src)
        {
            using (var stream = new MemoryStream())
            {
                var serializer = new XmlSerializer(typeof(SpeakerTuningsAXF));
                serializer.Serialize(stream, src);
                stream.Position = 0;
                return (SpeakerTuningsAXF)serializer.Deserialize(stream);
            }
        }
    }
}
