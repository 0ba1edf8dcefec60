using System;
using System.Collections.Generic;
using System.Linq;
using PotProcessor.Device.Net;
using PotProcessor.Gui.Localisation;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.Net;

namespace PotProcessor.Device.GlobalObj
{
    /// <summary>
    /// Summary description for GlobalObjCallStationConfig.
    /// </summary>
    public class GlobalObjCallStationConfig : BaseGlobalObject
    {
        /// <summary>
        /// The call station gain id
        /// </summary>
        public enum CallStationGainId
        {
            /// <summary>
            /// Call station gain id cs gai n_ minu s_1 2
            /// </summary>
            CS_GAIN_MINUS12 = 0,
            /// <summary>
            /// Call station gain id cs gai n_ minu s_9
            /// </summary>
            CS_GAIN_MINUS9,
            /// <summary>
            /// Call station gain id cs gai n_ minu s_6
            /// </summary>
            CS_GAIN_MINUS6,
            /// <summary>
            /// Call station gain id cs gai n_ minu s_3
            /// </summary>
            CS_GAIN_MINUS3,
            /// <summary>
            /// Call station gain id cs gai n_ unity
            /// </summary>
            CS_GAIN_UNITY,
            /// <summary>
            /// Call station gain id cs gai n_ plu s_3
            /// </summary>
            CS_GAIN_PLUS3,
            /// <summary>
            /// Call station gain id cs gai n_ plu s_6
            /// </summary>
            CS_GAIN_PLUS6,
            /// <summary>
            /// Call station gain id cs gai n_ plu s_9
            /// </summary>
            CS_GAIN_PLUS9,
            /// <summary>
            /// Call station gain id cs gai n_ plu s_1 2
            /// </summary>
            CS_GAIN_PLUS12
        }

        /// <summary>
        /// The call station GAIN min
        /// </summary>
        public const double CS_GAIN_MIN = -12.0;
        /// <summary>
        /// The call station GAIN max
        /// </summary>
        public const double CS_GAIN_MAX = 12.0;
        /// <summary>
        /// The call station GAIN default
        /// </summary>
        public const double CS_GAIN_DEFAULT = 0;
        /// <summary>
        /// Gain enum values 0..8 fill the low nibble of octet 0 (CS_GAIN_MASK). The member order is
        /// the value sent to the device, so members must not be reordered. The default, unity, is
        /// value 4.
        /// </summary>
        private CallStationGainId _csGain = CallStationGainId.CS_GAIN_UNITY;
        private const byte CS_GAIN_MASK = 0x0F;
        /// <summary>
        /// The call station priority id
        /// </summary>
        public enum CallStationPriorityId
        {
            /// <summary>
            /// The cs priorit y_ low
            /// </summary>
            CS_PRIORITY_LOW = 0,
            /// <summary>
            /// The cs priorit y_ medium
            /// </summary>
            CS_PRIORITY_MEDIUM,
            /// <summary>
            /// The cs priorit y_ high
            /// </summary>
            CS_PRIORITY_HIGH,
            /// <summary>
            /// The cs priorit y_ highest
            /// </summary>
            CS_PRIORITY_HIGHEST
        }

        /// <summary>
        /// Priority 0..3 sits in bits 4-5 of octet 0. A value above 3 would shift past CS_PRIO_MASK
        /// into bits 6-7.
        /// </summary>
        private CallStationPriorityId _csPrio;
        private const byte CS_PRIO_MASK = 0x30;
        private const int CS_PRIORITY_SHIFT = 4;

        /// <summary>
        /// Preamble is bit 7 of octet 0. Bit 6 is never written and never read.
        /// </summary>
        private bool _csPlayPreamble = true;
        private const byte CS_PREAMBLE_MASK = 0x80;

        /// <summary>
        /// Each zone map byte belongs to one button. By default button n sets only bit n-1, so
        /// button 1 starts at 0x01 and button 8 at 0x80.
        /// </summary>
        private byte _buttonZoneMap1 = 0x01;
        private byte _buttonZoneMap2 = 0x02;
        private byte _buttonZoneMap3 = 0x04;
        private byte _buttonZoneMap4 = 0x08;
        private byte _buttonZoneMap5 = 0x10;
        private byte _buttonZoneMap6 = 0x20;
        private byte _buttonZoneMap7 = 0x40;
        private byte _buttonZoneMap8 = 0x80;

