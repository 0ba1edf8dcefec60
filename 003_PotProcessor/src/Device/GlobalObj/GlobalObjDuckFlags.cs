using System.Collections.Generic;
using System.Linq;
using PotProcessor.Device.Net;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.Net;

namespace PotProcessor.Device.GlobalObj
{
    /// <summary>
    /// Summary description for GlobalObjDuckFlags.
    /// </summary>
    public class GlobalObjDuckFlags : BaseGlobalObject
    {
        // Mask values
        private const byte BGM_DUCK_MASK = 0x01;
        private const byte PAGING_DUCK_MASK = 0x02;
        /// <summary>
        /// These are two-bit masks. Enabling emergency tones mute sets bits 2 and 3 together, and
        /// enabling override mute sets bits 4 and 5 together.
        /// </summary>
        private const byte EMERGENCY_TONES_MUTE_MASK = 0x0C;
        private const byte OVERRIDE_MUTE_MASK = 0x30;


        private bool _bgmDuckerEnabled;
        /// <summary>
        /// Only paging ducking is on by default, so a new object writes 0x02.
        /// </summary>
        private bool _pagingDuckerEnabled = true;
        private bool _emergencyTonesMuteEnabled;
        private bool _overrideMuteEnabled;

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalObjDuckFlags"/> class.
        /// </summary>
        public GlobalObjDuckFlags()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalObjDuckFlags"/> class.
        /// </summary>
        /// <param name="objId">The obj id.</param>
        public GlobalObjDuckFlags(ushort objId)
        {
            // Only the object number is set. The flags keep their defaults.
            GlobalObjectNumber = objId;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalObjDuckFlags"/> class.
        /// </summary>
        /// <param name="pkt">The PKT.</param>
        public GlobalObjDuckFlags(NetPacketGobj pkt)
        {
            int startIndex = ExtractHeaderFromPacket(pkt);
            ExtractDataFromPacket(pkt.ReceivedData, startIndex);
		}

        /// <summary>
        /// Gets or sets a value indicating whether [BGM ducker enabled].
        /// </summary>
        /// <value><c>true</c> if [BGM ducker enabled]; otherwise, <c>false</c>.</value>
        public bool BgmDuckerEnabled
        {
            get
            {
                return _bgmDuckerEnabled;
            }
            set
            {
                _bgmDuckerEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [paging ducker enabled].
        /// </summary>
        /// <value><c>true</c> if [paging ducker enabled]; otherwise, <c>false</c>.</value>
        public bool PagingDuckerEnabled
        {
            get
            {
                return _pagingDuckerEnabled;
            }
            set
            {
                _pagingDuckerEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [emergency tones mute enabled].
        /// </summary>
        /// <value><c>true</c> if [emergency tones mute enabled]; otherwise, <c>false</c>.</value>
        public bool EmergencyTonesMuteEnabled
        {
            get
            {
                return _emergencyTonesMuteEnabled;
            }
            set
            {
                _emergencyTonesMuteEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [override mute enabled].
        /// </summary>
        /// <value><c>true</c> if [override mute enabled]; otherwise, <c>false</c>.</value>
        public bool OverrideMuteEnabled
        {
            get
            {
                return _overrideMuteEnabled;
            }
            set
            {
                _overrideMuteEnabled = value;
            }
        }

        /// <summary>
        /// Gets the global object write raw data.
        /// </summary>
        /// <returns></returns>
        public override List<byte> GetGlobalObjectWriteRawData()
        {
            List<byte> data = new List<byte>();

            byte octet0 = 0;
            if (_bgmDuckerEnabled) octet0 |= BGM_DUCK_MASK;
            if (_pagingDuckerEnabled) octet0 |= PAGING_DUCK_MASK;
            // With all four flags enabled, the byte is 0x3F.
            if (_emergencyTonesMuteEnabled) octet0 |= EMERGENCY_TONES_MUTE_MASK;
            if (_overrideMuteEnabled) octet0 |= OVERRIDE_MUTE_MASK;

            data.Add(octet0);
            // The CRC covers the one flag byte, giving two bytes in all.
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
            bool bgmDuck = (bs[startIndex] & BGM_DUCK_MASK) == 0 ? false : true;
            bool pageDuck = (bs[startIndex] & PAGING_DUCK_MASK) == 0 ? false : true;
            // Either bit of a two-bit mask reads as enabled, so 0x04 alone and 0x08 alone both
            // give true. Bits 6-7 are ignored.
            bool emrgtonesMute = (bs[startIndex] & EMERGENCY_TONES_MUTE_MASK) == 0 ? false : true;
            bool overrideMute = (bs[startIndex] & OVERRIDE_MUTE_MASK) == 0 ? false : true;

            // True only when at least one flag differs from its stored value.
            bool bwasupdated = false;
            if (bgmDuck != BgmDuckerEnabled)
            {
                BgmDuckerEnabled = bgmDuck;
                bwasupdated = true;
            }
            if (pageDuck != PagingDuckerEnabled)
            {
                PagingDuckerEnabled = pageDuck;
                bwasupdated = true;
            }
            if (emrgtonesMute != EmergencyTonesMuteEnabled)
            {
                EmergencyTonesMuteEnabled = emrgtonesMute;
                bwasupdated = true;
            }
            if (overrideMute != OverrideMuteEnabled)
            {
                OverrideMuteEnabled = overrideMute;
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
