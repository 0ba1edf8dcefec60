/*
 * Applies sync packets from the device to the configuration document and announces each change
 * through ConfigObserver. DecodeIncomingSync routes a packet by its SyncId to one of two nested
 * decoders. One decoder handles the global objects and the other handles the live preset's
 * objects. Each decoder first builds an ordered list of the objects carried by that packet id. It
 * then walks the packet's ReceivedData from SyncObjectsDataStartIndex, moving the offset forward
 * by each object's byte length in turn. Objects reported as protected by SyncSafety are not
 * touched, and each value that is applied marks the config modified and raises a change with the
 * SyncPacket source.
 */
using System.Collections.Generic;
using SolteTo.Device.Config;
using SolteTo.Device.Net;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.PresetObj;

namespace SolteTo.Gui.Observer
{
    /// <summary>
    /// Entry point for decoding incoming sync packets; the nested decoders are private and reached
    /// only through DecodeIncomingSync.
    /// </summary>
    static class SyncDecoder
    {
        /// <summary>
        /// The minimum SYNC ID value
        /// </summary>
        public const byte SYNC_ID_MIN = 1;
        /// <summary>
        /// The maximum SYNC ID value
        /// </summary>
        public const byte SYNC_ID_MAX = 6;

        /// <summary>
        /// Contains delegates that define the decoding process for the given NetPacketSync instance
        /// received from the SolteTo target.
        /// </summary>
        public static void DecodeIncomingSync(NetPacketSync packet, SolteToCfgDoc config)
        {
            // Any SyncId without a case here falls out of the switch, so the packet is dropped
            // without changing the config or raising any event.
            switch (packet.SyncId)
            {
                case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_1:
                case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_2:
                // SYNC_PKT_REMOTE_2 carries global objects (preset names and in-use flags), so it
                // goes to the global decoder and not the preset decoder.
                case NetPacketSync.SyncIdType.SYNC_PKT_REMOTE_2:
                    {
                        // The id is passed separately although the packet also holds it; the
                        // nested decoder switches on this argument to pick its object list.
                        SyncGlobalObjects.Decode(packet, config, packet.SyncId);
                    }
                    break;
                case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_1:
                case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_2:
                case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_3:
                case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_4:
                    {
                        SyncPresetObjects.Decode(packet, config, packet.SyncId);
                    }
                    break;
            }
        }

