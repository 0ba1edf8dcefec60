/*
 * Holds one preset's dynamics (compressor) settings, each clamped to its range by its setter.
 * GetPresetObjectWriteRawData packs them into a fixed binary layout. The layout holds scaled
 * 16-bit parameters, a 32-bit post gain and an enable byte. It then adds a tail of a transfer
 * curve and two slew-rate words, and closes with a CRC. The curve comes from getTransferCurve
 * using the current threshold and ratio. SetParametersFromRawData decodes only the leading 13
 * parameter bytes back into the properties and reports whether anything changed.
 */
using System;
using System.Collections.Generic;
using SolteTo.Device.Net;

namespace SolteTo.Device.PresetObj
{
  [Serializable]
  public class PresetObjDspDynamics : BasePresetObject
  {
    /// <summary>
    /// The curve has 40 input-level points, 3 dB apart, from -90 dB (points 0 and 1) up to +24 dB
    /// at point 39.
    /// </summary>
    private const int NUM_TRANSFER_POINTS = 40;

    // Public constants.
    public const double ATTACK_MAX = 100.0;
    public const double ATTACK_MIN = 1.0;
    public const double ATTACK_DEFAULT = 10.0;

    public const double RELEASE_MAX = 2000.0;
    public const double RELEASE_MIN = 200.0;
    public const double RELEASE_DEFAULT = 500.0;

    public const double THRESHOLD_MAX = 0.0;
    public const double THRESHOLD_MIN = -48.0;
    public const double THRESHOLD_DEFAULT = -20.0;

    public const double RATIO_MAX = 100.0;
    public const double RATIO_MIN = 1.0;
    public const double RATIO_DEFAULT = 2.0;

    public const double POSTGAIN_MAX = 20.0;
    public const double POSTGAIN_MIN = -20.0;
    public const double POSTGAIN_DEFAULT = 0.0;

    public const bool DYN_ENABLED_DEFAULT = false;

    // Private members.
    private double _attack;
    private double _release;
    private double _threshold;
    private double _ratio;
    private double _postGain;
    private bool _dynamicsEnabled;

    // Make use of short curve in preference to long curve.
    private bool _useShortCurve = true;

    /// <summary>
    /// Defaults go through the clamping setters.
    /// </summary>
    public PresetObjDspDynamics() : base()
    {
      this.Attack = ATTACK_DEFAULT;
      this.Release = RELEASE_DEFAULT;
      this.Threshold = THRESHOLD_DEFAULT;
      this.Ratio = RATIO_DEFAULT;
      this.PostGain = POSTGAIN_DEFAULT;
      this.DynamicsEnabled = DYN_ENABLED_DEFAULT;
    }

    public PresetObjDspDynamics(byte presetId, ushort presetObjNum) : this()
    {
      this.PresetId = presetId;
      this.PresetObjectNumber = presetObjNum;
    }

    /// <summary>
    /// Does not chain to this(); it assigns every parameter, and each is clamped by its setter.
    /// _useShortCurve still starts as true from its initializer.
    /// </summary>
    public PresetObjDspDynamics(byte presetId, ushort presetObjNum, double a, double r, double t, double ra, double pg, bool de)
    {
      this.Attack = a;
      this.Release = r;
      this.Threshold = t;
      this.Ratio = ra;
      this.PostGain = pg;
      this.DynamicsEnabled = de;

      this.PresetId = presetId;
      this.PresetObjectNumber = presetObjNum;
    }

    /// <summary>
    /// The change flag from decoding is ignored; the object simply takes the decoded values.
    /// </summary>
    public PresetObjDspDynamics(NetPacketPobj pkt) : base()
    {
      // Extract the header into the base class.
      int index = this.ExtractHeaderFromPacket(pkt);

      // Set the parameters.
      this.SetParametersFromRawData(pkt.ReceivedData, index);
    }

    //==================================================================================
    // DSP Dynamics properties.
    //==================================================================================
    public bool DynamicsEnabled
    {
      get { return _dynamicsEnabled; }
      set { _dynamicsEnabled = value; }
    }

