// BaseCommsControl.cs

using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using AlriVex.Controls;

using SolteTo.AppTasks;
using SolteTo.Device;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.Net;
using SolteTo.Device.PresetObj;
using SolteTo.Framework;
using SolteTo.Framework.Controls;
using SolteTo.Gui.Localisation;
using SolteTo.Gui.Observer;

using Timer = System.Windows.Forms.Timer;

namespace SolteTo.Gui.Controls
{
    /// <summary>
    /// Base class for configuration controls that monitor device communications.
    /// </summary>
    public class BaseCommsControl : BaseConfigControl
    {
        # region Delegates

        /// <summary>
        /// These delegate types are used to marshal callbacks onto the UI thread with Invoke.
        /// </summary>
        protected delegate void OnDeviceStatusChangedDelegate(DeviceStatus status);
        protected delegate void OnPacketReceivedDelegate(BaseNetPacket packet, CommsAction verb);
        private delegate void GlobalObjectChangedInvoker(
                    ConfigObserver.NotifySource src,
                    BaseGlobalObject gObj,
                    object notificationSrcObject);
        private delegate void PresetObjectChangedInvoker(
                    ConfigObserver.NotifySource src,
                    BasePresetObject pObj,
                    object notificationSrcObject);

        # endregion

        # region Constants

        /// <summary>
        /// With a 125 ms interval the timer fires 8 times a second.
        /// </summary>
        protected const int MONITOR_TIMER_TICK = 125;
        /// <summary>
        /// With a 5000 ms interval the seize state is polled every 5 s while the overlay is
        /// visible.
        /// </summary>
        protected const int LOCKOUT_TIMER_TICK = 5000;
        
        #endregion

        #region Members

        /// <summary>
        /// This must be set before OnInitialUpdate to take effect.
        /// </summary>
        private bool m_DummyRenderControlFlag;
        private bool m_DisableEventsFlag;
        private DeviceStatus m_Status;
        private NonVolatileScheduler m_NvService;
        private DeviceCommsTask m_DataService;
        protected bool _isLockedOut;
        protected Timer _monitoringTimer;
        protected Timer _lockoutTimer;
        protected IgnorePacketControl _ignorePacketControl;
        private bool m_FirstPollCompleted;
        private NetPacketSmon m_SigMonPacket;
        private NetPacketIgno m_IgnoPacket;
        private NetPacketSepl m_SeplPacket;
        private string m_OriginalTitle = string.Empty;
        /// <summary>
        /// There is one lock per pending-packet slot, so a slow producer of one kind never blocks
        /// the other two.
        /// </summary>
        private object m_LockSmonPackets = new object();
        private object m_LockIgnoPackets = new object();
        private object m_LockSeplRSeplPackets = new object();

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public BaseCommsControl()
        {
            // The resync overlay is created hidden and stays a child of this control for its whole
            // lifetime.
            _ignorePacketControl = new IgnorePacketControl();
            _ignorePacketControl.Visible = false;
            _ignorePacketControl.ResyncLabel.Text = Strings.IdIgnoResyncText;
            Controls.Add(_ignorePacketControl);
        }


        #endregion

        #region Properties

        /// <summary>
        /// Flag to indicate that this instance of the control is only 
        /// being used to render the control to a bitmap
        /// </summary>
        public bool IsDummyRenderControl
        {
            get
            {
                return m_DummyRenderControlFlag;
            }
            set
            {
                m_DummyRenderControlFlag = value;
            }
        }

