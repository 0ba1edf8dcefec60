using System;
using System.Windows.Forms;
using SolteTo.Device.Config;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.PresetObj;
using SolteTo.Properties;
using ConfigObserverEx  = SolteTo.Gui.Observer.ConfigObserver;

namespace SolteTo.Gui.Controls
{
    /// <summary>
    /// This is a UserControl that can edit an output delay object. It provides a GUI to view and edit the delay time, distance and bypass.
    /// </summary>
    public partial class OutputDelayControl : BaseCommsControl
    {
        /// <summary>
        /// This is set while one editor writes the other two. The ValueChanged events raised by
        /// those writes then return at once, and each user change is stored and sent only once.
        /// </summary>
        bool _blockKnobs = false;
        ushort _gObjIdName = 6;
        /// <summary>
        /// Default object numbers used by the parameterless constructor; the other constructor and
        /// ChangeControlObjects replace them.
        /// </summary>
        ushort _pObjIdDelay = 5;


        //-----------------------------------------------------
        #region Construction / Destruction


        /// <summary>
        /// Constructor
        /// </summary>
        public OutputDelayControl() : base()
        {
            InitializeComponent();
        }//OutputDelayControl()


        /// <summary>
        /// Constructor
        /// </summary>
        public OutputDelayControl(ushort gObjIdName, ushort pObjIdDelay) : this()
        {
            _gObjIdName = gObjIdName;
            _pObjIdDelay = pObjIdDelay;

        }//ctor
        

        /// <summary>
        /// change the control objects to work with
        /// </summary>
        /// <param name="gObjIdName"></param>
        /// <param name="pObjIdDelay"></param>
        public void ChangeControlObjects(ushort gObjIdName, ushort pObjIdDelay)
        {
            // Only the numbers change here. The panel keeps showing the previous objects' values
            // until OnUpdate runs again.
            _gObjIdName = gObjIdName;
            _pObjIdDelay = pObjIdDelay;
        }//ChangeControlObjects()


        /// <summary>
        /// reverse the drawing order so the control can be rendered using DrawToBitmap
        /// </summary>
        public void ReverseDrawingOrderForPreview()
        {
            //labels
            label2.SendToBack();
            tbMetric.Multiline = true;
            tbImperial.Multiline = true;

            //silder
            sliderTime.MakeDrawToBitmapCompliant();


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

            IDspConfigDocument dspConfig = (IDspConfigDocument)Document;

            // Handlers are attached after InitializeComponent, so the designer's initial values
            // are not written to the preset.
            btnBypass.Click -= OnDelayChanged;
            btnBypass.Click += OnDelayChanged;

            sliderTime.ValueChanged -= OnSliderTimeChanged;
            sliderTime.ValueChanged += OnSliderTimeChanged;
            tbMetric.ValueChanged   -= OnTextMetricChanged;
            tbMetric.ValueChanged   += OnTextMetricChanged;
            tbImperial.ValueChanged -= OnTextImperialChanged;
            tbImperial.ValueChanged += OnTextImperialChanged;

            // These limits replace the designer values. The distance limits come from the same 0
            // to 120 ms with the same second argument, so all three editors cover one range.
            sliderTime.MaxValue     =  120;
            sliderTime.MinValue     =  0;
                                                         
            tbMetric.MaxValue       =  PresetObjDspDelay.ConvertMillisecsToMetres(120, 25);
            tbMetric.MinValue       =  PresetObjDspDelay.ConvertMillisecsToMetres(0, 25);
                                                         
            tbImperial.MaxValue     =  PresetObjDspDelay.ConvertMillisecsToFeet(120, 25);
            tbImperial.MinValue     =  PresetObjDspDelay.ConvertMillisecsToFeet(0, 25);
        }//OnInitialUpdate()


