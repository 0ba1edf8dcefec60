/*
 * Holds one parametric filter stage of a preset: filter type, frequency, gain, Q and a bypass
 * flag. The setters clamp frequency, gain and Q into fixed ranges. GetPresetObjectWriteRawData
 * packs the settings into a 7-byte parameter block, adds five fixed-point biquad coefficients
 * computed at a 48 kHz sample rate, and ends with a CRC-8 byte. ExtractDataFromPacket reads the
 * 7-byte block back for both the packet constructor and AttemptToSet. It and AttemptToCopy assign
 * only the fields that differ and report whether any did.
 */
namespace PotProcessor.Device.PresetObj
{
	using System;
	using System.Collections.Generic;

	using PotProcessor.Device.Net;
	using PotProcessor.Device.Tools;

	[Serializable]
	public class PresetObjDspFilter : BasePresetObject
	{
		/// <summary>
		/// The numeric value travels in the low 7 bits of the type byte, so every member must stay
		/// below 128. Bit 7 of that byte carries the bypass flag.
		/// </summary>
		public enum GeneralFilterType
		{
			Bell = 0,
			ShelvingLow1 = 1,
			ShelvingLow2 = 2,
			ShelvingHigh1 = 3,
			ShelvingHigh2 = 4,
			Notch = 5,
			ButterworthLow1 = 6,
			ButterworthHigh1 = 7,
			ButterworthLow2 = 8,
			ButterworthHigh2 = 9,
			AllPass2 = 10,
		}

		public const double GAIN_MAX = 15.0;
		public const double GAIN_MIN = -15.0;
		public const double GAIN_DEFAULT = 0.0;

		public const double Q_MAX = 10.0;
		public const double Q_MIN = 0.1;
		public const double Q_DEFAULT = 1.41;

		public const double FREQUENCY_MAX = 20000.0;
		public const double FREQUENCY_MIN = 20.0;
		public const double FREQUENCY_DEFAULT = 1000.0;

		public const GeneralFilterType EQTYPE_DEFAULT = GeneralFilterType.Bell;
		public const bool BYPASS_DEFAULT = true;

		/// <summary>
		/// Bit 7 of the type byte. BYPASS_INV_MASK keeps the other 7 bits, which hold the filter
		/// type.
		/// </summary>
		private const byte BYPASS_MASK = 128;
		private const byte BYPASS_INV_MASK = 127;

		private GeneralFilterType _filterType;
		private double _gain;
		private double _qFactor;
		private double _frequency;
		private bool _bypass;

		public PresetObjDspFilter()
		{
			this.FilterType = PresetObjDspFilter.EQTYPE_DEFAULT;
			this.Frequency = PresetObjDspFilter.FREQUENCY_DEFAULT;
			this.Gain = PresetObjDspFilter.GAIN_DEFAULT;
			this.QFactor = PresetObjDspFilter.Q_DEFAULT;
			this.Bypass = PresetObjDspFilter.BYPASS_DEFAULT;
		}

		public PresetObjDspFilter(byte presetId, ushort presetObjNum)
			: this()
		{
			this.PresetId = presetId;
			this.PresetObjectNumber = presetObjNum;
		}

		/// <summary>
		/// Does not chain to the default constructor, but each value still goes through its setter,
		/// so out-of-range f, g and q are clamped.
		/// </summary>
		public PresetObjDspFilter(byte presetId, ushort presetObjNum, GeneralFilterType type, double f, double g, double q, bool b)
		{
			this.FilterType = type;
			this.Frequency = f;
			this.Gain = g;
			this.QFactor = q;
			this.Bypass = b;
			this.PresetId = presetId;
			this.PresetObjectNumber = presetObjNum;
		}

		/// <summary>
		/// The header is read first, and the returned index is where the 7 parameter bytes begin.
		/// The change flag from the extraction is discarded here.
		/// </summary>
		public PresetObjDspFilter(NetPacketPobj pkt)
		{
			int startIndex = this.ExtractHeaderFromPacket(pkt);
			this.ExtractDataFromPacket(pkt.ReceivedData, startIndex);
		}

		public GeneralFilterType FilterType
		{
			get
			{
				return this._filterType;
			}
			set
			{
				this._filterType = value;
			}
		}

		public double Frequency
		{
			get
			{
				return this._frequency;
			}
			set
			{
				if (value > FREQUENCY_MAX)
				{
					this._frequency = FREQUENCY_MAX;
				}
				else if (value < FREQUENCY_MIN)
				{
					this._frequency = FREQUENCY_MIN;
				}
				else
				{
					this._frequency = value;
				}
			}
		}

		public double Gain
		{
			get
			{
				return this._gain;
			}
			set
			{
				// Clamps to -15..+15 dB, so the wire value (Gain + 15) * 100 stays within 0..3000
				// and fits its 12-bit field.
				if (value > GAIN_MAX)
				{
					this._gain = GAIN_MAX;
				}
				else if (value < GAIN_MIN)
				{
					this._gain = GAIN_MIN;
				}
				else
				{
					this._gain = value;
				}
			}
		}
		
