/*
 * Holds a volume stage for a preset: a level in dB clamped to -100..+24, plus mute and bypass
 * flags. The write form is the level as a 4-byte fixed-point value from
 * FixedPointConversion.DecibelsToFixed, then a flag byte (mute in bit 0, bypass in bit 1), then a
 * CRC-8. ExtractDataFromPacket decodes the same 5 bytes for the packet constructor and
 * AttemptToSet, rounding the level to two decimals before comparing. It then reports whether any
 * field changed.
 */
namespace PotProcessor.Device.PresetObj
{
	using System;
	using System.Collections.Generic;

	using PotProcessor.Device.Net;
	using PotProcessor.Device.Tools;

	[Serializable]
	public class PresetObjDspVolume : BasePresetObject
	{
		// Trim Constants
		public const double TRIM_MAX = 12.0;
		public const double TRIM_MIN = -48.0;
		public const double TRIM_DEFAULT = 0;

		// Volume Constants
		public const double VOLUME_MAX = 24.0;
		public const double VOLUME_MIN = -100.0;
		public const double VOLUME_DEFAULT = 0.0;

		// Mute/Bypass Flags
		public const bool MUTED_DEFAULT = false;
		public const bool BYPASSED_DEFAULT = false;

		// Bitfield Mask
		private const byte MUTE_MASK = 1;
		private const byte BYPASS_MASK = 2;

		// Private Data Variables
		private double _volume;
		private bool _muted;
		private bool _bypassed;

		public PresetObjDspVolume()
		{
			this.Volume = VOLUME_DEFAULT;
			this.Muted = PresetObjDspVolume.MUTED_DEFAULT;
			this.Bypassed = PresetObjDspVolume.BYPASSED_DEFAULT;
		}

		public PresetObjDspVolume(byte presetId, ushort presetObjNum)
			: this()
		{
			this.PresetId = presetId;
			this.PresetObjectNumber = presetObjNum;
		}

		public PresetObjDspVolume(byte presetId, ushort presetObjNum, double v, bool m, bool b)
		{
			this.Volume = v;
			this.Muted = m;
			this.Bypassed = b;
			this.PresetId = presetId;
			this.PresetObjectNumber = presetObjNum;
		}

		public PresetObjDspVolume(NetPacketPobj pkt)
		{
			int startIndex = this.ExtractHeaderFromPacket(pkt);
			this.ExtractDataFromPacket(pkt.ReceivedData, startIndex);
		}

		public double Volume
		{
			get
			{
				return this._volume;
			}
			set
			{
				// Clamps to -100..+24 dB; for example, 30 becomes 24 and -120 becomes -100.
				if (value > VOLUME_MAX)
				{
					this._volume = VOLUME_MAX;
				}
				else if (value < VOLUME_MIN)
				{
					this._volume = VOLUME_MIN;
				}
				else
				{
					this._volume = value;
				}
			}
		}

		public bool Muted
		{
			get
			{
				return this._muted;
			}
			set
			{
				this._muted = value;
			}
		}

		public bool Bypassed
		{
			get
			{
				return this._bypassed;
			}
			set
			{
				this._bypassed = value;
			}
		}

		public override List<byte> GetPresetObjectWriteRawData()
		{
			List<byte> data = new List<byte>();

			// 4 bytes
			UInt32 tempUint32 = FixedPointConversion.DecibelsToFixed(this.Volume);
			// The fixed-point level takes the first 4 bytes, ahead of the flag byte.
			data.AddRange(NetDataStream.ConvertUInt32ToBytes(tempUint32));

			// Build the bitfield.
			byte tempByte = 0;
			if (this.Muted)
			{
				tempByte |= MUTE_MASK;
			}
			if (this.Bypassed)
			{
				tempByte |= BYPASS_MASK;
			}
			data.Add(tempByte);

			byte crc = Crc8.GetCrc8Type1FromDataList(data);
			data.Add(crc);

			return data;
		}

		public override int GetPresetObjectRamStoreByteLength()
		{
			// Volume and Flags = 5 bytes
			return 5;
		}

		/// <summary>
		/// Five data bytes plus the CRC byte, 6 in total.
		/// </summary>
		public override int GetPresetObjectNvStoreByteLength()
		{
			return this.GetPresetObjectRamStoreByteLength() + 1;
		}

		private bool ExtractDataFromPacket(byte[] bs, int startIndex)
		{
			// Reads 5 bytes from startIndex: 4 for the fixed-point level, then the flag byte.
			UInt32 InVolFix = NetDataStream.ConvertBytesToUInt32(bs, startIndex);
			byte InFlagByte = bs[startIndex+4];

			// If precision is not set to 2, then we'll undo everything any preset might fix for us,
			// making us think there's been a change to every preset.
			double dval = Math.Round( FixedPointConversion.FixedToDecibels(InVolFix), 2);
			bool bval;

			bool hasChanged = false;
			if (this.Volume != dval)
			{
				this.Volume = dval;
				hasChanged = true;
			}

			// Mute is bit 0 and bypass is bit 1; other bits of the flag byte are ignored.
			bval = Convert.ToBoolean(InFlagByte & MUTE_MASK);
			if (this.Muted != bval)
			{
				this.Muted = bval;
				hasChanged = true;
			}

			bval = Convert.ToBoolean(InFlagByte & BYPASS_MASK);
			if (this.Bypassed != bval)
			{
				this.Bypassed = bval;
				hasChanged = true;
			}
			

			return hasChanged;
		}

		public override bool AttemptToSet(byte[] bs, int startIndex)
		{
			return this.ExtractDataFromPacket(bs, startIndex);
		}

		/// <summary>
		/// src must be a PresetObjDspVolume; other types make the as cast yield null, and the first
		/// property access throws. Volume goes through the setter, so it is clamped again.
		/// </summary>
		public override bool AttemptToCopy(BasePresetObject src)
		{
			bool hasChanged = false;
			PresetObjDspVolume SrcPresVol = src as PresetObjDspVolume;
			if (SrcPresVol.Bypassed != this.Bypassed)
			{
				this.Bypassed = SrcPresVol.Bypassed;
				hasChanged = true;
			}
			if (SrcPresVol.Volume != this.Volume)
			{
				this.Volume = SrcPresVol.Volume;
				hasChanged = true;
			}
			if (SrcPresVol.Muted != this.Muted)
			{
				this.Muted = SrcPresVol.Muted;
				hasChanged = true;
			}
	
			return hasChanged;
		}
	}
}
