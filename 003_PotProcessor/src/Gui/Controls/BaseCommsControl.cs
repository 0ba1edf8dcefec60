using System;
using System.Linq;
using System.Windows.Forms;
using SolteTo.Framework.Controls;
using SolteTo.Framework;
using PotProcessor.Device.Net;
using PotProcessor.Device.GlobalObj;
using PotProcessor.Device.PresetObj;
using PotProcessor.Gui.Sync;
using PotProcessor.Gui.Localisation;
using AlriVex.Controls;
using SolteTo.AppTasks;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.Net;
using SolteTo.Gui.Observer;
using SolteTo.Device.PresetObj;

namespace PotProcessor.Gui.Controls
{
    /// <summary>
    /// Base for device screens. It buffers comms packets from other threads, hands them to the UI
    /// on a timer, and shows a resync banner while the device ignores this client.
    /// </summary>
    public class BaseCommsControl : BaseConfigControl
    {
        // Constants
        protected const int MONITOR_TIMER_TICK	= 125;   
        /// <summary>
        /// 125 ms is eight monitoring ticks a second; the lockout poll runs every 5000 ms.
        /// </summary>
        protected const int LOCKOUT_TIMER_TICK  = (5000);

        // Member data
        private bool _isDummyRenderControl;
        
        // For ConfigObserver.
        private bool _disableEventsFlag = false;

        private DeviceStatus _lastDeviceStatus;

        private AppTaskNvScheduler _nvsTxService;
        private AppTaskComms _txService;

        protected bool _isLockedOut = false;
        protected Timer _monitoringTimer;
        protected Timer _lockoutTimer;
        protected IgnorePacketControl _ignorePacketControl;
        private bool _timersStarted = false;

        private string _originalTitle = string.Empty;

        // MONITORING/SIGMON PACKET HANDLING =============================================================
        private NetPacketSmon _lastMonitoringPkt = null;
        /// <summary>
        /// Each packet type has a one-slot mailbox guarded by its own lock. Comms handlers fill the
        /// slot and the 125 ms UI timer empties it, so only the newest packet per tick is ever
        /// seen.
        /// </summary>
        private object _smonLockObject = new object();	

        // IGNORE PACKET HANDLING ========================================================================
        private object _ignoLockObject = new object();	
        private NetPacketIgno _lastIgnoPkt = null;

        // SEPL/SEIZE PACKET HANDLING ====================================================================
        private object _seplLockObject = new object();	
        private NetPacketSepl _lastSeplPkt = null;

        protected delegate void OnDeviceStatusChangedDelegate(DeviceStatus status);
        protected delegate void OnPacketReceivedDelegate(BaseNetPacket packet, CommsAction verb);


        public BaseCommsControl()
        {
            //
            // The following controls are never visible to the user, and hence
            // are never presented to the designer. 
            //
            _ignorePacketControl = new IgnorePacketControl();
            // The banner starts hidden. Its Visible flag is also what the lockout tick checks
            // before polling.
            _ignorePacketControl.Visible = false;
            _ignorePacketControl.ResyncLabel.Text = Strings.IdIgnoResyncText;
            this.Controls.Add(_ignorePacketControl);
        }

        public bool IsDummyRenderControl { get { return (_isDummyRenderControl); } set { _isDummyRenderControl = value; } }

        /////////////////////////////////////////////////////////////////////
        // virtual functions that can be overridden by derived classes.
        /////////////////////////////////////////////////////////////////////
        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();

            // A dummy render control gets no timers, comms handlers or observer hooks.
            // IsDummyRenderControl must be set before this runs.
            if (_isDummyRenderControl)
            {
                return;
            }

            _monitoringTimer = new System.Windows.Forms.Timer();
            _monitoringTimer.Interval = MONITOR_TIMER_TICK;
            _monitoringTimer.Tick += new EventHandler(OnMonitorTimerTick);

            _lockoutTimer = new System.Windows.Forms.Timer();
            _lockoutTimer.Interval = LOCKOUT_TIMER_TICK;
            _lockoutTimer.Tick += new EventHandler(OnLockoutTimerTick);

            _timersStarted = false;