        /// <summary>
        /// Decodes the packet ids that carry global objects into config.GlobalObjects.
        /// </summary>
        static class SyncGlobalObjects
        {
            public static void Decode(NetPacketSync pkt, SolteToCfgDoc config, NetPacketSync.SyncIdType syncId)
            {
                MasterGlobalObjectsBlock gObjs = config.GlobalObjects;
                // The order of Add calls below must match the order of the objects' bytes in the
                // packet, because offsets are computed by walking this list.
                List<BaseGlobalObject> objList = new List<BaseGlobalObject>();

                switch (syncId)
                {
                    // Eight name objects: inputs 1 to 4 followed by outputs 1 to 4.
                    case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_1:
                        {
                            objList.Add(gObjs.GObjNameInput1);
                            objList.Add(gObjs.GObjNameInput2);
                            objList.Add(gObjs.GObjNameInput3);
                            objList.Add(gObjs.GObjNameInput4);
                            objList.Add(gObjs.GObjNameOutput1);
                            objList.Add(gObjs.GObjNameOutput2);
                            objList.Add(gObjs.GObjNameOutput3);
                            objList.Add(gObjs.GObjNameOutput4);
                        }
                        break;
                    // Eight standby, AVB channel setup and global mute objects, in packet order.
                    case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_2:
                        {
                            objList.Add(gObjs.GObjForceStandby);
                            objList.Add(gObjs.GObjAvbSetupChan1);
                            objList.Add(gObjs.GObjAvbSetupChan2);
                            objList.Add(gObjs.GObjAvbSetupChan3);
                            objList.Add(gObjs.GObjAvbSetupChan4);
                            objList.Add(gObjs.GObjStandbySetup);
                            objList.Add(gObjs.GObjGlobalMuteAllowed);
                            objList.Add(gObjs.GObjForceGlobalMute);
                        }
                        break;
                    // Five preset names followed by five preset in-use objects, ten objects in
                    // all.
                    case NetPacketSync.SyncIdType.SYNC_PKT_REMOTE_2:
                        {
                            objList.Add(gObjs.GObjNamePreset1);
                            objList.Add(gObjs.GObjNamePreset2);
                            objList.Add(gObjs.GObjNamePreset3);
                            objList.Add(gObjs.GObjNamePreset4);
                            objList.Add(gObjs.GObjNamePreset5);
                            objList.Add(gObjs.GObjPresetInUse1);
                            objList.Add(gObjs.GObjPresetInUse2);
                            objList.Add(gObjs.GObjPresetInUse3);
                            objList.Add(gObjs.GObjPresetInUse4);
                            objList.Add(gObjs.GObjPresetInUse5);
                        }
                        break;
                    // An id outside the three cases returns before any data is read, so no object
                    // is set and IsModified is left as it was.
                    default:
                        {
                            return;
                        }
                }

                // Running byte offset into pkt.ReceivedData; it starts where the packet's object
                // data begins and grows by one object's length per step.
                int dataStartIndex = pkt.SyncObjectsDataStartIndex;
                foreach (BaseGlobalObject gObj in objList)
                {
                    // The && short-circuits, so AttemptToSet is never called for a protected
                    // object. A value the user has just changed, which NotifyGlobalObjectChange
                    // protects when its source is User, is therefore not replaced by sync data.
                    if ((SyncSafety.IsObjectProtected(gObj) == false)
                        && (gObj.AttemptToSet(pkt.ReceivedData, dataStartIndex) == true))
                    {
                        // Set only when AttemptToSet returns true, so a packet that sets nothing
                        // leaves the modified flag as it was.
                        config.IsModified = true;
                        // Subscribers receive the SyncPacket source and a null notification source
                        // object, which lets them tell this apart from a user edit or a reply
                        // packet.
                        ConfigObserver.NotifyGlobalObjectChange(ConfigObserver.NotifySource.SyncPacket, gObj, null);
                    }
                    // The offset advances even when the object was skipped or not set, so later
                    // objects still read their own bytes. For example, with a start index of 4 and
                    // a first object 2 bytes long, the second object reads from index 6 whether or
                    // not the first was applied.
                    dataStartIndex += gObj.GetGlobalObjectByteLength();
                }
            }
        }
        /// <summary>
        /// Decodes the four per-channel packet ids into the live preset; stored presets are not
        /// touched here.
        /// </summary>
        static class SyncPresetObjects
        {
            public static void Decode(NetPacketSync pkt, SolteToCfgDoc config, NetPacketSync.SyncIdType bucketId)
            {
                // Only config.LivePreset is updated by sync packets.
                MasterPresetObjectsBlock pObjs = config.LivePreset;
                // As with the global list, the Add order is the byte order of the objects in the
                // packet.
                List<BasePresetObject> objList = new List<BasePresetObject>();

                switch (bucketId)
                {
                    // Twenty-six channel 1 objects: crossover bypass, two crossovers, delay,
                    // invert, filter bypass, ten filters, volume, bass enhance, dynamics, four
                    // input mixes, pink noise mix, mix override and output level.
                    case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_1:
                        {
                            objList.Add(pObjs.PObjAmpCh1DspBypassCrossovers);
                            objList.Add(pObjs.PObjAmpCh1DspCrossover1);
                            objList.Add(pObjs.PObjAmpCh1DspCrossover2);
                            objList.Add(pObjs.PObjAmpCh1DspDelay);
                            objList.Add(pObjs.PObjAmpCh1DspInvert);
                            objList.Add(pObjs.PObjAmpCh1DspBypassFilters);
                            objList.Add(pObjs.PObjAmpCh1DspFilter1);
                            objList.Add(pObjs.PObjAmpCh1DspFilter2);
                            objList.Add(pObjs.PObjAmpCh1DspFilter3);
                            objList.Add(pObjs.PObjAmpCh1DspFilter4);
                            objList.Add(pObjs.PObjAmpCh1DspFilter5);
                            objList.Add(pObjs.PObjAmpCh1DspFilter6);
                            objList.Add(pObjs.PObjAmpCh1DspFilter7);
                            objList.Add(pObjs.PObjAmpCh1DspFilter8);
                            objList.Add(pObjs.PObjAmpCh1DspFilter9);
                            objList.Add(pObjs.PObjAmpCh1DspFilter10);
                            objList.Add(pObjs.PObjAmpCh1DspVolume);
                            objList.Add(pObjs.PObjAmpCh1DspBassEnhance);
                            objList.Add(pObjs.PObjAmpCh1DspDynamics);
                            objList.Add(pObjs.PObjAmpCh1CbMixInput1);
                            objList.Add(pObjs.PObjAmpCh1CbMixInput2);
                            objList.Add(pObjs.PObjAmpCh1CbMixInput3);
                            objList.Add(pObjs.PObjAmpCh1CbMixInput4);
                            objList.Add(pObjs.PObjAmpCh1CbMixPinkNoise);
                            objList.Add(pObjs.PObjAmpCh1CbMixOverride);
                            objList.Add(pObjs.PObjAmpCh1CbOutputLevel);
                        }
                        break;
                    // Same twenty-six objects in the same order as channel 1, for channel 2, so
                    // every channel's bucket has the same layout.
                    case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_2:
                        {
                            objList.Add(pObjs.PObjAmpCh2DspBypassCrossovers);
                            objList.Add(pObjs.PObjAmpCh2DspCrossover1);
                            objList.Add(pObjs.PObjAmpCh2DspCrossover2);
                            objList.Add(pObjs.PObjAmpCh2DspDelay);
                            objList.Add(pObjs.PObjAmpCh2DspInvert);
                            objList.Add(pObjs.PObjAmpCh2DspBypassFilters);
                            objList.Add(pObjs.PObjAmpCh2DspFilter1);
                            objList.Add(pObjs.PObjAmpCh2DspFilter2);
                            objList.Add(pObjs.PObjAmpCh2DspFilter3);
                            objList.Add(pObjs.PObjAmpCh2DspFilter4);
                            objList.Add(pObjs.PObjAmpCh2DspFilter5);
                            objList.Add(pObjs.PObjAmpCh2DspFilter6);
                            objList.Add(pObjs.PObjAmpCh2DspFilter7);
                            objList.Add(pObjs.PObjAmpCh2DspFilter8);
                            objList.Add(pObjs.PObjAmpCh2DspFilter9);
                            objList.Add(pObjs.PObjAmpCh2DspFilter10);
                            objList.Add(pObjs.PObjAmpCh2DspVolume);
                            objList.Add(pObjs.PObjAmpCh2DspBassEnhance);
                            objList.Add(pObjs.PObjAmpCh2DspDynamics);
                            objList.Add(pObjs.PObjAmpCh2CbMixInput1);
                            objList.Add(pObjs.PObjAmpCh2CbMixInput2);
                            objList.Add(pObjs.PObjAmpCh2CbMixInput3);
                            objList.Add(pObjs.PObjAmpCh2CbMixInput4);
                            objList.Add(pObjs.PObjAmpCh2CbMixPinkNoise);
                            objList.Add(pObjs.PObjAmpCh2CbMixOverride);
                            objList.Add(pObjs.PObjAmpCh2CbOutputLevel);
                        }
                        break;
                    // Channel 3 bucket, laid out the same as channel 1.
                    case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_3:
                        {
                            objList.Add(pObjs.PObjAmpCh3DspBypassCrossovers);
                            objList.Add(pObjs.PObjAmpCh3DspCrossover1);
                            objList.Add(pObjs.PObjAmpCh3DspCrossover2);
                            objList.Add(pObjs.PObjAmpCh3DspDelay);
                            objList.Add(pObjs.PObjAmpCh3DspInvert);
                            objList.Add(pObjs.PObjAmpCh3DspBypassFilters);
                            objList.Add(pObjs.PObjAmpCh3DspFilter1);
                            objList.Add(pObjs.PObjAmpCh3DspFilter2);
                            objList.Add(pObjs.PObjAmpCh3DspFilter3);
                            objList.Add(pObjs.PObjAmpCh3DspFilter4);
                            objList.Add(pObjs.PObjAmpCh3DspFilter5);
                            objList.Add(pObjs.PObjAmpCh3DspFilter6);
                            objList.Add(pObjs.PObjAmpCh3DspFilter7);
                            objList.Add(pObjs.PObjAmpCh3DspFilter8);
                            objList.Add(pObjs.PObjAmpCh3DspFilter9);
                            objList.Add(pObjs.PObjAmpCh3DspFilter10);
                            objList.Add(pObjs.PObjAmpCh3DspVolume);
                            objList.Add(pObjs.PObjAmpCh3DspBassEnhance);
                            objList.Add(pObjs.PObjAmpCh3DspDynamics);
                            objList.Add(pObjs.PObjAmpCh3CbMixInput1);
                            objList.Add(pObjs.PObjAmpCh3CbMixInput2);
                            objList.Add(pObjs.PObjAmpCh3CbMixInput3);
                            objList.Add(pObjs.PObjAmpCh3CbMixInput4);
                            objList.Add(pObjs.PObjAmpCh3CbMixPinkNoise);
                            objList.Add(pObjs.PObjAmpCh3CbMixOverride);
                            objList.Add(pObjs.PObjAmpCh3CbOutputLevel);
                        }
                        break;
                    // Channel 4 bucket, laid out the same as channel 1.
                    case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_4:
                        {
                            objList.Add(pObjs.PObjAmpCh4DspBypassCrossovers);
                            objList.Add(pObjs.PObjAmpCh4DspCrossover1);
                            objList.Add(pObjs.PObjAmpCh4DspCrossover2);
                            objList.Add(pObjs.PObjAmpCh4DspDelay);
                            objList.Add(pObjs.PObjAmpCh4DspInvert);
                            objList.Add(pObjs.PObjAmpCh4DspBypassFilters);
                            objList.Add(pObjs.PObjAmpCh4DspFilter1);
                            objList.Add(pObjs.PObjAmpCh4DspFilter2);
                            objList.Add(pObjs.PObjAmpCh4DspFilter3);
                            objList.Add(pObjs.PObjAmpCh4DspFilter4);
                            objList.Add(pObjs.PObjAmpCh4DspFilter5);
                            objList.Add(pObjs.PObjAmpCh4DspFilter6);
                            objList.Add(pObjs.PObjAmpCh4DspFilter7);
                            objList.Add(pObjs.PObjAmpCh4DspFilter8);
                            objList.Add(pObjs.PObjAmpCh4DspFilter9);
                            objList.Add(pObjs.PObjAmpCh4DspFilter10);
                            objList.Add(pObjs.PObjAmpCh4DspVolume);
                            objList.Add(pObjs.PObjAmpCh4DspBassEnhance);
                            objList.Add(pObjs.PObjAmpCh4DspDynamics);
                            objList.Add(pObjs.PObjAmpCh4CbMixInput1);
                            objList.Add(pObjs.PObjAmpCh4CbMixInput2);
                            objList.Add(pObjs.PObjAmpCh4CbMixInput3);
                            objList.Add(pObjs.PObjAmpCh4CbMixInput4);
                            objList.Add(pObjs.PObjAmpCh4CbMixPinkNoise);
                            objList.Add(pObjs.PObjAmpCh4CbMixOverride);
                            objList.Add(pObjs.PObjAmpCh4CbOutputLevel);
                        }
                        break;
                    // Unknown ids return before any read; this case cannot be reached through
                    // DecodeIncomingSync, which only passes the four preset ids.
                    default:
                        {
                            return;
                        }
                }

                // Offset into the received data, advanced per object exactly as in the global
                // decoder.
                int dataStartIndex = pkt.SyncObjectsDataStartIndex;
                foreach (BasePresetObject pObj in objList)
                {
                    // Protected preset objects, such as those passed to NotifyPresetObjectChange
                    // with a User source, are skipped without calling AttemptToSet.
                    if ((SyncSafety.IsObjectProtected(pObj) == false)
                        && (pObj.AttemptToSet(pkt.ReceivedData, dataStartIndex) == true))
                    {
                        // The document is flagged as modified only when at least one preset value
                        // is applied.
                        config.IsModified = true;
                        ConfigObserver.NotifyPresetObjectChange(ConfigObserver.NotifySource.SyncPacket, pObj, null);
                    }
                    // The step uses the RAM-store byte length of the preset object. A length that
                    // does not match the packet's encoding would misalign every object after it in
                    // this bucket.
                    dataStartIndex += pObj.GetPresetObjectRamStoreByteLength();
                }
            }
        }
    }
}
