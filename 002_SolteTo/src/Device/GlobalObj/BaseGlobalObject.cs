/*
 * Base for numbered device-wide objects. Each instance carries an object id and can produce a
 * NetPacketGobj that either reads that object from the device or writes its bytes. Subclasses
 * supply the byte length, the parsing in AttemptToSet and the raw bytes for a write, while this
 * class fills in the packet header fields.
 */
using System.Collections.Generic;
using SolteTo.Device.Config;
using SolteTo.Device.Net;

namespace SolteTo.Device.GlobalObj
{
    public abstract class BaseGlobalObject
    {
        /// <summary>
        /// The second group of names reuses values from the first; for example, GOBJ_NAME_INPUT_ML1
        /// and GOBJ_NAME_OUTPUT4 are both 9. A number cast to this enum therefore does not show
        /// which group it came from, and ToString may return either name.
        /// </summary>
        public enum GlobalObjects
        {
            GOBJ_UNDEFINED = 0,

            GOBJ_FORCE_STANDBY = 1,

            GOBJ_NAME_INPUT1 = 2,
            GOBJ_NAME_INPUT2 = 3,
            GOBJ_NAME_INPUT3 = 4,
            GOBJ_NAME_INPUT4 = 5,

            GOBJ_NAME_OUTPUT1 = 6,
            GOBJ_NAME_OUTPUT2 = 7,
            GOBJ_NAME_OUTPUT3 = 8,
            GOBJ_NAME_OUTPUT4 = 9,

            GOBJ_AVB_SETUP_CHAN1 = 10,
            GOBJ_AVB_SETUP_CHAN2 = 11,
            GOBJ_AVB_SETUP_CHAN3 = 12,
            GOBJ_AVB_SETUP_CHAN4 = 13,
            GOBJ_STANDBY_SETUP = 14,

            GOBJ_GLOBAL_MUTE_ALLOWED = 15,
            GOBJ_FORCE_GLOBAL_MUTE = 16,

            GOBJ_NAME_PRESET1 = 17,
            GOBJ_NAME_PRESET2 = 18,
            GOBJ_NAME_PRESET3 = 19,
            GOBJ_NAME_PRESET4 = 20,
            GOBJ_NAME_PRESET5 = 21,

            GOBJ_PRESET_IN_USE1 = 22,
            GOBJ_PRESET_IN_USE2 = 23,
            GOBJ_PRESET_IN_USE3 = 24,
            GOBJ_PRESET_IN_USE4 = 25,
            GOBJ_PRESET_IN_USE5 = 26,

            /// <summary>
            /// One past the last id of the first group (26); it does not count the second group.
            /// </summary>
            NUM_GLOBAL_OBJECTS = 27,

            // PotProcessor objects, numbered as 003's MasterGlobalObjectsBlock builds them
            GOBJ_NAME_INPUT_ML1 = 9,
            GOBJ_NAME_INPUT_ML2 = 10,
            GOBJ_NAME_INPUT_ML3 = 11,
            GOBJ_NAME_INPUT_ML4 = 12,
            GOBJ_NAME_INPUT_BG1 = 13,
            GOBJ_NAME_INPUT_BG2 = 14,
            GOBJ_NAME_INPUT_BG3 = 15,
            GOBJ_NAME_OUTPUT_Z1 = 16,
            GOBJ_NAME_OUTPUT_Z2 = 17,
            GOBJ_NAME_OUTPUT_Z3 = 18,
            GOBJ_NAME_OUTPUT_Z4 = 19,
            GOBJ_NAME_OUTPUT_Z5 = 20,
            GOBJ_NAME_OUTPUT_Z6 = 21,
            GOBJ_NAME_OUTPUT_Z7 = 22,
            GOBJ_NAME_OUTPUT_Z8 = 23,
            GOBJ_NAME_CS1 = 38,
            GOBJ_NAME_CS2 = 39,
            GOBJ_NAME_CS3 = 40,
            GOBJ_NAME_CS4 = 41,
            GOBJ_NAME_CS5 = 42,
            GOBJ_NAME_CS6 = 43,
            GOBJ_NAME_CS7 = 44,
            GOBJ_NAME_CS8 = 45
        }

        /// <summary>
        /// Sent as ObjectId in both read and write packets.
        /// </summary>
        protected ushort _objId;

        public abstract bool AttemptToSet(byte[] bs, int startIndex);

        public abstract int GetGlobalObjectByteLength();

        public ushort GlobalObjectNumber
        {
            get { return _objId; }
            set { _objId = value; }
        }

        /// <summary>
        /// Subclasses that can be written override this, because GetGlobalObjectWritePacket calls
        /// ToArray on the result.
        /// </summary>
        public virtual List<byte> GetGlobalObjectWriteRawData()
        {
            return null;
        }

        /// <summary>
        /// Builds a write packet: NvCommit follows forceNvWrite, IsReadRequest is false and the
        /// data is the subclass's raw bytes.
        /// </summary>
        public BaseNetPacket GetGlobalObjectWritePacket(bool forceNvWrite)
        {
            var pkt = new NetPacketGobj();
            pkt.NvCommit = forceNvWrite;
            pkt.IsReadRequest = false;
            pkt.ObjectId = GlobalObjectNumber;
            pkt.Data = GetGlobalObjectWriteRawData().ToArray();

            return pkt;
        }

        protected int ExtractHeaderFromPacket(NetPacketGobj pkt)
        {
            return 0;
        }

        /// <summary>
        /// Builds a read request that carries only the object id, with no data attached.
        /// </summary>
        public NetPacketGobj GetGlobalObjectReadPacket()
        {
            var pkt = new NetPacketGobj();
            pkt.IsReadRequest = true;
            pkt.ObjectId = GlobalObjectNumber;

            return pkt;
        }
    }
}