        /// <summary>
        /// When we are updated in the dialog editor we update the gui
        /// </summary>
        public override void OnUpdate()
        {
            base.OnUpdate();

            //update our gui
            var cfgDoc = (IDspConfigDocument)Document;
            GlobalObjNameString gObj = (GlobalObjNameString)cfgDoc.GlobalObjects.GetGlobalObject(_gObjIdName);

            ApplyUpdate(true, gObj);

            PresetObjDspDelay pObj = (PresetObjDspDelay)cfgDoc.LivePreset.GetPresetObject(_pObjIdDelay);
            ApplyUpdate(true, pObj);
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
        private void ApplyUpdate(bool forceUpdate, PresetObjDspDelay pObj)
        {
            if (pObj.PresetObjectNumber != _pObjIdDelay)
                return;

            DisableEventsFlag = true;

            btnBypass.ButtonLedState = pObj.Bypass;

            if (forceUpdate)
            {
                //update the gui
                sliderTime.Value = pObj.Delay;
                // Distances are derived from the slider's value after assignment rather than from
                // pObj.Delay. All three then show the same delay once the slider has applied its
                // own limits and rounding.
                tbMetric.Value = PresetObjDspDelay.ConvertMillisecsToMetres(sliderTime.Value, 25);
                tbImperial.Value = PresetObjDspDelay.ConvertMillisecsToFeet(sliderTime.Value, 25);
            }
            else
            {
                // While any of the three editors has focus, a change from elsewhere leaves all
                // three untouched so the user's entry is kept. The bypass LED is still updated.
                if (sliderTime.Focused == false && tbMetric.Focused == false && tbImperial.Focused == false)
                {
                    //update the gui
                    sliderTime.Value = pObj.Delay;
                    tbMetric.Value = PresetObjDspDelay.ConvertMillisecsToMetres(sliderTime.Value, 25);
                    tbImperial.Value = PresetObjDspDelay.ConvertMillisecsToFeet(sliderTime.Value, 25);
                }
            }

            DisableEventsFlag = false;
        }//ApplyUpdate()


        #endregion BaseEditControl overrides
        //-----------------------------------------------------


        //-----------------------------------------------------
        #region GUI events

        /// <summary>
        /// Called when the delay or the bypass led changes state
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnDelayChanged(object sender, EventArgs e)
        {
            if (DisableEventsFlag)
                return;

            // Only a bypass click toggles the LED. Calls from the three delay editors keep the
            // bypass state.
            if (sender == btnBypass)
                btnBypass.ButtonLedState = !btnBypass.ButtonLedState;

            //update the config object
            IDspConfigDocument dspConfig = (IDspConfigDocument)Document;
            PresetObjDspDelay pObj = (PresetObjDspDelay)dspConfig.LivePreset.GetPresetObject(_pObjIdDelay);
            // The stored delay is always read from the slider, which the metric and imperial
            // handlers set first. The slider is therefore the single source of the stored value.
            pObj.Delay = sliderTime.Value;
            pObj.Bypass = btnBypass.ButtonLedState;
            dspConfig.IsModified = true;
            DoNotifyPresetObjectChange(ConfigObserverEx.NotifySource.User, pObj);

            //transmit to the device
            TransmitPresetObject(pObj, true);
        }//OnDelayChanged()


        
        private void OnSliderTimeChanged(object sender, AlriVex.Controls.ValueChangedEventArgs e)
        {
            if (DisableEventsFlag)
                return;

            //avoid re-entrancy
            if (_blockKnobs)
                return;
            // Set before the other editors are written, because each of those writes raises
            // ValueChanged.
            _blockKnobs = true;

            double msTime = sliderTime.Value;
            double msDistM = PresetObjDspDelay.ConvertMillisecsToMetres(msTime, 25);
            double msDistF = PresetObjDspDelay.ConvertMillisecsToFeet(msTime, 25);
            tbMetric.Value = msDistM;
            tbImperial.Value = msDistF;

            // Cleared before OnDelayChanged, which touches no editor, so the next user change is
            // handled normally.
            _blockKnobs = false;

            //process the values
            OnDelayChanged(sliderTime, new EventArgs());
        }//OnSliderTimeChanged


        private void OnTextMetricChanged(object sender, EventArgs e)
        {
            if (DisableEventsFlag)
                return;

            //avoid re-entrancy
            if (_blockKnobs)
                return;
            _blockKnobs = true;

            double msTime = PresetObjDspDelay.ConvertMetresToMillisecs(tbMetric.Value, 25);
            double msDistF = PresetObjDspDelay.ConvertMillisecsToFeet(msTime, 25);
            // What gets stored is whatever sliderTime.Value holds after this assignment. The feet
            // value is derived from msTime itself.
            sliderTime.Value = msTime;
            tbImperial.Value = msDistF;

            _blockKnobs = false;

            //process the values
            OnDelayChanged(tbMetric, new EventArgs());
        }//OnTextMetricChanged

        private void OnTextImperialChanged(object sender, EventArgs e)
        {
            if (DisableEventsFlag)
                return;

            //avoid re-entrancy
            if (_blockKnobs)
                return;
            _blockKnobs = true;

            // This mirrors the metric path: feet are converted to milliseconds, which then drive
            // the slider and the metric box.
            double msTime = PresetObjDspDelay.ConvertFeetToMillisecs(tbImperial.Value, 25);
            double msDistM = PresetObjDspDelay.ConvertMillisecsToMetres(msTime, 25);
            sliderTime.Value = msTime;
            tbMetric.Value = msDistM;

            _blockKnobs = false;

            //process the values
            OnDelayChanged(tbImperial, new EventArgs());
        }//OnTextImperialChanged


        #endregion GUI events
        //-----------------------------------------------------

        //-----------------------------------------------------
        #region ConfigObserver handlers

        /// <summary>
        /// When the config observer detects a global object change, we get notified, we are not the source of the change
        /// </summary>
        /// <param name="gObj"></param>
        protected override void OnConfigObserverGlobalObjectChanged(ConfigObserverEx.NotifySource src, BaseGlobalObject gObj, object notificationSrcObject)
        {
            base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);

            // Changes this control made itself are skipped, so an edit is not echoed back into the
            // editors.
            if (notificationSrcObject == this)
                return;

            if (gObj.GlobalObjectNumber == _gObjIdName)
                ApplyUpdate(false, gObj as GlobalObjNameString);
        }//OnConfigObserverGlobalObjectChanged()


        /// <summary>
        /// When the config observer detects a preset object change, we get notified, we are not the source of the change
        /// </summary>
        /// <param name="pObj"></param>
        protected override void OnConfigObserverPresetObjectChanged(ConfigObserverEx.NotifySource src, BasePresetObject pObj, object notificationSrcObject)
        {
            base.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);

            if (notificationSrcObject == this)
                return;

            if (pObj.PresetObjectNumber == _pObjIdDelay)
            {
                // The object with this number is taken to be a PresetObjDspDelay. A non-forced
                // update keeps values the user is editing.
                ApplyUpdate(false, pObj as PresetObjDspDelay);
            }
        }//OnConfigObserverPresetObjectChanged()


        #endregion ConfigObserver handlers
        //-----------------------------------------------------
    }//OutputDelayControl()
}//namespace SolteTo.Gui.Controls
