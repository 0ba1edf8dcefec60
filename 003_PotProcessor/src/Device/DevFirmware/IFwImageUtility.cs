/*
 * Gives a firmware image's version parts and its update packets, with an optional EEPROM erase.
 */
using PotProcessor.Device.Net;
using SolteTo.Device.Net;

namespace PotProcessor.Device.DevFirmware
{
    interface IFwImageUtility
    {
        byte VersionMajor { get; }

        byte VersionMinor { get; }

        ushort VersionRevision { get; }

        NetPacketFcmd[] GetAllFirmwareUpdatePackets(bool includeEepromErase);
    }

}
