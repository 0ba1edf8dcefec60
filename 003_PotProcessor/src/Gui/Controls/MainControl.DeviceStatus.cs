/*
 * Turns device state into status LEDs and meter resets for the main panel. SetStatusLedsFromSync
 * compares each sync packet with cached values and updates the caches on the calling thread. It
 * then passes a snapshot to SetStatusLedsThreadSafe on the UI thread, which raises
 * RemoteRs485DeviceOnlineChanged and relights the LEDs only for what changed. The two off helpers
 * run when the link drops or monitoring is suppressed. GetRs485DevStates exposes the cached bytes
 * to other code.
 */
using System;
using System.Windows.Forms;

using AlriVex.Controls;

using PotProcessor.Device.Net;
using PotProcessor.Device.Config;
using PotProcessor.Device.PresetObj;
using PotProcessor.Device.GlobalObj;
using PotProcessor.Gui.Commands;
using PotProcessor.Gui.Controls;
using PotProcessor.Gui.Localisation;
using PotProcessor.Gui.Sync;
using Device = PotProcessor.Device;
using SolteTo.Framework.Controls;
using SolteTo.Framework.Dialogs;

namespace PotProcessor.Gui.Controls
{
partial class MainControl
{
  //-----------------------------------------------------------------------------------

  #region DEVICE STATUS, METER, ONLINE SETTINGS

  //-----------------------------------------------------------------------------------

  private void SetAllMetersToOff()
  {
    meterML1.ClearMeter();
    meterML2.ClearMeter();
    meterML3.ClearMeter();
    meterML4.ClearMeter();
    meterBgm.ClearMeter();
    meterMaster.ClearMeter();
    meterPaging.ClearMeter();
  }

  /// <summary>
  /// Also resets the emergency label to its default string, so the panel matches the default branch
  /// of the state switch.
  /// </summary>
  private void SetAllStatusLedsToOff()
  {
    ledOverride.LedState = false;
    ledStandby.LedState = false;
    ledEmergencyTones.LedState = false;
    labelInEmergencyTones.Text = Strings.IdInEmergencyTones;
  }

  private void SetStatusLedsFromSync(SolteTo.Device.Net.NetPacketSync pkt)
  {
    bool stateChanged = false;
    bool rs485Changed = false;

    // Caches are compared and updated before marshalling, so the UI thread only receives values
    // and two change flags. A state cache of -1, set when the device goes offline, makes the next
    // sync with any other state count as a change.
    if (_lastProcState != Convert.ToInt32(pkt.ProcOperatingState))
    {
      stateChanged = true;
      _lastProcState = Convert.ToInt32(pkt.ProcOperatingState);
    }

    // The three status bytes are treated as one group: a change in any one raises the flag and
    // refreshes all three caches.
    if (_r1 != pkt.ProcCallStationStatus ||
        _r2 != pkt.ProcCtrlPanelStatus916 ||
        _r3 != pkt.ProcCtrlPanelStatus18)
    {
      rs485Changed = true;
      _r1 = pkt.ProcCallStationStatus;
      _r2 = pkt.ProcCtrlPanelStatus916;
      _r3 = pkt.ProcCtrlPanelStatus18;
    }

    if (this.InvokeRequired)
    {
      // Invoke is synchronous, so this returns only after the UI thread has applied the LEDs.
      this.Invoke(new SetStatusLedsDelegate(SetStatusLedsThreadSafe), 
                 new object[] { _lastProcState, stateChanged, _r1,_r2,_r3,rs485Changed });
      return;
    }

    SetStatusLedsThreadSafe(_lastProcState, stateChanged, _r1, _r2, _r3, rs485Changed);
  }

  public event EventHandler RemoteRs485DeviceOnlineChanged;
  private delegate void SetStatusLedsDelegate(int state, bool stateChanged, byte r1, byte r2, byte r3, bool rs485Changed);
  private void SetStatusLedsThreadSafe(int state, bool stateChanged, byte r1, byte r2, byte r3, bool rs485Changed)
  {
    // Raised with null event args; subscribers read the new bytes through GetRs485DevStates.
    if (rs485Changed && RemoteRs485DeviceOnlineChanged != null)
    {
      RemoteRs485DeviceOnlineChanged(this, null);
    }

    // LEDs are only touched on a state change, so repeated syncs with the same state leave them as
    // they are. States 1 to 4 each light exactly one of the three LEDs, and any other value turns
    // all three off.
    if (stateChanged)
    {
      switch (state)
      {
        case 4: // EMERG_STATE_OVRD
          ledOverride.LedState = true;
          ledStandby.LedState = false;
          ledEmergencyTones.LedState = false;
          labelInEmergencyTones.Text = Strings.IdInEmergencyTones;
          break;

        case 2: // EMERG_STATE_TONE
        case 3: // EMERG_STATE_VOICE
          ledOverride.LedState = false;
          ledStandby.LedState = false;
          ledEmergencyTones.LedState = true;
          if (state == 2)
          {
            labelInEmergencyTones.Text = Strings.IdInEmergencyTones;
          }
          else
          {
            labelInEmergencyTones.Text = Strings.IdInEmergencyTones;
          }
          break;

        case 1: // STANDBY
          ledOverride.LedState = false;
          ledStandby.LedState = true;
          ledEmergencyTones.LedState = false;
          labelInEmergencyTones.Text = Strings.IdInEmergencyTones;
          break;

        default:
          ledOverride.LedState = false;
          ledStandby.LedState = false;
          ledEmergencyTones.LedState = false;
          labelInEmergencyTones.Text = Strings.IdInEmergencyTones;
          break;
      }
    }
  }

  /// <summary>
  /// Returns the bytes from the last sync that changed them; before any sync they hold the byte
  /// default of zero.
  /// </summary>
  public void GetRs485DevStates(ref byte cs, ref byte cp916, ref byte cp18)
  {
    cs = _r1;
    cp916 = _r2;
    cp18 = _r3;
  }

  #endregion

}
}
