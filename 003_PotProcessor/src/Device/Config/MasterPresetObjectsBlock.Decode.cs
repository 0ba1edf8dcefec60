/*
 * Decodes one bulk byte message into this block's preset objects, checking each object's trailing
 * checksum byte with the Crc8 helpers before the object takes its bytes. DecodeBulkData moves a
 * single running index through the buffer in a fixed object order. ProcessIncomingPresetObject
 * consumes exactly one object's stored length at that index, and AdvanceIndexToPage rounds the
 * index up to the next multiple of PRESET_OBJECTS_NV_PAGE_SIZE at fixed points. Besides the preset
 * object fields, the only shared state is that index and a change counter passed by reference; the
 * objects are updated only through their AttemptToSet. AddNvPagePadding applies the same page
 * rounding to a growing byte list, and UpdateFromOldVersion runs an extension build for one
 * earlier version number.
 */
using System.Collections.Generic;
using PotProcessor.Device.PresetObj;
using PotProcessor.Device.Net;
using SolteTo.Device.PresetObj;
using SolteTo.Device.Net;

namespace PotProcessor.Device.Config
{
    public partial class MasterPresetObjectsBlock
    {
        /// <summary>
        /// Appends zero bytes until the list length is a whole multiple of
        /// PRESET_OBJECTS_NV_PAGE_SIZE, the same rounding up that AdvanceIndexToPage applies to a
        /// read position. With a page size of 64, a 150 byte list gets 42 zeros and ends at 192
        /// bytes. A list already at 128 bytes, or an empty list, is left untouched because its
        /// remainder is already 0. A page size of 0 makes the modulo throw DivideByZeroException.
        /// </summary>
        private void AddNvPagePadding(List<byte> bulkData)
        {
            // The remainder is checked before every append, so at most page size minus one zeros
            // are ever added in one call.
            while (bulkData.Count % PRESET_OBJECTS_NV_PAGE_SIZE > 0)
                bulkData.Add(0); //If we aren't on a page boundry - then make us so
        }

        /// <summary>
        /// Returns the smallest multiple of PRESET_OBJECTS_NV_PAGE_SIZE that is not below address,
        /// stepping one at a time; it only computes a position and reads no bytes. With a page size
        /// of 64, 150 becomes 192 and 128 stays 128. The alignment is on the absolute index into
        /// the buffer, so when DecodeBulkData starts at a non-zero offset the boundaries still fall
        /// on multiples counted from index 0, not from offset. A negative address leaves the loop
        /// at once, because C# remainders of negative numbers are never positive.
        /// </summary>
        private int AdvanceIndexToPage(int address)
        {
            // All the work is the address++ in the for header; the loop body is empty.
            for (; (address % PRESET_OBJECTS_NV_PAGE_SIZE > 0); address++)
                ;

            // The new position is returned, not stored, so the caller has to assign it back to its
            // running index.
            return address;
        }

