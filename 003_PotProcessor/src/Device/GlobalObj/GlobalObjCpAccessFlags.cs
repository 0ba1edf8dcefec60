using System.Collections.Generic;
using System.Linq;
using PotProcessor.Device.Net;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.Net;

namespace PotProcessor.Device.GlobalObj
{
    /// <summary>
    /// Summary description for GlobalObjCpAccessFlags.
    /// </summary>
    public class GlobalObjCpAccessFlags : BaseGlobalObject
    {
        // Access flag masks
        private const byte FIELD_1_MASK = 0x01;
        /// <summary>
        /// Flags occupy bits 0-4 of the single data byte. Bits 5-7 are always written as zero and
        /// ignored on read.
        /// </summary>
        private const byte FIELD_2_MASK = 0x02;
        private const byte FIELD_3_MASK = 0x04;
        private const byte FIELD_4_MASK = 0x08;
        private const byte FIELD_5_MASK = 0x10;

        /// <summary>
        /// All five flags default to enabled, so a new object writes 0x1F.
        /// </summary>
        private bool _field1Enabled = true;
        private bool _field2Enabled = true;
        private bool _field3Enabled = true;
        private bool _field4Enabled = true;
        private bool _field5Enabled = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalObjCpAccessFlags"/> class.
        /// </summary>
        public GlobalObjCpAccessFlags()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalObjCpAccessFlags"/> class.
        /// </summary>
        /// <param name="objId">The obj id.</param>
        public GlobalObjCpAccessFlags(ushort objId)
        {
            // Only the object number is set. All flags keep their enabled default.
            GlobalObjectNumber = objId;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalObjCpAccessFlags"/> class.
        /// </summary>
        /// <param name="pkt">The PKT.</param>
        public GlobalObjCpAccessFlags(NetPacketGobj pkt)
        {
            // The change flag from the parse is discarded because the object is new.
            int startIndex = ExtractHeaderFromPacket(pkt);
            ExtractDataFromPacket(pkt.ReceivedData, startIndex);
        }

        /// <summary>
        /// Gets or sets a value indicating whether [field1 enabled].
        /// </summary>
        /// <value><c>true</c> if [field1 enabled]; otherwise, <c>false</c>.</value>
        public bool Field1Enabled
        {
            get
            {
                return _field1Enabled;
            }
            set
            {
                _field1Enabled = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [field2 enabled].
        /// </summary>
        /// <value><c>true</c> if [field2 enabled]; otherwise, <c>false</c>.</value>
        public bool Field2Enabled
        {
            get
            {
                return _field2Enabled;
            }
            set
            {
                _field2Enabled = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [field3 enabled].
        /// </summary>
        /// <value><c>true</c> if [field3 enabled]; otherwise, <c>false</c>.</value>
        public bool Field3Enabled
        {
            get
            {
                return _field3Enabled;
            }
            set
            {
                _field3Enabled = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [field4 enabled].
        /// </summary>
        /// <value><c>true</c> if [field4 enabled]; otherwise, <c>false</c>.</value>
        public bool Field4Enabled
        {
            get
            {
                return _field4Enabled;
            }
            set
            {
                _field4Enabled = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [field5 enabled].
        /// </summary>
        /// <value><c>true</c> if [field5 enabled]; otherwise, <c>false</c>.</value>
        public bool Field5Enabled
        {
            get
            {
                return _field5Enabled;
            }
            set
            {
                _field5Enabled = value;
            }
        }

        /// <summary>
        /// Sets all fields.
        /// </summary>
        /// <param name="f1">if set to <c>true</c> [f1].</param>
        /// <param name="f2">if set to <c>true</c> [f2].</param>
        /// <param name="f3">if set to <c>true</c> [f3].</param>
        /// <param name="f4">if set to <c>true</c> [f4].</param>
        /// <param name="f5">if set to <c>true</c> [f5].</param>
        public void SetAllFields(bool f1, bool f2, bool f3, bool f4, bool f5)
        {
            // Assigns all five flags in one call, with no change detection.
            Field1Enabled = f1;
            Field2Enabled = f2;
            Field3Enabled = f3;
            Field4Enabled = f4;
            Field5Enabled = f5;
        }

        /// <summary>
        /// Gets the global object write raw data.
        /// </summary>
        /// <returns></returns>
        public override List<byte> GetGlobalObjectWriteRawData()
        {
            List<byte> data = new List<byte>();

            // Example: flags 1, 3 and 5 on and flags 2 and 4 off give 0x01 | 0x04 | 0x10 = 0x15.
            byte val = 0;
            if (_field1Enabled) val |= FIELD_1_MASK;
            if (_field2Enabled) val |= FIELD_2_MASK;
            if (_field3Enabled) val |= FIELD_3_MASK;
            if (_field4Enabled) val |= FIELD_4_MASK;
            if (_field5Enabled) val |= FIELD_5_MASK;

            data.Add(val);
            // The CRC-8 covers the single flag byte, so the written data is two bytes.
            data.Add(Crc8.GetCrc8Type1FromDataList(data));

            return data;
        }

        /// <summary>
        /// Gets the global object byte length.
        /// </summary>
        /// <returns></returns>
        public override int GetGlobalObjectByteLength()
        {
            // Counts the flag byte only. The CRC byte is not included.
            return 1;
        }


        /// <summary>
        /// Extracts the data from packet.
        /// </summary>
        /// <param name="bs">The bs.</param>
        /// <param name="startIndex">Start index of the bs.</param>
        /// <returns></returns>
        private bool ExtractDataFromPacket(byte[] bs, int startIndex)
        {
            // Octet 0 is the mask
            bool f1 = (bs[startIndex] & FIELD_1_MASK) == 0 ? false : true;
            // bs[startIndex] is the only byte read. The CRC byte after it is not checked here.
            bool f2 = (bs[startIndex] & FIELD_2_MASK) == 0 ? false : true;
            bool f3 = (bs[startIndex] & FIELD_3_MASK) == 0 ? false : true;
            bool f4 = (bs[startIndex] & FIELD_4_MASK) == 0 ? false : true;
            bool f5 = (bs[startIndex] & FIELD_5_MASK) == 0 ? false : true;

            // True only when at least one flag differs from its stored value.
            bool bwasupdated = false;

            if (f1 != Field1Enabled)
            {
                Field1Enabled = f1;
                bwasupdated = true;
            }
            if (f2 != Field2Enabled)
            {
                Field2Enabled = f2;
                bwasupdated = true;
            }
            if (f3 != Field3Enabled)
            {
                Field3Enabled = f3;
                bwasupdated = true;
            }
            if (f4 != Field4Enabled)
            {
                Field4Enabled = f4;
                bwasupdated = true;
            }
            if (f5 != Field5Enabled)
            {
                Field5Enabled = f5;
                bwasupdated = true;
            }

            return bwasupdated;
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


    }
}
