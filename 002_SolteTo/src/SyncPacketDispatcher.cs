/*
 * Routes device sync packets into the config document. The packet's sync id picks a fixed, ordered
 * list of global or live-preset objects, and each object's value is read out of the packet data in
 * that order. Global ids go to GlobalObjectSyncHandler, preset ids go to PresetObjectSyncHandler,
 * and any other id is dropped. Both handlers move a running byte offset forward from
 * SyncObjectsDataStartIndex and skip any object that ChangeSuppressor still holds after a recent
 * user edit. When an object accepts a new value, the document's IsModified is set and
 * ConfigObserver is notified with the SyncPacket source.
 */
using System.Collections.Generic;
using SolteTo.Device.Config;
using SolteTo.Device.Net;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.PresetObj;
using SolteTo.Gui.Observer;

/// <summary>
/// Dispatches sync packets to the config objects they describe.
/// </summary>
static class SyncPacketDispatcher
{
    /// <summary>
    /// Process a sync packet and attempt to set the config object.
    /// </summary>
    /// <param name="pktSync">The sync packet</param>
    /// <param name="pCfgDoc">The config document.</param>
    public static void DispatchSyncPacket(NetPacketSync pktSync, SolteToCfgDoc pCfgDoc)
    {
        // Ids not listed in any case fall to default, which leaves the document, the observers and
        // the suppression list untouched.
        switch (pktSync.SyncId)
        {
            // The three global ids share one handler. The id is passed on so the handler can
            // choose which object list, and therefore which byte layout, applies to ReceivedData.
            case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_1:			
            case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_2:
            case NetPacketSync.SyncIdType.SYNC_PKT_REMOTE_2:
                GlobalObjectSyncHandler.ApplyGlobalObjectSync(pktSync, pCfgDoc, pktSync.SyncId); 
                break;

            // The four preset ids also share one handler. Inside it, each id maps to one amp
            // channel's object list.
            case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_1:			
            case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_2:
            case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_3:
            case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_4:
                PresetObjectSyncHandler.ApplyPresetObjectSync(pktSync, pCfgDoc, pktSync.SyncId);
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Handles process sync packet packets for config objects.
    /// </summary>
    private static class GlobalObjectSyncHandler
    {
        /// <summary>
        /// Process.
        /// </summary>
        /// <param name="pktSync">Sync packet.</param>
        /// <param name="pPotCfgDoc">Config document.</param>
        /// <param name="pktNumber">Packet number..</param>
        public static void ApplyGlobalObjectSync(NetPacketSync pktSync, SolteToCfgDoc pPotCfgDoc, NetPacketSync.SyncIdType pktNumber)
        {
            // Values are written into the document's global block, so these are the objects
            // ChangeSuppressor keys by GlobalObjectNumber when a user edit is marked.
            MasterGlobalObjectsBlock pGObjBlock = pPotCfgDoc.GlobalObjects;

            // List order is wire order. Each object reads at the current offset, so reordering,
            // adding or removing an entry shifts every later object onto the wrong bytes.
            List<BaseGlobalObject> pObjList = new List<BaseGlobalObject>();

            switch (pktNumber)
            {
                    // Eight objects in packet order: the four input names, then the four output
                    // names.
                    case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_1:
                            pObjList.Add(pGObjBlock.GObjNameInput1);
                            pObjList.Add(pGObjBlock.GObjNameInput2);
                            pObjList.Add(pGObjBlock.GObjNameInput3);
                            pObjList.Add(pGObjBlock.GObjNameInput4);
                            pObjList.Add(pGObjBlock.GObjNameOutput1);
                            pObjList.Add(pGObjBlock.GObjNameOutput2);
                            pObjList.Add(pGObjBlock.GObjNameOutput3);
                            pObjList.Add(pGObjBlock.GObjNameOutput4);
                            break;


                    // Eight objects in packet order: force standby, the four AVB setup channels,
                    // standby setup, then the two global mute settings.
                    case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_2:
                            pObjList.Add(pGObjBlock.GObjForceStandby);
                            pObjList.Add(pGObjBlock.GObjAvbSetupChan1);			
                            pObjList.Add(pGObjBlock.GObjAvbSetupChan2);			
                            pObjList.Add(pGObjBlock.GObjAvbSetupChan3);			
                            pObjList.Add(pGObjBlock.GObjAvbSetupChan4);			
                            pObjList.Add(pGObjBlock.GObjStandbySetup);				
                            pObjList.Add(pGObjBlock.GObjGlobalMuteAllowed);		
                            pObjList.Add(pGObjBlock.GObjForceGlobalMute);			
                            break;

                    // Ten objects: all five preset names come first, then the five preset-in-use
                    // flags. They are not interleaved per preset.
                    case NetPacketSync.SyncIdType.SYNC_PKT_REMOTE_2:
                            pObjList.Add(pGObjBlock.GObjNamePreset1);
                            pObjList.Add(pGObjBlock.GObjNamePreset2);
                            pObjList.Add(pGObjBlock.GObjNamePreset3);
                            pObjList.Add(pGObjBlock.GObjNamePreset4);
                            pObjList.Add(pGObjBlock.GObjNamePreset5);
                            pObjList.Add(pGObjBlock.GObjPresetInUse1);
                            pObjList.Add(pGObjBlock.GObjPresetInUse2);
                            pObjList.Add(pGObjBlock.GObjPresetInUse3);
                            pObjList.Add(pGObjBlock.GObjPresetInUse4);
                            pObjList.Add(pGObjBlock.GObjPresetInUse5);
                            break;

                    // An id without a list returns before reading any data or touching the
                    // document.
                    default:
                            return;
            }

            // Reading starts at SyncObjectsDataStartIndex rather than at index zero of
            // ReceivedData.
            int configPacketIndex = pktSync.SyncObjectsDataStartIndex;
            foreach (BaseGlobalObject globalObject in pObjList)
            {
                // IsSuppressed is evaluated first. For an object marked within the last 15 ticks
                // of ChangeSuppressor's 100 ms timer (about 1.5 s), AttemptToSet is never called
                // and the local value stays. IsSuppressed also removes an entry it finds expired.
                // A false result from AttemptToSet skips both marking and notification.
                if (!ChangeSuppressor.IsSuppressed(globalObject) && globalObject.AttemptToSet(pktSync.ReceivedData, configPacketIndex))
                {
                    // The document is flagged as modified only when at least one object actually
                    // accepted data from this packet.
                    pPotCfgDoc.IsModified = true;
                    // Because the source is SyncPacket rather than User, ConfigObserver does not
                    // call SyncSafety.ProtectObject. A device-driven update therefore does not
                    // lock the object against the next sync.
                    ConfigObserver.NotifyGlobalObjectChange(ConfigObserver.NotifySource.SyncPacket, globalObject, null);
                }

                // move to next packet index(specified by packet's data length)
                configPacketIndex = configPacketIndex + globalObject.GetGlobalObjectByteLength();
            }
        }
    }

    /// <summary>
    /// Handles process sync packet packets for presest objects.
    /// </summary>
    private static class PresetObjectSyncHandler
    {
        /// <summary>
        /// Process.
        /// </summary>
        /// <param name="pktSync">Sync packet.</param>
        /// <param name="pPotCfgDoc">Config document.</param>
        /// <param name="pktNumber">Packet number..</param>
        public static void ApplyPresetObjectSync(NetPacketSync pktSync, SolteToCfgDoc pPotCfgDoc, NetPacketSync.SyncIdType pktNumber)
        {
            // Preset sync writes only into the document's LivePreset block.
            MasterPresetObjectsBlock pPObjBlock = pPotCfgDoc.LivePreset;

            // As with the global list, the order here fixes where each object's bytes sit in the
            // packet.
            List<BasePresetObject> pObjList = new List<BasePresetObject>();

            switch (pktNumber)
            {
                // Each preset packet carries one amp channel's 26 objects, always in this
                // sequence. First come crossover bypass, two crossovers, delay, invert, filter
                // bypass and ten filters. Then volume, bass enhance and dynamics. Last come the
                // four input mixes, pink noise mix, override and output level.
                case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_1:
                    pObjList.Add(pPObjBlock.PObjAmpCh1DspBypassCrossovers);
                    pObjList.Add(pPObjBlock.PObjAmpCh1DspCrossover1);
                    pObjList.Add(pPObjBlock.PObjAmpCh1DspCrossover2);
                    pObjList.Add(pPObjBlock.PObjAmpCh1DspDelay);													
                    pObjList.Add(pPObjBlock.PObjAmpCh1DspInvert);												
                    pObjList.Add(pPObjBlock.PObjAmpCh1DspBypassFilters);								
                    pObjList.Add(pPObjBlock.PObjAmpCh1DspFilter1);													
                    pObjList.Add(pPObjBlock.PObjAmpCh1DspFilter2);													
                    pObjList.Add(pPObjBlock.PObjAmpCh1DspFilter3);													
                    pObjList.Add(pPObjBlock.PObjAmpCh1DspFilter4);													
                    pObjList.Add(pPObjBlock.PObjAmpCh1DspFilter5);													
                    pObjList.Add(pPObjBlock.PObjAmpCh1DspFilter6);													
                    pObjList.Add(pPObjBlock.PObjAmpCh1DspFilter7);													
                    pObjList.Add(pPObjBlock.PObjAmpCh1DspFilter8);													
                    pObjList.Add(pPObjBlock.PObjAmpCh1DspFilter9);													
                    pObjList.Add(pPObjBlock.PObjAmpCh1DspFilter10);												
                    pObjList.Add(pPObjBlock.PObjAmpCh1DspVolume);													
                    pObjList.Add(pPObjBlock.PObjAmpCh1DspBassEnhance);											
                    pObjList.Add(pPObjBlock.PObjAmpCh1DspDynamics);			
                    pObjList.Add(pPObjBlock.PObjAmpCh1CbMixInput1);
                    pObjList.Add(pPObjBlock.PObjAmpCh1CbMixInput2);
                    pObjList.Add(pPObjBlock.PObjAmpCh1CbMixInput3);
                    pObjList.Add(pPObjBlock.PObjAmpCh1CbMixInput4);
                    pObjList.Add(pPObjBlock.PObjAmpCh1CbMixPinkNoise);
                    pObjList.Add(pPObjBlock.PObjAmpCh1CbMixOverride);
                    pObjList.Add(pPObjBlock.PObjAmpCh1CbOutputLevel);
                    break;


                // Same 26-object sequence as the first preset packet, for channel 2.
                case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_2:
                    pObjList.Add(pPObjBlock.PObjAmpCh2DspBypassCrossovers);
                    pObjList.Add(pPObjBlock.PObjAmpCh2DspCrossover1);
                    pObjList.Add(pPObjBlock.PObjAmpCh2DspCrossover2);
                    pObjList.Add(pPObjBlock.PObjAmpCh2DspDelay);													
                    pObjList.Add(pPObjBlock.PObjAmpCh2DspInvert);												
                    pObjList.Add(pPObjBlock.PObjAmpCh2DspBypassFilters);								
                    pObjList.Add(pPObjBlock.PObjAmpCh2DspFilter1);													
                    pObjList.Add(pPObjBlock.PObjAmpCh2DspFilter2);													
                    pObjList.Add(pPObjBlock.PObjAmpCh2DspFilter3);													
                    pObjList.Add(pPObjBlock.PObjAmpCh2DspFilter4);													
                    pObjList.Add(pPObjBlock.PObjAmpCh2DspFilter5);													
                    pObjList.Add(pPObjBlock.PObjAmpCh2DspFilter6);													
                    pObjList.Add(pPObjBlock.PObjAmpCh2DspFilter7);													
                    pObjList.Add(pPObjBlock.PObjAmpCh2DspFilter8);													
                    pObjList.Add(pPObjBlock.PObjAmpCh2DspFilter9);													
                    pObjList.Add(pPObjBlock.PObjAmpCh2DspFilter10);												
                    pObjList.Add(pPObjBlock.PObjAmpCh2DspVolume);													
                    pObjList.Add(pPObjBlock.PObjAmpCh2DspBassEnhance);											
                    pObjList.Add(pPObjBlock.PObjAmpCh2DspDynamics);			
                    pObjList.Add(pPObjBlock.PObjAmpCh2CbMixInput1);
                    pObjList.Add(pPObjBlock.PObjAmpCh2CbMixInput2);
                    pObjList.Add(pPObjBlock.PObjAmpCh2CbMixInput3);
                    pObjList.Add(pPObjBlock.PObjAmpCh2CbMixInput4);
                    pObjList.Add(pPObjBlock.PObjAmpCh2CbMixPinkNoise);
                    pObjList.Add(pPObjBlock.PObjAmpCh2CbMixOverride);
                    pObjList.Add(pPObjBlock.PObjAmpCh2CbOutputLevel);
                    break;

                // Same 26-object sequence as the first preset packet, for channel 3.
                case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_3:
                    pObjList.Add(pPObjBlock.PObjAmpCh3DspBypassCrossovers);
                    pObjList.Add(pPObjBlock.PObjAmpCh3DspCrossover1);
                    pObjList.Add(pPObjBlock.PObjAmpCh3DspCrossover2);
                    pObjList.Add(pPObjBlock.PObjAmpCh3DspDelay);													
                    pObjList.Add(pPObjBlock.PObjAmpCh3DspInvert);												
                    pObjList.Add(pPObjBlock.PObjAmpCh3DspBypassFilters);								
                    pObjList.Add(pPObjBlock.PObjAmpCh3DspFilter1);													
                    pObjList.Add(pPObjBlock.PObjAmpCh3DspFilter2);													
                    pObjList.Add(pPObjBlock.PObjAmpCh3DspFilter3);													
                    pObjList.Add(pPObjBlock.PObjAmpCh3DspFilter4);													
                    pObjList.Add(pPObjBlock.PObjAmpCh3DspFilter5);													
                    pObjList.Add(pPObjBlock.PObjAmpCh3DspFilter6);													
                    pObjList.Add(pPObjBlock.PObjAmpCh3DspFilter7);													
                    pObjList.Add(pPObjBlock.PObjAmpCh3DspFilter8);													
                    pObjList.Add(pPObjBlock.PObjAmpCh3DspFilter9);													
                    pObjList.Add(pPObjBlock.PObjAmpCh3DspFilter10);												
                    pObjList.Add(pPObjBlock.PObjAmpCh3DspVolume);													
                    pObjList.Add(pPObjBlock.PObjAmpCh3DspBassEnhance);											
                    pObjList.Add(pPObjBlock.PObjAmpCh3DspDynamics);
                    pObjList.Add(pPObjBlock.PObjAmpCh3CbMixInput1);
                    pObjList.Add(pPObjBlock.PObjAmpCh3CbMixInput2);
                    pObjList.Add(pPObjBlock.PObjAmpCh3CbMixInput3);
                    pObjList.Add(pPObjBlock.PObjAmpCh3CbMixInput4);
                    pObjList.Add(pPObjBlock.PObjAmpCh3CbMixPinkNoise);
                    pObjList.Add(pPObjBlock.PObjAmpCh3CbMixOverride);
                    pObjList.Add(pPObjBlock.PObjAmpCh3CbOutputLevel);
                    break;

                // Same 26-object sequence as the first preset packet, for channel 4.
                case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_4:
                    pObjList.Add(pPObjBlock.PObjAmpCh4DspBypassCrossovers);
                    pObjList.Add(pPObjBlock.PObjAmpCh4DspCrossover1);
                    pObjList.Add(pPObjBlock.PObjAmpCh4DspCrossover2);
                    pObjList.Add(pPObjBlock.PObjAmpCh4DspDelay);													
                    pObjList.Add(pPObjBlock.PObjAmpCh4DspInvert);												
                    pObjList.Add(pPObjBlock.PObjAmpCh4DspBypassFilters);								
                    pObjList.Add(pPObjBlock.PObjAmpCh4DspFilter1);													
                    pObjList.Add(pPObjBlock.PObjAmpCh4DspFilter2);													
                    pObjList.Add(pPObjBlock.PObjAmpCh4DspFilter3);													
                    pObjList.Add(pPObjBlock.PObjAmpCh4DspFilter4);													
                    pObjList.Add(pPObjBlock.PObjAmpCh4DspFilter5);													
                    pObjList.Add(pPObjBlock.PObjAmpCh4DspFilter6);													
                    pObjList.Add(pPObjBlock.PObjAmpCh4DspFilter7);													
                    pObjList.Add(pPObjBlock.PObjAmpCh4DspFilter8);													
                    pObjList.Add(pPObjBlock.PObjAmpCh4DspFilter9);													
                    pObjList.Add(pPObjBlock.PObjAmpCh4DspFilter10);												
                    pObjList.Add(pPObjBlock.PObjAmpCh4DspVolume);													
                    pObjList.Add(pPObjBlock.PObjAmpCh4DspBassEnhance);											
                    pObjList.Add(pPObjBlock.PObjAmpCh4DspDynamics);	
                    pObjList.Add(pPObjBlock.PObjAmpCh4CbMixInput1);
                    pObjList.Add(pPObjBlock.PObjAmpCh4CbMixInput2);
                    pObjList.Add(pPObjBlock.PObjAmpCh4CbMixInput3);
                    pObjList.Add(pPObjBlock.PObjAmpCh4CbMixInput4);
                    pObjList.Add(pPObjBlock.PObjAmpCh4CbMixPinkNoise);
                    pObjList.Add(pPObjBlock.PObjAmpCh4CbMixOverride);
                    pObjList.Add(pPObjBlock.PObjAmpCh4CbOutputLevel);
                    break;

                // An id without a list returns before reading data or marking the document.
                default:
                    return;
            }
            

            // Worked offset: if the start index were 4 and the first object's RAM-store length
            // were 2, the second object would read from index 6. This holds whether or not the
            // first object was suppressed or rejected, so suppressed objects still consume their
            // bytes.
            int configPacketIndex = pktSync.SyncObjectsDataStartIndex;
            foreach (BasePresetObject presetObject in pObjList)
            {
                // For preset objects, ChangeSuppressor builds its key as PresetId shifted left 16
                // bits plus PresetObjectNumber. An object matches here only if an entry with that
                // same combined id was marked.
                if (!ChangeSuppressor.IsSuppressed(presetObject) && presetObject.AttemptToSet(pktSync.ReceivedData, configPacketIndex))
                {
                    pPotCfgDoc.IsModified = true;
                    // Notifying with the SyncPacket source skips the User-only protection in
                    // ConfigObserver, so listeners update without renewing any suppression.
                    ConfigObserver.NotifyPresetObjectChange(ConfigObserver.NotifySource.SyncPacket, presetObject, null);
                }

                // move to next packet index(specified by packet's data length)
                configPacketIndex = configPacketIndex + presetObject.GetPresetObjectRamStoreByteLength();
            }
        }
    }
}
