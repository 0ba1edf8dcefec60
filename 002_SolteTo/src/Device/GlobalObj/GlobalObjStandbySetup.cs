using System;
using System.Collections.Generic;
using SolteTo.Device.Net;

namespace SolteTo.Device.GlobalObj
{
    /// <summary>
    /// Amplifier auto-standby settings. Data: byte 0 enabled, byte 1 instant mode (else sensor
    /// mode), byte 2 normally-closed sensor polarity, bytes 3-4 timeout (big-endian); the stored
    /// record adds a CRC-8 byte.
    /// </summary>
    public class GlobalObjStandbySetup : BaseGlobalObject
    {
        private bool _enabled;
        private bool _isInstantMode;
        private bool _isNcPolarity;
        private uint _timeout = 60;

        public GlobalObjStandbySetup()
        {
        }

        public GlobalObjStandbySetup(ushort objId)
        {
            GlobalObjectNumber = objId;
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        public bool IsInstantMode
        {
            get { return _isInstantMode; }
            set { _isInstantMode = value; }
        }

        public bool IsNcPolarity
        {
            get { return _isNcPolarity; }
            set { _isNcPolarity = value; }
        }

        public uint Timeout
        {
            get { return _timeout; }
            set { _timeout = value; }
        }

        public override List<byte> GetGlobalObjectWriteRawData()
        {
            List<byte> data = new List<byte>();
            data.Add(Convert.ToByte(_enabled));
            data.Add(Convert.ToByte(_isInstantMode));
            data.Add(Convert.ToByte(_isNcPolarity));
            data.AddRange(NetDataStream.ConvertUInt16ToBytes((ushort)_timeout));
            data.Add(Crc8.GetCrc8Type1FromDataList(data));
            return data;
        }

        public override int GetGlobalObjectByteLength()
        {
            return 5;
        }

        public override bool AttemptToSet(byte[] bs, int startIndex)
        {
            bool enabled = Convert.ToBoolean(bs[startIndex]);
            bool isInstantMode = Convert.ToBoolean(bs[startIndex + 1]);
            bool isNcPolarity = Convert.ToBoolean(bs[startIndex + 2]);
            uint timeout = NetDataStream.ConvertBytesToUInt16(bs, startIndex + 3);

            if (enabled == _enabled && isInstantMode == _isInstantMode &&
                isNcPolarity == _isNcPolarity && timeout == _timeout)
            {
                return false;
            }

            _enabled = enabled;
            _isInstantMode = isInstantMode;
            _isNcPolarity = isNcPolarity;
            _timeout = timeout;
            return true;
        }
    }
}
