using System;
using System.Collections.Generic;
using SolteTo.Device.Net;

namespace SolteTo.Device.PresetObj
{
	/// <summary>
	/// An implementation of a Preset Object - Bass Enhancement Enable Parameters.
	/// Inherits BasePresetObject.
	/// </summary>
	[Serializable]
	public class PresetObjDspBassEnhance : BasePresetObject
	{
		// Defines
		public const bool ENABLED_DEFAULT = false;

		// Members
		private bool _enabled;

		// Public Methods

		/// <summary>
		/// Constructor. Presets defaults.
		/// </summary>
		public PresetObjDspBassEnhance()
		{
			Enabled = ENABLED_DEFAULT;
		}

		/// <summary>
		/// Constructor for class by specifying internal default and the Preset ID and Preset Object number.
		/// </summary>
		/// <param name="presetId">Preset ID.</param>
		/// <param name="presetObjNum">Preset Object number.</param>
		public PresetObjDspBassEnhance(byte presetId, ushort presetObjNum)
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
		/// <param name="e"> Enable flag.</param>
		public PresetObjDspBassEnhance(byte presetId, ushort presetObjNum, bool e)
		{
			// Check parameters at later stage
			Enabled = e;

			// POBJ Header
			this.PresetId = presetId;
			this.PresetObjectNumber = presetObjNum;
		}

		/// <summary>
		/// Constructor for class with a Network Packet.
		/// </summary>
		/// <param name="pkt">Received Network Packet.</param>
		public PresetObjDspBassEnhance(NetPacketPobj pkt)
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
		/// Get or Set Enable flag.
		/// </summary>
		public bool Enabled
		{
			get { return _enabled; }
			set { _enabled = value; }
		}


		// Base Class Methods Overriden

		/// <summary>
		/// Gets the raw packet data to be used in creating a write packet.
		/// </summary>
		public override List<byte> GetPresetObjectWriteRawData()
		{
			List<byte> byteList = new List<byte>();
			// Convert.ToByte writes 1 for true and 0 for false. The CRC8 then covers that single
			// byte, giving the 2 bytes reported by GetPresetObjectNvStoreByteLength.
			byteList.Add(Convert.ToByte(this.Enabled));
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
			// Flag, CRC8
			return GetPresetObjectRamStoreByteLength() + 1;
		}


		/// <summary>
		/// Sets the Preset Object with a raw byte array.
		/// </summary>
		/// <param name="bs">Byte Array.</param>
		/// <param name="startIndex">Start Index into the Byte Array.</param>
		/// <returns>True if any new value is set.</returns>
		/// <remarks>Data Format - 1 byte, bool.</remarks>
		private bool Set(byte[] bs, int startIndex)
		{
			bool flag;
			bool result = false;
			// Any nonzero byte reads as enabled: 0x02 gives true, and only 0 gives false.
			flag = Convert.ToBoolean(bs[startIndex]);
			// result becomes true only when the stored flag actually changes, so repeating the
			// same data returns false.
			if (this.Enabled != flag)
			{
				this.Enabled = flag;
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
			PresetObjDspBassEnhance other = src as PresetObjDspBassEnhance;

			// src must be a PresetObjDspBassEnhance. Otherwise as yields null and this line throws
			// NullReferenceException.
			if (other.Enabled != this.Enabled)
			{
				this.Enabled = other.Enabled;
				result = true;
			}
			return result;
		}
	}
}
