/*
 * Shows the mixing state of one zone, selected by a 1-based zone number, as seven fader columns:
 * four mic/line inputs, BGM with a source selector, mix master and call. Each column has a label,
 * a fader, a dB text edit and a mute button. OnUpdate reads the config document, resolves the zone
 * to its name object and seven preset object numbers, pushes every current value into the
 * controls, and then enables or disables each column from the zone's access entry and the login
 * state. Afterwards the two observer overrides pass changes made by other sources into typed
 * ApplyUpdate overloads, which match each object number against the cached fields. OnUpdate must
 * run before observer changes can reach the zone columns, because the cached numbers start at
 * zero.
 */
using System;
using System.Windows.Forms;
using AlriVex.Controls;
using SolteTo.Framework;
using static SolteTo.Gui.Observer.ConfigObserver;
using SolteTo.Gui.Observer;
using SolteTo.Gui.Controls;

namespace PotProcessor.Gui.Controls
{
  public partial class ZoneSummaryControl : BaseCommsControl
  {
    /// <summary>
    /// Global object number of the selected zone's name string. It is set only by OnUpdate and is
    /// compared against every incoming global object, both in the name overload of ApplyUpdate and
    /// in the global observer callback.
    /// </summary>
    private ushort _gObjNameZone;
    /// <summary>
    /// Preset object numbers for the zone's seven controlled objects. The switch in OnUpdate fills
    /// them as one set, and the ApplyUpdate overloads use them to decide which column an incoming
    /// object belongs to.
    /// </summary>
    private ushort _pObjMl1;
    private ushort _pObjMl2;
    private ushort _pObjMl3;
    private ushort _pObjMl4;
    private ushort _pObjBgm;
    private ushort _pObjMix;
    private ushort _pObjPag;

    /// <summary>
    /// Zone number counted from 1, so it indexes ZoneAccessList as _zoneNum - 1. OnUpdate
    /// recognises only 1 to 8.
    /// </summary>
    private int _zoneNum = 1;

    public ZoneSummaryControl()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Runs the designer setup through the default constructor first, then selects the zone.
    /// </summary>
    public ZoneSummaryControl(int zn) : this()
    {
      _zoneNum = zn;
    }

    /// <summary>
    /// Stores the new zone number only. The cached object numbers, displayed values and access
    /// state still belong to the old zone until OnUpdate runs again.
    /// </summary>
    public void ChangeControlObjects(int zn)
    {
      _zoneNum = zn;
    }

    /// <summary>
    /// Calls SendToBack on each label, text edit and BGM selector button in turn, so each later
    /// call goes further back and btnBgmSelOff ends up deepest. The faders and mute buttons are not
    /// moved, so they end up drawn above the moved controls. Each text edit is also switched to
    /// Multiline.
    /// </summary>
    public void ReverseDrawingOrderForPreview()
    {
      this.labelInputML1.SendToBack();
      this.tbML1.SendToBack();
      this.tbML1.Multiline = true;
      this.labelInputML2.SendToBack();
      this.tbML2.SendToBack();
      this.tbML2.Multiline = true;
      this.labelInputML3.SendToBack();
      this.tbML3.SendToBack();
      this.tbML3.Multiline = true;
      this.labelInputML4.SendToBack();
      this.tbML4.SendToBack();
      this.tbML4.Multiline = true;
      this.labelMixMaster.SendToBack();
      this.tbMix.SendToBack();
      this.tbMix.Multiline = true;
      this.labelCallMaster.SendToBack();
      this.tbCall.SendToBack();
      this.tbCall.Multiline = true;
      this.labelBgmLevel.SendToBack();
      this.tbBgm.SendToBack();
      this.tbBgm.Multiline = true;
      this.btnBgmSel1.SendToBack();
      this.btnBgmSel2.SendToBack();
      this.btnBgmSel3.SendToBack();
      this.btnBgmSelOff.SendToBack();
    }

    /// <summary>
    /// Adds nothing to the base behaviour.
    /// </summary>
    public override void OnInitialUpdate()
    {
      base.OnInitialUpdate();
    }

