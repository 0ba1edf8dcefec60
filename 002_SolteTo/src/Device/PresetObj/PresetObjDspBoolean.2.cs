using System;
using System.Collections.Generic;
using SolteTo.Device.Net;

namespace SolteTo.Device.PresetObj
{
	/// <summary>
	/// An implementation of a Preset Object - Boolean Parameters.
	/// Inherits BasePresetObject.
	/// </summary>
	[Serializable]
	public class PresetObjDspBoolean : BasePresetObject
	{
		// Defines
		public const bool BOOLEAN_DEFAULT = false;

		// Members
		private bool _flag;

		// Public Methods

		/// <summary>
		/// Constructor. Presets defaults.
		/// </summary>
		public PresetObjDspBoolean()
		{
			Flag = BOOLEAN_DEFAULT;
		}

		/// <summary>
		/// Constructor for class by specifying internal default and the Preset ID and Preset Object number.
		/// </summary>
		/// <param name="presetId">Preset ID.</param>
		/// <param name="presetObjNum">Preset Object number.</param>
		public PresetObjDspBoolean(byte presetId, ushort presetObjNum)
			: this()
		{
			this.PresetId = presetId;
			this.PresetObjectNumber = presetObjNum;
		}

		/// <summary>
		/// Constructor for class by specifying all other parameters and the Preset ID and Preset Object number.
		/// </summary>
		/// <param name="presetId">Preset ID.</param>
		/// <param name="presetObjNum">Preset Object number.</param>
		/// <param name="f"> Boolean.</param>
		public PresetObjDspBoolean(byte presetId, ushort presetObjNum, bool f)
		{
			// Check parameters at later stage
			Flag = f;

			// POBJ Header
			this.PresetId = presetId;
			this.PresetObjectNumber = presetObjNum;
		}

		/// <summary>
		/// Constructor for class with a Network Packet.
		/// </summary>
		/// <param name="pkt">Received Network Packet.</param>
		public PresetObjDspBoolean(NetPacketPobj pkt)
			: base()
		{
			int index;
			index = ExtractHeaderFromPacket(pkt);
			// ExtractHeaderFromPacket returns 0, so the flag is read from the first byte of
			// ReceivedData.
			this.Set(pkt.ReceivedData, index);
		}

		// Getters / Setters

		/// <summary>
		/// Get or Set Boolean.
		/// </summary>
		public bool Flag
		{
			get { return _flag; }
			set { _flag = value; }
		}


		// Base Class Methods Overriden

		/// <summary>
		/// Gets the raw packet data to be used in creating a write packet.
		/// </summary>
		public override List<byte> GetPresetObjectWriteRawData()
		{
			List<byte> byteList = new List<byte>();
			// Convert.ToByte writes 1 for true and 0 for false. With the CRC8 appended, the data
			// is 2 bytes, matching GetPresetObjectNvStoreByteLength.
			byteList.Add(Convert.ToByte(this.Flag));
			// Add CRC8 as last
			byteList.Add(Crc8.GetCrc8Type1FromDataList(byteList));
			return byteList;
		}

		/// <summary>
		/// Gets the length of the byte array to store a preset object in Ram memory.
		/// </summary>
		/// <returns>Byte array length.</returns>
		public override int GetPresetObjectRamStoreByteLength()
		{
			// 1 bytes
			return 1;
		}

		/// <summary>
		/// Gets the length of the byte array to store a preset object in NV memory.
		/// </summary>
		/// <returns>Byte array length.</returns>
		public override int GetPresetObjectNvStoreByteLength()
		{
			// 1 byte for boolean, 1 byte for crc8
			return GetPresetObjectRamStoreByteLength() + 1;
		}


		/// <summary>
		/// Sets the Preset Object with a raw byte array.
		/// </summary>
		/// <param name="bs">Byte Array.</param>
		/// <param name="startIndex">Start Index into the Byte Array.</param>
		/// <returns>True if any new value is set.</returns>
		/// <remarks>Data Format - 1 byte, unsigned.</remarks>
		private bool Set(byte[] bs, int startIndex)
		{
			bool flag;
			bool result = false;
			// Any nonzero byte reads as true, not just 1; only 0 gives false.
			flag = Convert.ToBoolean(bs[startIndex]);
			// The comparison makes the return value report a real change only.
			if (this.Flag != flag)
			{
				this.Flag = flag;
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Attempt to set the Preset Object with a raw byte array.
		/// </summary>
		/// <param name="bs">Byte Array.</param>
		/// <param name="startIndex">Start Index into the Byte Array.</param>
		/// <returns>True if any value has been set.</returns>
		public override bool AttemptToSet(byte[] bs, int startIndex)
		{
			return Set(bs,startIndex);
		}

		/// <summary>
		/// Attempt to set the Preset Object with a source Preset Object.
		/// </summary>
		/// <param name="src">The source Preset Object.</param>
		/// <returns>True if any value has been set.</returns>
		public override bool AttemptToCopy(BasePresetObject src)
		{
			bool result = false;
			// Use inherited classes capability to cast to underlying type
			PresetObjDspBoolean other = src as PresetObjDspBoolean;

			// src must be a PresetObjDspBoolean. Otherwise as yields null and this line throws
			// NullReferenceException.
			if (other.Flag != this.Flag)
			{
				this.Flag = other.Flag;
				result = true;
			}
			return result;
		}
	}
}
