/*
 * Holds a source-selection block for a preset: a volume lookup-table index, mute and bypass flags,
 * and a selected source value from 0 to 3. The write form is the volume index, a flag byte and the
 * source value, followed by a CRC-8 over those three bytes. ExtractDataFromPacket reads the same
 * three bytes back for the packet constructor and AttemptToSet. The static helpers convert between
 * volume indices and decibels on a half-dB grid, where index 0 means minus infinity.
 */
using SolteTo.Device.Net;
using SolteTo.Device.PresetObj;
namespace PotProcessor.Device.PresetObj
{
	using System;
	using System.Collections.Generic;

	using PotProcessor.Device.Net;
	using PotProcessor.Device.Tools;

	[Serializable]
	public class PresetObjDspMutex : BasePresetObject
	{
		// Constants
		private const double VOLUME_MINUSINF = Double.NegativeInfinity;
		private const double VOLUME_MIN = -100.0;
		private const double VOLUME_UNITY = 0.0;
		private const double VOLUME_MAX = 24.0;

		//Volume Index
		public const byte VOLUME_INDEX_MAX = 249; // 249 = 24dB
		public const byte VOLUME_INDEX_MIN = 0; // 0 = -inf, 1 = -100dB
		public const byte VOLUME_INDEX_DEFAULT = 201; // Default set to UNITY
		/// <summary>
		/// 201 is unity because index n maps to (n - 1) / 2 - 100 dB, and (201 - 1) / 2 - 100 = 0.
		/// Each step is 0.5 dB, so 12 steps make 6 dB, which is the spacing of the MINUS/PLUS
		/// constants.
		/// </summary>
		public const byte VOLUME_INDEX_UNITY = 201;
		public const byte VOLUME_INDEX_MINUS6 = 189;
		public const byte VOLUME_INDEX_MINUS12 = 177;
		public const byte VOLUME_INDEX_PLUS6 = 213;
		public const byte VOLUME_INDEX_PLUS12 = 225;

		// Mute Bit
		public const bool MUTED_DEFAULT = false;

		// Bypass Bit
		public const bool BYPASSED_DEFAULT = false;

		// Bitfield Mask
		public const byte ENABLED_MASK = 0;
		/// <summary>
		/// Bit 0 of the flag byte is mute and bit 1 (value 2) is bypass.
		/// </summary>
		public const byte MUTE_MASK = 1;
		public const byte BYPASS_MASK = 2;

		// Source Selection Variable
		public const byte MUTEX_VALUE_MAX = 3;
		public const byte MUTEX_VALUE_MIN = 0;
		public const byte MUTEX_VALUE_DEFAULT = 1;

		// Private Data Variables
		private byte _volumeIndex;
		private bool _muted;
		private bool _bypassed;
		private byte _mutexValue;		

		public PresetObjDspMutex()
		{
			this.VolumeIndex = VOLUME_INDEX_DEFAULT;
			this.Muted = PresetObjDspMutex.MUTED_DEFAULT;
			this.Bypassed = PresetObjDspMutex.BYPASSED_DEFAULT;
			this.MutexValue = PresetObjDspMutex.MUTEX_VALUE_DEFAULT;
		}

		public PresetObjDspMutex(byte presetId, ushort presetObjNum)
			: this()
		{
			this.PresetId = presetId;
			this.PresetObjectNumber = presetObjNum;
		}

		public PresetObjDspMutex(byte presetId, ushort presetObjNum, byte vi, bool m, bool b, byte mu)
		{
			this.VolumeIndex = vi;
			this.Muted = m;
			this.Bypassed = b;
			this.MutexValue = mu;
			this.PresetId = presetId;
			this.PresetObjectNumber = presetObjNum;
		}

		public PresetObjDspMutex(NetPacketPobj pkt)
		{
			int startIndex = this.ExtractHeaderFromPacket(pkt);
			this.ExtractDataFromPacket(pkt.ReceivedData, startIndex);
		}