        /// <summary>
        /// Checks and applies one preset object's stored image at startIndex and returns the index
        /// just past it. The image is thisObjSize bytes: a payload followed by one checksum byte.
        /// The index moves by the full stored length whether the checksum matches or not, so one
        /// corrupt object does not shift the objects after it. changedCount grows only when the
        /// checksum matches and AttemptToSet returns true. For a size of 10 at startIndex 64, bytes
        /// 64 to 72 are checksummed, byte 73 is compared, and 74 is returned.
        /// </summary>
        private int ProcessIncomingPresetObject(byte[] bs, int startIndex, BasePresetObject pObj, ref int changedCount)
        {
            // The length comes from the object itself, so the layout of the whole bulk message
            // depends on every object reporting the same length the message was built with; a
            // different length here shifts every later object and breaks their checksums.
            int thisObjSize = pObj.GetPresetObjectNvStoreByteLength(); //Stored size, the last byte is the crc

            // The checksum is built in three steps: a start value, one update per payload byte in
            // order, then EndCrc8Type1; only that finished value is compared with the stored byte.
            byte crc = Crc8.StartCrc8Type1();
            // index is the local cursor; startIndex stays unchanged because AttemptToSet needs the
            // start of the image, not the position of the checksum.
            int index = startIndex;

            // Reads bs[startIndex] through bs[startIndex + thisObjSize - 2]. The buffer must hold
            // the whole image, or the array access throws IndexOutOfRangeException, which is
            // caught neither here nor in DecodeBulkData.
            for (int u = 0; u < thisObjSize - 1; u++) //Leave out the trailing checksum byte
                crc = Crc8.UpdateCrc8Type1(crc, bs[index++]);

            crc = Crc8.EndCrc8Type1(crc);

            // On a mismatch the object keeps its current values, and the index past the checksum
            // byte is returned, so decoding goes on with the next object instead of stopping.
            if (crc != bs[index++])
                return index;

            // AttemptToSet gets the whole buffer and the start of this object's image, so it reads
            // its own fields from startIndex onward; only its true result counts as a change.
            if (pObj.AttemptToSet(bs, startIndex))
                changedCount++;

            // Both exits return startIndex + thisObjSize, so the caller's position does not depend
            // on whether the checksum matched.
            return index; //Next preset obj - there might be more in this bulk message!
        }

        /// <summary>
        /// Decodes every preset object of this block from bs, starting at offset. Returns true when
        /// at least one object passed its checksum and reported a change through AttemptToSet.
        /// Objects are read in one fixed order, with page alignment at fixed points, and each step
        /// feeds its returned index into the next. The sequence of calls below is therefore the
        /// byte layout itself: adding, removing or reordering a line moves every later object and
        /// makes its checksum fail. Objects with bad checksums are skipped one by one without
        /// ending the decode.
        /// </summary>
        public bool DecodeBulkData(byte[] bs, int offset)
        {
            // Running read position; every call below returns the position where the next object
            // or page starts.
            int index = offset;
            // Incremented through ref inside ProcessIncomingPresetObject and read only at the end
            // to form the result.
            int changedCount = 0;

            // The Ml1 layout starts here: Trim, BypassFilters and Filter1 to Filter4 lie back to
            // back, then the index jumps to a page boundary before Filter5.
            index = ProcessIncomingPresetObject(bs, index, _pObjMl1DspTrim, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl1DspBypassFilters, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl1DspFilter1, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl1DspFilter2, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl1DspFilter3, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl1DspFilter4, ref changedCount);
            // If Filter4 ends exactly on a page boundary the index stays put; otherwise the bytes
            // up to the boundary are skipped unread, whatever they hold.
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl1DspFilter5, ref changedCount);
            // Hpf, Preamp and NoiseGate continue the same page run as Filter5, with no alignment
            // between them.
            index = ProcessIncomingPresetObject(bs, index, _pObjMl1DspHpf, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl1DspPreamp, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl1DspNoiseGate, ref changedCount);
            // Drc is read only after an alignment and is followed by another one, so it always
            // starts a page and the next object also starts a fresh page. The same fence surrounds
            // every Drc object in this method.
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl1DspDrc, ref changedCount);
            index = AdvanceIndexToPage(index);

            // Ml2 repeats the Ml1 layout object for object, with the same three alignment points;
            // the four Ml groups differ only in which fields they fill.
            index = ProcessIncomingPresetObject(bs, index, _pObjMl2DspTrim, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl2DspBypassFilters, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl2DspFilter1, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl2DspFilter2, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl2DspFilter3, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl2DspFilter4, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl2DspFilter5, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl2DspHpf, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl2DspPreamp, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl2DspNoiseGate, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl2DspDrc, ref changedCount);
            index = AdvanceIndexToPage(index);

