using SolteTo.AppTasks;

//==========================================================
// Define a delegate type for device status change events.
internal delegate void DeviceStatusHandler(DeviceStatus status);