            // Attach the comms monitoring handlers;
            AppTaskComms txService = ApplicationManager.ServiceControlManager.GetTask<AppTaskComms>();
            if (txService != null)
            {
                txService.MonitorPacket += new PacketReceivedHandler(OnMonitorPacketHandler);
                txService.SyncPacket += new PacketReceivedHandler(OnSyncPacketHandler);
                txService.IgnorePacket += new PacketReceivedHandler(OnIgnorePacketHandler);
            }

            // Attach the device status handlers.
            AppTaskCommsStatus commsService = ApplicationManager.ServiceControlManager.GetTask<AppTaskCommsStatus>();
            if (commsService != null)
            {
                commsService.DeviceStatusChanged += new CommsStatusChangedHandler(OnDeviceStatusChangedHandler);
            }

            // Save the current title bar.
            try
            {
                // ParentForm is null when the control is not yet on a form. The resulting
                // exception leaves the title empty.
                _originalTitle = ParentForm.Text;
            }
            catch
            {
                _originalTitle = string.Empty;
            }

            _nvsTxService = ApplicationManager.ServiceControlManager.GetTask<AppTaskNvScheduler>();
            // These are cached for the transmit methods. They are null when the task is not
            // registered.
            _txService    = ApplicationManager.ServiceControlManager.GetTask<AppTaskComms>();

            // attach to config observer guff
            AttachObserver();
        }

        /// <summary>
        /// Called to determine whether a unit can be closed or not.
        /// </summary>
        /// <param name="e"></param>
        public override void OnClose(System.ComponentModel.CancelEventArgs e)
        {
            // In the designer, OnInitialUpdate has attached nothing, so the teardown below is
            // skipped.
            if (DesignMode)
            {
                base.OnClose(e);
                return;
            }

            // Dummy render controls never created timers or attached handlers, so there is nothing
            // to detach.
            if (_isDummyRenderControl)
            {
                base.OnClose(e);
                return;
            }

            // Observers are detached first so config notifications stop reaching a control that is
            // being torn down.
            DetachObserver();

            // Detach signal monitoring, hooks, etc.
            _ignorePacketControl.Dispose();

            // Removing a newly built delegate works because delegates compare equal by target and
            // method.
            AppTaskComms txService = ApplicationManager.ServiceControlManager.GetTask<AppTaskComms>();

            // Detach the comms monitoring handlers;
            txService.MonitorPacket -= new PacketReceivedHandler(OnMonitorPacketHandler);
            txService.SyncPacket -= new PacketReceivedHandler(OnSyncPacketHandler);
            txService.IgnorePacket -= new PacketReceivedHandler(OnIgnorePacketHandler);

            // Detach the device status handlers.
            AppTaskCommsStatus commsService = ApplicationManager.ServiceControlManager.GetTask<AppTaskCommsStatus>();
            commsService.DeviceStatusChanged -= new CommsStatusChangedHandler(OnDeviceStatusChangedHandler);

            // Each timer is stopped before it is disposed, so no tick is queued against a disposed
            // timer.
            _monitoringTimer.Stop();
            _monitoringTimer.Dispose();
            _lockoutTimer.Stop();
            _lockoutTimer.Dispose();

            base.OnClose(e);
        }

        /// <summary>
        /// Periodic tick for the lockout timer.
        /// </summary>
        private void OnLockoutTimerTick(object sender, EventArgs e)
        {
            // While the resync banner is shown, a seize poll goes out every 5 s. Its reply reaches
            // the monitoring tick through OnSeizeCompletionRoutine.
            if (_ignorePacketControl.Visible)
            {
                AppTaskComms txService = ApplicationManager.ServiceControlManager.GetTask<AppTaskComms>();
                NetPacketSeiz pkt = new NetPacketSeiz();
                pkt.SeizeCommand = NetPacketSeiz.SeizeCommandType.Poll;

                // Send through a poll packet.
                DevCommsData data = new DevCommsData();
                data.Packet = pkt;
                data.IsRetry = false;
                data.Verb = CommsAction.ACTION_ONLINE_OBJ_WRITE;
                // The completion routine may run off the UI thread, which is why it only stores
                // the reply under _seplLockObject.
                data.CompletionRoutine += new DevCommsCompletionRoutine(OnSeizeCompletionRoutine);

                txService.Notify(data);
            }
        }


