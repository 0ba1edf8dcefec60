/*
 * Keeps the 104 preset objects of one preset, 26 for each of four amplifier channels, and converts
 * them to and from packet and non-volatile byte forms. The per-object read and write packets come
 * from walking GetAllPresetObjects. The bulk path serializes every object into one byte image in a
 * fixed order, zero-padding so that each DSP group starts on a 128-byte page and each mix/level
 * group starts on a 64-byte half page. GetBulkEncoding slices that image into page-sized
 * programming packets aimed at either a per-preset address or a single copy address.
 * DecodeBulkData walks a read-back image in the same order and applies only objects whose trailing
 * CRC byte checks out. The objects exist only after Build has run, and the encode and decode
 * sequences must stay identical for an image to round-trip.
 */
#region Imported Namespaces

using System;
using System.Collections.Generic;
using SolteTo.Device.PresetObj;
using SolteTo.Device.Net;
#endregion

namespace SolteTo.Device.Config
{
    #region MasterPresetBlockObjects Package Class

    //
    // All preset objects of the four amplifier channels are built into this block record.
    //
    public class MasterPresetObjectsBlock : IPresetObjectsBlock
    {
        #region Read/Write Preset Object Packet Factory Methods

        /// <summary>
        /// Produces one write packet per preset object, in the order returned by
        /// GetAllPresetObjects, so a built block yields 104 packets. Each packet is made by the
        /// object itself with the argument true, and this class adds nothing to it. The fields must
        /// already be populated by Build, because calling the packet method on a null list entry
        /// throws NullReferenceException.
        /// </summary>
        public List<BaseNetPacket> GetAllPresetObjWriteBlocks()
        {
            // The result list is allocated fresh on each call, so the caller owns it and may
            // reorder or trim it without affecting later calls.
            List<BaseNetPacket> rdresult = new List<BaseNetPacket>();

            // The object list is rebuilt from the fields on every call, so an object swapped in
            // through a property setter is picked up here with no extra step.
            List<BasePresetObject> all = GetAllPresetObjects();

            foreach (BasePresetObject o in all)
            {
                // Packet order follows list order: channel 1 objects first, channel 4 last.
                rdresult.Add(o.GetPresetObjectWritePacket(true));
            }

            return rdresult;
        }

        /// <summary>
        /// Read-side counterpart of GetAllPresetObjWriteBlocks, with one read packet per object in
        /// the same order and the same count of 104.
        /// </summary>
        public List<BaseNetPacket> GetAllPresetObjReadBlocks()
        {
            List<BaseNetPacket> rdresult = new List<BaseNetPacket>();
            // As with writes, the list comes from the current fields, so it reflects any replaced
            // objects and needs Build to have run.
            List<BasePresetObject> all = GetAllPresetObjects();

            foreach (BasePresetObject o in all)
            {
                // Unlike the write packet, the read packet takes no argument; what it requests is
                // decided by each object type.
                rdresult.Add(o.GetPresetObjectReadPacket());
            }

            return rdresult;
        }

        #endregion

        #region Preset Object Array / List Getter

        //
        // Return the entire preset object list
        //
        public List<BasePresetObject> GetAllPresetObjects()
        {
            // The entries are grouped by channel, and within a channel they follow the order of
            // the second constructor argument used in Build (bass enhance first, output level
            // last), so position i matches argument i + 1. This order differs from the bulk image
            // order in GetBulkNvMemoryPages, which puts all four channels' DSP objects before any
            // mix objects. Before Build, every entry is null.
            return new List<BasePresetObject>()
            {
                _pObjAmpCh1DspBassEnhance,
                _pObjAmpCh1DspBypassCrossovers,
                _pObjAmpCh1DspCrossover1,
                _pObjAmpCh1DspCrossover2,
                _pObjAmpCh1DspDelay,
                _pObjAmpCh1DspInvert,
                _pObjAmpCh1DspVolume,
                _pObjAmpCh1DspBypassFilters,
                _pObjAmpCh1DspFilter1,
                _pObjAmpCh1DspFilter2,
                _pObjAmpCh1DspFilter3,
                _pObjAmpCh1DspFilter4,
                _pObjAmpCh1DspFilter5,
                _pObjAmpCh1DspFilter6,
                _pObjAmpCh1DspFilter7,
                _pObjAmpCh1DspFilter8,
                _pObjAmpCh1DspFilter9,
                _pObjAmpCh1DspFilter10,
                _pObjAmpCh1DspDynamics,
                _pObjAmpCh1CbMixInput1,
                _pObjAmpCh1CbMixInput2,
                _pObjAmpCh1CbMixInput3,
                _pObjAmpCh1CbMixInput4,
                _pObjAmpCh1CbMixPinkNoise,
                _pObjAmpCh1CbMixOverride,
                _pObjAmpCh1CbOutputLevel,
                _pObjAmpCh2DspBassEnhance,
                _pObjAmpCh2DspBypassCrossovers,
                _pObjAmpCh2DspCrossover1,
                _pObjAmpCh2DspCrossover2,
                _pObjAmpCh2DspDelay,
                _pObjAmpCh2DspInvert,
                _pObjAmpCh2DspVolume,
                _pObjAmpCh2DspBypassFilters,
                _pObjAmpCh2DspFilter1,
                _pObjAmpCh2DspFilter2,
                _pObjAmpCh2DspFilter3,
                _pObjAmpCh2DspFilter4,
                _pObjAmpCh2DspFilter5,
                _pObjAmpCh2DspFilter6,
                _pObjAmpCh2DspFilter7,
                _pObjAmpCh2DspFilter8,
                _pObjAmpCh2DspFilter9,
                _pObjAmpCh2DspFilter10,
                _pObjAmpCh2DspDynamics,
                _pObjAmpCh2CbMixInput1,
                _pObjAmpCh2CbMixInput2,
                _pObjAmpCh2CbMixInput3,
                _pObjAmpCh2CbMixInput4,
                _pObjAmpCh2CbMixPinkNoise,
                _pObjAmpCh2CbMixOverride,
                _pObjAmpCh2CbOutputLevel,
                _pObjAmpCh3DspBassEnhance,
                _pObjAmpCh3DspBypassCrossovers,
                _pObjAmpCh3DspCrossover1,
                _pObjAmpCh3DspCrossover2,
                _pObjAmpCh3DspDelay,
                _pObjAmpCh3DspInvert,
                _pObjAmpCh3DspVolume,
                _pObjAmpCh3DspBypassFilters,
                _pObjAmpCh3DspFilter1,
                _pObjAmpCh3DspFilter2,
                _pObjAmpCh3DspFilter3,
                _pObjAmpCh3DspFilter4,
                _pObjAmpCh3DspFilter5,
                _pObjAmpCh3DspFilter6,
                _pObjAmpCh3DspFilter7,
                _pObjAmpCh3DspFilter8,
                _pObjAmpCh3DspFilter9,
                _pObjAmpCh3DspFilter10,
                _pObjAmpCh3DspDynamics,
                _pObjAmpCh3CbMixInput1,
                _pObjAmpCh3CbMixInput2,
                _pObjAmpCh3CbMixInput3,
                _pObjAmpCh3CbMixInput4,
                _pObjAmpCh3CbMixPinkNoise,
                _pObjAmpCh3CbMixOverride,
                _pObjAmpCh3CbOutputLevel,
                _pObjAmpCh4DspBassEnhance,
                _pObjAmpCh4DspBypassCrossovers,
                _pObjAmpCh4DspCrossover1,
                _pObjAmpCh4DspCrossover2,
                _pObjAmpCh4DspDelay,
                _pObjAmpCh4DspInvert,
                _pObjAmpCh4DspVolume,
                _pObjAmpCh4DspBypassFilters,
                _pObjAmpCh4DspFilter1,
                _pObjAmpCh4DspFilter2,
                _pObjAmpCh4DspFilter3,
                _pObjAmpCh4DspFilter4,
                _pObjAmpCh4DspFilter5,
                _pObjAmpCh4DspFilter6,
                _pObjAmpCh4DspFilter7,
                _pObjAmpCh4DspFilter8,
                _pObjAmpCh4DspFilter9,
                _pObjAmpCh4DspFilter10,
                _pObjAmpCh4DspDynamics,
                _pObjAmpCh4CbMixInput1,
                _pObjAmpCh4CbMixInput2,
                _pObjAmpCh4CbMixInput3,
                _pObjAmpCh4CbMixInput4,
                _pObjAmpCh4CbMixPinkNoise,
                _pObjAmpCh4CbMixOverride,
                _pObjAmpCh4CbOutputLevel
            };
        }

        /// <summary>
        /// Finds the object whose PresetObjectNumber equals id by a linear scan and returns the
        /// first match in list order. It returns null when no object carries that number, for
        /// example an id of 0 if no object uses it.
        /// </summary>
        public BasePresetObject GetPresetObject(ushort id)
        {
            List<BasePresetObject> all = GetAllPresetObjects();

            // A new 104-entry list is built on each call, so every lookup costs a full rebuild
            // plus a scan. Before Build, the first entry is null and the number check throws
            // NullReferenceException.
            for (int i = 0; i < all.Count; i++)
            {
                // The comparison uses each object's own number, not its list position. A
                // replacement object set through a property is therefore found by whatever number
                // it carries, and if two objects share a number the earlier one in list order
                // wins.
                if (all[i].PresetObjectNumber == id)
                {
                    return all[i];
                }
            }

            return null;
        }

