/*
 * Holds a single selection byte for a preset, with no range check, and converts it to and from the
 * device format. The write form is the selection byte followed by a CRC-8 of it.
 * ExtractDataFromPacket reads that one byte back for the packet constructor and AttemptToSet.
 * AttemptToCopy takes the value from another object, and each update path reports whether the
 * value changed.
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
	public class PresetObjDspSelect : BasePresetObject
	{
		public const byte SELECT_DEFAULT = 0;

		private byte _selection;

		public PresetObjDspSelect()
		{
			this.Selection = SELECT_DEFAULT;
		}

		public PresetObjDspSelect(byte presetId, ushort presetObjNum)
			: this()
		{
			this.PresetId = presetId;
			this.PresetObjectNumber = presetObjNum;
		}

		public PresetObjDspSelect(byte presetId, ushort presetObjNum, byte s)
		{
			this.Selection = s;
			this.PresetId = presetId;
			this.PresetObjectNumber = presetObjNum;
		}

		public PresetObjDspSelect(NetPacketPobj pkt)
		{
			int startIndex = this.ExtractHeaderFromPacket(pkt);
			this.ExtractDataFromPacket(pkt.ReceivedData, startIndex);
		}

		public byte Selection
		{
			get
			{
				return this._selection;
			}
			set
			{
				this._selection = value;
			}
		}

		public override List<byte> GetPresetObjectWriteRawData()
		{
			List<byte> data = new List<byte>();

			data.Add(this.Selection);

			byte crc = Crc8.GetCrc8Type1FromDataList(data);
			data.Add(crc);

			return data;
		}

		public override int GetPresetObjectRamStoreByteLength()
		{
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
            byte bval;
			bool hasChanged = false;

			// Every byte value 0..255 is accepted as a selection.
			bval = bs[startIndex];
			if (this.Selection != bval)
			{
				this.Selection = bval;
				hasChanged = true;
			}

			return hasChanged;
		}

		public override bool AttemptToSet(byte[] bs, int startIndex)
		{
			return this.ExtractDataFromPacket(bs, startIndex);
		}

		/// <summary>
		/// src must be a PresetObjDspSelect; otherwise the as cast yields null and the property
		/// access throws.
		/// </summary>
		public override bool AttemptToCopy(BasePresetObject src)
		{
			bool hasChanged = false;
			PresetObjDspSelect SrcPresMixer = src as PresetObjDspSelect;
			if (SrcPresMixer.Selection != this.Selection)
			{
				this.Selection = SrcPresMixer.Selection;
				hasChanged = true;
			}

			return hasChanged;
		}
	}
}