        private void OnSeizeCompletionRoutine(BaseNetPacket packet, bool result)
        {
            lock (_seplLockObject)
            {
                try
                {
                    // `as` yields null for any other packet type. Such a completion therefore
                    // wipes a SEPL reply that has not been read yet.
                    _lastSeplPkt = packet as NetPacketSepl;
                }
                catch
                {
                    _lastSeplPkt = null;
                }
            }
        }

        protected virtual void OnSeizeReleased()
        {
        }

        /// <summary>
        /// Periodic tick for the monitoring timer.
        /// </summary>
        private void OnMonitorTimerTick(object sender, EventArgs e)
        {
            // Retrieve the incoming signal monitoring packet.
            NetPacketSmon smonPkt = null;
            // Take and clear the slot under the lock, then process outside it. Derived handlers
            // then never hold the lock that the comms thread needs to store the next packet.
            lock (_smonLockObject)
            {
                if (_lastMonitoringPkt != null)
                {
                    smonPkt = _lastMonitoringPkt;
                    _lastMonitoringPkt = null;
                }
            }

            // The packet has already been taken from the slot. While a modal worker is active it
            // is dropped, not kept for a later tick.
            if ((smonPkt != null) && (!ConfigObserver.ModalWorkerControlActive))
            {
                // Transfer incoming SMON data.
                OnSigMonPacketReceived(smonPkt);
            }

            // Process identity ignore packets.
            NetPacketIgno ignoPkt = null;
            lock (_ignoLockObject)
            {
                if (_lastIgnoPkt != null)
                {
                    ignoPkt = _lastIgnoPkt;
                    _lastIgnoPkt = null;
                }
            }
            if (ignoPkt != null)
            {
                // Display the Ignoring, waiting for resync banner
                DisplayWaitForResyncInfo();
            }

            // Process SEIZE packets
            NetPacketSepl seplPkt = null;
            lock (_seplLockObject)
            {
                if (_lastSeplPkt != null)
                {
                    seplPkt = _lastSeplPkt;
                    _lastSeplPkt = null;
                }
            }
            // Only a released seize hides the banner. Any other SEPL reply is taken from the slot
            // and discarded.
            if ((seplPkt != null) && (seplPkt.IsReleased))
            {
                // Seize has been released.
                HideWaitForResyncInfo();
                OnSeizeReleased();
            }

            // Runs on every tick, whether or not any packet arrived.
            OnMonitorTimerTickCustom();
        }

        
        /// <summary>
        /// Custom OnMonitorTick handler to be implemented in derived classes.
        /// </summary>
        protected virtual void OnMonitorTimerTickCustom()
        {
        }

        
        /// <summary>
        /// Signal monitoring packet handler - ASYNC.
        /// </summary>
        private void OnMonitorPacketHandler(BaseNetPacket packet, CommsAction verb)
        {
            lock (_smonLockObject)
            {
                try
                {
                    // A newer SMON packet overwrites one that has not been read yet.
                    _lastMonitoringPkt = packet as NetPacketSmon;
                }
                catch
                {
                    _lastMonitoringPkt = null;
                }
            }
        }


        /// <summary>
        /// Signal monitoring packet handler - SYNC.
        /// </summary>
        protected virtual void OnSigMonPacketReceived(NetPacketSmon packet)
        {
        }    


        /// <summary>
        /// Sync packet handler - ASYNC.
        /// </summary>
        private void OnSyncPacketHandler(BaseNetPacket packet, CommsAction verb)
        {
            NetPacketSync syncPkt = packet as NetPacketSync;
            
            // Have we got a Modal worker thread operating? If so, only pass
            // sync packets that related to the Modal operation - if we
            // pass _all_ the sync packets across to the derived class
            // (for instance) during a reset all devices / reset page process
            // stuff goes a little berserk.....
            bool pass = true;
            // While a modal worker is active, only ACTION_CONFIG_RETRIEVE sync packets get
            // through; every other verb is dropped.
            if (ConfigObserver.ModalWorkerControlActive)
            {
                if (verb == CommsAction.ACTION_CONFIG_RETRIEVE)
                {
                    pass = true;
                }
                else
                {
                    pass = false;
                }
            }

            if (pass)
            {
                // There is no marshalling here, so overrides run on the thread that raised
                // SyncPacket. syncPkt is null when the packet is not a NetPacketSync.
                OnSyncPacketReceived(syncPkt, verb);
            }
        }


