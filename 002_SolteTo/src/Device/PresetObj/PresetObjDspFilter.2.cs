/*
 * Holds one preset's filter band: type, frequency, gain, Q and bypass, with each numeric value
 * clamped by its setter. GetPresetObjectWriteRawData packs type, bypass, frequency, gain and Q
 * into seven bytes. It then appends five biquad coefficients designed by FilterDesigner at 48 kHz
 * and a CRC. SetParametersFromRawData unpacks the same seven bytes and reports whether anything
 * changed. The static Is…Variable helpers say which parameters matter for a given filter type.
 */
using System;
using System.Collections.Generic;
using SolteTo.Device.Net;

namespace SolteTo.Device.PresetObj
{
  [Serializable]
  public class PresetObjDspFilter : BasePresetObject
  {
    /// <summary>
    /// The numeric value of each member (0–10) is written into the low 7 bits of the first byte,
    /// below the bypass bit.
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

    // Public constants.
    public const double GAIN_MAX = 15.0;
    public const double GAIN_MIN = -15.0;
    public const double GAIN_DEFAULT = 0.0;

    public const double Q_MAX = 10.0;
    public const double Q_MIN = 0.1;
    public const double Q_DEFAULT = 1.41;

    public const double FREQUENCY_MAX = 20000.0;
    public const double FREQUENCY_MIN = 20.0;
    public const double FREQUENCY_DEFAULT = 1000.0;

    public const GeneralFilterType EQTYPE_DEFAULT = GeneralFilterType.Bell;
    public const bool BYPASS_DEFAULT = true;

    // Masks.
    private const byte BYPASS_MASK = 0b1000_0000;
    private const byte BYPASS_INV_MASK = 0b0111_1111;

    // Private members.
    private GeneralFilterType _filterType;

    private double _gain;
    private double _qFactor;
    private double _frequency;

    private bool _bypass;

    /// <summary>
    /// Defaults go through the clamping setters.
    /// </summary>
    public PresetObjDspFilter()
    {
      this.FilterType = EQTYPE_DEFAULT;
      this.Frequency = FREQUENCY_DEFAULT;
      this.Gain = GAIN_DEFAULT;
      this.QFactor = Q_DEFAULT;
      this.Bypass = BYPASS_DEFAULT;
    }

    public PresetObjDspFilter(byte presetId, ushort presetObjNum) : this()
    {
      this.PresetId = presetId;
      this.PresetObjectNumber = presetObjNum;
    }

    /// <summary>
    /// Does not chain to this(); it sets all five parameters through their clamping setters.
    /// </summary>
    public PresetObjDspFilter(byte presetId, ushort presetObjNum, GeneralFilterType type, double f, double g, double q, bool b)
    {
      this.FilterType = type;
      this.Frequency = f;
      this.Gain = g;
      this.QFactor = q;
      this.Bypass = b;

      this.PresetId = presetId;
      this.PresetObjectNumber = presetObjNum;
    }

    /// <summary>
    /// The decode's change flag is ignored; the object takes the decoded values.
    /// </summary>
    public PresetObjDspFilter(NetPacketPobj pkt) : base()
    {
      // Extract the header into the base class.
      int index = this.ExtractHeaderFromPacket(pkt);

      // Set the parameters.
      this.SetParametersFromRawData(pkt.ReceivedData, index);
    }

    //==================================================================================
    // DSP Filter methods.
    //==================================================================================
    public GeneralFilterType FilterType
    {
      get { return _filterType; }
      set { _filterType = value; }
    }

    public double Frequency
    {
      get { return _frequency; }
      set {
        // Out-of-range values are pinned to the nearest limit; Gain and QFactor follow the same
        // pattern.
        if (value > FREQUENCY_MAX)
          _frequency = FREQUENCY_MAX;

        else if (value < FREQUENCY_MIN)
          _frequency = FREQUENCY_MIN;

        else
          _frequency = value;
      }
    }

    public double Gain
    {
      get { return _gain; }
      set {
        if (value > GAIN_MAX)
          _gain = GAIN_MAX;

        else if (value < GAIN_MIN)
          _gain = GAIN_MIN;

        else
          _gain = value;
      }
    }

    public double QFactor
    {
      get { return _qFactor; }
      set {
        if (value > Q_MAX)
          _qFactor = Q_MAX;

        else if (value < Q_MIN)
          _qFactor = Q_MIN;

        else
          _qFactor = value;
      }
    }

