/*
 * Holds one crossover filter setting of a preset (filter type, high- or low-pass, corner
 * frequency, bypass) and converts it to and from the device's byte format. Writing packs the flags
 * and type into the top byte of a 32-bit word, whose low 24 bits carry the frequency in tenths of
 * a hertz. It then appends four biquad sections computed by CrossoverTool.AdvCompute and a CRC-8.
 * Reading decodes only the 32-bit word, through ExtractDataFromPacket, which the packet
 * constructor and AttemptToSet share and which reports whether any field changed. AttemptToCopy
 * tracks changes the same way when taking values from another instance.
 */
using SolteTo.Device.Net;
using SolteTo.Device.Tools;
using System;
using System.Collections.Generic;

namespace SolteTo.Device.PresetObj
{
  /// <summary>
  /// An encapsulation of crossover components.
  /// </summary>
  [Serializable]
  public class PresetObjDspAdvCrossover : BasePresetObject
  {
    #region Constructor and Fields
    // Component related
    public const double FREQUENCY_MAX = 20000.0;
    /// <summary>
    /// The Frequency setter clamps to this range. 20000 Hz packs as 200000 tenths (0x030D40), which
    /// fits in the 24 bits left for frequency.
    /// </summary>
    public const double FREQUENCY_MIN = 20.0;
    public const double FREQUENCY_DEFAULT = 1000.0;
    public const AdvCrossoverFilterType EQTYPE_DEFAULT = AdvCrossoverFilterType.Butterworth2;
    public const AdvCrossoverFilterPassType EQPASSTYPE_DEFAULT = AdvCrossoverFilterPassType.LowPass;
    public const bool BYPASS_DEFAULT = true;

    // Byte structure for combining into 32bit
    // AABCCCCC
    // AA: bypass and highpass marker
    private const byte BYPASS_MASK = 0x80;
    private const byte BYPASS_INV_MASK = 0x7F;
    private const byte IS_HPF_MASK = 0x40;
    private const byte IS_HPF_INV_MASK = 0xBF;
    // BCCCCC: Type of filter
    private const byte XO_TYPE_MASK = 0x3F;  // 6bits of filter type

    // Member variables
    private AdvCrossoverFilterType _crossoverType;
    private AdvCrossoverFilterPassType _crossoverPassType;
    private double _frequency;
    private bool _bypass;

    /// <summary>
    /// Constructor
    /// </summary>
    public PresetObjDspAdvCrossover()
    {
      // These values match the *_DEFAULT constants above. Frequency goes through its clamping
      // setter.
      this.AdvCrossoverType = AdvCrossoverFilterType.Butterworth2;
      this.AdvCrossoverPassType = AdvCrossoverFilterPassType.LowPass;
      this.Frequency = FREQUENCY_DEFAULT;
      this.Bypass = true;
    }

    /// <summary>
    /// Constructor - assigns preset
    /// </summary>
    public PresetObjDspAdvCrossover(byte presetId, UInt16 presetObjNum)
      : this()
    {
      this.PresetId = presetId;
      this.PresetObjectNumber = presetObjNum;
    }

    /// <summary>
    /// Constructor - fully assigned
    /// </summary>
    public PresetObjDspAdvCrossover(byte presetId, UInt16 presetObjNum, AdvCrossoverFilterType type, AdvCrossoverFilterPassType p, double f, bool b)
    {
      // This constructor does not chain to the parameterless one, so each value comes from the
      // arguments. f is clamped to 20..20000 Hz by the Frequency setter.
      this.AdvCrossoverType = type;
      this.AdvCrossoverPassType = p;
      this.Frequency = f;
      this.Bypass = b;
      this.PresetId = presetId;
      this.PresetObjectNumber = presetObjNum;
    }

    public PresetObjDspAdvCrossover(NetPacketPobj pkt)
    {
      // ExtractHeaderFromPacket returns the offset where this object's payload starts in
      // pkt.ReceivedData. The change flag returned by the decode is not used here.
      int OffsetData = this.ExtractHeaderFromPacket(pkt);
      this.ExtractDataFromPacket(pkt.ReceivedData, OffsetData);
    }

    #endregion

