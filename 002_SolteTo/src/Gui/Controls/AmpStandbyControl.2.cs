/*
 * Binds the amplifier standby settings held in the configuration document to this panel's
 * controls. On first load the period slider is limited to 1–240 and every button and the slider
 * are wired to one save handler. On each click or slider change, the handler copies all four
 * values back into the document, marks it modified, notifies observers and transmits the object.
 * Updates from the document or from other views are written back into the controls with events
 * suppressed, so that loading values does not trigger another save.
 */
using System;
using System.Windows.Forms;
using AlriVex.Controls;
using SolteTo.Device.Config;
using SolteTo.Device.GlobalObj;
using SolteTo.Gui.Observer;

namespace SolteTo.Gui.Controls
{
    public partial class AmpStandbyControl : BaseCommsControl
    {
        #region Constructors

        public AmpStandbyControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods
        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();
            SolteToCfgDoc currDoc = (SolteToCfgDoc)Document;

            // These limits replace the 0–120 range set at design time, so the period saved by the
            // handler always falls between 1 and 240.
            m_btnSensorPeriod.MaxValue = 240;
            m_btnSensorPeriod.MinValue = 1;
            m_btnSensorPeriod.Value = 60;

            m_btnEnabled.Click += OnCheckBoxClick;
            m_btnPolNo.Click += OnCheckBoxClick;
            m_btnPolNc.Click += OnCheckBoxClick;
            m_btnPolNo.Click += OnCheckBoxClick;
            m_btnModeSensor.Click += OnCheckBoxClick;
            m_btnModeInstant.Click += OnCheckBoxClick;
            m_btnSensorPeriod.ValueChanged += OnNumericUpDown1ValueChanged;
        }

        public override void OnUpdate()
        {
            base.OnUpdate();
            SolteToCfgDoc currDoc = (SolteToCfgDoc) Document;
            
            InitialiseGlobalObject(true, currDoc.GlobalObjects.GObjStandbySetup);
        }

        /// <summary>
        /// Only a standby object numbered 14 is shown; any other is ignored. With updateAll false,
        /// a period the user is still typing in the slider's editor is not overwritten.
        /// </summary>
        private void InitialiseGlobalObject(bool updateAll, GlobalObjStandbySetup gOb)
        {
            if (gOb.GlobalObjectNumber != 14) return;

            // Setting the slider value below can raise ValueChanged, which reaches
            // OnCheckBoxClick. The flag makes that call return early instead of saving the values
            // that are being loaded.
            DisableEventsFlag = true;

            m_btnEnabled.ButtonLedState = gOb.Enabled;
            m_btnModeInstant.ButtonLedState = gOb.IsInstantMode;
            m_btnModeSensor.ButtonLedState = !gOb.IsInstantMode;
            m_btnPolNc.ButtonLedState = gOb.IsNcPolarity;
            m_btnPolNo.ButtonLedState = !gOb.IsNcPolarity;

            if (updateAll || !m_btnSensorPeriod.EditorHasFocus)
                m_btnSensorPeriod.Value = gOb.Timeout;

            // The period applies only in sensor mode, so instant mode hides both the slider and
            // its label.
            if (gOb.IsInstantMode)
            {
                m_btnSensorPeriod.Visible = false;
                m_lblPeriod.Visible = false;
            }
            else
            {
                m_btnSensorPeriod.Visible = true;
                m_lblPeriod.Visible = true;
            }
            DisableEventsFlag = false;
        }

        /// <summary>
        /// The Enabled button toggles. The polarity and mode buttons work as radio pairs: clicking
        /// a lit button changes nothing, and clicking an unlit one lights it and clears its
        /// partner. After that, the full object is rebuilt from the controls' current state.
        /// </summary>
        private void OnCheckBoxClick(object sender, EventArgs e)
        {
            if (DisableEventsFlag) return;

            if (sender == m_btnEnabled)
                m_btnEnabled.ButtonLedState = !m_btnEnabled.ButtonLedState;
            if (sender == m_btnPolNo)
            {
                if (!m_btnPolNo.ButtonLedState)
                {
                    m_btnPolNc.ButtonLedState = false;
                    m_btnPolNo.ButtonLedState = true;
                }
            }
            if (sender == m_btnPolNc)
            {
                if (!m_btnPolNc.ButtonLedState)
                {
                    m_btnPolNo.ButtonLedState = false;
                    m_btnPolNc.ButtonLedState = true;
                }
            }
            if (sender == m_btnModeInstant)
            {
                if (!m_btnModeInstant.ButtonLedState)
                {
                    m_btnModeSensor.ButtonLedState = false;
                    m_btnModeInstant.ButtonLedState = true;
                }
            }
            if (sender == m_btnModeSensor)
            {
                if (!m_btnModeSensor.ButtonLedState)
                {
                    m_btnModeInstant.ButtonLedState = false;
                    m_btnModeSensor.ButtonLedState = true;
                }
            }
            // Save motion trigger settings into document
            SolteToCfgDoc currDoc = (SolteToCfgDoc) Document;
            GlobalObjStandbySetup standby = currDoc.GlobalObjects.GObjStandbySetup;

            standby.Enabled = m_btnEnabled.ButtonLedState;
            standby.IsInstantMode = m_btnModeInstant.ButtonLedState;
            standby.IsNcPolarity = m_btnPolNc.ButtonLedState;
            // Convert.ToUInt32 rounds a fractional slider value to the nearest whole number.
            standby.Timeout = Convert.ToUInt32(m_btnSensorPeriod.Value);
            currDoc.IsModified = true;
            // Notify other gui's of change in data
            DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, standby);
            TransmitGlobalObject(standby, true);
        }

        private void OnNumericUpDown1ValueChanged(object sender, ValueChangedEventArgs e)
        {
            // Passing this as the sender matches none of the button branches, so only the save and
            // notify steps run.
            OnCheckBoxClick(this, new EventArgs());
        }

        protected override void OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src, BaseGlobalObject gObj, object notificationSrcObject)
        {
            base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);
            // Notifications that came from this control are skipped so that its own edits are not
            // loaded back into it.
            if (notificationSrcObject == this) return;
            if (gObj.GlobalObjectNumber == 14)
                InitialiseGlobalObject(false, gObj as GlobalObjStandbySetup);
        }
        #endregion
    }
}
