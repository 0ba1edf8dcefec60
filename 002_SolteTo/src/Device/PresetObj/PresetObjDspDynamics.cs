/*
 * Holds a compressor's settings (attack, release, threshold, ratio, post gain, enable) and turns
 * them into the byte block written to the device and back. Received data is decoded by
 * ExtractDataFromPacket, reached from the packet constructor or AttemptToSet, which reads only the
 * first 13 bytes. GetPresetObjectWriteRawData writes those 13 bytes and then appends data derived
 * from them: a gain curve from GetCompressorTransferCurve, attack and release coefficient words,
 * two fixed words and a CRC-8. Every clamping property setter runs on decoded values too, so
 * device data outside a range is clamped on arrival.
 */
namespace SolteTo.Device.PresetObj
{
    using SolteTo.Device.Net;
    using SolteTo.Device.Tools;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class PresetObjDspDynamics : BasePresetObject
    {
        /// <summary>
        /// Attack and release times are in milliseconds; the byte form stores them in tenths.
        /// </summary>
        public const double ATTACK_DEFAULT = 10.0;
        public const double ATTACK_MAX = 100.0;
        public const double ATTACK_MIN = 1.0;
        public const double DYN_GAIN_MAX = 20.0;
        public const double DYN_GAIN_MIN = -20.0;
        public const bool DYN_ENABLED_DEFAULT = false;
        /// <summary>
        /// Number of input levels in the computed gain curve, spaced 3 dB apart; only the last 24
        /// are written when the short curve is used.
        /// </summary>
        private const int NUM_TRANSFER_POINTS = 40;
        public const double POSTGAIN_DEFAULT = 0.0;
        public const double POSTGAIN_MAX = 20.0;
        public const double POSTGAIN_MIN = -20.0;
        public const double RATIO_DEFAULT = 2.0;
        public const double RATIO_MAX = 100.0;
        public const double RATIO_MIN = 1.0;
        public const double RELEASE_DEFAULT = 500.0;
        public const double RELEASE_MAX = 2000.0;
        public const double RELEASE_MIN = 200.0;
        /// <summary>
        /// Threshold in dB, limited to −48…0; in the byte form it is stored as a positive magnitude
        /// in hundredths.
        /// </summary>
        public const double THRESHOLD_DEFAULT = -20.0;
        public const double THRESHOLD_MAX = 0.0;
        public const double THRESHOLD_MIN = -48.0;
        private double _attack;
        private double _release;
        private double _threshold;
        private double _ratio;
        private double _postGain;
        private bool _dynamicsEnabled;
        /// <summary>
        /// Set to true here and never changed anywhere in this class, so the written curve always
        /// starts at index 16.
        /// </summary>
        private bool _useShortCurve = true;

        public PresetObjDspDynamics()
        {
            this.Attack = 10.0;
            this.Release = 500.0;
            this.Threshold = -20.0;
            this.Ratio = 2.0;
            this.PostGain = 0.0;
            this.DynamicsEnabled = false;
        }

        public PresetObjDspDynamics(byte presetId, ushort presetObjNum) : this()
        {
            base.PresetId = presetId;
            base.PresetObjectNumber = presetObjNum;
        }

        /// <summary>
        /// Arguments are attack, release, threshold, ratio, post gain and enable, in that order;
        /// all pass through the clamping setters.
        /// </summary>
        public PresetObjDspDynamics(byte presetId, ushort presetObjNum, double a, double r, double t, double ra, double pg, bool de)
        {
            this.Attack = a;
            this.Release = r;
            this.Threshold = t;
            this.Ratio = ra;
            this.PostGain = pg;
            this.DynamicsEnabled = de;
            base.PresetId = presetId;
            base.PresetObjectNumber = presetObjNum;
        }

        /// <summary>
        /// The base header parser returns the index where the 13 data bytes begin.
        /// </summary>
        public PresetObjDspDynamics(NetPacketPobj pkt)
        {
            int startIndex = base.ExtractHeaderFromPacket(pkt);
            this.ExtractDataFromPacket(pkt.ReceivedData, startIndex);
        }

        /// <summary>
        /// Copies the six settings from src, returning true if any differed; throws
        /// InvalidCastException if src is not a dynamics object.
        /// </summary>
        public override bool AttemptToCopy(BasePresetObject src)
        {
            bool flag = false;
            PresetObjDspDynamics dynamics = (PresetObjDspDynamics) src;
            if (dynamics.DynamicsEnabled != this.DynamicsEnabled)
            {
                this.DynamicsEnabled = dynamics.DynamicsEnabled;
                flag = true;
            }
            if (dynamics.Attack != this.Attack)
            {
                this.Attack = dynamics.Attack;
                flag = true;
            }
            if (dynamics.Release != this.Release)
            {
                this.Release = dynamics.Release;
                flag = true;
            }
            if (dynamics.Threshold != this.Threshold)
            {
                this.Threshold = dynamics.Threshold;
                flag = true;
            }
            if (dynamics.Ratio != this.Ratio)
            {
                this.Ratio = dynamics.Ratio;
                flag = true;
            }
            if (dynamics.PostGain != this.PostGain)
            {
                this.PostGain = dynamics.PostGain;
                flag = true;
            }
            return flag;
        }

        public override bool AttemptToSet(byte[] bs, int startIndex)
        {
            return this.ExtractDataFromPacket(bs, startIndex);
        }

        /// <summary>
        /// Turns an attack time in ms into the coefficient word written after the curve: time t in
        /// seconds, then 20 / t / ln 10, scaled by 40.336… and rounded. For 10 ms: 20 / 0.01 =
        /// 2000, / 2.3026 ≈ 868.59, × 40.336 ≈ 35036.
        /// </summary>
        public uint ConvertAttackTimeToSS(double attack)
        {
            double num = attack / 1000.0;
            double num2 = 20.0 / num;
            // Math.Log(10, e) is the natural log of 10, about 2.3026.
            double num3 = num2 / Math.Log(10.0, Math.E);
            return Convert.ToUInt32(40.33613445378151 * num3);
        }

        /// <summary>
        /// Same shape as the attack conversion with a smaller scale: 500 ms gives 20 / 0.5 = 40, /
        /// 2.3026 ≈ 17.37, × 1.82 ≈ 31.6, rounded to 32.
        /// </summary>
        public uint ConvertReleaseTimeToSS(double release)
        {
            double num = release / 1000.0;
            double num2 = 20.0 / num;
            double num3 = num2 / Math.Log(10.0, Math.E);
            return Convert.ToUInt32(1.8200432260266182 * num3);
        }

        /// <summary>
        /// Converts a time window in ms to the number of samples N it spans at the system rate,
        /// then to the fraction 1 − e^(−2/N) in fixed point; longer windows give smaller fractions.
        /// </summary>
        private uint ConvertRmsTime(double rms)
        {
            double num = AudioSysConstants.SystemSampleRate * (rms / 1000.0);
            double x = 1.0 - Math.Exp(-2.0 / num);
            return FixedPointConversion.FracToFixed(x);
        }

        /// <summary>
        /// Decodes the 13-byte RAM layout: attack and release at offsets 0 and 2 in tenths of a ms,
        /// threshold magnitude at 4 and ratio at 6 in hundredths, post gain as a fixed-point word
        /// at 8, enable flag at 12. Returns true if any setting changed.
        /// </summary>
        private bool ExtractDataFromPacket(byte[] bs, int startIndex)
        {
            uint attackRaw = NetDataStream.ConvertBytesToUInt16(bs, startIndex);
            uint releaseRaw = NetDataStream.ConvertBytesToUInt16(bs, startIndex + 2);
            uint thresholdRaw = NetDataStream.ConvertBytesToUInt16(bs, startIndex + 4);
            uint ratioRaw = NetDataStream.ConvertBytesToUInt16(bs, startIndex + 6);
            uint fixedIn = NetDataStream.ConvertBytesToUInt32(bs, startIndex + 8);
            uint enableByte = bs[startIndex + 12];
            double value = 0.0;
            bool enabled = false;
            bool changed = false;
            // Raw 100 gives 10.0 ms; the setter clamps anything outside 1–100.
            value = attackRaw / 10.0;
            if (this.Attack != value)
            {
                this.Attack = value;
                changed = true;
            }
            value = releaseRaw / 10.0;
            if (this.Release != value)
            {
                this.Release = value;
                changed = true;
            }
            // Stored as a positive magnitude, so raw 2000 becomes −20.00 dB.
            value = -(((double) thresholdRaw) / 100.0);
            if (this.Threshold != value)
            {
                this.Threshold = value;
                changed = true;
            }
            // Raw 200 gives a ratio of 2.00.
            value = ((double) ratioRaw) / 100.0;
            if (this.Ratio != value)
            {
                this.Ratio = value;
                changed = true;
            }
            value = Math.Round(FixedPointConversion.FixedToDecibels(fixedIn), 2);
            if (this.PostGain != value)
            {
                this.PostGain = value;
                changed = true;
            }
            // Only bit 0 of the flag byte is used; the other bits are ignored.
            enabled = (enableByte & 1) != 0;
            if (this.DynamicsEnabled != enabled)
            {
                this.DynamicsEnabled = enabled;
                changed = true;
            }
            return changed;
        }

        /// <summary>
        /// Builds a 40-point static gain curve. For each input level above the threshold the output
        /// level is threshold + excess / ratio, and the stored value is the gain reduction in dB as
        /// fixed point; levels at or below the threshold, or every level while disabled, get unity.
        /// Passing true replaces Ratio with 1000.
        /// </summary>
        private uint[] GetCompressorTransferCurve(bool isLimiter)
        {
            double num2;
            if (isLimiter)
            {
                num2 = 1000.0;
            }
            else
            {
                num2 = this._ratio;
            }
            uint[] numArray = new uint[40];
            double[] numArray2 = new double[40];
            // Points 0 and 1 are both −90 dB; points 2 to 39 run from −87 up to +24 dB in 3 dB
            // steps, so point 16 is −45 dB.
            numArray2[0] = -90.0;
            numArray2[1] = -90.0;
            double num3 = numArray2[0] + 3.0;
            for (int i = 2; i < 40; i++)
            {
                numArray2[i] = num3;
                num3 += 3.0;
            }
            for (int j = 0; j < 40; j++)
            {
                if ((numArray2[j] > this._threshold) && this._dynamicsEnabled)
                {
                    // With threshold −20 and ratio 2, input −14 is 6 dB over, reduced to 3, giving
                    // output −17 and stored gain −(−14 − −17) = −3 dB.
                    double num6 = (numArray2[j] - this._threshold) / num2;
                    double num7 = this._threshold + num6;
                    numArray[j] = FixedPointConversion.DecibelsToFixed(-(numArray2[j] - num7));
                }
                else
                {
                    numArray[j] = FixedPointConversion.FracToFixed(1.0);
                }
            }
            return numArray;
        }

        /// <summary>
        /// 13 RAM bytes, 0x70 = 112 further bytes (24 curve words plus 4 trailing words, 4 bytes
        /// each) and one CRC byte: 126 in total.
        /// </summary>
        public override int GetPresetObjectNvStoreByteLength()
        {
            return ((this.GetPresetObjectRamStoreByteLength() + 0x70) + 1);
        }

        /// <summary>
        /// Writes the 13 RAM bytes in the order ExtractDataFromPacket reads them, then the curve,
        /// the attack word, a zero word, the release word, the word 0x51ec, and a CRC-8 over
        /// everything before it.
        /// </summary>
        public override List<byte> GetPresetObjectWriteRawData()
        {
            List<byte> list = new List<byte>();
            // The cast truncates the rounded product: 10.0 ms becomes 100.
            ushort num = (ushort) (Math.Round(this.Attack, 1) * 10.0);
            list.AddRange(NetDataStream.ConvertUInt16ToBytes(num));
            ushort num2 = (ushort) (Math.Round(this.Release, 1) * 10.0);
            list.AddRange(NetDataStream.ConvertUInt16ToBytes(num2));
            // Threshold is negated so the stored value is non-negative: −20 dB becomes 2000.
            ushort num3 = (ushort) (Math.Round(-this.Threshold, 2) * 100.0);
            list.AddRange(NetDataStream.ConvertUInt16ToBytes(num3));
            ushort num4 = (ushort) (Math.Round(this.Ratio, 2) * 100.0);
            list.AddRange(NetDataStream.ConvertUInt16ToBytes(num4));
            uint fixedIn = FixedPointConversion.DecibelsToFixed(this.PostGain);
            list.AddRange(NetDataStream.ConvertUInt32ToBytes(fixedIn));
            list.Add(Convert.ToByte(this.DynamicsEnabled));
            uint[] compressorTransferCurve = this.GetCompressorTransferCurve(false);
            int num6 = 0;
            if (this._useShortCurve)
            {
                num6 = 0x10;
            }
            // When disabled every curve slot gets 0x800000 instead of a computed value; the slot
            // count is the same either way, so the byte length does not change.
            if (this.DynamicsEnabled)
            {
                for (int i = num6; i < 40; i++)
                {
                    list.AddRange(NetDataStream.ConvertUInt32ToBytes(compressorTransferCurve[i]));
                }
            }
            else
            {
                for (int j = num6; j < 40; j++)
                {
                    list.AddRange(NetDataStream.ConvertUInt32ToBytes(0x800000));
                }
            }
            list.AddRange(NetDataStream.ConvertUInt32ToBytes(this.ConvertAttackTimeToSS(this.Attack)));
            list.AddRange(NetDataStream.ConvertUInt32ToBytes(0));
            list.AddRange(NetDataStream.ConvertUInt32ToBytes(this.ConvertReleaseTimeToSS(this.Release)));
            list.AddRange(NetDataStream.ConvertUInt32ToBytes(0x51ec));
            // The CRC is computed before it is appended, so it covers all preceding bytes.
            list.Add(Crc8.GetCrc8Type1FromDataList(list));
            return list;
        }

        /// <summary>
        /// Four 16-bit values (8 bytes), 4 bytes of post gain and 1 flag byte.
        /// </summary>
        public override int GetPresetObjectRamStoreByteLength()
        {
            return 13;
        }

        public double Attack
        {
            get
            {
                return this._attack;
            }
            set
            {
                if (value > 100.0)
                {
                    this._attack = 100.0;
                }
                else if (value < 1.0)
                {
                    this._attack = 1.0;
                }
                else
                {
                    this._attack = value;
                }
            }
        }

        public bool DynamicsEnabled
        {
            get
            {
                return this._dynamicsEnabled;
            }
            set
            {
                this._dynamicsEnabled = value;
            }
        }

        public double PostGain
        {
            get
            {
                return this._postGain;
            }
            set
            {
                if (value > 20.0)
                {
                    this._postGain = 20.0;
                }
                else if (value < -20.0)
                {
                    this._postGain = -20.0;
                }
                else
                {
                    this._postGain = value;
                }
            }
        }

        public double Ratio
        {
            get
            {
                return this._ratio;
            }
            set
            {
                if (value > 100.0)
                {
                    this._ratio = 100.0;
                }
                else if (value < 1.0)
                {
                    this._ratio = 1.0;
                }
                else
                {
                    this._ratio = value;
                }
            }
        }

        public double Release
        {
            get
            {
                return this._release;
            }
            // Clamped to 200–2000 ms rather than rejected.
            set
            {
                if (value > 2000.0)
                {
                    this._release = 2000.0;
                }
                else if (value < 200.0)
                {
                    this._release = 200.0;
                }
                else
                {
                    this._release = value;
                }
            }
        }

        public double Threshold
        {
            get
            {
                return this._threshold;
            }
            // Clamped to −48…0 dB; 0 is the highest threshold allowed.
            set
            {
                if (value > 0.0)
                {
                    this._threshold = 0.0;
                }
                else if (value < -48.0)
                {
                    this._threshold = -48.0;
                }
                else
                {
                    this._threshold = value;
                }
            }
        }
    }
}
