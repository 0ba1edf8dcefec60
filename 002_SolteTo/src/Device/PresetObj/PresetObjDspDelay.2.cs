/*
 * Holds one preset's delay block and turns it into the device's raw bytes and back. Delay is kept
 * in milliseconds and clamped to 0–120 ms by its setter. GetPresetObjectWriteRawData converts it
 * to 48 kHz samples for the write bytes, and SetParametersFromRawData decodes samples back to
 * milliseconds, reporting whether anything changed. The static helpers convert between samples,
 * milliseconds, metres and feet, with a speed of sound that depends on temperature.
 */
using System;
using System.Collections.Generic;
using SolteTo.Device.Net;

namespace SolteTo.Device.PresetObj
{
  [Serializable]
  public class PresetObjDspDelay : BasePresetObject
  {
    /// <summary>
    /// Delay is stored in milliseconds whatever Units holds; the bytes written and decoded below
    /// carry no unit field.
    /// </summary>
    public enum DelayUnits
    {
      Samples,
      Millisecs,
      Metres,
      Feet
    }

    // Public constants.
    public const double DELAY_MAX = 120.0;
    public const double DELAY_MIN = 0.0;
    public const double DELAY_DEFAULT = 0.0;
    public const int DELAY_ROUNDING = 1;
    public const bool BYPASS_DEFAULT = true;
    public const DelayUnits UNITS_DEFAULT = DelayUnits.Millisecs;
    public const double TEMPERATURE_DEFAULT = 25;   // deg C.

    // Conversion of metres to feet.
    private const double IMPERIAL_FACTOR = 3.2808399;   // 1 metre = 3.28 feet.

    // Masks.
    private const byte BYPASS_MASK = 0b1000_0000;
    private const byte BYPASS_INV_MASK = 0b0111_1111;

    // Private members.
    private double _delay;
    private bool _bypass;
    private DelayUnits _units;

    /// <summary>
    /// Goes through the property setters, so every default passes the same clamping as
    /// caller-supplied values.
    /// </summary>
    public PresetObjDspDelay()
    {
      this.Delay = DELAY_DEFAULT;
      this.Bypass = BYPASS_DEFAULT;
      this.Units = UNITS_DEFAULT;
    }

    public PresetObjDspDelay(byte presetId, ushort presetObjNum) : this()
    {
      this.PresetId = presetId;
      this.PresetObjectNumber = presetObjNum;
    }

    /// <summary>
    /// Does not chain to the default constructor but sets every property itself; an out-of-range d
    /// is clamped, so 150 ms is stored as 120 ms.
    /// </summary>
    public PresetObjDspDelay(byte presetId, ushort presetObjNum, double d, bool b, DelayUnits u)
    {
      this.Delay = d;
      this.Bypass = b;
      this.Units = u;

      this.PresetId = presetId;
      this.PresetObjectNumber = presetObjNum;
    }

    /// <summary>
    /// Does not chain to this(), so before decoding Bypass is false, Delay is 0 and Units holds the
    /// enum's zero value, Samples. The decode then sets Bypass and Delay, and its change flag is
    /// discarded here.
    /// </summary>
    public PresetObjDspDelay(NetPacketPobj pkt)
    {
      // Extract the header into the base class.
      int index = this.ExtractHeaderFromPacket(pkt);

      // Set the parameters.
      this.SetParametersFromRawData(pkt.ReceivedData, index);
    }

    //==================================================================================
    // DSP Delay properties.
    //==================================================================================
    public double Delay
    {
      get { return _delay; }
      // Values outside the range are pinned to the nearest limit rather than rejected, so -5
      // becomes 0 and 200 becomes 120.
      set {
        if (value > DELAY_MAX)
          _delay = DELAY_MAX;

        else if (value < DELAY_MIN)
          _delay = DELAY_MIN;

        else
          _delay = value;
      }
    }

    public bool Bypass
    {
      get { return _bypass; }
      set { _bypass = value; }
    }

    public DelayUnits Units
    {
      get { return _units; }
      set { _units = value; }
    }

    //==================================================================================
    // Conversion methods.
    //==================================================================================
    public static double ConvertSamplesDelayToMillisecs(int samplesDelay)
    {
      // Divides by 48 kHz and scales to milliseconds, so 480 samples give 10 ms and 1 sample about
      // 0.0208 ms.
      const int AUDIO_SAMPLE_RATE = 48000;

      return ((Convert.ToDouble(samplesDelay) / Convert.ToDouble(AUDIO_SAMPLE_RATE)) * 1000.0);
    }

    public static int ConvertMillisecsToSamplesDelay(double delay)
    {
      const int AUDIO_SAMPLE_RATE = 48000;

      // Convert.ToInt32 rounds to the nearest integer, with ties going to the even one, so 10 ms
      // gives 480 samples.
      return Convert.ToInt32(delay * Convert.ToDouble(AUDIO_SAMPLE_RATE) / 1000.0);
    }

    /// <summary>
    /// At 25 °C the speed is 346 m/s, so 10 ms gives 0.01 × 346 = 3.46 m.
    /// </summary>
    public static double ConvertMillisecsToMetres(double msec, double temperature)
    {
      // Speed of sound = 331 + 0.6T m/s, where T = temperature in degrees C.
      return ((msec / 1000.0) * calculateSpeedOfSound(temperature));
    }

    /// <summary>
    /// Same distance as the metres version, scaled by IMPERIAL_FACTOR, so 10 ms at 25 °C gives
    /// about 11.35 ft.
    /// </summary>
    public static double ConvertMillisecsToFeet(double msec, double temperature)
    {
      // Speed of sound yields ft/s rather than m/s.
      return ((msec / 1000.0) * calculateSpeedOfSound(temperature) * IMPERIAL_FACTOR);
    }