            // Ml3 uses the same layout as Ml1.
            index = ProcessIncomingPresetObject(bs, index, _pObjMl3DspTrim, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl3DspBypassFilters, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl3DspFilter1, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl3DspFilter2, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl3DspFilter3, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl3DspFilter4, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl3DspFilter5, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl3DspHpf, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl3DspPreamp, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl3DspNoiseGate, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl3DspDrc, ref changedCount);
            index = AdvanceIndexToPage(index);

            // Ml4 is the last group with this layout; after its closing alignment the index sits
            // on a page boundary for Bg1.
            index = ProcessIncomingPresetObject(bs, index, _pObjMl4DspTrim, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl4DspBypassFilters, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl4DspFilter1, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl4DspFilter2, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl4DspFilter3, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl4DspFilter4, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl4DspFilter5, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl4DspHpf, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl4DspPreamp, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl4DspNoiseGate, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjMl4DspDrc, ref changedCount);
            index = AdvanceIndexToPage(index);

            // Bg1 to Bg3 use a shorter layout than the Ml groups: Trim, BypassFilters, Filter1 to
            // Filter3 and NoiseGate in one run. They have no Filter4, Filter5, Hpf or Preamp, and
            // no alignment until just before Drc.
            index = ProcessIncomingPresetObject(bs, index, _pObjBg1DspTrim, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjBg1DspBypassFilters, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjBg1DspFilter1, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjBg1DspFilter2, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjBg1DspFilter3, ref changedCount);
            // NoiseGate follows Filter3 directly here, unlike the Ml groups where a page break and
            // three more objects come between the filters and NoiseGate.
            index = ProcessIncomingPresetObject(bs, index, _pObjBg1DspNoiseGate, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjBg1DspDrc, ref changedCount);
            index = AdvanceIndexToPage(index);

            // Bg2 uses the same layout as Bg1.
            index = ProcessIncomingPresetObject(bs, index, _pObjBg2DspTrim, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjBg2DspBypassFilters, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjBg2DspFilter1, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjBg2DspFilter2, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjBg2DspFilter3, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjBg2DspNoiseGate, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjBg2DspDrc, ref changedCount);
            index = AdvanceIndexToPage(index);

            // Bg3 uses the same layout as Bg1; the alignment after its Drc is the last one before
            // the Ov1 and Ps1 objects.
            index = ProcessIncomingPresetObject(bs, index, _pObjBg3DspTrim, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjBg3DspBypassFilters, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjBg3DspFilter1, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjBg3DspFilter2, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjBg3DspFilter3, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjBg3DspNoiseGate, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjBg3DspDrc, ref changedCount);
            index = AdvanceIndexToPage(index);

            // Ov1 has a single object and no alignment of its own, so Ps1Trim starts right after
            // Ov1's checksum byte, in the same page. A change in this object's stored length
            // shifts every Ps1 object read before the next alignment.
            index = ProcessIncomingPresetObject(bs, index, _pObjOv1DspTrim, ref changedCount);

            // Ps1 follows the Bg pattern with only Filter1 and Filter2 before NoiseGate, then the
            // usual fenced Drc.
            index = ProcessIncomingPresetObject(bs, index, _pObjPs1DspTrim, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjPs1DspBypassFilters, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjPs1DspFilter1, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjPs1DspFilter2, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjPs1DspNoiseGate, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjPs1DspDrc, ref changedCount);
            index = AdvanceIndexToPage(index);

