using System.Linq;
using System.Windows.Forms;

using PotProcessor.Device;
using PotProcessor.Device.Config;
using PotProcessor.Device.GlobalObj;
using PotProcessor.Device.Net;
using PotProcessor.Device.PresetObj;
using PotProcessor.Gui.Sync;
using PotProcessor.Properties;
using SigMonReadbackIndex = SolteTo.Device.Net.NetPacketSmon.SigMonReadbackIndex;


using AlriVex.Controls;
using SolteTo.AppTasks;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.PresetObj;
using SolteTo.Gui.Observer;


namespace PotProcessor.Gui.Controls
{
	/// <summary>
	/// This is a simplified version of the <see cref="BgmInputControl"/>.  This
	/// version has no meters and assumes the Spare BGM is being controlled.
	/// </summary>
  public partial class BgmInputNoMetersControl : BaseCommsControl
  {
    #region Construction
    public BgmInputNoMetersControl( )
    {
      InitializeComponent( );
    }

    /// <summary>
    /// Allows the creation of generic instances of the Spare 1-3 inputs with variable
    /// names.  This version does not use any <see cref="PotGlobalObjectId"/> values
    /// and should only be used with the Spare1-3 inputs.
    /// </summary>
    /// <param name="fixedName">Identifying name of the input.</param>
    /// <param name="pObjIdTrim"><see cref="PotPresetObjectId"/> value for input trim.</param>
    /// <param name="rbIndex"><see cref="SigMonReadbackIndex"/> value for input meter.</param>
    public BgmInputNoMetersControl( string fixedName, ushort pObjIdTrim,
      SigMonReadbackIndex rbIndex )
      : this( )
    {
      _fixedName = fixedName;
      // Zero is what OnUpdate tests to choose the fixed name for the title. Without it, the field
      // default of 13 would stay in place and the title would come from that global name object
      // instead.
      _gObjIdName = 0;
      _pObjIdTrim = pObjIdTrim;
      _rbIndex = rbIndex;
    }

    /// <summary>
    /// Constructor which sets up the proper control variables for a BGM input control.
    /// </summary>
    /// <param name="gObjIdName"><see cref="PotGlobalObjectId"/> value for input name.</param>
    /// <param name="pObjIdTrim"><see cref="PotPresetObjectId"/> value for input trim.</param>
    /// <param name="rbIndex"><see cref="SigMonReadbackIndex"/> value for input meter.</param>
    public BgmInputNoMetersControl( ushort gObjIdName, ushort pObjIdTrim,
      SigMonReadbackIndex rbIndex )
      : this( )
    {
      // _fixedName stays empty in this mode, because the title comes from the global name object.
      _gObjIdName = gObjIdName;
      _pObjIdTrim = pObjIdTrim;
      _rbIndex = rbIndex;
    }

    /// <summary>
    /// Used by controls dynamically assigned to the Spare 1-3 inputs.  Changes the
    /// parameter assignments for the Name and Input Trim controls to support the
    /// shared usage.
    /// </summary>
    /// <param name="fixedName">Identifying name of the input.</param>
    /// <param name="pObjIdTrim"><see cref="PotPresetObjectId"/> value for input trim.</param>
    /// <param name="rbIndex"><see cref="SigMonReadbackIndex"/> value for input meter.</param>
    public void ChangeControlObjects( string fixedName, ushort pObjIdTrim,
      SigMonReadbackIndex rbIndex )
    {
      // This overload sets _gObjIdName to 0. The fixed name is shown only while _gObjIdName
      // is 0.
      _fixedName = fixedName;
      _gObjIdName = 0;
      _pObjIdTrim = pObjIdTrim;
      _rbIndex = rbIndex;
    }