        /// <summary>
        /// The cal l_ timeou t_ off
        /// </summary>
        public const byte PAGE_TIMEOUT_OFF = 0;
        /// <summary>
        /// The cal l_ timeou t_ min
        /// </summary>
        public const byte PAGE_TIMEOUT_MIN = 15;
        /// <summary>
        /// The cal l_ timeou t_ default
        /// </summary>
        public const byte PAGE_TIMEOUT_DEFAULT = 60;
        /// <summary>
        /// The cal l_ timeou t_ max
        /// </summary>
        public const byte PAGE_TIMEOUT_MAX = 120;
        /// <summary>
        /// 0 means off. The PageTimeout setter holds any other value in 15..120.
        /// </summary>
        private byte _pageTimeout = PAGE_TIMEOUT_DEFAULT;

        /// <summary>
        /// The call station selection id
        /// </summary>
        public enum CallStationSelectionId
        {
            /// <summary>
            /// The c s multipl e_ selection
            /// </summary>
            CS_MULTIPLE_SELECTION = 0,
            /// <summary>
            /// The c s singl e_ selection
            /// </summary>
            CS_SINGLE_SELECTION = 1,
        }
        /// <summary>
        /// Defaults to multiple selection (0), which leaves bit 0 of octet 1 clear.
        /// </summary>
        private CallStationSelectionId _selectionMode;