    public double Attack
    {
      get { return _attack; }
      // Out-of-range values are pinned to the nearest limit, so 0.5 ms becomes 1 ms and 150 ms
      // becomes 100 ms; the other setters below follow the same pattern.
      set {
        if (value > ATTACK_MAX)
          _attack = ATTACK_MAX;

        else if (value < ATTACK_MIN)
          _attack = ATTACK_MIN;

        else
          _attack = value;
      }
    }

    public double Release
    {
      get { return _release; }
      set {
        if (value > RELEASE_MAX)
          _release = RELEASE_MAX;

        else if (value < RELEASE_MIN)
          _release = RELEASE_MIN;

        else
          _release = value;
      }
    }

    public double Threshold
    {
      get { return _threshold; }
      set {
        if (value > THRESHOLD_MAX)
          _threshold = THRESHOLD_MAX;

        else if (value < THRESHOLD_MIN)
          _threshold = THRESHOLD_MIN;

        else
          _threshold = value;
      }
    }

    public double Ratio
    {
      get { return _ratio; }
      set {
        if (value > RATIO_MAX)
          _ratio = RATIO_MAX;

        else if (value < RATIO_MIN)
          _ratio = RATIO_MIN;

        else
          _ratio = value;
      }
    }

    public double PostGain
    {
      get { return _postGain; }
      set {
        if (value > POSTGAIN_MAX)
          _postGain = POSTGAIN_MAX;

        else if (value < POSTGAIN_MIN)
          _postGain = POSTGAIN_MIN;

        else
          _postGain = value;
      }
    }

    //==================================================================================
    // Private methods.
    //==================================================================================
    private UInt32[] getTransferCurve(bool limiter)
    {
      // Point k (k ≥ 1) sits at -90 + 3·(k-1) dB, so point 2 is -87 and point 39 is 24.
      const int FIRST_THRESHOLD_POINT = -90;
      const int THRESHOLD_POINT_INCREMENT = 3;

      double ratio;

      // A ratio of 1000 gives an almost flat output above threshold; the write path passes false,
      // so it uses the stored ratio.
      if (limiter)
        ratio = 1000;

      else
        ratio = _ratio;

      UInt32[] curve = new UInt32[NUM_TRANSFER_POINTS];

      // Create a spread of threshold points.
      int[] thresholdPoints = new int[NUM_TRANSFER_POINTS];

      // First 2 only have one value.
      thresholdPoints[0] = FIRST_THRESHOLD_POINT;
      thresholdPoints[1] = FIRST_THRESHOLD_POINT;

      // Create the rest of the points.
      int nextPoint = thresholdPoints[0] + THRESHOLD_POINT_INCREMENT;

      for (int index = 2; index < NUM_TRANSFER_POINTS; ++index)
      {
        thresholdPoints[index] = nextPoint;
        nextPoint = nextPoint + THRESHOLD_POINT_INCREMENT;
      }

      for (int index = 0; index < NUM_TRANSFER_POINTS; ++index)
      {
        // Above the threshold, with dynamics enabled, the value is the gain reduction in dB. For
        // threshold -20, ratio 2 and point -6: delta 7, output -13, so the gain is -7 dB.
        if ((thresholdPoints[index] > this._threshold) && _dynamicsEnabled)
        {
          double delta = (thresholdPoints[index] - this._threshold) / ratio;

          double result = this._threshold + delta;

          double arg = -(thresholdPoints[index] - result);

          curve[index] = FixedPointConverter.GainDbToFixed(arg);
        }
        else
        {
          // At or below the threshold, or when dynamics are disabled, the point gets a linear gain
          // of 1.0.
          curve[index] = FixedPointConverter.LinearToFixed(1.0);
        }
      }

      return curve;
    }

    private UInt32 getReleaseSC(double release)
    {
      // 1) convert to seconds.
      double releaseInSecs = release / 1000.0;

      // 2) Calculate the fExp value and exp2 value.

      // Assumption frequency 48kHz.
      double fExp = 48000.0 * releaseInSecs;
      double exp2 = 1.0 - Math.Exp(-2.0 / fExp);

      UInt32 us_exp2 = FixedPointConverter.LinearToFixed(exp2);

      return us_exp2;
    }