    /// <summary>
    /// Used by controls dynamically assigned to the Spare 1-3 inputs.  Changes the
    /// parameter assignments for the Name and Input Trim controls to support the
    /// shared usage.
    /// </summary>
    /// <param name="gObjIdName"><see cref="PotGlobalObjectId"/> value for input name.</param>
    /// <param name="pObjIdTrim"><see cref="PotPresetObjectId"/> value for input trim.</param>
    /// <param name="rbIndex"><see cref="SigMonReadbackIndex"/> value for input meter.</param>
    public void ChangeControlObjects( ushort gObjIdName, ushort pObjIdTrim,
      SigMonReadbackIndex rbIndex )
    {
      _gObjIdName = gObjIdName;
      _pObjIdTrim = pObjIdTrim;
      _rbIndex = rbIndex;
    }

    /// <summary>
    /// Allows the sliders on the control to be rendered properly from right to left
    /// for the control preview.
    /// </summary>
    public void ReverseDrawingOrderForPreview( )
    {
      // Needed only when the control is drawn to a bitmap for the preview. It does not change how
      // the slider behaves.
      sliderTrim.MakeDrawToBitmapCompliant( );
    }
    #endregion

    #region Base Class Overrides
    //------------------------------------------------------------------------
    // OnInitialUpdate
    //------------------------------------------------------------------------
    /// <summary>
    /// Called once all objects in the form are created.  Uses this function
    /// to wire up event handlers.
    /// </summary>
    public override void OnInitialUpdate( )
    {
      base.OnInitialUpdate( );

      // The handler is attached here rather than in the constructor. The Value set in
      // InitializeComponent then never reaches OnTrimChanged, which needs Document.
      sliderTrim.ValueChanged += OnTrimChanged;
    }

    //------------------------------------------------------------------------
    // OnUpdate
    //------------------------------------------------------------------------
    /// <summary>
    /// Called when the form is initially made visible.
    /// </summary>
    public override void OnUpdate( )
    {
      base.OnUpdate( );

      // Local copy of document
      PotProcessorCfgDoc doc = (PotProcessorCfgDoc)Document;

      // A name object number of 0 marks a control built with a fixed name for a Spare 1-3 input.
      if ( _gObjIdName != 0 )
      {
        ApplyUpdate( true, (GlobalObjNameString)
          doc.GlobalObjects.GetGlobalObject(_gObjIdName) );
      }
      else
      {
        // Shared controls for the Spare 1-3 inputs
        try
        {
          // Set title from the fixed name
          ParentForm.Text = string.Format( "{0} : {1}", OriginalTitle, _fixedName );
        }
        catch
        { }
      }
      
      // Forced, so the slider shows the live preset value on each update even if its editor has
      // focus.
      ApplyUpdate( true, (PresetObjDspVolume)doc.LivePreset.GetPresetObject( _pObjIdTrim ) );
    }
    #endregion

    #region Local Functions
    //------------------------------------------------------------------------
    // ApplyUpdate
    //------------------------------------------------------------------------
    /// <summary>
    /// Overloaded version for global object
    /// </summary>
    private void ApplyUpdate( bool forceUpdate, GlobalObjNameString gObj )
    {
      // The object number must match this control's binding. Any other object is ignored, so the
      // title and flag stay untouched.
      if ( gObj.GlobalObjectNumber != _gObjIdName )
        return;

      // No events back to document
      DisableEventsFlag = true;

      // Any failure while setting the title is ignored and the title keeps its old text.
      // ParentForm is null until the control is placed on a form.
      try
      {
        // Set title from global objects
        ParentForm.Text = string.Format( "{0} : {1}", OriginalTitle, gObj.NameString );
      }
      catch
      { }

      DisableEventsFlag = false;
    }

    //------------------------------------------------------------------------
    // ApplyUpdate
    //------------------------------------------------------------------------
    /// <summary>
    /// Overloaded version for preset object
    /// </summary>
    private void ApplyUpdate( bool forceUpdate, PresetObjDspVolume pObj )
    {
      // Only the trim object this control is bound to is applied.
      if ( pObj.PresetObjectNumber != _pObjIdTrim )
        return;

      // No events back to document
      DisableEventsFlag = true;

      // Input Trim
      // We will automatically remove mute if active.
      pObj.Muted = false;
      // During a live update, the slider is not overwritten while the user is typing in its edit
      // box. A forced update always overwrites it.
      if ( forceUpdate || !sliderTrim.EditorHasFocus )
        sliderTrim.Value = pObj.Volume;

      DisableEventsFlag = false;
    }

