/*
 * Represents an SMON signal monitoring packet. Outgoing, it is a bare request or, with
 * IsTriggerTap, a request with one extra byte. Incoming, it carries four-byte readbacks that are
 * turned into decibels, a per-zone paging table after the 32 readback slots, and a source address
 * in its last four bytes. Each accessor reads _rxData at a fixed or computed offset when called.
 */
using System;
using System.Linq;

namespace SolteTo.Device.Net
{
    public class NetPacketSmon : NetPacketGenericReply
    {
        /// <summary>
        /// The two groups of names reuse the same numbers, 0 to 7 and 0 to 31, so the member chosen
        /// only sets a byte offset; NUM_READBACKS is 8, the size of the first group.
        /// </summary>
        public enum SigMonReadbackIndex
        {
            DSP_MON_AMP_CH1 = 0,
            DSP_MON_AMP_CH2,
            DSP_MON_AMP_CH3,
            DSP_MON_AMP_CH4,
            DSP_MON_PREDYN_CH1,
            DSP_MON_PREDYN_CH2,
            DSP_MON_PREDYN_CH3,
            DSP_MON_PREDYN_CH4,
            NUM_READBACKS,

            // PotProcessor readbacks
            DSP_MON_INPUT_ML1 = 0,
            DSP_MON_INPUT_ML2 = 1,
            DSP_MON_INPUT_ML3 = 2,
            DSP_MON_INPUT_ML4 = 3,
            DSP_MON_INPUT_BG1 = 4,
            DSP_MON_INPUT_BG2 = 5,
            DSP_MON_INPUT_BG3 = 6,
            DSP_MON_INPUT_PS1 = 7,
            DSP_MON_OUTPUT_MASTER1 = 8,
            DSP_MON_OUTPUT_MASTER2 = 9,
            DSP_MON_OUTPUT_MASTER3 = 10,
            DSP_MON_OUTPUT_MASTER4 = 11,
            DSP_MON_OUTPUT_MASTER5 = 12,
            DSP_MON_OUTPUT_MASTER6 = 13,
            DSP_MON_OUTPUT_MASTER7 = 14,
            DSP_MON_OUTPUT_MASTER8 = 15,
            DSP_MON_OUTPUT_PREDRC1 = 16,
            DSP_MON_OUTPUT_PREDRC2 = 17,
            DSP_MON_OUTPUT_PREDRC3 = 18,
            DSP_MON_OUTPUT_PREDRC4 = 19,
            DSP_MON_OUTPUT_PREDRC5 = 20,
            DSP_MON_OUTPUT_PREDRC6 = 21,
            DSP_MON_OUTPUT_PREDRC7 = 22,
            DSP_MON_OUTPUT_PREDRC8 = 23,
            DSP_MON_FULLMIX_ZONE1 = 24,
            DSP_MON_FULLMIX_ZONE2 = 25,
            DSP_MON_FULLMIX_ZONE3 = 26,
            DSP_MON_FULLMIX_ZONE4 = 27,
            DSP_MON_FULLMIX_ZONE5 = 28,
            DSP_MON_FULLMIX_ZONE6 = 29,
            DSP_MON_FULLMIX_ZONE7 = 30,
            DSP_MON_FULLMIX_ZONE8 = 31,
        }

        /// <summary>
        /// Chooses the outgoing form only; it is not read from received bytes.
        /// </summary>
        private bool _isTriggerTap;

        /**
		 * <summary>Create and initialize a new NetPacketSmon</summary>
		 */
        public NetPacketSmon()
        {
            _cmdStr = "SMON";
            _isTriggerTap = false;
        }

        /**
		 * <summary>Create a NetPacketSmon from the given byte array</summary>
		 */
        public NetPacketSmon(byte[] bs)
            : base(bs)
        {
            if (_cmdStr != "SMON")
            {
                throw new Exception("Unexpected packet type in construction.");
            }
        }

        /**
		 * <summary>Return the packet as a byte array</summary>
		 */
        public override byte[] ByteStream
        {
            get
            {
                NetDataStream tempStream = new NetDataStream();

                tempStream.StartPacket(this);

                if (_isTriggerTap)
                {
                    // Length 5 counts four command characters plus the extra trigger byte; the
                    // plain request is 4.
                    tempStream.AddData((ushort)(5));
                }
                else
                {
                    tempStream.AddData((ushort)(4));
                }
                

                // Add the character string that began text command
                tempStream.AddCommandString(_cmdStr);

                if (_isTriggerTap)
                {
                    // This single extra byte is the only difference from the plain request and
                    // matches the length 5 set above.
                    tempStream.AddData((byte)17);
                }

                tempStream.EndPacket();

                return tempStream.ToByteStream();
            }
        }

        public double GetMonitoringValue(SigMonReadbackIndex rdbk)
        {
            //convert The sig mon packet to raw
            uint rawValue = NetDataStream.ConvertBytesToUInt32(_rxData, (int)rdbk * 4);
            return ConvertToMonitoring(rawValue);
        }

        /// <summary>
        /// PotProcessor: the paging table follows the 32 readbacks, one byte per zone (1 to 8)
        /// holding the number of the call station paging it, 0 when none. A shorter packet reads 0.
        /// </summary>
        public byte GetZonePagingTableEntry(int zone)
        {
            // Readbacks fill bytes 0 to 127, so zone 1 maps to byte 128 and zone 8 to byte 135.
            int index = ((int)SigMonReadbackIndex.DSP_MON_FULLMIX_ZONE8 + 1) * 4 + zone - 1;
            return (index < _rxData.Count) ? _rxData[index] : (byte)0;
        }

        /// <summary>
        /// Is this SMON a trigger tap request?
        /// </summary>
        public bool IsTriggerTap
        {
            get
            {
                return _isTriggerTap;
            }
            set
            {
                _isTriggerTap = value;
            }
        }

        /// <summary>
        /// Get the source IP address
        /// </summary>
        public byte[] SmonSrcIpAddress
        {
            get
            {
                byte[] srcIpBytes = new byte[4];

                try
                {
                    // The address is taken from the end, wherever the payload stops; with fewer
                    // than four bytes the indexing throws and the catch returns four zeros.
                    srcIpBytes[0] = _rxData[_rxData.Count - 4];
                    srcIpBytes[1] = _rxData[_rxData.Count - 4 + 1];
                    srcIpBytes[2] = _rxData[_rxData.Count - 4 + 2];
                    srcIpBytes[3] = _rxData[_rxData.Count - 4 + 3];

                    return srcIpBytes;
                }
                catch
                {
                    srcIpBytes[0] = 0;
                    srcIpBytes[1] = 0;
                    srcIpBytes[2] = 0;
                    srcIpBytes[3] = 0;
                    return srcIpBytes;
                }
            }
        }

        private double ConvertToMonitoring(uint rawValue)
        {
            // Values above the full-scale count give 0.0 rather than a positive dB figure.
            if (rawValue > 524287)
                return 0.0;
            double ratio = (double)rawValue / 524287.0;
            // A raw value of 524287 gives 0 dB and 262144 about -6.02 dB; zero gives negative
            // infinity, which the floor below turns into -100.
            double db = 20 * Math.Log10(ratio);
            if (db < -100)
                return -100;
            else
                return db;
        }
    }
}
