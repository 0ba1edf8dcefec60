/*
 * Lists the hardware revisions; RevA_to_RevD is 0, so an unset value reads as it.
 */
using System.Xml.Serialization;
using PotProcessor.Device.Net;
using PotProcessor.Device.Tools;
using SolteTo.Framework.Config;
using PotProcessor.Protocol.Config;
using SolteTo.Protocol.PresetObj;

namespace PotProcessor.Device.Config
{
    public enum HardwareVersion
    {
        RevA_to_RevD = 0,
        RevE,
        Unknown1,
        Unknown2
    }
}
