/*
 * Represents a volume preset object held as a byte index into a volume table, plus mute and bypass
 * flags. Index 0 means minus infinity. Indices from 1 step by 0.5 dB upward from −100 dB, and 249
 * or above means +24 dB; the static converters map between index and dB. The object is written as
 * index, flag mask and CRC-8 byte. Set reads it back from two raw bytes and reports whether any
 * field changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SolteTo.Device;
using SolteTo.Device.PresetObj;
using SolteTo.Device.Net;
using SolteTo.Device.Ctrl;
using AlriVex;
using AlriVex.PropertyUtil.DomainModel;



namespace SolteTo.Device.PresetObj
{
    [global::System.Serializable]
    public class PresetObjDspVolumeLut : BasePresetObject
    {

        private const double VOLUME_MINUSINF = double.NegativeInfinity;
        private const double VOLUME_MIN = -100;
        private const double VOLUME_UNITY = 0d;
        private const double VOLUME_MAX = 24d;

        /// <summary>
        /// Index constants follow dB = (index − 1)/2 − 100: 201 → 0 dB, 189 → −6 dB, 177 → −12 dB,
        /// 213 → +6 dB and 225 → +12 dB.
        /// </summary>
        public const byte VOLUME_INDEX_MAX = 249;
        public const byte VOLUME_INDEX_MIN = 0;
        public const byte VOLUME_INDEX_DEFAULT = 201;
				public const byte VOLUME_INDEX_UNITY = 201;
        public const byte VOLUME_INDEX_MINUS6 = 189;
        public const byte VOLUME_INDEX_MINUS12 = 177;
        public const byte VOLUME_INDEX_PLUS6 = 213;
        public const byte VOLUME_INDEX_PLUS12 = 225;
        public const bool MUTED_DEFAULT = false;
        public const bool BYPASSED_DEFAULT = false;
        /// <summary>
        /// In the mask, bit 0 is mute and bit 1 is bypass; with neither set the mask byte is 0.
        /// </summary>
        public const byte ENABLED_MASK = 0x0;
        public const byte MUTE_MASK = 0x1;
        public const byte BYPASS_MASK = 0x2;

        private byte _volumeIndex;        
				private bool _muted;
        private bool _bypassed;

				public PresetObjDspVolumeLut()
				{
					VolumeIndex = VOLUME_INDEX_UNITY;
					Muted = MUTED_DEFAULT;
					Bypassed = BYPASSED_DEFAULT;
				}


				public PresetObjDspVolumeLut(byte presetId, ushort presetObjNum)
					: this()
				{
          PresetId = presetId;
					PresetObjectNumber = presetObjNum;
				}


				/// <summary>
				/// Unlike the two-argument constructor, this one sets every field directly instead
				/// of starting from the defaults; vi is still clamped by the VolumeIndex setter.
				/// </summary>
				public PresetObjDspVolumeLut(byte presetId, ushort presetObjNum, byte vi, bool m, bool b)
				{
					VolumeIndex = vi;
					Muted = m;
					Bypassed = b;
          
          PresetId = presetId;
					PresetObjectNumber = presetObjNum;
				}


				/// <summary>
				/// ExtractHeaderFromPacket returns the offset at which Set reads the index byte and
				/// then the mask byte.
				/// </summary>
				public PresetObjDspVolumeLut(NetPacketPobj pkt)
				{
					int offset = ExtractHeaderFromPacket(pkt);

					Set(pkt.ReceivedData, offset);
				}
              

	    public byte VolumeIndex
	    {
	    	get { return _volumeIndex; }
	    	set {
		            // Values above 249 are stored as 249, so the index never goes past the +24 dB
		            // entry.
		            if (value > VOLUME_INDEX_MAX)
		            {
		                _volumeIndex = VOLUME_INDEX_MAX;
		            }
		            else if (value < VOLUME_INDEX_MIN)
		            {
		                _volumeIndex = VOLUME_INDEX_MIN;
		            }
		            else
		            {
		                _volumeIndex = value;
		            }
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

          
    /// <summary>
    /// Produces three bytes: the index, the mask, and then Crc8.GetCrc8Type1FromDataList computed
    /// over those two. This matches the NV length of 3. Example: index 201, muted, not bypassed
    /// gives 201, 0x01, then the CRC.
    /// </summary>
    public override List<byte> GetPresetObjectWriteRawData()
    {

        byte _mask;
          List<byte> _data = new List<byte>();

        _data.Add(VolumeIndex);
        
        _mask = 0x00;
        if (Muted) 
        {
          _mask |= MUTE_MASK;
        }
        if (Bypassed)
        {
          _mask |= BYPASS_MASK;
        }

       _data.Add(_mask);
        
        // calculate and add crc
				_data.Add(Crc8.GetCrc8Type1FromDataList(_data));

        return _data;
    }

    /// <summary>The length of the PresetObject in the Ram.</summary>
    public override int GetPresetObjectRamStoreByteLength()
    {
        return 2;
    }


    /// <summary>The length of the PresetObject in the Nv. Is usually the Ram equivalent plus one for an added checksum</summary>
    public override int GetPresetObjectNvStoreByteLength()
    {
        return GetPresetObjectRamStoreByteLength() + 1;
    }

     /// <summary>
     /// Reads rawdata[startIndex] as the index and rawdata[startIndex + 1] as the mask, and ignores
     /// other mask bits. An incoming index above 249 is stored as 249, but because the comparison
     /// uses the raw byte it still sets the flag each time. It throws IndexOutOfRangeException when
     /// fewer than two bytes follow startIndex.
     /// </summary>
     private bool Set(byte[] rawdata, int startIndex)
     {
	    bool flag;
        bool _innerMuted;
        bool _innerBypassed;
        
				byte _innerVolumeIndex = rawdata[startIndex];
                byte _mask = rawdata[startIndex + 1];

        // default is that nothing changed
        // unless at least one of the provided parameters is different from what we currently have,
        // this stays false  
        flag = false;

		    if (VolumeIndex != _innerVolumeIndex)
		    {
		        VolumeIndex = _innerVolumeIndex;
		        flag = true;
		    }

        _innerMuted = Convert.ToBoolean(_mask & MUTE_MASK);
        if (Muted != _innerMuted)
        { Muted = _innerMuted; flag = true; }


        _innerBypassed = Convert.ToBoolean(_mask & BYPASS_MASK);
        if (Bypassed != _innerBypassed)
        { Bypassed = _innerBypassed; flag = true; }

		    return flag;
     }



    public override bool AttemptToSet(byte[] bs, int startIndex)
    {
        return Set(bs, startIndex);
    }

    // raw byte value -> double value
    public static double ConvertLutIndexToDouble(byte lutIndex)
    {
        if (lutIndex == VOLUME_INDEX_MIN)
        {
            return VOLUME_MINUSINF;
        }
        else if (lutIndex >= VOLUME_INDEX_MAX)
        {
            return VOLUME_MAX;
        }
        else
        {
            // Example: index 201 gives 200/2 − 100 = 0 dB, and index 1 gives −100 dB.
            double volume = lutIndex - 1;
            volume = volume / 2;
            volume += VOLUME_MIN;
            return volume;
        }

    }

    // double value -> raw byte value
    public static byte ConvertDoubleToLutIndex(double value)
    {
        byte index;

        if (value < VOLUME_MIN)
        {
            return VOLUME_INDEX_MIN;
        }
        else if (value > VOLUME_MAX)
        {
            return VOLUME_INDEX_MAX;
        }
        else
        {
            // Example: −6 dB gives 94·2 = 188, then 189. Convert.ToByte rounds to the nearest
            // whole number, so inputs between 0.5 dB steps snap to a step; 24 dB gives 248 + 1 =
            // 249.
            value = value - VOLUME_MIN;
            value = value * 2;
            index = Convert.ToByte(value);
            index = (byte)(index + 1);
            return index;
        }

    }


    public override bool AttemptToCopy(BasePresetObject src)
    {
        bool retVal = false;

        // src must be a PresetObjDspVolumeLut; for any other type "as" gives null and the first
        // property read throws NullReferenceException. Returns true when at least one field
        // differed and was copied.
        PresetObjDspVolumeLut srcD = src as PresetObjDspVolumeLut;

        if (srcD.Bypassed != Bypassed)
        {
          Bypassed = srcD.Bypassed;
          retVal = true;
        }

        if (srcD.VolumeIndex != VolumeIndex)
        {
          VolumeIndex = srcD.VolumeIndex;
          retVal = true;
        }
        
        if (srcD.Muted != Muted)
        {
          Muted = srcD.Muted;
          retVal = true;
        }

        return retVal;
    }
    }
}
