/*
 * Handles user input on the main panel and sends it to the device. Each handler mirrors the change
 * between paired controls and writes the result into the config document's global or live-preset
 * object for the selected zone. It then marks the document modified, notifies the config observer
 * with source User and transmits the object. Turning standby or global mute on first asks for a
 * yes/no confirmation. The zone selection code maps the selected zone to its object ids and meter
 * index through ObjectIdHelper and reloads the panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using AlriVex.Controls;

using PotProcessor.Device.Config;
using PotProcessor.Device.Net;
using PotProcessor.Device.PresetObj;
using PotProcessor.Device.GlobalObj;
using PotProcessor.Gui.Commands;
using PotProcessor.Gui.Controls;
using PotProcessor.Gui.Localisation;
using PotProcessor.Gui.Sync;
using GlobalObj = SolteTo.Device.GlobalObj;
using SolteTo.Device.Net;
using SolteTo.Gui.Controls;
using SolteTo.Gui.Observer;

namespace PotProcessor.Gui.Controls
{
partial class MainControl
{

  //-----------------------------------------------------------------------------------

  #region USER INTERACTION

  //-----------------------------------------------------------------------------------

  // USER CHANGED SOFT STANDBY (THEN UPDATE SYNCS)
  private void OnSoftStandbyChanged(object sender, EventArgs e)
  {
    // Returns while ApplyUpdate is setting controls, so changes that came from the device are not
    // sent back.
    if (DisableEventsFlag) return;

    if (sender == btnSoftStandby)
    {
      // Only switching on asks for confirmation; switching off takes effect at once. The write
      // below runs after either answer and sends whatever the LED now shows.
      if (btnSoftStandby.ButtonLedState == false)
      {
        if (MessageBox.Show(Strings.IdAreYouSureSoftStandbyMode, Strings.IdApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
        {
          btnSoftStandby.ButtonLedState = true;
        }
      }
      else
      {
        btnSoftStandby.ButtonLedState = false;
      }
    }
    else
    {
      return;
    }

    // Update in memory and send
    PotProcessor.Device.Config.PotProcessorCfgDoc doc = (PotProcessor.Device.Config.PotProcessorCfgDoc)this.Document;
    SolteTo.Device.GlobalObj.GlobalObjBooleanFlag gObj = doc.GlobalObjects.GObjForceStandby;

    // The document object is updated first, so both the notification and the transmission carry
    // the new flag.
    gObj.Flag = btnSoftStandby.ButtonLedState;
    doc.IsModified = true;
    DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, gObj);
    TransmitGlobalObject(gObj, true);
  }

  private void OnGlobalMuteChanged(object sender, EventArgs e)
  {
    if (DisableEventsFlag) return;

    if (sender == btnGlobalMute)
    {
      if (btnGlobalMute.ButtonLedState == false)
      {
        if (MessageBox.Show(Strings.IdAreYouSureGlobalMute, Strings.IdApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
        {
          btnGlobalMute.ButtonLedState = true;
        }
      }
      else
      {
        btnGlobalMute.ButtonLedState = false;
      }
    }
    else
    {
      return;
    }

    // Update in memory and send
    PotProcessor.Device.Config.PotProcessorCfgDoc doc = (PotProcessor.Device.Config.PotProcessorCfgDoc)this.Document;
    SolteTo.Device.GlobalObj.GlobalObjBooleanFlag gObj = doc.GlobalObjects.GObjForceGlobalMute;

    gObj.Flag = btnGlobalMute.ButtonLedState;
    // The zone master header is recoloured here, at the time of the click.
    UpdateGlobalMuteTextColour(gObj.Flag);
    doc.IsModified = true;
    DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, gObj);
    TransmitGlobalObject(gObj, true);
  }

  // Mic Line 1
  private void OnML1Changed(object sender, EventArgs e)
  {
    // _blockFaderTextEvents stops re-entry: setting the fader or text box below raises its change
    // event, which lands back here and returns.
    if (DisableEventsFlag || _blockFaderTextEvents) return;
    _blockFaderTextEvents = true;

    if (sender == btnMuteML1)
    {
      // The mute button toggles its own LED, and that LED state is what gets written to the preset
      // object as the mute.
      btnMuteML1.ButtonLedState = !btnMuteML1.ButtonLedState;
      UpdateVolumeTextColour(tbML1, labelInputML1, btnMuteML1.ButtonLedState);
    }
    else if (sender == tbML1)
    {
      // A dB value typed in the text box is converted to a fader percentage.
      faderML1.Value = FaderLut.ConvertValueToFaderPercentage(tbML1.Volume);
    }
    else if (sender == faderML1)
    {
      // A fader percentage is converted to the dB shown in the text box. In every branch, the text
      // box value is what gets stored.
      tbML1.Volume = FaderLut.GetFaderValueFromPercentage(faderML1.Value, true);
    }

    // Update in memory and send
    PotProcessor.Device.Config.PotProcessorCfgDoc doc = (PotProcessor.Device.Config.PotProcessorCfgDoc)this.Document;
    SolteTo.Device.PresetObj.PresetObjDspVolumeLut vl = (SolteTo.Device.PresetObj.PresetObjDspVolumeLut)doc.LivePreset.GetPresetObject(_idHelper.MicLine1MixObjId);

    vl.Muted = btnMuteML1.ButtonLedState;
    // The dB value is converted to the LUT index the preset object holds.
    vl.VolumeIndex = SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertDoubleToLutIndex(tbML1.Volume);
    doc.IsModified = true;

    DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, vl);
    // The object id depends on the selected zone, so after a zone change the same fader edits that
    // zone's preset.
    TransmitPresetObject(vl, true);
    _blockFaderTextEvents = false;
  }

  // Mic Line 2
  private void OnML2Changed(object sender, EventArgs e)
  {
    if (DisableEventsFlag || _blockFaderTextEvents) return;
    _blockFaderTextEvents = true;

    if (sender == btnMuteML2)
    {
      btnMuteML2.ButtonLedState = !btnMuteML2.ButtonLedState;
      UpdateVolumeTextColour(tbML2, labelInputML2, btnMuteML2.ButtonLedState);
    }
    else if (sender == tbML2)
    {
      faderML2.Value = FaderLut.ConvertValueToFaderPercentage(tbML2.Volume);
    }
    else if (sender == faderML2)
    {
      tbML2.Volume = FaderLut.GetFaderValueFromPercentage(faderML2.Value, true);
    }

    // Update in memory and send
    PotProcessor.Device.Config.PotProcessorCfgDoc doc = (PotProcessor.Device.Config.PotProcessorCfgDoc)this.Document;
    SolteTo.Device.PresetObj.PresetObjDspVolumeLut vl = (SolteTo.Device.PresetObj.PresetObjDspVolumeLut)doc.LivePreset.GetPresetObject(_idHelper.MicLine2MixObjId);

    vl.Muted = btnMuteML2.ButtonLedState;
    vl.VolumeIndex = SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertDoubleToLutIndex(tbML2.Volume);
    doc.IsModified = true;

    DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, vl);
    TransmitPresetObject(vl, true);
    _blockFaderTextEvents = false;
  }

  // Mic Line 3
  private void OnML3Changed(object sender, EventArgs e)
  {
    if (DisableEventsFlag || _blockFaderTextEvents) return;
    _blockFaderTextEvents = true;

    if (sender == btnMuteML3)
    {
      btnMuteML3.ButtonLedState = !btnMuteML3.ButtonLedState;
      UpdateVolumeTextColour(tbML3, labelInputML3, btnMuteML3.ButtonLedState);
    }
    else if (sender == tbML3)
    {
      faderML3.Value = FaderLut.ConvertValueToFaderPercentage(tbML3.Volume);
    }
    else if (sender == faderML3)
    {
      tbML3.Volume = FaderLut.GetFaderValueFromPercentage(faderML3.Value, true);
    }

    // Update in memory and send
    PotProcessor.Device.Config.PotProcessorCfgDoc doc = (PotProcessor.Device.Config.PotProcessorCfgDoc)this.Document;
    SolteTo.Device.PresetObj.PresetObjDspVolumeLut vl = (SolteTo.Device.PresetObj.PresetObjDspVolumeLut)doc.LivePreset.GetPresetObject(_idHelper.MicLine3MixObjId);

    vl.Muted = btnMuteML3.ButtonLedState;
    vl.VolumeIndex = SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertDoubleToLutIndex(tbML3.Volume);
    doc.IsModified = true;

    DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, vl);
    TransmitPresetObject(vl, true);
    _blockFaderTextEvents = false;
  }

  // Mic Line 4
  private void OnML4Changed(object sender, EventArgs e)
  {
    if (DisableEventsFlag || _blockFaderTextEvents) return;
    _blockFaderTextEvents = true;

    if (sender == btnMuteML4)
    {
      btnMuteML4.ButtonLedState = !btnMuteML4.ButtonLedState;
      UpdateVolumeTextColour(tbML4, labelInputML4, btnMuteML4.ButtonLedState);
    }
    else if (sender == tbML4)
    {
      faderML4.Value = FaderLut.ConvertValueToFaderPercentage(tbML4.Volume);
    }
    else if (sender == faderML4)
    {
      tbML4.Volume = FaderLut.GetFaderValueFromPercentage(faderML4.Value, true);
    }

    // Update in memory and send
    PotProcessor.Device.Config.PotProcessorCfgDoc doc = (PotProcessor.Device.Config.PotProcessorCfgDoc)this.Document;
    SolteTo.Device.PresetObj.PresetObjDspVolumeLut vl = (SolteTo.Device.PresetObj.PresetObjDspVolumeLut)doc.LivePreset.GetPresetObject(_idHelper.MicLine4MixObjId);

    vl.Muted = btnMuteML4.ButtonLedState;
    vl.VolumeIndex = SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertDoubleToLutIndex(tbML4.Volume);
    doc.IsModified = true;

    DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, vl);
    TransmitPresetObject(vl, true);
    _blockFaderTextEvents = false;
  }

  // Master
  private void OnMasterChanged(object sender, EventArgs e)
  {
    if (DisableEventsFlag || _blockFaderTextEvents) return;
    _blockFaderTextEvents = true;

    if (sender == btnMuteMaster)
    {
      btnMuteMaster.ButtonLedState = !btnMuteMaster.ButtonLedState;
      UpdateVolumeTextColour(tbMaster, labelMixMaster, btnMuteMaster.ButtonLedState);
    }
    else if (sender == tbMaster)
    {
      faderMaster.Value = FaderLut.ConvertValueToFaderPercentage(tbMaster.Volume);
    }
    else if (sender == faderMaster)
    {
      tbMaster.Volume = FaderLut.GetFaderValueFromPercentage(faderMaster.Value, true);
    }

    // Update in memory and send
    PotProcessor.Device.Config.PotProcessorCfgDoc doc = (PotProcessor.Device.Config.PotProcessorCfgDoc)this.Document;
    // MasterMixObjId is the selected zone's mix master level, which meterMaster shows through
    // SigMonIndex.
    SolteTo.Device.PresetObj.PresetObjDspVolumeLut vl = (SolteTo.Device.PresetObj.PresetObjDspVolumeLut)doc.LivePreset.GetPresetObject(_idHelper.MasterMixObjId);

    vl.Muted = btnMuteMaster.ButtonLedState;
    vl.VolumeIndex = SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertDoubleToLutIndex(tbMaster.Volume);
    doc.IsModified = true;

    DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, vl);
    TransmitPresetObject(vl, true);
    _blockFaderTextEvents = false;
  }

  // Paging
  private void OnPagingChanged(object sender, EventArgs e)
  {
    if (DisableEventsFlag || _blockFaderTextEvents) return;
    _blockFaderTextEvents = true;

    if (sender == btnMutePaging)
    {
      btnMutePaging.ButtonLedState = !btnMutePaging.ButtonLedState;
      // Paging uses its header label, labelPaging, for the mute colour.
      UpdateVolumeTextColour(tbPaging, labelPaging, btnMutePaging.ButtonLedState);
    }
    else if (sender == tbPaging)
    {
      faderPaging.Value = FaderLut.ConvertValueToFaderPercentage(tbPaging.Volume);
    }
    else if (sender == faderPaging)
    {
      tbPaging.Volume = FaderLut.GetFaderValueFromPercentage(faderPaging.Value, true);
    }

    // Update in memory and send
    PotProcessor.Device.Config.PotProcessorCfgDoc doc = (PotProcessor.Device.Config.PotProcessorCfgDoc)this.Document;
    SolteTo.Device.PresetObj.PresetObjDspVolumeLut vl = (SolteTo.Device.PresetObj.PresetObjDspVolumeLut)doc.LivePreset.GetPresetObject(_idHelper.PagingMixObjId);

    vl.Muted = btnMutePaging.ButtonLedState;
    vl.VolumeIndex = SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertDoubleToLutIndex(tbPaging.Volume);
    doc.IsModified = true;

    DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, vl);
    TransmitPresetObject(vl, true);
    _blockFaderTextEvents = false;
  }

  // BGM selections and volumes
  private void OnBgmChanged(object sender, EventArgs e)
  {
    if (DisableEventsFlag || _blockFaderTextEvents) return;
    _blockFaderTextEvents = true;

    // A button sender is either the BGM mute or one of the four source selectors.
    if (sender is ButtonControl)
    {
      if (sender == btnMuteBgm)
      {
        btnMuteBgm.ButtonLedState = !btnMuteBgm.ButtonLedState;
        UpdateVolumeTextColour(tbBgm, labelBgmLevel, btnMuteBgm.ButtonLedState);
      }
      else
      {
        ButtonControl bc = sender as ButtonControl;
        // Clicking the source already selected does nothing: the guard is released and no update
        // is sent.
        if (bc.ButtonLedState == true)
        {
          _blockFaderTextEvents = false;
          return;
        }

        // Works like radio buttons: all four LEDs are cleared and only the clicked one is lit.
        btnBgmSelOff.ButtonLedState = false;
        btnBgmSel1.ButtonLedState = false;
        btnBgmSel2.ButtonLedState = false;
        btnBgmSel3.ButtonLedState = false;
        bc.ButtonLedState = true;
      }
    }
    else if (sender == tbBgm)
    {
      faderBgm.Value = FaderLut.ConvertValueToFaderPercentage(tbBgm.Volume);
    }
    else if (sender == faderBgm)
    {
      tbBgm.Volume = FaderLut.GetFaderValueFromPercentage(faderBgm.Value, true);
    }

    // Update in memory and send
    PotProcessor.Device.Config.PotProcessorCfgDoc doc = (PotProcessor.Device.Config.PotProcessorCfgDoc)this.Document;
    PotProcessor.Device.PresetObj.PresetObjDspMutex bm = (PotProcessor.Device.PresetObj.PresetObjDspMutex)doc.LivePreset.GetPresetObject(_idHelper.BgmMutexObjId);

    bm.Muted = btnMuteBgm.ButtonLedState;
    // Mute, level and source travel in one mutex object, so every BGM change resends all three.
    bm.VolumeIndex = SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertDoubleToLutIndex(tbBgm.Volume);

    // The mutex value comes from the first lit LED: Off is 0, and BGM 1 to 3 are 1 to 3.
    if (btnBgmSelOff.ButtonLedState == true)
    {
      bm.MutexValue = 0;
    }
    else if (btnBgmSel1.ButtonLedState == true)
    {
      bm.MutexValue = 1;
    }
    else if (btnBgmSel2.ButtonLedState == true)
    {
      bm.MutexValue = 2;
    }
    else if (btnBgmSel3.ButtonLedState == true)
    {
      bm.MutexValue = 3;
    }

    doc.IsModified = true;
    DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, bm);
    TransmitPresetObject(bm, true);
    _blockFaderTextEvents = false;
  }

  //-----------------------------------------------------------------------------------
  // Updating Texts
  //-----------------------------------------------------------------------------------
  private void UpdateVolumeTextColour(VolumeTextEdit tb, Label lb, bool isMuted)
  {
    // A muted strip shows red text and a red label. Unmuting restores the designer colours: the
    // text boxes' green-yellow and WhiteSmoke for labels.
    if (isMuted)
    {
      tb.ForeColor = Color.Red;
      lb.ForeColor = Color.Red;
    }
    else
    {
      tb.ForeColor = Color.FromArgb(173, 255, 0);
      lb.ForeColor = Color.WhiteSmoke;
    }
  }

  private void UpdateGlobalMuteTextColour(bool isMuted)
  {
    // Global mute retitles the zone master header with its muted string, in red.
    if (isMuted)
    {
      labelZoneMaster.ForeColor = Color.Red;
      labelZoneMaster.Text = Strings.IdZoneMasterMuted;
    }
    else
    {
      labelZoneMaster.ForeColor = Color.WhiteSmoke;
      labelZoneMaster.Text = Strings.IdZoneMaster;
    }
  }
  #endregion

  //-----------------------------------------------------------------------------------

  #region ZONE SELECTION

  //-----------------------------------------------------------------------------------

  private class ObjectIdHelper
  {
    /// <summary>
    /// Ids for the selected zone only. ChangeSelectedZone fills them, and OnUpdate, ApplyUpdate and
    /// the user handlers read them to pick which document objects they touch.
    /// </summary>
    public UInt16 ZoneNameObjId;

    public UInt16 MicLine1MixObjId;
    public UInt16 MicLine2MixObjId;
    public UInt16 MicLine3MixObjId;
    public UInt16 MicLine4MixObjId;
    public UInt16 BgmMutexObjId;
    public UInt16 MasterMixObjId;
    public UInt16 PagingMixObjId;

    /// <summary>
    /// The signal monitor entry shown on meterMaster for the zone's full mix.
    /// </summary>
    public NetPacketSmon.SigMonReadbackIndex SigMonIndex;
  }

  private void OnActiveZoneChanged(object sender, EventArgs e)
  {
    // Previews are closed on a zone change; _hoverForm is null until OnInitialUpdate creates it.
    if(_hoverForm != null)
    {
      HidePreviewBox();
    }

    // The strip index is 0-based and zones are 1-based, so index 2 selects zone 3.
    int newZone = foldingZoneSelect.SelectedIndex + 1;
    ChangeSelectedZone(newZone, true);
    // No document yet while the frame's OnInitialUpdate runs; OnUpdate applies the access then.
    if (this.Document == null) return;
    ApplyUpdate(((PotProcessor.Device.Config.PotProcessorCfgDoc)this.Document).ZoneAccessList);
  }

  private void ChangeSelectedZone(int newZone, bool doUpdate)
  {
    // Out-of-range zones are ignored before anything changes.
    if (newZone < 1 || newZone > 8) return;
    if (_idHelper == null) _idHelper = new ObjectIdHelper();
    // Selecting the current zone again returns here, skipping the reload even when doUpdate is
    // true.
    if (newZone == _selectedZone) return;
    _selectedZone = newZone;

    switch (_selectedZone)
    {
      case 1:
        _idHelper.ZoneNameObjId = 16;
        _idHelper.MicLine1MixObjId = 81;    // PRES_VALUE_DSPVOLUME_MLINE1_VOL;
        _idHelper.MicLine2MixObjId = 82;    // PRES_VALUE_DSPVOLUME_MLINE2_VOL;
        _idHelper.MicLine3MixObjId = 83;    // PRES_VALUE_DSPVOLUME_MLINE3_VOL;
        _idHelper.MicLine4MixObjId = 84;    // PRES_VALUE_DSPVOLUME_MLINE4_VOL;
        _idHelper.MasterMixObjId = 86;      // PRES_VALUE_DSPVOLUME_MIX_MST_Z1_VOL;
        _idHelper.PagingMixObjId = 87;      // PRES_VALUE_DSPVOLUME_PAGE_MST_Z1_VOL;
        _idHelper.BgmMutexObjId = 85;       // PRES_VALUE_DSPMUTEX_ZONE1_BGM;
        _idHelper.SigMonIndex = NetPacketSmon.SigMonReadbackIndex.DSP_MON_FULLMIX_ZONE1;
        break;

      case 2:
        _idHelper.ZoneNameObjId = 17;
        _idHelper.MicLine1MixObjId = 104;    // PRES_VALUE_DSPVOLUME_ZONE2_MLINE1_VOL;
        _idHelper.MicLine2MixObjId = 105;    // PRES_VALUE_DSPVOLUME_ZONE2_MLINE2_VOL;
        _idHelper.MicLine3MixObjId = 106;    // PRES_VALUE_DSPVOLUME_ZONE2_MLINE3_VOL;
        _idHelper.MicLine4MixObjId = 107;    // PRES_VALUE_DSPVOLUME_ZONE2_MLINE4_VOL;
        _idHelper.MasterMixObjId = 109;      // PRES_VALUE_DSPVOLUME_ZONE2_MIX_MST_VOL;
        _idHelper.PagingMixObjId = 110;      // PRES_VALUE_DSPVOLUME_ZONE2_PAGE_MST_VOL;
        _idHelper.BgmMutexObjId = 108;       // PRES_VALUE_DSPMUTEX_ZONE2_BGM;
        _idHelper.SigMonIndex = NetPacketSmon.SigMonReadbackIndex.DSP_MON_FULLMIX_ZONE2;
        break;

      case 3:
        _idHelper.ZoneNameObjId = 18;
        _idHelper.MicLine1MixObjId = 127;    // PRES_VALUE_DSPVOLUME_ZONE3_MLINE1_VOL;
        _idHelper.MicLine2MixObjId = 128;    // PRES_VALUE_DSPVOLUME_ZONE3_MLINE2_VOL;
        _idHelper.MicLine3MixObjId = 129;    // PRES_VALUE_DSPVOLUME_ZONE3_MLINE3_VOL;
        _idHelper.MicLine4MixObjId = 130;    // PRES_VALUE_DSPVOLUME_ZONE3_MLINE4_VOL;
        _idHelper.MasterMixObjId = 132;      // PRES_VALUE_DSPVOLUME_ZONE3_MIX_MST_VOL;
        _idHelper.PagingMixObjId = 133;      // PRES_VALUE_DSPVOLUME_ZONE3_PAGE_MST_VOL;
        _idHelper.BgmMutexObjId = 131;       // PRES_VALUE_DSPMUTEX_ZONE3_BGM;
        _idHelper.SigMonIndex = NetPacketSmon.SigMonReadbackIndex.DSP_MON_FULLMIX_ZONE3;
        break;

      case 4:
        _idHelper.ZoneNameObjId = 19;
        _idHelper.MicLine1MixObjId = 150;    // PRES_VALUE_DSPVOLUME_ZONE4_MLINE1_VOL;
        _idHelper.MicLine2MixObjId = 151;    // PRES_VALUE_DSPVOLUME_ZONE4_MLINE2_VOL;
        _idHelper.MicLine3MixObjId = 152;    // PRES_VALUE_DSPVOLUME_ZONE4_MLINE3_VOL;
        _idHelper.MicLine4MixObjId = 153;    // PRES_VALUE_DSPVOLUME_ZONE4_MLINE4_VOL;
        _idHelper.MasterMixObjId = 155;      // PRES_VALUE_DSPVOLUME_ZONE4_MIX_MST_VOL;
        _idHelper.PagingMixObjId = 156;      // PRES_VALUE_DSPVOLUME_ZONE4_PAGE_MST_VOL;
        _idHelper.BgmMutexObjId = 154;       // PRES_VALUE_DSPMUTEX_ZONE4_BGM;
        _idHelper.SigMonIndex = NetPacketSmon.SigMonReadbackIndex.DSP_MON_FULLMIX_ZONE4;
        break;

      case 5:
        _idHelper.ZoneNameObjId = 20;
        _idHelper.MicLine1MixObjId = 173;    // PRES_VALUE_DSPVOLUME_ZONE5_MLINE1_VOL;
        _idHelper.MicLine2MixObjId = 174;    // PRES_VALUE_DSPVOLUME_ZONE5_MLINE2_VOL;
        _idHelper.MicLine3MixObjId = 175;    // PRES_VALUE_DSPVOLUME_ZONE5_MLINE3_VOL;
        _idHelper.MicLine4MixObjId = 176;    // PRES_VALUE_DSPVOLUME_ZONE5_MLINE4_VOL;
        _idHelper.MasterMixObjId = 178;      // PRES_VALUE_DSPVOLUME_ZONE5_MIX_MST_VOL;
        _idHelper.PagingMixObjId = 179;      // PRES_VALUE_DSPVOLUME_ZONE5_PAGE_MST_VOL;
        _idHelper.BgmMutexObjId = 177;       // PRES_VALUE_DSPMUTEX_ZONE5_BGM;
        _idHelper.SigMonIndex = NetPacketSmon.SigMonReadbackIndex.DSP_MON_FULLMIX_ZONE5;
        break;

      case 6:
        _idHelper.ZoneNameObjId = 21;
        _idHelper.MicLine1MixObjId = 196;    // PRES_VALUE_DSPVOLUME_ZONE6_MLINE1_VOL;
        _idHelper.MicLine2MixObjId = 197;    // PRES_VALUE_DSPVOLUME_ZONE6_MLINE2_VOL;
        _idHelper.MicLine3MixObjId = 198;    // PRES_VALUE_DSPVOLUME_ZONE6_MLINE3_VOL;
        _idHelper.MicLine4MixObjId = 199;    // PRES_VALUE_DSPVOLUME_ZONE6_MLINE4_VOL;
        _idHelper.MasterMixObjId = 201;      // PRES_VALUE_DSPVOLUME_ZONE6_MIX_MST_VOL;
        _idHelper.PagingMixObjId = 202;      // PRES_VALUE_DSPVOLUME_ZONE6_PAGE_MST_VOL;
        _idHelper.BgmMutexObjId = 200;       // PRES_VALUE_DSPMUTEX_ZONE6_BGM;
        _idHelper.SigMonIndex = NetPacketSmon.SigMonReadbackIndex.DSP_MON_FULLMIX_ZONE6;
        break;

      case 7:
        _idHelper.ZoneNameObjId = 22;
        _idHelper.MicLine1MixObjId = 219;    // PRES_VALUE_DSPVOLUME_ZONE7_MLINE1_VOL;
        _idHelper.MicLine2MixObjId = 220;    // PRES_VALUE_DSPVOLUME_ZONE7_MLINE2_VOL;
        _idHelper.MicLine3MixObjId = 221;    // PRES_VALUE_DSPVOLUME_ZONE7_MLINE3_VOL;
        _idHelper.MicLine4MixObjId = 222;    // PRES_VALUE_DSPVOLUME_ZONE7_MLINE4_VOL;
        _idHelper.MasterMixObjId = 224;      // PRES_VALUE_DSPVOLUME_ZONE7_MIX_MST_VOL;
        _idHelper.PagingMixObjId = 225;      // PRES_VALUE_DSPVOLUME_ZONE7_PAGE_MST_VOL;
        _idHelper.BgmMutexObjId = 223;       // PRES_VALUE_DSPMUTEX_ZONE7_BGM;
        _idHelper.SigMonIndex = NetPacketSmon.SigMonReadbackIndex.DSP_MON_FULLMIX_ZONE7;
        break;

      case 8:
        _idHelper.ZoneNameObjId = 23;
        _idHelper.MicLine1MixObjId = 242;    // PRES_VALUE_DSPVOLUME_ZONE8_MLINE1_VOL;
        _idHelper.MicLine2MixObjId = 243;    // PRES_VALUE_DSPVOLUME_ZONE8_MLINE2_VOL;
        _idHelper.MicLine3MixObjId = 244;    // PRES_VALUE_DSPVOLUME_ZONE8_MLINE3_VOL;
        _idHelper.MicLine4MixObjId = 245;    // PRES_VALUE_DSPVOLUME_ZONE8_MLINE4_VOL;
        _idHelper.MasterMixObjId = 247;      // PRES_VALUE_DSPVOLUME_ZONE8_MIX_MST_VOL;
        _idHelper.PagingMixObjId = 248;      // PRES_VALUE_DSPVOLUME_ZONE8_PAGE_MST_VOL;
        _idHelper.BgmMutexObjId = 246;       // PRES_VALUE_DSPMUTEX_ZONE8_BGM;
        _idHelper.SigMonIndex = NetPacketSmon.SigMonReadbackIndex.DSP_MON_FULLMIX_ZONE8;
        break;
    }

    // OnUpdate reloads every control from the new zone's objects, then the banner is rewritten.
    if (doUpdate)
    {
      OnUpdate();
      UpdateSelectedZoneText();
    }
  }

  private void UpdateSelectedZoneText()
  {
    PotProcessor.Device.Config.PotProcessorCfgDoc doc = (PotProcessor.Device.Config.PotProcessorCfgDoc)this.Document;
    // The banner is the localised prefix and the selected zone's name, separated by one space; the
    // document must already be set.
    lblZoneName.Text = string.Format("{0} {1}", Strings.IdActiveZone, (doc.GlobalObjects.GetGlobalObject(_idHelper.ZoneNameObjId) as GlobalObj.GlobalObjNameString).NameString);
  }
  #endregion
}
}
