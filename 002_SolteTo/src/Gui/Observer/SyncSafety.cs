/*
 * Marks device objects as recently changed for a short time, so that other code can ask whether an
 * object is still protected. ProtectObject arms a record for the object, keyed by its category and
 * id. A 100 ms timer counts each record down and drops it at zero. IsObjectProtected looks the
 * record up and reports whether it is still armed. All records are cleared whenever the device
 * status changes to Online.
 */
using System;

namespace SolteTo.Gui.Observer
{
    internal static class SyncSafety
    {
        /// <summary>
        /// Runs once, before the class is first used, and starts the countdown timer. A WinForms
        /// timer raises Tick through the message loop, so countdowns run on the UI thread alongside
        /// the callers.
        /// </summary>
        static SyncSafety()
        {
            _syncTimer = new System.Windows.Forms.Timer();
            _syncTimer.Interval = 100;
            _syncTimer.Tick += new EventHandler(OnSyncTimerElapsed);
            _syncTimer.Start();

            _syncSafetyList = new System.Collections.Generic.List<SyncSafetyRec>();

            AppTasks.AppTaskCommsStatus taskStatus;
            taskStatus = Framework.ApplicationManager.ServiceControlManager.GetTask<AppTasks.AppTaskCommsStatus>();
            taskStatus.DeviceStatusChanged += new AppTasks.CommsStatusChangedHandler(OnDeviceStatusChanged);
        }

        public static void GlobalReset()
        {
            _syncSafetyList.Clear();
        }

        static void OnDeviceStatusChanged(SolteTo.AppTasks.DeviceStatus status)
        {
            // Repeated reports of the same status are ignored, so the list is cleared only on a
            // transition into Online.
            if (status == devStatus)
                return;

            devStatus = status;
            if (status == SolteTo.AppTasks.DeviceStatus.Online)
                GlobalReset();
        }

        static void OnSyncTimerElapsed(object sender, System.EventArgs e)
        {
            try
            {
                System.Collections.Generic.List<SyncSafetyRec> elapsed = new System.Collections.Generic.List<SyncSafetyRec>();
                // Expired records are gathered first and removed afterwards, because removing from
                // the list while enumerating it would throw.
                foreach (SyncSafetyRec rec in _syncSafetyList)
                {
                    if (rec.SyncSafetyCounter > 0)
                    {
                        rec.SyncSafetyCounter--;
                        if (rec.SyncSafetyCounter == 0)
                            elapsed.Add(rec);
                    }
                }
                foreach (SyncSafetyRec rec in elapsed)
                    _syncSafetyList.Remove(rec);
            }
            catch { }
        }

        public enum SyncSafetyCategory
        {
            Undefined = 0,
            GlobalObject = 1,
            PresetObject = 2
        }

        public class SyncSafetyRec
        {
            /// <summary>
            /// There are 15 ticks of 100 ms each, so protection lasts about 1.5 seconds after the
            /// last ProtectObject call.
            /// </summary>
            private const int SYNC_SAFETY_COUNT = 15;
            public SyncSafetyCategory Category;
            public UInt32 UniqueId;
            public int SyncSafetyCounter;

            public SyncSafetyRec(SyncSafetyCategory c, UInt32 uid)
            {
                Category = c;
                UniqueId = uid;
            }

            public void Set()
            {
                SyncSafetyCounter = SYNC_SAFETY_COUNT;
            }

            public bool Armed
            {
                get { return SyncSafetyCounter > 0; }
            }
        }

        private static System.Windows.Forms.Timer _syncTimer;
        private static System.Collections.Generic.List<SyncSafetyRec> _syncSafetyList;
        private static SolteTo.AppTasks.DeviceStatus devStatus;


        /// <summary>
        /// Builds a lookup key from the object and matches on both category and id, because global
        /// and preset ids can coincide. Returns null for unrecognised objects.
        /// </summary>
        private static SyncSafetyRec GetSyncProtectRec(object obj)
        {
            SyncSafetyRec objDetails = GetObjectSyncDetails(obj);

            if (objDetails == null) return null;

            foreach (SyncSafetyRec rec in _syncSafetyList)
            {
                if (rec.Category == objDetails.Category && rec.UniqueId == objDetails.UniqueId)
                    return rec;
            }

            return null;
        }
        public static void ProtectObject(object obj)
        {
            SyncSafetyRec rec = GetSyncProtectRec(obj);
            if (rec != null)
            {
                rec.Set(); return;
            }

            // For a new object, the freshly built key record is armed and stored directly.
            SyncSafetyRec newRec = GetObjectSyncDetails(obj);
            newRec.Set();
            _syncSafetyList.Add(newRec);
        }
        public static bool IsObjectProtected(object obj)
        {
            SyncSafetyRec rec = GetSyncProtectRec(obj);

            if (rec != null)
            {
                if (rec.Armed) return true;
                // A record that has counted down is dropped here as well, not only by the timer.
                _syncSafetyList.Remove(rec);
                return false;
            }

            return false;
        }
        private static SyncSafetyRec GetObjectSyncDetails(object obj)
        {
            if (obj is SolteTo.Device.GlobalObj.BaseGlobalObject)
            {
                SolteTo.Device.GlobalObj.BaseGlobalObject glo = obj as SolteTo.Device.GlobalObj.BaseGlobalObject;
                return new SyncSafetyRec(SyncSafetyCategory.GlobalObject, glo.GlobalObjectNumber);
            }

            if (obj is SolteTo.Device.PresetObj.BasePresetObject)
            {
                SolteTo.Device.PresetObj.BasePresetObject pso = obj as SolteTo.Device.PresetObj.BasePresetObject;
                UInt32 u32 = 0;
                u32 = pso.PresetId;
                // The preset id goes in the upper 16 bits and the object number in the lower 16.
                // For example, preset 3 with object 5 gives (3 << 16) + 5 = 196613.
                u32 = u32 << 16;
                u32 += pso.PresetObjectNumber;
                return new SyncSafetyRec(SyncSafetyCategory.PresetObject, u32);
            }

            return null;
        }


    }
}
