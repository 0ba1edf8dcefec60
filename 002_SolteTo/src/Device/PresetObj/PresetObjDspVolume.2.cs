/*
 * Holds one preset's volume, mute and bypass state, with volume clamped to -100..+24 dB by its
 * setter. GetPresetObjectWriteRawData sends the volume as a 32-bit fixed-point gain, then a status
 * byte carrying mute and bypass bits, then a CRC. SetParametersFromRawData reverses that layout
 * and reports whether any field changed.
 */
using System;
using System.Collections.Generic;
using SolteTo.Device.Net;

namespace SolteTo.Device.PresetObj
{
  [Serializable]
  public class PresetObjDspVolume : BasePresetObject
  {
    // Public constants.
    public const double TRIM_MAX = 12.0;
    public const double TRIM_MIN = -48.0;
    public const double TRIM_DEFAULT = 0.0;

    public const double VOLUME_MAX = 24.0;
    public const double VOLUME_MIN = -100.0;
    public const double VOLUME_DEFAULT = 0.0;

    public const bool MUTED_DEFAULT = false;
    public const bool BYPASSED_DEFAULT = false;

    // Masks.
    private const byte MUTE_MASK = 0b0000_0001;
    /// <summary>
    /// Mute is bit 0 and bypass is bit 1 of the status byte, so both set gives 0x03.
    /// </summary>
    private const byte BYPASS_MASK = 0b0000_0010;

    // Private members.
    private double _volume;

    private bool _muted;
    private bool _bypassed;

    public PresetObjDspVolume() : base()
    {
      this.Volume = VOLUME_DEFAULT;
      this.Muted = MUTED_DEFAULT;
      this.Bypassed = BYPASSED_DEFAULT;
    }

    public PresetObjDspVolume(byte presetId, ushort presetObjNum) : this()
    {
      this.PresetId = presetId;
      this.PresetObjectNumber = presetObjNum;
    }

    /// <summary>
    /// Does not chain to this(); it sets all three fields, with the volume clamped.
    /// </summary>
    public PresetObjDspVolume(byte presetId, ushort presetObjNum, double v, bool m, bool b)
    {
      this.Volume = v;
      this.Muted = m;
      this.Bypassed = b;

      this.PresetId = presetId;
      this.PresetObjectNumber = presetObjNum;
    }

    /// <summary>
    /// The decode's change flag is ignored; the object takes the decoded values.
    /// </summary>
    public PresetObjDspVolume(NetPacketPobj pkt) : base()
    {
      // Extract the header into the base class.
      int index = this.ExtractHeaderFromPacket(pkt);

      // Set the parameters.
      this.SetParametersFromRawData(pkt.ReceivedData, index);
    }

    //==================================================================================
    // Volume Parameters properties.
    //==================================================================================
    public double Volume
    {
      get { return _volume; }
      set {
        // Out-of-range values are pinned to the limit, so -120 dB is stored as -100 dB.
        if (value > VOLUME_MAX)
          _volume = VOLUME_MAX;

        else if (value < VOLUME_MIN)
          _volume = VOLUME_MIN;

        else
          _volume = value;
      }
    }

    public bool Muted
    {
      get { return _muted; }
      set { _muted = value; }
    }

    public bool Bypassed
    {
      get { return _bypassed; }
      set { _bypassed = value; }
    }

    //==================================================================================
    // abstract base class member implementations.
    //==================================================================================
    public override List<byte> GetPresetObjectWriteRawData()
    {
      // Six bytes in all: 4 of big-endian fixed-point gain, 1 status byte, 1 CRC.
      List<byte> data = new List<byte>();

      // Set the i32 values.
      UInt32 vol1 = FixedPointConverter.GainDbToFixed(this.Volume);

      data.AddRange(ByteCodec.GetBigEndianBytes_uInt32(vol1));

      // Set the mute status.
      byte status = 0x0;

      if (this.Muted == true)
        status |= MUTE_MASK;

      if (this.Bypassed == true)
        status |= BYPASS_MASK;

      data.Add(status);

      // Write the crc.
      data.Add(Crc8.GetCrc8Type1FromDataList(data));

      return data;
    }

    /// <summary>
    /// Counts the gain word and the status byte; the NV length adds the CRC.
    /// </summary>
    public override Int32 GetPresetObjectRamStoreByteLength()
    {
      return 5;
    }

    public override Int32 GetPresetObjectNvStoreByteLength()
    {
      return this.GetPresetObjectRamStoreByteLength() + 1;
    }

    private bool SetParametersFromRawData(byte[] pkt, int index)
    {
      bool retVal = false;

      // Cache the byte getting.
      UInt32 u32;
      byte u8;
      double dValue;
      bool bVal;

      // Volume.
      u32 = ((UInt32)pkt[index] << 24) | ((UInt32)pkt[index + 1] << 16) | ((UInt32)pkt[index + 2] << 8) | pkt[index + 3];

      // Rounded to two decimals so fixed-point conversion error does not show up as a change on
      // every decode.
      dValue = Math.Round(FixedPointConverter.FixedToGainDb(u32), 2);

      // Check for changes.
      if (this.Volume != dValue)
      {
        retVal = true;
        this.Volume = dValue;
      }

      // The status byte follows directly after the 4 volume bytes.
      u8 = pkt[index + 4];

      // Mute.
      bVal = Convert.ToBoolean(u8 & MUTE_MASK);

      if (this.Muted != bVal)
      {
        retVal = true;
        this.Muted = bVal;
      }

      // Bypass.
      bVal = Convert.ToBoolean(u8 & BYPASS_MASK);

      if (this.Bypassed != bVal)
      {
        retVal = true;
        this.Bypassed = bVal;
      }

      return retVal;
    }

    public override bool AttemptToSet(byte[] data, int startIndex)
    {
      return this.SetParametersFromRawData(data, startIndex);
    }

    /// <summary>
    /// Copies bypass, volume and mute where they differ and returns true if any changed; src is
    /// expected to be a PresetObjDspVolume.
    /// </summary>
    public override bool AttemptToCopy(BasePresetObject src)
    {
      bool retVal = false;

      // Firstly cast the parameter into a DspVolume.
      PresetObjDspVolume srcObj = src as PresetObjDspVolume;

      // Bypass.
      if (srcObj.Bypassed != this.Bypassed)
      {
        this.Bypassed = srcObj.Bypassed;
        retVal = true;
      }

      // Volume.
      if (srcObj.Volume != this.Volume)
      {
        this.Volume = srcObj.Volume;
        retVal = true;
      }

      // Mute.
      if (srcObj.Muted != this.Muted)
      {
        this.Muted = srcObj.Muted;
        retVal = true;
      }

      return retVal;
    }
  }
}