    /// <summary>
    /// Full refresh. Every ApplyUpdate call here passes forceUpdate true, so values are written
    /// even into a text edit that currently has focus.
    /// </summary>
    public override void OnUpdate()
    {
      base.OnUpdate();
      // The hard cast throws InvalidCastException if the bound document is of any other type.
      var cfg = (PotProcessor.Device.Config.PotProcessorCfgDoc)this.Document;

      // Always update for input names
      ApplyUpdate(true, cfg.GlobalObjects.GObjNameInputMl1);
      ApplyUpdate(true, cfg.GlobalObjects.GObjNameInputMl2);
      ApplyUpdate(true, cfg.GlobalObjects.GObjNameInputMl3);
      ApplyUpdate(true, cfg.GlobalObjects.GObjNameInputMl4);
      // The three BGM input names land on the selector buttons' text rather than on labels.
      ApplyUpdate(true, cfg.GlobalObjects.GObjNameInputBg1);
      ApplyUpdate(true, cfg.GlobalObjects.GObjNameInputBg2);
      ApplyUpdate(true, cfg.GlobalObjects.GObjNameInputBg3);

      // Picks the object set for the zone, for example zone 3 uses GObjNameOutputZ3 and the PObjZ3
      // presets. All eight cases assign the same eight fields.
      switch (_zoneNum)
      {
        case 1:
          _gObjNameZone = cfg.GlobalObjects.GObjNameOutputZ1.GlobalObjectNumber;
          _pObjMl1 = cfg.LivePreset.PObjZ1CbMl1Level.PresetObjectNumber;
          _pObjMl2 = cfg.LivePreset.PObjZ1CbMl2Level.PresetObjectNumber;
          _pObjMl3 = cfg.LivePreset.PObjZ1CbMl3Level.PresetObjectNumber;
          _pObjMl4 = cfg.LivePreset.PObjZ1CbMl4Level.PresetObjectNumber;
          // BGM is read from a mutex preset object. That object carries the volume, the mute state
          // and the selected source.
          _pObjBgm = cfg.LivePreset.PObjZ1CbBgmMutex.PresetObjectNumber;
          _pObjMix = cfg.LivePreset.PObjZ1CbMasterLevel.PresetObjectNumber;
          // The paging level object drives the Call column: faderCall, tbCall and btnMuteCall.
          _pObjPag = cfg.LivePreset.PObjZ1CbPagingLevel.PresetObjectNumber;
          break;
        case 2:
          _gObjNameZone = cfg.GlobalObjects.GObjNameOutputZ2.GlobalObjectNumber;
          _pObjMl1 = cfg.LivePreset.PObjZ2CbMl1Level.PresetObjectNumber;
          _pObjMl2 = cfg.LivePreset.PObjZ2CbMl2Level.PresetObjectNumber;
          _pObjMl3 = cfg.LivePreset.PObjZ2CbMl3Level.PresetObjectNumber;
          _pObjMl4 = cfg.LivePreset.PObjZ2CbMl4Level.PresetObjectNumber;
          _pObjBgm = cfg.LivePreset.PObjZ2CbBgmMutex.PresetObjectNumber;
          _pObjMix = cfg.LivePreset.PObjZ2CbMasterLevel.PresetObjectNumber;
          _pObjPag = cfg.LivePreset.PObjZ2CbPagingLevel.PresetObjectNumber;
          break;
        case 3:
          _gObjNameZone = cfg.GlobalObjects.GObjNameOutputZ3.GlobalObjectNumber;
          _pObjMl1 = cfg.LivePreset.PObjZ3CbMl1Level.PresetObjectNumber;
          _pObjMl2 = cfg.LivePreset.PObjZ3CbMl2Level.PresetObjectNumber;
          _pObjMl3 = cfg.LivePreset.PObjZ3CbMl3Level.PresetObjectNumber;
          _pObjMl4 = cfg.LivePreset.PObjZ3CbMl4Level.PresetObjectNumber;
          _pObjBgm = cfg.LivePreset.PObjZ3CbBgmMutex.PresetObjectNumber;
          _pObjMix = cfg.LivePreset.PObjZ3CbMasterLevel.PresetObjectNumber;
          _pObjPag = cfg.LivePreset.PObjZ3CbPagingLevel.PresetObjectNumber;
          break;
        case 4:
          _gObjNameZone = cfg.GlobalObjects.GObjNameOutputZ4.GlobalObjectNumber;
          _pObjMl1 = cfg.LivePreset.PObjZ4CbMl1Level.PresetObjectNumber;
          _pObjMl2 = cfg.LivePreset.PObjZ4CbMl2Level.PresetObjectNumber;
          _pObjMl3 = cfg.LivePreset.PObjZ4CbMl3Level.PresetObjectNumber;
          _pObjMl4 = cfg.LivePreset.PObjZ4CbMl4Level.PresetObjectNumber;
          _pObjBgm = cfg.LivePreset.PObjZ4CbBgmMutex.PresetObjectNumber;
          _pObjMix = cfg.LivePreset.PObjZ4CbMasterLevel.PresetObjectNumber;
          _pObjPag = cfg.LivePreset.PObjZ4CbPagingLevel.PresetObjectNumber;
          break;
        case 5:
          _gObjNameZone = cfg.GlobalObjects.GObjNameOutputZ5.GlobalObjectNumber;
          _pObjMl1 = cfg.LivePreset.PObjZ5CbMl1Level.PresetObjectNumber;
          _pObjMl2 = cfg.LivePreset.PObjZ5CbMl2Level.PresetObjectNumber;
          _pObjMl3 = cfg.LivePreset.PObjZ5CbMl3Level.PresetObjectNumber;
          _pObjMl4 = cfg.LivePreset.PObjZ5CbMl4Level.PresetObjectNumber;
          _pObjBgm = cfg.LivePreset.PObjZ5CbBgmMutex.PresetObjectNumber;
          _pObjMix = cfg.LivePreset.PObjZ5CbMasterLevel.PresetObjectNumber;
          _pObjPag = cfg.LivePreset.PObjZ5CbPagingLevel.PresetObjectNumber;
          break;
        case 6:
          _gObjNameZone = cfg.GlobalObjects.GObjNameOutputZ6.GlobalObjectNumber;
          _pObjMl1 = cfg.LivePreset.PObjZ6CbMl1Level.PresetObjectNumber;
          _pObjMl2 = cfg.LivePreset.PObjZ6CbMl2Level.PresetObjectNumber;
          _pObjMl3 = cfg.LivePreset.PObjZ6CbMl3Level.PresetObjectNumber;
          _pObjMl4 = cfg.LivePreset.PObjZ6CbMl4Level.PresetObjectNumber;
          _pObjBgm = cfg.LivePreset.PObjZ6CbBgmMutex.PresetObjectNumber;
          _pObjMix = cfg.LivePreset.PObjZ6CbMasterLevel.PresetObjectNumber;
          _pObjPag = cfg.LivePreset.PObjZ6CbPagingLevel.PresetObjectNumber;
          break;
        case 7:
          _gObjNameZone = cfg.GlobalObjects.GObjNameOutputZ7.GlobalObjectNumber;
          _pObjMl1 = cfg.LivePreset.PObjZ7CbMl1Level.PresetObjectNumber;
          _pObjMl2 = cfg.LivePreset.PObjZ7CbMl2Level.PresetObjectNumber;
          _pObjMl3 = cfg.LivePreset.PObjZ7CbMl3Level.PresetObjectNumber;
          _pObjMl4 = cfg.LivePreset.PObjZ7CbMl4Level.PresetObjectNumber;
          _pObjBgm = cfg.LivePreset.PObjZ7CbBgmMutex.PresetObjectNumber;
          _pObjMix = cfg.LivePreset.PObjZ7CbMasterLevel.PresetObjectNumber;
          _pObjPag = cfg.LivePreset.PObjZ7CbPagingLevel.PresetObjectNumber;
          break;
        case 8:
          _gObjNameZone = cfg.GlobalObjects.GObjNameOutputZ8.GlobalObjectNumber;
          _pObjMl1 = cfg.LivePreset.PObjZ8CbMl1Level.PresetObjectNumber;
          _pObjMl2 = cfg.LivePreset.PObjZ8CbMl2Level.PresetObjectNumber;
          _pObjMl3 = cfg.LivePreset.PObjZ8CbMl3Level.PresetObjectNumber;
          _pObjMl4 = cfg.LivePreset.PObjZ8CbMl4Level.PresetObjectNumber;
          _pObjBgm = cfg.LivePreset.PObjZ8CbBgmMutex.PresetObjectNumber;
          _pObjMix = cfg.LivePreset.PObjZ8CbMasterLevel.PresetObjectNumber;
          _pObjPag = cfg.LivePreset.PObjZ8CbPagingLevel.PresetObjectNumber;
          break;
        default:
          // For an unknown zone number, OnUpdate stops after the input names. The zone columns
          // keep their earlier values and their Enabled states are left unchanged.
          return;
      }

      // Update control
      ApplyUpdate(true, cfg.GlobalObjects.GetGlobalObject(_gObjNameZone) as SolteTo.Device.GlobalObj.GlobalObjNameString);

      // Each number must resolve to an object of the type in its cast. A mismatch yields null from
      // as, and the overload then dereferences it.
      ApplyUpdate(true, cfg.LivePreset.GetPresetObject(_pObjMl1) as SolteTo.Device.PresetObj.PresetObjDspVolumeLut);
      ApplyUpdate(true, cfg.LivePreset.GetPresetObject(_pObjMl2) as SolteTo.Device.PresetObj.PresetObjDspVolumeLut);
      ApplyUpdate(true, cfg.LivePreset.GetPresetObject(_pObjMl3) as SolteTo.Device.PresetObj.PresetObjDspVolumeLut);
      ApplyUpdate(true, cfg.LivePreset.GetPresetObject(_pObjMl4) as SolteTo.Device.PresetObj.PresetObjDspVolumeLut);
      // Routed to the mutex overload, which also sets the BGM selector LEDs.
      ApplyUpdate(true, cfg.LivePreset.GetPresetObject(_pObjBgm) as PotProcessor.Device.PresetObj.PresetObjDspMutex);
      ApplyUpdate(true, cfg.LivePreset.GetPresetObject(_pObjMix) as SolteTo.Device.PresetObj.PresetObjDspVolumeLut);
      ApplyUpdate(true, cfg.LivePreset.GetPresetObject(_pObjPag) as SolteTo.Device.PresetObj.PresetObjDspVolumeLut);

      // Apply access to controls
      try
      {
        // Zone 1 reads entry 0. Any exception raised in this block, such as an index out of range,
        // is swallowed by the empty catch, so the Enabled states stay as they were.
        var zoneAccess = cfg.ZoneAccessList[_zoneNum - 1];

        bool isAuthenticated =
        ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated;

        // A control is enabled when the zone grants that input; otherwise it is enabled only for
        // an authenticated user. For example, MicLine1 false with no login disables all four ML1
        // controls.
        this.labelInputML1.Enabled = (zoneAccess.MicLine1 == true) ? true : isAuthenticated;
        this.faderML1.Enabled = (zoneAccess.MicLine1 == true) ? true : isAuthenticated; ;
        this.tbML1.Enabled = (zoneAccess.MicLine1 == true) ? true : isAuthenticated; ;
        this.btnMuteML1.Enabled = (zoneAccess.MicLine1 == true) ? true : isAuthenticated; ;

        this.labelInputML2.Enabled = (zoneAccess.MicLine2 == true) ? true : isAuthenticated; ;
        this.faderML2.Enabled = (zoneAccess.MicLine2 == true) ? true : isAuthenticated; ;
        this.tbML2.Enabled = (zoneAccess.MicLine2 == true) ? true : isAuthenticated; ;
        this.btnMuteML2.Enabled = (zoneAccess.MicLine2 == true) ? true : isAuthenticated; ;

        this.labelInputML3.Enabled = (zoneAccess.MicLine3 == true) ? true : isAuthenticated; ;
        this.faderML3.Enabled = (zoneAccess.MicLine3 == true) ? true : isAuthenticated; ;
        this.tbML3.Enabled = (zoneAccess.MicLine3 == true) ? true : isAuthenticated; ;
        this.btnMuteML3.Enabled = (zoneAccess.MicLine3 == true) ? true : isAuthenticated; ;

        this.labelInputML4.Enabled = (zoneAccess.MicLine4 == true) ? true : isAuthenticated; ;
        this.faderML4.Enabled = (zoneAccess.MicLine4 == true) ? true : isAuthenticated; ;
        this.tbML4.Enabled = (zoneAccess.MicLine4 == true) ? true : isAuthenticated; ;
        this.btnMuteML4.Enabled = (zoneAccess.MicLine4 == true) ? true : isAuthenticated; ;

        // The BGM flag gates all eight BGM controls, including the three source buttons and the
        // Off button.
        this.labelBgmLevel.Enabled = (zoneAccess.BGM == true) ? true : isAuthenticated; ;
        this.faderBgm.Enabled = (zoneAccess.BGM == true) ? true : isAuthenticated; ;
        this.btnBgmSel1.Enabled = (zoneAccess.BGM == true) ? true : isAuthenticated; ;
        this.btnBgmSel2.Enabled = (zoneAccess.BGM == true) ? true : isAuthenticated; ;
        this.btnBgmSel3.Enabled = (zoneAccess.BGM == true) ? true : isAuthenticated; ;
        this.btnBgmSelOff.Enabled = (zoneAccess.BGM == true) ? true : isAuthenticated; ;
        this.tbBgm.Enabled = (zoneAccess.BGM == true) ? true : isAuthenticated; ;
        this.btnMuteBgm.Enabled = (zoneAccess.BGM == true) ? true : isAuthenticated; ;

        // The MixMaster flag gates the mix master column.
        this.labelMixMaster.Enabled = (zoneAccess.MixMaster == true) ? true : isAuthenticated; ;
        this.faderMix.Enabled = (zoneAccess.MixMaster == true) ? true : isAuthenticated; ;
        this.tbMix.Enabled = (zoneAccess.MixMaster == true) ? true : isAuthenticated; ;
        this.btnMuteMix.Enabled = (zoneAccess.MixMaster == true) ? true : isAuthenticated; ;

        // The PagingMaster flag gates the Call column.
        this.labelCallMaster.Enabled = (zoneAccess.PagingMaster == true) ? true : isAuthenticated; ;
        this.faderCall.Enabled = (zoneAccess.PagingMaster == true) ? true : isAuthenticated; ;
        this.tbCall.Enabled = (zoneAccess.PagingMaster == true) ? true : isAuthenticated; ;
        this.btnMuteCall.Enabled = (zoneAccess.PagingMaster == true) ? true : isAuthenticated; ;
      }
      catch { }
    }

