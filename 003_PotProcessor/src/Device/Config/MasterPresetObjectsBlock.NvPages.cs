using PotProcessor.Device;
using PotProcessor.Device.Config;
using System.Collections.Generic;

namespace PotProcessor.Device.Config
{
    public partial class MasterPresetObjectsBlock
    {
        /// <summary>
        /// Appends every stored preset object's write bytes to bulkData in one fixed order,
        /// inserting padding after each group so the result can be written to non-volatile memory
        /// page by page. Where any setting lands in the block depends only on the order of these
        /// calls and on the padding calls before it. Adding, removing or moving a call shifts every
        /// later byte, so the code that reads the block back has to change with it. There are 60
        /// padding calls, giving 60 groups: 3 for each of the four M inputs, 2 for each of the
        /// three B inputs, 2 for T and P together, and 5 for each of the eight zones.
        /// </summary>
        public void GetBulkNvMemoryPages(List<byte> bulkData)
        {
            // bulkData is only appended to and never cleared here, so any bytes already in it stay
            // ahead of the first object. A null list throws NullReferenceException on this first
            // call. AddRange throws ArgumentNullException if any object returns null, leaving the
            // list partly filled with the groups added so far.
            bulkData.AddRange(_pObjMl1DspTrim.GetPresetObjectWriteRawData());                  // M1 Trim
            bulkData.AddRange(_pObjMl1DspBypassFilters.GetPresetObjectWriteRawData());         // M1 Bypass Filters
            bulkData.AddRange(_pObjMl1DspFilter1.GetPresetObjectWriteRawData());               // M1 Filt1
            bulkData.AddRange(_pObjMl1DspFilter2.GetPresetObjectWriteRawData());               // M1 Filt2

            bulkData.AddRange(_pObjMl1DspFilter3.GetPresetObjectWriteRawData());               // M1 Filt3
            bulkData.AddRange(_pObjMl1DspFilter4.GetPresetObjectWriteRawData());               // M1 Filt4
            // This ends the first M1 group: trim, filter bypass and filters 1 to 4. Padding makes
            // the next group start on a page boundary. For example, if a page were 64 bytes and
            // the list held 150, padding would bring it to 192. Growing one object only moves
            // later groups if its group crosses a page boundary.
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjMl1DspFilter5.GetPresetObjectWriteRawData());               // M1 Filt5
            bulkData.AddRange(_pObjMl1DspHpf.GetPresetObjectWriteRawData());                   // M1 Linkwitz
            bulkData.AddRange(_pObjMl1DspPreamp.GetPresetObjectWriteRawData());                // M1 Preamp
            bulkData.AddRange(_pObjMl1DspNoiseGate.GetPresetObjectWriteRawData());             // M1 Noise Gate
            AddNvPagePadding(bulkData);

            // DRC always gets a group of its own, here and for every input and zone.
            bulkData.AddRange(_pObjMl1DspDrc.GetPresetObjectWriteRawData());                   // M1 DRC
            AddNvPagePadding(bulkData);