    //------------------------------------------------------------------------
    // OnTrimChanged
    //------------------------------------------------------------------------
    /// <summary>
    /// Called when the input trim value changes on this control.
    /// </summary>
    private void OnTrimChanged( object sender, ValueChangedEventArgs e )
    {
      // ApplyUpdate sets this flag around its slider write. Values coming from the document are
      // therefore not written back, re-notified or sent to the device.
      if ( DisableEventsFlag )
        return;

      // Local copy of document
      PotProcessorCfgDoc doc = (PotProcessorCfgDoc)Document;

      // Trim
      PresetObjDspVolume presetObj = (PresetObjDspVolume)doc.LivePreset.
        GetPresetObject( _pObjIdTrim );
      // Any trim change from the slider also clears the mute on this object, the same as
      // ApplyUpdate does.
      presetObj.Muted = false;
      presetObj.Volume = sliderTrim.Value;
      // Marks the configuration as changed by the user.
      doc.IsModified = true;

      // Other views are notified before the object is transmitted to the device.
      DoNotifyPresetObjectChange( ConfigObserver.NotifySource.User, presetObj );
      TransmitPresetObject( presetObj, true );
    }
    #endregion

    #region Notification Callbacks
    //------------------------------------------------------------------------
    // OnConfigObserverGlobalObjectChanged
    //------------------------------------------------------------------------
    /// <summary>
    /// Called when the config observer has detected changes to one or
    /// more global objects.
    /// </summary>
    protected override void OnConfigObserverGlobalObjectChanged(
      ConfigObserver.NotifySource src, SolteTo.Device.GlobalObj.BaseGlobalObject gObj, 
      object notificationSrcObject )
    {
      base.OnConfigObserverGlobalObjectChanged( src, gObj, notificationSrcObject );

      // Ignore notifications from the notification sender
      if ( notificationSrcObject == this )
        return;

      // Notifications that this control raised itself have already returned above, so only outside
      // name changes reach ApplyUpdate.
      if ( gObj.GlobalObjectNumber == _gObjIdName )
        ApplyUpdate( false, gObj as GlobalObjNameString );
    }

    //------------------------------------------------------------------------
    // OnConfigObserverPresetObjectChanged
    //------------------------------------------------------------------------
    /// <summary>
    /// Called when the config observer has detected changes to one or
    /// more preset objects.
    /// </summary>
    protected override void OnConfigObserverPresetObjectChanged( 
      ConfigObserver.NotifySource src, SolteTo.Device.PresetObj.BasePresetObject pObj, 
      object notificationSrcObject )
    {
      base.OnConfigObserverPresetObjectChanged( src, pObj, notificationSrcObject );

      // Ignore notifications from the notification sender
      if ( notificationSrcObject == this )
        return;

      // Passed unforced, so an outside change does not replace a value the user is still typing
      // into the slider.
      if ( pObj.PresetObjectNumber == _pObjIdTrim )
        ApplyUpdate( false, pObj as PresetObjDspVolume );
    }
    #endregion

    #region Local Variables
    /// <summary>
    /// Used to keep track of the "known" status of the device.
    /// </summary>
    private DeviceStatus _knownStatus;

    /// <summary>
    /// Identifying name of the input when no global name object is used.
    /// </summary>
    private string _fixedName = string.Empty;

    /// <summary>
    /// Global object number of the input name.
    /// </summary>
    private ushort _gObjIdName = 13;

    /// <summary>
    /// Preset object number of the input trim.
    /// </summary>
    private ushort _pObjIdTrim = 41;

    /// <summary>
    /// Readback index of the input meter.
    /// </summary>
    private SigMonReadbackIndex _rbIndex = SigMonReadbackIndex.DSP_MON_INPUT_BG1;
    #endregion
  }
}
