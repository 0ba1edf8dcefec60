/*
 * Provides a base control that takes device packets from communication task events and keeps only
 * the latest packet of each kind in a field guarded by its own lock. A 125 ms WinForms timer then
 * drains those fields on the UI thread, shows or hides the resync overlay, and calls virtual hooks
 * for derived classes. A second 5000 ms timer sends a seize poll while the overlay is visible, and
 * the reply comes back through the same parked-packet path. Device status events start both timers
 * on Online and stop them on any other status. ConfigObserver events are marshalled to the UI
 * thread before they reach overridable hooks. OnInitialUpdate must run before status events or
 * OnClose, because it creates the timers and fetches the service references they use.
 */
namespace SolteTo.Gui.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    using SolteTo.AppTasks;
    using SolteTo.Device.GlobalObj;
    using SolteTo.Device.Net;
    using SolteTo.Device.PresetObj;
    using SolteTo.Framework;
    using SolteTo.Framework.Controls;
    using SolteTo.Gui.Observer;

    using AlriVex.Controls;

    using Timer = System.Windows.Forms.Timer;

    /// <summary>
    /// Derived controls override the empty virtual hooks (OnSigMonPacketReceived,
    /// OnSyncPacketReceived, OnSeizeReleased, OnMonitorTimerTickCustom and the observer hooks)
    /// instead of subscribing to the comms tasks themselves.
    /// </summary>
    public class BaseCommsControl : BaseConfigControl
    {
        #region Private/protected Construction and Destruction

        /// <summary>
        /// The resync overlay is created hidden and added to Controls here, so it exists even for
        /// dummy render controls and before OnInitialUpdate; DisplayWaitForResyncInfo later docks
        /// it and raises it over the other children.
        /// </summary>
        public BaseCommsControl()
        {
            this._ignorePacketControl = new IgnorePacketControl();
            this._ignorePacketControl.Visible = false;
            this._ignorePacketControl.ResyncLabel.Text = SolteTo.Gui.Localisation.Strings.IdIgnoResyncText;
            this.Controls.Add(this._ignorePacketControl);
        }

        #endregion

        #region Protected class attributes"

        /// <summary>
        /// Monitor timer interval in milliseconds: a parked packet waits about 125 ms at most
        /// before it is picked up, so each slot is drained about eight times a second.
        /// </summary>
        protected const int MONITOR_TIMER_TICK  = 125;
        /// <summary>
        /// Lockout timer interval in milliseconds: while the resync overlay is shown, one seize
        /// poll goes out every 5 seconds.
        /// </summary>
        protected const int LOCKOUT_TIMER_TICK  = 5000;

        /// <summary>
        /// When true, OnInitialUpdate and OnClose return early, so no timers, task subscriptions or
        /// observer hooks are set up or torn down.
        /// </summary>
        private bool                _isDummyRenderControl;
        private bool                _disableEventsFlag;

        private DeviceStatus        _lastDeviceStatus;

        /// <summary>
        /// Stays empty until OnInitialUpdate copies the parent form's caption, and stays empty if
        /// there is no parent form at that point.
        /// </summary>
        private String              _originalTitle = String.Empty;

        /// <summary>
        /// Fetched once in OnInitialUpdate; either may be null if its task is not registered, and
        /// the transmit methods check for that.
        /// </summary>
        private AppTaskNvScheduler  _nvsTxService;
        private AppTaskComms        _txService;

        /// <summary>
        /// Holds the last value from the ConfigObserver lockout event; it is protected so derived
        /// controls can read it.
        /// </summary>
        protected bool              _isLockedOut;

        /// <summary>
        /// Both are System.Windows.Forms timers, so their Tick handlers run on the UI thread and
        /// may touch controls directly.
        /// </summary>
        protected Timer             _monitoringTimer;
        protected Timer             _lockoutTimer;

        protected IgnorePacketControl _ignorePacketControl;

        #endregion

        #region Private class attributes

        /// <summary>
        /// True while both timers run; it stops a repeated Online event from restarting them and a
        /// repeated offline event from stopping them again.
        /// </summary>
        private bool _timersStarted;

        /// <summary>
        /// Each slot holds only the most recent packet of its kind; a newer packet that arrives
        /// before the next tick replaces the older one, which is then never processed.
        /// </summary>
        private NetPacketSmon       _lastMonitoringPkt;
        private NetPacketIgno       _lastIgnoPkt;
        private NetPacketSepl       _lastSeplPkt;

        /// <summary>
        /// One lock per slot, so a handler writing one kind of packet never waits on a reader of
        /// another kind.
        /// </summary>
        private Object              _smonLockObject = new Object();
        private Object              _ignoLockObject = new Object();
        private Object              _seplLockObject = new Object();

        #endregion

        #region Public properties
        /// <summary>
        /// Must be set before OnInitialUpdate to take effect, because that is where the early
        /// return is taken.
        /// </summary>
        public bool IsDummyRenderControl
        {
            get { return this._isDummyRenderControl; }

            set { this._isDummyRenderControl = value; }
        }

        #endregion

        #region Public methods
        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();

            // Dummy render controls skip all timer and event wiring, which leaves _monitoringTimer
            // and _lockoutTimer null.
            if (this._isDummyRenderControl) return;

            // Timers are created stopped; they start only from OnDeviceStatusChanged, when the
            // device goes Online while this control is visible.
            this._monitoringTimer = new Timer(); 
            this._monitoringTimer.Interval = MONITOR_TIMER_TICK ;
            this._monitoringTimer.Tick += new EventHandler(this.OnMonitorTimerTick);

            this._lockoutTimer = new Timer(); 
            this._lockoutTimer.Interval = LOCKOUT_TIMER_TICK ; 
            this._lockoutTimer.Tick += new EventHandler(this.OnLockoutTimerTick);

            this._timersStarted = false;

            // Subscriptions are skipped if the task is not registered; the packet handlers only
            // park packets and do not touch controls.
            AppTaskComms tmr = ApplicationManager.ServiceControlManager.GetTask<AppTaskComms>();
            if (tmr != null)
            {
                tmr.MonitorPacket += new PacketReceivedHandler(this.OnMonitorPacketHandler);
                tmr.SyncPacket += new PacketReceivedHandler(this.OnSyncPacketHandler);
                tmr.IgnorePacket += new PacketReceivedHandler(this.OnIgnorePacketHandler);
            }

            AppTaskCommsStatus sts = ApplicationManager.ServiceControlManager.GetTask<AppTaskCommsStatus>();
            if (sts != null)
            {
                // Status events may arrive on another thread; OnDeviceStatusChanged moves itself
                // onto the UI thread with Invoke.
                sts.DeviceStatusChanged += new CommsStatusChangedHandler(this.OnDeviceStatusChangedHandler);
            }

            // store the parent form caption as we might need the captions of the config UI later
            try
            {
                // ParentForm is null when the control is not yet on a form, so reading Text throws
                // and the catch leaves the title empty.
                this._originalTitle = this.ParentForm.Text;
            }
            catch
            {
                this._originalTitle = String.Empty;
            }

            // AppTaskComms is looked up again here and kept for the transmit methods and the
            // control packet sender.
            this._nvsTxService  = ApplicationManager.ServiceControlManager.GetTask<AppTaskNvScheduler>();
            this._txService     = ApplicationManager.ServiceControlManager.GetTask<AppTaskComms>();
            
            // Observer subscriptions are attached last, and OnClose removes them first.
            this.AttachObserver();
        }

        public override void OnClose(CancelEventArgs e)
        {
            // Design mode and dummy controls have no subscriptions or timers to release, so both
            // go straight to the base close.
            if (this.DesignMode)
            {
                base.OnClose(e);            
                return;
            }

            if (this._isDummyRenderControl)
            {
                base.OnClose(e);            
                return;
            }

            // Observer hooks are removed first, so no ConfigObserver event reaches the control
            // while the overlay and timers are being disposed.
            this.DetachObserver();

            this._ignorePacketControl.Dispose();

            AppTaskComms tmr = ApplicationManager.ServiceControlManager.GetTask<AppTaskComms>();
            // Removal works with new delegate instances because delegate equality compares target
            // and method, so the handlers subscribed in OnInitialUpdate are matched.
            tmr.MonitorPacket -= new PacketReceivedHandler(this.OnMonitorPacketHandler);
            tmr.SyncPacket -= new PacketReceivedHandler(this.OnSyncPacketHandler);
            tmr.IgnorePacket -= new PacketReceivedHandler(this.OnIgnorePacketHandler);

            AppTaskCommsStatus sts = ApplicationManager.ServiceControlManager.GetTask<AppTaskCommsStatus>();
            sts.DeviceStatusChanged -= new CommsStatusChangedHandler(this.OnDeviceStatusChangedHandler);

            // The timers were created in OnInitialUpdate, so this path relies on that method
            // having run for a non-dummy control.
            this._monitoringTimer.Stop();
            this._monitoringTimer.Dispose();

            this._lockoutTimer.Stop();
            this._lockoutTimer.Dispose();

            base.OnClose(e);
        }

        #endregion

        /// <summary> @fn      OnLockoutTimerTick
        ///
        /// @brief   Call-back handler for lockout timer tick events. This function will check the wait for 
        ///          resync controls visibility status. If the control is visible, a poll for resync transmission
        ///          is carried out.
        ///
        /// @date    09.01.2008
        ///
        /// @param   sender  Source of the event. 
        /// @param   e       Event information. 
        /// </summary>
        private void OnLockoutTimerTick(object sender, EventArgs e)
        {
            // Polls are sent only while the overlay is up; otherwise the timer keeps ticking but
            // does nothing.
            if (this._ignorePacketControl.Visible)
            {
                AppTaskComms tx = ApplicationManager.ServiceControlManager.GetTask<AppTaskComms>();
                // Builds a seize packet with the Poll command and queues it on AppTaskComms as an
                // online object write that is not marked as a retry.
                NetPacketSeiz pkt = new NetPacketSeiz();
                pkt.SeizeCommand = NetPacketSeiz.SeizeCommandType.Poll;
                DevCommsData tmpData = new DevCommsData();
                tmpData.Packet = pkt;
                tmpData.IsRetry = false;
                tmpData.Verb = CommsAction.ACTION_ONLINE_OBJ_WRITE;
                // The reply goes to OnSeizeCompletionRoutine, which only parks it; the next
                // monitor tick decides whether the overlay is hidden.
                tmpData.CompletionRoutine += new DevCommsCompletionRoutine(OnSeizeCompletionRoutine);
                tx.Notify(tmpData);
            }
        }

        /// <summary> @fn      OnSeizeCompletionRoutine
        ///
        /// @brief   Stores the seize reply packet for processing on the next monitor timer tick.
        ///
        /// @date    28.07.2008
        ///
        /// @param   packet  The reply packet.
        /// @param   result  The transmission result.
        /// </summary>
        private void OnSeizeCompletionRoutine(BaseNetPacket packet, Boolean result)
        {
            Boolean lockTaken = false;

            try
            {
                // Monitor.Enter with ref lockTaken sets the flag only once the lock is held, so
                // the finally releases the lock only if it was actually taken.
                Monitor.Enter(_seplLockObject, ref lockTaken);

                try
                {
                    // The 'as' cast gives null for any reply that is not a NetPacketSepl, which
                    // also wipes a reply not yet consumed; the result flag is not looked at.
                    this._lastSeplPkt = packet as NetPacketSepl;
                }
                catch
                {
                    this._lastSeplPkt = null;
                }
                
            }
            finally
            {
                if (lockTaken) Monitor.Exit(_seplLockObject);
            }
        }

        /// <summary>
        /// Called on the UI thread after a seize reply reports IsReleased and the overlay has been
        /// hidden.
        /// </summary>
        protected virtual void OnSeizeReleased()
        { }

        /// <summary> @fn      OnMonitorTimerTick
        ///
        /// @brief   Call-back handler for monitor timer tick events. This function processes the last received
        ///          monitoring, ignore and seize reply packets, showing or hiding the wait for resync control
        ///          as appropriate.
        ///
        /// @date    09.01.2008
        ///
        /// @param   sender  Source of the event. 
        /// @param   e       Event information. 
        /// </summary>
        private void OnMonitorTimerTick(object sender, EventArgs e)
        {
            NetPacketSmon smon          = null;
            NetPacketIgno ignoPkt       = null;
            NetPacketSepl seplPkt       = null;
            Boolean       lockTaken     = false;

            try
            {
                // Each slot is swapped out under its lock and the lock is released before the
                // packet is processed, so packet handlers are never held up by UI work.
                Monitor.Enter(_smonLockObject, ref lockTaken);

                if (this._lastMonitoringPkt != null)
                {
                    smon = this._lastMonitoringPkt;
                    this._lastMonitoringPkt = null;
                }
            
            }
            finally
            {
                if (lockTaken) Monitor.Exit(_smonLockObject);
            }

            // While a modal worker control is active, the taken monitoring packet is dropped
            // rather than kept, because its slot was already cleared above.
            if ((smon != null) && !ConfigObserver.ModalWorkerControlActive) OnSigMonPacketReceived(smon);


            ignoPkt = null;
            lockTaken = false;

            try
            {
                Monitor.Enter(_ignoLockObject, ref lockTaken);
                if (this._lastIgnoPkt != null)
                {
                    ignoPkt = this._lastIgnoPkt;
                    this._lastIgnoPkt = null;
                }
            
            }
            finally
            {
                if (lockTaken) Monitor.Exit(_ignoLockObject);
            }

            // Any NetPacketIgno shows the overlay and its contents are not examined; showing an
            // overlay that is already visible just repeats the layout steps.
            if (ignoPkt != null)
            {
                this.DisplayWaitForResyncInfo();
            }


            seplPkt = null;
            lockTaken = false;

            try
            {
                Monitor.Enter(_seplLockObject, ref lockTaken);
                if (_lastSeplPkt != null)
                {
                    seplPkt = this._lastSeplPkt;
                    this._lastSeplPkt = null;
                }
            
            }
            finally
            {
                if (lockTaken) Monitor.Exit(_seplLockObject);
            }

            // Only a seize reply with IsReleased set hides the overlay; other replies are
            // discarded and polling goes on. Example: an ignore packet at t=0 shows the overlay, a
            // poll goes out on each 5 s lockout tick, and the first released reply hides it on the
            // following 125 ms tick.
            if ((seplPkt != null) && seplPkt.IsReleased)
            {
                this.HideWaitForResyncInfo();

                OnSeizeReleased();
            }

            // The derived hook runs on every tick, after all three slots have been drained.
            this.OnMonitorTimerTickCustom();
        }

        /// <summary>
        /// Runs every MONITOR_TIMER_TICK ms on the UI thread while the timers are started; it is
        /// empty by default.
        /// </summary>
        protected virtual void OnMonitorTimerTickCustom()
        {
        }

        /// <summary> @fn      OnMonitorPacketHandler
        ///
        /// @date    09.01.2008
        ///
        /// @param   packet            The packet. 
        /// @param   verb              The verb. 
        /// </summary>
        private void OnMonitorPacketHandler(BaseNetPacket packet, CommsAction verb)
        {
            Boolean lockTaken = false;

            try
            {
                Monitor.Enter(_smonLockObject, ref lockTaken);

                try
                {
                    // Overwrites any monitoring packet the timer has not yet taken; a packet of
                    // another type stores null and so discards a pending one.
                    this._lastMonitoringPkt = packet as NetPacketSmon;
                }
                catch
                {
                    this._lastMonitoringPkt = null;
                }
                
            }
            finally
            {
                if (lockTaken) Monitor.Exit(_smonLockObject);
            }
        }

        /// <summary>
        /// Receives at most one monitoring packet per tick, on the UI thread, and only while no
        /// modal worker control is active.
        /// </summary>
        protected virtual void OnSigMonPacketReceived(NetPacketSmon packet)
        { }

        /// <summary> @fn      OnSyncPacketHandler
        ///
        /// @date    09.01.2008
        ///
        /// @param   packet            The packet. 
        /// @param   verb              The verb. 
        /// </summary>
        private void OnSyncPacketHandler(BaseNetPacket packet, CommsAction verb)
        {
            // syncPacket is null if the packet is not a NetPacketSync, and it is passed on as
            // null.
            NetPacketSync syncPacket = packet as NetPacketSync;

            bool processed = true;

            // While a modal worker control is active, only ACTION_CONFIG_RETRIEVE sync packets are
            // forwarded and all others are dropped; with no modal worker, every sync packet is
            // forwarded.
            if (ConfigObserver.ModalWorkerControlActive)
            {
                if (verb == CommsAction.ACTION_CONFIG_RETRIEVE)
                {
                    processed = true;
                }
                else
                {
                    processed = false;
                }
            }

            // Unlike the other packets, sync packets are forwarded at once on whatever thread
            // raised the event, not parked for the timer, so overrides that touch controls must
            // marshal to the UI thread themselves.
            if (processed) OnSyncPacketReceived(syncPacket, verb);
        }

        protected virtual void OnSyncPacketReceived(NetPacketSync packet, CommsAction verb)
        { }

        /// <summary> @fn      OnIgnorePacketHandler
        ///
        /// @brief   Call-back handler for ignore packet received events. The packet is passed on to
        ///          OnIgnorePacketReceived.
        ///
        /// @date    09.01.2008
        ///
        /// @param   packet   The ignore packet
        /// @param   verb     Identifies whether the packet was sent by the Rave.
        /// </summary>
        private void OnIgnorePacketHandler(BaseNetPacket packet, CommsAction verb)
        {
            // Goes through the virtual OnIgnorePacketReceived so a derived class can replace the
            // parking step; an override that skips the base call keeps the overlay from ever
            // showing.
            this.OnIgnorePacketReceived(packet, verb);
        }

        protected virtual void OnIgnorePacketReceived(BaseNetPacket packet, CommsAction verb)
        {
            Boolean lockTaken = false;

            try
            {
                Monitor.Enter(_ignoLockObject, ref lockTaken);

                try
                {
                    // Same parking pattern as the other slots: the latest packet wins, and a
                    // packet that is not a NetPacketIgno clears the slot.
                    this._lastIgnoPkt = packet as NetPacketIgno;
                }
                catch
                {
                    this._lastIgnoPkt = null;
                }
            }
            finally
            {
                if (lockTaken) Monitor.Exit(_ignoLockObject);
            }
        }

        /// <summary> @fn      DisplayWaitForResyncInfo
        ///
        /// @date    09.01.2008
        /// </summary>
        private void DisplayWaitForResyncInfo()
        {
            try
            {
                // Fill docking and BringToFront make the overlay cover the whole control above
                // every sibling.
                this._ignorePacketControl.Left = 0;
                this._ignorePacketControl.Top = 0;
                this._ignorePacketControl.Dock = DockStyle.Fill;
                this._ignorePacketControl.BringToFront();
                this._ignorePacketControl.Visible = true;
            }
            catch (Exception )
            {
            }
        }

        /// <summary> @fn      HideWaitForResyncInfo
        ///
        /// @date    09.01.2008
        /// </summary>
        private void HideWaitForResyncInfo()
        {
            try
            {
                // Only visibility changes; the Fill docking set earlier stays in place for the
                // next show.
                this._ignorePacketControl.Visible = false;
            }
            catch (Exception )
            {
            }
        }

        /// <summary> @fn      OnDeviceStatusChangedHandler
        ///
        /// @brief   Call-back handler for device status changed events. This handler will simply call the derived
        ///          classes device status query function and then store the last device status.
        ///
        /// @date    09.01.2008
        ///
        /// @param   status    The Rave status. 
        /// </summary>
        private void OnDeviceStatusChangedHandler(DeviceStatus status)
        {
            // The derived handler runs before the status is stored, so _lastDeviceStatus still
            // holds the previous value during that call.
            this.OnDeviceStatusChanged(status);
            this._lastDeviceStatus = status;
        }

        /// <summary> @fn      OnDeviceStatusChanged
        ///
        /// @brief   Call-back handler for device status changed events. This function will stop or start the timers
        ///          and clear the ignore packet control as appropriate. In addition, the queues are emptied if the
        ///          status changes to offline.
        ///
        /// @date    09.01.2008
        ///
        /// @param   status    The Rave status. 
        /// </summary>
        protected virtual void OnDeviceStatusChanged(DeviceStatus status)
        {
            // Calls from other threads are re-sent through Invoke, which blocks the caller until
            // the UI thread has run this method with the same status.
            if (!InvokeRequired)
            {
                Boolean lockTaken = false;

                this._lastMonitoringPkt = null;

                switch (status)
                {
                    case DeviceStatus.Online:
                    {
                        // Timers start only when they are not already running and the control is
                        // visible; an Online event while hidden leaves them stopped until a later
                        // Online event arrives while visible.
                        if (!this._timersStarted && this.Visible)
                        {
                            lockTaken = false;
                            try
                            {
                                // All three slots are cleared before the timers start, so the
                                // first tick does not act on packets that arrived while the device
                                // was not online.
                                Monitor.Enter(_smonLockObject, ref lockTaken);
                                this._lastMonitoringPkt = null;
                            }
                            finally
                            {
                                if (lockTaken) Monitor.Exit(_smonLockObject);
                            }
                        

                            lockTaken = false;
                            try
                            {
                                Monitor.Enter(_ignoLockObject, ref lockTaken);
                                this._lastIgnoPkt = null;
                            }
                            finally
                            {
                                if (lockTaken) Monitor.Exit(_ignoLockObject);
                            }
                        

                            lockTaken = false;
                            try
                            {
                                Monitor.Enter(_seplLockObject, ref lockTaken);
                                this._lastSeplPkt = null;
                            }
                            finally
                            {
                                if (lockTaken) Monitor.Exit(_seplLockObject);
                            }
                        

                            this._monitoringTimer.Start();
                            this._lockoutTimer.Start();

                            this._timersStarted = true;
                        }
                    }
                    break;

                    // Any status other than Online counts as not online: the slots are cleared,
                    // both timers stop, the overlay is hidden and Clear is called on the scheduler
                    // task.
                    default:
                    {
                        // Runs only if the timers had been started, so consecutive non-Online
                        // statuses, or one that arrives before any Online, do nothing here.
                        if (this._timersStarted)
                        {
                            lockTaken = false;
                            try
                            {
                                Monitor.Enter(_smonLockObject, ref lockTaken);
                                this._lastMonitoringPkt = null;
                            }
                            finally
                            {
                                if (lockTaken) Monitor.Exit(_smonLockObject);
                            }
                        

                            lockTaken = false;
                            try
                            {
                                Monitor.Enter(_ignoLockObject, ref lockTaken);
                                this._lastIgnoPkt = null;
                            }
                            finally
                            {
                                if (lockTaken) Monitor.Exit(_ignoLockObject);
                            }
                        

                            lockTaken = false;
                            try
                            {
                                Monitor.Enter(_seplLockObject, ref lockTaken);
                                this._lastSeplPkt = null;
                            }
                            finally
                            {
                                if (lockTaken) Monitor.Exit(_seplLockObject);
                            }
                        

                            this._monitoringTimer.Stop();
                            this._lockoutTimer.Stop();

                            this._timersStarted = false;

                            this.HideWaitForResyncInfo();
                            this._nvsTxService.Clear();
                        }
                    }
                    break;
                }
            }
            else
            {
                this.Invoke(new OnDeviceStatusChangedDelegate(this.OnDeviceStatusChanged), new object[] { status });
            }
        }

        public Boolean DisableEventsFlag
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
        /// Returns the caption captured in OnInitialUpdate, not the form's current text, so later
        /// caption changes do not show up here.
        /// </summary>
        public String OriginalTitle
        {
            get
            {

                return _originalTitle;
            }
        }

        /// <summary> @fn      AttachObserver
        ///
        /// @brief   Attaches the observer to event sources that the control is interested in.
        ///
        /// @date    28.07.2008
        /// </summary>
        protected void AttachObserver()
        {
            // The global and preset events go through thread-safe wrappers, while the lockout and
            // output-channel handlers are attached directly and run on whatever thread raises
            // them.
            ConfigObserver.GlobalObjectChanged += new ConfigObserver.GlobalObjectChangedEventHandler(ThreadSafeGlobalObjectChanged);
            ConfigObserver.PresetObjectChanged += new ConfigObserver.PresetObjectChangedEventHandler(ThreadSafePresetObjectChanged);
            ConfigObserver.LockoutChanged += new ConfigObserver.LockoutChangedEventHandler(this.OnConfigObserverLockoutChanged);
            ConfigObserver.OutputChannelAccessChanged += new EventHandler(this.OnConfigObserverOutputChannelAccessChanged);
        }

        /// <summary> @fn      DetachObserver
        ///
        /// @brief   Detaches the observer from attached event sources.
        ///
        /// @date    28.07.2008
        /// </summary>
        protected void DetachObserver()
        {
            // Must mirror AttachObserver handler for handler; a handler added there but not
            // removed here would keep firing after close.
            ConfigObserver.GlobalObjectChanged -= new ConfigObserver.GlobalObjectChangedEventHandler(ThreadSafeGlobalObjectChanged);
            ConfigObserver.PresetObjectChanged -= new ConfigObserver.PresetObjectChangedEventHandler(ThreadSafePresetObjectChanged);
            ConfigObserver.LockoutChanged -= new ConfigObserver.LockoutChangedEventHandler(this.OnConfigObserverLockoutChanged);
            ConfigObserver.OutputChannelAccessChanged -= new EventHandler(this.OnConfigObserverOutputChannelAccessChanged);
        }

        private delegate void NotifyGlobalObjectChangedDelegate(ConfigObserver.NotifySource src, BaseGlobalObject gObj, Object notificationSrcObject);
        /// <summary>
        /// Called off the UI thread, it re-invokes itself through Invoke with the same arguments;
        /// on the UI thread that second call takes the else branch and reaches the virtual hook.
        /// </summary>
        private void ThreadSafeGlobalObjectChanged(ConfigObserver.NotifySource src, BaseGlobalObject gObj, Object notificationSrcObject)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new NotifyGlobalObjectChangedDelegate(this.ThreadSafeGlobalObjectChanged), new object[] {src, gObj, notificationSrcObject});
            }
            else
            {
                this.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);
            }
        }

        protected virtual void OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src, BaseGlobalObject gObj, Object notificationSrcObject)
        {
        }

        protected virtual void OnConfigObserverOutputChannelAccessChanged(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Raises the change through ConfigObserver with this control passed as
        /// notificationSrcObject.
        /// </summary>
        protected void DoNotifyGlobalObjectChange(ConfigObserver.NotifySource src, BaseGlobalObject gObj)
        {
            ConfigObserver.NotifyGlobalObjectChange(src, gObj, this);
        }

        private delegate void NotifyPresetObjectChangedDelegate(ConfigObserver.NotifySource src, BasePresetObject pObj, Object notificationSrcObject);
        /// <summary>
        /// Same marshalling pattern as ThreadSafeGlobalObjectChanged, applied to preset objects.
        /// </summary>
        private void ThreadSafePresetObjectChanged(ConfigObserver.NotifySource src, BasePresetObject pObj, Object notificationSrcObject)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new NotifyPresetObjectChangedDelegate(this.ThreadSafePresetObjectChanged), new object[] {src, pObj, notificationSrcObject});
            }
            else
            {
                this.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);
            }

        }

        protected virtual void OnConfigObserverPresetObjectChanged(ConfigObserver.NotifySource src, BasePresetObject pObj, Object notificationSrcObject)
        {
        }

        protected void DoNotifyPresetObjectChange(ConfigObserver.NotifySource src, BasePresetObject pObj)
        {
            ConfigObserver.NotifyPresetObjectChange(src, pObj, this);
        }

        /// <summary>
        /// Two paths: with useNvService, the packet from GetGlobalObjectWritePacket(false) goes to
        /// the AppTaskNvScheduler; otherwise the packet from GetGlobalObjectWritePacket(true) is
        /// wrapped in a DevCommsData and sent to AppTaskComms. If the chosen service is null, the
        /// call does nothing.
        /// </summary>
        protected void TransmitGlobalObject(BaseGlobalObject gObj, Boolean useNvService)
        {
            if (useNvService)
            {
                if (null == this._nvsTxService) return;

                this._nvsTxService.Notify(gObj.GetGlobalObjectWritePacket(false), CommsAction.ACTION_ONLINE_OBJ_WRITE, false);
            }
            else 
            {
                if (null == this._txService) return;

                DevCommsData deviceCommsData2 = new DevCommsData();
                deviceCommsData2.Packet = gObj.GetGlobalObjectWritePacket(true);
                deviceCommsData2.Verb = CommsAction.ACTION_ONLINE_OBJ_WRITE;
                this._txService.Notify(deviceCommsData2);
            }
        }

        /// <summary>
        /// Same two paths as TransmitGlobalObject, for preset objects, with the same false or true
        /// argument on each path.
        /// </summary>
        protected void TransmitPresetObject(BasePresetObject pObj, Boolean useNvService)
        {
            if (useNvService)
            {
                if (null == this._nvsTxService) return;

                this._nvsTxService.Notify(pObj.GetPresetObjectWritePacket(false), CommsAction.ACTION_ONLINE_OBJ_WRITE, false);
            }
            else
            {                
                if (null == this._txService) return;

                DevCommsData deviceCommsData2 = new DevCommsData();
                deviceCommsData2.Packet = pObj.GetPresetObjectWritePacket(true);
                deviceCommsData2.Verb = CommsAction.ACTION_ONLINE_OBJ_WRITE;
                this._txService.Notify(deviceCommsData2);
            }
        }

        /// <summary>
        /// The id byte is cast straight to NetPacketCtrl.CtrlId and the cast does not check that it
        /// is a defined member; for example id 3 and data 1 send ControlId (CtrlId)3 with
        /// ControlValue 1.
        /// </summary>
        protected void SendControlPacket(byte id, byte data)
        {
            DevCommsData deviceCommsData = new DevCommsData();        
            NetPacketCtrl pktCtrl = new NetPacketCtrl();
            pktCtrl.ControlId = (NetPacketCtrl.CtrlId)id; 
            pktCtrl.ControlValue = data;
            deviceCommsData.Packet = pktCtrl;
            deviceCommsData.Verb = CommsAction.ACTION_ONLINE_OBJ_WRITE;
            this._txService.Notify(deviceCommsData);
        }

        /// <summary> @fn      OnConfigObserverLockoutChanged
        ///
        /// @brief   Called when the lockout state is changed.
        ///
        /// @date    28.07.2008
        ///
        /// @param   lockout   true to lockout. 
        /// </summary>
        private void OnConfigObserverLockoutChanged(bool lockout)
        {
            // Disables the whole parent form while locked out and enables it again when the
            // lockout clears; with no parent form only _isLockedOut changes.
            this.ActivateCommsControlItems(!lockout);
            this._isLockedOut = lockout;
        }

        /// <summary> @fn      ActivateCommsControlItems
        ///
        /// @brief   Activate comms control items.
        ///
        /// @date    28.07.2008
        ///
        /// @param   enable    true to enable, false to disable. 
        /// </summary>
        private void ActivateCommsControlItems(bool enable)
        {
            if (this.ParentForm != null)
            {
                this.ParentForm.Enabled = enable;
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // BaseCommsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "BaseCommsControl";
            this.Size = new System.Drawing.Size(366, 287);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary> @struct  OnDeviceStatusChangedDelegate
        ///
        /// @date    09.01.2008
        /// </summary>
        protected delegate void OnDeviceStatusChangedDelegate(DeviceStatus status);

        /// <summary> @struct  OnPacketReceivedDelegate
        ///
        /// @date    09.01.2008
        /// </summary>
        protected delegate void OnPacketReceivedDelegate(BaseNetPacket packet, CommsAction verb);
    }
}
