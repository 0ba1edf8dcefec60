using System;
using System.Windows.Forms;
using SolteTo.Device.Config;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.PresetObj;
using SolteTo.Gui.Observer;
using ConfigObserverEx = SolteTo.Gui.Observer.ConfigObserver;

namespace SolteTo.Gui.Controls
{
    /// <summary>
    /// This is a UserControl that can edit a OutputControl object. It provides a GUI to view and edit the OutputControl object.
    /// </summary>
    public partial class OutputControl : BaseCommsControl
    {
        /// <summary>
        /// Default object numbers used by the parameterless constructor; the other constructor and
        /// ChangeControlObjects replace them.
        /// </summary>
        ushort _gObjIdName = 6;
        ushort _pObjIdInvert = 6;
        ushort _pObjIdTrim = 7;


        //-----------------------------------------------------
        #region Construction / Destruction

        /// <summary>
        /// Constructor
        /// </summary>
        public OutputControl() : base()
        {
            InitializeComponent();
        }//OutputControl()


        /// <summary>
        /// Constructor
        /// </summary>
        public OutputControl(ushort gObjIdName, ushort pObjIdInvert, ushort pObjIdTrim) : this()
        {
            _gObjIdName = gObjIdName;
            _pObjIdInvert = pObjIdInvert;
            _pObjIdTrim = pObjIdTrim;
        }//OutputControl()
        
        /// <summary>
        /// change the control objects to work with
        /// </summary>
        /// <param name="gObjIdName"></param>
        /// <param name="pObjIdInvert"></param>
        public void ChangeControlObjects(ushort gObjIdName, ushort pObjIdInvert, ushort pObjIdTrim)
        {
            // Only the numbers change here. The panel keeps showing the previous objects' values
            // until OnUpdate runs again.
            _gObjIdName = gObjIdName;
            _pObjIdInvert = pObjIdInvert;
            _pObjIdTrim = pObjIdTrim;
        }//ChangeControlObjects()


        /// <summary>
        /// reverse the drawing order so the control can be rendered using DrawToBitmap
        /// </summary>
        public void ReverseDrawingOrderForPreview()
        {
            //silder
            sliderTrim.MakeDrawToBitmapCompliant();
        }//ReverseDrawingOrderForPreview()


        #endregion Construction / Destruction
        //-----------------------------------------------------


        #region BaseEditControl overrides

        /// <summary>
        /// Called when the documents is loaded or switched
        /// </summary>
        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();

            // Handlers are attached here rather than before InitializeComponent. The designer's
            // initial slider value is therefore never written to the preset or sent to the device.
            btnInvert.Click -= OnInvertChanged;
            btnInvert.Click += OnInvertChanged;
            btnMute.Click -= OnMuteChanged;
            btnMute.Click += OnMuteChanged;
            
            sliderTrim.ValueChanged -= OnOutputTrimChanged;
            sliderTrim.ValueChanged += OnOutputTrimChanged;
        }//OnInitialUpdate()


        /// <summary>
        /// When we are updated in the dialog editor we update the gui
        /// </summary>
        public override void OnUpdate()
        {
            base.OnUpdate();

            var cfgDoc = (IDspConfigDocument)Document;
            GlobalObjNameString gObjName = (GlobalObjNameString)cfgDoc.GlobalObjects.GetGlobalObject(_gObjIdName);

            // Updates are forced on load or switch, so the trim slider is refreshed even while its
            // editor has focus.
            ApplyUpdate(true, gObjName);

            PresetObjDspInvert pObjInvert = (PresetObjDspInvert)cfgDoc.LivePreset.GetPresetObject(_pObjIdInvert);
            ApplyUpdate(true, pObjInvert);

            PresetObjDspVolume pObjTrim = (PresetObjDspVolume)cfgDoc.LivePreset.GetPresetObject(_pObjIdTrim);
            ApplyUpdate(true, pObjTrim);
        }//OnUpdate()


        /// <summary>
        /// Update the GUI
        /// </summary>
        /// <param name="gObj"></param>
        private void ApplyUpdate(bool forceUpdate, GlobalObjNameString gObj)
        {
            if (gObj.GlobalObjectNumber != _gObjIdName)
                return;
            DisableEventsFlag = true;
            try
            {
                ParentForm.Text = string.Format("{0} : {1}", OriginalTitle, gObj.NameString);
            }
            catch {	} //any catch will occur in preview mode
            finally { DisableEventsFlag = false; }
        }//ApplyUpdate()


        /// <summary>
        /// Update the GUI
        /// </summary>
        /// <param name="pObj"></param>
        private void ApplyUpdate(bool forceUpdate, PresetObjDspInvert pObj)
        {
            if (pObj.PresetObjectNumber != _pObjIdInvert)
                return;

            // The flag keeps the handlers from writing back to the preset and device while the
            // panel only mirrors the preset.
            DisableEventsFlag = true;

            btnInvert.ButtonLedState = pObj.Invert;

            DisableEventsFlag = false;
        }//ApplyUpdate()

