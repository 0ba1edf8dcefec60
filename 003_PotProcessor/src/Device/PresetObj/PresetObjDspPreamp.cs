/*
 * Holds an input preamp setting for a preset: pad and phantom flags plus an integer gain. The
 * write form packs the two flags into one byte (pad in bit 0, phantom in bit 1), adds the gain as
 * one byte, and ends with a CRC-8. ExtractDataFromPacket reads the same two bytes back for the
 * packet constructor and AttemptToSet. Both that path and AttemptToCopy assign only differing
 * fields and report whether any changed.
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
	public class PresetObjDspPreamp : BasePresetObject
	{
		// Pad Flag
		public const bool PAD_DEFAULT = false;

		// Phantom Flag
		public const bool PHANTOM_DEFAULT = false;

		// Gain Constants
		public const int GAIN_MAX = 51;
		public const int GAIN_MIN = 0;
		public const int GAIN_DEFAULT = 0;

		// Private Data Variables
		private bool _pad;
		private bool _phantom;
		private int _gain;

		public PresetObjDspPreamp()
		{
			this.Pad = PAD_DEFAULT;
			this.Phantom = PHANTOM_DEFAULT;
			this.Gain = GAIN_DEFAULT;
		}

		public PresetObjDspPreamp(byte presetId, ushort presetObjNum)
			: this()
		{
			this.PresetId = presetId;
			this.PresetObjectNumber = presetObjNum;
		}

		public PresetObjDspPreamp(byte presetId, ushort presetObjNum, bool pad, bool ph, int g)
		{
			this.Pad = pad;
			this.Phantom = ph;
			this.Gain = g;
			this.PresetId = presetId;
			this.PresetObjectNumber = presetObjNum;
		}


		public PresetObjDspPreamp(NetPacketPobj pkt)
		{
			int startIndex = this.ExtractHeaderFromPacket(pkt);
			this.ExtractDataFromPacket(pkt.ReceivedData, startIndex);
		}


		public bool Pad
		{
			get
			{
				return this._pad;
			}
			set
			{
				this._pad = value;
			}
		}

		public bool Phantom
		{
			get
			{
				return this._phantom;
			}
			set
			{
				this._phantom = value;
			}
		}

		/// <summary>
		/// The setter stores any int as given; GAIN_MIN and GAIN_MAX are not applied here.
		/// </summary>
		public int Gain
		{
            get
            {
                return this._gain;
            }
            set
            {
                this._gain = value;
            }
		}

		public override List<byte> GetPresetObjectWriteRawData()
		{
			List<byte> data = new List<byte>();

			// Build the bitfield.
			byte tempByte = 0;
			if (this.Pad)
			{
				tempByte |= 1;
			}
			if (this.Phantom)
			{
				tempByte |= 2;
			}
			data.Add(tempByte);

			// The cast keeps only the low 8 bits of Gain, so values from GAIN_MIN to GAIN_MAX
			// (0..51) go out unchanged.
			data.Add((byte)this.Gain);

			byte crc = Crc8.GetCrc8Type1FromDataList(data);
			data.Add(crc);

			return data;
		}

		public override int GetPresetObjectRamStoreByteLength()
		{
			// Pad/Phantom flags: 1 byte
			// Gain: 1 byte
			// Total: 2 bytes
			return 2;
		}

		/// <summary>
		/// Two data bytes plus the CRC byte, 3 in total.
		/// </summary>
		public override int GetPresetObjectNvStoreByteLength()
		{
			return this.GetPresetObjectRamStoreByteLength() + 1;
		}

		private bool ExtractDataFromPacket(byte[] bs, int startIndex)
		{
			bool bval;
            byte bGain;
			bool hasChanged = false;

			// Bit 0 of the first byte is pad and bit 1 is phantom; any other bits are ignored.
			bval = Convert.ToBoolean(bs[startIndex] & 1);
			if (this.Pad != bval)
			{
				this.Pad = bval;
				hasChanged = true;
			}

			bval = Convert.ToBoolean(bs[startIndex] & 2);
			if (this.Phantom != bval)
			{
				this.Phantom = bval;
				hasChanged = true;
			}

            // The gain byte is widened to int, so it reads back as 0..255.
            bGain = bs[startIndex + 1];
            if (bGain != this.Gain)
            {
                this.Gain = bGain;
                hasChanged = true;
            }
			return hasChanged;
		}

		public override bool AttemptToSet(byte[] bs, int startIndex)
		{
			return this.ExtractDataFromPacket(bs, startIndex);
		}

		/// <summary>
		/// src must be a PresetObjDspPreamp; any other type makes the as cast yield null, and the
		/// property access then throws.
		/// </summary>
		public override bool AttemptToCopy(BasePresetObject src)
		{
			bool hasChanged = false;
			PresetObjDspPreamp SrcPresPreamp = src as PresetObjDspPreamp;
			if (SrcPresPreamp.Pad != this.Pad)
			{
				this.Pad = SrcPresPreamp.Pad;
				hasChanged = true;
			}
			if (SrcPresPreamp.Phantom != this.Phantom)
			{
				this.Phantom = SrcPresPreamp.Phantom;
				hasChanged = true;
			}
			if (SrcPresPreamp.Gain != this.Gain)
			{
				this.Gain = SrcPresPreamp.Gain;
				hasChanged = true;
			}
			return hasChanged;
		}
	}
}