    public bool Bypass
    {
      get { return _bypass; }
      set { _bypass = value; }
    }

    /// <summary>
    /// Frequency is treated as adjustable for every filter type, so type is not consulted.
    /// </summary>
    public static bool IsFrequencyVariable(GeneralFilterType type)
    {
      // Always variable.
      return true;
    }

    /// <summary>
    /// Gain applies only to the bell and the four shelving types.
    /// </summary>
    public static bool IsGainVariable(GeneralFilterType type)
    {
      switch (type)
      {
      case GeneralFilterType.Bell:
      case GeneralFilterType.ShelvingLow1:
      case GeneralFilterType.ShelvingLow2:
      case GeneralFilterType.ShelvingHigh1:
      case GeneralFilterType.ShelvingHigh2:
        return true;
      default:
        return false;
      }
    }

    /// <summary>
    /// Q applies to the same types as gain, plus Notch.
    /// </summary>
    public static bool IsQVariable(GeneralFilterType type)
    {
      switch (type)
      {
      case GeneralFilterType.Bell:
      case GeneralFilterType.ShelvingLow1:
      case GeneralFilterType.ShelvingLow2:
      case GeneralFilterType.ShelvingHigh1:
      case GeneralFilterType.ShelvingHigh2:
      case GeneralFilterType.Notch:
        return true;
      default:
        return false;
      }
    }

    //==================================================================================
    // abstract base class member implementations.
    //==================================================================================
    public override List<byte> GetPresetObjectWriteRawData()
    {
      // The bytes are the type/bypass byte with 24-bit frequency, then 3 bytes of packed gain and
      // Q, then five 32-bit coefficients, then the CRC.
      List<byte> data = new List<byte>();

      // The first byte holds the filter type with the bypass flag in the MSB.
      byte typeAndBypass = (byte)this.FilterType;
      if (this.Bypass)
        typeAndBypass |= BYPASS_MASK;

      // The lower 24 bits hold the frequency.
      UInt32 freq = (UInt32)(Math.Round(this.Frequency, 1) * 10.0);
      // Frequency at 0.1 Hz resolution: 1000 Hz becomes 10000, and 20000 Hz becomes 200000, within
      // 24 bits. Shifting the type byte to bit 24 places it above the frequency.
      freq |= (UInt32)typeAndBypass << 24;
      data.AddRange(ByteCodec.GetBigEndianBytes_uInt32(freq));

      // Gain (offset by the minimum) in the upper 12 bits, Q in the lower 12 bits.
      UInt32 gainQ = (UInt32)((Math.Round(this.Gain, 2) - GAIN_MIN) * 100.0);
      // Gain is offset so it is never negative: -15..15 dB becomes 0..3000. That fits 12 bits and
      // is shifted above Q.
      gainQ <<= 12;
      // Q of 0.1..10 becomes 10..1000 in the low 12 bits. With gain 0 and Q 1.41 the packed value
      // is 0x5DC08D.
      gainQ |= (ushort)(Math.Round(this.QFactor, 2) * 100.0);

      // Sends the 24-bit gain/Q value as its top byte followed by the low 16 bits big-endian,
      // giving 0x5D, 0xC0, 0x8D in the example.
      data.Add(Convert.ToByte(gainQ >> 16));
      data.AddRange(ByteCodec.GetBigEndianBytes_uInt16((ushort)(gainQ & 0xFFFF)));

      // Biquad coefficients.
      FilterCoefficients coeffs = FilterDesigner.DesignFilter(this, 48000.0, false);

      // The coefficients are written in the order D, E, F, then B and C with their signs flipped.
      data.AddRange(ByteCodec.GetBigEndianBytes_uInt32(FixedPointConverter.LinearToFixedInt(coeffs.CoefficientD)));
      data.AddRange(ByteCodec.GetBigEndianBytes_uInt32(FixedPointConverter.LinearToFixedInt(coeffs.CoefficientE)));
      data.AddRange(ByteCodec.GetBigEndianBytes_uInt32(FixedPointConverter.LinearToFixedInt(coeffs.CoefficientF)));
      data.AddRange(ByteCodec.GetBigEndianBytes_uInt32(FixedPointConverter.LinearToFixedInt(-coeffs.CoefficientB)));
      data.AddRange(ByteCodec.GetBigEndianBytes_uInt32(FixedPointConverter.LinearToFixedInt(-coeffs.CoefficientC)));

      // Write the crc.
      data.Add(Crc8.GetCrc8Type1FromDataList(data));

      return data;
    }

