/*
 * Holds a single preset flag as a one-byte device value, written with a trailing CRC-8 and read
 * back with change detection. The packet constructor and AttemptToSet share ExtractDataFromPacket,
 * which returns whether Flag changed. AttemptToCopy does the same when taking the flag from
 * another instance.
 */
using SolteTo.Device.Net;
using System;
using System.Collections.Generic;

namespace SolteTo.Device.PresetObj
{
  /// <summary>
  /// An encapsulation of a boolean flag.
  /// </summary>
  [Serializable]
  public class PresetObjDspBoolean : BasePresetObject
  {
    #region Constructor and Fields
    // Component related
    public const bool BOOLEAN_DEFAULT = false;

    private bool _flag;
    /// <summary>
    /// Constructor
    /// </summary>
    public PresetObjDspBoolean()
    {
      this.Flag = BOOLEAN_DEFAULT;
    }
    /// <summary>
    /// Constructor - assigns preset
    /// </summary>
    public PresetObjDspBoolean(byte presetId, UInt16 presetObjNum)
      : this()
    {
      this.PresetId = presetId;
      this.PresetObjectNumber = presetObjNum;
    }

    /// <summary>
    /// Constructor - fully assigned
    /// </summary>
    public PresetObjDspBoolean(byte presetId, UInt16 presetObjNum, bool f)
    {
      this.Flag = f;
      this.PresetId = presetId;
      this.PresetObjectNumber = presetObjNum;
    }

    public PresetObjDspBoolean(NetPacketPobj pkt)
    {
      // This constructor does not chain to the parameterless one; Flag is taken from the payload
      // at the offset returned by ExtractHeaderFromPacket.
      int OffsetData = this.ExtractHeaderFromPacket(pkt);
      this.ExtractDataFromPacket(pkt.ReceivedData, OffsetData);
    }

    #endregion

    #region Properties
    /// <summary>
    /// Flag
    /// </summary>
    public bool Flag
    {
      get { return _flag; }

      set
      {
        _flag = value;
      }
    }

    #endregion

    #region Functions
    public override List<byte> GetPresetObjectWriteRawData()
    {
      List<byte> raw = new List<byte>();

      // Flag is sent as 1 or 0, followed by a CRC-8 over that one byte, for 2 bytes in total.
      raw.Add(Convert.ToByte(Flag));
      raw.Add(Crc8.GetCrc8Type1FromDataList(raw));

      return raw;
    }
    public override int GetPresetObjectRamStoreByteLength()
    {
      return 1;  // One byte
    }
    public override int GetPresetObjectNvStoreByteLength()
    {
      // 1 byte of RAM data plus 1 CRC byte.
      return GetPresetObjectRamStoreByteLength() + 1;
    }
    private bool ExtractDataFromPacket(byte[] bs, int startIndex)
    {
      // 1 Bytes 0
      #region Unpack the data
      #endregion
      #region Verify individual components
      bool hasChanged = false;
      bool TempBool;

      // Flag
      TempBool = Convert.ToBoolean(bs[startIndex]);
      // Convert.ToBoolean treats every non-zero byte as true. Flag is assigned only when it
      // differs, so the return value means a real change.
      if (this.Flag != TempBool)
      {
        this.Flag = TempBool;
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
      // src must be a PresetObjDspBoolean; otherwise s is null and reading s.Flag throws.
      PresetObjDspBoolean s = src as PresetObjDspBoolean;
      if (s.Flag != Flag) { Flag = s.Flag; hasChange = true; }
      return hasChange;
    }
    #endregion

    #region Inner Classes
    #endregion
  }
}
