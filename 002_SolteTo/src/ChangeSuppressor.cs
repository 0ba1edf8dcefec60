using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolteTo.Device;
using SolteTo.Device.Config;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.PresetObj;
using SolteTo.Gui;

/// <summary>
/// Keeps recently user-changed config objects from being overwritten by sync updates.
/// </summary>
static partial class ChangeSuppressor
{
    /// <summary>
    /// 	Timer for periodic event handling.
    /// </summary>
	static Timer lockoutTimer;

	/// <summary>
	/// Holds at most one entry per object, because MarkLocalChange reuses an existing entry.
	/// </summary>
	static List<SuppressionEntry> lockoutList;

    /// <summary>
    /// Last known device status.
    /// </summary>
    static SolteTo.AppTasks.DeviceStatus deviceStatus;

	/// <summary>
	/// Initializes the <see cref="ChangeSuppressor"/> class.
	/// </summary>
	static ChangeSuppressor()
	{
		// The Forms timer raises Tick through the message loop of the creating thread. The
		// countdown only advances while that loop runs.
		lockoutTimer = new Timer();
		// 100 ms per tick; with 15 ticks per countdown, a user change blocks syncs for about 1.5
		// s.
		lockoutTimer.Interval = 100;
		lockoutTimer.Tick += new EventHandler(lockoutTimer_Tick);
		lockoutTimer.Start();

		lockoutList = new List<SuppressionEntry>();

        // The static constructor needs DeviceStatusTask to be available when this class is first
        // used.
        DeviceStatusTask statusTask = SolteTo.Framework.ApplicationManager.ServiceControlManager.GetTask<DeviceStatusTask>();
        statusTask.AddStatusListener(new DeviceStatusHandler(OnDeviceStatusChanged));
	}

	/// <summary>
	/// Clears the lockout.
	/// </summary>
	public static void ClearSuppressions()
	{
		lockoutList.Clear();
	}

    /// <summary>
    /// Clears all suppressions when the device comes online.
    /// </summary>
    /// <param name="status">Device status</param>
    static void OnDeviceStatusChanged(SolteTo.AppTasks.DeviceStatus status)
    {
		// Repeated reports of the same status are ignored, so suppressions clear only on a
		// transition to Online.
		if (status == deviceStatus)
		{
			return;
		}

        deviceStatus = status;

		if (status == SolteTo.AppTasks.DeviceStatus.Online)
		{
			// Once the device reconnects, its reported state wins over any recent local edits.
			ClearSuppressions();
		}
	}

    /// <summary>
    /// Timer elapse.
    /// </summary>
	static void lockoutTimer_Tick(object sender, EventArgs e)
	{
		try
		{
			// Expired entries are collected first, because removing from lockoutList inside its
			// own foreach throws.
			List<SuppressionEntry> removeList = new List<SuppressionEntry>();

			foreach (SuppressionEntry item in lockoutList)
			{
				// Entries already at zero are not decremented again.
				if (item.RemainingTicks > 0)
				{
					item.RemainingTicks--;

					// An entry expires on the tick that takes it to zero, 15 ticks after its last
					// reset.
					if (item.RemainingTicks == 0)
					{
						removeList.Add(item);
					}
				}
			}

			foreach (SuppressionEntry item in removeList)
			{
				lockoutList.Remove(item);
			}
		}
		catch
		{
		}
	}

    /// <summary>
    /// Lock the object from sync updates.
    /// </summary>
    /// <param name="obj">The config object to lock.</param>
	public static void MarkLocalChange(object obj)
	{
		// Repeated user edits restart the existing countdown instead of adding a duplicate entry.
		SuppressionEntry lItem = GetMatchingItem(obj);

		if (lItem != null)
		{
			lItem.ResetCountdown();
			return;
		}

		// obj must be a BaseGlobalObject or BasePresetObject; any other type yields null here.
		SuppressionEntry li = CreateMatchingLockoutItem(obj);

		li.ResetCountdown();

		lockoutList.Add(li);
	}

    /// <summary>
    /// Checks whether the object is currently locked from sync updates.
    /// </summary>
    /// <param name="obj">The config object to check.</param>
    /// <returns>
    /// 	<c>true</c> if the object is locked; otherwise, <c>false</c>.
    /// </returns>
	public static bool IsSuppressed(object obj)
	{
		SuppressionEntry lItem = GetMatchingItem(obj);

		if (lItem != null)
		{
			if (lItem.IsActive)
			{
				return true;
			}

			// An expired entry found here is removed at once rather than waiting for the timer.
			lockoutList.Remove(lItem);

			return false;
		}

		return false;
	}

    /// <summary>
    /// Create matching <see cref="ChangeSuppressor.SuppressionEntry"/> objects
    /// </summary>
    /// <param name="obj">created object.</param>
    /// <returns>
    /// The <see cref="ChangeSuppressor.SuppressionEntry"/> object.
    /// </returns>
	static SuppressionEntry CreateMatchingLockoutItem(object obj)
	{
		if (obj is BaseGlobalObject)
		{
			BaseGlobalObject pGlobalObject = obj as BaseGlobalObject;

			// Global entries are keyed by global object number alone; Kind keeps them apart from
			// preset keys.
			return new SuppressionEntry(SuppressionKind.Global, pGlobalObject.GlobalObjectNumber);
		}
        else if (obj is BasePresetObject)
        {
            BasePresetObject pPresetObject = obj as BasePresetObject;

            // The key is PresetId in the upper 16 bits and the object number in the lower 16. For
            // example, PresetId 2 and object 5 give 0x00020005. Keys stay distinct only while the
            // object number fits in 16 bits.
            uint uid = 0;
            uid = pPresetObject.PresetId;
            uid <<= 16;
            uid += pPresetObject.PresetObjectNumber;
            return new SuppressionEntry(SuppressionKind.Preset, uid);
        }

		return null;
	}

    /// <summary>
    /// LockoutSource type enumeration.
    /// </summary>
	public enum SuppressionKind
	{
		/// <summary>
		/// Numbering starts at 1, so Preset is 2.
		/// </summary>
		Global = 1,
        Preset
	}

    public partial class SuppressionEntry
    {
        public uint Id;

        public int RemainingTicks;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChangeSuppressor.SuppressionEntry"/> class.
        /// </summary>
        /// <param name="kind">The kind.</param>
        /// <param name="uid">The ID.</param>
        public SuppressionEntry(SuppressionKind kind, uint uid)
        {
            this.Kind = kind;
            this.Id = uid;
        }

        /// <summary>
        /// Locks this instance.
        /// </summary>
        public void ResetCountdown()
        {
            // 15 ticks at 100 ms each is about 1.5 s of suppression.
            this.RemainingTicks = 15;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is locked.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is locked; otherwise, <c>false</c>.
        /// </value>
        public bool IsActive
        {
            get
            {
                // Zero means expired. A new entry is inactive until ResetCountdown is called.
                return (this.RemainingTicks > 0);
            }
        }
    }
}
