/*
 * Builds an outgoing CTRL packet that sets one control, chosen by CtrlId, to a byte value. The two
 * fields are set through properties and are only serialized when ByteStream is read.
 */
using System;

namespace SolteTo.Device.Net
{
    public class NetPacketCtrl : BaseNetPacket
    {
        /// <summary>
        /// Undefined is 0 and the mute controls follow as 1 to 4; the numeric value is what goes on
        /// the wire.
        /// </summary>
        public enum CtrlId
        {
            Undefined = 0,
            OutputChanMute1,
            OutputChanMute2,
            OutputChanMute3,
            OutputChanMute4,
        }

        private CtrlId _ctrlId;
        private byte _ctrlValue;

        /**
		 * <summary>Create and initialize a new NetPacketCtrl</summary>
		 */
        public NetPacketCtrl()
        {
            _cmdStr = "CTRL";
            _ctrlId = CtrlId.Undefined;
            _ctrlValue = 0;
        }

        public CtrlId ControlId
        {
            get
            {
                return _ctrlId;
            }
            set
            {
                _ctrlId = value;
            }
        }

        public byte ControlValue
        {
            get
            {
                return _ctrlValue;
            }
            set
            {
                _ctrlValue = value;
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

                // The length counts the four command characters plus the id byte and the value
                // byte: 4 + 1 + 1 = 6.
                tempStream.AddData((UInt16)6); //Packet length

                // Add the character string that began text command
                tempStream.AddCommandString(_cmdStr);

                // Convert.ToByte on the enum writes its numeric value, so OutputChanMute3 is sent
                // as 3.
                tempStream.AddData(Convert.ToByte(_ctrlId));
                tempStream.AddData(_ctrlValue);

                tempStream.EndPacket();

                return tempStream.ToByteStream();
            }
        }
    }
}