        #endregion

        #region Bulk Write Functional Block

        /// <summary>
        /// Rounds a byte index up to the next multiple of the 128-byte page and leaves an already
        /// aligned index unchanged: 70 becomes 128, 128 stays 128 and 0 stays 0. DecodeBulkData
        /// uses it to skip the zero padding that AddNvPagePadding inserts on the encode side.
        /// </summary>
        private int AdvanceIndexToPage(int address)
        {
            // The remainder test matches the one in AddNvPagePadding, which keeps the decoder's
            // skip exactly equal to the encoder's padding. The loop advances one byte at a time,
            // so it runs at most 127 times for a non-negative index.
            while ((address % PRESET_OBJECTS_NV_PAGE_SIZE) > 0)
            {
                address++;
            }

            return address;
        }

        /// <summary>
        /// Half-page variant with a 64-byte boundary (the page size divided by two): 30 becomes 64,
        /// 70 becomes 128, and 64 stays 64. It mirrors AddNvHalfPagePadding for the mix and
        /// output-level groups.
        /// </summary>
        private int AdvanceIndexToHalfPage(int address)
        {
            while ((address % (PRESET_OBJECTS_NV_PAGE_SIZE / 2)) > 0)
            {
                address++;
            }

            return address;
        }


        /// <summary>
        /// Turns the serialized preset image into programming packets, one per 128-byte page. With
        /// isWrite set, each packet carries one page of data; otherwise each packet only requests a
        /// page back, and the image is still built, solely to learn how many pages to ask for.
        /// atRealImageLoc picks the start address: this preset's slot in the real image area, or
        /// the single copy area.
        /// </summary>
        public BaseNetPacket[] GetBulkEncoding(bool isWrite, bool atRealImageLoc)
        {
            // Serializing touches every object, so Build must have run. The image length here,
            // 3328 bytes when every group fits its page or half page, fixes the packet count.
            List<byte> allBulkData = new List<byte>();
            this.GetBulkNvMemoryPages(allBulkData);
            List<BaseNetPacket> result = new List<BaseNetPacket>();

            uint calculatedStartAddress;

            // Address arithmetic runs in int and is cast to uint once, so _presetNumber is
            // multiplied before any narrowing.
            if (atRealImageLoc)
            {
                // Each preset owns a slot of FIRMWARE_PRESETOBJ_NV_SIZE bytes after the real
                // start. Preset 0 starts at 8192, preset 1 at 11520 and preset 2 at 14848.
                calculatedStartAddress = (uint)(FIRMWARE_EEPROM_REAL_START_LOC + (_presetNumber * FIRMWARE_PRESETOBJ_NV_SIZE));
            }
            else
            {
                // The copy location ignores _presetNumber, so every preset encoded this way
                // targets the same start address, 28160.
                calculatedStartAddress = FIRMWARE_EEPROM_COPY_START_LOC;
            }

            // Read position within the image. It advances by exactly one page per packet in both
            // branches, which keeps it in step with the address.
            int index = 0;

            // The packet count is the image length divided by 128, rounded up in the read branch;
            // a 3328-byte image gives 26 packets.
            while (index < allBulkData.Count)
            {
                if (isWrite)
                {
                    // A full page is copied on every pass, so the write branch requires the image
                    // length to be a whole number of pages. GetBulkNvMemoryPages ends on a
                    // half-page boundary, which is a page boundary when the half-page groups fill
                    // an even number of half pages, as they do when each of the four fits in one.
                    byte[] chunk = new byte[PRESET_OBJECTS_NV_PAGE_SIZE];

                    for (int i = 0; i < chunk.Length; i++)
                    {
                        // index is advanced inside the copy, so after this loop it already points
                        // at the first byte of the next page.
                        chunk[i] = allBulkData[index++];
                    }

                    // Each page becomes its own packet and pages are never merged, so a full
                    // 3328-byte image goes out as 26 separate writes.
                    NetPacketFcmd fw = new NetPacketFcmd();
                    // Command code 53 is used for page writes and 18 for page reads below. The
                    // packet receives these values unchanged.
                    fw.ProgrammingCommand = 53;
                    fw.StartAddress = calculatedStartAddress;
                    fw.Data = chunk;
                    // Both flags are set on every write packet. ForceWait is also set on reads,
                    // while WriteRenewSeize appears only on writes.
                    fw.ForceWait = true;
                    fw.WriteRenewSeize = true;

                    result.Add(fw);
                }
                else
                {
                    // A read needs no payload, so the index only advances by one page, keeping the
                    // loop count identical to the write case.
                    index += PRESET_OBJECTS_NV_PAGE_SIZE;
                    NetPacketFcmd fw = new NetPacketFcmd();
                    // Apart from the command code, the read packet differs from the write packet
                    // by carrying a length instead of data.
                    fw.ProgrammingCommand = 18;
                    fw.StartAddress = calculatedStartAddress;
                    // Each read asks for exactly one page, matching the 128-byte address step, so
                    // the replies concatenated in order reproduce the layout DecodeBulkData walks.
                    fw.ReadLength = PRESET_OBJECTS_NV_PAGE_SIZE;
                    fw.ForceWait = true;
                    result.Add(fw);
                }

                // The address step is the literal 128, equal to PRESET_OBJECTS_NV_PAGE_SIZE;
                // changing the constant alone would put this step and the chunk length out of
                // agreement. Starting at 28160, the 26 packets address 28160, 28288 and so on up
                // to 31360.
                calculatedStartAddress += 128;
            }

            // Packets are returned in ascending address order, the same order as the bytes in the
            // image.
            return result.ToArray();
        }


        /// <summary>
        /// Appends zero bytes until the image length is a multiple of 128, so the next group starts
        /// on a fresh page. A length already on a boundary gets no padding: 200 bytes grow to 256,
        /// but 256 stays 256.
        /// </summary>
        private void AddNvPagePadding(List<byte> bulkData)
        {
            while ((bulkData.Count % PRESET_OBJECTS_NV_PAGE_SIZE) > 0)
            {
                bulkData.Add((byte)0);
            }
        }

        /// <summary>
        /// Same padding to a 64-byte boundary: 100 bytes grow to 128, 130 grow to 192, and 128
        /// stays 128.
        /// </summary>
        private void AddNvHalfPagePadding(List<byte> bulkData)
        {
            while ((bulkData.Count % (PRESET_OBJECTS_NV_PAGE_SIZE / 2)) > 0)
            {
                bulkData.Add((byte)0);
            }
        }

