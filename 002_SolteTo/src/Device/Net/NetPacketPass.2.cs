using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using SolteTo.Device.Config;

namespace SolteTo.Device.Net
{
    /// <summary>
    /// The pass class
    /// </summary>
    public class NetPacketPass : NetPacketGenericReply
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public NetPacketPass()
        {
            // The request carries only the command type, with length 4 and no payload.
            this._cmdStr = "PASS";
        }

        /// <summary>
        /// Constructor for PASS subclass.
        /// </summary>
        /// <param name="bs">Reply packet.</param>
        public NetPacketPass(byte[] bs) : base(bs)
        {
            if (this._cmdStr != "PASS")
            {
                throw new Exception("Unexpected packet type in construction.");
            }
        }

        /// <summary>
        /// Get the flag indicating whether the hardware password is being enforced.
        /// </summary>
        public bool IsHwPasswordEnforced
        {
            get
            {
                // Payload byte 0 is the enforced flag, and any nonzero byte is true.
                return (Convert.ToBoolean(this._rxData[0]));
            }
        }


        /// <summary>
        /// Get the hardware password
        /// </summary>
        public string HwPassword
        {
            get
            {
                int stringStartIndex = 1;
                // The password starts at payload byte 1 and spans 31 bytes, which is
                // NAME_MAX_LENGTH - 1.
                string hwPassword = NameStringEncodingHelper.Decode(this._rxData.ToArray(), stringStartIndex, NetPacketNvcf.NAME_MAX_LENGTH - 1);
                return (hwPassword);
            }
        }


        public override byte[] ByteStream
        {
            get
            {
                ByteCodec bsm = new ByteCodec();
                bsm.AddProtocolId(this);

                bsm.AddPacketLength((ushort)4);
                bsm.AddCommandType(this._cmdStr); // 2

                bsm.AddCommandTerminator();
                return (bsm.GetStream());
            }
        }


        /// <summary>
        /// This is a helper to encode hardware passwords per the wire encoding format.
        /// </summary>
        public static byte[] EncodeHardwarePassword(string pwd)
        {
            List<byte> finalBytes = new List<byte>();
            bool modified = false;
            string toEncode = NameStringEncodingHelper.CheckStringToEncode(pwd, NetPacketNvcf.NAME_MAX_LENGTH - 1, ref modified); // Note: pass field is 31 bytes.
            byte[] toSend = NameStringEncodingHelper.Encode(toEncode);
            // This always returns exactly 31 bytes. Encoded bytes past 31 are dropped and shorter
            // encodings are zero padded, so a 5-byte encoding gets 26 zero bytes.
            for (int i = 0; i < (NetPacketNvcf.NAME_MAX_LENGTH - 1); i++)
            {
                if (i > (toSend.Length - 1))
                {
                    finalBytes.Add((byte)0);
                }
                else
                {
                    finalBytes.Add(toSend[i]);
                }
            }
            return (finalBytes.ToArray());
        }
    }
}
