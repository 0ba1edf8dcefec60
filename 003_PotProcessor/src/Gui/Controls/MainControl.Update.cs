/*
 * Moves values from the config document into the on-screen controls and sets up the control's
 * runtime pieces. OnInitialUpdate creates the preview forms, the timer and the sync queue, and
 * wires every fader, text box and button to the user action handlers. OnUpdate reads the global
 * objects and the selected zone's preset objects and passes each to an ApplyUpdate overload. These
 * overloads set LEDs, labels, faders and text with DisableEventsFlag raised, so the user handlers
 * do not write the values back. A separate overload enables or disables each channel strip from
 * zone access.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using AlriVex.Controls;

using PotProcessor.Device.Config;
using PotProcessor.Device.PresetObj;
using PotProcessor.Device.GlobalObj;
using PotProcessor.Gui.Commands;
using PotProcessor.Gui.Controls;
using PotProcessor.Gui.Localisation;
using PotProcessor.Gui.Sync;
using GlobalObj = SolteTo.Device.GlobalObj;
using PresetObj = PotProcessor.Device.PresetObj;
using SolteTo.Gui.Controls;

namespace PotProcessor.Gui.Controls
{
partial class MainControl
{
  //-----------------------------------------------------------------------------------

  #region UPDATE HANDLINIG

  //-----------------------------------------------------------------------------------

  public override void OnInitialUpdate()
  {
    base.OnInitialUpdate();
    SolteTo.Gui.Controls.BaseCommsControl threadKicker = ControlRenderSet.DrcRenderControl;
   
    // A 100 ms tick, which together with QUICKVIEW_DELAY_COUNT sets the delay before a hover
    // preview shows.
    _hoverTimer = new Timer();
    _hoverTimer.Interval = 100;
    _hoverTimer.Tick += new EventHandler(OnHoverTimerLeaveDetectTick);
    _hoverTimerStarted = false;
    _hoverControl = null;

    //
    // MULTIPREVIEW
    //
    _tempClickBlock = false;
    _tempCtrlStore = null;

    // Single preview
    _hoverForm = new Form();
    // A tool window without a control box, filled by one picture box that holds the current
    // preview bitmap.
    _hoverForm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
    _hoverForm.Text = Strings.IdQuickview;
    _hoverForm.ControlBox = false;
    _pb = new PictureBox();
    _pb.BorderStyle = BorderStyle.FixedSingle;
    _pb.Dock = DockStyle.Fill;
    _hoverForm.Controls.Add(_pb);
    _hoverForm.Visible = false;
    _hoverForm.ShowInTaskbar = false;

    // Preview block of all zones
    _hoverFormSummary = new MultiPreviewForm();
    _hoverFormSummary.Text = Strings.IdMultiQuickview;
    _hoverFormSummary.Visible = false;

    // Created here, before any sync handler can add to it.
    _queuedSyncs = new List<SolteTo.Device.Net.NetPacketSync>();

    SolteTo.Gui.Observer.SyncSafety.GlobalReset();
    // Meters start blank until the first signal monitor packet arrives.
    SetAllMetersToOff();

    // Controls
    btnSoftStandby.Click += new EventHandler(OnSoftStandbyChanged);
    btnGlobalMute.Click += new EventHandler(OnGlobalMuteChanged);

    // Each channel's mute button, text box and fader share one handler, which tells them apart by
    // sender.
    btnMuteML1.Click += new EventHandler(OnML1Changed);
    tbML1.VolumeChanged += new EventHandler(OnML1Changed);
    btnMuteML2.Click += new EventHandler(OnML2Changed);
    tbML2.VolumeChanged += new EventHandler(OnML2Changed);
    btnMuteML3.Click += new EventHandler(OnML3Changed);
    tbML3.VolumeChanged += new EventHandler(OnML3Changed);
    btnMuteML4.Click += new EventHandler(OnML4Changed);
    tbML4.VolumeChanged += new EventHandler(OnML4Changed);
    btnMuteMaster.Click += new EventHandler(OnMasterChanged);
    tbMaster.VolumeChanged += new EventHandler(OnMasterChanged);
    btnMutePaging.Click += new EventHandler(OnPagingChanged);
    tbPaging.VolumeChanged += new EventHandler(OnPagingChanged);
    btnMuteBgm.Click += new EventHandler(OnBgmChanged);
    tbBgm.VolumeChanged += new EventHandler(OnBgmChanged);
    // The four BGM source buttons share OnBgmChanged with the BGM mute, level box and fader.
    btnBgmSelOff.Click += new EventHandler(OnBgmChanged);
    btnBgmSel1.Click += new EventHandler(OnBgmChanged);
    btnBgmSel2.Click += new EventHandler(OnBgmChanged);
    btnBgmSel3.Click += new EventHandler(OnBgmChanged);

    faderML1.ValueChanged += new EventHandler(OnML1Changed);
    faderML2.ValueChanged += new EventHandler(OnML2Changed);
    faderML3.ValueChanged += new EventHandler(OnML3Changed);
    faderML4.ValueChanged += new EventHandler(OnML4Changed);
    faderMaster.ValueChanged += new EventHandler(OnMasterChanged);
    faderPaging.ValueChanged += new EventHandler(OnPagingChanged);
    faderBgm.ValueChanged += new EventHandler(OnBgmChanged);

    lblZoneName.MouseDown += new MouseEventHandler(OnZoneNameMouseDown);
    foldingZoneSelect.SelectedIndex = 0;    // Force zero comes up - no active condition
    // Subscribing after setting index 0 keeps that assignment from calling OnActiveZoneChanged;
    // the explicit call below does it once. Because the constructor already selected zone 1,
    // ChangeSelectedZone returns early there, and only the previews and zone access are refreshed.
    foldingZoneSelect.SelectedIndexChanged += new EventHandler(OnActiveZoneChanged);
    foldingZoneSelect.ButtonMouseHover += new FoldingButtonControl.ButtonHoverHandler(OnZoneHover);
    OnActiveZoneChanged(this, EventArgs.Empty);

    //
    // ML MUTI-ADJUST HANDLER
    //
    faderML1.RightMouseClick += new EventHandler(OnFaderML1RightMouseClick);
    faderML2.RightMouseClick += new EventHandler(OnFaderML2RightMouseClick);
    faderML3.RightMouseClick += new EventHandler(OnFaderML3RightMouseClick);
    faderML4.RightMouseClick += new EventHandler(OnFaderML4RightMouseClick);
    faderMaster.RightMouseClick += new EventHandler(OnFaderMixMasterRightMouseClick);
    faderPaging.RightMouseClick += new EventHandler(OnFaderCallMasterRightMouseClick);
    faderBgm.RightMouseClick += new EventHandler(OnFaderBgmRightMouseClick);
  }

  public override void OnUpdate()
  {
    base.OnUpdate();

    // All values are pushed with forceUpdate true, so a full refresh overwrites even a text box
    // that has focus.
    PotProcessor.Device.Config.PotProcessorCfgDoc doc = (PotProcessor.Device.Config.PotProcessorCfgDoc)this.Document;

    //
    // MAIN FORM GLOBAL OBJECTS
    //
    ApplyUpdate(true, doc.GlobalObjects.GObjForceStandby);
    ApplyUpdate(true, doc.GlobalObjects.GObjForceGlobalMute);
    ApplyUpdate(true, doc.GlobalObjects.GObjNameInputMl1);
    ApplyUpdate(true, doc.GlobalObjects.GObjNameInputMl2);
    ApplyUpdate(true, doc.GlobalObjects.GObjNameInputMl3);
    ApplyUpdate(true, doc.GlobalObjects.GObjNameInputMl4);
    ApplyUpdate(true, doc.GlobalObjects.GObjNameInputBg1);
    ApplyUpdate(true, doc.GlobalObjects.GObjNameInputBg2);
    ApplyUpdate(true, doc.GlobalObjects.GObjNameInputBg3);
    // Each zone name updates its button in the zone strip and the active-zone banner.
    ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ1);
    ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ2);
    ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ3);
    ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ4);
    ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ5);
    ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ6);
    ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ7);
    ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ8);

    // Zone Select
    ApplyUpdate(true, (GlobalObj.GlobalObjNameString)doc.GlobalObjects.GetGlobalObject(_idHelper.ZoneNameObjId));

    //
    // MAIN FORM PRESET OBJECTS
    //
    ApplyUpdate(true, doc.LivePreset.GetPresetObject(_idHelper.MicLine1MixObjId) as SolteTo.Device.PresetObj.PresetObjDspVolumeLut);
    // Preset objects are looked up through _idHelper, so only the selected zone's mic/line,
    // master, paging and BGM objects are loaded.
    ApplyUpdate(true, doc.LivePreset.GetPresetObject(_idHelper.MicLine2MixObjId) as SolteTo.Device.PresetObj.PresetObjDspVolumeLut);
    ApplyUpdate(true, doc.LivePreset.GetPresetObject(_idHelper.MicLine3MixObjId) as SolteTo.Device.PresetObj.PresetObjDspVolumeLut);
    ApplyUpdate(true, doc.LivePreset.GetPresetObject(_idHelper.MicLine4MixObjId) as SolteTo.Device.PresetObj.PresetObjDspVolumeLut);
    ApplyUpdate(true, doc.LivePreset.GetPresetObject(_idHelper.MasterMixObjId) as SolteTo.Device.PresetObj.PresetObjDspVolumeLut);
    ApplyUpdate(true, doc.LivePreset.GetPresetObject(_idHelper.PagingMixObjId) as SolteTo.Device.PresetObj.PresetObjDspVolumeLut);
    ApplyUpdate(true, doc.LivePreset.GetPresetObject(_idHelper.BgmMutexObjId) as PresetObj.PresetObjDspMutex);

    // ChangeSelectedZone sets _selectedZone before it calls OnUpdate. This nested
    // OnActiveZoneChanged therefore finds the same zone and returns before recursing, though it
    // still re-applies zone access.
    OnActiveZoneChanged(this, EventArgs.Empty);
    UpdateSelectedZoneText();
  }

  private void ApplyUpdate(List<ZoneAccess> zoneAccessList)
  {
    // The list is indexed by the 0-based strip position, so it needs an entry for each selectable
    // zone.
    ZoneAccess za = zoneAccessList[foldingZoneSelect.SelectedIndex];
    // An authenticated session enables every strip regardless of the zone's access flags.
    bool am = SolteTo.Framework.ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated;

    labelInputML1.Enabled = (za.MicLine1 || am);
    meterML1.Enabled = (za.MicLine1 || am);
    faderML1.Enabled = (za.MicLine1 || am);
    tbML1.Enabled = (za.MicLine1 || am);
    btnMuteML1.Enabled = (za.MicLine1 || am);

    labelInputML2.Enabled = (za.MicLine2 || am);
    meterML2.Enabled = (za.MicLine2 || am);
    faderML2.Enabled = (za.MicLine2 || am);
    tbML2.Enabled = (za.MicLine2 || am);
    btnMuteML2.Enabled = (za.MicLine2 || am);

    labelInputML3.Enabled = (za.MicLine3 || am);
    meterML3.Enabled = (za.MicLine3 || am);
    faderML3.Enabled = (za.MicLine3 || am);
    tbML3.Enabled = (za.MicLine3 || am);
    btnMuteML3.Enabled = (za.MicLine3 || am);

    labelInputML4.Enabled = (za.MicLine4 || am);
    meterML4.Enabled = (za.MicLine4 || am);
    faderML4.Enabled = (za.MicLine4 || am);
    tbML4.Enabled = (za.MicLine4 || am);
    btnMuteML4.Enabled = (za.MicLine4 || am);

    // The BGM flag also covers the three source buttons and the Off button.
    labelBgmLevel.Enabled = (za.BGM || am);
    labelBgmSource.Enabled = (za.BGM || am);
    meterBgm.Enabled = (za.BGM || am);
    faderBgm.Enabled = (za.BGM || am);
    btnBgmSel1.Enabled = (za.BGM || am);
    btnBgmSel2.Enabled = (za.BGM || am);
    btnBgmSel3.Enabled = (za.BGM || am);
    btnBgmSelOff.Enabled = (za.BGM || am);
    tbBgm.Enabled = (za.BGM || am);
    btnMuteBgm.Enabled = (za.BGM || am);

    labelMixMaster.Enabled = (za.MixMaster || am);
    meterMaster.Enabled = (za.MixMaster || am);
    faderMaster.Enabled = (za.MixMaster || am);
    tbMaster.Enabled = (za.MixMaster || am);
    btnMuteMaster.Enabled = (za.MixMaster || am);

    labelPaging.Enabled = (za.PagingMaster || am);
    meterPaging.Enabled = (za.PagingMaster || am);
    faderPaging.Enabled = (za.PagingMaster || am);
    tbPaging.Enabled = (za.PagingMaster || am);
    btnMutePaging.Enabled = (za.PagingMaster || am);
  }
  #endregion

  //-----------------------------------------------------------------------------------

  #region GLOBAL OBJECT UPDATES

  //-----------------------------------------------------------------------------------

  private void ApplyUpdate(bool forceUpdate, GlobalObj.GlobalObjBooleanFlag gObj)
  {
    // Raised for the whole method so that handlers triggered by these assignments return at once.
    DisableEventsFlag = true;

    // Only force standby and force global mute are handled; any other flag number leaves the
    // controls unchanged.
    switch ((PotProcessorPseudoGlobalObjects)gObj.GlobalObjectNumber)
    {
      case PotProcessorPseudoGlobalObjects.GOBJ_FORCE_STANDBY:
        btnSoftStandby.ButtonLedState = gObj.Flag;
        break;

      case PotProcessorPseudoGlobalObjects.GOBJ_FORCE_GLOBAL_MUTE:
        btnGlobalMute.ButtonLedState = gObj.Flag;
        // Global mute also recolours and retitles the zone master header.
        UpdateGlobalMuteTextColour(gObj.Flag);
        break;
    }

    DisableEventsFlag = false;
  }

  private void ApplyUpdate(bool forceUpdate, GlobalObj.GlobalObjNameString gObj)
  {
    DisableEventsFlag = true;

    // Input names go to the channel labels, BGM names to the source buttons, and zone names to the
    // strip buttons.
    switch ((GlobalObj.GlobalObjNameString.GlobalObjects)gObj.GlobalObjectNumber)
    {
      case GlobalObj.GlobalObjNameString.GlobalObjects.GOBJ_NAME_INPUT_ML1:
        labelInputML1.Text = gObj.NameString;
        break;

      case GlobalObj.GlobalObjNameString.GlobalObjects.GOBJ_NAME_INPUT_ML2:
        labelInputML2.Text = gObj.NameString;
        break;

      case GlobalObj.GlobalObjNameString.GlobalObjects.GOBJ_NAME_INPUT_ML3:
        labelInputML3.Text = gObj.NameString;
        break;

      case GlobalObj.GlobalObjNameString.GlobalObjects.GOBJ_NAME_INPUT_ML4:
        labelInputML4.Text = gObj.NameString;
        break;

      case GlobalObj.GlobalObjNameString.GlobalObjects.GOBJ_NAME_INPUT_BG1:
        btnBgmSel1.ButtonText = gObj.NameString;
        break;

      case GlobalObj.GlobalObjNameString.GlobalObjects.GOBJ_NAME_INPUT_BG2:
        btnBgmSel2.ButtonText = gObj.NameString;
        break;

      case GlobalObj.GlobalObjNameString.GlobalObjects.GOBJ_NAME_INPUT_BG3:
        btnBgmSel3.ButtonText = gObj.NameString;
        break;

      case GlobalObj.GlobalObjNameString.GlobalObjects.GOBJ_NAME_OUTPUT_Z1:
        // The banner always shows the selected zone's name, so renaming any zone refreshes it. The
        // button index is the zone number minus one, and Refresh repaints the strip with the new
        // text.
        UpdateSelectedZoneText();
        foldingZoneSelect.Buttons[0].CommandText = gObj.NameString;
        foldingZoneSelect.Refresh();
        break;

      case GlobalObj.GlobalObjNameString.GlobalObjects.GOBJ_NAME_OUTPUT_Z2:
        UpdateSelectedZoneText();
        foldingZoneSelect.Buttons[1].CommandText = gObj.NameString;
        foldingZoneSelect.Refresh();
        break;

      case GlobalObj.GlobalObjNameString.GlobalObjects.GOBJ_NAME_OUTPUT_Z3:
        UpdateSelectedZoneText();
        foldingZoneSelect.Buttons[2].CommandText = gObj.NameString;
        foldingZoneSelect.Refresh();
        break;

      case GlobalObj.GlobalObjNameString.GlobalObjects.GOBJ_NAME_OUTPUT_Z4:
        UpdateSelectedZoneText();
        foldingZoneSelect.Buttons[3].CommandText = gObj.NameString;
        foldingZoneSelect.Refresh();
        break;

      case GlobalObj.GlobalObjNameString.GlobalObjects.GOBJ_NAME_OUTPUT_Z5:
        UpdateSelectedZoneText();
        foldingZoneSelect.Buttons[4].CommandText = gObj.NameString;
        foldingZoneSelect.Refresh();
        break;

      case GlobalObj.GlobalObjNameString.GlobalObjects.GOBJ_NAME_OUTPUT_Z6:
        UpdateSelectedZoneText();
        foldingZoneSelect.Buttons[5].CommandText = gObj.NameString;
        foldingZoneSelect.Refresh();
        break;

      case GlobalObj.GlobalObjNameString.GlobalObjects.GOBJ_NAME_OUTPUT_Z7:
        UpdateSelectedZoneText();
        foldingZoneSelect.Buttons[6].CommandText = gObj.NameString;
        foldingZoneSelect.Refresh(); 
        break;

      case GlobalObj.GlobalObjNameString.GlobalObjects.GOBJ_NAME_OUTPUT_Z8:
        UpdateSelectedZoneText();
        foldingZoneSelect.Buttons[7].CommandText = gObj.NameString;
        foldingZoneSelect.Refresh(); 
        break;
    }

    DisableEventsFlag = false;
  }
  #endregion

  //----------------------------------------------------------------------------

  #region PRESET OBJECT UPDATES

  //----------------------------------------------------------------------------

  private void ApplyUpdate(bool forceUpdate, SolteTo.Device.PresetObj.BasePresetObject pObj)
  {
    DisableEventsFlag = true;

    // Objects are matched against the selected zone's ids. A preset belonging to another zone
    // matches no branch and changes nothing.
    if (pObj.PresetObjectNumber == _idHelper.BgmMutexObjId)
    {
      PresetObj.PresetObjDspMutex bm = pObj as PresetObj.PresetObjDspMutex;
      // The level is not pushed into a focused text box unless forced, so an incoming update does
      // not overwrite the user's typing.
      if (forceUpdate || (tbBgm.Focused == false))
      {
        // The stored LUT index becomes a dB value through ConvertLutIndexToDouble, then a fader
        // position through FaderLut; the text box gets the dB value itself.
        faderBgm.Value = FaderLut.ConvertValueToFaderPercentage(SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(bm.VolumeIndex));
        tbBgm.Volume = SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(bm.VolumeIndex);
      }

      // Mute is applied even when the level is skipped.
      btnMuteBgm.ButtonLedState = bm.Muted;
      UpdateVolumeTextColour(tbBgm, labelBgmLevel, btnMuteBgm.ButtonLedState);

      // Mutex 0 is Off, and 1 to 3 are BGM sources 1 to 3. Each of these lights exactly one
      // selector LED; any other value leaves the LEDs as they were.
      switch (bm.MutexValue)
      {
        case 0: // OFF
          btnBgmSelOff.ButtonLedState = true;
          btnBgmSel1.ButtonLedState = false;
          btnBgmSel2.ButtonLedState = false;
          btnBgmSel3.ButtonLedState = false;
          break;

        case 1: // BG1
          btnBgmSelOff.ButtonLedState = false;
          btnBgmSel1.ButtonLedState = true;
          btnBgmSel2.ButtonLedState = false;
          btnBgmSel3.ButtonLedState = false;
          break;

        case 2: // BG2
          btnBgmSelOff.ButtonLedState = false;
          btnBgmSel1.ButtonLedState = false;
          btnBgmSel2.ButtonLedState = true;
          btnBgmSel3.ButtonLedState = false;
          break;

        case 3: // BG3
          btnBgmSelOff.ButtonLedState = false;
          btnBgmSel1.ButtonLedState = false;
          btnBgmSel2.ButtonLedState = false;
          btnBgmSel3.ButtonLedState = true;
          break;
      }
    }
    else if (pObj.PresetObjectNumber == _idHelper.MicLine1MixObjId)
    {
      // The mic/line, master and paging branches follow the same steps as BGM, without a source
      // selector.
      SolteTo.Device.PresetObj.PresetObjDspVolumeLut vl = pObj as SolteTo.Device.PresetObj.PresetObjDspVolumeLut;
      if (forceUpdate || (tbML1.Focused == false))
      {
        faderML1.Value = FaderLut.ConvertValueToFaderPercentage(SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(vl.VolumeIndex));
        tbML1.Volume = SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(vl.VolumeIndex);
      }

      btnMuteML1.ButtonLedState = vl.Muted;
      UpdateVolumeTextColour(tbML1, labelInputML1, btnMuteML1.ButtonLedState);
    }
    else if (pObj.PresetObjectNumber == _idHelper.MicLine2MixObjId)
    {
      SolteTo.Device.PresetObj.PresetObjDspVolumeLut vl = pObj as SolteTo.Device.PresetObj.PresetObjDspVolumeLut;
      if (forceUpdate || (tbML2.Focused == false))
      {
        faderML2.Value = FaderLut.ConvertValueToFaderPercentage(SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(vl.VolumeIndex));
        tbML2.Volume = SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(vl.VolumeIndex);
      }

      btnMuteML2.ButtonLedState = vl.Muted;
      UpdateVolumeTextColour(tbML2, labelInputML2, btnMuteML2.ButtonLedState);
    }
    else if (pObj.PresetObjectNumber == _idHelper.MicLine3MixObjId)
    {
      SolteTo.Device.PresetObj.PresetObjDspVolumeLut vl = pObj as SolteTo.Device.PresetObj.PresetObjDspVolumeLut;
      if (forceUpdate || (tbML3.Focused == false))
      {
        faderML3.Value = FaderLut.ConvertValueToFaderPercentage(SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(vl.VolumeIndex));
        tbML3.Volume = SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(vl.VolumeIndex);
      }

      btnMuteML3.ButtonLedState = vl.Muted;
      UpdateVolumeTextColour(tbML3, labelInputML3, btnMuteML3.ButtonLedState);
    }
    else if (pObj.PresetObjectNumber == _idHelper.MicLine4MixObjId)
    {
      SolteTo.Device.PresetObj.PresetObjDspVolumeLut vl = pObj as SolteTo.Device.PresetObj.PresetObjDspVolumeLut;
      if (forceUpdate || (tbML4.Focused == false))
      {
        faderML4.Value = FaderLut.ConvertValueToFaderPercentage(SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(vl.VolumeIndex));
        tbML4.Volume = SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(vl.VolumeIndex);
      }

      btnMuteML4.ButtonLedState = vl.Muted;
      UpdateVolumeTextColour(tbML4, labelInputML4, btnMuteML4.ButtonLedState);
    }
    else if (pObj.PresetObjectNumber == _idHelper.MasterMixObjId)
    {
      SolteTo.Device.PresetObj.PresetObjDspVolumeLut vl = pObj as SolteTo.Device.PresetObj.PresetObjDspVolumeLut;
      if (forceUpdate || (tbMaster.Focused == false))
      {
        faderMaster.Value = FaderLut.ConvertValueToFaderPercentage(SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(vl.VolumeIndex));
        tbMaster.Volume = SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(vl.VolumeIndex);
      }

      btnMuteMaster.ButtonLedState = vl.Muted;
      UpdateVolumeTextColour(tbMaster, labelMixMaster, btnMuteMaster.ButtonLedState);
    }
    else if (pObj.PresetObjectNumber == _idHelper.PagingMixObjId)
    {
      SolteTo.Device.PresetObj.PresetObjDspVolumeLut vl = pObj as SolteTo.Device.PresetObj.PresetObjDspVolumeLut;
      if (forceUpdate || (tbPaging.Focused == false))
      {
        faderPaging.Value = FaderLut.ConvertValueToFaderPercentage(SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(vl.VolumeIndex));
        tbPaging.Volume = SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(vl.VolumeIndex);
      }

      btnMutePaging.ButtonLedState = vl.Muted;
      UpdateVolumeTextColour(tbPaging, labelPaging, btnMutePaging.ButtonLedState);
    }

    // Cleared once, after whichever branch ran.
    DisableEventsFlag = false;
  }
  #endregion
}
}