        /// <summary>
        /// Appends the whole preset image to bulkData in stored order, not in GetAllPresetObjects
        /// order. First come six page-aligned DSP groups for each channel in turn, then one
        /// half-page-aligned group of seven mix and output-level objects per channel. The list is
        /// appended to rather than cleared, and the padding uses its total count, so it must be
        /// empty on entry for groups to land on page boundaries. When every group fits its slot,
        /// the result is 24 pages plus 4 half pages, 3328 bytes, equal to
        /// FIRMWARE_PRESETOBJ_NV_SIZE.
        /// </summary>
        public void GetBulkNvMemoryPages(List<byte> bulkData)
        {
            // Begin Preset Bypass Block - Refer to the structure in the firmware code for precise blocking
            bulkData.AddRange(_pObjAmpCh1DspBypassCrossovers.GetPresetObjectWriteRawData());
            // Crossover 1 shares the first page with the crossover bypass object. Each object's
            // byte count comes from its own raw write data.
            bulkData.AddRange(_pObjAmpCh1DspCrossover1.GetPresetObjectWriteRawData());
            // If this pair is shorter than a page, the rest is zero-filled. If it were longer, the
            // padding would run to the following boundary and every later group would shift by a
            // page; DecodeBulkData follows that only because it skips padding the same way.
            AddNvPagePadding(bulkData);
            // Second page: crossover 2, delay and invert.
            bulkData.AddRange(_pObjAmpCh1DspCrossover2.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh1DspDelay.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh1DspInvert.GetPresetObjectWriteRawData());
            AddNvPagePadding(bulkData);
            // The third page holds the filter bypass object with filters 1 to 4, and the fourth
            // holds filters 5 to 8.
            bulkData.AddRange(_pObjAmpCh1DspBypassFilters.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh1DspFilter1.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh1DspFilter2.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh1DspFilter3.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh1DspFilter4.GetPresetObjectWriteRawData());
            AddNvPagePadding(bulkData);
            bulkData.AddRange(_pObjAmpCh1DspFilter5.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh1DspFilter6.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh1DspFilter7.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh1DspFilter8.GetPresetObjectWriteRawData());
            AddNvPagePadding(bulkData);
            // The fifth page puts filters 9 and 10 together with volume and bass enhance, which
            // sit much earlier in GetAllPresetObjects.
            bulkData.AddRange(_pObjAmpCh1DspFilter9.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh1DspFilter10.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh1DspVolume.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh1DspBassEnhance.GetPresetObjectWriteRawData());
            AddNvPagePadding(bulkData);
            // Dynamics gets a page of its own, closing channel 1's six-page block.
            bulkData.AddRange(_pObjAmpCh1DspDynamics.GetPresetObjectWriteRawData());
            AddNvPagePadding(bulkData);
            // Channels 2 to 4 repeat the same six-page pattern. When each group fits its page,
            // channel n's DSP block begins at byte (n - 1) * 768, so channel 2 starts at 768.
            bulkData.AddRange(_pObjAmpCh2DspBypassCrossovers.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh2DspCrossover1.GetPresetObjectWriteRawData());
            AddNvPagePadding(bulkData);
            bulkData.AddRange(_pObjAmpCh2DspCrossover2.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh2DspDelay.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh2DspInvert.GetPresetObjectWriteRawData());
            AddNvPagePadding(bulkData);
            bulkData.AddRange(_pObjAmpCh2DspBypassFilters.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh2DspFilter1.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh2DspFilter2.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh2DspFilter3.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh2DspFilter4.GetPresetObjectWriteRawData());
            AddNvPagePadding(bulkData);
            bulkData.AddRange(_pObjAmpCh2DspFilter5.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh2DspFilter6.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh2DspFilter7.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh2DspFilter8.GetPresetObjectWriteRawData());
            AddNvPagePadding(bulkData);
            bulkData.AddRange(_pObjAmpCh2DspFilter9.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh2DspFilter10.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh2DspVolume.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh2DspBassEnhance.GetPresetObjectWriteRawData());
            AddNvPagePadding(bulkData);
            bulkData.AddRange(_pObjAmpCh2DspDynamics.GetPresetObjectWriteRawData());
            AddNvPagePadding(bulkData);
            bulkData.AddRange(_pObjAmpCh3DspBypassCrossovers.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh3DspCrossover1.GetPresetObjectWriteRawData());
            AddNvPagePadding(bulkData);
            bulkData.AddRange(_pObjAmpCh3DspCrossover2.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh3DspDelay.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh3DspInvert.GetPresetObjectWriteRawData());
            AddNvPagePadding(bulkData);
            bulkData.AddRange(_pObjAmpCh3DspBypassFilters.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh3DspFilter1.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh3DspFilter2.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh3DspFilter3.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh3DspFilter4.GetPresetObjectWriteRawData());
            AddNvPagePadding(bulkData);
            bulkData.AddRange(_pObjAmpCh3DspFilter5.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh3DspFilter6.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh3DspFilter7.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh3DspFilter8.GetPresetObjectWriteRawData());
            AddNvPagePadding(bulkData);
            bulkData.AddRange(_pObjAmpCh3DspFilter9.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh3DspFilter10.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh3DspVolume.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh3DspBassEnhance.GetPresetObjectWriteRawData());
            AddNvPagePadding(bulkData);
            bulkData.AddRange(_pObjAmpCh3DspDynamics.GetPresetObjectWriteRawData());
            AddNvPagePadding(bulkData);
            bulkData.AddRange(_pObjAmpCh4DspBypassCrossovers.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh4DspCrossover1.GetPresetObjectWriteRawData());
            AddNvPagePadding(bulkData);
            bulkData.AddRange(_pObjAmpCh4DspCrossover2.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh4DspDelay.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh4DspInvert.GetPresetObjectWriteRawData());
            AddNvPagePadding(bulkData);
            bulkData.AddRange(_pObjAmpCh4DspBypassFilters.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh4DspFilter1.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh4DspFilter2.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh4DspFilter3.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh4DspFilter4.GetPresetObjectWriteRawData());
            AddNvPagePadding(bulkData);
            bulkData.AddRange(_pObjAmpCh4DspFilter5.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh4DspFilter6.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh4DspFilter7.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh4DspFilter8.GetPresetObjectWriteRawData());
            AddNvPagePadding(bulkData);
            bulkData.AddRange(_pObjAmpCh4DspFilter9.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh4DspFilter10.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh4DspVolume.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh4DspBassEnhance.GetPresetObjectWriteRawData());
            AddNvPagePadding(bulkData);
            bulkData.AddRange(_pObjAmpCh4DspDynamics.GetPresetObjectWriteRawData());
            AddNvPagePadding(bulkData);
            // After the four DSP blocks (byte 3072 in the fitting case) come the four mix inputs,
            // pink noise, override and output level, seven objects per channel.
            bulkData.AddRange(_pObjAmpCh1CbMixInput1.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh1CbMixInput2.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh1CbMixInput3.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh1CbMixInput4.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh1CbMixPinkNoise.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh1CbMixOverride.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh1CbOutputLevel.GetPresetObjectWriteRawData());
            // These groups align to 64-byte half pages instead of full pages, so two channels
            // share each page; channel 2's group starts at 3136 in the fitting case.
            AddNvHalfPagePadding(bulkData);
            bulkData.AddRange(_pObjAmpCh2CbMixInput1.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh2CbMixInput2.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh2CbMixInput3.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh2CbMixInput4.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh2CbMixPinkNoise.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh2CbMixOverride.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh2CbOutputLevel.GetPresetObjectWriteRawData());
            AddNvHalfPagePadding(bulkData);
            bulkData.AddRange(_pObjAmpCh3CbMixInput1.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh3CbMixInput2.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh3CbMixInput3.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh3CbMixInput4.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh3CbMixPinkNoise.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh3CbMixOverride.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh3CbOutputLevel.GetPresetObjectWriteRawData());
            AddNvHalfPagePadding(bulkData);
            bulkData.AddRange(_pObjAmpCh4CbMixInput1.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh4CbMixInput2.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh4CbMixInput3.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh4CbMixInput4.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh4CbMixPinkNoise.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh4CbMixOverride.GetPresetObjectWriteRawData());
            bulkData.AddRange(_pObjAmpCh4CbOutputLevel.GetPresetObjectWriteRawData());
            // The final half-page pad leaves the image a whole number of half pages; with four
            // groups after 3072 bytes it ends at 3328.
            AddNvHalfPagePadding(bulkData);
        }



        /// <summary>
        /// Applies a read-back image to the objects, starting at bs[offset] and walking exactly the
        /// order and padding of GetBulkNvMemoryPages. It returns true when at least one object
        /// accepted new data, and false when none did, including when every checksum fails. The
        /// page skips are computed on the absolute index, so they match the encoder's padding only
        /// when offset is a multiple of 128, such as 0. bs must hold the whole image from offset
        /// on, or array access throws IndexOutOfRangeException.
        /// </summary>
        public bool DecodeBulkData(byte[] bs, int offset)
        {
            int index = offset;
            // Counts only objects whose AttemptToSet returned true; objects with a bad checksum or
            // no accepted change leave it unchanged.
            int changes = 0;

            // Each call returns the index just past the object whether or not it was applied, so a
            // corrupt object does not shift the rest of the walk.
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh1DspBypassCrossovers, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh1DspCrossover1, ref changes);
            // Skips the zero padding after the first group. Dropping or reordering any of these
            // calls would make later objects read from the wrong offsets.
            index = AdvanceIndexToPage(index);

