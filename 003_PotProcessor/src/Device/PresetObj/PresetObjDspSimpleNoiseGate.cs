/*
 * Holds a simple noise gate setting for a preset: an enable flag and a threshold chosen from a
 * small enum. The write form is a flag byte with enable in bit 0, the threshold's numeric value as
 * a byte, and a CRC-8 over both. ExtractDataFromPacket reads the two bytes back for the packet
 * constructor and AttemptToSet. That path and AttemptToCopy both report whether anything changed.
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
	public class PresetObjDspSimpleNoiseGate : BasePresetObject
	{
		public const bool GATE_ENABLED_DEFAULT = false;

		// 6dB resolution
		public enum GateThreshold
		{
            Setting_Off = 0, 
            Setting_Minus72 = 1, 
            /// <summary>
            /// Members after Setting_Minus72 take the next integers, so the members named for -66,
            /// -60 and -54 are 2, 3 and 4 on the wire.
            /// </summary>
            Setting_Minus66, 
            Setting_Minus60, 
            Setting_Minus54,
        }
        /// <summary>
        /// A new gate defaults to the lowest nonzero threshold but starts disabled.
        /// </summary>
        public const GateThreshold GATE_THRES_DEFAULT = GateThreshold.Setting_Minus72;

        // Bitfield Mask
        private const byte ENABLED_MASK = 0b00000001;

        private bool _gateEnabled;
        private GateThreshold _gateThreshold;

		public PresetObjDspSimpleNoiseGate()
		{
			GateEnabled = GATE_ENABLED_DEFAULT;
			GateThres = GATE_THRES_DEFAULT;
		}
		
		public PresetObjDspSimpleNoiseGate(byte presetId, ushort presetObjNum)
			: this()
		{
			PresetId = presetId;
			PresetObjectNumber = presetObjNum;
		}

		public PresetObjDspSimpleNoiseGate(byte presetId, ushort presetObjNum, bool e, GateThreshold t)
		{
			GateEnabled = e;
            GateThres = t;
			PresetId = presetId;
			PresetObjectNumber = presetObjNum;
		}

		public PresetObjDspSimpleNoiseGate(NetPacketPobj pkt)
		{
			int startIndex = ExtractHeaderFromPacket(pkt);
			ExtractDataFromPacket(pkt.ReceivedData, startIndex);
		}

		public bool GateEnabled
		{
			get
			{
				return this._gateEnabled;
			}
			set
			{
				this._gateEnabled = value;
			}
		}

		public GateThreshold GateThres
		{
			get
			{
				return this._gateThreshold;
			}
			set
			{
				this._gateThreshold = value;
			}
		}

        public override List<byte> GetPresetObjectWriteRawData()
		{
			List<byte> data = new List<byte>();

			byte tempByte = 0;
			if (GateEnabled)
			{
				tempByte = (byte)((uint)tempByte | ENABLED_MASK);  
			}

			data.Add(tempByte);
			// Convert.ToByte gives the enum's numeric value, 0 to 4 for the named members.
			data.Add(Convert.ToByte(GateThres));

			byte crc = Crc8.GetCrc8Type1FromDataList(data);
			data.Add(crc);
			return data;
		}

		public override int GetPresetObjectRamStoreByteLength()
		{
			// 1 byte flags, 1 byte enum
			return 2;
		}

		/// <summary>
		/// Two data bytes plus the CRC byte, 3 in total.
		/// </summary>
		public override int GetPresetObjectNvStoreByteLength()
		{
			return GetPresetObjectRamStoreByteLength() + 1;
		}

		private bool ExtractDataFromPacket(byte[] bs, int startIndex)
		{
            byte InFlagByte = bs[startIndex];
            // The threshold is the byte right after the flag byte, matching the write order.
            byte InGateThresByte = bs[startIndex+1];
            
            bool bval;
            GateThreshold thres_val;
			bool hasChanged = false;
            
			// Only bit 0 is read; other bits of the flag byte are ignored.
			bval = Convert.ToBoolean(InFlagByte & ENABLED_MASK);
			if (GateEnabled != bval)
			{
				GateEnabled = bval;
				hasChanged = true;
            }

            try
            {
                thres_val = (GateThreshold)(InGateThresByte);
            }
            catch
            {
                // Shouldn't ever happen, but gracefully handle an bogus value
                thres_val = GateThreshold.Setting_Off;
            }

			if (GateThres != thres_val)
			{
				GateThres = thres_val;
				hasChanged = true;
			}

			return hasChanged;
		}

		public override bool AttemptToSet(byte[] bs, int startIndex)
		{
			return ExtractDataFromPacket(bs, startIndex);
		}

		/// <summary>
		/// src must be a PresetObjDspSimpleNoiseGate; other types leave SrcPresGate null, and the
		/// first property access throws.
		/// </summary>
		public override bool AttemptToCopy(BasePresetObject src)
		{
			bool hasChanged = false;
			PresetObjDspSimpleNoiseGate SrcPresGate = src as PresetObjDspSimpleNoiseGate;
			if (SrcPresGate.GateThres != GateThres)
			{
				GateThres = SrcPresGate.GateThres;
				hasChanged = true;
			}
			if (SrcPresGate.GateEnabled != GateEnabled)
			{
				GateEnabled = SrcPresGate.GateEnabled;
				hasChanged = true;
			}
			return hasChanged;
		}
	}
}
