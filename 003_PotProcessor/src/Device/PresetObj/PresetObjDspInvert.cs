/*
 * Holds a single on/off polarity inversion setting for a preset and converts it to and from the
 * device byte format. The write form is one byte, 1 or 0, followed by a CRC-8 of that byte.
 * Reading takes that one byte back, and AttemptToSet and AttemptToCopy both report whether the
 * value changed.
 */
namespace PotProcessor.Device.PresetObj
{
	using System;
	using System.Collections.Generic;

	using PotProcessor.Device.Net;
	using PotProcessor.Device.Tools;

	[Serializable]
	public class PresetObjDspInvert : BasePresetObject
	{
		public const bool INVERT_DEFAULT = false;

		private bool _invert;

		public PresetObjDspInvert()
		{
			this.Invert = PresetObjDspInvert.INVERT_DEFAULT;
		}

		public PresetObjDspInvert(byte presetId, ushort presetObjNum)
			: this()
		{
			this.PresetId = presetId;
			this.PresetObjectNumber = presetObjNum;
		}

		public PresetObjDspInvert(byte presetId, ushort presetObjNum, bool i)
		{
			this.Invert = i;
			this.PresetId = presetId;
			this.PresetObjectNumber = presetObjNum;
		}

		public PresetObjDspInvert(NetPacketPobj pkt)
		{
			int startIndex = this.ExtractHeaderFromPacket(pkt);
			this.ExtractDataFromPacket(pkt.ReceivedData, startIndex);
		}

		public bool Invert
		{
			get
			{
				return this._invert;
			}
			set
			{
				this._invert = value;
			}
		}

		public override List<byte> GetPresetObjectWriteRawData()
		{
			List<byte> data = new List<byte>();

			data.Add(Convert.ToByte(this.Invert));

			byte crc = Crc8.GetCrc8Type1FromDataList(data);
			data.Add(crc);

			return data;
		}

		public override int GetPresetObjectRamStoreByteLength()
		{
			// Inversion = 1 byte
			return 1;
		}

		/// <summary>
		/// One data byte plus the CRC byte, 2 in total.
		/// </summary>
		public override int GetPresetObjectNvStoreByteLength()
		{
			return this.GetPresetObjectRamStoreByteLength() + 1;
		}

		private bool ExtractDataFromPacket(byte[] bs, int startIndex)
		{
			bool bval;
			bool hasChanged = false;

			// Any nonzero byte reads as inverted.
			bval = Convert.ToBoolean(bs[startIndex]);
			if (this.Invert != bval)
			{
				this.Invert = bval;
				hasChanged = true;
			}

			return hasChanged;
		}

		public override bool AttemptToSet(byte[] bs, int startIndex)
		{
			return this.ExtractDataFromPacket(bs, startIndex);
		}

		/// <summary>
		/// src must be a PresetObjDspInvert; any other type makes the as cast yield null, and the
		/// property access then throws.
		/// </summary>
		public override bool AttemptToCopy(BasePresetObject src)
		{
			bool hasChanged = false;
			PresetObjDspInvert SrcPresInvert = src as PresetObjDspInvert;
			if (SrcPresInvert.Invert != this.Invert)
			{
				this.Invert = SrcPresInvert.Invert;
				hasChanged = true;
			}
			return hasChanged;
		}
	}
}