        /// <summary>
        /// Sync packet handler.
        /// </summary>
        protected virtual void OnSyncPacketReceived(NetPacketSync packet, CommsAction verb)
        {
        }


        /// <summary>
        /// Ignore packet handler.
        /// </summary>
        private void OnIgnorePacketHandler(BaseNetPacket packet, CommsAction verb)
        {
            // Because this usually fires _immediately_ prior to device offline
            // detection, we need to store this packet until the timer tick as 
            // "ignoring" other packets is a async process, and hence may not happen 
            // until after the offline transition, which will wack the controls (after offline
            // is changed to online the controls are reset to defaults).
            OnIgnorePacketReceived(packet, verb);
        }

        /// <summary>
        /// Ignor packet handler.
        /// </summary>
        protected virtual void OnIgnorePacketReceived(BaseNetPacket packet, CommsAction verb)
        {
            // The packet is only stored here; the banner appears on the next monitoring tick.
            // Overrides that skip base never show the banner.
            lock (_ignoLockObject)
            {
                try
                {
                    _lastIgnoPkt = packet as NetPacketIgno;
                }
                catch
                {
                    _lastIgnoPkt = null;
                }
            }
        }

        //--------------------------------

        private void DisplayWaitForResyncInfo()
        {
            // Any failure is swallowed and the banner keeps its previous state.
            try
            {
                // Display a mask on the screen - make it same size
                // as us.
                _ignorePacketControl.Left = 0;
                _ignorePacketControl.Top = 0;
                _ignorePacketControl.Dock = DockStyle.Fill;
                // Filling and bringing to front makes the banner cover every sibling control.
                _ignorePacketControl.BringToFront();
                _ignorePacketControl.Visible = true;
            }
            catch (Exception)
            {
            }
        }