    /// <summary>
    /// Inverse of ConvertMillisecsToMetres: 3.46 m at 25 °C gives 10 ms.
    /// </summary>
    public static double ConvertMetresToMillisecs(double m, double temperature)
    {
      return ((m / calculateSpeedOfSound(temperature)) * 1000.0);
    }

    public static double ConvertFeetToMillisecs(double ft, double temperature)
    {
      return (((ft / IMPERIAL_FACTOR) / calculateSpeedOfSound(temperature)) * 1000.0);
    }

    public static double ConvertSamplesDelayToMetres(int samplesDelay, double temperature)
    {
      double delayMsec = ConvertSamplesDelayToMillisecs(samplesDelay);

      return (delayMsec * calculateSpeedOfSound(temperature) / 1000.0);
    }

    /// <summary>
    /// Goes through milliseconds and then rounds to whole samples, so 3.46 m at 25 °C gives 10 ms
    /// and then 480 samples.
    /// </summary>
    public static int ConvertMetresToSamplesDelay(double delay, double temperature)
    {
      double msecs = (delay / calculateSpeedOfSound(temperature)) * 1000.0;

      return ConvertMillisecsToSamplesDelay(msecs);
    }

    public static double ConvertSamplesDelayToFeet(int samplesDelay, double temperature)
    {
      double delayMsec = ConvertSamplesDelayToMillisecs(samplesDelay);

      return (delayMsec * calculateSpeedOfSound(temperature) * IMPERIAL_FACTOR / 1000.0);
    }

    /// <summary>
    /// Feet are first turned back into metres by IMPERIAL_FACTOR, then handled like the metres
    /// case.
    /// </summary>
    public static int ConvertFeetToSamplesDelay(double delay, double temperature)
    {
      double msecs = ((delay / IMPERIAL_FACTOR) * 1000.0) / calculateSpeedOfSound(temperature);

      return ConvertMillisecsToSamplesDelay(msecs);
    }

    /// <summary>
    /// Linear in temperature: 0 °C gives 331 m/s and the 25 °C default gives 346 m/s.
    /// </summary>
    private static double calculateSpeedOfSound(double temperature)
    {
      return (331.0 + 0.6 * temperature);
    }

    //==================================================================================
    // abstract base class member implementations.
    //==================================================================================
    public override List<byte> GetPresetObjectWriteRawData()
    {
      // The bytes are a 0/1 bypass byte, the delay as a big-endian 16-bit sample count, then a
      // CRC8 over those three bytes.
      List<byte> data = new List<byte>();

      // Set the byte array.
      data.Add(Convert.ToByte(this.Bypass));

      // The delay is always at least 1 sample.
      ushort delay = Convert.ToUInt16(ConvertMillisecsToSamplesDelay(this.Delay));
      // 0 ms converts to 0 samples and is sent as 1. The 120 ms maximum gives 5760 samples, well
      // inside a ushort.
      if (delay == 0)
        delay = 1;

      data.AddRange(ByteCodec.GetBigEndianBytes_uInt16(delay));

      // Write the crc.
      data.Add(Crc8.GetCrc8Type1FromDataList(data));

      return data;
    }

    /// <summary>
    /// Counts the three parameter bytes only; the NV length adds one for the trailing CRC.
    /// </summary>
    public override Int32 GetPresetObjectRamStoreByteLength()
    {
      return 3;
    }

    public override Int32 GetPresetObjectNvStoreByteLength()
    {
      return this.GetPresetObjectRamStoreByteLength() + 1;
    }
    #region Set from byte array.
    /// <summary>
    /// Reads from index, which points just past the packet header, and returns true if Bypass or
    /// Delay differed from the stored value.
    /// </summary>
    private bool SetParametersFromRawData(byte[] pkt, int index)
    {
      bool retVal = false;

      // Cache the byte getting.
      bool bVal;
      UInt32 delayUInt32;
      double dVal;

      // Bypass.
      bVal = Convert.ToBoolean(pkt[index]);
      // Convert.ToBoolean treats any nonzero byte as true.
      if (this.Bypass != bVal)
      {
        retVal = true;
        this.Bypass = bVal;
      }
      index++;

      // Delay.
      delayUInt32 = (UInt32)((pkt[index] << 8) | pkt[index + 1]);
      // Big-endian sample count to milliseconds at one decimal: 480 gives 10.0, and the 1-sample
      // minimum written above reads back as 0.0.
      dVal = Math.Round(PresetObjDspDelay.ConvertSamplesDelayToMillisecs((int)delayUInt32), DELAY_ROUNDING);
      if (this.Delay != dVal)
      {
        retVal = true;
        // The setter clamps, so 6000 samples (125 ms) is stored as 120 ms; the next compare then
        // sees 120 against 125 again.
        this.Delay = dVal;
      }

      return retVal;
    }
#endregion Set from byte array.

    public override bool AttemptToSet(byte[] data, int startIndex)
    {
      return this.SetParametersFromRawData(data, startIndex);
    }

    /// <summary>
    /// Copies only Bypass and Delay, and only where they differ; src is expected to be a
    /// PresetObjDspDelay. Returns true if either field changed.
    /// </summary>
    public override bool AttemptToCopy(BasePresetObject src)
    {
      bool retVal = false;

      // Firstly cast the parameter into a DspDelay.
      PresetObjDspDelay srcObj = src as PresetObjDspDelay;

      if (srcObj.Bypass != this.Bypass)
      {
        this.Bypass = srcObj.Bypass;
        retVal = true;
      }

      if (srcObj.Delay != this.Delay)
      {
        this.Delay = srcObj.Delay;
        retVal = true;
      }

      return retVal;
    }
  }
}
