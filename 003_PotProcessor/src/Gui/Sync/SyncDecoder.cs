/*
 * Decodes sync packets received from the device into the live configuration document.
 * DecodeIncomingSync reads the packet's sync id and hands it to one of two nested decoders: one
 * for global-object buckets (GOBJ_1 to GOBJ_8 and REMOTE_3) and one for preset-object buckets
 * (POBJ_1 to POBJ_7). Each decoder builds a fixed, ordered list of config objects for its bucket.
 * It then walks the packet's received bytes from SyncObjectsDataStartIndex, advancing by each
 * object's own byte length, so the list order must match the packet layout. Objects that are not
 * protected and that accept their bytes mark the config as modified and are announced through
 * ConfigObserver with the SyncPacket source.
 */
using PotProcessor.Device.Config;
using PotProcessor.Device.GlobalObj;
using PotProcessor.Device.Net;
using PotProcessor.Device.PresetObj;
using System.Collections.Generic;
using System.Linq;
using SolteTo.Device.Net;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.PresetObj;
using SolteTo.Gui.Observer;

namespace PotProcessor.Gui.Sync
{
    /// <summary>
    /// Holds no fields, so each call works only on the packet and config passed in. Its effects
    /// land on that config's objects, its IsModified flag, and ConfigObserver notifications.
    /// </summary>
    static class SyncDecoder
    {
        /// <summary>
        /// Routes one received sync packet by its SyncId. The id is passed on as a separate
        /// argument, and the nested decoders switch on that argument rather than re-reading the
        /// packet. An id listed in neither group matches no case, and the call returns with the
        /// config untouched. A new bucket id must therefore be added both here and in the matching
        /// decoder's switch before its data is applied.
        /// </summary>
        public static void DecodeIncomingSync(NetPacketSync packet, PotProcessorCfgDoc config)
        {
            switch (packet.SyncId)
            {
                // Global-object buckets. SYNC_PKT_REMOTE_3 belongs to this group because the
                // objects it carries, preset names and in-use flags, are read from
                // config.GlobalObjects and not from the live preset.
                case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_1:
                case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_2:
                case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_3:
                case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_4:
                case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_5:
                case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_6:
                case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_7:
                case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_8:
                case NetPacketSync.SyncIdType.SYNC_PKT_REMOTE_3:
                    SyncGlobalObjects.Decode(packet, config, packet.SyncId);
                    break;

                // Preset-object buckets, whose objects are all taken from config.LivePreset.
                case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_1:
                case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_2:
                case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_3:
                case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_4:
                case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_5:
                case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_6:
                case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_7:
                    SyncPresetObjects.Decode(packet, config, packet.SyncId);
                    break;
            }
        }

