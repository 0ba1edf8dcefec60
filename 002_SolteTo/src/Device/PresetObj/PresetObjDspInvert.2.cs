/*
 * Holds one preset's polarity-invert flag and converts it to and from a one-byte raw form with a
 * trailing CRC. Decoding reports whether the flag changed.
 */
using System;
using System.Collections.Generic;
using SolteTo.Device.Net;

namespace SolteTo.Device.PresetObj
{
  [Serializable]
  public class PresetObjDspInvert : BasePresetObject
  {
    public const bool INVERT_DEFAULT = false;

    private bool _invert;

    public PresetObjDspInvert() : base()
    {
      this.Invert = INVERT_DEFAULT;
    }

    public PresetObjDspInvert(byte presetId, ushort presetObjNum) : this()
    {
      this.PresetId = presetId;
      this.PresetObjectNumber = presetObjNum;
    }

    /// <summary>
    /// Does not chain to this() but sets the only field directly.
    /// </summary>
    public PresetObjDspInvert(byte presetId, ushort presetObjNum, bool i)
    {
      this.Invert = i;
      this.PresetId = presetId;
      this.PresetObjectNumber = presetObjNum;
    }

    public PresetObjDspInvert(NetPacketPobj pkt) : base()
    {
      // Extract the header into the base class.
      int index = this.ExtractHeaderFromPacket(pkt);

      // Set the parameters.
      this.SetParametersFromRawData(pkt.ReceivedData, index);
    }

    //==================================================================================
    // DSP Invert properties.
    //==================================================================================
    public bool Invert
    {
      get { return _invert; }
      set { _invert = value; }
    }

    //==================================================================================
    // abstract base class member implementations.
    //==================================================================================
    public override List<byte> GetPresetObjectWriteRawData()
    {
      // Two bytes in all: the flag as 0 or 1, then a CRC8 over it.
      List<byte> data = new List<byte>();

      // Set the boolean.
      data.Add(Convert.ToByte(this.Invert));

      // Write the crc.
      data.Add(Crc8.GetCrc8Type1FromDataList(data));

      return data;
    }

    public override Int32 GetPresetObjectRamStoreByteLength()
    {
      // One parameter byte; the NV length adds the CRC byte.
      return 1;
    }

    public override Int32 GetPresetObjectNvStoreByteLength()
    {
      return this.GetPresetObjectRamStoreByteLength() + 1;
    }
    #region Set from byte array.
    private bool SetParametersFromRawData(byte[] pkt, int index)
    {
      bool retVal = false;

      // Cache the byte getting.
      bool bVal;

      // Any nonzero byte decodes as inverted.
      bVal = Convert.ToBoolean(pkt[index]);
      if (this.Invert != bVal)
      {
        retVal = true;
        this.Invert = bVal;
      }

      return retVal;
    }
    #endregion Set from byte array.

    public override bool AttemptToSet(byte[] data, int startIndex)
    {
      return this.SetParametersFromRawData(data, startIndex);
    }

    /// <summary>
    /// Returns true only if the flag differed and was copied; src is expected to be a
    /// PresetObjDspInvert.
    /// </summary>
    public override bool AttemptToCopy(BasePresetObject src)
    {
      bool retVal = false;

      // Firstly cast the parameter into a DspInvert.
      PresetObjDspInvert srcObj = src as PresetObjDspInvert;

      if (srcObj.Invert != this.Invert)
      {
        this.Invert = srcObj.Invert;
        retVal = true;
      }

      return retVal;
    }
  }
}
