using System;
using SolteTo.Device.Net;
using SolteTo.Device.Config;
using SolteTo.Device.PresetObj;
using SolteTo.Device.GlobalObj;
using PotPermissions;

namespace SolteTo.Gui.Observer
{
    /// <summary>
    /// Raises its event with a null sender, so handlers must not rely on the sender argument.
    /// </summary>
    public static class AuthorisationObserver
    {
        public static event EventHandler AuthorisationChanged;

        /// <summary>
        /// Does nothing when no handler is subscribed.
        /// </summary>
        public static void NotifyAuthorisationChanged()
        {
            if (AuthorisationChanged != null)
            {
                AuthorisationChanged(null, EventArgs.Empty);
            }
        }
    }
    /// <summary>
    /// Static class that implements the global notification services for the application.
    /// </summary>
    public static class ConfigObserver
    {
        /// <summary>
        /// Defines the device lockout delegates that allow objects to
        /// subscribe to these notifications
        /// </summary>
        public delegate void LockoutChangedEventHandler(bool lockout);
        /// <summary>
        /// Defines the observers of the LockoutChanged event.
        /// </summary>
        public static event LockoutChangedEventHandler LockoutChanged;
        /// <summary>
        /// Defines the global object update model event set. Subscribers to this
        /// interface will be notified whenever ANY global object's Value changes
        /// as a result of:
        ///  - user interactions with GUI
        ///  - receipt of a reply packet for some sent packet
        ///  - receipt of a resume packet
        /// </summary>
        public delegate void GlobalObjectChangedEventHandler(NotifySource src, BaseGlobalObject gObj, object notificationSrcObject);
        /// <summary>
        /// This only stores a flag. Setting it raises no event, so anything that depends on it has
        /// to read it itself.
        /// </summary>
        public static bool ModalWorkerControlActive { 
            get {
                return _modalWorkerControlActive;
            }
            set {
                _modalWorkerControlActive = value;
            } 
        }
        static bool _modalWorkerControlActive = false;
        public static event GlobalObjectChangedEventHandler GlobalObjectChanged;
        /// <summary>
        /// Defines the preset object update model event set. Subscribers to this
        /// interface will be notified whenever ANY preset object's Value changes
        /// as a result of:
        ///  - user interactions with GUI
        ///  - receipt of a reply packet for some sent packet
        ///  - receipt of a resume packet
        /// </summary>
        public delegate void PresetObjectChangedEventHandler(NotifySource src, BasePresetObject pObj, object notificationSrcObject);
        public static event PresetObjectChangedEventHandler PresetObjectChanged;
        /// <summary>
        /// Defines the output channel access changed delegate set. Subscribers to this
        /// interface will be notified whenever any event occurs that changes the setting / apperance
        /// of the output channel access button or handled internal mute state.
        /// </summary>
        public static event EventHandler OutputChannelAccessChanged;

        /// <summary>
        /// Enum passed via GlobalObjectChangedEventHandler/PresetObjectChangedEventHandler delegates.
        /// Defines intent of subscribers...
        /// </summary>
        public enum NotifySource
        {
            /// <summary>
            /// Zero is the default value of the enum, so an unset source reads as Unknown.
            /// </summary>
            Unknown = 0,
            User,
            ReplyPacket,
            SyncPacket
        }

        /// <summary>
        /// Called to notify all subscribers to the GlobalObjectChanged event.
        /// </summary>
        public static void NotifyGlobalObjectChange(NotifySource src, BaseGlobalObject gObj, object notificationSrcObject)
        {
            // A User change marks the object as protected before subscribers run. The sync decoder
            // skips protected objects, so a later status packet cannot overwrite a value the user
            // has just edited. ReplyPacket, SyncPacket and Unknown sources never protect.
            if (src == NotifySource.User)
            {
                SyncSafety.ProtectObject(gObj);
            }
            if (GlobalObjectChanged != null)
            {
                GlobalObjectChanged(src, gObj, notificationSrcObject);
            }
        }
        /// <summary>
        /// Called to notify all subscribers to the PresetObjectChanged event.
        /// </summary>
        public static void NotifyPresetObjectChange(NotifySource src, BasePresetObject pObj, object notificationSrcObject)
        {
            // Same rule as for global objects: only User changes protect the preset object against
            // incoming sync data.
            if (src == NotifySource.User)
            {
                SyncSafety.ProtectObject(pObj);
            }
            if (PresetObjectChanged != null)
            {
                PresetObjectChanged(src, pObj, notificationSrcObject);
            }
        }

        /// <summary>
        /// Called to notify all subscribers to the LockoutChangedEventHandler event.
        /// </summary>
        public static void NotifyLockoutChange(bool lockout)
        {
            if (LockoutChanged != null)
            {
                // Handlers receive the new lockout state, not a toggle.
                LockoutChanged(lockout);
            }
        }

        /// <summary>
        /// Called to notify all subscribers to the OutputChannelAccessChanged event.
        /// </summary>
        public static void NotifyOutputChannelAccessChanged()
        {
            //notify all observers that the global output channel access state has
            //changed. eg. status of button has changed to active/inactive.
            if (OutputChannelAccessChanged != null)
            {
                // The sender is null, as it is for the other static events.
                OutputChannelAccessChanged(null, EventArgs.Empty);
            }
        }
    }
}
