using System;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.PresetObj;

namespace SolteTo.Gui.Observer
{
    /// <summary>
    /// Observes changes to the configuration of the device. 
    /// </summary>
    /// <remarks>
    /// This can occur either from a change of the config/preset by the user.
    /// <para />
    /// Object value changes from direct manipulation of gui elements as well as value changes from packets.
    /// Reply packets occur when a value of a ixdalin physical gui control has changed.
    /// Sync type packets occur when the device requests the configuration be synced to
    /// match its own object configuration.
    /// </remarks>
    public static class ConfigObserver
    {
        // handler for notify change observable and delegates
        public delegate void GlobalObjectChangedEventHandler(NotifySource src, BaseGlobalObject gObj, object notificationSrcObject);
        public delegate void PresetObjectChangedEventHandler(NotifySource src, BasePresetObject pObj, object notificationSrcObject);

        /// <summary>
        /// Notification for when global configuration has changed.
        /// </summary>
        public static event GlobalObjectChangedEventHandler GlobalObjectChanged;

        /// <summary>
        /// Notification for when preset configuration has changed.
        /// </summary>
        public static event PresetObjectChangedEventHandler PresetObjectChanged;

        /// <summary>
        /// Carries the new lockout state itself rather than an EventArgs.
        /// </summary>
        public delegate void LockoutChangedEventHandler(bool lockout);
        public static event LockoutChangedEventHandler LockoutChanged;

        /// <summary>
        /// Tracks modal operations in workerControls. This is used to prevent 
        ///  nested modal operations
        /// </summary>
        public static bool ModalWorkerControlActive { get; set; }

        /// <summary>
        /// Notification for when output channel assignment has changed.
        /// </summary>
        public static event EventHandler OutputChannelAccessChanged;

        /// <summary>
        /// Notify that the global configuration has changed.
        /// </summary>
        /// <param name="src">Notification source</param>
        /// <param name="gObj">Global Object</param>
        /// <param name="notificationSrcObject">
        /// Object indicating where the change notification respondent could get more information about the change
        /// e.g. gui callback might pass the gui control object that caused the initial change.
        /// </param>
        public static void NotifyGlobalObjectChange(NotifySource src, BaseGlobalObject gObj, object notificationSrcObject)
        {
            // Only user edits start a suppression window. Reply and sync sources must not mark, or
            // device updates would block the device's own later updates.
            switch (src)
            {
                case NotifySource.User:
                    {
                        // The mark is made before handlers run, so a handler that triggers a sync
                        // check already sees this object as suppressed.
                        SyncSafety.ProtectObject(gObj);
                        break;
                    }
            }

            // The event is null when nothing has subscribed.
            if (null != GlobalObjectChanged)
            {
                GlobalObjectChanged(src, gObj, notificationSrcObject);
            }
        }

        /// <summary>
        /// Notify that the config has changed.
        /// </summary>
        /// <param name="src">Notification source</param>
        /// <param name="pObj">Config Object</param>
        /// <param name="notificationSrcObject">
        /// Object indicating where the change notification respondent could get more information about the change
        /// e.g. gui callback might pass the gui control object that caused the initial change.
        /// </param>
        public static void NotifyPresetObjectChange(NotifySource src, BasePresetObject pObj, object notificationSrcObject)
        {
            // Only user edits mark the object, for the same reason as the global path.
            switch (src)
            {
                case NotifySource.User:
                    {
                        SyncSafety.ProtectObject(pObj);
                        break;
                    }
            }

            // The event is null when nothing has subscribed.
            if (null != PresetObjectChanged)
            {
                PresetObjectChanged(src, pObj, notificationSrcObject);
            }
        }

        /// <summary>
        /// Raises LockoutChanged with the given state; nothing is recorded here.
        /// </summary>
        public static void NotifyLockoutChange(bool lockout)
        {
            if (null != LockoutChanged)
            {
                LockoutChanged(lockout);
            }
        }

        /// <summary>
        /// Notify that the ampchannel output accessibility has changed.
        /// </summary>
        public static void NotifyOutputChannelAccessChanged()
        {
            // Sender is null because the class is static.
            if (null != OutputChannelAccessChanged)
            {
                OutputChannelAccessChanged(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// PotProcessor: notification for when the zone access list has changed.
        /// </summary>
        public static event EventHandler ZoneAccessChanged;

        /// <summary>
        /// PotProcessor: notify that the zone access list has changed.
        /// </summary>
        public static void NotifyZoneAccessChanged()
        {
            if (null != ZoneAccessChanged)
            {
                ZoneAccessChanged(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Notify without a source object (PotProcessor's sync decoder).
        /// </summary>
        public static void NotifyGlobalObjectChange(NotifySource src, BaseGlobalObject gObj)
        {
            NotifyGlobalObjectChange(src, gObj, null);
        }

        /// <summary>
        /// Notify without a source object (PotProcessor's sync decoder).
        /// </summary>
        public static void NotifyPresetObjectChange(NotifySource src, BasePresetObject pObj)
        {
            NotifyPresetObjectChange(src, pObj, null);
        }

        /// <summary>
        /// Notify source
        /// </summary>
        public enum NotifySource
        {
            /// <summary>
            /// Unknown
            /// </summary>
            Unknown,
            
            /// <summary>
            /// User notification
            /// </summary>
            User,
            
            /// <summary>
            /// Return type change notification
            /// </summary>
            ReplyPacket,

            /// <summary>
            /// Sync type change notification
            /// </summary>
            SyncPacket,
        }
    }
}