    #region Properties
    /// <summary>
    /// Crossover type
    /// </summary>
    public AdvCrossoverFilterType AdvCrossoverType
    {
      get { return _crossoverType; }

      set { _crossoverType = value; }
    }
    /// <summary>
    /// Highpass or lowpass
    /// </summary>
    public AdvCrossoverFilterPassType AdvCrossoverPassType
    {
      get { return _crossoverPassType; }

      set { _crossoverPassType = value; }
    }
    /// <summary>
    /// Frequency (Hz)
    /// </summary>
    public double Frequency
    {
      get { return _frequency; }

      set
      {
        // Out-of-range values are clamped rather than rejected: 25000 stores 20000, and 5 stores
        // 20.
        if (value > FREQUENCY_MAX)
        {
          this._frequency = FREQUENCY_MAX;
        }
        else if (value < FREQUENCY_MIN)
        {
          this._frequency = FREQUENCY_MIN;
        }
        else
        {
          this._frequency = value;
        }
      }
    }
    /// <summary>
    /// Bypass
    /// </summary>
    public bool Bypass
    {
      get { return _bypass; }
      set { _bypass = value; }
    }
    #endregion

    #region Functions
    public static bool IsFrequencyVariable(AdvCrossoverFilterType type)
    {
      return true;
    }
    /// <summary>
    /// Builds the 85-byte write payload: 4 bytes of packed settings, then four biquad sections of
    /// five UInt32 coefficients each (80 bytes), then one CRC byte. This is the length given by
    /// GetPresetObjectNvStoreByteLength.
    /// </summary>
    public override List<byte> GetPresetObjectWriteRawData()
    {
      List<byte> raw = new List<byte>();
      // The filter type's enum value fills the low six bits. It must stay at or below 0x3F so it
      // does not reach the bypass (0x80) or high-pass (0x40) bits. Example: Butterworth2 (1),
      // bypassed, low-pass gives 0x81.
      byte thirdbyte = (byte)(int)this.AdvCrossoverType;
      if (this.Bypass) thirdbyte |= BYPASS_MASK;
      if (this.AdvCrossoverPassType == AdvCrossoverFilterPassType.HighPass) thirdbyte |= IS_HPF_MASK;
      // Frequency is sent in tenths of a hertz after rounding to one decimal: 250.5 Hz becomes
      // 2505, and 1000 Hz becomes 10000 (0x002710). With flag byte 0x81 the whole word is
      // 0x81002710.
      UInt32 FreqBitWise = (UInt32)(Math.Round(this.Frequency, 1) * 10.0);
      FreqBitWise |= ((UInt32)thirdbyte) << 24;  // The 8bit first byte can fit into the 32bit frequency bitwise (for easier transmission)
      raw.AddRange(NetDataStream.ConvertUInt32ToBytes(FreqBitWise));

      // 80 bytes (4 biquads)
      BiquadCoeffs[] b = 
        CrossoverTool.AdvCompute(
          this,
          AudioSysConstants.SystemSampleRate, false);
      // The coefficients are designed at the system sample rate from this object's current type,
      // pass type and frequency. b must hold at least one section, because b[0] is read
      // unconditionally; sections beyond the fourth are not written.
      UInt32 b0, b1, b2, a1, a2;
      // (Reverting the changes of a1 and a2 (sign) That were to changed to fit the section expectations of Equation 4.18)
      
      // Coeff 0
      b0 = FixedPointConversion.FilterCoeffToFixed(b[0].B0);
      b1 = FixedPointConversion.FilterCoeffToFixed(b[0].B1);
      b2 = FixedPointConversion.FilterCoeffToFixed(b[0].B2);
      // a1 and a2 are negated before fixed-point conversion, so the device receives the opposite
      // sign of the values held in BiquadCoeffs.
      a1 = FixedPointConversion.FilterCoeffToFixed(-b[0].A1);
      a2 = FixedPointConversion.FilterCoeffToFixed(-b[0].A2);
      // Each section is written as b0, b1, b2, a1, a2, which is 20 bytes per section.
      raw.AddRange(NetDataStream.ConvertUInt32ToBytes(b0));  raw.AddRange(NetDataStream.ConvertUInt32ToBytes(b1));
      raw.AddRange(NetDataStream.ConvertUInt32ToBytes(b2));  raw.AddRange(NetDataStream.ConvertUInt32ToBytes(a1));
      raw.AddRange(NetDataStream.ConvertUInt32ToBytes(a2));

      // Coeff 1
      if (b.Length >= 2)
      {
        b0 = FixedPointConversion.FilterCoeffToFixed(b[1].B0);
        b1 = FixedPointConversion.FilterCoeffToFixed(b[1].B1);
        b2 = FixedPointConversion.FilterCoeffToFixed(b[1].B2);
        a1 = FixedPointConversion.FilterCoeffToFixed(-b[1].A1);
        a2 = FixedPointConversion.FilterCoeffToFixed(-b[1].A2);
      }
      else
      {
        // When fewer sections were computed, this slot gets b0 = 1 and all other terms 0, which
        // makes y[n] = x[n]. The unused stage passes audio unchanged, and the coefficient block
        // keeps its fixed 80 bytes.
        b0 = FixedPointConversion.FilterCoeffToFixed(1.0);
        b1 = 0;
        b2 = 0;
        a1 = 0;
        a2 = 0;
      }
      raw.AddRange(NetDataStream.ConvertUInt32ToBytes(b0));  raw.AddRange(NetDataStream.ConvertUInt32ToBytes(b1));
      raw.AddRange(NetDataStream.ConvertUInt32ToBytes(b2));  raw.AddRange(NetDataStream.ConvertUInt32ToBytes(a1));
      raw.AddRange(NetDataStream.ConvertUInt32ToBytes(a2));

      // Coeff 2
      if (b.Length >= 3)
      {
        b0 = FixedPointConversion.FilterCoeffToFixed(b[2].B0);
        b1 = FixedPointConversion.FilterCoeffToFixed(b[2].B1);
        b2 = FixedPointConversion.FilterCoeffToFixed(b[2].B2);
        a1 = FixedPointConversion.FilterCoeffToFixed(-b[2].A1);
        a2 = FixedPointConversion.FilterCoeffToFixed(-b[2].A2);
      }
      else
      {
        // Same pass-through padding, used when fewer than three sections were computed.
        b0 = FixedPointConversion.FilterCoeffToFixed(1.0);
        b1 = 0;
        b2 = 0;
        a1 = 0;
        a2 = 0;
      }
      raw.AddRange(NetDataStream.ConvertUInt32ToBytes(b0));  raw.AddRange(NetDataStream.ConvertUInt32ToBytes(b1));
      raw.AddRange(NetDataStream.ConvertUInt32ToBytes(b2));  raw.AddRange(NetDataStream.ConvertUInt32ToBytes(a1));
      raw.AddRange(NetDataStream.ConvertUInt32ToBytes(a2));

      // Coeff 3
      if (b.Length >= 4)
      {
        b0 = FixedPointConversion.FilterCoeffToFixed(b[3].B0);
        b1 = FixedPointConversion.FilterCoeffToFixed(b[3].B1);
        b2 = FixedPointConversion.FilterCoeffToFixed(b[3].B2);
        a1 = FixedPointConversion.FilterCoeffToFixed(-b[3].A1);
        a2 = FixedPointConversion.FilterCoeffToFixed(-b[3].A2);
      }
      else
      {
        // Same pass-through padding, used when fewer than four sections were computed.
        b0 = FixedPointConversion.FilterCoeffToFixed(1.0);
        b1 = 0;
        b2 = 0;
        a1 = 0;
        a2 = 0;
      }
      raw.AddRange(NetDataStream.ConvertUInt32ToBytes(b0)); raw.AddRange(NetDataStream.ConvertUInt32ToBytes(b1));
      raw.AddRange(NetDataStream.ConvertUInt32ToBytes(b2)); raw.AddRange(NetDataStream.ConvertUInt32ToBytes(a1));
      raw.AddRange(NetDataStream.ConvertUInt32ToBytes(a2));

      // CRC
      raw.Add(Crc8.GetCrc8Type1FromDataList(raw));

      // The CRC-8 covers all 84 bytes appended before it, so it has to be the last byte added.
      return raw;
    }
    public override int GetPresetObjectRamStoreByteLength()
    {
      // Only the packed settings word is held in RAM. The coefficients and CRC count toward the NV
      // length alone.
      return 4;  // One UInt32
    }
    public override int GetPresetObjectNvStoreByteLength()
    {
      return GetPresetObjectRamStoreByteLength() + 80 + 1;  // 4 [RAM] +  80 [IIR x4] + 1 [CRC]
    }
    /// <summary>
    /// Decodes the 4-byte settings word at startIndex and assigns each field only when it differs.
    /// It returns true if bypass, pass type, filter type or frequency changed. Coefficients that
    /// follow in a full payload are not read.
    /// </summary>
    private bool ExtractDataFromPacket(byte[] bs, int startIndex)
    {
      // 1 Bytes 0
      #region Unpack the data
      byte thirdByte = bs[startIndex];
      // The byte at startIndex is read as the flag and type byte. The same four bytes, converted
      // to a UInt32 with the top byte masked off, give the frequency in tenths of a hertz.
      UInt32 FreqBitWise = (NetDataStream.ConvertBytesToUInt32(bs, startIndex) & 0x00FFFFFF);
      #endregion
      #region Verify individual components
      bool hasChanged = false;
      AdvCrossoverFilterPassType p;
      bool TempBool;
      double CalculatedFrequency; AdvCrossoverFilterType FilterType;
      // Bypass
      TempBool = Convert.ToBoolean((thirdByte & BYPASS_MASK) == 0 ? false : true);
      if (Bypass != TempBool)
      {
        Bypass = TempBool;
        hasChanged = true;
      }
      // Highpass/Lowpass
      TempBool = Convert.ToBoolean((thirdByte & IS_HPF_MASK) == 0 ? false : true);
      if (TempBool) p = AdvCrossoverFilterPassType.HighPass; else p = AdvCrossoverFilterPassType.LowPass;
      if (AdvCrossoverPassType != p)
      {
        AdvCrossoverPassType = p;
        hasChanged = true;
      }
      // Converted the XO type
      FilterType = (AdvCrossoverFilterType)(thirdByte & XO_TYPE_MASK);
      if (AdvCrossoverType != FilterType)
      {
        AdvCrossoverType = FilterType;
        hasChanged = true;
      }
      // Frequency
      CalculatedFrequency = FreqBitWise / 10.0;
      if (Frequency != CalculatedFrequency)
      {
        Frequency = CalculatedFrequency;
        hasChanged = true;
      }
      #endregion
      return hasChanged;
    }
    /// <summary>
    /// Returns whether applying the payload changed any field.
    /// </summary>
    public override bool AttemptToSet(byte[] bs, int startIndex)
    {
      return ExtractDataFromPacket(bs, startIndex);
    }
    /// <summary>
    /// src must be a PresetObjDspAdvCrossover. The as cast yields null for any other type, and the
    /// first property read then throws.
    /// </summary>
    public override bool AttemptToCopy(BasePresetObject src)
    {
      bool hasChange = false;
      PresetObjDspAdvCrossover s = src as PresetObjDspAdvCrossover;
      // Each field is copied only when it differs, so the return value reports a real change. The
      // fields are handled in the same order as in ExtractDataFromPacket.
      if (s.Bypass != Bypass) { Bypass = s.Bypass; hasChange = true; }
      if (s.AdvCrossoverPassType != AdvCrossoverPassType) { AdvCrossoverPassType = s.AdvCrossoverPassType; hasChange = true; }
      if (s.AdvCrossoverType != AdvCrossoverType) { AdvCrossoverType = s.AdvCrossoverType; hasChange = true; }
      if (s.Frequency != Frequency) { Frequency = s.Frequency; hasChange = true; }
      return hasChange;
    }
    #endregion

