/*
 * Connects the panel to the comms layer and the config observer. Config changes made elsewhere are
 * pushed into the controls through the ApplyUpdate overloads, and device status changes reset the
 * meters and LEDs. Signal monitor packets drive the level meters directly. Sync packets are queued
 * under a lock by the monitor handler and decoded into the config document later, on the monitor
 * timer tick. Right-clicking a fader opens a modal multi-zone adjust dialog for that channel and
 * the current zone.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using AlriVex.Controls;

using PotProcessor.Gui.Localisation;
using PotProcessor.Properties;

using PotProcessor.Device.Config;
using PotProcessor.Device.Net;
using PotProcessor.Device.PresetObj;
using PotProcessor.Device.GlobalObj;

using PotPermissions;
using Device = PotProcessor.Device;
using GlobalObj = SolteTo.Device.GlobalObj;
using PresetObj = PotProcessor.Device.PresetObj;


using PotProcessor.Gui.Commands;
using PotProcessor.Gui.Controls;
using PotProcessor.Gui.Sync;
using SolteTo.Framework.Controls;
using SolteTo.Framework.Dialogs;
using SolteTo.AppTasks;
using SolteTo.Device.Net;
using SolteTo.Gui.Observer;
using SolteTo.Gui.Controls;


namespace PotProcessor.Gui.Controls
{
partial class MainControl
{

  //-----------------------------------------------------------------------------------

  #region COMM EVENT FIRING

  //-----------------------------------------------------------------------------------

  protected override void OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src, 
    GlobalObj.BaseGlobalObject gObj, object notificationSrcObject)
  {
    base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);
    // Notifications this control raised itself from its user handlers are skipped, so its own
    // edits are not applied back onto the controls. Only name strings and boolean flags have
    // handlers; other global object types are ignored.
    if (notificationSrcObject == (object)this) return;

    if (gObj is GlobalObj.GlobalObjNameString)
    {
      ApplyUpdate(false, gObj as GlobalObj.GlobalObjNameString);
    }
    else if (gObj is GlobalObj.GlobalObjBooleanFlag)
    {
      ApplyUpdate(false, gObj as GlobalObj.GlobalObjBooleanFlag);
    }
  }

  protected override void OnConfigObserverPresetObjectChanged(ConfigObserver.NotifySource src, 
    SolteTo.Device.PresetObj.BasePresetObject pObj, object notificationSrcObject)
  {
    base.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);
    if (notificationSrcObject == (object)this) return;
    // forceUpdate false lets a text box the user is typing in keep its value, while mute state
    // still updates.
    ApplyUpdate(false, pObj); 
  }

  protected override void OnConfigObserverZoneAccessChanged(object sender, EventArgs e)
  {
    base.OnConfigObserverZoneAccessChanged(sender, e);
    // Re-enables or disables each channel strip from the access list entry of the currently
    // selected zone.
    ApplyUpdate(((PotProcessor.Device.Config.PotProcessorCfgDoc)this.Document).ZoneAccessList);
  }
  #endregion

  //-----------------------------------------------------------------------------------

  #region CLASS COMMS EVENT HANDLERS

  //-----------------------------------------------------------------------------------

  protected override void OnSeizeReleased()
  {
    base.OnSeizeReleased();

    // Force trigger of "Config Retrieved" when first seized
    SendOrRetrieveConfig cc = new SendOrRetrieveConfig(IpConnectControl.UserConnectRequest.Retrieve);
    cc.Execute();
  }

  protected override void OnDeviceStatusChanged(DeviceStatus status)
  {
    // Status can arrive on a non-UI thread; the method re-enters itself through Invoke, so the
    // body always runs on the UI thread.
    if (this.InvokeRequired == false)
    {
      base.OnDeviceStatusChanged(status);

      if (status == DeviceStatus.Online)
      {
        ledOnline.LedState = true;
      }
      else
      {
        // Any status other than Online clears the cached processor state and the standby flag. The
        // next sync after reconnecting then re-applies the status LEDs, and a stale standby cannot
        // keep the meters blank.
        _lastProcState = -1;
        _procInStandby = false;
        SetAllMetersToOff();
        SetAllStatusLedsToOff();
        ledOnline.LedState = false;
      }
    }
    else
    {
      this.Invoke(new OnDeviceStatusChangedDelegate(OnDeviceStatusChanged), new object[] {status});
    }
  }

  //
  // Note: Monitor handler/parser calls this 
  //
  protected override void OnSigMonPacketReceived(NetPacketSmon packet)
  {
    base.OnSigMonPacketReceived(packet);
    
    // Meters are blanked rather than left frozen while locked out, while a modal worker holds the
    // GUI, or while the last decoded sync reported standby.
    if (_isLockedOut || ConfigObserver.ModalWorkerControlActive || _procInStandby)
    {
      SetAllMetersToOff();
      return;
    }

    // Zone mix
    meterMaster.SetMeter(packet.GetMonitoringValue(_idHelper.SigMonIndex));

    //
    // Paging
    //
    if (packet.GetZonePagingTableEntry(_selectedZone) != 0)
    {
      // Paging input level is shown only when the packet's paging table entry for the selected
      // zone is non-zero; otherwise the meter is cleared.
      meterPaging.SetMeter(packet.GetMonitoringValue(NetPacketSmon.SigMonReadbackIndex.DSP_MON_INPUT_PS1));
    }
    else
    {
      meterPaging.ClearMeter();
    }

    // Input meters
    meterML1.SetMeter(packet.GetMonitoringValue(NetPacketSmon.SigMonReadbackIndex.DSP_MON_INPUT_ML1));
    meterML2.SetMeter(packet.GetMonitoringValue(NetPacketSmon.SigMonReadbackIndex.DSP_MON_INPUT_ML2));
    meterML3.SetMeter(packet.GetMonitoringValue(NetPacketSmon.SigMonReadbackIndex.DSP_MON_INPUT_ML3));
    meterML4.SetMeter(packet.GetMonitoringValue(NetPacketSmon.SigMonReadbackIndex.DSP_MON_INPUT_ML4));

    // The BGM meter follows whichever source selector LED is lit, checked in the order 1, 2, 3.
    // With Off lit, no input is metered.
    if (btnBgmSel1.ButtonLedState == true)
    {
      meterBgm.SetMeter(packet.GetMonitoringValue(NetPacketSmon.SigMonReadbackIndex.DSP_MON_INPUT_BG1));
    }
    else if (btnBgmSel2.ButtonLedState == true)
    {
      meterBgm.SetMeter(packet.GetMonitoringValue(NetPacketSmon.SigMonReadbackIndex.DSP_MON_INPUT_BG2));
    }
    else if (btnBgmSel3.ButtonLedState == true)
    {
      meterBgm.SetMeter(packet.GetMonitoringValue(NetPacketSmon.SigMonReadbackIndex.DSP_MON_INPUT_BG3));
    }
    else
    {
      meterBgm.ClearMeter();
    }
  }

  //
  // Note: Monitor handler/parser calls this 
  //
  protected override void OnSyncPacketReceived(NetPacketSync packet, CommsAction verb)
  {
    base.OnSyncPacketReceived(packet, verb);

    // Add sync to our queue but only if we are not locked out, and not an ONLINE_SYNC packet while the GUI is blocked
    lock (_syncQueueLock)
    {
      // The checks and the add run under _syncQueueLock because the monitor handler calls this
      // while the timer tick drains the same list.
      if (_isLockedOut) return;     // So that we don't process syncs during a comms lost/timeout
      // Only ONLINE_SYNC packets are dropped while a modal worker is active; other sync verbs are
      // still queued.
      if (ConfigObserver.ModalWorkerControlActive && (verb == CommsAction.ACTION_ONLINE_SYNC)) return; 
      _queuedSyncs.Add(packet);
    }
  }

  protected override void OnMonitorTimerTickCustom()
  {
    base.OnMonitorTimerTickCustom();

    // If we have sync packets ready, then decode them all and clear the queue
    //
    lock (_syncQueueLock)
    {
      // Every queued packet is applied in arrival order within one tick, then the queue is
      // emptied.
      if (_queuedSyncs.Count == 0) return;

      PotProcessor.Device.Config.PotProcessorCfgDoc doc = (PotProcessor.Device.Config.PotProcessorCfgDoc)this.Document;
      for (int i = 0; i < _queuedSyncs.Count; i++)
      {
        try
        {
          // Decoding writes into the config document, and the standby flag read afterwards gates
          // the meters in OnSigMonPacketReceived. A packet whose decode or LED update throws is
          // passed over, and the loop carries on with the next.
          PotProcessor.Gui.Sync.SyncDecoder.DecodeIncomingSync(_queuedSyncs[i], doc);

				  _procInStandby = Convert.ToBoolean(_queuedSyncs[i].IsProcStateStandby);
				  SetStatusLedsFromSync(_queuedSyncs[i]);
        }
        catch
        {
        }
      }

      // Cleared while still holding the lock, so no packet can be added between the loop and the
      // clear and then discarded unseen.
      _queuedSyncs.Clear();
    }
  }
  #endregion

  //-----------------------------------------------------------------------------------

  #region EVENT HANDLERS

  //-----------------------------------------------------------------------------------

  // 
  // MUTI-ZONE ADJUST DIALOG
  //
  private void OnFaderML1RightMouseClick(object sender, EventArgs e)
  {
    // Zones are 1-based, and the dialog is only offered for zones 1 to 8.
    if (_selectedZone < 1 || _selectedZone > 8) return;
    ShowMultiZoneControlDialog(new MultiZoneLevelAdjControl(
      MultiZoneLevelAdjControl.MultiZoneAdjust.MicLine1, _selectedZone));
  }

  private void OnFaderML2RightMouseClick(object sender, EventArgs e)
  {
    if (_selectedZone < 1 || _selectedZone > 8) return;
    ShowMultiZoneControlDialog(new MultiZoneLevelAdjControl(
      MultiZoneLevelAdjControl.MultiZoneAdjust.MicLine2, _selectedZone));
  }

  private void OnFaderML3RightMouseClick(object sender, EventArgs e)
  {
    if (_selectedZone < 1 || _selectedZone > 8) return;
    ShowMultiZoneControlDialog(new MultiZoneLevelAdjControl(
      MultiZoneLevelAdjControl.MultiZoneAdjust.MicLine3, _selectedZone));
  }

  private void OnFaderML4RightMouseClick(object sender, EventArgs e)
  {
    if (_selectedZone < 1 || _selectedZone > 8) return;
    ShowMultiZoneControlDialog(new MultiZoneLevelAdjControl(
      MultiZoneLevelAdjControl.MultiZoneAdjust.MicLine4, _selectedZone));
  }

  private void OnFaderMixMasterRightMouseClick(object sender, EventArgs e)
  {
    if (_selectedZone < 1 || _selectedZone > 8) return;
    ShowMultiZoneControlDialog(new MultiZoneLevelAdjControl(
      MultiZoneLevelAdjControl.MultiZoneAdjust.Master, _selectedZone));
  }

  private void OnFaderCallMasterRightMouseClick(object sender, EventArgs e)
  {
    if (_selectedZone < 1 || _selectedZone > 8) return;
    ShowMultiZoneControlDialog(new MultiZoneLevelAdjControl(
      MultiZoneLevelAdjControl.MultiZoneAdjust.Paging, _selectedZone));
  }

  /// <summary>
  /// The dialog is modal, so the panel waits until it closes; CallOnSaveIfDirty is the close action
  /// passed for edits made in the dialog content.
  /// </summary>
  private void ShowMultiZoneControlDialog(MultiZoneLevelAdjControl ctrl)
  {
    BaseConfigDialog dlg = new BaseConfigDialog(ctrl, null, 
      Strings.IdMultiZoneControl, false, BaseContentDialog.OnCloseAction.CallOnSaveIfDirty, true);
    dlg.ShowDialog();
  }

  private void OnFaderBgmRightMouseClick(object sender, EventArgs e)
  {
    if (_selectedZone < 1 || _selectedZone > 8) return;
    // BGM has its own content control, built from the zone alone, inside the same dialog setup as
    // the level faders.
    MultiZoneBgmAdjControl ctrl = new MultiZoneBgmAdjControl(_selectedZone);
    BaseConfigDialog dlg = new BaseConfigDialog(ctrl, null, 
      Strings.IdMultiZoneControl, false, BaseContentDialog.OnCloseAction.CallOnSaveIfDirty, true);
    dlg.ShowDialog();
  }
  #endregion
}
}
