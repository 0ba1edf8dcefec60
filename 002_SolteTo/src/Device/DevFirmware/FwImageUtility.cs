using System.Collections.Generic;
using SolteTo.Device.Net;

namespace SolteTo.Device.DevFirmware
{
    /// <summary>
    /// The firmware image embedded in the program (FirmwareImageInfo) under the names the firmware
    /// update control uses.
    /// </summary>
    internal class FwImageUtility : FirmwareImageInfo
    {
        public byte VersionMajor
        {
            get { return FirmwareVersionMajor; }
        }

        public byte VersionMinor
        {
            get { return FirmwareVersionMinor; }
        }

        public ushort VersionRevision
        {
            get { return FirmwareRevision; }
        }

        public IEnumerable<BaseNetPacket> GetAllFirmwareUpdatePackets(bool forceProduction)
        {
            return BuildUpdatePackets(forceProduction);
        }
    }
}