        /// <summary>
        /// Initialisation.
        /// </summary>
        public override void OnInitialUpdate()
        {
            // First call the base class.
            base.OnInitialUpdate();

            // check if this is a dummy instance used for capturing the view
            if (m_DummyRenderControlFlag)
            {
                // A dummy render instance gets no timers, comms handlers or observers, and OnClose
                // skips their cleanup to match.
                return;
            }

            // setup monitoring timer
            _monitoringTimer = new Timer();
            _monitoringTimer.Interval = MONITOR_TIMER_TICK;
            _monitoringTimer.Tick += new EventHandler(OnMonitoringTimerTick);

            // setup lockout timer
            _lockoutTimer = new Timer();
            _lockoutTimer.Interval = LOCKOUT_TIMER_TICK;
            _lockoutTimer.Tick += new EventHandler(OnLockoutTimerTick);


            // Starting from false means the first Online status seen starts the timers.
            m_FirstPollCompleted = false;

            // Each handler is attached only when its task exists.
            DeviceCommsTask COMMS_TASK =
                ApplicationManager.ServiceControlManager.GetTask<DeviceCommsTask>();
            if(COMMS_TASK != null)
            {
                COMMS_TASK.AddSmonHandler(
                        new PacketReceivedHandler(OnSigMonReceived));
                COMMS_TASK.AddSyncHandler(
                        new PacketReceivedHandler(OnSyncPacketReceived));
                COMMS_TASK.AddIgnoreHandler(
                        new PacketReceivedHandler(OnIgnoreReceived));
                
            }
            DeviceStatusTask nvCommTask =
                ApplicationManager.ServiceControlManager.GetTask<DeviceStatusTask>();
            if (nvCommTask != null)
            {
                nvCommTask.AddStatusListener(
                        new DeviceStatusHandler(OnNvCommtaskDeviceStatusChanged));

            }


            // ParentForm may be null at this point, and the resulting exception leaves the title
            // empty.
            try
            {
                m_OriginalTitle = this.ParentForm.Text;
            }
            catch
            {
                m_OriginalTitle = string.Empty;
            }

            m_NvService =
                ApplicationManager.ServiceControlManager.GetTask<NonVolatileScheduler>();
            m_DataService = ApplicationManager.ServiceControlManager.GetTask<DeviceCommsTask>();

            // Every observer attached here must be detached in OnClose, or the observer's events
            // keep referring to this control after it closes.
            AttachObserver();
        }


        /// <summary>
        /// Cleanup on close.
        /// </summary>
        public override void OnClose(CancelEventArgs e)
        {
            // check if this is a design instance
            if (DesignMode == true)
            {
                // Design and dummy instances never attached handlers or created timers, so only
                // the base cleanup applies.
                base.OnClose(e);
                return;
            }

            // check if this is a dummy instance used for capturing the view
            if (m_DummyRenderControlFlag == true)
            {
                base.OnClose(e);
                return;
            }

            // detach observers
            DetachObserver();

            // cleanup controls
            _ignorePacketControl.Dispose();

            // Removal passes new delegate instances. .NET compares delegates by target and method,
            // so these match the ones added in OnInitialUpdate.
            DeviceCommsTask COMMS_TASK =
                ApplicationManager.ServiceControlManager.GetTask<DeviceCommsTask>();
            COMMS_TASK.RemoveSmonHandler(new PacketReceivedHandler(OnSigMonReceived));
            COMMS_TASK.RemoveSyncHandler(new PacketReceivedHandler(OnSyncPacketReceived));
            COMMS_TASK.RemoveIgnoreHandler(new PacketReceivedHandler(OnIgnoreReceived));
            

            DeviceStatusTask nvCommTask =
                ApplicationManager.ServiceControlManager.GetTask<DeviceStatusTask>();
            nvCommTask.RemoveStatusListener(new DeviceStatusHandler(OnNvCommtaskDeviceStatusChanged));
            

            // stop timed events
            _monitoringTimer.Stop();
            _monitoringTimer.Dispose();

            // stop timed events
            _lockoutTimer.Stop();
            _lockoutTimer.Dispose();

            // call base class
            base.OnClose(e);
        }


        /// <summary>
        /// The lockout timer tick event
        /// </summary>
        private void OnLockoutTimerTick(object sender, EventArgs e)
        {
            // only poll the seize state while the Ignore Packet Control is visible
            if (_ignorePacketControl.Visible)
            {
                // poll the seize state of the device
                DeviceCommsTask commTask =
                    ApplicationManager.ServiceControlManager.GetTask<DeviceCommsTask>();

                // The seize state is polled only while the resync overlay is shown. The reply
                // arrives through OnLockoutTimerPacketReceived and is acted on by the next
                // monitoring tick.
                NetPacketSeiz seizePacket = new NetPacketSeiz();
                seizePacket.SeizeCommand = NetPacketSeiz.SeizeCommandType.Poll;

                DevCommsData data = new DevCommsData();
                data.Packet = seizePacket;
                data.IsRetry = false;
                // The poll is queued with ACTION_ONLINE_OBJ_WRITE, the same verb used for object
                // writes.
                data.Verb = CommsAction.ACTION_ONLINE_OBJ_WRITE;

                // The completion routine runs when the comms task finishes this command, and its
                // packet may be of any type.
                data.CompletionRoutine += 
                    new DevCommsCompletionRoutine(OnLockoutTimerPacketReceived);
                
                commTask.EnqueueCommand(data);
            }
        }

