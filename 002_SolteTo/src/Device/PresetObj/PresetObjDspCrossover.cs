/*
 * Holds one crossover filter setting of a preset (filter type, high- or low-pass, corner
 * frequency, bypass) and converts it to and from the device format. The 45-byte write payload
 * starts with a 32-bit word that has flags and type in its top byte and the frequency in tenths of
 * a hertz below them. Two biquad sections from CrossoverTool.Compute follow, then a CRC-8.
 * Decoding reads only the 32-bit word and sets each field only when it differs, so the packet
 * constructor, AttemptToSet and AttemptToCopy callers learn whether anything changed.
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
  public class PresetObjDspCrossover : BasePresetObject
  {
    #region Constructor and Fields
    // Component related
    public const double FREQUENCY_MAX = 20000.0;
    /// <summary>
    /// The Frequency setter clamps to 20..20000 Hz. The top value packs as 200000 tenths, which
    /// fits in the 24 frequency bits.
    /// </summary>
    public const double FREQUENCY_MIN = 20.0;
    public const double FREQUENCY_DEFAULT = 1000.0;
    public const CrossoverFilterType EQTYPE_DEFAULT = CrossoverFilterType.Butterworth2;
    public const CrossoverFilterPassType EQPASSTYPE_DEFAULT = CrossoverFilterPassType.LowPass;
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
    private CrossoverFilterType _crossoverType;
    private CrossoverFilterPassType _crossoverPassType;
    private double _frequency;
    private bool _bypass;

    /// <summary>
    /// Constructor
    /// </summary>
    public PresetObjDspCrossover()
    {
      // These values match the *_DEFAULT constants above.
      this.CrossoverType = CrossoverFilterType.Butterworth2;
      this.CrossoverPassType = CrossoverFilterPassType.LowPass;
      this.Frequency = FREQUENCY_DEFAULT;
      this.Bypass = true;
    }

    /// <summary>
    /// Constructor - assigns preset
    /// </summary>
    public PresetObjDspCrossover(byte presetId, UInt16 presetObjNum)
      : this()
    {
      this.PresetId = presetId;
      this.PresetObjectNumber = presetObjNum;
    }

    /// <summary>
    /// Constructor - fully assigned
    /// </summary>
    public PresetObjDspCrossover(byte presetId, UInt16 presetObjNum, CrossoverFilterType type, CrossoverFilterPassType p, double f, bool b)
    {
      // Values are taken from the arguments without chaining to this(). f is clamped by the
      // Frequency setter.
      this.CrossoverType = type;
      this.CrossoverPassType = p;
      this.Frequency = f;
      this.Bypass = b;
      this.PresetId = presetId;
      this.PresetObjectNumber = presetObjNum;
    }

    public PresetObjDspCrossover(NetPacketPobj pkt)
    {
      // ExtractHeaderFromPacket gives the offset where this object's payload begins. The decode's
      // change flag is not used here.
      int OffsetData = this.ExtractHeaderFromPacket(pkt);
      this.ExtractDataFromPacket(pkt.ReceivedData, OffsetData);
    }

    #endregion

    #region Properties
    /// <summary>
    /// Crossover type
    /// </summary>
    public CrossoverFilterType CrossoverType
    {
      get { return _crossoverType; }

      set { _crossoverType = value; }
    }
    /// <summary>
    /// Highpass or lowpass
    /// </summary>
    public CrossoverFilterPassType CrossoverPassType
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
        // Out-of-range values are clamped, not rejected: 30000 stores 20000, and 0 stores 20.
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
    public static bool IsFrequencyVariable(CrossoverFilterType type)
    {
      return true;
    }
    /// <summary>
    /// Builds the 45-byte payload: a 4-byte packed settings word, two biquad sections of five
    /// UInt32 coefficients each (40 bytes), and a CRC-8. This matches
    /// GetPresetObjectNvStoreByteLength.
    /// </summary>
    public override List<byte> GetPresetObjectWriteRawData()
    {
      List<byte> raw = new List<byte>();
      // The type value fills the low six bits, below the bypass (0x80) and high-pass (0x40) bits.
      // Example: LinkwitzRiley4 (8), not bypassed, high-pass gives 0x48.
      byte thirdbyte = (byte)(int)this.CrossoverType;
      if (this.Bypass) thirdbyte |= BYPASS_MASK;
      if (this.CrossoverPassType == CrossoverFilterPassType.HighPass) thirdbyte |= IS_HPF_MASK;
      // Frequency goes out in tenths of a hertz: 80 Hz becomes 800 (0x000320). With flag byte 0x48
      // the word is 0x48000320.
      UInt32 FreqBitWise = (UInt32)(Math.Round(this.Frequency, 1) * 10.0);
      FreqBitWise |= ((UInt32)thirdbyte) << 24;  // The 8bit first byte can fit into the 32bit frequency bitwise (for easier transmission)
      raw.AddRange(NetDataStream.ConvertUInt32ToBytes(FreqBitWise));

      // 40 bytes (2 biquads)
      BiquadCoeffs[] b = 
        CrossoverTool.Compute(
          this,
          AudioSysConstants.SystemSampleRate, false);
      // CrossoverTool.Compute designs the sections at the system sample rate from this object's
      // settings. b[0] is read unconditionally, so the result must not be empty; sections past the
      // second are not sent.
      UInt32 b0, b1, b2, a1, a2;
      // (Reverting the changes of a1 and a2 (sign) That were to changed to fit the section expectations of Equation 4.18)
      
      // Coeff 0
      b0 = FixedPointConversion.FilterCoeffToFixed(b[0].B0);
      b1 = FixedPointConversion.FilterCoeffToFixed(b[0].B1);
      b2 = FixedPointConversion.FilterCoeffToFixed(b[0].B2);
      // a1 and a2 are negated before fixed-point conversion, so the device gets the opposite sign
      // of the BiquadCoeffs values.
      a1 = FixedPointConversion.FilterCoeffToFixed(-b[0].A1);
      a2 = FixedPointConversion.FilterCoeffToFixed(-b[0].A2);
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
        // With only one section computed, the second slot becomes a unity pass-through (b0 = 1,
        // the rest 0). This keeps the 40-byte coefficient block at its fixed size.
        b0 = FixedPointConversion.FilterCoeffToFixed(1.0);
        b1 = 0;
        b2 = 0;
        a1 = 0;
        a2 = 0;
      }
      raw.AddRange(NetDataStream.ConvertUInt32ToBytes(b0));  raw.AddRange(NetDataStream.ConvertUInt32ToBytes(b1));
      raw.AddRange(NetDataStream.ConvertUInt32ToBytes(b2));  raw.AddRange(NetDataStream.ConvertUInt32ToBytes(a1));
      raw.AddRange(NetDataStream.ConvertUInt32ToBytes(a2));

      // CRC
      raw.Add(Crc8.GetCrc8Type1FromDataList(raw));

      // The CRC-8 covers the 44 bytes appended before it, so it has to be the last byte added.
      return raw;
    }
    public override int GetPresetObjectRamStoreByteLength()
    {
      // Only the packed settings word is kept in RAM. The coefficients and CRC add to the NV
      // length only.
      return 4;  // One UInt32
    }
    public override int GetPresetObjectNvStoreByteLength()
    {
      return GetPresetObjectRamStoreByteLength() + 40 + 1;  // 4 [RAM] +  40 [IIR x2] + 1 [CRC]
    }
    /// <summary>
    /// Decodes the 4-byte settings word at startIndex and returns true if any of the four fields
    /// changed. Coefficient bytes after it are not read.
    /// </summary>
    private bool ExtractDataFromPacket(byte[] bs, int startIndex)
    {
      // 1 Bytes 0
      #region Unpack the data
      byte thirdByte = bs[startIndex];
      // The byte at startIndex holds the flags and type. The four bytes as a UInt32, with the top
      // byte masked off, hold the frequency in tenths.
      UInt32 FreqBitWise = (NetDataStream.ConvertBytesToUInt32(bs, startIndex) & 0x00FFFFFF);
      #endregion
      #region Verify individual components
      bool hasChanged = false;
      CrossoverFilterPassType p;
      bool TempBool;
      double CalculatedFrequency; CrossoverFilterType FilterType;
      // Bypass
      TempBool = Convert.ToBoolean((thirdByte & BYPASS_MASK) == 0 ? false : true);
      if (Bypass != TempBool)
      {
        Bypass = TempBool;
        hasChanged = true;
      }
      // Highpass/Lowpass
      TempBool = Convert.ToBoolean((thirdByte & IS_HPF_MASK) == 0 ? false : true);
      if (TempBool) p = CrossoverFilterPassType.HighPass; else p = CrossoverFilterPassType.LowPass;
      if (CrossoverPassType != p)
      {
        CrossoverPassType = p;
        hasChanged = true;
      }
      // Converted the XO type
      FilterType = (CrossoverFilterType)(thirdByte & XO_TYPE_MASK);
      // The low six bits are cast straight to CrossoverFilterType, so numbers follow this enum: 4
      // means Bessel2 here, whereas in PresetObjDspAdvCrossover 4 is Butterworth5.
      if (CrossoverType != FilterType)
      {
        CrossoverType = FilterType;
        hasChanged = true;
      }
      // Frequency
      CalculatedFrequency = FreqBitWise / 10.0;
      // 10000 tenths decodes to 1000.0 Hz. The setter clamps decoded values to 20..20000 Hz.
      if (Frequency != CalculatedFrequency)
      {
        Frequency = CalculatedFrequency;
        hasChanged = true;
      }
      #endregion
      return hasChanged;
    }
    public override bool AttemptToSet(byte[] bs, int startIndex)
    {
      return ExtractDataFromPacket(bs, startIndex);
    }
    public override bool AttemptToCopy(BasePresetObject src)
    {
      bool hasChange = false;
      // src must be a PresetObjDspCrossover; for any other type the as cast gives null and the
      // first property read throws.
      PresetObjDspCrossover s = src as PresetObjDspCrossover;
      if (s.Bypass != Bypass) { Bypass = s.Bypass; hasChange = true; }
      if (s.CrossoverPassType != CrossoverPassType) { CrossoverPassType = s.CrossoverPassType; hasChange = true; }
      if (s.CrossoverType != CrossoverType) { CrossoverType = s.CrossoverType; hasChange = true; }
      if (s.Frequency != Frequency) { Frequency = s.Frequency; hasChange = true; }
      return hasChange;
    }
    #endregion

    #region Inner Classes
    /// <summary>
    /// Only HighPass sets the 0x40 bit in the packed byte; the enum's own number is not written.
    /// </summary>
    public enum CrossoverFilterPassType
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
    public enum CrossoverFilterType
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
      /// 2nd Order Bessel
      /// </summary>
      Bessel2 = 4,
      /// <summary>
      /// 3rd Order Bessel
      /// </summary>
      Bessel3 = 5,
      /// <summary>
      /// 4th Order Bessel
      /// </summary>
      Bessel4 = 6,
      /// <summary>
      /// 2nd Order Linkwitz-Riley
      /// </summary>
      LinkwitzRiley2 = 7,
      /// <summary>
      /// 4th Order Linkwitz-Riley
      /// </summary>
      LinkwitzRiley4 = 8
    }
    #endregion
  }
}
