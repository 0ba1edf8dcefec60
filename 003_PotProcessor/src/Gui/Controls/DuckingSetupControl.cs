/*
 * Keeps the ducking page in step with global objects in the configuration document: one row per
 * zone for eight zones, each with a zone name and two ducking toggles, plus five sliders for the
 * shared ducker threshold, depths and hold times. OnInitialUpdate must run first, because it
 * builds the per-zone control lists and attaches the handlers. After that, OnUpdate and the
 * observer callback push document values into the controls through ApplyUpdate overloads, each
 * chosen by the global object's type and number. User edits travel the other way: a handler writes
 * the control state into the global object, marks the document modified, notifies other views and
 * transmits the object. DisableEventsFlag is set around every ApplyUpdate write, so handlers
 * ignore changes the document itself caused.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlriVex.Controls;
using PotProcessor.Device.Config;
using PotProcessor.Device.GlobalObj;
using PotProcessor.Gui.Sync;
using SolteTo.Device.GlobalObj;
using SolteTo.Gui.Observer;

namespace PotProcessor.Gui.Controls
{
    public partial class DuckingSetupControl : BaseCommsControl
    {
        /// <summary>
        /// Each list is indexed by zone number minus one. Index i matches Tag i+1, duck-flag object
        /// 24+i and name object 16+i. OnDuckFlagsChanged reads both button lists at the same index,
        /// so the three lists must keep the same zone order.
        /// </summary>
        private List<ButtonControl> duckBgmButtons;
        private List<ButtonControl> duckPagingButtons;
        private List<Label> zoneNameLabels;
        
        public DuckingSetupControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Until this runs the lists are null, so any ApplyUpdate call made before it would fail
        /// when it indexes them.
        /// </summary>
        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();
            PotProcessorCfgDoc doc = (PotProcessorCfgDoc)Document;

            // save references
            duckBgmButtons = new List<ButtonControl>();
            duckBgmButtons.Add(btnBgmDuck1);
            duckBgmButtons.Add(btnBgmDuck2);
            duckBgmButtons.Add(btnBgmDuck3);
            duckBgmButtons.Add(btnBgmDuck4);
            duckBgmButtons.Add(btnBgmDuck5);
            duckBgmButtons.Add(btnBgmDuck6);
            duckBgmButtons.Add(btnBgmDuck7);
            duckBgmButtons.Add(btnBgmDuck8);
            duckPagingButtons = new List<ButtonControl>();
            duckPagingButtons.Add(btnPagingDuck1);
            duckPagingButtons.Add(btnPagingDuck2);
            duckPagingButtons.Add(btnPagingDuck3);
            duckPagingButtons.Add(btnPagingDuck4);
            duckPagingButtons.Add(btnPagingDuck5);
            duckPagingButtons.Add(btnPagingDuck6);
            duckPagingButtons.Add(btnPagingDuck7);
            duckPagingButtons.Add(btnPagingDuck8);
            zoneNameLabels = new List<Label>();
            zoneNameLabels.Add(labelZone1);
            zoneNameLabels.Add(labelZone2);
            zoneNameLabels.Add(labelZone3);
            zoneNameLabels.Add(labelZone4);
            zoneNameLabels.Add(labelZone5);
            zoneNameLabels.Add(labelZone6);
            zoneNameLabels.Add(labelZone7);
            zoneNameLabels.Add(labelZone8);

            // wire up events
            for (int i = 0; i < 8; i++)
            {
                // Both buttons in a row share one handler. The handler finds the row from the
                // button's Tag, so every button's Tag must hold its zone number 1 to 8.
                duckBgmButtons[i].Click += new EventHandler(OnDuckFlagsChanged);
                duckPagingButtons[i].Click += new EventHandler(OnDuckFlagsChanged);
            }

            // These ranges replace the designer's -12 to 12. Each default Value is set before its
            // ValueChanged handler is attached, so the defaults are never written to the document
            // or sent to the device.
            sliderBgmDuckThres.MaxValue = 0;
            sliderBgmDuckThres.MinValue = -50;
            sliderBgmDuckThres.Value = -30;
            sliderBgmDuckThres.ValueChanged += new ValueChangedHandler(OnBgmDuckerThresChanged);

            // Depth sliders run from -100 to 0 in dB. Hold sliders, set further down, run from 0
            // to 20 seconds.
            sliderBgmDuckDepth.MaxValue = 0;
            sliderBgmDuckDepth.MinValue = -100;
            sliderBgmDuckDepth.Value = -50;
            sliderBgmDuckDepth.ValueChanged += new ValueChangedHandler(OnBgmDuckerDepthChanged);

            sliderBgmDuckHold.MaxValue = 20;
            sliderBgmDuckHold.MinValue = 0;
            sliderBgmDuckHold.Value = 3;
            sliderBgmDuckHold.ValueChanged += new ValueChangedHandler(OnBgmDuckerHoldTimeChanged);

            sliderPagingDuckDepth.MaxValue = 0;
            sliderPagingDuckDepth.MinValue = -100;
            sliderPagingDuckDepth.Value = -50;
            sliderPagingDuckDepth.ValueChanged += new ValueChangedHandler(OnPagingDuckerDepthChanged);


            sliderPagingDuckHold.MaxValue = 20;
            sliderPagingDuckHold.MinValue = 0;
            sliderPagingDuckHold.Value = 3;
            sliderPagingDuckHold.ValueChanged += new ValueChangedHandler(OnPagingDuckerHoldTimeChanged);
        }

        /// <summary>
        /// Each call resolves at compile time to the overload that matches the property's declared
        /// type. forceUpdate is true here, so sliders are overwritten even when their editor has
        /// focus.
        /// </summary>
        public override void OnUpdate()
        {
            base.OnUpdate();

            PotProcessorCfgDoc doc = (PotProcessorCfgDoc)Document;
            ApplyUpdate(true, doc.GlobalObjects.GObjDuckFlagsZ1);
            ApplyUpdate(true, doc.GlobalObjects.GObjDuckFlagsZ2);
            ApplyUpdate(true, doc.GlobalObjects.GObjDuckFlagsZ3);
            ApplyUpdate(true, doc.GlobalObjects.GObjDuckFlagsZ4);
            ApplyUpdate(true, doc.GlobalObjects.GObjDuckFlagsZ5);
            ApplyUpdate(true, doc.GlobalObjects.GObjDuckFlagsZ6);
            ApplyUpdate(true, doc.GlobalObjects.GObjDuckFlagsZ7);
            ApplyUpdate(true, doc.GlobalObjects.GObjDuckFlagsZ8);
            ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ1);
            ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ2);
            ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ3);
            ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ4);
            ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ5);
            ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ6);
            ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ7);
            ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ8);
            ApplyUpdate(true, doc.GlobalObjects.GObjBgmDuckThreshold);
            ApplyUpdate(true, doc.GlobalObjects.GObjBgmDuckDepth);
            ApplyUpdate(true, doc.GlobalObjects.GObjBgmDuckHoldTime);
            ApplyUpdate(true, doc.GlobalObjects.GObjPagingDuckDepth);
            ApplyUpdate(true, doc.GlobalObjects.GObjPagingDuckHoldTime);
        }



        #region Apply Document Update to UI

        /// <summary>
        /// Maps duck-flag objects 24 to 31 onto rows 0 to 7. For example, object 27 gives index 3
        /// and sets the LEDs of btnBgmDuck4 and btnPagingDuck4. Numbers outside the range return
        /// before the flag is touched.
        /// </summary>
        private void ApplyUpdate(bool forceUpdate, GlobalObjDuckFlags gObj)
        {
            // sanity check - event handler on various Button sets
            if (gObj.GlobalObjectNumber < 24 || gObj.GlobalObjectNumber > 31)
            {
                return;
            }
            DisableEventsFlag = true;

            // Only reached when the number is between 24 and 31, so the index always falls within
            // the eight-entry lists.
            int index = gObj.GlobalObjectNumber - 24;
            duckBgmButtons[index].ButtonLedState = gObj.BgmDuckerEnabled;
            duckPagingButtons[index].ButtonLedState = gObj.PagingDuckerEnabled;

            DisableEventsFlag = false;
        }

        /// <summary>
        /// Object 33 drives the BGM depth slider and 35 the paging depth slider. Other numbers
        /// change nothing. When forceUpdate is false, a slider whose editor has focus is skipped,
        /// so an incoming change does not overwrite a value the user is typing.
        /// </summary>
        private void ApplyUpdate(bool forceUpdate, GlobalObjLevelValue gObj)
        {
            DisableEventsFlag = true;
            switch (gObj.GlobalObjectNumber)
            {
                case 33:
                    if (forceUpdate || !sliderBgmDuckDepth.EditorHasFocus)
                    {
                        sliderBgmDuckDepth.Value = gObj.Level;
                    }
                    break;
                case 35:
                    if (forceUpdate || !sliderPagingDuckDepth.EditorHasFocus)
                    {
                        sliderPagingDuckDepth.Value = gObj.Level;
                    }
                    break;
            }
            DisableEventsFlag = false;
        }

        /// <summary>
        /// Only object 32, the BGM ducking threshold, is handled. It uses the same focus rule as
        /// the other slider updates.
        /// </summary>
        private void ApplyUpdate(bool forceUpdate, GlobalObjMonLevelValue gObj)
        {
            DisableEventsFlag = true;
            switch (gObj.GlobalObjectNumber)
            {
                case 32:
                    if (forceUpdate || !sliderBgmDuckThres.EditorHasFocus)
                    {
                        sliderBgmDuckThres.Value = gObj.Level;
                    }
                    break;
            }
            DisableEventsFlag = false;
        }

        /// <summary>
        /// Object 34 sets the BGM hold slider and 36 the paging hold slider, both from Time in
        /// seconds.
        /// </summary>
        private void ApplyUpdate(bool forceUpdate, GlobalObjDuckHoldTime gObj)
        {
            DisableEventsFlag = true;
            switch (gObj.GlobalObjectNumber)
            {
                case 34:
                    if (forceUpdate || !sliderBgmDuckHold.EditorHasFocus)
                    {
                        sliderBgmDuckHold.Value = gObj.Time;
                    }
                    break;
                case 36:
                    if (forceUpdate || !sliderPagingDuckHold.EditorHasFocus)
                    {
                        sliderPagingDuckHold.Value = gObj.Time;
                    }
                    break;
            }
            DisableEventsFlag = false;
        }

        /// <summary>
        /// Name objects 16 to 23 fill zone labels 1 to 8. For example, object 18 gives index 2 and
        /// sets the text of labelZone3.
        /// </summary>
        private void ApplyUpdate(bool forceUpdate, GlobalObjNameString gObj)
        {
            // sanity check - event handler on various Label sets
            if (gObj.GlobalObjectNumber < 16 || gObj.GlobalObjectNumber > 23)
            {
                return;
            }
            DisableEventsFlag = true;

            int index = gObj.GlobalObjectNumber - 16;
            zoneNameLabels[index].Text = gObj.NameString;

            DisableEventsFlag = false;
        }

        #endregion



        #region Event Handlers

        /// <summary>
        /// Handles a click on either button in a zone row and writes the whole row back to the
        /// document.
        /// </summary>
        private void OnDuckFlagsChanged(object sender, EventArgs e)
        {
            if (DisableEventsFlag)
            {
                return;
            }

            // The text button toggle states must be handled manually
            if (sender is ButtonControl)
            {
                ButtonControl ctl = sender as ButtonControl;
                ctl.ButtonLedState = !ctl.ButtonLedState;
            }

            // determine which flag was changed
            int index = Convert.ToInt32((sender as Control).Tag) - 1;
            // Example: a click on btnPagingDuck3 has Tag "3", which gives index 2 and object
            // number 26, the same mapping ApplyUpdate uses in reverse.
            ushort gObjNum = (ushort)(24 + index);

            PotProcessorCfgDoc doc = (PotProcessorCfgDoc)Document;
            // The cast assumes the object stored at numbers 24 to 31 is a GlobalObjDuckFlags.
            GlobalObjDuckFlags gObj = (GlobalObjDuckFlags)doc.GlobalObjects.GetGlobalObject(gObjNum);

            // set state
            gObj.BgmDuckerEnabled = duckBgmButtons[index].ButtonLedState;
            // Both flags are copied from the row's current LED states, not only the clicked one,
            // so the object always matches the whole row.
            gObj.PagingDuckerEnabled = duckPagingButtons[index].ButtonLedState;

            // mark the document as modified and notify all other document views
            doc.IsModified = true;
            // This runs after the document is modified and before transmission. The observer
            // callback at the end of this class ignores notifications whose source object is this
            // control.
            DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, gObj);

            // send update to the device
            TransmitGlobalObject(gObj, true);
        }

        /// <summary>
        /// Copies the threshold slider's current value into object 32, then follows the same
        /// modify, notify and transmit steps as the other handlers.
        /// </summary>
        private void OnBgmDuckerThresChanged(object sender, global::AlriVex.Controls.ValueChangedEventArgs e)
        {
            if (DisableEventsFlag)
            {
                return;
            }
            PotProcessorCfgDoc doc = (PotProcessorCfgDoc)Document;
            GlobalObjMonLevelValue gObj = doc.GlobalObjects.GObjBgmDuckThreshold;
            // Reads the slider rather than the event arguments, so the value stored is whatever
            // the slider holds once its own range and rounding have been applied.
            var level = sliderBgmDuckThres.Value;
            gObj.Level = level;

            // mark the document as modified and notify all other document views
            doc.IsModified = true;
            DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, gObj);

            // send update to the device
            TransmitGlobalObject(gObj, true);
        }

        /// <summary>
        /// Writes the BGM depth to object 33, the same object ApplyUpdate reads into this slider.
        /// </summary>
        private void OnBgmDuckerDepthChanged(object sender, global::AlriVex.Controls.ValueChangedEventArgs e)
        {
            if (DisableEventsFlag)
            {
                return;
            }
            PotProcessorCfgDoc doc = (PotProcessorCfgDoc)Document;
            GlobalObjLevelValue gObj = doc.GlobalObjects.GObjBgmDuckDepth;
            var level = sliderBgmDuckDepth.Value;
            gObj.Level = level;

            // mark the document as modified and notify all other document views
            doc.IsModified = true;
            DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, gObj);

            // send update to the device
            TransmitGlobalObject(gObj, true);
        }

        /// <summary>
        /// Writes the BGM hold time in seconds to object 34.
        /// </summary>
        private void OnBgmDuckerHoldTimeChanged(object sender, global::AlriVex.Controls.ValueChangedEventArgs e)
        {
            if (DisableEventsFlag)
            {
                return;
            }
            PotProcessorCfgDoc doc = (PotProcessorCfgDoc)Document;
            GlobalObjDuckHoldTime gObj = doc.GlobalObjects.GObjBgmDuckHoldTime;
            var timeSec = sliderBgmDuckHold.Value;
            gObj.Time = timeSec;

            // mark the document as modified and notify all other document views
            doc.IsModified = true;
            DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, gObj);

            // send update to the device
            TransmitGlobalObject(gObj, true);
        }

        /// <summary>
        /// Writes the paging depth to object 35.
        /// </summary>
        private void OnPagingDuckerDepthChanged(object sender, global::AlriVex.Controls.ValueChangedEventArgs e)
        {
            if (DisableEventsFlag)
            {
                return;
            }
            PotProcessorCfgDoc doc = (PotProcessorCfgDoc)Document;
            GlobalObjLevelValue gObj = doc.GlobalObjects.GObjPagingDuckDepth;
            var level = sliderPagingDuckDepth.Value;
            gObj.Level = level;

            // mark the document as modified and notify all other document views
            doc.IsModified = true;
            DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, gObj);

            // send update to the device
            TransmitGlobalObject(gObj, true);
        }

        /// <summary>
        /// Writes the paging hold time in seconds to object 36.
        /// </summary>
        private void OnPagingDuckerHoldTimeChanged(object sender, global::AlriVex.Controls.ValueChangedEventArgs e)
        {
            if (DisableEventsFlag)
            {
                return;
            }
            PotProcessorCfgDoc doc = (PotProcessorCfgDoc)Document;
            GlobalObjDuckHoldTime gObj = doc.GlobalObjects.GObjPagingDuckHoldTime;
            var timeSec = sliderPagingDuckHold.Value;
            gObj.Time = timeSec;

            // mark the document as modified and notify all other document views
            doc.IsModified = true;
            DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, gObj);

            // send update to the device
            TransmitGlobalObject(gObj, true);
        }

        /// <summary>
        /// Routes changes made elsewhere to the matching ApplyUpdate overload by object number. The
        /// number ranges do not overlap, so at most one branch runs. forceUpdate is false, so a
        /// slider the user is editing keeps its text.
        /// </summary>
        protected override void OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src, BaseGlobalObject gObj, object notificationSrcObject)
        {
            base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);
            // Skips notifications whose source object is this control, so a change just made here
            // is not applied back to its own controls.
            if (notificationSrcObject == this)
            {
                return;
            }

            if (gObj.GlobalObjectNumber >= 24 && gObj.GlobalObjectNumber <= 31)
            {
                ApplyUpdate(false, gObj as GlobalObjDuckFlags);
            }
            if (gObj.GlobalObjectNumber >= 16 && gObj.GlobalObjectNumber <= 23)
            {
                ApplyUpdate(false, gObj as GlobalObjNameString);
            }
            if (gObj.GlobalObjectNumber == 32)
            {
                ApplyUpdate(false, gObj as GlobalObjMonLevelValue);
            }
            // Numbers 33 and 35 both use the level overload, which then picks the depth slider by
            // number.
            if (gObj.GlobalObjectNumber == 33 || gObj.GlobalObjectNumber == 35)
            {
                ApplyUpdate(false, gObj as GlobalObjLevelValue);
            }
            if (gObj.GlobalObjectNumber == 34 || gObj.GlobalObjectNumber == 36)
            {
                ApplyUpdate(false, gObj as GlobalObjDuckHoldTime);
            }

            // Fall through here and ignore all other global objects
        }
        #endregion

    }
}
