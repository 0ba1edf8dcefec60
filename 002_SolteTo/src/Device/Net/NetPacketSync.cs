using System;

namespace SolteTo.Device.Net
{
    /**
	 * <summary>
	 * This subclass of BaseNetPacket is the SYNC packet. It is used to 
	 * send/receive the contents of all variables which have the same index from all 
	 * presets given a PSET. It is also used to request one at a time.
	 * </summary>
	 */
    public class NetPacketSync : NetPacketGenericReply
    {
        /// <summary>
        /// These values go on the wire as a single byte, so any new id must stay below 256.
        /// REMOTE_2 jumps to 101, and the ids in between have no names.
        /// </summary>
        public enum SyncIdType
        {
            SYNC_PKT_GOBJ_1 = 1,
            SYNC_PKT_GOBJ_2,
            SYNC_PKT_POBJ_1,
            SYNC_PKT_POBJ_2,
            SYNC_PKT_POBJ_3,
            SYNC_PKT_POBJ_4,
            SYNC_PKT_REMOTE_2 = 101,
        }


        /// <summary>
        /// Bits of AmpFaultSummary: a fault and a thermal bit per amplifier channel.
        /// </summary>
        [Flags]
        public enum AmpFaultSummaryBits : byte
        {
            AMP_FAULT_CH1 = 0x01,
            AMP_FAULT_CH2 = 0x02,
            AMP_FAULT_CH3 = 0x04,
            AMP_FAULT_CH4 = 0x08,
            AMP_THERM_CH1 = 0x10,
            AMP_THERM_CH2 = 0x20,
            AMP_THERM_CH3 = 0x40,
            AMP_THERM_CH4 = 0x80,
        }

        private SyncIdType _syncId;

        /**
		 * <summary>Create and initialize a new NetPacketSync with all data set to zero</summary>
		 */
        public NetPacketSync()
        {
            _cmdStr = "SYNC";
			_syncId = SyncIdType.SYNC_PKT_GOBJ_1;
        }

        /**
		 * <summary>Create a NetPacketSync from the given byte array</summary>
		 */
        public NetPacketSync(byte[] bs)
            : base(bs)
        {
            if (_cmdStr != "SYNC")
            {
                throw new Exception("Unexpected packet type in construction.");
            }

            byte[] tempArray = _rxData.ToArray();

            // The cast does not check the value, so an unknown id arrives as an unnamed enum
            // value.
            _syncId = (SyncIdType)tempArray[0];
            
        }

        public override UInt32 KeyIdentifier
        {
            get
            {
                // Family 4 goes in the top byte, so SYNC_PKT_POBJ_1 (3) gives 0x04000003.
                return ((UInt32)SyncId + (UInt32)(4 << 24));
            }
        }


        public SyncIdType SyncId
        {
            get { return _syncId; }
            set { _syncId = value; }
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

                // Placeholder and length, length always have only one byte { syncID }
                tempStream.AddData((UInt16)5);

                // Add the character string that began text command
                tempStream.AddCommandString(_cmdStr);



                tempStream.AddData((byte)_syncId);

                tempStream.EndPacket();

                return tempStream.ToByteStream();
            }
        }

        /// <summary>
        /// Gets the set of sticky global faults from the SYNC packet.
        /// </summary>
        /// <returns>A bitfield of sticky global faults </returns>
        public byte AmpFaultSummary
        {
            // Reply layout: byte 0 is the sync id, bytes 1 to 3 are the fault, override and
            // standby bytes read here, and sync object data follows.
            get
            {
                return _rxData[1];
            }
        }

        /// <summary>
        /// Gets the amp override state, indicates if the amp rails are in override/mute
        /// </summary>
        /// <returns>bool value 0: false 1 : true indicating override</returns>
        public byte AmpOverrideState
        {

            get
            {
                return _rxData[2];
            }

        }
        /// <summary>
        /// Gets the amp standby state, indicates if the amp rails are in standby
        /// </summary>
        /// <returns>bool value 0: false 1 : true indicating standby</returns>
        public byte AmpStandbyState
        {

            get
            {
                return _rxData[3];
            }

        }
        /// <summary>
        /// Gets the index into the Rx'd byte array of the beginning of the preset data/nvid
        /// </summary>
        /// <returns>index of the first sync object byte</returns>
        public int SyncObjectsDataStartIndex
        {
            get
            {
                // This must stay one past the last fixed header byte read above. Adding a header
                // field means moving this start index.
                return 4;
            }
        }
    }
}
