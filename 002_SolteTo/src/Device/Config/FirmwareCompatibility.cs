/*
 * Decides whether reported firmware is acceptable and turns hardware revision values into display
 * text. Check first looks for an exact string match against the listed versions. Failing that, it
 * packs major, minor and revision into one number and accepts the firmware only if it is newer
 * than every listed version. HardwareVersionHelper maps each HardwareVersion value to a short
 * label and picks out the two Quad220 revisions.
 */
using System;
using System.Collections.Generic;


namespace SolteTo.Device.Config
{
    public static class FirmwareCompatibility
    {
        /// <summary>
        /// Each entry must be three dot-separated numbers; an entry that fails to parse is skipped
        /// in the numeric comparison but still counts for exact matches.
        /// </summary>
        private static string[] _okVersions = { "1.1.3" };

        public static bool Check(byte versionMajor, byte versionMinor, ushort versionRev, ref bool isNewerVersion)
        {
            // Major 1, minor 1, revision 3 gives "1.1.3", which matches at once and returns true
            // with isNewerVersion left untouched.
            string versionString = string.Format("{0}.{1}.{2}", versionMajor, versionMinor, versionRev);

            foreach (string ver in _okVersions)
            {
                if(versionString.CompareTo(ver) == 0)
                {
                    return true;
                }
            }

            // Calculate the numeric values of the known versions
            List<UInt32> allVersions = new List<UInt32>();
            foreach(string ver in _okVersions)
            {
                try
                {
                    var vs = ver.Split(new char[] {'.'});
                    UInt32 iVersion = 0;
                    // Puts major in the top byte, minor in the next byte and revision in the low
                    // 16 bits, so 1.1.3 becomes 0x01010003 and numeric order follows version
                    // order.
                    var rev1 = Convert.ToUInt32(vs[0]) * (0x1000000);
                    var rev2 = Convert.ToUInt32(vs[1]) * (0x10000);
                    var rev3 = Convert.ToUInt32(vs[2]);
                    iVersion = rev1 + rev2 + rev3;
                    allVersions.Add(iVersion);
                }
                catch { }
            }

            UInt32 thisVersion = 0;
            var thisRev1 = Convert.ToUInt32(versionMajor) * (0x1000000);
            var thisRev2 = Convert.ToUInt32(versionMinor) * (0x10000);
            var thisRev3 = Convert.ToUInt32(versionRev);
            thisVersion = thisRev1 + thisRev2 + thisRev3;

            // Firmware is newer only if it is above every known version. For example, 1.2.0
            // (0x01020000) beats 0x01010003, returns true and sets isNewerVersion, while 1.0.9
            // returns false. With no parsable versions, any firmware counts as newer.
            bool isNewer = true;
            foreach (var aV in allVersions)
            {
                if (thisVersion <= aV)
                {
                    isNewer = false;
                    break;
                }
            }

            if (isNewer)
            {
                isNewerVersion = true;
                return true;
            }

            isNewerVersion = false;
            return false;
        }
    }

    public static class HardwareVersionHelper
    { 
        public static string ToDisplayString(HardwareVersion hv)
        {
            switch (hv)
            {
                case HardwareVersion.RevA_to_RevD_Quad125:
                    {
                        return "A to D Q125";
                    }

                case HardwareVersion.RevE_Quad125: 
                    {
                        return "E Q125";
                    }

                case HardwareVersion.RevA_to_RevD_Quad220: 
                    {
                        return "A to D Q220";
                    }

                case HardwareVersion.RevE_Quad220: 
                    {
                        return "E Q220";
                    }

                case HardwareVersion.Unknown1: 
                    {
                        return "Unknown [1]";
                    }

                case HardwareVersion.Unknown2: 
                    {
                        return "Unknown [2]";
                    }

                case HardwareVersion.Unknown3: 
                    {
                        return "Unknown [3]";
                    }

                case HardwareVersion.Unknown4: 
                    {
                        return "Unknown [4]";
                    }

                // Any value not listed above, including Error, gets the text "Error".
                default:
                case HardwareVersion.Error:
                    {
                        return "Error";
                    }
            }
        }

        public static bool IsQuad220Variant(HardwareVersion hv)
        {
            if ((hv == HardwareVersion.RevA_to_RevD_Quad220) || (hv == HardwareVersion.RevE_Quad220))
                return true;

            return false;
        }
    }
}