    /// <summary>
    /// Counts the 4 type/frequency bytes and 3 gain/Q bytes.
    /// </summary>
    public override Int32 GetPresetObjectRamStoreByteLength()
    {
      return 7;
    }

    public override Int32 GetPresetObjectNvStoreByteLength()
    {
      // Adds the five 4-byte coefficients and the CRC byte.
      return this.GetPresetObjectRamStoreByteLength() + 20 + 1;
    }

    #region Set from byte array.    
    /// <summary>
    /// Reads the seven packed bytes from index and returns true if any of the five fields differed.
    /// </summary>
    private bool SetParametersFromRawData(byte[] pkt, int index)
    {
      bool retVal = false;

      // Cache the byte getter.
      byte u8;
      UInt32 freq;
      UInt32 gainQ;
      double dValue;
      PresetObjDspFilter.GeneralFilterType filtType;

      // Populate the bool - first bit.
      u8 = pkt[index];

      // Bit 7 of the first byte is the bypass flag.
      if (Convert.ToBoolean(u8 & BYPASS_MASK) != this.Bypass)
      {
        retVal = true;
        this.Bypass = Convert.ToBoolean(u8 & BYPASS_MASK);
      }

      // The first byte has the filter type with the MSB masked out.
      filtType = (PresetObjDspFilter.GeneralFilterType)(u8 & BYPASS_INV_MASK);
      if (this.FilterType != filtType)
      {
        retVal = true;
        this.FilterType = filtType;
      }

      // The lower 24 bits of the first 4 bytes hold the frequency value.
      freq = ((uint)pkt[index + 1] << 16) | ((uint)pkt[index + 2] << 8) | (uint)pkt[index + 3];

      // Q_MAX is 10.0, so this undoes the ×10 frequency scale: 10000 gives 1000 Hz.
      dValue = freq / Q_MAX;
      if (this.Frequency != dValue)
      {
        retVal = true;
        this.Frequency = dValue;
      }

      // Set the gain Q by getting the next 3 bytes.
      // Set the following byte as the first of three as gainAndQ.
      gainQ = ((uint)pkt[index + 4]) << 16;

      // Get the middle and last byte as the remainder of the gainAndQ.
      gainQ |= (uint)(pkt[index + 5]) << 8;
      gainQ |= (uint)(pkt[index + 6]);

      // The top 12 bits of the 24-bit value are the offset gain: 1500 / 100 - 15 gives 0 dB.
      ushort gainScaled = (ushort)(gainQ >> 12);
      dValue = gainScaled / 100.0 + GAIN_MIN;

      if (this.Gain != dValue)
      {
        retVal = true;
        this.Gain = dValue;
      }

      //take last 12 bits as Q
      ushort qRaw = (ushort)(gainQ & 0b0000_1111_1111_1111);
      // The low 12 bits are Q×100, so 141 gives 1.41.
      dValue = qRaw / 100.0;

      if (this.QFactor != dValue)
      {
        retVal = true;
        this.QFactor = dValue;
      }

      return retVal;
    }

    #endregion Set from byte array.   
    public override bool AttemptToSet(byte[] data, int startIndex)
    {
      return this.SetParametersFromRawData(data, startIndex);
    }

    /// <summary>
    /// Copies all five fields where they differ and returns true if any changed; src is expected to
    /// be a PresetObjDspFilter.
    /// </summary>
    public override bool AttemptToCopy(BasePresetObject src)
    {
      bool retVal = false;

      // Firstly cast the parameter into a DspFilter.
      PresetObjDspFilter srcObj = src as PresetObjDspFilter;

      if (srcObj.Bypass != this.Bypass)
      {
        this.Bypass = srcObj.Bypass;
        retVal = true;
      }

      if (srcObj.FilterType != this.FilterType)
      {
        this.FilterType = srcObj.FilterType;
        retVal = true;
      }

      if (srcObj.Frequency != this.Frequency)
      {
        this.Frequency = srcObj.Frequency;
        retVal = true;
      }

      if (srcObj.Gain != this.Gain)
      {
        this.Gain = srcObj.Gain;
        retVal = true;
      }

      if (srcObj.QFactor != this.QFactor)
      {
        this.QFactor = srcObj.QFactor;
        retVal = true;
      }

      return retVal;
    }
  }
}