    #region Inner Classes
    /// <summary>
    /// Only HighPass sets the 0x40 bit in the packed byte; the enum's numeric value itself is not
    /// written.
    /// </summary>
    public enum AdvCrossoverFilterPassType
    {
      /// <summary>
      /// Lowpass
      /// </summary>
      LowPass = 0,
      /// <summary>
      /// Highpass
      /// </summary>
      HighPass = 1
    }
    /// <summary>
    /// Type of crossover
    /// </summary>
    public enum AdvCrossoverFilterType
    {
      /// <summary>
      /// 1st Order Butterworth
      /// </summary>
      Butterworth1 = 0,
      /// <summary>
      /// 2nd Order Butterworth
      /// </summary>
      Butterworth2 = 1,
      /// <summary>
      /// 3rd Order Butterworth
      /// </summary>
      Butterworth3 = 2,
      /// <summary>
      /// 4th Order Butterworth
      /// </summary>
      Butterworth4 = 3,
      /// <summary>
      /// 5th Order Butterworth
      /// </summary>
      Butterworth5 = 4,
      /// <summary>
      /// 6th Order Butterworth
      /// </summary>
      Butterworth6 = 5,
      /// <summary>
      /// 7th Order Butterworth
      /// </summary>
      Butterworth7 = 6,
      /// <summary>
      /// 8th Order Butterworth
      /// </summary>
      Butterworth8 = 7,
      /// <summary>
      /// 2nd Order Bessel
      /// </summary>
      Bessel2 = 8,
      /// <summary>
      /// 3rd Order Bessel
      /// </summary>
      Bessel3 = 9,
      /// <summary>
      /// 4th Order Bessel
      /// </summary>
      Bessel4 = 10,
      /// <summary>
      /// 6th Order Bessel
      /// </summary>
      Bessel6 = 11,
      /// <summary>
      /// 8th Order Bessel
      /// </summary>
      Bessel8 = 12,
      /// <summary>
      /// 2nd Order Linkwitz-Riley
      /// </summary>
      LinkwitzRiley2 = 13,
      /// <summary>
      /// 4th Order Linkwitz-Riley
      /// </summary>
      LinkwitzRiley4 = 14,
      /// <summary>
      /// Values 0 through 16 all fit the 6-bit type field of the packed byte.
      /// </summary>
      LinkwitzRiley6 = 15,
      LinkwitzRiley8 = 16
    }
    #endregion
  }
}