		public double QFactor
		{
			get
			{
				return this._qFactor;
			}
			set
			{
				// Clamps to 0.1..10, so Q * 100 stays within 10..1000 and fits the 12-bit Q field.
				if (value > Q_MAX)
				{
					this._qFactor = Q_MAX;
				}
				else if (value < Q_MIN)
				{
					this._qFactor = Q_MIN;
				}
				else
				{
					this._qFactor = value;
				}
			}
		}

		public bool Bypass
		{
			get
			{
				return this._bypass;
			}
			set
			{
				this._bypass = value;
			}
		}

		/// <summary>
		/// Frequency is adjustable for every filter type, so the argument is not examined.
		/// </summary>
		public static bool IsFrequencyVariable(GeneralFilterType type)
		{
			return true;
		}

		/// <summary>
		/// Only the bell and the four shelving types use gain.
		/// </summary>
		public static bool IsGainVariable(GeneralFilterType type)
		{
			switch (type)
			{
				case GeneralFilterType.Bell:
				case GeneralFilterType.ShelvingLow1:
				case GeneralFilterType.ShelvingLow2:
				case GeneralFilterType.ShelvingHigh1:
				case GeneralFilterType.ShelvingHigh2:
					return true;

				default:
					return false;
			}
		}

		/// <summary>
		/// The same set as IsGainVariable plus Notch. The Butterworth and all-pass types report no
		/// adjustable Q.
		/// </summary>
		public static bool IsQVariable(GeneralFilterType type)
		{
			switch (type)
			{
				case GeneralFilterType.Bell:
				case GeneralFilterType.ShelvingLow1:
				case GeneralFilterType.ShelvingLow2:
				case GeneralFilterType.ShelvingHigh1:
				case GeneralFilterType.ShelvingHigh2:
				case GeneralFilterType.Notch:
					return true;

				default:
					return false;
			}
		}


		/// <summary>
		/// Produces 28 bytes, matching GetPresetObjectNvStoreByteLength: 4 bytes of type/bypass and
		/// frequency, 3 bytes of gain and Q, 20 coefficient bytes and 1 CRC byte.
		/// </summary>
		public override List<byte> GetPresetObjectWriteRawData()
		{
			List<byte> data = new List<byte>();

			byte tempByte = (byte)this.FilterType;
			if (this.Bypass)
			{
				tempByte |= BYPASS_MASK;
			}

			// Frequency is rounded to 0.1 Hz and multiplied by Q_MAX (10), giving tenths of a
			// hertz in the low 24 bits. For example, 1000.0 Hz becomes 10000, and the 20000 Hz
			// maximum gives 200000, well below 2^24. The type/bypass byte then fills the top 8
			// bits.
			UInt32 tempUint32 = (UInt32)(Math.Round(this.Frequency, 1) * Q_MAX);
			tempUint32 |= ((UInt32)tempByte << 24);
			data.AddRange(NetDataStream.ConvertUInt32ToBytes(tempUint32));

			// Build up Gain and Q-Factor.
			tempUint32 = (UInt32)((Math.Round(this.Gain,2) - GAIN_MIN) * 100);
			// Gain is offset by +15 dB, kept in hundredths, and shifted above the 12-bit Q field.
			// For example, 0 dB gives 1500, which shifts to 0x5DC000; a Q of 2.0 adds 200 (0xC8),
			// giving 0x5DC0C8.
			tempUint32 <<= 12;
			tempUint32 |= (UInt16)(Math.Round(this.QFactor,2) * 100);
			// The 24-bit gain/Q word goes out as one byte holding its top 8 bits, then a 16-bit
			// value with the rest. In the example that is 0x5D, then 0xC0C8.
			data.Add( Convert.ToByte(tempUint32 >> 16));
			UInt16 tempUint16 = (UInt16)(tempUint32 & 0xffff);
			data.AddRange(NetDataStream.ConvertUInt16ToBytes(tempUint16));

			// Calculate the biquad coefficients.
			BiquadCoeffs coeffs = SecondOrderFilterTool.Compute(this, 48000.0, false);

			// Coefficients are computed for a 48 kHz sample rate. A1 and A2 are negated before
			// conversion, so the device receives -A1 and -A2.
			UInt32 fixedB0 = FixedPointConversion.FilterCoeffToFixed(coeffs.B0);
			UInt32 fixedB1 = FixedPointConversion.FilterCoeffToFixed(coeffs.B1);
			UInt32 fixedB2 = FixedPointConversion.FilterCoeffToFixed(coeffs.B2);
			UInt32 fixedA1 = FixedPointConversion.FilterCoeffToFixed(-coeffs.A1);
			UInt32 fixedA2 = FixedPointConversion.FilterCoeffToFixed(-coeffs.A2);

			data.AddRange(NetDataStream.ConvertUInt32ToBytes(fixedB0));
			data.AddRange(NetDataStream.ConvertUInt32ToBytes(fixedB1));
			data.AddRange(NetDataStream.ConvertUInt32ToBytes(fixedB2));
			data.AddRange(NetDataStream.ConvertUInt32ToBytes(fixedA1));
			data.AddRange(NetDataStream.ConvertUInt32ToBytes(fixedA2));

			// The CRC covers every byte added before it.
			byte crc = Crc8.GetCrc8Type1FromDataList(data);
			data.Add(crc);

			return data;
		}

