/*
 * Holds a single invert flag for one preset object and moves it to and from the device as one byte
 * followed by a CRC-8 byte. Incoming data from the packet constructor or AttemptToSet passes
 * through ExtractDataFromPacket, which reports whether the flag changed.
 */
namespace SolteTo.Device.PresetObj
{
    using SolteTo.Device.Net;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class PresetObjDspInvert : BasePresetObject
    {
        public const bool INVERT_DEFAULT = false;
        private bool _invert;

        public PresetObjDspInvert()
        {
            this.Invert = false;
        }

        public PresetObjDspInvert(byte presetId, ushort presetObjNum) : this()
        {
            base.PresetId = presetId;
            base.PresetObjectNumber = presetObjNum;
        }

        public PresetObjDspInvert(byte presetId, ushort presetObjNum, bool i)
        {
            this.Invert = i;
            base.PresetId = presetId;
            base.PresetObjectNumber = presetObjNum;
        }

        public PresetObjDspInvert(NetPacketPobj pkt)
        {
            int startIndex = base.ExtractHeaderFromPacket(pkt);
            this.ExtractDataFromPacket(pkt.ReceivedData, startIndex);
        }

        /// <summary>
        /// Copies Invert from src and returns true if it differed; throws InvalidCastException if
        /// src is another type.
        /// </summary>
        public override bool AttemptToCopy(BasePresetObject src)
        {
            bool flag = false;
            PresetObjDspInvert invert = (PresetObjDspInvert) src;
            if (invert.Invert != this.Invert)
            {
                this.Invert = invert.Invert;
                flag = true;
            }
            return flag;
        }

        public override bool AttemptToSet(byte[] bs, int startIndex)
        {
            return this.ExtractDataFromPacket(bs, startIndex);
        }

        /// <summary>
        /// Any nonzero byte at startIndex means inverted; returns true only when the stored flag
        /// actually changes.
        /// </summary>
        private bool ExtractDataFromPacket(byte[] bs, int startIndex)
        {
            bool invert = false;
            bool changed = false;
            invert = Convert.ToBoolean(bs[startIndex]);
            if (this.Invert != invert)
            {
                this.Invert = invert;
                changed = true;
            }
            return changed;
        }

        /// <summary>
        /// One data byte plus one CRC byte: 2.
        /// </summary>
        public override int GetPresetObjectNvStoreByteLength()
        {
            return (this.GetPresetObjectRamStoreByteLength() + 1);
        }

        /// <summary>
        /// Writes 0 or 1, then a CRC-8 computed over that single byte.
        /// </summary>
        public override List<byte> GetPresetObjectWriteRawData()
        {
            List<byte> list = new List<byte>();
            list.Add(Convert.ToByte(this.Invert));
            list.Add(Crc8.GetCrc8Type1FromDataList(list));
            return list;
        }

        public override int GetPresetObjectRamStoreByteLength()
        {
            return 1;
        }

        public bool Invert
        {
            get
            {
                return this._invert;
            }
            set
            {
                this._invert = value;
            }
        }
    }
}