    /// <summary>
    /// Traced for 10 ms: 20 / 0.01 = 2000, divided by ln 10 (Math.Log(10, e)) ≈ 868.6, times
    /// 40.336… ≈ 35035. Convert.ToUInt32 rounds rather than truncates.
    /// </summary>
    public UInt32 ConvertAttackTimeToSS(double attack)
    {
      // Attack.
      double attack_seconds = attack / 1000.0;

      double adpcm_rate = 20 / attack_seconds;

      double temp = (adpcm_rate / (Math.Log(10, Math.E)));

      double SlewRate_temp = 40.33613445378151 * temp;

      return Convert.ToUInt32(SlewRate_temp);
    }

    /// <summary>
    /// Same chain as the attack with a different multiplier: 500 ms gives 40, then about 17.37,
    /// then about 31.6, which rounds to 32.
    /// </summary>
    public UInt32 ConvertReleaseTimeToSS(double release)
    {
      // Release.
      double attack_seconds = release / 1000.0;

      double adpcm_rate = 20 / attack_seconds;

      double temp = (adpcm_rate / (Math.Log(10, Math.E)));

      double SlewRate_temp = 1.8200432260266182 * temp;

      return Convert.ToUInt32(SlewRate_temp);
    }

    //==================================================================================
    // abstract base class member implementations.
    //==================================================================================
    public override List<byte> GetPresetObjectWriteRawData()
    {
      // The 13 parameter bytes come first, then curve words, four extra 32-bit words and the CRC.
      List<byte> data = new List<byte>();

      // Set the I16 parameters.
      UInt16 us = (UInt16)(Math.Round(this.Attack, 1) * ATTACK_DEFAULT);
      data.AddRange(ByteCodec.GetBigEndianBytes_uInt16(us));

      us = (UInt16)(Math.Round(this.Release, 1) * ATTACK_DEFAULT);
      data.AddRange(ByteCodec.GetBigEndianBytes_uInt16(us));

      // Threshold is negated so it fits unsigned: -20 dB becomes 2000. Ratio 2 becomes 200, and
      // the maximum of 100 becomes 10000.
      us = (UInt16)(Math.Round(-this.Threshold, 2) * 100.0);
      data.AddRange(ByteCodec.GetBigEndianBytes_uInt16(us));

      us = (UInt16)(Math.Round(this.Ratio, 2) * 100.0);
      data.AddRange(ByteCodec.GetBigEndianBytes_uInt16(us));

      UInt32 ui = FixedPointConverter.GainDbToFixed(this.PostGain);
      data.AddRange(ByteCodec.GetBigEndianBytes_uInt32(ui));

      // Enable flag as 0 or 1.
      data.Add(Convert.ToByte(this.DynamicsEnabled));

      // Set the curve.
      UInt32[] curve = getTransferCurve(false);

      // Send short or long curve.
      int n0;

      // The short curve starts at point 16, so only the 24 points from -45 dB to +24 dB are sent.
      if (_useShortCurve)
        n0 = NUM_TRANSFER_POINTS - 24;
      else
        n0 = 0;

      // Dynamics must be turned off by setting the curve to unity in order to prevent an pop because
      // the parameters are changed at a different frequency from the curve.
      if (this.DynamicsEnabled == true)
      {
        for (int n = n0; n < NUM_TRANSFER_POINTS; ++n)
          data.AddRange(ByteCodec.GetBigEndianBytes_uInt32(curve[n]));
      }
      else
      {
        // Create a unity curve.
        for (int n = n0; n < NUM_TRANSFER_POINTS; ++n)
          data.AddRange(ByteCodec.GetBigEndianBytes_uInt32(0x800000u));
      }

      // After the curve come the attack slew word, a zero word, the release slew word and the
      // fixed word 0x51EC.
      data.AddRange(ByteCodec.GetBigEndianBytes_uInt32(this.ConvertAttackTimeToSS(this.Attack)));
      data.AddRange(ByteCodec.GetBigEndianBytes_uInt32(0));

      data.AddRange(ByteCodec.GetBigEndianBytes_uInt32(this.ConvertReleaseTimeToSS(this.Release)));
      data.AddRange(ByteCodec.GetBigEndianBytes_uInt32(0x51EC));

      // Write the crc.
      data.Add(Crc8.GetCrc8Type1FromDataList(data));

      return data;
    }