        private bool _autoClear;

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalObjCallStationConfig"/> class.
        /// </summary>
        public GlobalObjCallStationConfig()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalObjCallStationConfig"/> class.
        /// </summary>
        /// <param name="objId">The obj id.</param>
        public GlobalObjCallStationConfig(ushort objId)
        {
            // Only the object number is set here. Every setting keeps its field default.
            GlobalObjectNumber = objId;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalObjCallStationConfig"/> class.
        /// </summary>
        /// <param name="pkt">The PKT.</param>
        public GlobalObjCallStationConfig(NetPacketGobj pkt)
        {
            // Settings begin at the index returned by the header parse. The change flag is
            // discarded because the object is new.
            int startIndex = ExtractHeaderFromPacket(pkt);
            ExtractDataFromPacket(pkt.ReceivedData, startIndex);
        }

        /// <summary>
        /// Gets or sets the cs gain.
        /// </summary>
        /// <value>The cs gain.</value>
        public CallStationGainId CsGain
        {
            get 
	        { 
		        return _csGain;
	        }
            set 
	        { 
		        _csGain = value;
	        }
        }

        /// <summary>
        /// Gets or sets the cs priority.
        /// </summary>
        /// <value>The cs priority.</value>
        public CallStationPriorityId CsPriority
        {
            get 
	        { 
		        return _csPrio;
	        }
            set 
	        { 
		        _csPrio = value;
	        }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [cs play preamble].
        /// </summary>
        /// <value><c>true</c> if [cs play preamble]; otherwise, <c>false</c>.</value>
        public bool CsPlayPreamble
        {
            get 
	        { 
		        return _csPlayPreamble;
	        }
            set 
	        { 
		        _csPlayPreamble = value;
	        }
        }

        /// <summary>
        /// Gets or sets the button zone map1.
        /// </summary>
        /// <value>The button zone map1.</value>
        public byte ButtonZoneMap1
        {
            get 
	        { 
		        return _buttonZoneMap1;
	        }
            set 
	        { 
		        _buttonZoneMap1 = value;
	        }
        }

        /// <summary>
        /// Gets or sets the button zone map2.
        /// </summary>
        /// <value>The button zone map2.</value>
        public byte ButtonZoneMap2
        {
            get 
	        { 
		        return _buttonZoneMap2;
	        }
            set 
	        { 
		        _buttonZoneMap2 = value;
	        }
        }

        /// <summary>
        /// Gets or sets the button zone map3.
        /// </summary>
        /// <value>The button zone map3.</value>
        public byte ButtonZoneMap3
        {
            get 
	        { 
		        return _buttonZoneMap3;
	        }
            set 
	        { 
		        _buttonZoneMap3 = value;
	        }
        }

        /// <summary>
        /// Gets or sets the button zone map4.
        /// </summary>
        /// <value>The button zone map4.</value>
        public byte ButtonZoneMap4
        {
            get 
	        { 
		        return _buttonZoneMap4;
	        }
            set 
	        { 
		        _buttonZoneMap4 = value;
	        }
        }

        /// <summary>
        /// Gets or sets the button zone map5.
        /// </summary>
        /// <value>The button zone map5.</value>
        public byte ButtonZoneMap5
        {
            get 
	        { 
		        return _buttonZoneMap5;
	        }
            set 
	        { 
		        _buttonZoneMap5 = value;
	        }
        }

        /// <summary>
        /// Gets or sets the button zone map6.
        /// </summary>
        /// <value>The button zone map6.</value>
        public byte ButtonZoneMap6
        {
            get 
	        { 
		        return _buttonZoneMap6;
	        }
            set 
	        { 
		        _buttonZoneMap6 = value;
	        }
        }

        /// <summary>
        /// Gets or sets the button zone map7.
        /// </summary>
        /// <value>The button zone map7.</value>
        public byte ButtonZoneMap7
        {
            get 
	        { 
		        return _buttonZoneMap7;
	        }
            set 
	        { 
		        _buttonZoneMap7 = value;
	        }
        }

        /// <summary>
        /// Gets or sets the button zone map8.
        /// </summary>
        /// <value>The button zone map8.</value>
        public byte ButtonZoneMap8
        {
            get 
	        { 
		        return _buttonZoneMap8;
	        }
            set 
	        { 
		        _buttonZoneMap8 = value;
	        }
        }

        /// <summary>
        /// Gets or sets the cal l_ timeout.
        /// </summary>
        /// <value>The cal l_ timeout.</value>
        public byte PageTimeout
        {
            get
            {
                return _pageTimeout;
            }
            set
            {
                // Zero is kept as "off". It must be tested before the minimum clamp, which would
                // otherwise raise it to 15. Examples: 5 becomes 15, 200 becomes 120, and 90 stays
                // 90.
                if (value == 0)
                {
                    _pageTimeout = 0;
                    return;
                }
                if (value > PAGE_TIMEOUT_MAX)
                {
                    _pageTimeout = PAGE_TIMEOUT_MAX;
                    return;
                }
                if (value < PAGE_TIMEOUT_MIN)
                {
                    _pageTimeout = PAGE_TIMEOUT_MIN;
                    return;
                }
                _pageTimeout = value;
            }
        }

        /// <summary>
        /// Gets or sets the selection mode.
        /// </summary>
        /// <value>The selection mode.</value>
        public CallStationSelectionId SelectionMode
        {
            get 
	        { 
		        return _selectionMode;
	        }
            set 
	        { 
		        _selectionMode = value;
	        }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [auto clear after call].
        /// </summary>
        /// <value><c>true</c> if [auto clear after call]; otherwise, <c>false</c>.</value>
        public bool AutoClearAfterCall
        {
            get 
	        { 
		        return _autoClear;
	        }
            set 
	        { 
		        _autoClear = value;
	        }
        }


        /// <summary>
        /// Gets the global object write raw data.
        /// </summary>
        /// <returns></returns>
        public override List<byte> GetGlobalObjectWriteRawData()
        {
            // Layout: octet 0 is control, octet 1 holds the selection flags, octets 2-9 are button
            // zone maps 1-8, octet 10 is the page timeout, and octet 11 is a CRC-8 over octets
            // 0-10. This order must match ExtractDataFromPacket.
            List<byte> data = new List<byte>();

            byte octet0 = 0;
            // Example: gain PLUS3 (5), priority HIGH (2) and preamble on give 0x05 | 0x20 | 0x80 =
            // 0xA5.
            octet0 |= System.Convert.ToByte(_csGain);
            octet0 |= (byte)((int)_csPrio << CS_PRIORITY_SHIFT);
            if (_csPlayPreamble) octet0 |= System.Convert.ToByte(CS_PREAMBLE_MASK);

            byte octet1 = 0;
            // Note CS_MULTIPLE_SELECTION = 0
            if (_selectionMode == CallStationSelectionId.CS_SINGLE_SELECTION)
                octet1 |= 0x01;

            // Auto-clear is bit 1 of octet 1. Bits 2-7 stay zero.
            if (_autoClear) octet1 |= 0x02;

            data.Add(octet0);
            data.Add(octet1);

            data.Add(ButtonZoneMap1);    // 2
            data.Add(ButtonZoneMap2);    // 3
            data.Add(ButtonZoneMap3);    // 4
            data.Add(ButtonZoneMap4);    // 5
            data.Add(ButtonZoneMap5);    // 6
            data.Add(ButtonZoneMap6);    // 7
            data.Add(ButtonZoneMap7);    // 8
            data.Add(ButtonZoneMap8);    // 9

            data.Add(PageTimeout);       // 10

            // The CRC covers every byte added so far, so it must be added last.
            data.Add(Crc8.GetCrc8Type1FromDataList(data));  // 11

            return data;
        }

        /// <summary>
        /// Gets the global object byte length.
        /// </summary>
        /// <returns></returns>
        public override int GetGlobalObjectByteLength()
        {
            // Counts the 11 setting bytes only. The trailing CRC byte is not included.
            return 11;
        }

        /// <summary>
        /// Extracts the data from packet.
        /// </summary>
        /// <param name="bs">The bs.</param>
        /// <param name="startIndex">Start index of the bs.</param>
        /// <returns></returns>
        private bool ExtractDataFromPacket(byte[] bs, int startIndex)
        {
            // Octet 0 is control
            bool csTone = (bs[startIndex] & CS_PREAMBLE_MASK) == 0 ? false : true;
            // A nibble of 9..15 casts to a value outside the named members. GetGainValueFromEnum
            // maps such values to 0 dB.
            CallStationGainId gain = (CallStationGainId)(bs[startIndex] & CS_GAIN_MASK);
            CallStationPriorityId priority = (CallStationPriorityId)((bs[startIndex] & CS_PRIO_MASK) >> CS_PRIORITY_SHIFT);

            // Bit 0 selects single selection and bit 1 auto-clear. Other bits are ignored.
            byte octet1 = bs[startIndex + 1];

            byte zoneMap1 = bs[startIndex + 2];
            byte zoneMap2 = bs[startIndex + 3];
            byte zoneMap3 = bs[startIndex + 4];
            byte zoneMap4 = bs[startIndex + 5];
            byte zoneMap5 = bs[startIndex + 6];
            byte zoneMap6 = bs[startIndex + 7];
            byte zoneMap7 = bs[startIndex + 8];
            byte zoneMap8 = bs[startIndex + 9];

            // The CRC at offset 11 is not read or checked here. bs must hold at least 11 bytes
            // from startIndex, or indexing throws.
            byte timeout = bs[startIndex + 10];

            // Each field is compared before it is assigned, so the result is true only when at
            // least one stored value actually changed.
            bool bwasupdated = false;

            // Control
            if (csTone != CsPlayPreamble)
            {
                CsPlayPreamble = csTone;
                bwasupdated = true;
            }
            if (gain != CsGain)
            {
                CsGain = gain;
                bwasupdated = true;
            }
            if (priority != CsPriority)
            {
                CsPriority = priority;
                bwasupdated = true;
            }

            // Only bit 0 is taken, so the cast always lands on one of the two named modes.
            CallStationSelectionId selMode = (CallStationSelectionId)(octet1 & 0x01);
            if (selMode != SelectionMode)
            {
                SelectionMode = selMode;
                bwasupdated = true;
            }

            bool autoClear = (octet1 & 0x02) == 0 ? false : true;
            if (autoClear != AutoClearAfterCall)
            {
                AutoClearAfterCall = autoClear;
                bwasupdated = true;
            }

            // ZONE map
            if (zoneMap1 != ButtonZoneMap1)
            {
                ButtonZoneMap1 = zoneMap1;
                bwasupdated = true;
            }
            if (zoneMap2 != ButtonZoneMap2)
            {
                ButtonZoneMap2 = zoneMap2;
                bwasupdated = true;
            }
            if (zoneMap3 != ButtonZoneMap3)
            {
                ButtonZoneMap3 = zoneMap3;
                bwasupdated = true;
            }
            if (zoneMap4 != ButtonZoneMap4)
            {
                ButtonZoneMap4 = zoneMap4;
                bwasupdated = true;
            }
            if (zoneMap5 != ButtonZoneMap5)
            {
                ButtonZoneMap5 = zoneMap5;
                bwasupdated = true;
            }
            if (zoneMap6 != ButtonZoneMap6)
            {
                ButtonZoneMap6 = zoneMap6;
                bwasupdated = true;
            }
            if (zoneMap7 != ButtonZoneMap7)
            {
                ButtonZoneMap7 = zoneMap7;
                bwasupdated = true;
            }
            if (zoneMap8 != ButtonZoneMap8)
            {
                ButtonZoneMap8 = zoneMap8;
                bwasupdated = true;
            }

            if (timeout != PageTimeout)
            {
                // This goes through the setter, so a received nonzero timeout outside 15..120 is
                // stored clamped.
                PageTimeout = timeout;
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

        /// <summary>
        /// Gets the priority strings.
        /// </summary>
        /// <returns></returns>
        public static List<string> GetPriorityStrings()
        {
            // List position matches the CallStationPriorityId value (Low = 0 ... Highest = 3), so
            // the list can be indexed by the cast enum.
            return new List<string>(
                new string[] {  Strings.IdLow,
                                Strings.IdMedium,
                                Strings.IdHigh,
                Strings.IdHighest   });
        }


        /// <summary>
        /// Gets the gain value from enum.
        /// </summary>
        /// <param name="val">The val.</param>
        /// <returns></returns>
        public static double GetGainValueFromEnum(CallStationGainId val)
        {
            // Unity and any value outside the named members fall through to CS_GAIN_DEFAULT (0
            // dB).
            switch (val)
            {
                case CallStationGainId.CS_GAIN_MINUS12:
                    return CS_GAIN_MIN;
                case CallStationGainId.CS_GAIN_MINUS9:
                    return -9.0;
                case CallStationGainId.CS_GAIN_MINUS6:
                    return -6.0;
                case CallStationGainId.CS_GAIN_MINUS3:
                    return -3.0;
                case CallStationGainId.CS_GAIN_PLUS3:
                    return 3.0;
                case CallStationGainId.CS_GAIN_PLUS6:
                    return 6.0;
                case CallStationGainId.CS_GAIN_PLUS9:
                    return 9.0;
                case CallStationGainId.CS_GAIN_PLUS12:
                    return CS_GAIN_MAX;
                default:
                    break;
            }
            return CS_GAIN_DEFAULT;
        }

        /// <summary>
        /// Gets the gain enum from value.
        /// </summary>
        /// <param name="val">The val.</param>
        /// <returns></returns>
        public static CallStationGainId GetGainEnumFromValue(double val)
        {
            // Each step covers [step, step + 3) dB: -4.5 gives MINUS6, -0.1 gives MINUS3 and 2.9
            // gives UNITY. Anything below -9 gives MINUS12 and anything at or above 12 gives
            // PLUS12. NaN fails every test and also gives PLUS12.
            if (val < -9.0)
                return CallStationGainId.CS_GAIN_MINUS12;
            if (val < -6.0)
                return CallStationGainId.CS_GAIN_MINUS9;
            if (val < -3.0)
                return CallStationGainId.CS_GAIN_MINUS6;
            if (val < 0.0)
                return CallStationGainId.CS_GAIN_MINUS3;
            if (val < 3.0)
                return CallStationGainId.CS_GAIN_UNITY;
            if (val < 6.0)
                return CallStationGainId.CS_GAIN_PLUS3;
            if (val < 9.0)
                return CallStationGainId.CS_GAIN_PLUS6;
            if (val < CS_GAIN_MAX)
                return CallStationGainId.CS_GAIN_PLUS9;

            return CallStationGainId.CS_GAIN_PLUS12;
        }
    }
}
