/*
 * Holds one parametric filter band (type, frequency, gain, Q, bypass) and converts it to the block
 * the device stores. The first 7 bytes pack type and bypass with frequency into a 32-bit word, and
 * gain with Q into a 24-bit word; ExtractDataFromPacket reads only these, via the packet
 * constructor or AttemptToSet. GetPresetObjectWriteRawData appends five biquad coefficients
 * computed by SecondOrderFilterTool from the current settings, then a CRC-8. The static
 * Is…Variable methods report which settings apply to a given filter type.
 */
namespace SolteTo.Device.PresetObj
{
    using SolteTo.Device.Net;
    using SolteTo.Device.Tools;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class PresetObjDspFilter : BasePresetObject
    {
        /// <summary>
        /// A new filter starts bypassed.
        /// </summary>
        public const bool BYPASS_DEFAULT = true;
        /// <summary>
        /// The top bit of the type byte is the bypass flag; the lower seven bits hold the filter
        /// type code.
        /// </summary>
        private const byte BYPASS_INV_MASK = 0x7f;
        private const byte BYPASS_MASK = 0x80;
        public const double FREQUENCY_DEFAULT = 1000.0;
        public const double FREQUENCY_MAX = 20000.0;
        public const double FREQUENCY_MIN = 20.0;
        public const double GAIN_DEFAULT = 0.0;
        public const double GAIN_MAX = 15.0;
        public const double GAIN_MIN = -15.0;
        public const GeneralFilterType EQTYPE_DEFAULT = GeneralFilterType.Bell;
        /// <summary>
        /// Q is limited to 0.1–10 and carried in hundredths, so 1.41 becomes 141.
        /// </summary>
        public const double Q_DEFAULT = 1.41;
        public const double Q_MAX = 10.0;
        public const double Q_MIN = 0.1;
        private bool _bypass;
        private GeneralFilterType _filterType;
        private double _frequency;
        private double _gain;
        private double _qFactor;

        public PresetObjDspFilter()
        {
            this.FilterType = GeneralFilterType.Bell;
            this.Frequency = 1000.0;
            this.Gain = 0.0;
            this.QFactor = 1.41;
            this.Bypass = true;
        }

        public PresetObjDspFilter(byte presetId, ushort presetObjNum) : this()
        {
            base.PresetId = presetId;
            base.PresetObjectNumber = presetObjNum;
        }

        /// <summary>
        /// Each value goes through its clamping setter.
        /// </summary>
        public PresetObjDspFilter(byte presetId, ushort presetObjNum, GeneralFilterType type, double f, double g, double q, bool b)
        {
            this.FilterType = type;
            this.Frequency = f;
            this.Gain = g;
            this.QFactor = q;
            this.Bypass = b;
            base.PresetId = presetId;
            base.PresetObjectNumber = presetObjNum;
        }

        /// <summary>
        /// The base header parser returns where the 7 data bytes begin.
        /// </summary>
        public PresetObjDspFilter(NetPacketPobj pkt)
        {
            int startIndex = base.ExtractHeaderFromPacket(pkt);
            this.ExtractDataFromPacket(pkt.ReceivedData, startIndex);
        }

        /// <summary>
        /// Copies all five settings from src and returns true if any differed; throws
        /// InvalidCastException for another object type.
        /// </summary>
        public override bool AttemptToCopy(BasePresetObject src)
        {
            bool flag = false;
            PresetObjDspFilter filter = (PresetObjDspFilter) src;
            if (filter.Bypass != this.Bypass)
            {
                this.Bypass = filter.Bypass;
                flag = true;
            }
            if (filter.FilterType != this.FilterType)
            {
                this.FilterType = filter.FilterType;
                flag = true;
            }
            if (filter.Frequency != this.Frequency)
            {
                this.Frequency = filter.Frequency;
                flag = true;
            }
            if (filter.Gain != this.Gain)
            {
                this.Gain = filter.Gain;
                flag = true;
            }
            if (filter.QFactor != this.QFactor)
            {
                this.QFactor = filter.QFactor;
                flag = true;
            }
            return flag;
        }

        public override bool AttemptToSet(byte[] bs, int startIndex)
        {
            return this.ExtractDataFromPacket(bs, startIndex);
        }

        /// <summary>
        /// Decodes the 7-byte layout and returns true if any setting changed. Byte 0 holds bypass
        /// and type; the 32-bit word read from startIndex, masked to its low 24 bits, is the
        /// frequency in tenths of a hertz. Bytes 4–6 form a 24-bit word read high byte first, with
        /// gain in the top 12 bits and Q in the bottom 12.
        /// </summary>
        private bool ExtractDataFromPacket(byte[] bs, int startIndex)
        {
            byte typeByte = bs[startIndex];
            uint freqRaw = NetDataStream.ConvertBytesToUInt32(bs, startIndex) & 0xffffff;
            uint gainQWord = ((uint) bs[startIndex + 4]) << 0x10;
            gainQWord |= ((uint) bs[startIndex + 5]) << 8;
            gainQWord |= bs[startIndex + 6];
            double d = 0.0;
            bool bypass = false;
            bool changed = false;
            bypass = Convert.ToBoolean((typeByte & 0x80) != 0);
            if (this.Bypass != bypass)
            {
                this.Bypass = bypass;
                changed = true;
            }
            // C# enum casts are unchecked, so a code with no named member is kept as its number.
            GeneralFilterType type = (GeneralFilterType) (typeByte & 0x7f);
            if (this.FilterType != type)
            {
                this.FilterType = type;
                changed = true;
            }
            // Raw 10000 gives 1000.0 Hz; the setter clamps to 20–20000.
            d = ((double) freqRaw) / 10.0;
            if (this.Frequency != d)
            {
                this.Frequency = d;
                changed = true;
            }
            ushort gainRaw = (ushort) (gainQWord >> 12);
            // Gain is stored offset by +15 dB so it is never negative: raw 1850 gives 18.50 − 15 =
            // 3.5 dB.
            d = (((double) gainRaw) / 100.0) + -15.0;
            if (this.Gain != d)
            {
                this.Gain = d;
                changed = true;
            }
            ushort qRaw = (ushort) (gainQWord & 0xfff);
            // Raw 141 gives Q 1.41.
            d = ((double) qRaw) / 100.0;
            if (this.QFactor != d)
            {
                this.QFactor = d;
                changed = true;
            }
            return changed;
        }

        /// <summary>
        /// 7 RAM bytes, 20 coefficient bytes (five 32-bit words) and one CRC byte: 28.
        /// </summary>
        public override int GetPresetObjectNvStoreByteLength()
        {
            return (this.GetPresetObjectRamStoreByteLength() + 20 + 1);
        }

        public override List<byte> GetPresetObjectWriteRawData()
        {
            List<byte> list = new List<byte>();
            byte b = (byte) this.FilterType;
            if (this.Bypass)
            {
                b = (byte) (b | 0x80);
            }
            // Frequency in tenths of a hertz fills the low 24 bits; 20000 Hz gives 200000, well
            // below 2^24. The type byte with its bypass bit goes into the top 8 bits.
            uint num = (uint) (Math.Round(this.Frequency, 1) * 10.0);
            num |= ((uint) b) << 0x18;
            list.AddRange(NetDataStream.ConvertUInt32ToBytes(num));
            // Gain + 15 in hundredths (0–3000) is shifted up 12 bits and Q in hundredths (10–1000)
            // fills the low 12; both fit in 12 bits (max 4095). Example: 3.5 dB and Q 1.41 give
            // (1850 << 12) | 141.
            uint num2 = (uint) ((Math.Round(this.Gain, 2) - -15.0) * 100.0);
            num2 = num2 << 12;
            num2 |= (ushort) (Math.Round(this.QFactor, 2) * 100.0);
            // The 24-bit word is written as its top byte followed by its low 16 bits.
            list.Add(Convert.ToByte((uint) (num2 >> 0x10)));
            ushort num3 = (ushort) (num2 & 0xffff);
            list.AddRange(NetDataStream.ConvertUInt16ToBytes(num3));
            // Coefficients are recomputed from the current settings at the system sample rate on
            // every write; the read path ignores them.
            BiquadCoeffs coeffs = SecondOrderFilterTool.Compute(this, AudioSysConstants.SystemSampleRate, false);
            uint num4 = FixedPointConversion.FilterCoeffToFixed(coeffs.B0);
            uint num5 = FixedPointConversion.FilterCoeffToFixed(coeffs.B1);
            uint num6 = FixedPointConversion.FilterCoeffToFixed(coeffs.B2);
            // A1 and A2 are sent negated.
            uint num7 = FixedPointConversion.FilterCoeffToFixed(-coeffs.A1);
            uint num8 = FixedPointConversion.FilterCoeffToFixed(-coeffs.A2);
            list.AddRange(NetDataStream.ConvertUInt32ToBytes(num4));
            list.AddRange(NetDataStream.ConvertUInt32ToBytes(num5));
            list.AddRange(NetDataStream.ConvertUInt32ToBytes(num6));
            list.AddRange(NetDataStream.ConvertUInt32ToBytes(num7));
            list.AddRange(NetDataStream.ConvertUInt32ToBytes(num8));
            list.Add(Crc8.GetCrc8Type1FromDataList(list));
            return list;
        }

        public override int GetPresetObjectRamStoreByteLength()
        {
            return 7;
        }

        /// <summary>
        /// Every filter type has an adjustable frequency.
        /// </summary>
        public static bool IsFrequencyVariable(GeneralFilterType type)
        {
            return true;
        }

        /// <summary>
        /// Gain applies only to the bell and the four shelving types.
        /// </summary>
        public static bool IsGainVariable(GeneralFilterType type)
        {
            GeneralFilterType type2 = type;
            switch (type2)
            {
                case GeneralFilterType.Bell:
                case GeneralFilterType.ShelvingLow1:
                case GeneralFilterType.ShelvingLow2:
                case GeneralFilterType.ShelvingHigh1:
                case GeneralFilterType.ShelvingHigh2:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Q applies to bell, shelving and notch; the Butterworth and all-pass types return false.
        /// </summary>
        public static bool IsQVariable(GeneralFilterType type)
        {
            GeneralFilterType type2 = type;
            switch (type2)
            {
                case GeneralFilterType.Bell:
                case GeneralFilterType.ShelvingLow1:
                case GeneralFilterType.ShelvingLow2:
                case GeneralFilterType.ShelvingHigh1:
                case GeneralFilterType.ShelvingHigh2:
                case GeneralFilterType.Notch:
                    return true;
            }
            return false;
        }

        public bool Bypass
        {
            get
            {
                return this._bypass;
            }
            set
            {
                this._bypass = value;
            }
        }

        public GeneralFilterType FilterType
        {
            get
            {
                return this._filterType;
            }
            set
            {
                this._filterType = value;
            }
        }

        public double Frequency
        {
            get
            {
                return this._frequency;
            }
            set
            {
                if (value > 20000.0)
                {
                    this._frequency = 20000.0;
                }
                else if (value < 20.0)
                {
                    this._frequency = 20.0;
                }
                else
                {
                    this._frequency = value;
                }
            }
        }

        public double Gain
        {
            get
            {
                return this._gain;
            }
            // Clamped to ±15 dB, the range the +15 offset in the byte form is built around.
            set
            {
                if (value > 15.0)
                {
                    this._gain = 15.0;
                }
                else if (value < -15.0)
                {
                    this._gain = -15.0;
                }
                else
                {
                    this._gain = value;
                }
            }
        }

        public double QFactor
        {
            get
            {
                return this._qFactor;
            }
            set
            {
                if (value > 10.0)
                {
                    this._qFactor = 10.0;
                }
                else if (value < 0.1)
                {
                    this._qFactor = 0.1;
                }
                else
                {
                    this._qFactor = value;
                }
            }
        }

        /// <summary>
        /// Members 0–10 are the type codes stored in the low seven bits of the type byte.
        /// </summary>
        public enum GeneralFilterType
        {
            Bell,
            ShelvingLow1,
            ShelvingLow2,
            ShelvingHigh1,
            ShelvingHigh2,
            Notch,
            ButterworthLow1,
            ButterworthHigh1,
            ButterworthLow2,
            ButterworthHigh2,
            AllPass2
        }
    }
}
