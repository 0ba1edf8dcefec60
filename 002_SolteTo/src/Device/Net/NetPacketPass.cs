/*
 * Builds the PASS request, which has no payload, and parses the PASS reply. The reply's first
 * payload byte says whether a hardware password is enforced, and the next 31 bytes hold that
 * password. EncodeHardwarePassword produces the matching fixed 31-byte field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteTo.Device.Config;

namespace SolteTo.Device.Net 
{
    public class NetPacketPass : NetPacketGenericReply
    {
        public NetPacketPass()
        {
            _cmdStr = "PASS";
        }

        public NetPacketPass(byte[] bs) : base(bs)
        {
            if( _cmdStr != "PASS")
            {
                throw new Exception("Unexpected packet type in construction.");
            }
        }

        public bool IsHwPasswordEnforced
        {
            // Convert.ToBoolean treats any nonzero byte as true, so only 0 means not enforced.
            get { return Convert.ToBoolean(_rxData[0]); }
        }

        public string HwPassword
        {
            get {
                    int hwpwdStartIndex = 1;
                    // Decodes the 31 bytes that follow the flag byte, payload indices 1 to 31.
                    string pwd = NameStringEncodingHelper.Decode(_rxData.ToArray(), hwpwdStartIndex, 31);
                    return pwd;
            }
        }

        public override byte[] ByteStream
        {
            get {
                 //no payload
                NetDataStream ds = new NetDataStream();

                //start of packet
                ds.StartPacket(this);

                ds.AddData((ushort)4); //slen-starts-command-end-sValue-cksum
                ds.AddCommandString(_cmdStr);


                //end of packet
                ds.EndPacket();

                return ds.ToByteStream();
            }
        }

        public static byte[] EncodeHardwarePassword(string pwd)
        {
            List<byte> bl = new List<byte>();

            bool strFlag = false;
            // Limits the text to 31 before encoding; the loop below then forces the result to
            // exactly 31 bytes.
            string str = NameStringEncodingHelper.CheckStringToEncode(pwd, 31, ref strFlag);

            byte[] bs = NameStringEncodingHelper.Encode(str);
            // Pads with zeros or cuts to 31 bytes: a 5-byte encoding yields those 5 bytes followed
            // by 26 zeros.
            for (int i = 0; i < 31; i++)
            {
                if (i > bs.Length - 1)
                {
                    bl.Add(0);
                }
                else
                {
                    bl.Add(bs[i]);
                }
            }
            return bl.ToArray();
        }
    }
}
