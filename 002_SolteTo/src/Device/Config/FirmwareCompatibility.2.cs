using System;
using System.Collections.Generic;
using SolteTo.Device.FirmwareUpdate;
using PotFramework.Core;
using System.IO.Ports;
using SolteTo.Device.Service;
using SolteTo.Device.Ralleria;
using SolteTo.Device.Common;
using SolteTo.Device.DSP;
using SolteTo.Device.Nvm;
using SolteTo.Device.Control;
using SolteTo.Device.GlobalObj;
using System.Windows.Forms;
using SolteTo.Device.Channel;
using SolteTo.Device.Section.Channel;
using SolteTo.Device.DSP.ChannelDSP;
using SolteTo.Device.Net;

namespace SolteTo.Device.Config
{
    public static class FirmwareCompatibility
    {               
        #region Compatible Firmware versions

        // The list of compatible firmware versions.
        // Note: Format for the version numbers: "major.minor.revision"
        // Ensure the Application version in AssemblyInfo has already changed to the new firmware version, so this list can be updated.
        // Add the most recent firmware version in the beginning of the list.
        private static string[] compatibleFirmware = new string[]{ "1.0.8" };
	    #endregion // Compatible Firmware versions

        /// <summary>
        /// Check the firmware version of the connected AMP vs the compatibility list.
        /// </summary>
        /// <param name="versionMajor"> The connected AMP's version major.</param>
        /// <param name="versionMinor"> The connected AMP's version minor.</param>
        /// <param name="versionRev"> The connected AMP's version revision.</param>
        /// <param name="isNewerVersion"> True if the firmware version is greater than all versions in the compatibility list, false otherwise.</param>
        /// <returns> True if the firmware version is in the compatibility list or newer than all of them, false otherwise.</returns>
        public static bool Check(byte versionMajor, byte versionMinor, ushort versionRev, ref bool isNewerVersion) 
        {
            // Decimal with no padding: bytes 1 and 0 with revision 8 give "1.0.8". An entry
            // written as "1.00.8" fails this match and is then rejected below, because it is
            // numerically equal rather than greater.
            string connectedFirmware = string.Format("{0}.{1}.{2}", versionMajor, versionMinor, versionRev);

            for (int i = 0; i < compatibleFirmware.Length; i++)
            {
                // Compare strings. CompareTo(string.. returns 0 if strings are equal.
                if (connectedFirmware.CompareTo(compatibleFirmware[i]) == 0)
                {                    
                    // An exact match returns without assigning isNewerVersion, so the caller's
                    // value stays as it was passed in.
                    return(true);
                }
            }
            
            // The firmware version is not in the compatibility list,
            // but is there a newer firmware version in the compatibility list?

            // Convert version string to numeric number so we can compare with the connected version number.
            List<uint> ktbl = new List<uint>(); 
            // Fill the table with the numeric conversion of the compatible version numbers.
            foreach (string sVersion in compatibleFirmware)
            {
                // An entry that is not three numeric parts throws here and is skipped. If no entry
                // parses, the table stays empty and every unmatched version counts as newer.
                try
                {
                    string[] ver = sVersion.Split('.');

                    uint i = 0;
                    // Major fills bits 24 and up, minor bits 16 to 23, revision the low 16 bits,
                    // so "1.0.8" becomes 0x01000008. List entries keep this ordering only with
                    // minor up to 255 and revision up to 65535.
                    uint major = Convert.ToUInt32(ver[0]) * 0x1000000;
                    uint minor = Convert.ToUInt32(ver[1]) * 0x10000;
                    uint rev = Convert.ToUInt32(ver[2]); 
                    i = major + minor + rev;                    
                    
                    ktbl.Add(i);
                }
                catch 
                {
                }
            }

            // Convert the connected version to a numeric number.
            uint connectedVersion = 0;
            // Byte and ushort inputs always fit their fields, and the largest result, 0xFF000000 +
            // 0xFF0000 + 0xFFFF, still fits a uint.
            uint cMajor = Convert.ToUInt32(versionMajor) * 0x1000000;
            uint cMinor = Convert.ToUInt32(versionMinor) * 0x10000;
            uint cRev = Convert.ToUInt32(versionRev);
            connectedVersion = cMajor + cMinor + cRev;


            bool isConnectedVersionNewer = true;

            foreach (uint i in ktbl)
            {
                // Newer means strictly greater than every entry. 1.0.9 (0x01000009) beats 1.0.8,
                // while an equal or lower value ends the search.
                if (connectedVersion <= i)
                {
                    isConnectedVersionNewer = false;
                    break;
                }
            }

            // If the connected version is greater than all of the compatibility version numbers, then the onnected version is a newer version.
            if (isConnectedVersionNewer)
            {
                isNewerVersion = true;
                return (true);
            }

            isNewerVersion = false;
            return(false);            
        }
    }
}
