using System;
using System.Collections.Generic;
using System.Linq;
using SolteTo.Device.Config;
using SolteTo.Device.Net;

namespace SolteTo.Device.GlobalObj
{
    /// <summary>
    /// Summary description for GlobalObjNameString.
    /// </summary>
    public class GlobalObjNameString : BaseGlobalObject
    {
        /// <summary>
        /// The ma x_ nam e_ st r_ byt e_ lengt h_ encoded
        /// </summary>
        public const int MAX_NAME_STR_BYTE_LENGTH_ENCODED = 31;

		
        private string _bString = string.Empty;


        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalObjNameString"/> class.
        /// </summary>
        public GlobalObjNameString()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalObjNameString"/> class.
        /// </summary>
        /// <param name="objId">The obj id.</param>
        public GlobalObjNameString(ushort objId)
        {
            GlobalObjectNumber = objId;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalObjNameString"/> class.
        /// </summary>
        /// <param name="pkt">The PKT.</param>
        public GlobalObjNameString(NetPacketGobj pkt)
        {
            int startIndex = ExtractHeaderFromPacket(pkt);
            ExtractDataFromPacket(pkt.ReceivedData, startIndex);
        }

        /// <summary>
        /// Gets or sets the name string.
        /// </summary>
        /// <value>The name string.</value>
        public string NameString
        {
            get
            {
                return _bString;
            }
            set
            {
                _bString = value;
            }
        }

		
		
        /// <summary>
        /// Gets the global object write raw data.
        /// </summary>
        /// <returns></returns>
        public override List<byte> GetGlobalObjectWriteRawData()
        {
            List<byte> data = new List<byte>();

            bool wasEncodedAltered = false;
            // The helper may alter the name to fit 31 encoded bytes. The altered text replaces the
            // stored name, so building write data can change NameString.
            string encodedString = NameStringEncodingHelper.CheckStringToEncode(_bString, MAX_NAME_STR_BYTE_LENGTH_ENCODED, ref wasEncodedAltered);
            if (wasEncodedAltered)
            {
                _bString = encodedString;
            }

            byte[] bvals = NameStringEncodingHelper.Encode(encodedString);

            // The output is always 31 bytes: the encoded bytes first, then zero padding. Encoded
            // bytes beyond 31 are not copied.
            byte[] valPad = new byte[MAX_NAME_STR_BYTE_LENGTH_ENCODED];
            for (int i = 0; i < valPad.Length; i++)
            {
                if ((i) > bvals.Length - 1)
                {
                    // Should be 0
                    data.Add(0);
                }
                else
                {
                    data.Add(bvals[i]);
                }
            }
            
            // The CRC covers the 31 padded bytes, giving 32 in all.
            data.Add(Crc8.GetCrc8Type1FromDataList(data));

            return data;
        }

        /// <summary>
        /// Gets the global object byte length.
        /// </summary>
        /// <returns></returns>
        public override int GetGlobalObjectByteLength()
        {
            // Counts the 31-byte name field only. The CRC byte is not included.
            return MAX_NAME_STR_BYTE_LENGTH_ENCODED;
        }

        /// <summary>
        /// Extracts the data from packet.
        /// </summary>
        /// <param name="bs">The bs.</param>
        /// <param name="startIndex">Start index of the bs.</param>
        /// <returns></returns>
        private bool ExtractDataFromPacket(byte[] bs, int startIndex)
        {
            string newStr;
            // A leading zero byte means an empty name, and the decoder is not called.
            if (bs[startIndex] == 0)
            {
                // Treat 0 as end of string
                newStr = string.Empty;
            }
            else
            {
                newStr = NameStringEncodingHelper.Decode(bs, startIndex, MAX_NAME_STR_BYTE_LENGTH_ENCODED);
            }
            // String inequality here is an ordinal comparison, so a change in case alone counts as
            // a change.
            if (newStr != NameString)
            {
                NameString = newStr;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Attempts to set the values of indivdual GOBJ class using the supplied raw data
        /// </summary>
        /// <param name="bs">An array of bytes which is the raw data.</param>
        /// <param name="startIndex">Start index of the raw data section</param>
        /// <returns>
        /// Returns 'true' if the GOBJ was changed by the packet data
        /// </returns>
        public override bool AttemptToSet(byte[] bs, int startIndex)
        {
            return ExtractDataFromPacket(bs, startIndex);
        }


        /// <summary>
        /// Override the Object ToString function so that it returns the Name string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns the stored name as it stands, which may be empty.
            return _bString;
        }

    }
}
