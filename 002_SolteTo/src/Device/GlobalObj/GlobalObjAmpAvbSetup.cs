using System;
using System.Collections.Generic;
using SolteTo.Device.Net;

namespace SolteTo.Device.GlobalObj
{
    /// <summary>
    /// Network audio (AVB) source of one amplifier channel: the stream id and whether the channel
    /// takes it, as in the processor's GlobalObjProcAvbSetup, without its 41 padding bytes (the
    /// four channel setups share one 128-byte NV page with the flags and the standby setup).
    /// Data: bytes 0-7 stream id, byte 8 enabled; the stored record adds a CRC-8 byte.
    /// </summary>
    public class GlobalObjAmpAvbSetup : BaseGlobalObject
    {
        private ulong _streamId;
        private bool _enabled;

        public GlobalObjAmpAvbSetup()
        {
        }

        public GlobalObjAmpAvbSetup(ushort objId)
        {
            GlobalObjectNumber = objId;
        }

        public ulong StreamId
        {
            get { return _streamId; }
            set { _streamId = value; }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        public override List<byte> GetGlobalObjectWriteRawData()
        {
            List<byte> data = new List<byte>();
            data.AddRange(BitConverter.GetBytes(_streamId));
            data.Add(Convert.ToByte(_enabled));
            data.Add(Crc8.GetCrc8Type1FromDataList(data));
            return data;
        }

        public override int GetGlobalObjectByteLength()
        {
            return 9;
        }

        public override bool AttemptToSet(byte[] bs, int startIndex)
        {
            ulong streamId = BitConverter.ToUInt64(bs, startIndex);
            bool enabled = Convert.ToBoolean(bs[startIndex + 8]);

            if (streamId == _streamId && enabled == _enabled)
            {
                return false;
            }

            _streamId = streamId;
            _enabled = enabled;
            return true;
        }
    }
}
