using System;
using System.Collections.Generic;
using SolteTo.Device.Net;

namespace SolteTo.Device.GlobalObj
{
    /// <summary>
    /// A global object holding one on/off flag (force standby, global mute, preset in use...).
    /// Data: 1 byte (0 or 1); the stored record adds a CRC-8 byte.
    /// </summary>
    public class GlobalObjBooleanFlag : BaseGlobalObject
    {
        private bool _flag;

        public GlobalObjBooleanFlag()
        {
        }

        public GlobalObjBooleanFlag(ushort objId)
        {
            GlobalObjectNumber = objId;
        }

        public bool Flag
        {
            get { return _flag; }
            set { _flag = value; }
        }

        public override List<byte> GetGlobalObjectWriteRawData()
        {
            List<byte> data = new List<byte>();
            data.Add(Convert.ToByte(_flag));
            data.Add(Crc8.GetCrc8Type1FromDataList(data));
            return data;
        }

        public override int GetGlobalObjectByteLength()
        {
            return 1;
        }

        public override bool AttemptToSet(byte[] bs, int startIndex)
        {
            bool newFlag = Convert.ToBoolean(bs[startIndex]);
            if (newFlag != _flag)
            {
                _flag = newFlag;
                return true;
            }
            return false;
        }
    }
}