		public override int GetPresetObjectRamStoreByteLength()
		{
			// Type\Bypass and Frequency = 4 bytes
			// Gain and Q = 3 bytes
			// Total = 7 bytes.
			return 7;
		}

		public override int GetPresetObjectNvStoreByteLength()
		{
			// NV storage adds the 20 coefficient bytes and the CRC byte to the 7 RAM bytes, 28
			// bytes in all.
			return this.GetPresetObjectRamStoreByteLength() + 20 + 1;
		}

		/// <summary>
		/// Reads 7 bytes from startIndex, mirroring the first 7 bytes written by
		/// GetPresetObjectWriteRawData. The caller must make sure those bytes exist.
		/// </summary>
		private bool ExtractDataFromPacket(byte[] bs, int startIndex)
		{
			byte InTypeByte = bs[startIndex];

			// The type byte is read again as part of this 32-bit value. Masking with 0x00FFFFFF
			// drops it and leaves the frequency in tenths of a hertz.
			UInt32 InFreqFix = NetDataStream.ConvertBytesToUInt32(bs, startIndex) & 0x00FFFFFF;
			// Bytes 4 to 6 are assembled most significant first into the 24-bit gain/Q word.
			UInt32 InGainQFix = (UInt32)bs[startIndex+4] << 16;
			InGainQFix |= ((UInt32)(bs[startIndex + 5] << 8));
			
			InGainQFix |= bs[startIndex + 6];

			double dval;
			bool bval;
			GeneralFilterType eval;
			bool hasChanged = false;

			bval = Convert.ToBoolean(((InTypeByte & BYPASS_MASK) == 0) ? false : true);
			if (this.Bypass != bval)
			{
				this.Bypass = bval;
				hasChanged = true;
			}

			// Any 7-bit value is cast to the enum, including values with no named member.
			eval = (GeneralFilterType)(InTypeByte & BYPASS_INV_MASK);
			if (this.FilterType != eval)
			{
				this.FilterType = eval;
				hasChanged = true;
			}

			//	Frequency
			dval = InFreqFix / Q_MAX;
			// Dividing by Q_MAX (10) undoes the write scaling; for example, 10000 reads back as
			// 1000.0 Hz.
			if (this.Frequency != dval)
			{
				this.Frequency = dval;
				hasChanged = true;
			}

			// Gain
			UInt16 stemp = (UInt16)(InGainQFix >> 12);
			// The top 12 bits hold hundredths of a dB above -15, so 1500 decodes to 0.0 dB.
			dval = stemp / 100.0 + PresetObjDspFilter.GAIN_MIN;
			if (this.Gain != dval)
			{
				this.Gain = dval;
				hasChanged = true;
			}

			// Q
			stemp = (UInt16)(InGainQFix & 0x0FFF);	// Need to mask it to 12 bits.
			// The low 12 bits hold Q in hundredths, so 200 decodes to 2.0.
			dval = stemp / 100.0;
			if (this.QFactor != dval)
			{
				this.QFactor = dval;
				hasChanged = true;
			}

			return hasChanged;
		}

		public override bool AttemptToSet(byte[] bs, int startIndex)
		{
			return this.ExtractDataFromPacket(bs, startIndex);
		}

		/// <summary>
		/// src must be a PresetObjDspFilter; otherwise the as cast yields null and the first
		/// property access throws NullReferenceException. Values pass through this object's
		/// setters, so the usual clamping applies.
		/// </summary>
		public override bool AttemptToCopy(BasePresetObject src)
		{
			bool hasChanged = false;
			PresetObjDspFilter SrcPresFilt = src as PresetObjDspFilter;
			if (SrcPresFilt.Bypass != this.Bypass)
			{
				this.Bypass = SrcPresFilt.Bypass;
				hasChanged = true;
			}
			if (SrcPresFilt.FilterType != this.FilterType)
			{
				this.FilterType = SrcPresFilt.FilterType;
				hasChanged = true;
			}
			if (SrcPresFilt.Frequency != this.Frequency)
			{
				this.Frequency = SrcPresFilt.Frequency;
				hasChanged = true;
			}
			if (SrcPresFilt.Gain != this.Gain)
			{
				this.Gain = SrcPresFilt.Gain;
				hasChanged = true;
			}
			if (SrcPresFilt.QFactor != this.QFactor)
			{
				this.QFactor = SrcPresFilt.QFactor;
				hasChanged = true;
			}

			return hasChanged;
		}
	}
}