        /// <summary>
        /// Maps each global-object bucket id to the ordered members of MasterGlobalObjectsBlock
        /// that the packet carries, then applies the packet bytes to them in that order.
        /// </summary>
        static class SyncGlobalObjects
        {
            // This command takes a sync packet and gets all the bucket-appropriate
            // MasterGlobal objects and attempts to set them from the Sync packet.
            // Successful saturation will trigger the data to be streamed to the GUI.
            public static void Decode(NetPacketSync pkt, PotProcessorCfgDoc config, NetPacketSync.SyncIdType syncId)
            {
                // Objects are taken from the config's global block and updated in place through
                // AttemptToSet; nothing is copied back into the block afterward.
                MasterGlobalObjectsBlock cMaster = config.GlobalObjects;
                // The order of the Add calls below is the decode order. The loop reads each
                // object's bytes immediately after the previous object's bytes, so inserting,
                // removing or swapping an entry moves every later object onto the wrong bytes.
                List<BaseGlobalObject> goArr = new List<BaseGlobalObject>();

                // Each case only fills goArr, and the packet is read after the switch. A new
                // global object is therefore added by inserting it at its packet position in the
                // right case; the loop itself needs no change.
                switch (syncId)
                {
                    // 15 objects: the alert, evac and override enable and force flags, the two
                    // global levels, then the names of the four Ml inputs and the three Bg inputs.
                    case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_1:
                        // goArr will hold all GlobalObjects in packet
                        goArr.Add(cMaster.GObjAlertEnabled);
                        goArr.Add(cMaster.GObjForceAlert);
                        goArr.Add(cMaster.GObjEvacEnabled);
                        goArr.Add(cMaster.GObjForceEvac);
                        goArr.Add(cMaster.GObjOverrideEnabled);
                        goArr.Add(cMaster.GObjForceOverride);
                        goArr.Add(cMaster.GObjGlobalTonesLevel);
                        goArr.Add(cMaster.GObjGlobalOverrideLevel);
                        goArr.Add(cMaster.GObjNameInputMl1);
                        goArr.Add(cMaster.GObjNameInputMl2);
                        goArr.Add(cMaster.GObjNameInputMl3);
                        goArr.Add(cMaster.GObjNameInputMl4);
                        goArr.Add(cMaster.GObjNameInputBg1);
                        goArr.Add(cMaster.GObjNameInputBg2);
                        goArr.Add(cMaster.GObjNameInputBg3);
                        break;

                    // 8 objects: the names of output zones Z1 to Z8.
                    case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_2:
                        // goArr will hold all GlobalObjects in packet
                        goArr.Add(cMaster.GObjNameOutputZ1);
                        goArr.Add(cMaster.GObjNameOutputZ2);
                        goArr.Add(cMaster.GObjNameOutputZ3);
                        goArr.Add(cMaster.GObjNameOutputZ4);
                        goArr.Add(cMaster.GObjNameOutputZ5);
                        goArr.Add(cMaster.GObjNameOutputZ6);
                        goArr.Add(cMaster.GObjNameOutputZ7);
                        goArr.Add(cMaster.GObjNameOutputZ8);
                        break;

                    // 21 objects: duck flags for zones Z1 to Z8, six BGM and paging ducking or
                    // preamble settings, then names Cs1 to Cs7. The Cs8 name opens the next
                    // bucket, so the Cs names are split across two packets.
                    case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_3:
                        // goArr will hold all GlobalObjects in packet
                        goArr.Add(cMaster.GObjDuckFlagsZ1);
                        goArr.Add(cMaster.GObjDuckFlagsZ2);
                        goArr.Add(cMaster.GObjDuckFlagsZ3);
                        goArr.Add(cMaster.GObjDuckFlagsZ4);
                        goArr.Add(cMaster.GObjDuckFlagsZ5);
                        goArr.Add(cMaster.GObjDuckFlagsZ6);
                        goArr.Add(cMaster.GObjDuckFlagsZ7);
                        goArr.Add(cMaster.GObjDuckFlagsZ8);
                        goArr.Add(cMaster.GObjBgmDuckThreshold);
                        goArr.Add(cMaster.GObjBgmDuckDepth);
                        goArr.Add(cMaster.GObjBgmDuckHoldTime);
                        goArr.Add(cMaster.GObjPagingDuckDepth);
                        goArr.Add(cMaster.GObjPagingDuckHoldTime);
                        goArr.Add(cMaster.GObjPagingPreambleLevel);
                        goArr.Add(cMaster.GObjNameCs1);
                        goArr.Add(cMaster.GObjNameCs2);
                        goArr.Add(cMaster.GObjNameCs3);
                        goArr.Add(cMaster.GObjNameCs4);
                        goArr.Add(cMaster.GObjNameCs5);
                        goArr.Add(cMaster.GObjNameCs6);
                        goArr.Add(cMaster.GObjNameCs7);
                        break;

                    // 17 objects: the Cs8 name that completes the previous bucket, the standby and
                    // global mute controls, AVB setup, paging configs Cs1 to Cs8, and the first
                    // two output channel names.
                    case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_4:
                        // goArr will hold all GlobalObjects in packet
                        goArr.Add(cMaster.GObjNameCs8);
                        goArr.Add(cMaster.GObjStandbyEnabled);
                        goArr.Add(cMaster.GObjForceStandby);
                        goArr.Add(cMaster.GObjUseSpareInputForStandby);
                        goArr.Add(cMaster.GObjAvbSetup);
                        goArr.Add(cMaster.GObjGlobalMuteAllowed);
                        goArr.Add(cMaster.GObjForceGlobalMute);
                        goArr.Add(cMaster.GObjPagingConfigCs1);
                        goArr.Add(cMaster.GObjPagingConfigCs2);
                        goArr.Add(cMaster.GObjPagingConfigCs3);
                        goArr.Add(cMaster.GObjPagingConfigCs4);
                        goArr.Add(cMaster.GObjPagingConfigCs5);
                        goArr.Add(cMaster.GObjPagingConfigCs6);
                        goArr.Add(cMaster.GObjPagingConfigCs7);
                        goArr.Add(cMaster.GObjPagingConfigCs8);
                        goArr.Add(cMaster.GObjNameOutputChan1);
                        goArr.Add(cMaster.GObjNameOutputChan2);
                        break;

                    // 22 objects: output channel names 3 to 8, continuing from GOBJ_4, then access
                    // flags for Cp1 to Cp16.
                    case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_5:
                        // goArr will hold all GlobalObjects in packet
                        goArr.Add(cMaster.GObjNameOutputChan3);
                        goArr.Add(cMaster.GObjNameOutputChan4);
                        goArr.Add(cMaster.GObjNameOutputChan5);
                        goArr.Add(cMaster.GObjNameOutputChan6);
                        goArr.Add(cMaster.GObjNameOutputChan7);
                        goArr.Add(cMaster.GObjNameOutputChan8);
                        goArr.Add(cMaster.GObjAccessFlagsCp1);
                        goArr.Add(cMaster.GObjAccessFlagsCp2);
                        goArr.Add(cMaster.GObjAccessFlagsCp3);
                        goArr.Add(cMaster.GObjAccessFlagsCp4);
                        goArr.Add(cMaster.GObjAccessFlagsCp5);
                        goArr.Add(cMaster.GObjAccessFlagsCp6);
                        goArr.Add(cMaster.GObjAccessFlagsCp7);
                        goArr.Add(cMaster.GObjAccessFlagsCp8);
                        goArr.Add(cMaster.GObjAccessFlagsCp9);
                        goArr.Add(cMaster.GObjAccessFlagsCp10);
                        goArr.Add(cMaster.GObjAccessFlagsCp11);
                        goArr.Add(cMaster.GObjAccessFlagsCp12);
                        goArr.Add(cMaster.GObjAccessFlagsCp13);
                        goArr.Add(cMaster.GObjAccessFlagsCp14);
                        goArr.Add(cMaster.GObjAccessFlagsCp15);
                        goArr.Add(cMaster.GObjAccessFlagsCp16);

                        break;
                    // GOBJ_6 and GOBJ_7 together carry the 16 Cp limits, eight per packet. This
                    // bucket holds Cp1 to Cp8.
                    case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_6:
                        // goArr will hold all GlobalObjects in packet
                        goArr.Add(cMaster.GObjLimitsCp1);
                        goArr.Add(cMaster.GObjLimitsCp2);
                        goArr.Add(cMaster.GObjLimitsCp3);
                        goArr.Add(cMaster.GObjLimitsCp4);
                        goArr.Add(cMaster.GObjLimitsCp5);
                        goArr.Add(cMaster.GObjLimitsCp6);
                        goArr.Add(cMaster.GObjLimitsCp7);
                        goArr.Add(cMaster.GObjLimitsCp8);
                        break;
                    // Cp9 to Cp16, continuing the limits from GOBJ_6.
                    case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_7:
                        // goArr will hold all GlobalObjects in packet
                        goArr.Add(cMaster.GObjLimitsCp9);
                        goArr.Add(cMaster.GObjLimitsCp10);
                        goArr.Add(cMaster.GObjLimitsCp11);
                        goArr.Add(cMaster.GObjLimitsCp12);
                        goArr.Add(cMaster.GObjLimitsCp13);
                        goArr.Add(cMaster.GObjLimitsCp14);
                        goArr.Add(cMaster.GObjLimitsCp15);
                        goArr.Add(cMaster.GObjLimitsCp16);
                        break;

                    // 18 objects: tone trims and override trims for zones Z1 to Z8, then the
                    // override preamble level and play flag.
                    case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_8:
                        // goArr will hold all GlobalObjects in packet
                        goArr.Add(cMaster.GObjTonesTrimZ1);
                        goArr.Add(cMaster.GObjTonesTrimZ2);
                        goArr.Add(cMaster.GObjTonesTrimZ3);
                        goArr.Add(cMaster.GObjTonesTrimZ4);
                        goArr.Add(cMaster.GObjTonesTrimZ5);
                        goArr.Add(cMaster.GObjTonesTrimZ6);
                        goArr.Add(cMaster.GObjTonesTrimZ7);
                        goArr.Add(cMaster.GObjTonesTrimZ8);
                        goArr.Add(cMaster.GObjOverrideTrimZ1);
                        goArr.Add(cMaster.GObjOverrideTrimZ2);
                        goArr.Add(cMaster.GObjOverrideTrimZ3);
                        goArr.Add(cMaster.GObjOverrideTrimZ4);
                        goArr.Add(cMaster.GObjOverrideTrimZ5);
                        goArr.Add(cMaster.GObjOverrideTrimZ6);
                        goArr.Add(cMaster.GObjOverrideTrimZ7);
                        goArr.Add(cMaster.GObjOverrideTrimZ8);
                        goArr.Add(cMaster.GObjOverridePreambleLevel);
                        goArr.Add(cMaster.GObjOverridePlayPreamble);
                        break;

                    // 10 objects: the names of presets 1 to 5, followed by their five in-use flags
                    // in the same preset order.
                    case NetPacketSync.SyncIdType.SYNC_PKT_REMOTE_3:
                        // goArr will hold all GlobalObjects in packet
                        goArr.Add(cMaster.GObjNamePreset1);
                        goArr.Add(cMaster.GObjNamePreset2);
                        goArr.Add(cMaster.GObjNamePreset3);
                        goArr.Add(cMaster.GObjNamePreset4);
                        goArr.Add(cMaster.GObjNamePreset5);
                        goArr.Add(cMaster.GObjPresetInUse1);
                        goArr.Add(cMaster.GObjPresetInUse2);
                        goArr.Add(cMaster.GObjPresetInUse3);
                        goArr.Add(cMaster.GObjPresetInUse4);
                        goArr.Add(cMaster.GObjPresetInUse5);
                        break;

                    // Preset bucket ids leave goArr empty and return before any index work, so a
                    // preset packet routed here changes nothing in the global block.
                    case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_1:
                    case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_2:
                    case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_3:
                    case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_4:
                    case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_5:
                    case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_6:
                    case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_7:
                        return;

                    // Any other id also returns without reading the packet.
                    default:
                        return;
                }


                // Offset of the first object's bytes inside pkt.ReceivedData; bytes before it are
                // not examined by this method. For example, if this offset is 10 and the first
                // object reports 4 bytes, the second object is read from 14. The third is read
                // from 14 plus the second object's length, and so on.
                int startIndex = pkt.SyncObjectsDataStartIndex;


                // The index advances after every object, whether it was protected, refused by
                // AttemptToSet or applied, because each object occupies its slot in the packet
                // regardless. Skipping the advance for one object would make every later object
                // parse the wrong bytes. Because && short-circuits, AttemptToSet is never called
                // on a protected object, so a protected value stays as it is even when the packet
                // holds different data.
                foreach (BaseGlobalObject gObj in goArr)
                {
                    // Update from sync
                    if (!SyncSafety.IsObjectProtected(gObj)
                        && gObj.AttemptToSet(pkt.ReceivedData, startIndex))
                    {
                        // Mark the config as changed
                        config.IsModified = true;

                        // The notification comes after IsModified is set, so a listener that
                        // inspects the config during the callback already sees it flagged. Only
                        // objects for which AttemptToSet returned true are announced. If every
                        // object returns false, IsModified keeps its earlier value, since this
                        // code only ever sets it to true.
                        ConfigObserver.NotifyGlobalObjectChange(ConfigObserver.NotifySource.SyncPacket, gObj);
                    }
                    // Always increase the index by # bytes in this object
                    startIndex += gObj.GetGlobalObjectByteLength();
                }
            }  //Decode()
        } // SyncGlobalObjects()

