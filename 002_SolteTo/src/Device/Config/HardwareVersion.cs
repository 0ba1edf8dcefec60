/*
 * Names hardware version codes 0 through 8; codes 2, 3, 6 and 7 carry no named revision, and 8 is
 * Error.
 */
using SolteTo.Device.Net;

namespace SolteTo.Device.Config
{
    public enum HardwareVersion
    {
        RevA_to_RevD_Quad125 = 0,
        RevA_to_RevD_Quad220 = 1,
        Unknown1 = 2,
        Unknown2 = 3,
        RevE_Quad125 = 4,
        RevE_Quad220 = 5,
        Unknown3 = 6,
        Unknown4 = 7,
        Error = 8
    }
}    // end of namespace SolteTo.Device.Config