        private void HideWaitForResyncInfo()
        {
            try
            {
                _ignorePacketControl.Visible = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Device status handler.
        /// </summary>
        private void OnDeviceStatusChangedHandler(DeviceStatus status)
        {
            // The derived handler runs first, so _lastDeviceStatus still holds the previous status
            // while it runs.
            OnDeviceStatusChanged(status);
            _lastDeviceStatus = status;
        }


        /// <summary>
        /// Device status handler.
        /// </summary>
        protected virtual void OnDeviceStatusChanged(DeviceStatus status)
        {
            // Invoke is synchronous, so the status-raising thread blocks until the UI thread has
            // handled the change.
            if (!InvokeRequired)
            {
                // Monitor signal state changes.
                switch (status)
                {
                    ///////////////////////////////////////
                    // device is online
                    ///////////////////////////////////////
                    case DeviceStatus.Online:
                    {
                        // Only start monitoring if we are visible - this appears to
                        // be a surprisingly effective way of protecting the timers
                        // from being armed from sundry derived classes looking at
                        // us when we are not visible.
                        if ((_timersStarted == false) && (Visible == true))
                        {
                            // Clear stale last SMON packets.
                            lock (_smonLockObject)
                            {
                                // Stale packets are cleared before the timers start, so the first
                                // tick cannot act on traffic from before the device came online.
                                // Otherwise an old IGNO would show the banner again.
                                _lastMonitoringPkt = null;
                            }

                            // Clear stale last IGNO packets.
                            lock (_ignoLockObject)
                            {
                                _lastIgnoPkt = null;
                            }

                            // Clear stale last SEPL packets.
                            lock (_seplLockObject)
                            {
                                _lastSeplPkt = null;
                            }

                            // Start the monitoring timer.
                            _monitoringTimer.Start();
                            _lockoutTimer.Start();
                            _timersStarted = true;
                          
                        }
                    }
                    break;

                    ///////////////////////////////////////
                    // Device is offline.
                    ///////////////////////////////////////
                    default:
                    {
                        // Every status other than Online counts as offline here. The timers are
                        // stopped when they were started.
                        if (_timersStarted == true)
                        {
                            // Clear stale last SMON packets.
                            lock (_smonLockObject)
                            {
                                _lastMonitoringPkt = null;
                            }

                            // Clear stale last IGNO packets.
                            lock (_ignoLockObject)
                            {
                                _lastIgnoPkt = null;
                            }

                            // Clear stale last SEPL packets.
                            lock (_seplLockObject)
                            {
                                _lastSeplPkt = null;
                            }

                            // Stop the monitoring timer.
                            _monitoringTimer.Stop();
                            _lockoutTimer.Stop();
                            _timersStarted = false;

                            // Ensure we are not waiting for a resync - we 'unignore'
                            // to ensure automatic operation of the control, form etc.
                            HideWaitForResyncInfo();

                            // We may (if we are still transmitting a stream (different from a burst)) be
                            // stuck with all queued streams blocking - this clears the queue of any
                            // stale request.
                            _nvsTxService.Clear();
                        }
                    }
                    break;

                }
            }
            else
            {
                // Marshall the call to the proper thread.
                Invoke(new OnDeviceStatusChangedDelegate(OnDeviceStatusChanged), new object[] { status });
            }
        }


        public bool DisableEventsFlag
        {
            get
            {
                return _disableEventsFlag;
            }
            set
            {
                _disableEventsFlag = value;
            }
        }

        /// <summary>
        /// Captured in OnInitialUpdate; empty if there was no parent form then.
        /// </summary>
        public string OriginalTitle
        {
            get
            {
                return _originalTitle;
            }
        }

        /////////////////////////////////////////////////////////////////////
        // ConfigObserver support
        /////////////////////////////////////////////////////////////////////
        #region ConfigObserver support
        protected void AttachObserver()
        {
            ConfigObserver.GlobalObjectChanged += new ConfigObserver.GlobalObjectChangedEventHandler(ThreadSafeGlobalObjectChanged);
            ConfigObserver.PresetObjectChanged += new ConfigObserver.PresetObjectChangedEventHandler(ThreadSafePresetObjectChanged);
            ConfigObserver.LockoutChanged += new ConfigObserver.LockoutChangedEventHandler(OnConfigObserverLockoutChanged);
            ConfigObserver.ZoneAccessChanged += OnConfigObserverZoneAccessChanged;
        }

        protected void DetachObserver()
        {
            ConfigObserver.GlobalObjectChanged -= new ConfigObserver.GlobalObjectChangedEventHandler(ThreadSafeGlobalObjectChanged);
            ConfigObserver.PresetObjectChanged -= new ConfigObserver.PresetObjectChangedEventHandler(ThreadSafePresetObjectChanged);
            ConfigObserver.LockoutChanged -= new ConfigObserver.LockoutChangedEventHandler(OnConfigObserverLockoutChanged);
            ConfigObserver.ZoneAccessChanged -= OnConfigObserverZoneAccessChanged;
        }
        #endregion

        // Global object observer stuff
        #region Handers for the ConfigObserver
        private delegate void NotifyGlobalObjectChangedDelegate(ConfigObserver.NotifySource src, BaseGlobalObject gObj, object notificationSrcObject);

        private void ThreadSafeGlobalObjectChanged(ConfigObserver.NotifySource src, BaseGlobalObject gObj, object notificationSrcObject)
        {
            if (InvokeRequired)
            {
                // Marshall the call to the proper thread.
                Invoke(new NotifyGlobalObjectChangedDelegate(ThreadSafeGlobalObjectChanged), new object[] { src, gObj, notificationSrcObject });
                return;
            }
            OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);
        }

        protected virtual void OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src, BaseGlobalObject gObj, object notificationSrcObject)
        {
        }

        protected void DoNotifyGlobalObjectChange(ConfigObserver.NotifySource src, BaseGlobalObject gObj)
        {
            // This control is passed as the notification source.
            ConfigObserver.NotifyGlobalObjectChange(src, gObj, this);
        }
        #endregion

