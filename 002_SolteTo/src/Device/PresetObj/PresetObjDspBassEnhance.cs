/*
 * Holds a preset's on/off bass-enhancement flag and converts it to and from a one-byte device
 * value. Writing produces that byte followed by a CRC-8. Reading is shared by the packet
 * constructor and AttemptToSet, and it reports whether the flag changed.
 */
using SolteTo.Device.Net;
using System;
using System.Collections.Generic;

namespace SolteTo.Device.PresetObj
{
  /// <summary>
  /// An encapsulation of the bass enhancement switch.
  /// </summary>
  [Serializable]
  public class PresetObjDspBassEnhance : BasePresetObject
  {
    #region Constructor and Fields
    // Component related
    public const bool ENABLED_DEFAULT = false;

    // Member variables
    private bool _enabled;

    /// <summary>
    /// Constructor
    /// </summary>
    public PresetObjDspBassEnhance()
    {
      this.Enabled = ENABLED_DEFAULT;
    }

    /// <summary>
    /// Constructor - assigns preset
    /// </summary>
    public PresetObjDspBassEnhance(byte presetId, UInt16 presetObjNum)
      : this()
    {
      this.PresetId = presetId;
      this.PresetObjectNumber = presetObjNum;
    }

    /// <summary>
    /// Constructor - fully assigned
    /// </summary>
    public PresetObjDspBassEnhance(byte presetId, UInt16 presetObjNum, bool e)
    {
      Enabled = e;
      this.PresetId = presetId;
      this.PresetObjectNumber = presetObjNum;
    }

    /// <summary>
    /// This constructor does not chain to the parameterless one. The flag comes from the payload at
    /// the offset returned by ExtractHeaderFromPacket.
    /// </summary>
    public PresetObjDspBassEnhance(NetPacketPobj pkt)
    {
      int OffsetData = this.ExtractHeaderFromPacket(pkt);
      this.ExtractDataFromPacket(pkt.ReceivedData, OffsetData);
    }

    #endregion

    #region Properties
    /// <summary>
    /// Enabled
    /// </summary>
    public bool Enabled
    {
      get { return _enabled; }

      set { _enabled = value; }
    }
    #endregion

    #region Functions
    public override List<byte> GetPresetObjectWriteRawData()
    {
      List<byte> raw = new List<byte>();

      // Convert.ToByte(bool) writes 1 for enabled and 0 for disabled. The CRC-8 that follows
      // covers just that byte, which gives the 2-byte NV length.
      raw.Add(Convert.ToByte(this.Enabled));
      raw.Add(Crc8.GetCrc8Type1FromDataList(raw));

      return raw;
    }
    public override int GetPresetObjectRamStoreByteLength()
    {
      return 1;  // One byte
    }
    public override int GetPresetObjectNvStoreByteLength()
    {
      return GetPresetObjectRamStoreByteLength() + 1;  // 1 [RAM] + 1 [CRC]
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
      // Any non-zero byte decodes as enabled, so 0x02 reads back as true just like 0x01. The field
      // is assigned only when it differs, so the result means a real change.
      if (this.Enabled != TempBool)
      {
        this.Enabled = TempBool;
        hasChanged = true;
      }

      #endregion
      return hasChanged;
    }
    public override bool AttemptToSet(byte[] bs, int startIndex)
    {
      return ExtractDataFromPacket(bs, startIndex);
    }
    /// <summary>
    /// src must be a PresetObjDspBassEnhance; for any other type the as cast gives null and reading
    /// s.Enabled throws. Returns true only when the flag was different.
    /// </summary>
    public override bool AttemptToCopy(BasePresetObject src)
    {
      bool hasChange = false;
      PresetObjDspBassEnhance s = src as PresetObjDspBassEnhance;
      if (s.Enabled != Enabled) { Enabled = s.Enabled; hasChange = true; }
      return hasChange;
    }
    #endregion

    #region Inner Classes
    #endregion
  }
}