            // The M2, M3 and M4 sections repeat the M1 layout exactly: trim, bypass and filters 1
            // to 4; then filter 5, Linkwitz, preamp and noise gate; then DRC. Keep the four
            // sections identical when changing one.
            bulkData.AddRange(_pObjMl2DspTrim.GetPresetObjectWriteRawData());                  // M2 Trim
            bulkData.AddRange(_pObjMl2DspBypassFilters.GetPresetObjectWriteRawData());         // M2 Bypass Filters
            bulkData.AddRange(_pObjMl2DspFilter1.GetPresetObjectWriteRawData());               // M2 Filt1
            bulkData.AddRange(_pObjMl2DspFilter2.GetPresetObjectWriteRawData());               // M2 Filt2
            bulkData.AddRange(_pObjMl2DspFilter3.GetPresetObjectWriteRawData());               // M2 Filt3
            bulkData.AddRange(_pObjMl2DspFilter4.GetPresetObjectWriteRawData());               // M2 Filt4
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjMl2DspFilter5.GetPresetObjectWriteRawData());               // M2 Filt5
            bulkData.AddRange(_pObjMl2DspHpf.GetPresetObjectWriteRawData());                   // M2 Linkwitz
            bulkData.AddRange(_pObjMl2DspPreamp.GetPresetObjectWriteRawData());                // M2 Preamp
            bulkData.AddRange(_pObjMl2DspNoiseGate.GetPresetObjectWriteRawData());             // M2 Noise Gate
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjMl2DspDrc.GetPresetObjectWriteRawData());                   // M2 DRC
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjMl3DspTrim.GetPresetObjectWriteRawData());                  // M3 Trim
            bulkData.AddRange(_pObjMl3DspBypassFilters.GetPresetObjectWriteRawData());         // M3 Bypass Filters
            bulkData.AddRange(_pObjMl3DspFilter1.GetPresetObjectWriteRawData());               // M3 Filt1
            bulkData.AddRange(_pObjMl3DspFilter2.GetPresetObjectWriteRawData());               // M3 Filt2
            bulkData.AddRange(_pObjMl3DspFilter3.GetPresetObjectWriteRawData());               // M3 Filt3
            bulkData.AddRange(_pObjMl3DspFilter4.GetPresetObjectWriteRawData());               // M3 Filt4
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjMl3DspFilter5.GetPresetObjectWriteRawData());               // M3 Filt5
            bulkData.AddRange(_pObjMl3DspHpf.GetPresetObjectWriteRawData());                   // M3 Linkwitz
            bulkData.AddRange(_pObjMl3DspPreamp.GetPresetObjectWriteRawData());                // M3 Preamp
            bulkData.AddRange(_pObjMl3DspNoiseGate.GetPresetObjectWriteRawData());             // M3 Noise Gate
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjMl3DspDrc.GetPresetObjectWriteRawData());                   // M3 DRC
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjMl4DspTrim.GetPresetObjectWriteRawData());                  // M4 Trim
            bulkData.AddRange(_pObjMl4DspBypassFilters.GetPresetObjectWriteRawData());         // M4 Bypass Filters
            bulkData.AddRange(_pObjMl4DspFilter1.GetPresetObjectWriteRawData());               // M4 Filt1
            bulkData.AddRange(_pObjMl4DspFilter2.GetPresetObjectWriteRawData());               // M4 Filt2
            bulkData.AddRange(_pObjMl4DspFilter3.GetPresetObjectWriteRawData());               // M4 Filt3
            bulkData.AddRange(_pObjMl4DspFilter4.GetPresetObjectWriteRawData());               // M4 Filt4
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjMl4DspFilter5.GetPresetObjectWriteRawData());               // M4 Filt5
            bulkData.AddRange(_pObjMl4DspHpf.GetPresetObjectWriteRawData());                   // M4 Linkwitz
            bulkData.AddRange(_pObjMl4DspPreamp.GetPresetObjectWriteRawData());                // M4 Preamp
            bulkData.AddRange(_pObjMl4DspNoiseGate.GetPresetObjectWriteRawData());             // M4 Noise Gate
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjMl4DspDrc.GetPresetObjectWriteRawData());                   // M4 DRC
            AddNvPagePadding(bulkData);

            // The B inputs carry only filters 1 to 3 and have no Linkwitz or preamp. Each B
            // section has two groups instead of three: trim, bypass, three filters and noise gate,
            // then DRC.
            bulkData.AddRange(_pObjBg1DspTrim.GetPresetObjectWriteRawData());                  // B Trim
            bulkData.AddRange(_pObjBg1DspBypassFilters.GetPresetObjectWriteRawData());         // B Bypass Filters
            bulkData.AddRange(_pObjBg1DspFilter1.GetPresetObjectWriteRawData());               // B Filt1
            bulkData.AddRange(_pObjBg1DspFilter2.GetPresetObjectWriteRawData());               // B Filt2
            bulkData.AddRange(_pObjBg1DspFilter3.GetPresetObjectWriteRawData());               // B Filt3
            bulkData.AddRange(_pObjBg1DspNoiseGate.GetPresetObjectWriteRawData());             // B Noise Gate
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjBg1DspDrc.GetPresetObjectWriteRawData());                   // B DRC
            AddNvPagePadding(bulkData);

            // B2 and B3 follow the same two-group layout as B.
            bulkData.AddRange(_pObjBg2DspTrim.GetPresetObjectWriteRawData());                  // B2 Trim
            bulkData.AddRange(_pObjBg2DspBypassFilters.GetPresetObjectWriteRawData());         // B2 Bypass Filters
            bulkData.AddRange(_pObjBg2DspFilter1.GetPresetObjectWriteRawData());               // B2 Filt1
            bulkData.AddRange(_pObjBg2DspFilter2.GetPresetObjectWriteRawData());               // B2 Filt2
            bulkData.AddRange(_pObjBg2DspFilter3.GetPresetObjectWriteRawData());               // B2 Filt3
            bulkData.AddRange(_pObjBg2DspNoiseGate.GetPresetObjectWriteRawData());             // B2 Noise Gate
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjBg2DspDrc.GetPresetObjectWriteRawData());                   // B2 DRC
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjBg3DspTrim.GetPresetObjectWriteRawData());                  // B3 Trim
            bulkData.AddRange(_pObjBg3DspBypassFilters.GetPresetObjectWriteRawData());         // B3 Bypass Filters
            bulkData.AddRange(_pObjBg3DspFilter1.GetPresetObjectWriteRawData());               // B3 Filt1
            bulkData.AddRange(_pObjBg3DspFilter2.GetPresetObjectWriteRawData());               // B3 Filt2
            bulkData.AddRange(_pObjBg3DspFilter3.GetPresetObjectWriteRawData());               // B3 Filt3
            bulkData.AddRange(_pObjBg3DspNoiseGate.GetPresetObjectWriteRawData());             // B3 Noise Gate
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjBg3DspDrc.GetPresetObjectWriteRawData());                   // B3 DRC
            AddNvPagePadding(bulkData);

            // No padding follows T Trim, so its bytes sit at the start of the same group as the P
            // objects. P Trim therefore begins right after them, not on a page boundary.
            bulkData.AddRange(_pObjOv1DspTrim.GetPresetObjectWriteRawData());                  // T Trim

            // P carries only filters 1 and 2. Its first group runs from T Trim through the P noise
            // gate, and its DRC follows in a group of its own.
            bulkData.AddRange(_pObjPs1DspTrim.GetPresetObjectWriteRawData());                  // P Trim
            bulkData.AddRange(_pObjPs1DspBypassFilters.GetPresetObjectWriteRawData());         // P Bypass Filters
            bulkData.AddRange(_pObjPs1DspFilter1.GetPresetObjectWriteRawData());               // P Filt1
            bulkData.AddRange(_pObjPs1DspFilter2.GetPresetObjectWriteRawData());               // P Filt2
            bulkData.AddRange(_pObjPs1DspNoiseGate.GetPresetObjectWriteRawData());             // P Noise Gate
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjPs1DspDrc.GetPresetObjectWriteRawData());                   // P DRC
            AddNvPagePadding(bulkData);

            // Each zone uses five groups: input select with crossover bypass and crossover 1;
            // crossover 2, trim, delay and invert; filter bypass and filters 1 to 4; filters 5 to
            // 7 with the mixer levels; then DRC. All eight zones repeat this order.
            bulkData.AddRange(_pObjZ1CbInputSelect.GetPresetObjectWriteRawData());             // Z1 Input
            bulkData.AddRange(_pObjZ1DspBypassCrossovers.GetPresetObjectWriteRawData());       // Z1 Crossover Bypass
            bulkData.AddRange(_pObjZ1DspCrossover1.GetPresetObjectWriteRawData());             // Z1 Crossover1
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ1DspCrossover2.GetPresetObjectWriteRawData());             // Z1 Crossover2
            // The blank line below is not a group boundary; trim, delay and invert share this
            // group with crossover 2.
            bulkData.AddRange(_pObjZ1DspTrim.GetPresetObjectWriteRawData());                   // Z1 Trim

            bulkData.AddRange(_pObjZ1DspDelay.GetPresetObjectWriteRawData());                  // Z1 Delay
            bulkData.AddRange(_pObjZ1DspInvert.GetPresetObjectWriteRawData());                 // Z1 Invert
            AddNvPagePadding(bulkData);

            // The zone filter bypass is written before filters 1 to 4 in the same group. This
            // matches where the M, B and P inputs put their bypass ahead of their filters.
            bulkData.AddRange(_pObjZ1DspBypassFilters.GetPresetObjectWriteRawData());          // Z1 Bypass Filters
            bulkData.AddRange(_pObjZ1DspFilter1.GetPresetObjectWriteRawData());                // Z1 Filter1
            bulkData.AddRange(_pObjZ1DspFilter2.GetPresetObjectWriteRawData());                // Z1 Filter2
            bulkData.AddRange(_pObjZ1DspFilter3.GetPresetObjectWriteRawData());                // Z1 Filter3
            bulkData.AddRange(_pObjZ1DspFilter4.GetPresetObjectWriteRawData());                // Z1 Filter4
            AddNvPagePadding(bulkData);

            // Filters 5 to 7 share a group with the zone's mixer settings, so this is the largest
            // non-DRC group in each zone section.
            bulkData.AddRange(_pObjZ1DspFilter5.GetPresetObjectWriteRawData());                // Z1 Filter5
            bulkData.AddRange(_pObjZ1DspFilter6.GetPresetObjectWriteRawData());                // Z1 Filter6
            bulkData.AddRange(_pObjZ1DspFilter7.GetPresetObjectWriteRawData());                // Z1 Filter7
            // Mixer settings for this zone: one level for each of the inputs M1 to M4, then
            // BgmMutex, master level and paging level, in that order. No B, T or P level is
            // written here.
            bulkData.AddRange(_pObjZ1CbMl1Level.GetPresetObjectWriteRawData());                // Z1 Mixer  M1Level
            bulkData.AddRange(_pObjZ1CbMl2Level.GetPresetObjectWriteRawData());                // Z1 Mixer  M2Level
            bulkData.AddRange(_pObjZ1CbMl3Level.GetPresetObjectWriteRawData());                // Z1 Mixer  M3Level
            bulkData.AddRange(_pObjZ1CbMl4Level.GetPresetObjectWriteRawData());                // Z1 Mixer  M4Level
            bulkData.AddRange(_pObjZ1CbBgmMutex.GetPresetObjectWriteRawData());                // Z1 Mixer  BgmMutex
            bulkData.AddRange(_pObjZ1CbMasterLevel.GetPresetObjectWriteRawData());             // Z1 Mixer  MasterLevel
            bulkData.AddRange(_pObjZ1CbPagingLevel.GetPresetObjectWriteRawData());             // Z1 Mixer  PageLevel
            AddNvPagePadding(bulkData);

            // The zone DRC closes the zone's section, and the next zone's input select starts on a
            // fresh page.
            bulkData.AddRange(_pObjZ1DspDrc.GetPresetObjectWriteRawData());                    // Z1 DRC
            AddNvPagePadding(bulkData);

            // Zones 2 to 8 repeat the zone 1 layout call for call, with only the zone number in
            // the field names changing. A change to one zone's sequence has to be made in all
            // eight.
            bulkData.AddRange(_pObjZ2CbInputSelect.GetPresetObjectWriteRawData());             // Z2 Input
            bulkData.AddRange(_pObjZ2DspBypassCrossovers.GetPresetObjectWriteRawData());       // Z2 Crossover Bypass
            bulkData.AddRange(_pObjZ2DspCrossover1.GetPresetObjectWriteRawData());             // Z2 Crossover1
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ2DspCrossover2.GetPresetObjectWriteRawData());             // Z2 Crossover2
            bulkData.AddRange(_pObjZ2DspTrim.GetPresetObjectWriteRawData());                   // Z2 Trim

            bulkData.AddRange(_pObjZ2DspDelay.GetPresetObjectWriteRawData());                  // Z2 Delay
            bulkData.AddRange(_pObjZ2DspInvert.GetPresetObjectWriteRawData());                 // Z2 Invert
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ2DspBypassFilters.GetPresetObjectWriteRawData());          // Z2 Bypass Filters
            bulkData.AddRange(_pObjZ2DspFilter1.GetPresetObjectWriteRawData());                // Z2 Filter1
            bulkData.AddRange(_pObjZ2DspFilter2.GetPresetObjectWriteRawData());                // Z2 Filter2
            bulkData.AddRange(_pObjZ2DspFilter3.GetPresetObjectWriteRawData());                // Z2 Filter3
            bulkData.AddRange(_pObjZ2DspFilter4.GetPresetObjectWriteRawData());                // Z2 Filter4
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ2DspFilter5.GetPresetObjectWriteRawData());                // Z2 Filter5
            bulkData.AddRange(_pObjZ2DspFilter6.GetPresetObjectWriteRawData());                // Z2 Filter6
            bulkData.AddRange(_pObjZ2DspFilter7.GetPresetObjectWriteRawData());                // Z2 Filter7
            bulkData.AddRange(_pObjZ2CbMl1Level.GetPresetObjectWriteRawData());                // Z2 Mixer  M1Level
            bulkData.AddRange(_pObjZ2CbMl2Level.GetPresetObjectWriteRawData());                // Z2 Mixer  M2Level
            bulkData.AddRange(_pObjZ2CbMl3Level.GetPresetObjectWriteRawData());                // Z2 Mixer  M3Level
            bulkData.AddRange(_pObjZ2CbMl4Level.GetPresetObjectWriteRawData());                // Z2 Mixer  M4Level
            bulkData.AddRange(_pObjZ2CbBgmMutex.GetPresetObjectWriteRawData());                // Z2 Mixer  BgmMutex
            bulkData.AddRange(_pObjZ2CbMasterLevel.GetPresetObjectWriteRawData());             // Z2 Mixer  MasterLevel
            bulkData.AddRange(_pObjZ2CbPagingLevel.GetPresetObjectWriteRawData());             // Z2 Mixer  PageLevel
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ2DspDrc.GetPresetObjectWriteRawData());                    // Z2 DRC
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ3CbInputSelect.GetPresetObjectWriteRawData());             // Z3 Input
            bulkData.AddRange(_pObjZ3DspBypassCrossovers.GetPresetObjectWriteRawData());       // Z3 Crossover Bypass
            bulkData.AddRange(_pObjZ3DspCrossover1.GetPresetObjectWriteRawData());             // Z3 Crossover1
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ3DspCrossover2.GetPresetObjectWriteRawData());             // Z3 Crossover2
            bulkData.AddRange(_pObjZ3DspTrim.GetPresetObjectWriteRawData());                   // Z3 Trim

            bulkData.AddRange(_pObjZ3DspDelay.GetPresetObjectWriteRawData());                  // Z3 Delay
            bulkData.AddRange(_pObjZ3DspInvert.GetPresetObjectWriteRawData());                 // Z3 Invert
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ3DspBypassFilters.GetPresetObjectWriteRawData());          // Z3 Bypass Filters
            bulkData.AddRange(_pObjZ3DspFilter1.GetPresetObjectWriteRawData());                // Z3 Filter1
            bulkData.AddRange(_pObjZ3DspFilter2.GetPresetObjectWriteRawData());                // Z3 Filter2
            bulkData.AddRange(_pObjZ3DspFilter3.GetPresetObjectWriteRawData());                // Z3 Filter3
            bulkData.AddRange(_pObjZ3DspFilter4.GetPresetObjectWriteRawData());                // Z3 Filter4
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ3DspFilter5.GetPresetObjectWriteRawData());                // Z3 Filter5
            bulkData.AddRange(_pObjZ3DspFilter6.GetPresetObjectWriteRawData());                // Z3 Filter6
            bulkData.AddRange(_pObjZ3DspFilter7.GetPresetObjectWriteRawData());                // Z3 Filter7
            bulkData.AddRange(_pObjZ3CbMl1Level.GetPresetObjectWriteRawData());                // Z3 Mixer  M1Level
            bulkData.AddRange(_pObjZ3CbMl2Level.GetPresetObjectWriteRawData());                // Z3 Mixer  M2Level
            bulkData.AddRange(_pObjZ3CbMl3Level.GetPresetObjectWriteRawData());                // Z3 Mixer  M3Level
            bulkData.AddRange(_pObjZ3CbMl4Level.GetPresetObjectWriteRawData());                // Z3 Mixer  M4Level
            bulkData.AddRange(_pObjZ3CbBgmMutex.GetPresetObjectWriteRawData());                // Z3 Mixer  BgmMutex
            bulkData.AddRange(_pObjZ3CbMasterLevel.GetPresetObjectWriteRawData());             // Z3 Mixer  MasterLevel
            bulkData.AddRange(_pObjZ3CbPagingLevel.GetPresetObjectWriteRawData());             // Z3 Mixer  PageLevel
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ3DspDrc.GetPresetObjectWriteRawData());                    // Z3 DRC
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ4CbInputSelect.GetPresetObjectWriteRawData());             // Z4 Input
            bulkData.AddRange(_pObjZ4DspBypassCrossovers.GetPresetObjectWriteRawData());       // Z4 Crossover Bypass
            bulkData.AddRange(_pObjZ4DspCrossover1.GetPresetObjectWriteRawData());             // Z4 Crossover1
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ4DspCrossover2.GetPresetObjectWriteRawData());             // Z4 Crossover2
            bulkData.AddRange(_pObjZ4DspTrim.GetPresetObjectWriteRawData());                   // Z4 Trim

            bulkData.AddRange(_pObjZ4DspDelay.GetPresetObjectWriteRawData());                  // Z4 Delay
            bulkData.AddRange(_pObjZ4DspInvert.GetPresetObjectWriteRawData());                 // Z4 Invert
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ4DspBypassFilters.GetPresetObjectWriteRawData());          // Z4 Bypass Filters
            bulkData.AddRange(_pObjZ4DspFilter1.GetPresetObjectWriteRawData());                // Z4 Filter1
            bulkData.AddRange(_pObjZ4DspFilter2.GetPresetObjectWriteRawData());                // Z4 Filter2
            bulkData.AddRange(_pObjZ4DspFilter3.GetPresetObjectWriteRawData());                // Z4 Filter3
            bulkData.AddRange(_pObjZ4DspFilter4.GetPresetObjectWriteRawData());                // Z4 Filter4
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ4DspFilter5.GetPresetObjectWriteRawData());                // Z4 Filter5
            bulkData.AddRange(_pObjZ4DspFilter6.GetPresetObjectWriteRawData());                // Z4 Filter6
            bulkData.AddRange(_pObjZ4DspFilter7.GetPresetObjectWriteRawData());                // Z4 Filter7
            bulkData.AddRange(_pObjZ4CbMl1Level.GetPresetObjectWriteRawData());                // Z4 Mixer  M1Level
            bulkData.AddRange(_pObjZ4CbMl2Level.GetPresetObjectWriteRawData());                // Z4 Mixer  M2Level
            bulkData.AddRange(_pObjZ4CbMl3Level.GetPresetObjectWriteRawData());                // Z4 Mixer  M3Level
            bulkData.AddRange(_pObjZ4CbMl4Level.GetPresetObjectWriteRawData());                // Z4 Mixer  M4Level
            bulkData.AddRange(_pObjZ4CbBgmMutex.GetPresetObjectWriteRawData());                // Z4 Mixer  BgmMutex
            bulkData.AddRange(_pObjZ4CbMasterLevel.GetPresetObjectWriteRawData());             // Z4 Mixer  MasterLevel
            bulkData.AddRange(_pObjZ4CbPagingLevel.GetPresetObjectWriteRawData());             // Z4 Mixer  PageLevel
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ4DspDrc.GetPresetObjectWriteRawData());                    // Z4 DRC
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ5CbInputSelect.GetPresetObjectWriteRawData());             // Z5 Input
            bulkData.AddRange(_pObjZ5DspBypassCrossovers.GetPresetObjectWriteRawData());       // Z5 Crossover Bypass
            bulkData.AddRange(_pObjZ5DspCrossover1.GetPresetObjectWriteRawData());             // Z5 Crossover1
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ5DspCrossover2.GetPresetObjectWriteRawData());             // Z5 Crossover2
            bulkData.AddRange(_pObjZ5DspTrim.GetPresetObjectWriteRawData());                   // Z5 Trim

            bulkData.AddRange(_pObjZ5DspDelay.GetPresetObjectWriteRawData());                  // Z5 Delay
            bulkData.AddRange(_pObjZ5DspInvert.GetPresetObjectWriteRawData());                 // Z5 Invert
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ5DspBypassFilters.GetPresetObjectWriteRawData());          // Z5 Bypass Filters
            bulkData.AddRange(_pObjZ5DspFilter1.GetPresetObjectWriteRawData());                // Z5 Filter1
            bulkData.AddRange(_pObjZ5DspFilter2.GetPresetObjectWriteRawData());                // Z5 Filter2
            bulkData.AddRange(_pObjZ5DspFilter3.GetPresetObjectWriteRawData());                // Z5 Filter3
            bulkData.AddRange(_pObjZ5DspFilter4.GetPresetObjectWriteRawData());                // Z5 Filter4
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ5DspFilter5.GetPresetObjectWriteRawData());                // Z5 Filter5
            bulkData.AddRange(_pObjZ5DspFilter6.GetPresetObjectWriteRawData());                // Z5 Filter6
            bulkData.AddRange(_pObjZ5DspFilter7.GetPresetObjectWriteRawData());                // Z5 Filter7
            bulkData.AddRange(_pObjZ5CbMl1Level.GetPresetObjectWriteRawData());                // Z5 Mixer  M1Level
            bulkData.AddRange(_pObjZ5CbMl2Level.GetPresetObjectWriteRawData());                // Z5 Mixer  M2Level
            bulkData.AddRange(_pObjZ5CbMl3Level.GetPresetObjectWriteRawData());                // Z5 Mixer  M3Level
            bulkData.AddRange(_pObjZ5CbMl4Level.GetPresetObjectWriteRawData());                // Z5 Mixer  M4Level
            bulkData.AddRange(_pObjZ5CbBgmMutex.GetPresetObjectWriteRawData());                // Z5 Mixer  BgmMutex
            bulkData.AddRange(_pObjZ5CbMasterLevel.GetPresetObjectWriteRawData());             // Z5 Mixer  MasterLevel
            bulkData.AddRange(_pObjZ5CbPagingLevel.GetPresetObjectWriteRawData());             // Z5 Mixer  PageLevel
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ5DspDrc.GetPresetObjectWriteRawData());                    // Z5 DRC
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ6CbInputSelect.GetPresetObjectWriteRawData());             // Z6 Input
            bulkData.AddRange(_pObjZ6DspBypassCrossovers.GetPresetObjectWriteRawData());       // Z6 Crossover Bypass
            bulkData.AddRange(_pObjZ6DspCrossover1.GetPresetObjectWriteRawData());             // Z6 Crossover1
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ6DspCrossover2.GetPresetObjectWriteRawData());             // Z6 Crossover2
            bulkData.AddRange(_pObjZ6DspTrim.GetPresetObjectWriteRawData());                   // Z6 Trim

            bulkData.AddRange(_pObjZ6DspDelay.GetPresetObjectWriteRawData());                  // Z6 Delay
            bulkData.AddRange(_pObjZ6DspInvert.GetPresetObjectWriteRawData());                 // Z6 Invert
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ6DspBypassFilters.GetPresetObjectWriteRawData());          // Z6 Bypass Filters
            bulkData.AddRange(_pObjZ6DspFilter1.GetPresetObjectWriteRawData());                // Z6 Filter1
            bulkData.AddRange(_pObjZ6DspFilter2.GetPresetObjectWriteRawData());                // Z6 Filter2
            bulkData.AddRange(_pObjZ6DspFilter3.GetPresetObjectWriteRawData());                // Z6 Filter3
            bulkData.AddRange(_pObjZ6DspFilter4.GetPresetObjectWriteRawData());                // Z6 Filter4
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ6DspFilter5.GetPresetObjectWriteRawData());                // Z6 Filter5
            bulkData.AddRange(_pObjZ6DspFilter6.GetPresetObjectWriteRawData());                // Z6 Filter6
            bulkData.AddRange(_pObjZ6DspFilter7.GetPresetObjectWriteRawData());                // Z6 Filter7
            bulkData.AddRange(_pObjZ6CbMl1Level.GetPresetObjectWriteRawData());                // Z6 Mixer  M1Level
            bulkData.AddRange(_pObjZ6CbMl2Level.GetPresetObjectWriteRawData());                // Z6 Mixer  M2Level
            bulkData.AddRange(_pObjZ6CbMl3Level.GetPresetObjectWriteRawData());                // Z6 Mixer  M3Level
            bulkData.AddRange(_pObjZ6CbMl4Level.GetPresetObjectWriteRawData());                // Z6 Mixer  M4Level
            bulkData.AddRange(_pObjZ6CbBgmMutex.GetPresetObjectWriteRawData());                // Z6 Mixer  BgmMutex
            bulkData.AddRange(_pObjZ6CbMasterLevel.GetPresetObjectWriteRawData());             // Z6 Mixer  MasterLevel
            bulkData.AddRange(_pObjZ6CbPagingLevel.GetPresetObjectWriteRawData());             // Z6 Mixer  PageLevel
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ6DspDrc.GetPresetObjectWriteRawData());                    // Z6 DRC
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ7CbInputSelect.GetPresetObjectWriteRawData());             // Z7 Input
            bulkData.AddRange(_pObjZ7DspBypassCrossovers.GetPresetObjectWriteRawData());       // Z7 Crossover Bypass
            bulkData.AddRange(_pObjZ7DspCrossover1.GetPresetObjectWriteRawData());             // Z7 Crossover1
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ7DspCrossover2.GetPresetObjectWriteRawData());             // Z7 Crossover2
            bulkData.AddRange(_pObjZ7DspTrim.GetPresetObjectWriteRawData());                   // Z7 Trim

            bulkData.AddRange(_pObjZ7DspDelay.GetPresetObjectWriteRawData());                  // Z7 Delay
            bulkData.AddRange(_pObjZ7DspInvert.GetPresetObjectWriteRawData());                 // Z7 Invert
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ7DspBypassFilters.GetPresetObjectWriteRawData());          // Z7 Bypass Filters
            bulkData.AddRange(_pObjZ7DspFilter1.GetPresetObjectWriteRawData());                // Z7 Filter1
            bulkData.AddRange(_pObjZ7DspFilter2.GetPresetObjectWriteRawData());                // Z7 Filter2
            bulkData.AddRange(_pObjZ7DspFilter3.GetPresetObjectWriteRawData());                // Z7 Filter3
            bulkData.AddRange(_pObjZ7DspFilter4.GetPresetObjectWriteRawData());                // Z7 Filter4
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ7DspFilter5.GetPresetObjectWriteRawData());                // Z7 Filter5
            bulkData.AddRange(_pObjZ7DspFilter6.GetPresetObjectWriteRawData());                // Z7 Filter6
            bulkData.AddRange(_pObjZ7DspFilter7.GetPresetObjectWriteRawData());                // Z7 Filter7
            bulkData.AddRange(_pObjZ7CbMl1Level.GetPresetObjectWriteRawData());                // Z7 Mixer  M1Level
            bulkData.AddRange(_pObjZ7CbMl2Level.GetPresetObjectWriteRawData());                // Z7 Mixer  M2Level
            bulkData.AddRange(_pObjZ7CbMl3Level.GetPresetObjectWriteRawData());                // Z7 Mixer  M3Level
            bulkData.AddRange(_pObjZ7CbMl4Level.GetPresetObjectWriteRawData());                // Z7 Mixer  M4Level
            bulkData.AddRange(_pObjZ7CbBgmMutex.GetPresetObjectWriteRawData());                // Z7 Mixer  BgmMutex
            bulkData.AddRange(_pObjZ7CbMasterLevel.GetPresetObjectWriteRawData());             // Z7 Mixer  MasterLevel
            bulkData.AddRange(_pObjZ7CbPagingLevel.GetPresetObjectWriteRawData());             // Z7 Mixer  PageLevel
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ7DspDrc.GetPresetObjectWriteRawData());                    // Z7 DRC
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ8CbInputSelect.GetPresetObjectWriteRawData());             // Z8 Input
            bulkData.AddRange(_pObjZ8DspBypassCrossovers.GetPresetObjectWriteRawData());       // Z8 Crossover Bypass
            bulkData.AddRange(_pObjZ8DspCrossover1.GetPresetObjectWriteRawData());             // Z8 Crossover1
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ8DspCrossover2.GetPresetObjectWriteRawData());             // Z8 Crossover2
            bulkData.AddRange(_pObjZ8DspTrim.GetPresetObjectWriteRawData());                   // Z8 Trim

            bulkData.AddRange(_pObjZ8DspDelay.GetPresetObjectWriteRawData());                  // Z8 Delay
            bulkData.AddRange(_pObjZ8DspInvert.GetPresetObjectWriteRawData());                 // Z8 Invert
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ8DspBypassFilters.GetPresetObjectWriteRawData());          // Z8 Bypass Filters
            bulkData.AddRange(_pObjZ8DspFilter1.GetPresetObjectWriteRawData());                // Z8 Filter1
            bulkData.AddRange(_pObjZ8DspFilter2.GetPresetObjectWriteRawData());                // Z8 Filter2
            bulkData.AddRange(_pObjZ8DspFilter3.GetPresetObjectWriteRawData());                // Z8 Filter3
            bulkData.AddRange(_pObjZ8DspFilter4.GetPresetObjectWriteRawData());                // Z8 Filter4
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ8DspFilter5.GetPresetObjectWriteRawData());                // Z8 Filter5
            bulkData.AddRange(_pObjZ8DspFilter6.GetPresetObjectWriteRawData());                // Z8 Filter6
            bulkData.AddRange(_pObjZ8DspFilter7.GetPresetObjectWriteRawData());                // Z8 Filter7
            bulkData.AddRange(_pObjZ8CbMl1Level.GetPresetObjectWriteRawData());                // Z8 Mixer  M1Level
            bulkData.AddRange(_pObjZ8CbMl2Level.GetPresetObjectWriteRawData());                // Z8 Mixer  M2Level
            bulkData.AddRange(_pObjZ8CbMl3Level.GetPresetObjectWriteRawData());                // Z8 Mixer  M3Level
            bulkData.AddRange(_pObjZ8CbMl4Level.GetPresetObjectWriteRawData());                // Z8 Mixer  M4Level
            bulkData.AddRange(_pObjZ8CbBgmMutex.GetPresetObjectWriteRawData());                // Z8 Mixer  BgmMutex
            bulkData.AddRange(_pObjZ8CbMasterLevel.GetPresetObjectWriteRawData());             // Z8 Mixer  MasterLevel
            bulkData.AddRange(_pObjZ8CbPagingLevel.GetPresetObjectWriteRawData());             // Z8 Mixer  PageLevel
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_pObjZ8DspDrc.GetPresetObjectWriteRawData());                    // Z8 DRC
            // The block always ends with padding, so its total length finishes on a page boundary.
            // The last group is zone 8's DRC.
            AddNvPagePadding(bulkData);
        }
    }
}
