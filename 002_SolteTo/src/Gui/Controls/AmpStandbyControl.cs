/*
 * Binds the settings of the config document's standby global object to a panel of LED buttons and
 * a period slider, in both directions. OnUpdate and observer notifications copy the object into
 * the controls through ApplyUpdate, which raises DisableEventsFlag so those control writes are not
 * taken as user edits. User clicks and slider moves go through OnStandbySettingsChanged, which
 * reads every control back into the object, marks the document modified, notifies observers and
 * transmits the object to the device.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using SolteTo.Device.Config;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.Net;
using SolteTo.Gui.Observer;
using AlriVex.Controls;


namespace SolteTo.Gui.Controls
{
    public partial class AmpStandbyControl : BaseCommsControl
    {
        public AmpStandbyControl()
        {
            InitializeComponent();
        }

        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();

            SolteToCfgDoc cfgDoc = (SolteToCfgDoc)Document;

            // These replace the designer's 0 to 120 range and value of 120; they run before any
            // handler is attached, so setting them writes nothing back to the document.
            sliderPeriod.MaxValue = 240;
            sliderPeriod.MinValue = 1;
            sliderPeriod.Value = 60;
            btnEnabled.Click += new EventHandler(OnStandbySettingsChanged);
            btnPolNo.Click += new EventHandler(OnStandbySettingsChanged);
            btnPolNc.Click += new EventHandler(OnStandbySettingsChanged);
            btnPolNo.Click += new EventHandler(OnStandbySettingsChanged);
            btnModeSensor.Click += new EventHandler(OnStandbySettingsChanged);
            btnModeInstant.Click += new EventHandler(OnStandbySettingsChanged);
            sliderPeriod.ValueChanged += OnSliderPeriodChanged;
        }

        public override void OnUpdate()
        {
            base.OnUpdate();

            SolteToCfgDoc cfgDoc = (SolteToCfgDoc)Document;
            ApplyUpdate(true, cfgDoc.GlobalObjects.GObjStandbySetup);
        }

        private void ApplyUpdate(bool forceUpdate, GlobalObjStandbySetup gObj)
        {
            // Only the global object numbered 14 is applied; any other object leaves the controls
            // untouched.
            if (gObj.GlobalObjectNumber != 14)
                return;

            // While set, OnStandbySettingsChanged returns at once, so the control writes below
            // cannot turn into a write and transmit of the same object.
            DisableEventsFlag = true;

            btnEnabled.ButtonLedState = gObj.Enabled;
            btnModeInstant.ButtonLedState = gObj.IsInstantMode;
            btnModeSensor.ButtonLedState = !gObj.IsInstantMode;
            btnPolNc.ButtonLedState = gObj.IsNcPolarity;
            btnPolNo.ButtonLedState = !gObj.IsNcPolarity;
            // A forced update from OnUpdate always sets the period; an observer update skips it
            // while the slider's editor has focus, so a value being typed is not replaced.
            if (forceUpdate || !sliderPeriod.EditorHasFocus)
                sliderPeriod.Value = gObj.Timeout;

            // The period only applies in sensor mode, so instant mode hides both the slider and
            // its label.
            if (gObj.IsInstantMode)
            {
                sliderPeriod.Visible = false;
                labelPeriod.Visible = false;
            }
            else
            {
                sliderPeriod.Visible = true;
                labelPeriod.Visible = true;
            }

            DisableEventsFlag = false;
        }

        private void OnStandbySettingsChanged(object sender, EventArgs e)
        {
            if (DisableEventsFlag)
                return;

            // The enable button toggles; each polarity and mode pair acts as a radio group, where
            // clicking the button already lit leaves both LEDs as they are but still falls through
            // to rewrite and resend the object.
            if (sender == btnEnabled)
                btnEnabled.ButtonLedState = !btnEnabled.ButtonLedState;
            else if (sender == btnPolNo)
            {
                if (!btnPolNo.ButtonLedState)
                {
                    btnPolNc.ButtonLedState = false;
                    btnPolNo.ButtonLedState = true;
                }
            }
            else if (sender == btnPolNc)
            {
                if (!btnPolNc.ButtonLedState)
                {
                    btnPolNo.ButtonLedState = false;
                    btnPolNc.ButtonLedState = true;
                }
            }
            else if (sender == btnModeInstant)
            {
                if (!btnModeInstant.ButtonLedState)
                {
                    btnModeSensor.ButtonLedState = false;
                    btnModeInstant.ButtonLedState = true;
                }
            }
            else if (sender == btnModeSensor)
            {
                if (!btnModeSensor.ButtonLedState)
                {
                    btnModeInstant.ButtonLedState = false;
                    btnModeSensor.ButtonLedState = true;
                }
            }

            SolteToCfgDoc cfgDoc = (SolteToCfgDoc)Document;
            GlobalObjStandbySetup gObj = cfgDoc.GlobalObjects.GObjStandbySetup;

            gObj.Enabled = btnEnabled.ButtonLedState;
            gObj.IsInstantMode = btnModeInstant.ButtonLedState;
            gObj.IsNcPolarity = btnPolNc.ButtonLedState;
            // Convert.ToUInt32 rounds the slider's double to the nearest whole number, halves
            // going to the even one, so 60.5 becomes 60 and 61.5 becomes 62.
            gObj.Timeout = Convert.ToUInt32(sliderPeriod.Value);

            cfgDoc.IsModified = true;

            // Tell the whole world
            DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, gObj);

            // Transmit to device
            TransmitGlobalObject(gObj, true);
        }


        private void OnSliderPeriodChanged(object sender, ValueChangedEventArgs e)
        {
            // Passing this as the sender matches none of the button branches, so only the
            // read-back of every control into the object and its transmit take place.
            OnStandbySettingsChanged(this, new EventArgs());
        }

        protected override void OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src, Device.GlobalObj.BaseGlobalObject gObj, object notificationSrcObject)
        {
            base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);

            // Notifications whose source object is this control are skipped, so its own edits are
            // not applied back onto it.
            if (notificationSrcObject == this)
                return;

            if (gObj.GlobalObjectNumber == 14)
                ApplyUpdate(false, gObj as GlobalObjStandbySetup);
        }
    }
}
