using System;
using System.Linq;

namespace SolteTo.Device.Net
{
    /// <summary>
    /// The nvcf class
    /// </summary>
    public class NetPacketNvcf : NetPacketGenericReply
    {
        /// <summary>
        /// NV Config Item Id
        /// </summary>
        public enum NvConfigItemId
        {
            /// <summary>
            /// Undefined
            /// </summary>
            ITEM_NV_XCL_UNDEFINED = 0x00, // The item ID has not been initialized
            /// <summary>
            /// Serial info
            /// </summary>
            ITEM_NV_XCL_SERIAL_INFO = 0x01, // The item ID for the serial number info
            /// <summary>
            /// Mac address
            /// </summary>
            ITEM_NV_XCL_MAC_ADDR = 0x02, // The item ID for the MAC address
            /// <summary>
            /// Ip address
            /// </summary>
            ITEM_NV_XCL_IP_ADDR = 0x03, // The item ID for the IP address
            /// <summary>
            /// Net mask address
            /// </summary>
            ITEM_NV_XCL_NM_ADDR = 0x04, // The item ID for the net mask address
            /// <summary>
            /// Gateway address
            /// </summary>
            ITEM_NV_XCL_GW_ADDR = 0x05, // The item ID for the gateway address
            /// <summary>
            /// Name
            /// </summary>
            ITEM_NV_XCL_NAME = 0x06, // The item ID for the name
            /// <summary>
            /// Dhcp enabled
            /// </summary>
            ITEM_NV_XCL_DHCP_ENABLED = 0x07, // The item ID for the DHCP enabled flag
            /// <summary>
            /// Erase flags
            /// </summary>
            ITEM_NV_XCL_ERASE_FLAGS = 0x08, // The item ID for the erase flags
            /// <summary>
            /// Hardware rev Id
            /// </summary>
            ITEM_NV_XCL_HARDWARE_REV_ID = 0x09, // The item ID for the hardware revision
            /// <summary>
            /// Hardware password
            /// </summary>
            ITEM_NV_XCL_HARDWARE_PASSWORD = 0x0A, // The item ID for the hardware password
            /// <summary>
            /// Hw password enforced
            /// </summary>
            ITEM_NV_XCL_HW_PASSWORD_ENFORCED = 0x0B, // The item ID for the hw password enforced flag
            /// <summary>
            /// Hw user hw name
            /// </summary>
            ITEM_NV_XCL_HW_USER_HW_NAME = 0x0C, // The item ID for user hw name
            /// <summary>
            /// Extended serial info
            /// </summary>
            ITEM_NV_XCL_EXT_SERIAL_INFO = 0x0D, // The item ID for the extended serial info
        } // EndEnum

        /// <summary>
        /// These are field sizes in bytes. NAME_MAX_LENGTH also sizes the 31-byte password field in
        /// NetPacketPass, which is 32 minus 1.
        /// </summary>
        public const int NAME_MAX_LENGTH = 32;
        public const int SERIAL_MAX_LENGTH = 12;
        public const int USER_HW_NAME_LENGTH = 81;
        public const int EXT_SERIAL_MAX_LENGTH = 126;

        private bool _isReadRequest;
        private NvConfigItemId _nvcId;
        private byte[] _data;

        /// <summary>
        /// Constructor.
        /// </summary>
        public NetPacketNvcf()
        {
            // An outgoing packet starts as a write of the undefined item with no data until the
            // caller sets the properties.
            this._cmdStr = "NVCF";
            this._isReadRequest = false;
            this._nvcId = NvConfigItemId.ITEM_NV_XCL_UNDEFINED;
            this._data = null;
        }

        /// <summary>
        /// Constructor for NVCF subclass.
        /// </summary>
        /// <param name="bs">Reply packet.</param>
        public NetPacketNvcf(byte[] bs) : base(bs)
        {
            if (this._cmdStr != "NVCF")
            {
                throw new Exception("Unexpected packet type in construction.");
            }

            // Parse the packet contents.
            byte[] bytes = this._rxData.ToArray();
            // Payload byte 0 is the read flag, where any nonzero value is true, and byte 1 is the
            // item id. Ids with no named enum member still cast without error.
            this._isReadRequest = Convert.ToBoolean(bytes[0]);
            this._nvcId = (NvConfigItemId)bytes[1];
        }

        /// <summary>
        /// Get the header for comparing send and receive packets.
        /// </summary>
        public override UInt32 KeyIdentifier
        {
            get
            {
                // The request and its reply carry the same item id, so both give the same key. For
                // example, ITEM_NV_XCL_NAME (6) gives 50331654.
                return (50331648u + (UInt32)(UInt32)this.NvcId);
            }
        }

        public bool IsReadRequest
        {
            get
            {
                return (this._isReadRequest);
            }
            set
            {
                this._isReadRequest = value;
            }
        }

        public NvConfigItemId NvcId
        {
            get
            {
                return (this._nvcId);
            }
            set
            {
                this._nvcId = value;
            }
        }

        /// <summary>
        /// The setter keeps the caller's array reference, so later changes to that array appear in
        /// the next ByteStream.
        /// </summary>
        public byte[] Data
        {
            get
            {
                return (this._data);
            }
            set
            {
                this._data = value;
            }
        }

        public override byte[] ByteStream
        {
            get
            {
                ByteCodec bsm = new ByteCodec();
                bsm.AddProtocolId(this);

                ushort commandLength = 0;
                if (this.IsReadRequest)
                {
                    // A read request carries only the flag and the item id, never Data, even when
                    // Data is set.
                    commandLength = 6; // 4 deadsetting + 2 data == 6
                    bsm.AddPacketLength(commandLength);
                    bsm.AddCommandType(this._cmdStr);

                    bsm.AddBoolean(this._isReadRequest);
                    bsm.AddByte((byte)this._nvcId);
                }
                else
                {
                    int dataSize = 0;
                    if (this.Data != null)
                    {
                        dataSize = this.Data.Length;
                    }
                    commandLength = 6; // 4 deadsetting + 2 data == 6
                    // For example, writing a 32-byte name gives 6 + 32 + 2 = 40. With Data null
                    // the length is 8 and no data bytes follow.
                    commandLength = (ushort)(commandLength + dataSize + 2); // 2 checksum
                    bsm.AddPacketLength(commandLength);
                    bsm.AddCommandType(this._cmdStr);

                    bsm.AddBoolean(this._isReadRequest);
                    bsm.AddByte((byte)this._nvcId);
                    if (this.Data != null)
                    {
                        bsm.AddStreamBytes(this.Data);
                    }
                }
                bsm.AddCommandTerminator();

                return (bsm.GetStream());
            }
        }
    }
}