        /// <summary>
        /// Update the GUI
        /// </summary>
        /// <param name="pObj"></param>
        private void ApplyUpdate(bool forceUpdate, PresetObjDspVolume pObj)
        {
            if (pObj.PresetObjectNumber != _pObjIdTrim)
                return;

            DisableEventsFlag = true;

            btnMute.ButtonLedState = pObj.Muted;

            // A change from elsewhere does not overwrite a level the user is typing into the
            // slider's editor. The mute LED is updated either way.
            if (forceUpdate || !sliderTrim.EditorHasFocus)
                sliderTrim.Value = pObj.Volume;

            DisableEventsFlag = false;
        }//ApplyUpdate()


        #endregion BaseEditControl overrides
        //-----------------------------------------------------



        //-----------------------------------------------------
        #region GUI events

        /// <summary>
        /// Called when the invert led changes state
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnInvertChanged(object sender, EventArgs e)
        {
            if (DisableEventsFlag)
                return;

            // The click flips the LED here, and the LED state is then stored as the invert value,
            // so LED and preset always agree.
            if (sender == btnInvert)
                btnInvert.ButtonLedState = !btnInvert.ButtonLedState;

            IDspConfigDocument dspConfig = (IDspConfigDocument)Document;
            PresetObjDspInvert pObj = (PresetObjDspInvert)dspConfig.LivePreset.GetPresetObject(_pObjIdInvert);
            pObj.Invert = btnInvert.ButtonLedState;
            dspConfig.IsModified = true;
            DoNotifyPresetObjectChange(ConfigObserverEx.NotifySource.User, pObj);

            TransmitPresetObject(pObj, true);
        }//OnInvertChanged()

        /// <summary>
        /// Called when the mute led changes state
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnMuteChanged(object sender, EventArgs e)
        {
            // Mute and level share one PresetObjDspVolume. A mute click therefore goes through the
            // level handler, and both fields are written and sent together. That handler does not
            // read the event arguments.
            OnOutputTrimChanged(sender, new AlriVex.Controls.ValueChangedEventArgs());
        }//OnMuteChanged()


        /// <summary>
        /// Called when the gain slider value changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnOutputTrimChanged(object sender, AlriVex.Controls.ValueChangedEventArgs e)
        {
            if (DisableEventsFlag)
                return;

            // Only a mute click toggles the LED. A slider change keeps the current mute state.
            if (sender == btnMute)
                btnMute.ButtonLedState = !btnMute.ButtonLedState;

            IDspConfigDocument dspConfig = (IDspConfigDocument)Document;
            PresetObjDspVolume pObj = (PresetObjDspVolume)dspConfig.LivePreset.GetPresetObject(_pObjIdTrim);
            pObj.Muted = btnMute.ButtonLedState;
            pObj.Volume = sliderTrim.Value;
            dspConfig.IsModified = true;
            DoNotifyPresetObjectChange(ConfigObserverEx.NotifySource.User, pObj);

            TransmitPresetObject(pObj, true);
        }//OnOutputTrimChanged()


        #endregion GUI events
        //-----------------------------------------------------




        //-----------------------------------------------------
        #region ConfigObserver handlers

        /// <summary>
        /// When the config observer detects a global object change, we get notified, we are not the source of the change
        /// </summary>
        /// <param name="gObj"></param>
        protected override void OnConfigObserverGlobalObjectChanged(
            ConfigObserverEx.NotifySource src, BaseGlobalObject gObj, object notificationSrcObject)
        {
            base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);

            // Changes this control made itself are skipped, so an edit is not echoed back into the
            // GUI.
            if (notificationSrcObject == this)
                return;

            // The global object with this number is taken to be a GlobalObjNameString; any other
            // type arrives in ApplyUpdate as null.
            if (gObj.GlobalObjectNumber == _gObjIdName)
                ApplyUpdate(false, gObj as GlobalObjNameString);
        }//OnConfigObserverGlobalObjectChanged()


        /// <summary>
        /// When the config observer detects a preset object change, we get notified, we are not the source of the change
        /// </summary>
        /// <param name="pObj"></param>
        protected override void OnConfigObserverPresetObjectChanged(
            ConfigObserverEx.NotifySource src, BasePresetObject pObj, object notificationSrcObject)
        {
            base.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);

            if (notificationSrcObject == this)
                return;

            // Non-forced updates are used, so a level being typed in the slider editor is kept.
            if (pObj.PresetObjectNumber == _pObjIdInvert)
                ApplyUpdate(false, pObj as PresetObjDspInvert);

            if (pObj.PresetObjectNumber == _pObjIdTrim)
                ApplyUpdate(false, pObj as PresetObjDspVolume);

        }//OnConfigObserverPresetObjectChanged()


        #endregion ConfigObserver handlers
        //-----------------------------------------------------
    }//OutputControl
}//namespace SolteTo.Gui.Controls