    /// <summary>
    /// Writes name strings into the UI. Object numbers 9 to 12 set the mic/line labels and 13 to 15
    /// set the BGM button text. Any other number is applied only when it equals the zone name
    /// number. forceUpdate is not read in this overload.
    /// </summary>
    private void ApplyUpdate(bool forceUpdate, SolteTo.Device.GlobalObj.GlobalObjNameString gObj)
    {
      DisableEventsFlag = true;

      switch (gObj.GlobalObjectNumber)
      {
        #region Mic-Line Inputs
        case 9: // 0x0009
          this.labelInputML1.Text = gObj.NameString;
          return;

        case 10: // 0x000A
          this.labelInputML2.Text = gObj.NameString;
          return;

        case 11: // 0x000B
          this.labelInputML3.Text = gObj.NameString;
          return;

        case 12: // 0x000C
          this.labelInputML4.Text = gObj.NameString;
          return;
        #endregion Mic-Line Inputs

        #region BGM Inputs
        case 13: // 0x000D
          this.btnBgmSel1.ButtonText = gObj.NameString;
          return;

        case 14: // 0x000E
          this.btnBgmSel2.ButtonText = gObj.NameString;
          return;

        case 15: // 0x000F
          this.btnBgmSel3.ButtonText = gObj.NameString;
          return;
        #endregion BGM Inputs

        default:
          // Update for the active zone
          if (gObj.GlobalObjectNumber != _gObjNameZone)
          {
            DisableEventsFlag = false;
            return;
          }
          labelZoneName.Text = gObj.NameString;

          // Update title bar
          try
          {
            // Builds the title as OriginalTitle, " : ", then the zone name. Any exception, such as
            // one from a null ParentForm, is swallowed and the title stays unchanged.
            this.ParentForm.Text = string.Format("{0} : {1}", OriginalTitle, gObj.NameString);
          }
          catch { }
          break;
      }

      DisableEventsFlag = false;
    }

