/*
 * Holds one delay block's settings (delay in milliseconds, bypass flag and display units) and
 * converts them to and from the 3-byte form sent to the device: a bypass byte followed by the
 * delay as a 16-bit sample count. Incoming data reaches ExtractDataFromPacket through either the
 * packet constructor or AttemptToSet. Outgoing data comes from GetPresetObjectWriteRawData, which
 * appends a CRC-8 byte. The static converters relate milliseconds, samples, metres and feet using
 * a temperature-dependent speed of sound and the system sample rate. Units is kept only on the
 * object and is not part of the byte form.
 */
namespace SolteTo.Device.PresetObj
{
    using SolteTo.Device.Net;
    using SolteTo.Device.Tools;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class PresetObjDspDelay : BasePresetObject
    {
        /// <summary>
        /// Upper clamp in milliseconds applied by the Delay setter; anything larger is stored as
        /// 120.
        /// </summary>
        public const double DELAY_MAX = 120.0;
        public const double DELAY_MIN = 0.0;
        public const double DELAY_DEFAULT = 0.0;
        /// <summary>
        /// Decimal places kept when a sample count read from the device is turned back into
        /// milliseconds.
        /// </summary>
        public const int DELAY_ROUNDING = 1;
        public const bool BYPASS_DEFAULT = true;
        public const DelayUnits UNITS_DEFAULT = DelayUnits.Millisecs;
        /// <summary>
        /// Temperature in degrees Celsius at which SpeedOfSound gives 331 + 0.6 × 25 = 346 m/s.
        /// </summary>
        public const double TEMPERATURE_DEFAULT = 25.0;
        /// <summary>
        /// Feet per metre; the conversion methods use this same factor written as a literal.
        /// </summary>
        private const double IMPERIAL_FACTOR = 3.2808399;
        private const byte BYPASS_MASK = 0x80;
        private const byte BYPASS_INV_MASK = 0x7f;
        private double _delay;
        private bool _bypass;
        private DelayUnits _units;

        public PresetObjDspDelay()
        {
            this.Delay = 0.0;
            this.Bypass = true;
            this.Units = DelayUnits.Millisecs;
        }

        public PresetObjDspDelay(byte presetId, ushort presetObjNum) : this()
        {
            base.PresetId = presetId;
            base.PresetObjectNumber = presetObjNum;
        }

        /// <summary>
        /// Each value passes through its property setter, so an out-of-range delay is clamped here
        /// too.
        /// </summary>
        public PresetObjDspDelay(byte presetId, ushort presetObjNum, double d, bool b, DelayUnits u)
        {
            this.Delay = d;
            this.Bypass = b;
            this.Units = u;
            base.PresetId = presetId;
            base.PresetObjectNumber = presetObjNum;
        }

        /// <summary>
        /// The base class parses the header and returns the index where this object's 3 data bytes
        /// begin.
        /// </summary>
        public PresetObjDspDelay(NetPacketPobj pkt)
        {
            int startIndex = base.ExtractHeaderFromPacket(pkt);
            this.ExtractDataFromPacket(pkt.ReceivedData, startIndex);
        }

        /// <summary>
        /// Compares and copies only Bypass and Delay, returning true if either differed; Units is
        /// left as it is. The cast throws InvalidCastException if src is a different preset object
        /// type.
        /// </summary>
        public override bool AttemptToCopy(BasePresetObject src)
        {
            bool flag = false;
            PresetObjDspDelay delay = (PresetObjDspDelay) src;
            if (delay.Bypass != this.Bypass)
            {
                this.Bypass = delay.Bypass;
                flag = true;
            }
            if (delay.Delay != this.Delay)
            {
                this.Delay = delay.Delay;
                flag = true;
            }
            return flag;
        }

        public override bool AttemptToSet(byte[] bs, int startIndex)
        {
            return this.ExtractDataFromPacket(bs, startIndex);
        }

        /// <summary>
        /// Distance sound travels in msec at the given temperature: at 25 °C, 10 ms gives 0.01 ×
        /// 346 = 3.46 m.
        /// </summary>
        public static double ConvertMillisecsToMetres(double msec, double temperature)
        {
            return ((msec / 1000.0) * SpeedOfSound(temperature));
        }

        /// <summary>
        /// The metres result times 3.2808399: 10 ms at 25 °C gives 3.46 m, about 11.35 ft.
        /// </summary>
        public static double ConvertMillisecsToFeet(double msec, double temperature)
        {
            return (((msec / 1000.0) * SpeedOfSound(temperature)) * 3.2808399);
        }

        public static double ConvertFeetToMillisecs(double ft, double temperature)
        {
            return (((ft / 3.2808399) / SpeedOfSound(temperature)) * 1000.0);
        }

        /// <summary>
        /// Feet are turned into metres, then milliseconds via the speed of sound, then a whole
        /// sample count by ConvertMillisecsToSamplesDelay.
        /// </summary>
        public static int ConvertFeetToSamplesDelay(double delay, double temperature)
        {
            double msec = (((delay / 3.2808399) * 1000.0) / SpeedOfSound(temperature));
            return ConvertMillisecsToSamplesDelay(msec);
        }

        public static double ConvertMetresToMillisecs(double m, double temperature)
        {
            return ((m / SpeedOfSound(temperature)) * 1000.0);
        }

        public static int ConvertMetresToSamplesDelay(double delay, double temperature)
        {
            double msec = ((delay / SpeedOfSound(temperature)) * 1000.0);
            return ConvertMillisecsToSamplesDelay(msec);
        }

        /// <summary>
        /// Convert.ToInt32 rounds to the nearest integer, with exact halves going to the even
        /// neighbour, rather than truncating.
        /// </summary>
        public static int ConvertMillisecsToSamplesDelay(double delay)
        {
            return Convert.ToInt32((double) ((delay * AudioSysConstants.SystemSampleRate) / 1000.0));
        }

        /// <summary>
        /// Inverse of ConvertMillisecsToSamplesDelay with no rounding, so callers needing tenths of
        /// a millisecond round it themselves, as ExtractDataFromPacket does.
        /// </summary>
        public static double ConvertSamplesDelayToMillisecs(int samplesDelay)
        {
            return ((((double) samplesDelay) / AudioSysConstants.SystemSampleRate) * 1000.0);
        }

        public static double ConvertSamplesDelayToFeet(int samplesDelay, double temperature)
        {
            double msec = ConvertSamplesDelayToMillisecs(samplesDelay);
            return (((msec * SpeedOfSound(temperature)) * 3.2808399) / 1000.0);
        }

        public static double ConvertSamplesDelayToMetres(int samplesDelay, double temperature)
        {
            double msec = ConvertSamplesDelayToMillisecs(samplesDelay);
            return ((msec * SpeedOfSound(temperature)) / 1000.0);
        }

        /// <summary>
        /// Reads the bypass byte at startIndex and the 16-bit sample count after it, updates Bypass
        /// and Delay, and returns true only if either value changed, so a repeated packet reports
        /// no change.
        /// </summary>
        private bool ExtractDataFromPacket(byte[] bs, int startIndex)
        {
            byte bypassByte = bs[startIndex];
            uint samples = NetDataStream.ConvertBytesToUInt16(bs, startIndex + 1);
            double d = 0.0;
            bool changed = false;
            // Any nonzero byte counts as bypassed.
            bool bypass = Convert.ToBoolean(bypassByte);
            if (this.Bypass != bypass)
            {
                this.Bypass = bypass;
                changed = true;
            }
            // Samples become milliseconds rounded to one decimal; the Delay setter then clamps the
            // result to 0–120.
            d = Math.Round(ConvertSamplesDelayToMillisecs((int) samples), 1);
            if (this.Delay != d)
            {
                this.Delay = d;
                changed = true;
            }
            return changed;
        }

        /// <summary>
        /// RAM image plus one trailing CRC-8 byte: 3 + 1 = 4.
        /// </summary>
        public override int GetPresetObjectNvStoreByteLength()
        {
            return (this.GetPresetObjectRamStoreByteLength() + 1);
        }

        /// <summary>
        /// Builds the 4 bytes written to the device: bypass as 0 or 1, the delay as a 16-bit sample
        /// count, then a CRC-8 over those 3 bytes.
        /// </summary>
        public override List<byte> GetPresetObjectWriteRawData()
        {
            List<byte> list = new List<byte>();
            list.Add(Convert.ToByte(this.Bypass));
            ushort num = Convert.ToUInt16(ConvertMillisecsToSamplesDelay(this.Delay));
            // A zero delay is sent as one sample, so the device never receives a count of 0.
            if (num == 0)
            {
                num = 1;
            }
            list.AddRange(NetDataStream.ConvertUInt16ToBytes(num));
            // The CRC is computed before it is appended, so it covers exactly the preceding bytes.
            list.Add(Crc8.GetCrc8Type1FromDataList(list));
            return list;
        }

        public override int GetPresetObjectRamStoreByteLength()
        {
            return 3;
        }

        /// <summary>
        /// Speed of sound in m/s as a linear function of temperature in °C: 331 at 0 °C, 346 at 25
        /// °C.
        /// </summary>
        private static double SpeedOfSound(double temperature)
        {
            return (331.0 + (0.6 * temperature));
        }

        public double Delay
        {
            get
            {
                return this._delay;
            }
            // Out-of-range values are clamped to 0–120 ms instead of throwing.
            set
            {
                if (value > 120.0)
                {
                    this._delay = 120.0;
                }
                else if (value < 0.0)
                {
                    this._delay = 0.0;
                }
                else
                {
                    this._delay = value;
                }
            }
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

        public DelayUnits Units
        {
            get
            {
                return this._units;
            }
            set
            {
                this._units = value;
            }
        }

        /// <summary>
        /// Display unit choice only; the bytes sent to the device always carry a sample count
        /// whatever this is set to.
        /// </summary>
        public enum DelayUnits
        {
            Samples,
            Millisecs,
            Metres,
            Feet
        }
    }
}
