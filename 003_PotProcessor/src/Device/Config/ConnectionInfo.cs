/*
 * Holds the details of the last device connection: when it happened, its IP address, port and MAC
 * address, and the LastUserHwName value.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using PotProcessor.Framework;
using PotProcessor.Framework.Diagnostics;
using PotProcessor.Framework.FileUtils;

namespace PotProcessor.Device.Config
{
    public class ConnectionInfo
    {
        public DateTime LastConnection { get; set; }
        public string LastIpAddress { get; set; }
        public int LastPort { get; set; }
        public string LastMacAddress { get; set; }
        public string LastUserHwName { get; set; }
    };

}
