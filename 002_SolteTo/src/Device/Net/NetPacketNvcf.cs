/*
 * Represents an NVCF packet that reads or writes one non-volatile configuration item chosen by
 * NvConfigItemId, either built for sending or parsed from received bytes. The field-size constants
 * here are also used by other packets for the user hardware name.
 */
using System;

namespace SolteTo.Device.Net
{
	public class NetPacketNvcf : NetPacketGenericReply
	{
        public const int NAME_MAX_LENGTH = 32;
        public const int SERIAL_MAX_LENGTH = 12;
        public const int USER_HW_NAME_LENGTH = 81;
        public const int EXT_SERIAL_MAX_LENGTH = 126;

        /// <summary>
        /// Ids are sent as one byte, so each item's position here is its wire value:
        /// ITEM_NV_XCL_NAME is 6.
        /// </summary>
        public enum NvConfigItemId
        {
            ITEM_NV_XCL_UNDEFINED = 0,
            ITEM_NV_XCL_SERIAL_INFO,
            ITEM_NV_XCL_MAC_ADDR,
            ITEM_NV_XCL_IP_ADDR,
            ITEM_NV_XCL_NM_ADDR,
            ITEM_NV_XCL_GW_ADDR,
            ITEM_NV_XCL_NAME,
			ITEM_NV_XCL_DHCP_ENABLED,
            ITEM_NV_XCL_ERASE_FLAGS,
			ITEM_NV_XCL_HARDWARE_REV_ID,            
			ITEM_NV_XCL_HARDWARE_PASSWORD,
            ITEM_NV_XCL_HW_PASSWORD_ENFORCED,
            ITEM_NV_XCL_HW_USER_HW_NAME,
            ITEM_NV_XCL_EXT_SERIAL_INFO,
        };

        private bool _isReadRequest;
		private NvConfigItemId _nvcId; //NV Config ID item that we are reading or writing
        private byte[] _txData;

		/**
		 * <summary>Create and initialize a new NetPacketNvcf</summary>
		 */
		public NetPacketNvcf()
		{
			_cmdStr = "NVCF";
			_isReadRequest = false;
			_nvcId = NvConfigItemId.ITEM_NV_XCL_UNDEFINED;
			// With null data, a write carries only the flag and the id.
			_txData = null;
		}

		/**
		 * <summary>Create a NetPacketNvcf from the given byte array</summary>
		 */
		public NetPacketNvcf(byte[] bs)
			: base(bs)
		{
			if (_cmdStr != "NVCF")
			{
				throw new Exception("Unexpected packet type in construction.");
			}

            byte[] tempArray = _rxData.ToArray();

			_isReadRequest = Convert.ToBoolean(tempArray[0]);
			// The received id byte is cast directly, so a value with no matching member is kept as
			// its number.
			_nvcId = (NvConfigItemId)tempArray[1];
		}

		public override UInt32 KeyIdentifier
		{
            get 
            {
                // The top byte 3 marks an NVCF key; with ITEM_NV_XCL_NAME the key is 0x03000006.
                return (UInt32)_nvcId + (3 << 24);
            }
		}

		public bool IsReadRequest
		{
			get
			{
				return _isReadRequest;
			}
			set
			{
				_isReadRequest = value;
			}
		}

		public NvConfigItemId NvcId
		{
	
			get
			{
				return _nvcId;
			}
			set
			{
				_nvcId = value;
			}
		}

        public byte[] Data
        {

            get
            {
                return _txData;
            }
            set
            {
                _txData = value;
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


				if (_isReadRequest)
				{
                    // 6 counts the four command characters, the read flag byte and the id byte.
                    tempStream.AddData((UInt16)(6)); //Packet length

					// Add the character string that began text command
					tempStream.AddCommandString(_cmdStr);

					tempStream.AddData(_isReadRequest);
					tempStream.AddData((byte)_nvcId);
				}
				else
				{
                    UInt32 txDataLength = 0;

                    if (_txData != null)
                        txDataLength = (UInt32)_txData.Length;

                    // The declared length is 6 plus the data length plus 2; 3 data bytes give 11,
                    // and null data gives 8.
                    tempStream.AddData((UInt16)(6 + txDataLength + 2));  			   //Packet length

					// Add the character string that began text command
					tempStream.AddCommandString(_cmdStr);

					tempStream.AddData(_isReadRequest);
					tempStream.AddData((byte)_nvcId);
					if(_txData != null)
                        tempStream.AddData(_txData);
				}

				tempStream.EndPacket();

				return tempStream.ToByteStream();
			}
		}
	}
}