		public byte VolumeIndex
		{
			get
			{
				return this._volumeIndex;
			}
			set
			{
				// Values above 249 are capped at 249.
				if (value > VOLUME_INDEX_MAX)
				{
					this._volumeIndex = VOLUME_INDEX_MAX;
				}
				else if (value < VOLUME_INDEX_MIN)
				{
					this._volumeIndex = VOLUME_INDEX_MIN;
				}
				else
				{
					this._volumeIndex = value;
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

		public byte MutexValue
		{
			get
			{
				return this._mutexValue;
			}
			set
			{
				// Values above 3 are replaced with 0; for example, 7 becomes 0.
				if (value > MUTEX_VALUE_MAX)
				{
					this._mutexValue = MUTEX_VALUE_MIN;
				}
				else if (value < MUTEX_VALUE_MIN)
				{
					this._mutexValue = MUTEX_VALUE_MIN;
				}
				else
				{
					this._mutexValue = value;
				}
			}
		}

		public override List<byte> GetPresetObjectWriteRawData()
		{
			List<byte> data = new List<byte>();

			data.Add(this.VolumeIndex);	// 249 max, 0 min, default is 201 (unity)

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

			data.Add(this.MutexValue);
			byte crc = Crc8.GetCrc8Type1FromDataList(data);
			data.Add(crc);

			return data;
		}

		public override int GetPresetObjectRamStoreByteLength()
		{
			// Vol Index = 1
			// Flags = 1
			// Mutex Value = 1
			// Total = 3 bytes.
			return 3;
		}

		/// <summary>
		/// Three data bytes plus the CRC byte, 4 in total.
		/// </summary>
		public override int GetPresetObjectNvStoreByteLength()
		{
			return this.GetPresetObjectRamStoreByteLength() + 1;
		}

		/// <summary>
		/// Reads three bytes from startIndex: volume index, flags, then source value. Each field is
		/// compared against the raw byte and assigned through its setter, so the usual capping
		/// applies.
		/// </summary>
		private bool ExtractDataFromPacket(byte[] bs, int startIndex)
		{
			byte InVolumeByte = bs[startIndex];
			byte InFlagByte = bs[startIndex + 1];
			byte InMutexByte = bs[startIndex + 2];
			bool bval;
			bool hasChanged = false;

			if (this.VolumeIndex != InVolumeByte)
			{
				this.VolumeIndex = InVolumeByte;
				hasChanged = true;
			}

			// Do Mute Flag
			bval = Convert.ToBoolean(InFlagByte & MUTE_MASK);
			if (this.Muted != bval)
			{
				this.Muted = bval;
				hasChanged = true;
			}

			// Do Bypass Flag
			bval = Convert.ToBoolean(InFlagByte & BYPASS_MASK);
			if (this.Bypassed != bval)
			{
				this.Bypassed = bval;
				hasChanged = true;
			}

			if (this.MutexValue != InMutexByte)
			{
				this.MutexValue = InMutexByte;
				hasChanged = true;
			}
			return hasChanged;
		}

		public override bool AttemptToSet(byte[] bs, int startIndex)
		{
			return this.ExtractDataFromPacket(bs, startIndex);
		}

		/// <summary>
		/// Index 0 is minus infinity, and 249 or above is +24 dB. Otherwise dB = (index - 1) / 2 -
		/// 100, so 189 gives -6 dB and 1 gives -100 dB.
		/// </summary>
		public static double ConvertLutIndexToDouble(byte lutIndex)
		{
			if (lutIndex == 0)
			{
				return Double.NegativeInfinity;	// -inf
			} 
			else if (lutIndex >= 249)
			{
				return VOLUME_MAX;	// +24
			}
			else
			{
				double dval = (double)(lutIndex - 1);
				dval = dval / 2.0;
				dval += VOLUME_MIN;

				return dval;
			}
		}

		/// <summary>
		/// The inverse of ConvertLutIndexToDouble. Below -100 dB gives 0 (minus infinity), above 24
		/// dB gives 249, and anything else gives (dB + 100) * 2 + 1. For example, -6 dB gives 94 *
		/// 2 = 188, plus 1 = 189.
		/// </summary>
		public static byte ConvertDoubleToLutIndex(double value)
		{
			if (value < VOLUME_MIN)
			{
				return 0;
			}
			else if (value > VOLUME_MAX)
			{
				return 249;
			}
			else
			{
				double dval = value - VOLUME_MIN;
				dval *= 2;
				// Convert.ToByte rounds to the nearest integer, with halves going to the even
				// neighbour. So -99.75 dB (0.5) becomes 0, which is then incremented to index 1.
				byte bval = Convert.ToByte(dval);
				bval++;
				return bval;
			}
		}

		/// <summary>
		/// src must be a PresetObjDspMutex; other types leave SrcPresMixer null, and the first
		/// property access throws.
		/// </summary>
		public override bool AttemptToCopy(BasePresetObject src)
		{
			bool hasChanged = false;
			PresetObjDspMutex SrcPresMixer = src as PresetObjDspMutex;
			if (SrcPresMixer.Bypassed != this.Bypassed)
			{
				this.Bypassed = SrcPresMixer.Bypassed;
				hasChanged = true;
			}
			if (SrcPresMixer.VolumeIndex != this.VolumeIndex)
			{
				this.VolumeIndex = SrcPresMixer.VolumeIndex;
				hasChanged = true;
			}
			if (SrcPresMixer.Muted != this.Muted)
			{
				this.Muted = SrcPresMixer.Muted;
				hasChanged = true;
			}
			if (SrcPresMixer.MutexValue != this.MutexValue)
			{
				this.MutexValue = SrcPresMixer.MutexValue;
				hasChanged = true;
			}
			return hasChanged;
		}
	}
}
