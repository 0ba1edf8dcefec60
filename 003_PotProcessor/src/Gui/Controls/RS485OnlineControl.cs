/*
 * Shows which RS485 devices are online, as LEDs for 16 control panels and 8 call stations, and
 * marks the station that is paging. The constructor puts the designer LEDs and labels into ordered
 * lists. Later code uses the list positions to map status bits and paging numbers onto LEDs.
 * OnInitialUpdate must run before OnUpdate, OnClose or the online-changed handler, because it sets
 * _mc and subscribes to the main control's event. OnUpdate reads the three device bitmasks and
 * writes the station names from the configuration document. Device status changes and signal
 * monitor packets then keep the LEDs current until OnClose unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using AlriVex.Controls;
using PotProcessor.Gui.Sync;
using PotProcessor.Device.Net;
using SolteTo.Framework;
using PotProcessor.Gui.Localisation;
using PotProcessor.Gui.Windows;
using PotProcessor.Device.GlobalObj;
using SolteTo.AppTasks;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.Net;
using SolteTo.Gui.Observer;

namespace PotProcessor.Gui.Controls
{
    public partial class RS485OnlineControl : BaseCommsControl
    {
        /// <summary>
        /// Holds 24 LEDs in fixed order: indexes 0-15 are control panels 1-16 and indexes 16-23 are
        /// call stations 1-8. The bitmask loops and the paging code both index by these positions.
        /// </summary>
        List<LedControl> _leds;
        List<Label> _cpLabels;
        List<Label> _csLabels;
        MainControl _mc;
        /// <summary>
        /// Paging value from the last packet that changed the LEDs, where 0 means no station is
        /// paging. Colours are repainted only when a new packet carries a different value.
        /// </summary>
        int _lastActiveStation = 0;
        /// <summary>
        /// Last device status acted on, so repeated notifications of the same status do nothing.
        /// </summary>
        DeviceStatus _knownStatus;

        public RS485OnlineControl()
        {
            // Must run first, because it creates the designer fields that the lists below collect.
            InitializeComponent();

            // Indexes into the leds list must be kept in synch with the device code
            _leds = new List<LedControl>();
            // Panel LEDs go in first, 1 to 16, so each bit of the panel masks lands on the
            // matching LED.
            _leds.Add(ledCp1);
            _leds.Add(ledCp2);
            _leds.Add(ledCp3);
            _leds.Add(ledCp4); 
            _leds.Add(ledCp5);
            _leds.Add(ledCp6);
            _leds.Add(ledCp7);
            _leds.Add(ledCp8);
            _leds.Add(ledCp9);
            _leds.Add(ledCp10);
            _leds.Add(ledCp11);
            _leds.Add(ledCp12);
            _leds.Add(ledCp13);
            _leds.Add(ledCp14);
            _leds.Add(ledCp15);
            _leds.Add(ledCp16);           
            _leds.Add(ledCs1);
            _leds.Add(ledCs2);
            _leds.Add(ledCs3);
            _leds.Add(ledCs4);
            _leds.Add(ledCs5);
            _leds.Add(ledCs6);
            _leds.Add(ledCs7);
            _leds.Add(ledCs8); 

            // Position in this list sets the network ID each panel label shows in OnInitialUpdate.
            _cpLabels = new List<Label>();
            _cpLabels.Add(labelCp1);
            _cpLabels.Add(labelCp2);
            _cpLabels.Add(labelCp3);
            _cpLabels.Add(labelCp4);
            _cpLabels.Add(labelCp5);
            _cpLabels.Add(labelCp6);
            _cpLabels.Add(labelCp7);
            _cpLabels.Add(labelCp8);
            _cpLabels.Add(labelCp9);
            _cpLabels.Add(labelCp10);
            _cpLabels.Add(labelCp11);
            _cpLabels.Add(labelCp12);
            _cpLabels.Add(labelCp13);
            _cpLabels.Add(labelCp14);
            _cpLabels.Add(labelCp15);
            _cpLabels.Add(labelCp16);

            _csLabels = new List<Label>();
            _csLabels.Add(labelCs1);
            _csLabels.Add(labelCs2);
            _csLabels.Add(labelCs3);
            _csLabels.Add(labelCs4);
            _csLabels.Add(labelCs5);
            _csLabels.Add(labelCs6);
            _csLabels.Add(labelCs7);
            _csLabels.Add(labelCs8);
            
        }

        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();

            // Casts the frame window to MainWindow. The control it returns supplies the RS485
            // states and the online-changed event.
            _mc = (ApplicationManager.FrameWindow as MainWindow).GetMainControl();
            _mc.RemoteRs485DeviceOnlineChanged += new EventHandler(OnRemoteRs485DeviceOnlineChanged);
            
            // Start with the network id of the first control panel 
            int nwId = 1;  

            foreach (var label in _cpLabels)
            {
                // Numbers the labels from 1 in list order: labelCp1 shows "<IdPanel> ID 1" and
                // labelCp16 shows "<IdPanel> ID 16".
                label.Text = string.Format("{0} ID {1}", Strings.IdPanel, nwId++);
            }
        }

        public override void OnUpdate()
        {
            base.OnUpdate();

            // Reads the current bitmasks at once rather than waiting for the next online-changed
            // event.
            OnRemoteRs485DeviceOnlineChanged(null, null);

            PotProcessor.Device.Config.PotProcessorCfgDoc doc = (PotProcessor.Device.Config.PotProcessorCfgDoc)Document;
            // Each name object picks its own label through its global object number in
            // ApplyUpdate.
            ApplyUpdate(true, doc.GlobalObjects.GObjNameCs1);
            ApplyUpdate(true, doc.GlobalObjects.GObjNameCs2);
            ApplyUpdate(true, doc.GlobalObjects.GObjNameCs3);
            ApplyUpdate(true, doc.GlobalObjects.GObjNameCs4);
            ApplyUpdate(true, doc.GlobalObjects.GObjNameCs5);
            ApplyUpdate(true, doc.GlobalObjects.GObjNameCs6);
            ApplyUpdate(true, doc.GlobalObjects.GObjNameCs7);
            ApplyUpdate(true, doc.GlobalObjects.GObjNameCs8);
            
        }

        private void ApplyUpdate(bool forceUpdate, GlobalObjNameString gObj)
        {
            // DisableEventsFlag stays set while label texts are written and is cleared at the end.
            DisableEventsFlag = true;

            // Any object that is not CS1 to CS8 matches no case and changes no label. For example,
            // GOBJ_NAME_CS3 named "Lobby" sets labelCs3 to "<IdStation> ID 3 [Lobby]".
            switch ((BaseGlobalObject.GlobalObjects)gObj.GlobalObjectNumber)
            {
                case BaseGlobalObject.GlobalObjects.GOBJ_NAME_CS1:
                    {
                        labelCs1.Text = string.Format("{0} ID {1} [{2}]", Strings.IdStation, 1, gObj.NameString);
                        break;
                    }
                case BaseGlobalObject.GlobalObjects.GOBJ_NAME_CS2:
                    {
                        labelCs2.Text = string.Format("{0} ID {1} [{2}]", Strings.IdStation, 2, gObj.NameString); 
                        break;
                    }
                case BaseGlobalObject.GlobalObjects.GOBJ_NAME_CS3:
                    {
                        labelCs3.Text = string.Format("{0} ID {1} [{2}]", Strings.IdStation, 3, gObj.NameString);
                        break;
                    }
                case BaseGlobalObject.GlobalObjects.GOBJ_NAME_CS4:
                    {
                        labelCs4.Text = string.Format("{0} ID {1} [{2}]", Strings.IdStation, 4, gObj.NameString);
                        break;
                    }
                case BaseGlobalObject.GlobalObjects.GOBJ_NAME_CS5:
                    {
                        labelCs5.Text = string.Format("{0} ID {1} [{2}]", Strings.IdStation, 5, gObj.NameString);
                        break;
                    }
                case BaseGlobalObject.GlobalObjects.GOBJ_NAME_CS6:
                    {
                        labelCs6.Text = string.Format("{0} ID {1} [{2}]", Strings.IdStation, 6, gObj.NameString);
                        break;
                    }
                case BaseGlobalObject.GlobalObjects.GOBJ_NAME_CS7:
                    {
                        labelCs7.Text = string.Format("{0} ID {1} [{2}]", Strings.IdStation, 7, gObj.NameString);
                        break;
                    }
                case BaseGlobalObject.GlobalObjects.GOBJ_NAME_CS8:
                    {
                        labelCs8.Text = string.Format("{0} ID {1} [{2}]", Strings.IdStation, 8, gObj.NameString);
                        break;
                    }
            }

            DisableEventsFlag = false;
        }


        public override void OnClose(CancelEventArgs e)
        {
            base.OnClose(e);

            // Detaches from the main control's event so it no longer drives this closed control's
            // LEDs.
            _mc.RemoteRs485DeviceOnlineChanged -= new EventHandler(OnRemoteRs485DeviceOnlineChanged);
            
        }

        void OnRemoteRs485DeviceOnlineChanged(object sender, EventArgs e)
        {
            // used to update the device online status LEDs
            byte cp1_8 = 0;
            byte cp9_16 = 0;
            byte cs = 0;

            // The arguments are filled in the order call stations, panels 9-16, panels 1-8.
            _mc.GetRs485DevStates(ref cs, ref cp9_16, ref cp1_8);

            // update control panel leds
            byte mask = 0x01;
            // Bit x of cp1_8 drives LED x, with the mask moving from 0x01 to 0x80. For example,
            // cp1_8 = 0x05 lights panels 1 and 3 and turns off the rest.
            for (int x = 0; x < 8; x++)
            {
                if ((mask & cp1_8) != 0)
                {
                    _leds[x].LedState = true;
                }
                else
                {
                    _leds[x].LedState = false;
                }

                mask <<= 1;
            }

            mask = 0x01;
            // The same walk over cp9_16, offset by 8, so bit 0 is panel 9 (index 8).
            for (int x = 0; x < 8; x++)
            {
                if ((mask & cp9_16) != 0)
                {
                    _leds[x + 8].LedState = true;
                }
                else
                {
                    _leds[x + 8].LedState = false;
                }

                mask <<= 1;
            }

            // update call sation leds
            mask = 0x01;
            // Call station bits go to indexes 16-23. For example, cs = 0x80 lights only station 8.
            for (int x = 0; x < 8; x++)
            {
                if ((mask & cs) != 0)
                {
                    _leds[x + 16].LedState = true;
                }
                else
                {
                    _leds[x + 16].LedState = false;
                }

                mask <<= 1;
            }
        }

        /// <summary>
        /// Sets the station LEDs back to green first, so a red paging mark is not kept, and then
        /// switches all 24 off.
        /// </summary>
        private void TurnAllLedsOff()
        {
            // Active call station leds
            for (int i = 16; i < 24; i++)
            {
                _leds[i].Led = LedControl.LedType.Green;
            }

            foreach (LedControl led in _leds)
            {
                led.LedState = false;
            }
        }

        protected override void OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src, BaseGlobalObject gObj, object notificationSrcObject)
        {
            base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);

            // Changes this control made itself are ignored, so it does not redraw what it just
            // wrote.
            if (notificationSrcObject == this)
            {
                // Event originates from this dialog.  
                // No need to respond unless there are other parts effected.
                return;
            }

            // Only name-string objects affect this control. ApplyUpdate keeps those for CS1 to
            // CS8.
            if (gObj is GlobalObjNameString)
            {
                ApplyUpdate(false, gObj as GlobalObjNameString);
                return;
            }

        }

        protected override void OnDeviceStatusChanged(DeviceStatus status)
        {
            // The status may arrive off the UI thread. Invoke re-enters this method on the
            // control's thread before any LED is touched.
            if (InvokeRequired)
            {
                Invoke(new OnDeviceStatusChangedDelegate(OnDeviceStatusChanged), status);
            }
            else
            {
                base.OnDeviceStatusChanged(status);

                if (status == _knownStatus)
                {
                    return;     // no change
                }

                _knownStatus = status;

                // Any status other than Online blanks every LED. Coming back Online re-reads the
                // bitmasks rather than waiting for an event.
                if (status != DeviceStatus.Online)
                {
                    TurnAllLedsOff();
                }
                else
                {
                    OnRemoteRs485DeviceOnlineChanged(null, null);
                }
            }
        }


        protected override void OnSigMonPacketReceived(NetPacketSmon packet)
        {
            base.OnSigMonPacketReceived(packet);

            // While locked out or while a modal worker is active, the LEDs stay off and the packet
            // is not parsed.
            if (_isLockedOut || ConfigObserver.ModalWorkerControlActive)
            {
                TurnAllLedsOff();
                return;
            }

            // parse the packet
            int paging = 0;

            // Scans paging table entries 1 to 8 and keeps the first nonzero value as the paging
            // station number. Later entries are ignored.
            for (int i = 1; i <= 8; i++)    // 8 stations in this control
            {
                if (packet.GetZonePagingTableEntry(i) != 0)
                {
                    paging = packet.GetZonePagingTableEntry(i);
                    break;
                }
            }

            // Repaints only when the paging station differs from the last one. All station LEDs go
            // green before the new one, if any, turns red.
            if (paging != _lastActiveStation)
            {
                // Active call station leds
                for (int i = 16; i < 24; i++)
                {
                    _leds[i].Led = LedControl.LedType.Green;
                }

                if (paging > 0)
                {
                    try
                    {
                        // Paging value 1 maps to index 16 (station 1) and 8 maps to index 23. A
                        // value above 8 is out of range, and the empty catch leaves every LED
                        // green.
                        _leds[15 + paging].Led = LedControl.LedType.Red;
                    }
                    catch
                    {
                    }
                }

                // Stored even when it is 0, so a later page by the same station is seen as a
                // change.
                _lastActiveStation = paging;
            }
        }
    }
}