    /// <summary>
    /// 2+2+2+2 for the scaled parameters, 4 for post gain and 1 for the enable byte.
    /// </summary>
    public override Int32 GetPresetObjectRamStoreByteLength()
    {
      return 13;
    }

    public override Int32 GetPresetObjectNvStoreByteLength()
    {
      // 112 is the short-curve tail: 24 curve words of 4 bytes plus four 4-byte words. The final 1
      // is the CRC.
      return GetPresetObjectRamStoreByteLength() + 112 + 1;
    }

    /// <summary>
    /// Decodes only the 13 parameter bytes; the curve and slew words are not read back. Returns
    /// true if any of the six values differed.
    /// </summary>
    private bool SetParametersFromRawData(byte[] pkt, int index)
    {
      bool retVal = false;

      // Cache the I16 getters.
      UInt32 u16;
      UInt32 u8;
      double d16;
      bool bVal;

      // u16 = Attack.
      u16 = (UInt32)((pkt[index] << 8) | pkt[index + 1]);
      // Undoes the ×10 scaling, so 100 becomes 10.0 ms.
      d16 = u16 / ATTACK_DEFAULT;
      if (this.Attack != d16)
      {
        retVal = true;
        this.Attack = d16;
      }
      index += 2;

      // u16 = ReleaseTime.
      u16 = (UInt32)((pkt[index] << 8) | pkt[index + 1]);
      d16 = u16 / ATTACK_DEFAULT;
      if (this.Release != d16)
      {
        retVal = true;
        this.Release = d16;
      }
      index += 2;

      // u16 = Threshold.
      u16 = (UInt32)((pkt[index] << 8) | pkt[index + 1]);
      // Restores the sign removed on write: 2000 gives -20.0 dB.
      d16 = -(u16 / 100.0);
      if (this.Threshold != d16)
      {
        retVal = true;
        this.Threshold = d16;
      }
      index += 2;

      // u16 = Ratio.
      u16 = (UInt32)((pkt[index] << 8) | pkt[index + 1]);
      d16 = u16 / 100.0;
      if (this.Ratio != d16)
      {
        retVal = true;
        this.Ratio = d16;
      }
      index += 2;

      // u32 = PostGain.
      u8 = ((UInt32)pkt[index] << 24) | ((UInt32)pkt[index + 1] << 16) | ((UInt32)pkt[index + 2] << 8) | pkt[index + 3];
      // Rounded to two decimals so small fixed-point error does not register as a change on every
      // decode.
      d16 = Math.Round(FixedPointConverter.FixedToGainDb(u8), 2);
      if (this.PostGain != d16)
      {
        retVal = true;
        this.PostGain = d16;
      }
      index += 4;

      // Dynamics Enabled.
      bVal = (pkt[index] & 1) != 0;
      if (this.DynamicsEnabled != bVal)
      {
        retVal = true;
        this.DynamicsEnabled = bVal;
      }

      return retVal;
    }

    public override bool AttemptToSet(byte[] data, int startIndex)
    {
      return this.SetParametersFromRawData(data, startIndex);
    }

    /// <summary>
    /// Copies the six parameters where they differ and returns true if any changed; src is expected
    /// to be a PresetObjDspDynamics.
    /// </summary>
    public override bool AttemptToCopy(BasePresetObject src)
    {
      bool retVal = false;

      // Firstly cast the parameter into a DspDynamics.
      PresetObjDspDynamics srcObj = src as PresetObjDspDynamics;

      if (srcObj.DynamicsEnabled != this.DynamicsEnabled)
      {
        this.DynamicsEnabled = srcObj.DynamicsEnabled;
        retVal = true;
      }

      if (srcObj.Attack != this.Attack)
      {
        this.Attack = srcObj.Attack;
        retVal = true;
      }

      if (srcObj.Release != this.Release)
      {
        this.Release = srcObj.Release;
        retVal = true;
      }

      if (srcObj.Threshold != this.Threshold)
      {
        this.Threshold = srcObj.Threshold;
        retVal = true;
      }

      if (srcObj.Ratio != this.Ratio)
      {
        this.Ratio = srcObj.Ratio;
        retVal = true;
      }

      if (srcObj.PostGain != this.PostGain)
      {
        this.PostGain = srcObj.PostGain;
        retVal = true;
      }

      return retVal;
    }
  }
}