            // Z1 to Z8 share the longest layout, split into five aligned runs: InputSelect,
            // BypassCrossovers and Crossover1; Crossover2, Trim, Delay and Invert; BypassFilters
            // and Filter1 to Filter4; Filter5 to Filter7 plus the four Ml level objects, BgmMutex,
            // MasterLevel and PagingLevel; and finally Drc alone.
            index = ProcessIncomingPresetObject(bs, index, _pObjZ1CbInputSelect, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ1DspBypassCrossovers, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ1DspCrossover1, ref changedCount);
            // Crossover2 always starts a page, whatever the combined length of the three objects
            // before it.
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ1DspCrossover2, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ1DspTrim, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ1DspDelay, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ1DspInvert, ref changedCount);
            // BypassFilters opens a new page, so where Invert ends has no effect on where the
            // filter run begins.
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ1DspBypassFilters, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ1DspFilter1, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ1DspFilter2, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ1DspFilter3, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ1DspFilter4, ref changedCount);
            // Filter5 starts a page; the run that follows is the longest unbroken run in each Z
            // group, ten objects before the next alignment.
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ1DspFilter5, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ1DspFilter6, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ1DspFilter7, ref changedCount);
            // The Ml1 to Ml4 level objects here belong to this Z group and are separate fields
            // from the Ml group objects decoded earlier.
            index = ProcessIncomingPresetObject(bs, index, _pObjZ1CbMl1Level, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ1CbMl2Level, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ1CbMl3Level, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ1CbMl4Level, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ1CbBgmMutex, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ1CbMasterLevel, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ1CbPagingLevel, ref changedCount);
            // Same Drc fence as in the other groups; in the Z layout it is the fifth aligned run.
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ1DspDrc, ref changedCount);
            index = AdvanceIndexToPage(index);

            // Z2 uses the same layout as Z1.
            index = ProcessIncomingPresetObject(bs, index, _pObjZ2CbInputSelect, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ2DspBypassCrossovers, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ2DspCrossover1, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ2DspCrossover2, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ2DspTrim, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ2DspDelay, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ2DspInvert, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ2DspBypassFilters, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ2DspFilter1, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ2DspFilter2, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ2DspFilter3, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ2DspFilter4, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ2DspFilter5, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ2DspFilter6, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ2DspFilter7, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ2CbMl1Level, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ2CbMl2Level, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ2CbMl3Level, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ2CbMl4Level, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ2CbBgmMutex, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ2CbMasterLevel, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ2CbPagingLevel, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ2DspDrc, ref changedCount);
            index = AdvanceIndexToPage(index);

            // Z3 uses the same layout as Z1.
            index = ProcessIncomingPresetObject(bs, index, _pObjZ3CbInputSelect, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ3DspBypassCrossovers, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ3DspCrossover1, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ3DspCrossover2, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ3DspTrim, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ3DspDelay, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ3DspInvert, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ3DspBypassFilters, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ3DspFilter1, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ3DspFilter2, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ3DspFilter3, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ3DspFilter4, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ3DspFilter5, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ3DspFilter6, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ3DspFilter7, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ3CbMl1Level, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ3CbMl2Level, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ3CbMl3Level, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ3CbMl4Level, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ3CbBgmMutex, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ3CbMasterLevel, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ3CbPagingLevel, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ3DspDrc, ref changedCount);
            index = AdvanceIndexToPage(index);

            // Z4 uses the same layout as Z1.
            index = ProcessIncomingPresetObject(bs, index, _pObjZ4CbInputSelect, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ4DspBypassCrossovers, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ4DspCrossover1, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ4DspCrossover2, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ4DspTrim, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ4DspDelay, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ4DspInvert, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ4DspBypassFilters, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ4DspFilter1, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ4DspFilter2, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ4DspFilter3, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ4DspFilter4, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ4DspFilter5, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ4DspFilter6, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ4DspFilter7, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ4CbMl1Level, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ4CbMl2Level, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ4CbMl3Level, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ4CbMl4Level, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ4CbBgmMutex, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ4CbMasterLevel, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ4CbPagingLevel, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ4DspDrc, ref changedCount);
            index = AdvanceIndexToPage(index);

            // Z5 uses the same layout as Z1.
            index = ProcessIncomingPresetObject(bs, index, _pObjZ5CbInputSelect, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ5DspBypassCrossovers, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ5DspCrossover1, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ5DspCrossover2, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ5DspTrim, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ5DspDelay, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ5DspInvert, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ5DspBypassFilters, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ5DspFilter1, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ5DspFilter2, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ5DspFilter3, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ5DspFilter4, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ5DspFilter5, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ5DspFilter6, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ5DspFilter7, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ5CbMl1Level, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ5CbMl2Level, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ5CbMl3Level, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ5CbMl4Level, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ5CbBgmMutex, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ5CbMasterLevel, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ5CbPagingLevel, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ5DspDrc, ref changedCount);
            index = AdvanceIndexToPage(index);

            // Z6 uses the same layout as Z1.
            index = ProcessIncomingPresetObject(bs, index, _pObjZ6CbInputSelect, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ6DspBypassCrossovers, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ6DspCrossover1, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ6DspCrossover2, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ6DspTrim, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ6DspDelay, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ6DspInvert, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ6DspBypassFilters, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ6DspFilter1, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ6DspFilter2, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ6DspFilter3, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ6DspFilter4, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ6DspFilter5, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ6DspFilter6, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ6DspFilter7, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ6CbMl1Level, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ6CbMl2Level, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ6CbMl3Level, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ6CbMl4Level, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ6CbBgmMutex, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ6CbMasterLevel, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ6CbPagingLevel, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ6DspDrc, ref changedCount);
            index = AdvanceIndexToPage(index);

            // Z7 uses the same layout as Z1.
            index = ProcessIncomingPresetObject(bs, index, _pObjZ7CbInputSelect, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ7DspBypassCrossovers, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ7DspCrossover1, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ7DspCrossover2, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ7DspTrim, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ7DspDelay, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ7DspInvert, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ7DspBypassFilters, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ7DspFilter1, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ7DspFilter2, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ7DspFilter3, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ7DspFilter4, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ7DspFilter5, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ7DspFilter6, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ7DspFilter7, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ7CbMl1Level, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ7CbMl2Level, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ7CbMl3Level, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ7CbMl4Level, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ7CbBgmMutex, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ7CbMasterLevel, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ7CbPagingLevel, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ7DspDrc, ref changedCount);
            index = AdvanceIndexToPage(index);

            // Z8 is the last group read, with the same layout as Z1; its closing alignment ends
            // the layout.
            index = ProcessIncomingPresetObject(bs, index, _pObjZ8CbInputSelect, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ8DspBypassCrossovers, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ8DspCrossover1, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ8DspCrossover2, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ8DspTrim, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ8DspDelay, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ8DspInvert, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ8DspBypassFilters, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ8DspFilter1, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ8DspFilter2, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ8DspFilter3, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ8DspFilter4, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ8DspFilter5, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ8DspFilter6, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ8DspFilter7, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ8CbMl1Level, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ8CbMl2Level, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ8CbMl3Level, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ8CbMl4Level, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ8CbBgmMutex, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ8CbMasterLevel, ref changedCount);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ8CbPagingLevel, ref changedCount);
            index = AdvanceIndexToPage(index);
            index = ProcessIncomingPresetObject(bs, index, _pObjZ8DspDrc, ref changedCount);
            // The index from this final alignment is not used. Bytes past the last object are
            // never examined, so a buffer longer than the layout decodes the same as one that ends
            // here.
            index = AdvanceIndexToPage(index);

            // True means at least one object both matched its checksum and had AttemptToSet return
            // true. False covers a buffer where every checksum failed as well as one where every
            // AttemptToSet call returned false, so the result cannot tell those cases apart.
            if (changedCount > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Runs Build_ExtensionBlock1 when oldVersion equals 1.2 and does nothing for any other
        /// value. The test is an exact double comparison: it matches the literal 1.2 or a value
        /// parsed from the text 1.2, but not a result that only rounds to 1.2 after arithmetic. Any
        /// exception thrown inside is caught and discarded, so the caller gets no sign of whether
        /// the extension build ran to completion.
        /// </summary>
        public void UpdateFromOldVersion(double oldVersion)
        {
            try
            {
                // Every other version, higher or lower, including 1.3, skips the build.
                if (oldVersion == 1.2) Build_ExtensionBlock1();
            }
            catch { }
        }

    }
}
