/*
 * Holds details of the most recent connection as plain settable properties: time, IP address,
 * port, MAC address, user hardware name and the LastAmpIs220 flag.
 */
using System;


namespace SolteTo.Device.Config
{
    public class ConnectionInfo
    {
        #region Constructor
        public ConnectionInfo()
        {
            
        }
        #endregion

        #region Properties
        public DateTime LastConnection { get; set; }

        public string LastIpAddress { get; set; }

        public int LastPort { get; set; }

        public string LastMacAddress { get; set; }

        public string LastUserHwName { get; set; }

        public bool LastAmpIs220 { get; set; }
        #endregion
    }
}