        /// <summary>
        /// Preset counterpart of SyncGlobalObjects. It uses the same ordered walk over the packet,
        /// but over the live preset's objects, and sizes each step by the object's RAM-store byte
        /// length.
        /// </summary>
        static class SyncPresetObjects
        {
            // This command takes a sync packet and gets all the bucket-appropriate
            // MasterPreset objects and attempts to set them from the Sync packet.
            // Successful saturation will trigger the data to be streamed to the GUI.
            public static void Decode(NetPacketSync pkt, PotProcessorCfgDoc config, NetPacketSync.SyncIdType bucketId)
            {
                // Every preset object listed below comes from config.LivePreset and is updated in
                // place.
                MasterPresetObjectsBlock cPreset = config.LivePreset;
                // As with goArr, the Add order is the byte order of the packet, so it must follow
                // the packet layout entry for entry.
                List<BasePresetObject> poArr = new List<BasePresetObject>();

                // Named bucketId here, but it holds the same SyncId value that DecodeIncomingSync
                // passed in.
                switch (bucketId)
                {
                    // 40 objects: ten for each of Ml1 to Ml4, in the same sequence for each: trim,
                    // filter bypass, five filters, Hpf, preamp and Drc.
                    case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_1:
                        poArr.Add(cPreset.PObjMl1DspTrim);
                        poArr.Add(cPreset.PObjMl1DspBypassFilters);
                        poArr.Add(cPreset.PObjMl1DspFilter1);
                        poArr.Add(cPreset.PObjMl1DspFilter2);
                        poArr.Add(cPreset.PObjMl1DspFilter3);
                        poArr.Add(cPreset.PObjMl1DspFilter4);
                        poArr.Add(cPreset.PObjMl1DspFilter5);
                        poArr.Add(cPreset.PObjMl1DspHpf);
                        poArr.Add(cPreset.PObjMl1DspPreamp);
                        poArr.Add(cPreset.PObjMl1DspDrc);

                        // Ml2 repeats the Ml1 sequence exactly. A change to one input's list has
                        // to be mirrored for all four, or the later inputs read shifted bytes.
                        poArr.Add(cPreset.PObjMl2DspTrim);
                        poArr.Add(cPreset.PObjMl2DspBypassFilters);
                        poArr.Add(cPreset.PObjMl2DspFilter1);
                        poArr.Add(cPreset.PObjMl2DspFilter2);
                        poArr.Add(cPreset.PObjMl2DspFilter3);
                        poArr.Add(cPreset.PObjMl2DspFilter4);
                        poArr.Add(cPreset.PObjMl2DspFilter5);
                        poArr.Add(cPreset.PObjMl2DspHpf);
                        poArr.Add(cPreset.PObjMl2DspPreamp);
                        poArr.Add(cPreset.PObjMl2DspDrc);

                        poArr.Add(cPreset.PObjMl3DspTrim);
                        poArr.Add(cPreset.PObjMl3DspBypassFilters);
                        poArr.Add(cPreset.PObjMl3DspFilter1);
                        poArr.Add(cPreset.PObjMl3DspFilter2);
                        poArr.Add(cPreset.PObjMl3DspFilter3);
                        poArr.Add(cPreset.PObjMl3DspFilter4);
                        poArr.Add(cPreset.PObjMl3DspFilter5);
                        poArr.Add(cPreset.PObjMl3DspHpf);
                        poArr.Add(cPreset.PObjMl3DspPreamp);
                        poArr.Add(cPreset.PObjMl3DspDrc);

                        poArr.Add(cPreset.PObjMl4DspTrim);
                        poArr.Add(cPreset.PObjMl4DspBypassFilters);
                        poArr.Add(cPreset.PObjMl4DspFilter1);
                        poArr.Add(cPreset.PObjMl4DspFilter2);
                        poArr.Add(cPreset.PObjMl4DspFilter3);
                        poArr.Add(cPreset.PObjMl4DspFilter4);
                        poArr.Add(cPreset.PObjMl4DspFilter5);
                        poArr.Add(cPreset.PObjMl4DspHpf);
                        poArr.Add(cPreset.PObjMl4DspPreamp);
                        poArr.Add(cPreset.PObjMl4DspDrc);
                        break;

                    // 24 objects: six each for Bg1 to Bg3 (trim, filter bypass, three filters,
                    // Drc), one for Ov1, and five for Ps1 (trim, filter bypass, two filters, Drc).
                    case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_2:
                        poArr.Add(cPreset.PObjBg1DspTrim);
                        poArr.Add(cPreset.PObjBg1DspBypassFilters);
                        poArr.Add(cPreset.PObjBg1DspFilter1);
                        poArr.Add(cPreset.PObjBg1DspFilter2);
                        poArr.Add(cPreset.PObjBg1DspFilter3);
                        poArr.Add(cPreset.PObjBg1DspDrc);

                        poArr.Add(cPreset.PObjBg2DspTrim);
                        poArr.Add(cPreset.PObjBg2DspBypassFilters);
                        poArr.Add(cPreset.PObjBg2DspFilter1);
                        poArr.Add(cPreset.PObjBg2DspFilter2);
                        poArr.Add(cPreset.PObjBg2DspFilter3);
                        poArr.Add(cPreset.PObjBg2DspDrc);

                        poArr.Add(cPreset.PObjBg3DspTrim);
                        poArr.Add(cPreset.PObjBg3DspBypassFilters);
                        poArr.Add(cPreset.PObjBg3DspFilter1);
                        poArr.Add(cPreset.PObjBg3DspFilter2);
                        poArr.Add(cPreset.PObjBg3DspFilter3);
                        poArr.Add(cPreset.PObjBg3DspDrc);

                        // Ov1 contributes only its trim to this packet.
                        poArr.Add(cPreset.PObjOv1DspTrim);

                        poArr.Add(cPreset.PObjPs1DspTrim);
                        poArr.Add(cPreset.PObjPs1DspBypassFilters);
                        poArr.Add(cPreset.PObjPs1DspFilter1);
                        poArr.Add(cPreset.PObjPs1DspFilter2);
                        poArr.Add(cPreset.PObjPs1DspDrc);
                        break;

                    // 46 objects: zones Z1 and Z2 with 23 each. Each zone block runs input select,
                    // crossover bypass, two crossovers, trim, delay, invert, filter bypass and
                    // seven filters. It then lists the four Ml input levels, the BGM mutex, master
                    // level, paging level and Drc.
                    case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_3:
                        poArr.Add(cPreset.PObjZ1CbInputSelect);

                        poArr.Add(cPreset.PObjZ1DspBypassCrossovers);
                        poArr.Add(cPreset.PObjZ1DspCrossover1);
                        poArr.Add(cPreset.PObjZ1DspCrossover2);
                        poArr.Add(cPreset.PObjZ1DspTrim);
                        poArr.Add(cPreset.PObjZ1DspDelay);
                        poArr.Add(cPreset.PObjZ1DspInvert);
                        poArr.Add(cPreset.PObjZ1DspBypassFilters);
                        poArr.Add(cPreset.PObjZ1DspFilter1);
                        poArr.Add(cPreset.PObjZ1DspFilter2);
                        poArr.Add(cPreset.PObjZ1DspFilter3);
                        poArr.Add(cPreset.PObjZ1DspFilter4);
                        poArr.Add(cPreset.PObjZ1DspFilter5);
                        poArr.Add(cPreset.PObjZ1DspFilter6);
                        poArr.Add(cPreset.PObjZ1DspFilter7);

                        poArr.Add(cPreset.PObjZ1CbMl1Level);
                        poArr.Add(cPreset.PObjZ1CbMl2Level);
                        poArr.Add(cPreset.PObjZ1CbMl3Level);
                        poArr.Add(cPreset.PObjZ1CbMl4Level);
                        poArr.Add(cPreset.PObjZ1CbBgmMutex);
                        poArr.Add(cPreset.PObjZ1CbMasterLevel);
                        poArr.Add(cPreset.PObjZ1CbPagingLevel);
                        poArr.Add(cPreset.PObjZ1DspDrc);


                        // Z2 repeats Z1's 23-entry order exactly. POBJ_4 to POBJ_6 reuse the same
                        // block for zones Z3 to Z8.
                        poArr.Add(cPreset.PObjZ2CbInputSelect);
                        poArr.Add(cPreset.PObjZ2DspBypassCrossovers);
                        poArr.Add(cPreset.PObjZ2DspCrossover1);
                        poArr.Add(cPreset.PObjZ2DspCrossover2);
                        poArr.Add(cPreset.PObjZ2DspTrim);
                        poArr.Add(cPreset.PObjZ2DspDelay);
                        poArr.Add(cPreset.PObjZ2DspInvert);
                        poArr.Add(cPreset.PObjZ2DspBypassFilters);
                        poArr.Add(cPreset.PObjZ2DspFilter1);
                        poArr.Add(cPreset.PObjZ2DspFilter2);
                        poArr.Add(cPreset.PObjZ2DspFilter3);
                        poArr.Add(cPreset.PObjZ2DspFilter4);
                        poArr.Add(cPreset.PObjZ2DspFilter5);
                        poArr.Add(cPreset.PObjZ2DspFilter6);
                        poArr.Add(cPreset.PObjZ2DspFilter7);

                        poArr.Add(cPreset.PObjZ2CbMl1Level);
                        poArr.Add(cPreset.PObjZ2CbMl2Level);
                        poArr.Add(cPreset.PObjZ2CbMl3Level);
                        poArr.Add(cPreset.PObjZ2CbMl4Level);
                        poArr.Add(cPreset.PObjZ2CbBgmMutex);
                        poArr.Add(cPreset.PObjZ2CbMasterLevel);
                        poArr.Add(cPreset.PObjZ2CbPagingLevel);
                        poArr.Add(cPreset.PObjZ2DspDrc);
                        break;

                    // Zones Z3 and Z4, 46 objects in the shared zone order.
                    case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_4:
                        poArr.Add(cPreset.PObjZ3CbInputSelect);
                        poArr.Add(cPreset.PObjZ3DspBypassCrossovers);
                        poArr.Add(cPreset.PObjZ3DspCrossover1);
                        poArr.Add(cPreset.PObjZ3DspCrossover2);
                        poArr.Add(cPreset.PObjZ3DspTrim);
                        poArr.Add(cPreset.PObjZ3DspDelay);
                        poArr.Add(cPreset.PObjZ3DspInvert);
                        poArr.Add(cPreset.PObjZ3DspBypassFilters);
                        poArr.Add(cPreset.PObjZ3DspFilter1);
                        poArr.Add(cPreset.PObjZ3DspFilter2);
                        poArr.Add(cPreset.PObjZ3DspFilter3);
                        poArr.Add(cPreset.PObjZ3DspFilter4);
                        poArr.Add(cPreset.PObjZ3DspFilter5);
                        poArr.Add(cPreset.PObjZ3DspFilter6);
                        poArr.Add(cPreset.PObjZ3DspFilter7);

                        poArr.Add(cPreset.PObjZ3CbMl1Level);
                        poArr.Add(cPreset.PObjZ3CbMl2Level);
                        poArr.Add(cPreset.PObjZ3CbMl3Level);
                        poArr.Add(cPreset.PObjZ3CbMl4Level);
                        poArr.Add(cPreset.PObjZ3CbBgmMutex);
                        poArr.Add(cPreset.PObjZ3CbMasterLevel);
                        poArr.Add(cPreset.PObjZ3CbPagingLevel);
                        poArr.Add(cPreset.PObjZ3DspDrc);


                        poArr.Add(cPreset.PObjZ4CbInputSelect);
                        poArr.Add(cPreset.PObjZ4DspBypassCrossovers);
                        poArr.Add(cPreset.PObjZ4DspCrossover1);
                        poArr.Add(cPreset.PObjZ4DspCrossover2);
                        poArr.Add(cPreset.PObjZ4DspTrim);
                        poArr.Add(cPreset.PObjZ4DspDelay);
                        poArr.Add(cPreset.PObjZ4DspInvert);
                        poArr.Add(cPreset.PObjZ4DspBypassFilters);
                        poArr.Add(cPreset.PObjZ4DspFilter1);
                        poArr.Add(cPreset.PObjZ4DspFilter2);
                        poArr.Add(cPreset.PObjZ4DspFilter3);
                        poArr.Add(cPreset.PObjZ4DspFilter4);
                        poArr.Add(cPreset.PObjZ4DspFilter5);
                        poArr.Add(cPreset.PObjZ4DspFilter6);
                        poArr.Add(cPreset.PObjZ4DspFilter7);

                        poArr.Add(cPreset.PObjZ4CbMl1Level);
                        poArr.Add(cPreset.PObjZ4CbMl2Level);
                        poArr.Add(cPreset.PObjZ4CbMl3Level);
                        poArr.Add(cPreset.PObjZ4CbMl4Level);
                        poArr.Add(cPreset.PObjZ4CbBgmMutex);
                        poArr.Add(cPreset.PObjZ4CbMasterLevel);
                        poArr.Add(cPreset.PObjZ4CbPagingLevel);
                        poArr.Add(cPreset.PObjZ4DspDrc);
                        break;

                    // Zones Z5 and Z6, 46 objects in the shared zone order.
                    case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_5:
                        poArr.Add(cPreset.PObjZ5CbInputSelect);
                        poArr.Add(cPreset.PObjZ5DspBypassCrossovers);
                        poArr.Add(cPreset.PObjZ5DspCrossover1);
                        poArr.Add(cPreset.PObjZ5DspCrossover2);
                        poArr.Add(cPreset.PObjZ5DspTrim);
                        poArr.Add(cPreset.PObjZ5DspDelay);
                        poArr.Add(cPreset.PObjZ5DspInvert);
                        poArr.Add(cPreset.PObjZ5DspBypassFilters);
                        poArr.Add(cPreset.PObjZ5DspFilter1);
                        poArr.Add(cPreset.PObjZ5DspFilter2);
                        poArr.Add(cPreset.PObjZ5DspFilter3);
                        poArr.Add(cPreset.PObjZ5DspFilter4);
                        poArr.Add(cPreset.PObjZ5DspFilter5);
                        poArr.Add(cPreset.PObjZ5DspFilter6);
                        poArr.Add(cPreset.PObjZ5DspFilter7);

                        poArr.Add(cPreset.PObjZ5CbMl1Level);
                        poArr.Add(cPreset.PObjZ5CbMl2Level);
                        poArr.Add(cPreset.PObjZ5CbMl3Level);
                        poArr.Add(cPreset.PObjZ5CbMl4Level);
                        poArr.Add(cPreset.PObjZ5CbBgmMutex);
                        poArr.Add(cPreset.PObjZ5CbMasterLevel);
                        poArr.Add(cPreset.PObjZ5CbPagingLevel);
                        poArr.Add(cPreset.PObjZ5DspDrc);


                        poArr.Add(cPreset.PObjZ6CbInputSelect);
                        poArr.Add(cPreset.PObjZ6DspBypassCrossovers);
                        poArr.Add(cPreset.PObjZ6DspCrossover1);
                        poArr.Add(cPreset.PObjZ6DspCrossover2);
                        poArr.Add(cPreset.PObjZ6DspTrim);
                        poArr.Add(cPreset.PObjZ6DspDelay);
                        poArr.Add(cPreset.PObjZ6DspInvert);
                        poArr.Add(cPreset.PObjZ6DspBypassFilters);
                        poArr.Add(cPreset.PObjZ6DspFilter1);
                        poArr.Add(cPreset.PObjZ6DspFilter2);
                        poArr.Add(cPreset.PObjZ6DspFilter3);
                        poArr.Add(cPreset.PObjZ6DspFilter4);
                        poArr.Add(cPreset.PObjZ6DspFilter5);
                        poArr.Add(cPreset.PObjZ6DspFilter6);
                        poArr.Add(cPreset.PObjZ6DspFilter7);

                        poArr.Add(cPreset.PObjZ6CbMl1Level);
                        poArr.Add(cPreset.PObjZ6CbMl2Level);
                        poArr.Add(cPreset.PObjZ6CbMl3Level);
                        poArr.Add(cPreset.PObjZ6CbMl4Level);
                        poArr.Add(cPreset.PObjZ6CbBgmMutex);
                        poArr.Add(cPreset.PObjZ6CbMasterLevel);
                        poArr.Add(cPreset.PObjZ6CbPagingLevel);
                        poArr.Add(cPreset.PObjZ6DspDrc);
                        break;

                    // Zones Z7 and Z8, 46 objects, completing the eight zones spread over POBJ_3
                    // to POBJ_6.
                    case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_6:
                        poArr.Add(cPreset.PObjZ7CbInputSelect);
                        poArr.Add(cPreset.PObjZ7DspBypassCrossovers);
                        poArr.Add(cPreset.PObjZ7DspCrossover1);
                        poArr.Add(cPreset.PObjZ7DspCrossover2);
                        poArr.Add(cPreset.PObjZ7DspTrim);
                        poArr.Add(cPreset.PObjZ7DspDelay);
                        poArr.Add(cPreset.PObjZ7DspInvert);
                        poArr.Add(cPreset.PObjZ7DspBypassFilters);
                        poArr.Add(cPreset.PObjZ7DspFilter1);
                        poArr.Add(cPreset.PObjZ7DspFilter2);
                        poArr.Add(cPreset.PObjZ7DspFilter3);
                        poArr.Add(cPreset.PObjZ7DspFilter4);
                        poArr.Add(cPreset.PObjZ7DspFilter5);
                        poArr.Add(cPreset.PObjZ7DspFilter6);
                        poArr.Add(cPreset.PObjZ7DspFilter7);

                        poArr.Add(cPreset.PObjZ7CbMl1Level);
                        poArr.Add(cPreset.PObjZ7CbMl2Level);
                        poArr.Add(cPreset.PObjZ7CbMl3Level);
                        poArr.Add(cPreset.PObjZ7CbMl4Level);
                        poArr.Add(cPreset.PObjZ7CbBgmMutex);
                        poArr.Add(cPreset.PObjZ7CbMasterLevel);
                        poArr.Add(cPreset.PObjZ7CbPagingLevel);
                        poArr.Add(cPreset.PObjZ7DspDrc);


                        poArr.Add(cPreset.PObjZ8CbInputSelect);
                        poArr.Add(cPreset.PObjZ8DspBypassCrossovers);
                        poArr.Add(cPreset.PObjZ8DspCrossover1);
                        poArr.Add(cPreset.PObjZ8DspCrossover2);
                        poArr.Add(cPreset.PObjZ8DspTrim);
                        poArr.Add(cPreset.PObjZ8DspDelay);
                        poArr.Add(cPreset.PObjZ8DspInvert);
                        poArr.Add(cPreset.PObjZ8DspBypassFilters);
                        poArr.Add(cPreset.PObjZ8DspFilter1);
                        poArr.Add(cPreset.PObjZ8DspFilter2);
                        poArr.Add(cPreset.PObjZ8DspFilter3);
                        poArr.Add(cPreset.PObjZ8DspFilter4);
                        poArr.Add(cPreset.PObjZ8DspFilter5);
                        poArr.Add(cPreset.PObjZ8DspFilter6);
                        poArr.Add(cPreset.PObjZ8DspFilter7);

                        poArr.Add(cPreset.PObjZ8CbMl1Level);
                        poArr.Add(cPreset.PObjZ8CbMl2Level);
                        poArr.Add(cPreset.PObjZ8CbMl3Level);
                        poArr.Add(cPreset.PObjZ8CbMl4Level);
                        poArr.Add(cPreset.PObjZ8CbBgmMutex);
                        poArr.Add(cPreset.PObjZ8CbMasterLevel);
                        poArr.Add(cPreset.PObjZ8CbPagingLevel);
                        poArr.Add(cPreset.PObjZ8DspDrc);
                        break;

                    // 8 objects: the noise gates of Ml1 to Ml4, Bg1 to Bg3 and Ps1, in that order.
                    // Ov1 has no noise gate in this list.
                    case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_7:
                        poArr.Add(cPreset.PObjMl1DspNoiseGate);
                        poArr.Add(cPreset.PObjMl2DspNoiseGate);
                        poArr.Add(cPreset.PObjMl3DspNoiseGate);
                        poArr.Add(cPreset.PObjMl4DspNoiseGate);
                        poArr.Add(cPreset.PObjBg1DspNoiseGate);
                        poArr.Add(cPreset.PObjBg2DspNoiseGate);
                        poArr.Add(cPreset.PObjBg3DspNoiseGate);
                        poArr.Add(cPreset.PObjPs1DspNoiseGate);
                        break;
                    // Global bucket ids leave poArr empty and return, so this decoder never
                    // touches the global block.
                    case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_4:
                    case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_5:
                        return;
                    // The remaining ids, including the other GOBJ values and REMOTE_3, return
                    // through this branch with the same effect.
                    default:
                        return;
                }

                // Same offset rule as the global decoder. Decoding starts at
                // SyncObjectsDataStartIndex, and the spacing between objects comes only from the
                // objects' own lengths, not from the packet.
                int startIndex = pkt.SyncObjectsDataStartIndex;


                // Each step is sized by GetPresetObjectRamStoreByteLength, so the packet is read
                // as the objects' RAM-store encodings laid end to end. For example, in POBJ_1 with
                // a start offset of 10, if Ml1 trim reports 4 bytes, Ml1 filter bypass is read
                // from 14. A protected or refused object still uses up its length, so Ml2 and
                // later entries stay aligned.
                foreach (BasePresetObject pObj in poArr)
                {
                    // Update from sync
                    if (!SyncSafety.IsObjectProtected(pObj)
                        && pObj.AttemptToSet(pkt.ReceivedData, startIndex))
                    {
                        // Mark the config as changed
                        config.IsModified = true;

                        // Preset changes go through NotifyPresetObjectChange, which is separate
                        // from the global-object notification. The call is made after IsModified
                        // is already true.
                        ConfigObserver.NotifyPresetObjectChange(ConfigObserver.NotifySource.SyncPacket, pObj);
                    }
                    // Always increase the index by # bytes in this object
                    startIndex += pObj.GetPresetObjectRamStoreByteLength();
                }
            }  //Decode()
        } //SyncPresetObjects()
    }
}