    /// <summary>
    /// Matches the object number against the cached volume numbers, and the first match wins. A
    /// number matching none changes nothing. The stored VolumeIndex is converted to a double by
    /// ConvertLutIndexToDouble, then passed through FaderLut to get the fader position. The
    /// designer limits the text edits to -100 to 10 dB.
    /// </summary>
    private void ApplyUpdate(bool forceUpdate, SolteTo.Device.PresetObj.PresetObjDspVolumeLut pObj)
    {
      DisableEventsFlag = true;

      if (pObj.PresetObjectNumber == _pObjMl1)
      {
        // Update value (need to check if control is focused in case
        // the value is currently being edited).
        if (forceUpdate || !tbML1.Focused)
        {
          // The fader and the text edit are both derived from the same converted value, so they
          // stay in step.
          faderML1.Value = FaderLut.ConvertValueToFaderPercentage(SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex));
          tbML1.Volume = SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex);
        }

        // Update button
        btnMuteML1.ButtonLedState = pObj.Muted;
        // Update volume marker
        UpdateVolumeTextColour(tbML1, labelInputML1, btnMuteML1.ButtonLedState);
      }
      else if (pObj.PresetObjectNumber == _pObjMl2)
      {
        // Update value (need to check if control is focused in case
        // the value is currently being edited).
        if (forceUpdate || !tbML2.Focused)
        {
          faderML2.Value = FaderLut.ConvertValueToFaderPercentage(SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex));
          tbML2.Volume = SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex);
        }

        // Update button
        btnMuteML2.ButtonLedState = pObj.Muted;
        // Update volume marker
        UpdateVolumeTextColour(tbML2, labelInputML2, btnMuteML2.ButtonLedState);
      }
      else if (pObj.PresetObjectNumber == _pObjMl3)
      {
        // Update value (need to check if control is focused in case
        // the value is currently being edited).
        if (forceUpdate || !tbML3.Focused)
        {
          faderML3.Value = FaderLut.ConvertValueToFaderPercentage(SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex));
          tbML3.Volume = SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex);
        }

        // Update button
        btnMuteML3.ButtonLedState = pObj.Muted;
        // Update volume marker
        UpdateVolumeTextColour(tbML3, labelInputML3, btnMuteML3.ButtonLedState);
      }
      else if (pObj.PresetObjectNumber == _pObjMl4)
      {
        // Update value (need to check if control is focused in case
        // the value is currently being edited).
        if (forceUpdate || !tbML4.Focused)
        {
          faderML4.Value = FaderLut.ConvertValueToFaderPercentage(SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex));
          tbML4.Volume = SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex);
        }

        // Update button
        btnMuteML4.ButtonLedState = pObj.Muted;
        // Update volume marker
        UpdateVolumeTextColour(tbML4, labelInputML4, btnMuteML4.ButtonLedState);
      }
      else if (pObj.PresetObjectNumber == _pObjMix)
      {
        // Update value (need to check if control is focused in case
        // the value is currently being edited).
        if (forceUpdate || !tbMix.Focused)
        {
          // The mix master object updates the Mix column the same way as the inputs.
          faderMix.Value = FaderLut.ConvertValueToFaderPercentage(SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex));
          tbMix.Volume = SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex);
        }

        // Update button
        btnMuteMix.ButtonLedState = pObj.Muted;
        // Update volume marker
        UpdateVolumeTextColour(tbMix, labelMixMaster, btnMuteMix.ButtonLedState);
      }
      else if (pObj.PresetObjectNumber == _pObjPag)
      {
        // Update value (need to check if control is focused in case
        // the value is currently being edited).
        if (forceUpdate || !tbCall.Focused)
        {
          // The paging object's value goes into the Call column.
          faderCall.Value = FaderLut.ConvertValueToFaderPercentage(SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex));
          tbCall.Volume = SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex);
        }

        // Update button
        btnMuteCall.ButtonLedState = pObj.Muted;
        // Update volume marker
        UpdateVolumeTextColour(tbCall, labelCallMaster, btnMuteCall.ButtonLedState);
      }


      DisableEventsFlag = false;
    }

    /// <summary>
    /// Same volume and mute handling as the volume overload, applied to the BGM column, plus the
    /// source selector LEDs. Objects whose number is not _pObjBgm change nothing.
    /// </summary>
    private void ApplyUpdate(bool forceUpdate, PotProcessor.Device.PresetObj.PresetObjDspMutex pObj)
    {
      DisableEventsFlag = true;

      if (pObj.PresetObjectNumber == _pObjBgm)
      {
        // Update value (need to check if control is focused in case
        // the value is currently being edited).
        if (forceUpdate || !tbBgm.Focused)
        {
          faderBgm.Value = FaderLut.ConvertValueToFaderPercentage(SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex));
          tbBgm.Volume = SolteTo.Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex);
        }

        // Update button
        btnMuteBgm.ButtonLedState = pObj.Muted;
        // Update volume marker
        UpdateVolumeTextColour(tbBgm, labelBgmLevel, btnMuteBgm.ButtonLedState);
        // All four LEDs are cleared first, so at most one is lit after the switch.
        btnBgmSel1.ButtonLedState = false;
        btnBgmSel2.ButtonLedState = false;
        btnBgmSel3.ButtonLedState = false;
        btnBgmSelOff.ButtonLedState = false;

        // MutexValue 0 lights Off and 1 to 3 light BGM 1 to 3. Any other value leaves all four
        // LEDs dark.
        switch (pObj.MutexValue)
        {
          case 0: btnBgmSelOff.ButtonLedState = true; break;
          case 1: btnBgmSel1.ButtonLedState = true; break;
          case 2: btnBgmSel2.ButtonLedState = true; break;
          case 3: btnBgmSel3.ButtonLedState = true; break;
          default: break;
        }
      }

      DisableEventsFlag = false;
    }

    /// <summary>
    /// Muted turns both the text and the label red. Unmuted restores the designer colours: lime for
    /// the text and WhiteSmoke for the label.
    /// </summary>
    private void UpdateVolumeTextColour(VolumeTextEdit tb, Label lb, bool isMuted)
    {
      if (isMuted == true)
      {
        tb.ForeColor = System.Drawing.Color.Red;
        lb.ForeColor = System.Drawing.Color.Red;
      }
      else
      {
        tb.ForeColor = System.Drawing.Color.FromArgb(173, 255, 0);
        lb.ForeColor = System.Drawing.Color.WhiteSmoke;
      }
    }

    /// <summary>
    /// Only changes to the zone name are passed on, and these use forceUpdate false. The input and
    /// BGM names are refreshed only by OnUpdate.
    /// </summary>
    protected override void OnConfigObserverGlobalObjectChanged(NotifySource src,
      SolteTo.Device.GlobalObj.BaseGlobalObject gObj,
      System.Object notificationSrcObject)
    {
      base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);

      // Ignore packets sent by self.
      if (notificationSrcObject == this)
        return;

      // Before OnUpdate has run, _gObjNameZone is still 0, so only an object numbered 0 would
      // match.
      if (gObj.GlobalObjectNumber == _gObjNameZone)
      {
        ApplyUpdate(false, gObj as SolteTo.Device.GlobalObj.GlobalObjNameString);
      }
    }

    /// <summary>
    /// Passes forceUpdate false, so a focused text edit keeps the value the user is typing. The
    /// mute LED and the colours still refresh.
    /// </summary>
    protected override void OnConfigObserverPresetObjectChanged(NotifySource src, SolteTo.Device.PresetObj.BasePresetObject pObj, System.Object notificationSrcObject)
    {
      base.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);

      // Ignore packets sent by self.
      if (notificationSrcObject == this)
        return;

      // Volume and BGM mutex changes are routed to their own ApplyUpdate.
      if (pObj is SolteTo.Device.PresetObj.PresetObjDspVolumeLut)
      {
        // Objects outside this zone's cached numbers fall through the overload's checks untouched.
        ApplyUpdate(false, pObj as SolteTo.Device.PresetObj.PresetObjDspVolumeLut);
      }
      else if (pObj is PotProcessor.Device.PresetObj.PresetObjDspMutex)
      {
        ApplyUpdate(false, pObj as PotProcessor.Device.PresetObj.PresetObjDspMutex);
      }
    }
  }
}