            // Second page: crossover 2, delay and invert, in the encoder's order.
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh1DspCrossover2, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh1DspDelay, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh1DspInvert, ref changes);
            index = AdvanceIndexToPage(index);

            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh1DspBypassFilters, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh1DspFilter1, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh1DspFilter2, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh1DspFilter3, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh1DspFilter4, ref changes);
            index = AdvanceIndexToPage(index);

            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh1DspFilter5, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh1DspFilter6, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh1DspFilter7, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh1DspFilter8, ref changes);
            index = AdvanceIndexToPage(index);

            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh1DspFilter9, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh1DspFilter10, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh1DspVolume, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh1DspBassEnhance, ref changes);
            index = AdvanceIndexToPage(index);

            // Dynamics occupies its own page, as on the encode side, and the skip after it lands
            // on the next channel's block.
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh1DspDynamics, ref changes);
            index = AdvanceIndexToPage(index);

            // Channels 2 to 4 follow the same six-page sequence as channel 1.
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh2DspBypassCrossovers, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh2DspCrossover1, ref changes);
            index = AdvanceIndexToPage(index);

            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh2DspCrossover2, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh2DspDelay, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh2DspInvert, ref changes);
            index = AdvanceIndexToPage(index);

            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh2DspBypassFilters, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh2DspFilter1, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh2DspFilter2, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh2DspFilter3, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh2DspFilter4, ref changes);
            index = AdvanceIndexToPage(index);

            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh2DspFilter5, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh2DspFilter6, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh2DspFilter7, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh2DspFilter8, ref changes);
            index = AdvanceIndexToPage(index);

            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh2DspFilter9, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh2DspFilter10, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh2DspVolume, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh2DspBassEnhance, ref changes);
            index = AdvanceIndexToPage(index);

            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh2DspDynamics, ref changes);
            index = AdvanceIndexToPage(index);

            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh3DspBypassCrossovers, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh3DspCrossover1, ref changes);
            index = AdvanceIndexToPage(index);

            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh3DspCrossover2, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh3DspDelay, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh3DspInvert, ref changes);
            index = AdvanceIndexToPage(index);

            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh3DspBypassFilters, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh3DspFilter1, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh3DspFilter2, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh3DspFilter3, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh3DspFilter4, ref changes);
            index = AdvanceIndexToPage(index);

            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh3DspFilter5, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh3DspFilter6, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh3DspFilter7, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh3DspFilter8, ref changes);
            index = AdvanceIndexToPage(index);

            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh3DspFilter9, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh3DspFilter10, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh3DspVolume, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh3DspBassEnhance, ref changes);
            index = AdvanceIndexToPage(index);

            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh3DspDynamics, ref changes);
            index = AdvanceIndexToPage(index);

            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh4DspBypassCrossovers, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh4DspCrossover1, ref changes);
            index = AdvanceIndexToPage(index);

            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh4DspCrossover2, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh4DspDelay, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh4DspInvert, ref changes);
            index = AdvanceIndexToPage(index);

            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh4DspBypassFilters, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh4DspFilter1, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh4DspFilter2, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh4DspFilter3, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh4DspFilter4, ref changes);
            index = AdvanceIndexToPage(index);

            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh4DspFilter5, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh4DspFilter6, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh4DspFilter7, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh4DspFilter8, ref changes);
            index = AdvanceIndexToPage(index);

            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh4DspFilter9, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh4DspFilter10, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh4DspVolume, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh4DspBassEnhance, ref changes);
            index = AdvanceIndexToPage(index);

            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh4DspDynamics, ref changes);
            index = AdvanceIndexToPage(index);

            // The mix and output-level groups start after the four DSP blocks, 3072 bytes past
            // offset when every DSP group fits its page.
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh1CbMixInput1, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh1CbMixInput2, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh1CbMixInput3, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh1CbMixInput4, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh1CbMixPinkNoise, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh1CbMixOverride, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh1CbOutputLevel, ref changes);
            // This is a half-page skip, matching AddNvHalfPagePadding rather than the full-page
            // padding used for DSP groups.
            index = AdvanceIndexToHalfPage(index);

            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh2CbMixInput1, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh2CbMixInput2, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh2CbMixInput3, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh2CbMixInput4, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh2CbMixPinkNoise, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh2CbMixOverride, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh2CbOutputLevel, ref changes);
            index = AdvanceIndexToHalfPage(index);

            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh3CbMixInput1, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh3CbMixInput2, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh3CbMixInput3, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh3CbMixInput4, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh3CbMixPinkNoise, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh3CbMixOverride, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh3CbOutputLevel, ref changes);
            index = AdvanceIndexToHalfPage(index);

            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh4CbMixInput1, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh4CbMixInput2, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh4CbMixInput3, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh4CbMixInput4, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh4CbMixPinkNoise, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh4CbMixOverride, ref changes);
            index = ProcessIncomingPresetObject(bs, index, _pObjAmpCh4CbOutputLevel, ref changes);
            // The final skip leaves index at the image end, but that value is not returned; the
            // caller gets only the change flag.
            index = AdvanceIndexToHalfPage(index);

            // Any nonzero count yields true, however many objects changed.
            if (changes > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks and applies one object. It takes the object's NV byte length n from startIndex,
        /// runs the CRC over the first n - 1 bytes and compares the result with the last byte. On a
        /// match, AttemptToSet receives the array and startIndex, and changedCount rises by one if
        /// it reports a change. For n of at least 1 the result is startIndex + n in both outcomes.
        /// n comes from GetPresetObjectNvStoreByteLength, which must equal the length of
        /// GetPresetObjectWriteRawData for decode to line up with encode.
        /// </summary>
        private int ProcessIncomingPresetObject(byte[] bs, int startIndex, BasePresetObject pObj, ref int changedCount)
        {
            int byteLength = pObj.GetPresetObjectNvStoreByteLength();
            // Start, update and end form one CRC computation, and the end step must run before the
            // comparison.
            byte checksum = Crc8.StartCrc8Type1();

            int idx = startIndex;

            // For a 10-byte record, this covers bytes startIndex to startIndex + 8, and the
            // checksum is read from startIndex + 9.
            for (int i = 0; i < byteLength - 1; i++)
            {
                checksum = Crc8.UpdateCrc8Type1(checksum, bs[idx++]);
            }

            checksum = Crc8.EndCrc8Type1(checksum);
            // The stored checksum is the record's last byte, and reading it moves idx to the first
            // byte after the object.
            byte compChecksum = bs[idx++];

            if (checksum != compChecksum)
            {
                // On a mismatch the object keeps its current values, nothing is counted, and
                // decoding continues at the next record.
                return idx;
            }

            // Only a verified record reaches AttemptToSet, which starts at the record's first byte
            // rather than at the checksum.
            if (pObj.AttemptToSet(bs, startIndex))
            {
                changedCount++;
            }

            // Returning idx lets DecodeBulkData chain calls without knowing any object's size.
            return idx;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Each property exposes its backing field directly, with no null check or notification. An
        /// object assigned here is the one every list, packet and bulk method uses from then on,
        /// and its PresetObjectNumber is what GetPresetObject matches.
        /// </summary>
        public PresetObjDspBassEnhance PObjAmpCh1DspBassEnhance { get { return _pObjAmpCh1DspBassEnhance; } set { _pObjAmpCh1DspBassEnhance = value; } }
        public PresetObjDspBoolean PObjAmpCh1DspBypassCrossovers { get { return _pObjAmpCh1DspBypassCrossovers; } set { _pObjAmpCh1DspBypassCrossovers = value; } }
        public PresetObjDspAdvCrossover PObjAmpCh1DspCrossover1 { get { return _pObjAmpCh1DspCrossover1; } set { _pObjAmpCh1DspCrossover1 = value; } }
        public PresetObjDspAdvCrossover PObjAmpCh1DspCrossover2 { get { return _pObjAmpCh1DspCrossover2; } set { _pObjAmpCh1DspCrossover2 = value; } }
        public PresetObjDspDelay PObjAmpCh1DspDelay { get { return _pObjAmpCh1DspDelay; } set { _pObjAmpCh1DspDelay = value; } }
        public PresetObjDspInvert PObjAmpCh1DspInvert { get { return _pObjAmpCh1DspInvert; } set { _pObjAmpCh1DspInvert = value; } }
        public PresetObjDspVolume PObjAmpCh1DspVolume { get { return _pObjAmpCh1DspVolume; } set { _pObjAmpCh1DspVolume = value; } }
        public PresetObjDspBoolean PObjAmpCh1DspBypassFilters { get { return _pObjAmpCh1DspBypassFilters; } set { _pObjAmpCh1DspBypassFilters = value; } }
        public PresetObjDspFilter PObjAmpCh1DspFilter1 { get { return _pObjAmpCh1DspFilter1; } set { _pObjAmpCh1DspFilter1 = value; } }
        public PresetObjDspFilter PObjAmpCh1DspFilter2 { get { return _pObjAmpCh1DspFilter2; } set { _pObjAmpCh1DspFilter2 = value; } }
        public PresetObjDspFilter PObjAmpCh1DspFilter3 { get { return _pObjAmpCh1DspFilter3; } set { _pObjAmpCh1DspFilter3 = value; } }
        public PresetObjDspFilter PObjAmpCh1DspFilter4 { get { return _pObjAmpCh1DspFilter4; } set { _pObjAmpCh1DspFilter4 = value; } }
        public PresetObjDspFilter PObjAmpCh1DspFilter5 { get { return _pObjAmpCh1DspFilter5; } set { _pObjAmpCh1DspFilter5 = value; } }
        public PresetObjDspFilter PObjAmpCh1DspFilter6 { get { return _pObjAmpCh1DspFilter6; } set { _pObjAmpCh1DspFilter6 = value; } }
        public PresetObjDspFilter PObjAmpCh1DspFilter7 { get { return _pObjAmpCh1DspFilter7; } set { _pObjAmpCh1DspFilter7 = value; } }
        public PresetObjDspFilter PObjAmpCh1DspFilter8 { get { return _pObjAmpCh1DspFilter8; } set { _pObjAmpCh1DspFilter8 = value; } }
        public PresetObjDspFilter PObjAmpCh1DspFilter9 { get { return _pObjAmpCh1DspFilter9; } set { _pObjAmpCh1DspFilter9 = value; } }
        public PresetObjDspFilter PObjAmpCh1DspFilter10 { get { return _pObjAmpCh1DspFilter10; } set { _pObjAmpCh1DspFilter10 = value; } }
        public PresetObjDspDynamics PObjAmpCh1DspDynamics { get { return _pObjAmpCh1DspDynamics; } set { _pObjAmpCh1DspDynamics = value; } }
        public PresetObjDspVolumeLut PObjAmpCh1CbMixInput1 { get { return _pObjAmpCh1CbMixInput1; } set { _pObjAmpCh1CbMixInput1 = value; } }
        public PresetObjDspVolumeLut PObjAmpCh1CbMixInput2 { get { return _pObjAmpCh1CbMixInput2; } set { _pObjAmpCh1CbMixInput2 = value; } }
        public PresetObjDspVolumeLut PObjAmpCh1CbMixInput3 { get { return _pObjAmpCh1CbMixInput3; } set { _pObjAmpCh1CbMixInput3 = value; } }
        public PresetObjDspVolumeLut PObjAmpCh1CbMixInput4 { get { return _pObjAmpCh1CbMixInput4; } set { _pObjAmpCh1CbMixInput4 = value; } }
        public PresetObjDspVolumeLut PObjAmpCh1CbMixPinkNoise { get { return _pObjAmpCh1CbMixPinkNoise; } set { _pObjAmpCh1CbMixPinkNoise = value; } }
        public PresetObjDspVolumeLut PObjAmpCh1CbMixOverride { get { return _pObjAmpCh1CbMixOverride; } set { _pObjAmpCh1CbMixOverride = value; } }
        public PresetObjDspVolumeLut PObjAmpCh1CbOutputLevel { get { return _pObjAmpCh1CbOutputLevel; } set { _pObjAmpCh1CbOutputLevel = value; } }
        /// <summary>
        /// The channel 2 to 4 accessors repeat channel 1's set, with the same object types in the
        /// same order.
        /// </summary>
        public PresetObjDspBassEnhance PObjAmpCh2DspBassEnhance { get { return _pObjAmpCh2DspBassEnhance; } set { _pObjAmpCh2DspBassEnhance = value; } }
        public PresetObjDspBoolean PObjAmpCh2DspBypassCrossovers { get { return _pObjAmpCh2DspBypassCrossovers; } set { _pObjAmpCh2DspBypassCrossovers = value; } }
        public PresetObjDspAdvCrossover PObjAmpCh2DspCrossover1 { get { return _pObjAmpCh2DspCrossover1; } set { _pObjAmpCh2DspCrossover1 = value; } }
        public PresetObjDspAdvCrossover PObjAmpCh2DspCrossover2 { get { return _pObjAmpCh2DspCrossover2; } set { _pObjAmpCh2DspCrossover2 = value; } }
        public PresetObjDspDelay PObjAmpCh2DspDelay { get { return _pObjAmpCh2DspDelay; } set { _pObjAmpCh2DspDelay = value; } }
        public PresetObjDspInvert PObjAmpCh2DspInvert { get { return _pObjAmpCh2DspInvert; } set { _pObjAmpCh2DspInvert = value; } }
        public PresetObjDspVolume PObjAmpCh2DspVolume { get { return _pObjAmpCh2DspVolume; } set { _pObjAmpCh2DspVolume = value; } }
        public PresetObjDspBoolean PObjAmpCh2DspBypassFilters { get { return _pObjAmpCh2DspBypassFilters; } set { _pObjAmpCh2DspBypassFilters = value; } }
        public PresetObjDspFilter PObjAmpCh2DspFilter1 { get { return _pObjAmpCh2DspFilter1; } set { _pObjAmpCh2DspFilter1 = value; } }
        public PresetObjDspFilter PObjAmpCh2DspFilter2 { get { return _pObjAmpCh2DspFilter2; } set { _pObjAmpCh2DspFilter2 = value; } }
        public PresetObjDspFilter PObjAmpCh2DspFilter3 { get { return _pObjAmpCh2DspFilter3; } set { _pObjAmpCh2DspFilter3 = value; } }
        public PresetObjDspFilter PObjAmpCh2DspFilter4 { get { return _pObjAmpCh2DspFilter4; } set { _pObjAmpCh2DspFilter4 = value; } }
        public PresetObjDspFilter PObjAmpCh2DspFilter5 { get { return _pObjAmpCh2DspFilter5; } set { _pObjAmpCh2DspFilter5 = value; } }
        public PresetObjDspFilter PObjAmpCh2DspFilter6 { get { return _pObjAmpCh2DspFilter6; } set { _pObjAmpCh2DspFilter6 = value; } }
        public PresetObjDspFilter PObjAmpCh2DspFilter7 { get { return _pObjAmpCh2DspFilter7; } set { _pObjAmpCh2DspFilter7 = value; } }
        public PresetObjDspFilter PObjAmpCh2DspFilter8 { get { return _pObjAmpCh2DspFilter8; } set { _pObjAmpCh2DspFilter8 = value; } }
        public PresetObjDspFilter PObjAmpCh2DspFilter9 { get { return _pObjAmpCh2DspFilter9; } set { _pObjAmpCh2DspFilter9 = value; } }
        public PresetObjDspFilter PObjAmpCh2DspFilter10 { get { return _pObjAmpCh2DspFilter10; } set { _pObjAmpCh2DspFilter10 = value; } }
        public PresetObjDspDynamics PObjAmpCh2DspDynamics { get { return _pObjAmpCh2DspDynamics; } set { _pObjAmpCh2DspDynamics = value; } }
        public PresetObjDspVolumeLut PObjAmpCh2CbMixInput1 { get { return _pObjAmpCh2CbMixInput1; } set { _pObjAmpCh2CbMixInput1 = value; } }
        public PresetObjDspVolumeLut PObjAmpCh2CbMixInput2 { get { return _pObjAmpCh2CbMixInput2; } set { _pObjAmpCh2CbMixInput2 = value; } }
        public PresetObjDspVolumeLut PObjAmpCh2CbMixInput3 { get { return _pObjAmpCh2CbMixInput3; } set { _pObjAmpCh2CbMixInput3 = value; } }
        public PresetObjDspVolumeLut PObjAmpCh2CbMixInput4 { get { return _pObjAmpCh2CbMixInput4; } set { _pObjAmpCh2CbMixInput4 = value; } }
        public PresetObjDspVolumeLut PObjAmpCh2CbMixPinkNoise { get { return _pObjAmpCh2CbMixPinkNoise; } set { _pObjAmpCh2CbMixPinkNoise = value; } }
        public PresetObjDspVolumeLut PObjAmpCh2CbMixOverride { get { return _pObjAmpCh2CbMixOverride; } set { _pObjAmpCh2CbMixOverride = value; } }
        public PresetObjDspVolumeLut PObjAmpCh2CbOutputLevel { get { return _pObjAmpCh2CbOutputLevel; } set { _pObjAmpCh2CbOutputLevel = value; } }
        public PresetObjDspBassEnhance PObjAmpCh3DspBassEnhance { get { return _pObjAmpCh3DspBassEnhance; } set { _pObjAmpCh3DspBassEnhance = value; } }
        public PresetObjDspBoolean PObjAmpCh3DspBypassCrossovers { get { return _pObjAmpCh3DspBypassCrossovers; } set { _pObjAmpCh3DspBypassCrossovers = value; } }
        public PresetObjDspAdvCrossover PObjAmpCh3DspCrossover1 { get { return _pObjAmpCh3DspCrossover1; } set { _pObjAmpCh3DspCrossover1 = value; } }
        public PresetObjDspAdvCrossover PObjAmpCh3DspCrossover2 { get { return _pObjAmpCh3DspCrossover2; } set { _pObjAmpCh3DspCrossover2 = value; } }
        public PresetObjDspDelay PObjAmpCh3DspDelay { get { return _pObjAmpCh3DspDelay; } set { _pObjAmpCh3DspDelay = value; } }
        public PresetObjDspInvert PObjAmpCh3DspInvert { get { return _pObjAmpCh3DspInvert; } set { _pObjAmpCh3DspInvert = value; } }
        public PresetObjDspVolume PObjAmpCh3DspVolume { get { return _pObjAmpCh3DspVolume; } set { _pObjAmpCh3DspVolume = value; } }
        public PresetObjDspBoolean PObjAmpCh3DspBypassFilters { get { return _pObjAmpCh3DspBypassFilters; } set { _pObjAmpCh3DspBypassFilters = value; } }
        public PresetObjDspFilter PObjAmpCh3DspFilter1 { get { return _pObjAmpCh3DspFilter1; } set { _pObjAmpCh3DspFilter1 = value; } }
        public PresetObjDspFilter PObjAmpCh3DspFilter2 { get { return _pObjAmpCh3DspFilter2; } set { _pObjAmpCh3DspFilter2 = value; } }
        public PresetObjDspFilter PObjAmpCh3DspFilter3 { get { return _pObjAmpCh3DspFilter3; } set { _pObjAmpCh3DspFilter3 = value; } }
        public PresetObjDspFilter PObjAmpCh3DspFilter4 { get { return _pObjAmpCh3DspFilter4; } set { _pObjAmpCh3DspFilter4 = value; } }
        public PresetObjDspFilter PObjAmpCh3DspFilter5 { get { return _pObjAmpCh3DspFilter5; } set { _pObjAmpCh3DspFilter5 = value; } }
        public PresetObjDspFilter PObjAmpCh3DspFilter6 { get { return _pObjAmpCh3DspFilter6; } set { _pObjAmpCh3DspFilter6 = value; } }
        public PresetObjDspFilter PObjAmpCh3DspFilter7 { get { return _pObjAmpCh3DspFilter7; } set { _pObjAmpCh3DspFilter7 = value; } }
        public PresetObjDspFilter PObjAmpCh3DspFilter8 { get { return _pObjAmpCh3DspFilter8; } set { _pObjAmpCh3DspFilter8 = value; } }
        public PresetObjDspFilter PObjAmpCh3DspFilter9 { get { return _pObjAmpCh3DspFilter9; } set { _pObjAmpCh3DspFilter9 = value; } }
        public PresetObjDspFilter PObjAmpCh3DspFilter10 { get { return _pObjAmpCh3DspFilter10; } set { _pObjAmpCh3DspFilter10 = value; } }
        public PresetObjDspDynamics PObjAmpCh3DspDynamics { get { return _pObjAmpCh3DspDynamics; } set { _pObjAmpCh3DspDynamics = value; } }
        public PresetObjDspVolumeLut PObjAmpCh3CbMixInput1 { get { return _pObjAmpCh3CbMixInput1; } set { _pObjAmpCh3CbMixInput1 = value; } }
        public PresetObjDspVolumeLut PObjAmpCh3CbMixInput2 { get { return _pObjAmpCh3CbMixInput2; } set { _pObjAmpCh3CbMixInput2 = value; } }
        public PresetObjDspVolumeLut PObjAmpCh3CbMixInput3 { get { return _pObjAmpCh3CbMixInput3; } set { _pObjAmpCh3CbMixInput3 = value; } }
        public PresetObjDspVolumeLut PObjAmpCh3CbMixInput4 { get { return _pObjAmpCh3CbMixInput4; } set { _pObjAmpCh3CbMixInput4 = value; } }
        public PresetObjDspVolumeLut PObjAmpCh3CbMixPinkNoise { get { return _pObjAmpCh3CbMixPinkNoise; } set { _pObjAmpCh3CbMixPinkNoise = value; } }
        public PresetObjDspVolumeLut PObjAmpCh3CbMixOverride { get { return _pObjAmpCh3CbMixOverride; } set { _pObjAmpCh3CbMixOverride = value; } }
        public PresetObjDspVolumeLut PObjAmpCh3CbOutputLevel { get { return _pObjAmpCh3CbOutputLevel; } set { _pObjAmpCh3CbOutputLevel = value; } }
        public PresetObjDspBassEnhance PObjAmpCh4DspBassEnhance { get { return _pObjAmpCh4DspBassEnhance; } set { _pObjAmpCh4DspBassEnhance = value; } }
        public PresetObjDspBoolean PObjAmpCh4DspBypassCrossovers { get { return _pObjAmpCh4DspBypassCrossovers; } set { _pObjAmpCh4DspBypassCrossovers = value; } }
        public PresetObjDspAdvCrossover PObjAmpCh4DspCrossover1 { get { return _pObjAmpCh4DspCrossover1; } set { _pObjAmpCh4DspCrossover1 = value; } }
        public PresetObjDspAdvCrossover PObjAmpCh4DspCrossover2 { get { return _pObjAmpCh4DspCrossover2; } set { _pObjAmpCh4DspCrossover2 = value; } }
        public PresetObjDspDelay PObjAmpCh4DspDelay { get { return _pObjAmpCh4DspDelay; } set { _pObjAmpCh4DspDelay = value; } }
        public PresetObjDspInvert PObjAmpCh4DspInvert { get { return _pObjAmpCh4DspInvert; } set { _pObjAmpCh4DspInvert = value; } }
        public PresetObjDspVolume PObjAmpCh4DspVolume { get { return _pObjAmpCh4DspVolume; } set { _pObjAmpCh4DspVolume = value; } }
        public PresetObjDspBoolean PObjAmpCh4DspBypassFilters { get { return _pObjAmpCh4DspBypassFilters; } set { _pObjAmpCh4DspBypassFilters = value; } }
        public PresetObjDspFilter PObjAmpCh4DspFilter1 { get { return _pObjAmpCh4DspFilter1; } set { _pObjAmpCh4DspFilter1 = value; } }
        public PresetObjDspFilter PObjAmpCh4DspFilter2 { get { return _pObjAmpCh4DspFilter2; } set { _pObjAmpCh4DspFilter2 = value; } }
        public PresetObjDspFilter PObjAmpCh4DspFilter3 { get { return _pObjAmpCh4DspFilter3; } set { _pObjAmpCh4DspFilter3 = value; } }
        public PresetObjDspFilter PObjAmpCh4DspFilter4 { get { return _pObjAmpCh4DspFilter4; } set { _pObjAmpCh4DspFilter4 = value; } }
        public PresetObjDspFilter PObjAmpCh4DspFilter5 { get { return _pObjAmpCh4DspFilter5; } set { _pObjAmpCh4DspFilter5 = value; } }
        public PresetObjDspFilter PObjAmpCh4DspFilter6 { get { return _pObjAmpCh4DspFilter6; } set { _pObjAmpCh4DspFilter6 = value; } }
        public PresetObjDspFilter PObjAmpCh4DspFilter7 { get { return _pObjAmpCh4DspFilter7; } set { _pObjAmpCh4DspFilter7 = value; } }
        public PresetObjDspFilter PObjAmpCh4DspFilter8 { get { return _pObjAmpCh4DspFilter8; } set { _pObjAmpCh4DspFilter8 = value; } }
        public PresetObjDspFilter PObjAmpCh4DspFilter9 { get { return _pObjAmpCh4DspFilter9; } set { _pObjAmpCh4DspFilter9 = value; } }
        public PresetObjDspFilter PObjAmpCh4DspFilter10 { get { return _pObjAmpCh4DspFilter10; } set { _pObjAmpCh4DspFilter10 = value; } }
        public PresetObjDspDynamics PObjAmpCh4DspDynamics { get { return _pObjAmpCh4DspDynamics; } set { _pObjAmpCh4DspDynamics = value; } }
        public PresetObjDspVolumeLut PObjAmpCh4CbMixInput1 { get { return _pObjAmpCh4CbMixInput1; } set { _pObjAmpCh4CbMixInput1 = value; } }
        public PresetObjDspVolumeLut PObjAmpCh4CbMixInput2 { get { return _pObjAmpCh4CbMixInput2; } set { _pObjAmpCh4CbMixInput2 = value; } }
        public PresetObjDspVolumeLut PObjAmpCh4CbMixInput3 { get { return _pObjAmpCh4CbMixInput3; } set { _pObjAmpCh4CbMixInput3 = value; } }
        public PresetObjDspVolumeLut PObjAmpCh4CbMixInput4 { get { return _pObjAmpCh4CbMixInput4; } set { _pObjAmpCh4CbMixInput4 = value; } }
        public PresetObjDspVolumeLut PObjAmpCh4CbMixPinkNoise { get { return _pObjAmpCh4CbMixPinkNoise; } set { _pObjAmpCh4CbMixPinkNoise = value; } }
        public PresetObjDspVolumeLut PObjAmpCh4CbMixOverride { get { return _pObjAmpCh4CbMixOverride; } set { _pObjAmpCh4CbMixOverride = value; } }
        public PresetObjDspVolumeLut PObjAmpCh4CbOutputLevel { get { return _pObjAmpCh4CbOutputLevel; } set { _pObjAmpCh4CbOutputLevel = value; } }

        /// <summary>
        /// Backing fields for the 104 objects, all null until Build runs. The two bypass objects
        /// per channel share the boolean type, and all seven mix and output-level objects per
        /// channel share the volume lookup type.
        /// </summary>
        private PresetObjDspBassEnhance _pObjAmpCh1DspBassEnhance;
        private PresetObjDspBoolean _pObjAmpCh1DspBypassCrossovers;
        private PresetObjDspAdvCrossover _pObjAmpCh1DspCrossover1;
        private PresetObjDspAdvCrossover _pObjAmpCh1DspCrossover2;
        private PresetObjDspDelay _pObjAmpCh1DspDelay;
        private PresetObjDspInvert _pObjAmpCh1DspInvert;
        private PresetObjDspVolume _pObjAmpCh1DspVolume;
        private PresetObjDspBoolean _pObjAmpCh1DspBypassFilters;
        private PresetObjDspFilter _pObjAmpCh1DspFilter1;
        private PresetObjDspFilter _pObjAmpCh1DspFilter2;
        private PresetObjDspFilter _pObjAmpCh1DspFilter3;
        private PresetObjDspFilter _pObjAmpCh1DspFilter4;
        private PresetObjDspFilter _pObjAmpCh1DspFilter5;
        private PresetObjDspFilter _pObjAmpCh1DspFilter6;
        private PresetObjDspFilter _pObjAmpCh1DspFilter7;
        private PresetObjDspFilter _pObjAmpCh1DspFilter8;
        private PresetObjDspFilter _pObjAmpCh1DspFilter9;
        private PresetObjDspFilter _pObjAmpCh1DspFilter10;
        private PresetObjDspDynamics _pObjAmpCh1DspDynamics;
        private PresetObjDspVolumeLut _pObjAmpCh1CbMixInput1;
        private PresetObjDspVolumeLut _pObjAmpCh1CbMixInput2;
        private PresetObjDspVolumeLut _pObjAmpCh1CbMixInput3;
        private PresetObjDspVolumeLut _pObjAmpCh1CbMixInput4;
        private PresetObjDspVolumeLut _pObjAmpCh1CbMixPinkNoise;
        private PresetObjDspVolumeLut _pObjAmpCh1CbMixOverride;
        private PresetObjDspVolumeLut _pObjAmpCh1CbOutputLevel;
        private PresetObjDspBassEnhance _pObjAmpCh2DspBassEnhance;
        private PresetObjDspBoolean _pObjAmpCh2DspBypassCrossovers;
        private PresetObjDspAdvCrossover _pObjAmpCh2DspCrossover1;
        private PresetObjDspAdvCrossover _pObjAmpCh2DspCrossover2;
        private PresetObjDspDelay _pObjAmpCh2DspDelay;
        private PresetObjDspInvert _pObjAmpCh2DspInvert;
        private PresetObjDspVolume _pObjAmpCh2DspVolume;
        private PresetObjDspBoolean _pObjAmpCh2DspBypassFilters;
        private PresetObjDspFilter _pObjAmpCh2DspFilter1;
        private PresetObjDspFilter _pObjAmpCh2DspFilter2;
        private PresetObjDspFilter _pObjAmpCh2DspFilter3;
        private PresetObjDspFilter _pObjAmpCh2DspFilter4;
        private PresetObjDspFilter _pObjAmpCh2DspFilter5;
        private PresetObjDspFilter _pObjAmpCh2DspFilter6;
        private PresetObjDspFilter _pObjAmpCh2DspFilter7;
        private PresetObjDspFilter _pObjAmpCh2DspFilter8;
        private PresetObjDspFilter _pObjAmpCh2DspFilter9;
        private PresetObjDspFilter _pObjAmpCh2DspFilter10;
        private PresetObjDspDynamics _pObjAmpCh2DspDynamics;
        private PresetObjDspVolumeLut _pObjAmpCh2CbMixInput1;
        private PresetObjDspVolumeLut _pObjAmpCh2CbMixInput2;
        private PresetObjDspVolumeLut _pObjAmpCh2CbMixInput3;
        private PresetObjDspVolumeLut _pObjAmpCh2CbMixInput4;
        private PresetObjDspVolumeLut _pObjAmpCh2CbMixPinkNoise;
        private PresetObjDspVolumeLut _pObjAmpCh2CbMixOverride;
        private PresetObjDspVolumeLut _pObjAmpCh2CbOutputLevel;
        private PresetObjDspBassEnhance _pObjAmpCh3DspBassEnhance;
        private PresetObjDspBoolean _pObjAmpCh3DspBypassCrossovers;
        private PresetObjDspAdvCrossover _pObjAmpCh3DspCrossover1;
        private PresetObjDspAdvCrossover _pObjAmpCh3DspCrossover2;
        private PresetObjDspDelay _pObjAmpCh3DspDelay;
        private PresetObjDspInvert _pObjAmpCh3DspInvert;
        private PresetObjDspVolume _pObjAmpCh3DspVolume;
        private PresetObjDspBoolean _pObjAmpCh3DspBypassFilters;
        private PresetObjDspFilter _pObjAmpCh3DspFilter1;
        private PresetObjDspFilter _pObjAmpCh3DspFilter2;
        private PresetObjDspFilter _pObjAmpCh3DspFilter3;
        private PresetObjDspFilter _pObjAmpCh3DspFilter4;
        private PresetObjDspFilter _pObjAmpCh3DspFilter5;
        private PresetObjDspFilter _pObjAmpCh3DspFilter6;
        private PresetObjDspFilter _pObjAmpCh3DspFilter7;
        private PresetObjDspFilter _pObjAmpCh3DspFilter8;
        private PresetObjDspFilter _pObjAmpCh3DspFilter9;
        private PresetObjDspFilter _pObjAmpCh3DspFilter10;
        private PresetObjDspDynamics _pObjAmpCh3DspDynamics;
        private PresetObjDspVolumeLut _pObjAmpCh3CbMixInput1;
        private PresetObjDspVolumeLut _pObjAmpCh3CbMixInput2;
        private PresetObjDspVolumeLut _pObjAmpCh3CbMixInput3;
        private PresetObjDspVolumeLut _pObjAmpCh3CbMixInput4;
        private PresetObjDspVolumeLut _pObjAmpCh3CbMixPinkNoise;
        private PresetObjDspVolumeLut _pObjAmpCh3CbMixOverride;
        private PresetObjDspVolumeLut _pObjAmpCh3CbOutputLevel;
        private PresetObjDspBassEnhance _pObjAmpCh4DspBassEnhance;
        private PresetObjDspBoolean _pObjAmpCh4DspBypassCrossovers;
        private PresetObjDspAdvCrossover _pObjAmpCh4DspCrossover1;
        private PresetObjDspAdvCrossover _pObjAmpCh4DspCrossover2;
        private PresetObjDspDelay _pObjAmpCh4DspDelay;
        private PresetObjDspInvert _pObjAmpCh4DspInvert;
        private PresetObjDspVolume _pObjAmpCh4DspVolume;
        private PresetObjDspBoolean _pObjAmpCh4DspBypassFilters;
        private PresetObjDspFilter _pObjAmpCh4DspFilter1;
        private PresetObjDspFilter _pObjAmpCh4DspFilter2;
        private PresetObjDspFilter _pObjAmpCh4DspFilter3;
        private PresetObjDspFilter _pObjAmpCh4DspFilter4;
        private PresetObjDspFilter _pObjAmpCh4DspFilter5;
        private PresetObjDspFilter _pObjAmpCh4DspFilter6;
        private PresetObjDspFilter _pObjAmpCh4DspFilter7;
        private PresetObjDspFilter _pObjAmpCh4DspFilter8;
        private PresetObjDspFilter _pObjAmpCh4DspFilter9;
        private PresetObjDspFilter _pObjAmpCh4DspFilter10;
        private PresetObjDspDynamics _pObjAmpCh4DspDynamics;
        private PresetObjDspVolumeLut _pObjAmpCh4CbMixInput1;
        private PresetObjDspVolumeLut _pObjAmpCh4CbMixInput2;
        private PresetObjDspVolumeLut _pObjAmpCh4CbMixInput3;
        private PresetObjDspVolumeLut _pObjAmpCh4CbMixInput4;
        private PresetObjDspVolumeLut _pObjAmpCh4CbMixPinkNoise;
        private PresetObjDspVolumeLut _pObjAmpCh4CbMixOverride;
        private PresetObjDspVolumeLut _pObjAmpCh4CbOutputLevel;

        #endregion

        #region Constructors and Initializers

        /// <summary>
        /// Leaves every object null and the preset number at 0. Build must be called before any
        /// list, lookup or bulk method, or those methods will hit null references.
        /// </summary>
        public MasterPresetObjectsBlock()
        {

        }

        /// <summary>
        /// Stores the preset number before building the objects; the number affects only the
        /// real-image address in GetBulkEncoding.
        /// </summary>
        public MasterPresetObjectsBlock(int presetNum)
        {
            _presetNumber = presetNum;
            this.Build();
        }

        /// <summary>
        /// Creates a fresh set of 104 objects and replaces any existing ones, so calling it again
        /// discards earlier values and any objects set through properties. Every object gets 0 as
        /// its first constructor argument and a distinct second argument from 1 to 104, running
        /// channel by channel in GetAllPresetObjects order. Channel n's objects take 26(n - 1) + 1
        /// through 26n.
        /// </summary>
        public void Build()
        {
            // Channel 1 takes second arguments 1 to 26, starting with bass enhance and ending with
            // output level.
            _pObjAmpCh1DspBassEnhance = new PresetObjDspBassEnhance(0, 1);
            _pObjAmpCh1DspBypassCrossovers = new PresetObjDspBoolean(0, 2);
            _pObjAmpCh1DspCrossover1 = new PresetObjDspAdvCrossover(0, 3);
            _pObjAmpCh1DspCrossover2 = new PresetObjDspAdvCrossover(0, 4);
            _pObjAmpCh1DspDelay = new PresetObjDspDelay(0, 5);
            _pObjAmpCh1DspInvert = new PresetObjDspInvert(0, 6);
            _pObjAmpCh1DspVolume = new PresetObjDspVolume(0, 7);
            _pObjAmpCh1DspBypassFilters = new PresetObjDspBoolean(0, 8);
            _pObjAmpCh1DspFilter1 = new PresetObjDspFilter(0, 9);
            _pObjAmpCh1DspFilter2 = new PresetObjDspFilter(0, 10);
            _pObjAmpCh1DspFilter3 = new PresetObjDspFilter(0, 11);
            _pObjAmpCh1DspFilter4 = new PresetObjDspFilter(0, 12);
            _pObjAmpCh1DspFilter5 = new PresetObjDspFilter(0, 13);
            _pObjAmpCh1DspFilter6 = new PresetObjDspFilter(0, 14);
            _pObjAmpCh1DspFilter7 = new PresetObjDspFilter(0, 15);
            _pObjAmpCh1DspFilter8 = new PresetObjDspFilter(0, 16);
            _pObjAmpCh1DspFilter9 = new PresetObjDspFilter(0, 17);
            _pObjAmpCh1DspFilter10 = new PresetObjDspFilter(0, 18);
            _pObjAmpCh1DspDynamics = new PresetObjDspDynamics(0, 19);
            _pObjAmpCh1CbMixInput1 = new PresetObjDspVolumeLut(0, 20);
            _pObjAmpCh1CbMixInput2 = new PresetObjDspVolumeLut(0, 21);
            _pObjAmpCh1CbMixInput3 = new PresetObjDspVolumeLut(0, 22);
            _pObjAmpCh1CbMixInput4 = new PresetObjDspVolumeLut(0, 23);
            _pObjAmpCh1CbMixPinkNoise = new PresetObjDspVolumeLut(0, 24);
            _pObjAmpCh1CbMixOverride = new PresetObjDspVolumeLut(0, 25);
            _pObjAmpCh1CbOutputLevel = new PresetObjDspVolumeLut(0, 26);
            // Channel 2 continues at 27, since each channel adds 26.
            _pObjAmpCh2DspBassEnhance = new PresetObjDspBassEnhance(0, 27);
            _pObjAmpCh2DspBypassCrossovers = new PresetObjDspBoolean(0, 28);
            _pObjAmpCh2DspCrossover1 = new PresetObjDspAdvCrossover(0, 29);
            _pObjAmpCh2DspCrossover2 = new PresetObjDspAdvCrossover(0, 30);
            _pObjAmpCh2DspDelay = new PresetObjDspDelay(0, 31);
            _pObjAmpCh2DspInvert = new PresetObjDspInvert(0, 32);
            _pObjAmpCh2DspVolume = new PresetObjDspVolume(0, 33);
            _pObjAmpCh2DspBypassFilters = new PresetObjDspBoolean(0, 34);
            _pObjAmpCh2DspFilter1 = new PresetObjDspFilter(0, 35);
            _pObjAmpCh2DspFilter2 = new PresetObjDspFilter(0, 36);
            _pObjAmpCh2DspFilter3 = new PresetObjDspFilter(0, 37);
            _pObjAmpCh2DspFilter4 = new PresetObjDspFilter(0, 38);
            _pObjAmpCh2DspFilter5 = new PresetObjDspFilter(0, 39);
            _pObjAmpCh2DspFilter6 = new PresetObjDspFilter(0, 40);
            _pObjAmpCh2DspFilter7 = new PresetObjDspFilter(0, 41);
            _pObjAmpCh2DspFilter8 = new PresetObjDspFilter(0, 42);
            _pObjAmpCh2DspFilter9 = new PresetObjDspFilter(0, 43);
            _pObjAmpCh2DspFilter10 = new PresetObjDspFilter(0, 44);
            _pObjAmpCh2DspDynamics = new PresetObjDspDynamics(0, 45);
            _pObjAmpCh2CbMixInput1 = new PresetObjDspVolumeLut(0, 46);
            _pObjAmpCh2CbMixInput2 = new PresetObjDspVolumeLut(0, 47);
            _pObjAmpCh2CbMixInput3 = new PresetObjDspVolumeLut(0, 48);
            _pObjAmpCh2CbMixInput4 = new PresetObjDspVolumeLut(0, 49);
            _pObjAmpCh2CbMixPinkNoise = new PresetObjDspVolumeLut(0, 50);
            _pObjAmpCh2CbMixOverride = new PresetObjDspVolumeLut(0, 51);
            _pObjAmpCh2CbOutputLevel = new PresetObjDspVolumeLut(0, 52);
            // Channel 3 starts at 53, and channel 4 follows from 79 up to 104.
            _pObjAmpCh3DspBassEnhance = new PresetObjDspBassEnhance(0, 53);
            _pObjAmpCh3DspBypassCrossovers = new PresetObjDspBoolean(0, 54);
            _pObjAmpCh3DspCrossover1 = new PresetObjDspAdvCrossover(0, 55);
            _pObjAmpCh3DspCrossover2 = new PresetObjDspAdvCrossover(0, 56);
            _pObjAmpCh3DspDelay = new PresetObjDspDelay(0, 57);
            _pObjAmpCh3DspInvert = new PresetObjDspInvert(0, 58);
            _pObjAmpCh3DspVolume = new PresetObjDspVolume(0, 59);
            _pObjAmpCh3DspBypassFilters = new PresetObjDspBoolean(0, 60);
            _pObjAmpCh3DspFilter1 = new PresetObjDspFilter(0, 61);
            _pObjAmpCh3DspFilter2 = new PresetObjDspFilter(0, 62);
            _pObjAmpCh3DspFilter3 = new PresetObjDspFilter(0, 63);
            _pObjAmpCh3DspFilter4 = new PresetObjDspFilter(0, 64);
            _pObjAmpCh3DspFilter5 = new PresetObjDspFilter(0, 65);
            _pObjAmpCh3DspFilter6 = new PresetObjDspFilter(0, 66);
            _pObjAmpCh3DspFilter7 = new PresetObjDspFilter(0, 67);
            _pObjAmpCh3DspFilter8 = new PresetObjDspFilter(0, 68);
            _pObjAmpCh3DspFilter9 = new PresetObjDspFilter(0, 69);
            _pObjAmpCh3DspFilter10 = new PresetObjDspFilter(0, 70);
            _pObjAmpCh3DspDynamics = new PresetObjDspDynamics(0, 71);
            _pObjAmpCh3CbMixInput1 = new PresetObjDspVolumeLut(0, 72);
            _pObjAmpCh3CbMixInput2 = new PresetObjDspVolumeLut(0, 73);
            _pObjAmpCh3CbMixInput3 = new PresetObjDspVolumeLut(0, 74);
            _pObjAmpCh3CbMixInput4 = new PresetObjDspVolumeLut(0, 75);
            _pObjAmpCh3CbMixPinkNoise = new PresetObjDspVolumeLut(0, 76);
            _pObjAmpCh3CbMixOverride = new PresetObjDspVolumeLut(0, 77);
            _pObjAmpCh3CbOutputLevel = new PresetObjDspVolumeLut(0, 78);
            _pObjAmpCh4DspBassEnhance = new PresetObjDspBassEnhance(0, 79);
            _pObjAmpCh4DspBypassCrossovers = new PresetObjDspBoolean(0, 80);
            _pObjAmpCh4DspCrossover1 = new PresetObjDspAdvCrossover(0, 81);
            _pObjAmpCh4DspCrossover2 = new PresetObjDspAdvCrossover(0, 82);
            _pObjAmpCh4DspDelay = new PresetObjDspDelay(0, 83);
            _pObjAmpCh4DspInvert = new PresetObjDspInvert(0, 84);
            _pObjAmpCh4DspVolume = new PresetObjDspVolume(0, 85);
            _pObjAmpCh4DspBypassFilters = new PresetObjDspBoolean(0, 86);
            _pObjAmpCh4DspFilter1 = new PresetObjDspFilter(0, 87);
            _pObjAmpCh4DspFilter2 = new PresetObjDspFilter(0, 88);
            _pObjAmpCh4DspFilter3 = new PresetObjDspFilter(0, 89);
            _pObjAmpCh4DspFilter4 = new PresetObjDspFilter(0, 90);
            _pObjAmpCh4DspFilter5 = new PresetObjDspFilter(0, 91);
            _pObjAmpCh4DspFilter6 = new PresetObjDspFilter(0, 92);
            _pObjAmpCh4DspFilter7 = new PresetObjDspFilter(0, 93);
            _pObjAmpCh4DspFilter8 = new PresetObjDspFilter(0, 94);
            _pObjAmpCh4DspFilter9 = new PresetObjDspFilter(0, 95);
            _pObjAmpCh4DspFilter10 = new PresetObjDspFilter(0, 96);
            _pObjAmpCh4DspDynamics = new PresetObjDspDynamics(0, 97);
            _pObjAmpCh4CbMixInput1 = new PresetObjDspVolumeLut(0, 98);
            _pObjAmpCh4CbMixInput2 = new PresetObjDspVolumeLut(0, 99);
            _pObjAmpCh4CbMixInput3 = new PresetObjDspVolumeLut(0, 100);
            _pObjAmpCh4CbMixInput4 = new PresetObjDspVolumeLut(0, 101);
            _pObjAmpCh4CbMixPinkNoise = new PresetObjDspVolumeLut(0, 102);
            _pObjAmpCh4CbMixOverride = new PresetObjDspVolumeLut(0, 103);
            _pObjAmpCh4CbOutputLevel = new PresetObjDspVolumeLut(0, 104);
        }

        #endregion

        #region Preset Number Getter

        /// <summary>
        /// Preset slot index for this block. It defaults to 0 and is read only when GetBulkEncoding
        /// targets the real image location.
        /// </summary>
        private int _presetNumber;

        /// <summary>
        /// Setting this after construction moves later real-location encodings to the new slot
        /// without rebuilding or changing any object.
        /// </summary>
        public int PresetNumber
        {
            get { return _presetNumber; }
            set { _presetNumber = value; }
        }

        #endregion

        #region Constants

		/// <summary>
		/// 65536 bytes, which is 512 pages of the size below.
		/// </summary>
		public const int TOTAL_EEPROM_SIZE = 65536;
        /// <summary>
        /// Page size for padding, alignment and packet chunking; the half-page helpers divide it by
        /// two, giving 64.
        /// </summary>
        public const int PRESET_OBJECTS_NV_PAGE_SIZE = 128;
        /// <summary>
        /// Per-preset slot size, 3328 bytes or 26 pages. This equals the bulk image length when
        /// every group fits its page or half page, and it spaces the preset slots in the real image
        /// area.
        /// </summary>
        public const int FIRMWARE_PRESETOBJ_NV_SIZE = 3328;
        /// <summary>
        /// 8192 is page 64 in 128-byte pages; since each slot is 26 whole pages, every preset slot
        /// also starts on a page boundary.
        /// </summary>
        public const UInt16 FIRMWARE_EEPROM_REAL_START_LOC = 8192;
        /// <summary>
        /// 28160 is page 220, likewise page aligned, so copy-area writes start on a page boundary.
        /// </summary>
        public const UInt16 FIRMWARE_EEPROM_COPY_START_LOC = 28160;

        #endregion

        #region Update From Old Version
        /// <summary>
        /// The body is empty, so calling this leaves all objects and the preset number as they are,
        /// whatever oldVersion is.
        /// </summary>
        public void UpdateFromOldVersion(double oldVersion)
        {
        }

        #endregion

    }

    #endregion

}