        // Preset object observer stuff
        #region Handlers for the preset notifications
        private delegate void NotifyPresetObjectChangedDelegate(ConfigObserver.NotifySource src, BasePresetObject pObj, object notificationSrcObject);

        private void ThreadSafePresetObjectChanged(ConfigObserver.NotifySource src, BasePresetObject pObj, object notificationSrcObject)
        {
            if (InvokeRequired)
            {
                // Marshall the call to the proper thread.
                Invoke(new NotifyPresetObjectChangedDelegate(ThreadSafePresetObjectChanged), new object[] { src, pObj, notificationSrcObject });
                return;
            }
            OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);
        }

        protected virtual void OnConfigObserverPresetObjectChanged(ConfigObserver.NotifySource src, BasePresetObject pObj, object notificationSrcObject)
        {
        }

        protected void DoNotifyPresetObjectChange(ConfigObserver.NotifySource src, BasePresetObject pObj)
        {
            ConfigObserver.NotifyPresetObjectChange(src, pObj, this);
        }
        #endregion

        // Remote HW control dispatchers.
        #region Remote Control support
        protected void TransmitGlobalObject(BaseGlobalObject gObj, bool useNvService)
        {
            // With no NV scheduler the write is silently dropped.
            if (useNvService)
            {
                if (_nvsTxService == null)
                {
                    return;
                }

                // The NV path builds the write packet with false and the direct path with true;
                // keep each flag with its path.
                _nvsTxService.Notify(gObj.GetGlobalObjectWritePacket(false), CommsAction.ACTION_ONLINE_OBJ_WRITE, false);
            }
            else
            {
                // With no comms task the write is silently dropped.
                if (_txService == null)
                {
                    return;
                }

                DevCommsData data = new DevCommsData();
                data.Packet = gObj.GetGlobalObjectWritePacket(true);
                data.Verb = CommsAction.ACTION_ONLINE_OBJ_WRITE;

                _txService.Notify(data);
            }
        }

        protected void TransmitPresetObject(BasePresetObject pObj, bool useNvService)
        {
            if (useNvService)
            {
                if (_nvsTxService == null)
                {

                return;
                }

                _nvsTxService.Notify(pObj.GetPresetObjectWritePacket(false), CommsAction.ACTION_ONLINE_OBJ_WRITE, false);
            }
            else
            {
                if (_txService == null)
                {
                    return;
                }

                DevCommsData data = new DevCommsData();
                data.Packet = pObj.GetPresetObjectWritePacket(true);
                data.Verb = CommsAction.ACTION_ONLINE_OBJ_WRITE;

                _txService.Notify(data);
            }
        }


        /// <summary>
        /// Any byte is accepted for id and cast to NetPacketCtrl.CtrlId. The request goes straight
        /// to the comms task.
        /// </summary>
        protected void SendControlPacket(byte id, byte data)
        {
            DevCommsData request = new DevCommsData();
            NetPacketCtrl packet = new NetPacketCtrl();

            // Populate it appropriately.
            packet.ControlId = (NetPacketCtrl.CtrlId)id;
            packet.ControlValue = data;

            // The packet to be sent.
            request.Packet = packet;
            request.Verb = CommsAction.ACTION_ONLINE_OBJ_WRITE;

            // Notify the comms layer of the request.
            _txService.Notify(request);
        }        
        #endregion

        #region Lockout code
        /// <summary>
        /// Enables or disables the parent form when the lockout state changes.
        /// </summary>
        /// <param name="lockout"></param>
        private void OnConfigObserverLockoutChanged(bool lockout)
        {
            // A lockout disables the whole parent form, not just this control.
            ActivateCommsControlItems(!lockout);
            _isLockedOut = lockout;
        }
        #endregion

        #region Zone access code
        /// <summary>
        /// Overridden by derived classes, if so desired.
        /// </summary>
        protected virtual void OnConfigObserverZoneAccessChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region private methods
        private void ActivateCommsControlItems(bool enable)
        {
            // With no parent form nothing is disabled, but _isLockedOut is still updated.
            if (ParentForm != null)
            {
                ParentForm.Enabled = enable;
            }
        }
        #endregion
    }
}