        /// <summary>
        /// Called followng completion of the timer send.
        /// </summary>
        private void OnLockoutTimerPacketReceived(BaseNetPacket packet, bool commsError)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(m_LockSeplRSeplPackets, ref lockTaken);
                try
                {
                    // A reply that is not a NetPacketSepl stores null, which the monitoring tick
                    // ignores.
                    m_SeplPacket = packet as NetPacketSepl;
                }
                catch
                {
                    m_SeplPacket = null;
                }
            }
            finally
            {
                if (lockTaken) Monitor.Exit(m_LockSeplRSeplPackets);
            }
        }

        /// <summary>
        /// Called when on seize is released.
        /// </summary>
        protected virtual void OnSeizeReleased()
        {
        }


        /// <summary>
        /// The monitoring timer tick event
        /// </summary>
        private void OnMonitoringTimerTick(object sender, EventArgs e)
        {
            NetPacketSmon sigMonPacket = null;
            NetPacketIgno ignoPacket = null;
            NetPacketSepl seplPacket = null;

            // Monitor.Enter with a ref flag sets lockTaken only once the lock is held, so the
            // finally block releases only a lock that was actually taken.
            bool lockTaken = false;
            try
            {
                // Signal, ignore and seize-reply packets arrive through handlers that run off the
                // UI thread. Each handler stores only the latest packet under its own lock, and
                // this tick takes it and clears the slot. Only the newest packet between two ticks
                // is ever dispatched, and at 125 ms that is at most 8 per second per kind.
                Monitor.Enter(m_LockSmonPackets, ref lockTaken);
                if (m_SigMonPacket != null)
                {
                    sigMonPacket = m_SigMonPacket;
                    m_SigMonPacket = null;
                }
            }
            finally
            {
                if (lockTaken) Monitor.Exit(m_LockSmonPackets);
            }
            // A taken packet is discarded rather than kept when a modal worker dialog is active.
            if (sigMonPacket != null)
            {
                // don't do signal monitoring if we are running a modal worker dialog
                if (ConfigObserver.ModalWorkerControlActive == false)
                {
                    OnSigMonPacketReceived(sigMonPacket);
                }
            }

            lockTaken = false;
            try
            {
                Monitor.Enter(m_LockIgnoPackets, ref lockTaken);
                if (m_IgnoPacket != null)
                {
                    ignoPacket = m_IgnoPacket;
                    m_IgnoPacket = null;
                }
            }
            finally
            {
                if (lockTaken) Monitor.Exit(m_LockIgnoPackets);
            }
            // An ignore packet only shows the overlay, and it stays up until a seize-release reply
            // arrives or the device goes offline.
            if (ignoPacket != null)
            {
                ShowIgnorePacketControl();

            }

            lockTaken = false;
            try
            {
                Monitor.Enter(m_LockSeplRSeplPackets, ref lockTaken);
                if (m_SeplPacket != null)
                {
                    seplPacket = m_SeplPacket;
                    m_SeplPacket = null;
                }
            }
            finally
            {
                if (lockTaken) Monitor.Exit(m_LockSeplRSeplPackets);
            }

            // Only a seize reply reporting release hides the overlay and calls OnSeizeReleased.
            // Any other reply leaves the overlay up until the next 5 s poll.
            if (seplPacket != null)
            {
                // check if the seize has been released
                if (seplPacket.IsReleased == true)
                {
                    
                    HideIgnorePacketControl();
                    OnSeizeReleased();
                }
            }
            
            // This runs on every tick, after the three packet slots have been drained.
            OnMonitorTimerTickCustom();
        }
       
        /// <summary>
        /// Override to perform any cutom monitoring
        /// </summary>
        protected virtual void OnMonitorTimerTickCustom()
        {
            //nop
        }



        /// <summary>
        /// On receipt of signal monitoring packets.
        /// This method stores the received packet in a local member
        /// and is dispatched from the OnMonitoringTimerTick() event.
        /// </summary>
        /// <param name="packet">The Net packet that was received</param>
        /// <param name="verb">The reason the packet was sent</param>
        private void OnSigMonReceived(BaseNetPacket packet, CommsAction verb)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(m_LockSmonPackets, ref lockTaken);
                try
                {
                    // The 'as' cast stores null for any packet that is not a NetPacketSmon, and
                    // the tick then treats the slot as empty.
                    m_SigMonPacket = packet as NetPacketSmon;
                }
                catch
                {
                    m_SigMonPacket = null;
                }
            }
            finally
            {
                if (lockTaken) Monitor.Exit(m_LockSmonPackets);
            }
        }
        /// <summary>
        /// Called on a sigmon packet.
        /// </summary>
        protected virtual void OnSigMonPacketReceived(NetPacketSmon packet)
        {
        }


        /// <summary>
        /// On receipt of sync packets.
        /// </summary>
        private void OnSyncPacketReceived(BaseNetPacket packet, CommsAction verb)
        {
            // syncPacket is null when the packet is not a NetPacketSync, and the override still
            // receives it.
            NetPacketSync syncPacket = packet as NetPacketSync;

            // default to TRUE if we are not modal
            bool processPacketFlag = true;

            // check if we are active
            if (ConfigObserver.ModalWorkerControlActive)
            {
                // are we waking up?
                if (verb == CommsAction.ACTION_CONFIG_RETRIEVE)
                {
                    processPacketFlag = true;
                }
                else
                {
                    processPacketFlag = false;
                }
            }

            if (processPacketFlag)
            {
                OnSyncPacketReceived(syncPacket, verb);
            }
        }
        /// <summary>
        /// OnSyncPacketReceived
        /// </summary>
        protected virtual void OnSyncPacketReceived(NetPacketSync packet, CommsAction verb)
        {
        }
            


        /// <summary>
        /// On receipt of ignore packets.
        /// </summary>
        private void OnIgnoreReceived(BaseNetPacket packet, CommsAction verb)
        {
            // All ignore packets pass through the virtual so derived controls can intercept them.
            OnIgnorePacketReceived(packet, verb);
        }
        /// <summary>
        /// Stores a received ignore packet for the monitoring timer.
        /// </summary>
        protected virtual void OnIgnorePacketReceived(BaseNetPacket packet, CommsAction verb)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(m_LockIgnoPackets, ref lockTaken);
                try
                {
                    // Overrides that skip this base call leave the overlay unshown, because the
                    // tick only reacts to a stored NetPacketIgno.
                    m_IgnoPacket = packet as NetPacketIgno;
                }
                catch
                {
                    m_IgnoPacket = null;
                }
            }
            finally
            {
                if (lockTaken) Monitor.Exit(m_LockIgnoPackets);
            }
        }
        

        /// <summary>
        /// Display the ignore packet control.
        /// </summary>
        private void ShowIgnorePacketControl()
        {
            try
            {
                // Exceptions are swallowed so that showing the overlay never aborts the monitoring
                // tick.
                _ignorePacketControl.Left = 0;
                _ignorePacketControl.Top = 0;
                _ignorePacketControl.Dock = DockStyle.Fill;
                // The overlay fills the control and is brought in front of all sibling controls,
                // so the screen content cannot be used while it shows.
                _ignorePacketControl.BringToFront();
                _ignorePacketControl.Visible = true;
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// Hide the ignore packet control.
        /// </summary>
        private void HideIgnorePacketControl()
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
        /// On device status changed event.
        /// </summary>
        private void OnNvCommtaskDeviceStatusChanged(DeviceStatus status)
        {
            OnDeviceStatusChanged(status);
            // m_Status is written after the virtual handler returns, so during
            // OnDeviceStatusChanged it still holds the previous status.
            m_Status = status;
        }

       
        /// <summary>
        /// Called when the device status has changed.
        /// </summary>
        protected virtual void OnDeviceStatusChanged(DeviceStatus status)
        {
            // Status events arrive on a non-UI thread, so the method re-enters itself on the UI
            // thread before touching timers or controls.
            if (!this.InvokeRequired)
            {
                m_SigMonPacket = null;

                // perform actions that depend on the device status
                switch (status)
                {
                    // m_FirstPollCompleted records whether the timers are running. Online starts
                    // them only from the stopped state, and only while this control is visible.
                    case DeviceStatus.Online:
                        {
                            // if we have been offline and we are the current control, start the monitoring timers
                            if (m_FirstPollCompleted == false && Visible)
                            {
                                // reset members
                                bool tempLockTaken = false;
                                try
                                {
                                    // Pending packets are dropped before the timers start, so
                                    // nothing queued before the device went offline is dispatched.
                                    Monitor.Enter(m_LockSmonPackets, ref tempLockTaken);
                                    m_SigMonPacket = null;
                                }
                                finally
                                {
                                    if (tempLockTaken) Monitor.Exit(m_LockSmonPackets);
                                }

                                tempLockTaken = false;
                                try
                                {
                                    Monitor.Enter(m_LockIgnoPackets, ref tempLockTaken);
                                    m_IgnoPacket = null;
                                }
                                finally
                                {
                                    if (tempLockTaken) Monitor.Exit(m_LockIgnoPackets);
                                }

                                tempLockTaken = false;
                                try
                                {
                                    Monitor.Enter(m_LockSeplRSeplPackets, ref tempLockTaken);
                                    m_SeplPacket = null;
                                }
                                finally
                                {
                                    if (tempLockTaken) Monitor.Exit(m_LockSeplRSeplPackets);
                                }


                                // start timer
                                _monitoringTimer.Start();
                                this._lockoutTimer.Start();

                                // Setting this only after both timers start keeps the flag matched
                                // to the timer state.
                                m_FirstPollCompleted = true;
                            }
                            break;
                        }

                    // Every status other than Online counts as offline here.
                    default:
                        {
                            // if we have been online, stop the monitoring timers
                            if (m_FirstPollCompleted == true)
                            {
                                // reset members
                                bool tempLockTaken = false;
                                try
                                {
                                    Monitor.Enter(m_LockSmonPackets, ref tempLockTaken);
                                    m_SigMonPacket = null;
                                }
                                finally
                                {
                                    if (tempLockTaken) Monitor.Exit(m_LockSmonPackets);
                                }

                                tempLockTaken = false;
                                try
                                {
                                    Monitor.Enter(m_LockIgnoPackets, ref tempLockTaken);
                                    m_IgnoPacket = null;
                                }
                                finally
                                {
                                    if (tempLockTaken) Monitor.Exit(m_LockIgnoPackets);
                                }


                                tempLockTaken = false;
                                try
                                {
                                    Monitor.Enter(m_LockSeplRSeplPackets, ref tempLockTaken);
                                    m_SeplPacket = null;
                                }
                                finally
                                {
                                    if (tempLockTaken) Monitor.Exit(m_LockSeplRSeplPackets);
                                }


                                // stop timers
                                _monitoringTimer.Stop();
                                // The overlay is hidden after both timers stop, so a late tick
                                // cannot show it again.
                                this._lockoutTimer.Stop();

                                // Resetting this lets the next Online status start the timers
                                // again.
                                m_FirstPollCompleted = false;
                                HideIgnorePacketControl();

                                // clear pending non-volatile writes
                                m_NvService.ClearEntries();
                            }
                            break;
                        }
                }
            }
            else
            {
                // Invoke is synchronous, so the status task's thread waits until the UI thread has
                // handled the change.
                base.Invoke(new OnDeviceStatusChangedDelegate(this.OnDeviceStatusChanged), status);
            }
        }


        #endregion

        #region Protected members

        /// <summary>
        /// Whether to fire events programatically.
        /// </summary>
        public bool DisableEventsFlag
        {
            get { return m_DisableEventsFlag; }
            set { m_DisableEventsFlag = value; }
        }

        /// <summary>
        /// Original Title of form.
        /// </summary>
        public string OriginalTitle
        {
            get
            {
                return m_OriginalTitle;
            }
        }

        #region Observer

        /// <summary>
        /// Attaches to the observer.
        /// </summary>
        protected void AttachObserver()
        {
            // observe global changes
            ConfigObserver.GlobalObjectChanged +=
                new ConfigObserver.GlobalObjectChangedEventHandler(
                    OnObserverGlobalObjectChanged);

            // observe preset changes
            ConfigObserver.PresetObjectChanged +=
                new ConfigObserver.PresetObjectChangedEventHandler(
                    OnObserverPresetObjectChanged);
            
            // observe lockout changes
            ConfigObserver.LockoutChanged +=
                new ConfigObserver.LockoutChangedEventHandler(
                    OnConfigObserverLockoutChanged);

            // This handler is attached without a UI-thread check, so overrides run on the thread
            // that raised the event.
            ConfigObserver.OutputChannelAccessChanged +=
                new EventHandler(OnConfigObserverOutputChannelAccessChanged);

        }
        /// <summary>
        /// Detachs from the observer.
        /// </summary>
        protected void DetachObserver()
        {
            // un-observe global changes
            ConfigObserver.GlobalObjectChanged -=
                new ConfigObserver.GlobalObjectChangedEventHandler(
                    OnObserverGlobalObjectChanged);

            // un-observe preset changes
            ConfigObserver.PresetObjectChanged -=
                new ConfigObserver.PresetObjectChangedEventHandler(
                    OnObserverPresetObjectChanged);

            // un-observe lockout changes
            ConfigObserver.LockoutChanged -=
                new ConfigObserver.LockoutChangedEventHandler(
                    OnConfigObserverLockoutChanged);

            ConfigObserver.OutputChannelAccessChanged -=
                new EventHandler(OnConfigObserverOutputChannelAccessChanged);
        }

        /// <summary>
        /// Handles the GlobalObjectChanged event of the ConfigObserver.
        /// </summary>
        /// <param name="src">The source of the event.</param>
        /// <param name="gObj">The global object.</param>
        /// <param name="notificationSrcObject">The notification source object.</param>
        private void OnObserverGlobalObjectChanged(
                ConfigObserver.NotifySource src,
                BaseGlobalObject gObj,
                object notificationSrcObject)
        {
            // Observer events may be raised on any thread, so the handler re-invokes itself on the
            // UI thread and waits for it to finish.
            if (this.InvokeRequired)
            {
                this.Invoke(new GlobalObjectChangedInvoker(this.OnObserverGlobalObjectChanged), src, gObj, notificationSrcObject);
            }
            else
            {
                // call the virtual method
                OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);
            }
        }
        /// <summary>
        /// Called when a global object has changed.
        /// </summary>
        /// <param name="src">The source of the notification.</param>
        /// <param name="gObj">The global object.</param>
        /// <param name="notificationSrcObject">The notificationSrcObject sent with the event.</param>
        protected virtual void OnConfigObserverGlobalObjectChanged(
                ConfigObserver.NotifySource src,
                BaseGlobalObject gObj,
                object notificationSrcObject)
        {
        }

        /// <summary>
        /// Called when the output channel access value has been changed.
        /// </summary>
        protected virtual void OnConfigObserverOutputChannelAccessChanged(
            object sender,
            EventArgs e)
        {

        }

        /// <summary>
        /// Performs any notifications.
        /// </summary>
        /// <param name="src">The source.</param>
        /// <param name="gObj">The global object.</param>
        protected void DoNotifyGlobalObjectChange(
                ConfigObserver.NotifySource src,
                BaseGlobalObject gObj)
        {
            // update
            ConfigObserver.NotifyGlobalObjectChange(src, gObj, this);
        }


        /// <summary>
        /// Handles the PresetObjectChanged event of the ConfigObserver.
        /// </summary>
        /// <param name="src">The source of the notification.</param>
        /// <param name="pObj">The preset object.</param>
        /// <param name="notificationSrcObject">The notification source object.</param>
        private void OnObserverPresetObjectChanged(
                ConfigObserver.NotifySource src,
                BasePresetObject pObj,
                object notificationSrcObject)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new PresetObjectChangedInvoker(this.OnObserverPresetObjectChanged), src, pObj, notificationSrcObject);
            }
            else
            {
                // call the virtual method
                OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);
            }
        }
        /// <summary>
        /// Called when a preset has changed.
        /// </summary>
        /// <param name="src">The source of the notification.</param>
        /// <param name="pObj">The p object.</param>
        /// <param name="notificationSrcObject">The notificationSrcObject sent with the event.</param>
        protected virtual void OnConfigObserverPresetObjectChanged(
                ConfigObserver.NotifySource src,
                BasePresetObject pObj,
                object notificationSrcObject)
        {
        }
        /// <summary>
        /// Performs any notifications.
        /// </summary>
        /// <param name="src">The source.</param>
        /// <param name="pObj">the Preset Object.</param>
        protected void DoNotifyPresetObjectChange(
                ConfigObserver.NotifySource src,
                BasePresetObject pObj)
        {
            // update
            ConfigObserver.NotifyPresetObjectChange(src, pObj, this);
        }
        
        /// <summary>
        /// On lockout changed
        /// </summary>
        /// <param name="isLockedOut">If True control is locked out.</param>
        private void OnConfigObserverLockoutChanged(bool isLockedOut)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ConfigObserver.LockoutChangedEventHandler(this.OnConfigObserverLockoutChanged), isLockedOut);
                return;
            }
            // called when the configuration is changed by a remote unit
            // enable or disable the control depending on the flag
            EnabledControl(!isLockedOut);
            // The whole parent form is enabled or disabled, not just this control.
            _isLockedOut = isLockedOut;
        }
        /// <summary>
        /// Enable / Disable the control.
        /// </summary>
        /// <param name="isEnabled">Enable / Disable</param>
        private void EnabledControl(bool isEnabled)
        {
            // Before the control is placed on a form, ParentForm is null and the lockout change
            // has no visible effect.
            if (ParentForm != null)
            {
                ParentForm.Enabled = isEnabled;
            }
        }
        #endregion

        #region Transmit Global / Preset

        /// <summary>
        /// Transmits global object.
        /// </summary>
        /// <param name="gObj">Global object</param>
        /// <param name="useNvService">True if we should use the NV service</param>
        protected void TransmitGlobalObject(BaseGlobalObject gObj, bool useNvService)
        {
            // The NV path schedules the write packet and the direct path enqueues it at once. Each
            // path passes a different flag to the packet builder.
            if (useNvService)
            {
                // When the selected service is unavailable the object is silently not sent.
                if (m_NvService == null)
                {
                    // no service - nothing to do
                    return;
                }

                // write online
                m_NvService.Schedule(
                        gObj.GetGlobalObjectWritePacket(false),
                        CommsAction.ACTION_ONLINE_OBJ_WRITE,
                        false);
            }
            else
            {
                if (m_DataService == null)
                {
                    // no service - nothing to do
                    return;
                }
                
                DevCommsData commsData = new DevCommsData();
                // The write packet is built from the object at call time, so later changes to gObj
                // need another transmit.
                commsData.Packet = gObj.GetGlobalObjectWritePacket(true);
                commsData.Verb = CommsAction.ACTION_ONLINE_OBJ_WRITE;
                m_DataService.EnqueueCommand(commsData);
            }
        }
        /// <summary>
        /// Transmits preset object
        /// </summary>
        /// <param name="pObj">Preset object</param>
        /// <param name="useNvService">True if we should use the NV service</param>
        protected void TransmitPresetObject(BasePresetObject pObj, bool useNvService)
        {
            if (useNvService)
            {
                if (m_NvService == null)
                {
                    // no service - nothing to do
                    return;
                }

                // write online
                m_NvService.Schedule(
                        pObj.GetPresetObjectWritePacket(false),
                        CommsAction.ACTION_ONLINE_OBJ_WRITE,
                        false);
            }
            else
            {
                if (m_DataService == null)
                {
                    // no service - nothing to do
                    return;
                }
                
                DevCommsData commsData = new DevCommsData();
                commsData.Packet = pObj.GetPresetObjectWritePacket(true);
                commsData.Verb = CommsAction.ACTION_ONLINE_OBJ_WRITE;
                m_DataService.EnqueueCommand(commsData);
            }
        }
        #endregion

        #region Designer

        /// <summary>
        /// Designer built code.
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

        #endregion
    }
}
