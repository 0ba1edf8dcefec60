using System;
using System.Collections.Generic;
using SolteTo.Device.Net;

namespace SolteTo.Device.PresetObj
{
	/// <summary>
	/// An implementation of a Preset Object - Advanced Crossover Parameters.
	/// Inherits BasePresetObject.
	/// </summary>
	[Serializable]
	public class PresetObjDspAdvCrossover : BasePresetObject
	{
		// Defines

		/// <summary>
		/// An enum of filter type.
		/// </summary>
		public enum AdvCrossoverFilterType
		{
			/// <summary>
			/// Values 0..16 fit the 6-bit type field masked by XO_TYPE_MASK (max 63). The device
			/// receives the member's numeric value, so reordering members changes what is sent.
			/// </summary>
			Butterworth1=0,
			Butterworth2,
			Butterworth3,
			Butterworth4,
			Butterworth5,
			Butterworth6,
			Butterworth7,
			Butterworth8,
			Bessel2,
			Bessel3,
			Bessel4,
			Bessel6,
			Bessel8,
			LinkwitzRiley2,
			LinkwitzRiley4,
			LinkwitzRiley6,
			LinkwitzRiley8
		}

		/// <summary>
		/// An enum of filter pass type - Low-Pass or High-Pass.
		/// </summary>
		public enum AdvCrossoverFilterPassType
		{
			LowPass = 0,
			HighPass = 1
		}

		/// <summary>
		/// The Frequency setter clamps to this range. At 10 counts per Hz the maximum packs as
		/// 200000, well inside the 24-bit frequency field (max 16777215), so the flag bits are
		/// never touched.
		/// </summary>
		public const double FREQUENCY_MAX = 20000.0;
		public const double FREQUENCY_MIN = 20.0;
		public const double FREQUENCY_DEFAULT = 1000.0;

		public const AdvCrossoverFilterType EQTYPE_DEFAULT = AdvCrossoverFilterType.Butterworth2;
		public const AdvCrossoverFilterPassType EQPASSTYPE_DEFAULT = AdvCrossoverFilterPassType.LowPass;
		/// <summary>
		/// New objects start bypassed. Writes set the bypass bit when Bypass equals this value, so
		/// changing the default would invert the encoding.
		/// </summary>
		public const bool BYPASS_DEFAULT = true;


		private const byte BYPASS_MASK = 0x80;
		private const byte BYPASS_INV_MASK = unchecked((byte)(~BYPASS_MASK));
		private const byte IS_HPF_MASK = 0x40;
		private const byte IS_HPF_INV_MASK = unchecked((byte)(~IS_HPF_MASK));
		private const byte XO_TYPE_MASK = 0x3F;

		// Members
		private AdvCrossoverFilterType _crossoverType;
		private AdvCrossoverFilterPassType _crossoverPassType;
		private double _frequency;
		private bool _bypass;

		// Public Methods

		/// <summary>
		/// Constructor. Presets defaults.
		/// </summary>
		public PresetObjDspAdvCrossover()
		{
			AdvCrossoverType = EQTYPE_DEFAULT;
			AdvCrossoverPassType = EQPASSTYPE_DEFAULT;
			Frequency = FREQUENCY_DEFAULT;
			Bypass = (bool)BYPASS_DEFAULT;
		}


		/// <summary>
		/// Constructor for class by specifying internal default and the Preset ID and Preset Object number.
		/// </summary>
		/// <param name="presetId">Preset ID.</param>
		/// <param name="presetObjNum">Preset Object number.</param>
		public PresetObjDspAdvCrossover(byte presetId, ushort presetObjNum)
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
		/// <param name="type"> Filter Type Enum.</param>
		/// <param name="p"> Filter Pass Type Enum.</param>
		/// <param name="f"> Current Frequency.</param>
		/// <param name="b"> Current Bypass Flag.</param>
		public PresetObjDspAdvCrossover(byte presetId, ushort presetObjNum, AdvCrossoverFilterType type, AdvCrossoverFilterPassType p, double f, bool b)
		{
			// Check parameters at later stage
			AdvCrossoverType = type;
			AdvCrossoverPassType = p;
			// Each value goes through its property, so f is clamped here too; for example, 5.0 is
			// stored as 20.0.
			Frequency = f;
			Bypass = b;

			// POBJ Header
			this.PresetId = presetId;
			this.PresetObjectNumber = presetObjNum;
		}

		/// <summary>
		/// Constructor for class with a Network Packet.
		/// </summary>
		/// <param name="pkt">Received Network Packet.</param>
		public PresetObjDspAdvCrossover(NetPacketPobj pkt) : base()
		{
			int index;
			// ExtractHeaderFromPacket returns 0, so parsing starts at the first byte of
			// ReceivedData. The change flag returned by Set is not used here.
			index = ExtractHeaderFromPacket(pkt);
			this.Set(pkt.ReceivedData, index);
		}

		// Getters / Setters

		/// <summary>
		/// Get or Set Advanced Crossover Filter Type.
		/// </summary>
		public AdvCrossoverFilterType AdvCrossoverType
		{
			get { return _crossoverType; }
			set { _crossoverType = value; }
		}

		/// <summary>
		/// Get or Set Advanced Crossover Filter Pass Type.
		/// </summary>
		public AdvCrossoverFilterPassType AdvCrossoverPassType
		{
			get { return _crossoverPassType; }
			set { _crossoverPassType = value; }
		}

		/// <summary>
		/// Get or Set Frequency.
		/// </summary>
		public double Frequency
		{
			get{ return _frequency;}
			set 
			{
				// Limit Check if required
				if (value > FREQUENCY_MAX)
				{
					_frequency = FREQUENCY_MAX;
				}
				else if (value<FREQUENCY_MIN)
				{
					_frequency = FREQUENCY_MIN;
				}
				else
				{
					_frequency = value;
				}
			}
		}

		/// <summary>
		/// Get or Set Bypass Flag.
		/// </summary>
		public bool Bypass
		{
			get { return _bypass; }
			set { _bypass = value; }
		}

		/// <summary>
		/// This returns true for every filter type; the argument is not examined.
		/// </summary>
		public static bool IsFrequencyVariable(AdvCrossoverFilterType type)
		{
			// No Constant PB Gain Advanced Crossovers
			return true;
		}

		// Base Class Methods Overriden

		/// <summary>
		/// Gets the raw packet data to be used in creating a write packet.
		/// </summary>
		public override List<byte> GetPresetObjectWriteRawData()
		{
			List<byte> byteList = new List<byte>();
			byte crossoverTypeByte;
			uint crossoverByte;

			// byte 1, 2, 3 , 4 - [Bits 23->0] - FREQ
			// byte 0 - [Bit 7] - Bypass flag
			// byte 0 - [Bit 6] - Filter type (0 - LPF; 1 - HPF)
			// byte 0 - [Bits 5->0] - XO_TYPE_32

			// Prepare
			crossoverTypeByte = (byte)this.AdvCrossoverType;

			// Type can be low Pass or High Pass
			if (this.Bypass == (bool)BYPASS_DEFAULT)
			{
				// BYPASS_DEFAULT is true, so the bit is set exactly when Bypass is true.
				crossoverTypeByte = (byte)(crossoverTypeByte | BYPASS_MASK);
			}
			if (this.AdvCrossoverPassType == AdvCrossoverFilterPassType.HighPass)
			{
				crossoverTypeByte = (byte)(crossoverTypeByte | IS_HPF_MASK);
			}

			// Combine frequency and Bypass_Mask / IS_HPF_MASK / XO_TYPE_32
			crossoverByte = (uint)(Math.Round(this.Frequency, 1) * 10.0);
			// The << operator binds tighter than |, so only the type byte is shifted into bits
			// 24..31. Example: LowPass Butterworth2 at 1000 Hz packs to 0x01002710 when active and
			// 0x81002710 when bypassed.
			crossoverByte = crossoverByte | (uint)(crossoverTypeByte) << 24;

			// Unsigned 32 bit value - [0] to [23] frequency in tenths of Hertz
			// [24] to [31] - Bypass flag, filter type and crossover type
			byteList.AddRange(ByteCodec.ConvertNumberToBytesLE(crossoverByte));

			FilterCoefficients[] coeff;
			// The design must return at least one section, because coeff[0] is read
			// unconditionally. Only the first four sections are packed, and any further ones are
			// ignored.
			coeff = CrossoverDesigner.DesignAdvCrossover(this, 48000.0, false);
			uint temp, temp1, temp2, temp3, temp4;

			// SOSO_1
			// Numerator coefficients, then denominator coefficients negated for the device
			temp = FixedPointConverter.LinearToFixedInt(coeff[0].CoefficientD);
			temp1 = FixedPointConverter.LinearToFixedInt(coeff[0].CoefficientE);
			temp2 = FixedPointConverter.LinearToFixedInt(coeff[0].CoefficientF);
			temp3 = FixedPointConverter.LinearToFixedInt(-coeff[0].CoefficientB);
			temp4 = FixedPointConverter.LinearToFixedInt(-coeff[0].CoefficientC);

			byteList.AddRange(ByteCodec.ConvertNumberToBytesLE(temp));
			byteList.AddRange(ByteCodec.ConvertNumberToBytesLE(temp1));
			byteList.AddRange(ByteCodec.ConvertNumberToBytesLE(temp2));
			byteList.AddRange(ByteCodec.ConvertNumberToBytesLE(temp3));
			byteList.AddRange(ByteCodec.ConvertNumberToBytesLE(temp4));

			// SOSO_2
			if (coeff.Length >= 2)
			{
				temp = FixedPointConverter.LinearToFixedInt(coeff[1].CoefficientD);
				temp1 = FixedPointConverter.LinearToFixedInt(coeff[1].CoefficientE);
				temp2 = FixedPointConverter.LinearToFixedInt(coeff[1].CoefficientF);
				temp3 = FixedPointConverter.LinearToFixedInt(-coeff[1].CoefficientB);
				temp4 = FixedPointConverter.LinearToFixedInt(-coeff[1].CoefficientC);
			}
			else
			{
				// Allow Pass
				temp = FixedPointConverter.LinearToFixedInt(1.0);
				// Unused slots get a unity-gain pass-through section: first numerator coefficient
				// 1, all others 0. This keeps the data at four sections whatever the filter order.
				temp1 = 0;
				temp2 = 0;
				temp3 = 0;
				temp4 = 0;

			}
			byteList.AddRange(ByteCodec.ConvertNumberToBytesLE(temp));
			byteList.AddRange(ByteCodec.ConvertNumberToBytesLE(temp1));
			byteList.AddRange(ByteCodec.ConvertNumberToBytesLE(temp2));
			byteList.AddRange(ByteCodec.ConvertNumberToBytesLE(temp3));
			byteList.AddRange(ByteCodec.ConvertNumberToBytesLE(temp4));

			// SOSO_3
			if (coeff.Length >= 3)
			{
				temp = FixedPointConverter.LinearToFixedInt(coeff[2].CoefficientD);
				temp1 = FixedPointConverter.LinearToFixedInt(coeff[2].CoefficientE);
				temp2 = FixedPointConverter.LinearToFixedInt(coeff[2].CoefficientF);
				temp3 = FixedPointConverter.LinearToFixedInt(-coeff[2].CoefficientB);
				temp4 = FixedPointConverter.LinearToFixedInt(-coeff[2].CoefficientC);

			}
			else
			{
				// Allow Pass
				temp = FixedPointConverter.LinearToFixedInt(1.0);
				// This is the same pass-through padding as the second section.
				temp1 = 0;
				temp2 = 0;
				temp3 = 0;
				temp4 = 0;

			}
			byteList.AddRange(ByteCodec.ConvertNumberToBytesLE(temp));
			byteList.AddRange(ByteCodec.ConvertNumberToBytesLE(temp1));
			byteList.AddRange(ByteCodec.ConvertNumberToBytesLE(temp2));
			byteList.AddRange(ByteCodec.ConvertNumberToBytesLE(temp3));
			byteList.AddRange(ByteCodec.ConvertNumberToBytesLE(temp4));
			
			// SOSO_4
			if (coeff.Length >= 4)
			{
				temp = FixedPointConverter.LinearToFixedInt(coeff[3].CoefficientD);
				temp1 = FixedPointConverter.LinearToFixedInt(coeff[3].CoefficientE);
				temp2 = FixedPointConverter.LinearToFixedInt(coeff[3].CoefficientF);
				temp3 = FixedPointConverter.LinearToFixedInt(-coeff[3].CoefficientB);
				temp4 = FixedPointConverter.LinearToFixedInt(-coeff[3].CoefficientC);

			}
			else
			{
				// Allow Pass
				temp = FixedPointConverter.LinearToFixedInt(1.0);
				// This is the same pass-through padding as the second section.
				temp1 = 0;
				temp2 = 0;
				temp3 = 0;
				temp4 = 0;

			}
			byteList.AddRange(ByteCodec.ConvertNumberToBytesLE(temp));
			byteList.AddRange(ByteCodec.ConvertNumberToBytesLE(temp1));
			byteList.AddRange(ByteCodec.ConvertNumberToBytesLE(temp2));
			byteList.AddRange(ByteCodec.ConvertNumberToBytesLE(temp3));
			byteList.AddRange(ByteCodec.ConvertNumberToBytesLE(temp4));

			// Add CRC8 as last
			byteList.Add(Crc8.GetCrc8Type1FromDataList(byteList));

			// The CRC8 covers every preceding byte, so it must stay the last addition. Total
			// length is 4 + 4*5*4 + 1 = 85 bytes, equal to GetPresetObjectNvStoreByteLength.
			return byteList;


		}

		/// <summary>
		/// Gets the length of the byte array to store a preset object in Ram memory.
		/// </summary>
		/// <returns>Byte array length.</returns>
		public override int GetPresetObjectRamStoreByteLength()
		{
			// 4 bytes
			return 1 + 3;
		}

		/// <summary>
		/// Gets the length of the byte array to store a preset object in NV memory.
		/// </summary>
		/// <returns>Byte array length.</returns>
		public override int GetPresetObjectNvStoreByteLength()
		{
			// always four biquads
			return GetPresetObjectRamStoreByteLength() + (4 * 5 * 4) + 1;
		}

		/// <summary>
		/// Sets the Preset Object with a raw byte array.
		/// </summary>
		/// <param name="bs">Byte Array.</param>
		/// <param name="startIndex">Start Index into the Byte Array.</param>
		/// <returns>True if any new value is set.</returns>
		/// <remarks>Data Format - 4 bytes, unsigned.</remarks>
		private bool Set(byte[] bs, int startIndex)
		{
			byte crossoverTypeByte;
			uint crossoverByte;
			bool result = false;
			bool flag;
			double value;
			AdvCrossoverFilterPassType filterTypeE;
			AdvCrossoverFilterType eqTypeE;


			// byte 1, 2, 3 , 4 - [Bits 23->0] - FREQ
			// byte 0 - [Bit 7] - Bypass flag
			// byte 0 - [Bit 6] - Filter type (0 - LPF; 1 - HPF)
			// byte 0 - [Bits 5->0] - XO_TYPE_32
			crossoverTypeByte = bs[startIndex];
			crossoverByte = ByteCodec.ConvertNumberToUInt32LE(bs, startIndex);
			// The mask keeps bits 23..0 only, dropping bits 24..31 before the frequency is
			// derived.
			crossoverByte = crossoverByte & (unchecked((uint)0x00FFFFFF));

			// Convert to Double
			// Flag - [Bit 7] - 1 - Bypass EQ. 0 - Activate EQ
			flag = Convert.ToBoolean((crossoverTypeByte & BYPASS_MASK) != 0);
			// Each field is compared before assignment, so result reports only real changes. Data
			// that matches the current state returns false.
			if (this.Bypass != flag)
			{
				this.Bypass = flag;
				result = true;
			}
			// Filter Type - [Bit 6] - 1 = HPF
			flag = Convert.ToBoolean((crossoverTypeByte & IS_HPF_MASK) != 0);
			if (flag)
			{
				filterTypeE = AdvCrossoverFilterPassType.HighPass;
			}
			else
			{
				filterTypeE = AdvCrossoverFilterPassType.LowPass;
			}

			if (this.AdvCrossoverPassType != filterTypeE)
			{
				this.AdvCrossoverPassType = filterTypeE;
				result = true;
			}
			// Type - [Bits 5 to 0]
			eqTypeE = (AdvCrossoverFilterType)(crossoverTypeByte & XO_TYPE_MASK);
			if (this.AdvCrossoverType != eqTypeE)
			{
				this.AdvCrossoverType = eqTypeE;
				result = true;
			}
			// Frequency - Devide by 10 to get the real value
			value = ((double)crossoverByte) / 10.0;
			// Raw counts are tenths of Hz, so 10000 becomes 1000.0. The assignment goes through
			// the clamping setter.
			if (this.Frequency != value)
			{
				this.Frequency = value;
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
			PresetObjDspAdvCrossover other = src as PresetObjDspAdvCrossover;

			// src must be a PresetObjDspAdvCrossover. For any other type, as yields null and this
			// first property read throws NullReferenceException.
			if (other.Bypass != this.Bypass)
			{
				this.Bypass = other.Bypass;
				result = true;
			}
			if (other.AdvCrossoverPassType != this.AdvCrossoverPassType)
			{
				this.AdvCrossoverPassType = other.AdvCrossoverPassType;
				result = true;
			}
			if (other.AdvCrossoverType != this.AdvCrossoverType)
			{
				this.AdvCrossoverType = other.AdvCrossoverType;
				result = true;
			}
			if (other.Frequency != this.Frequency)
			{
				this.Frequency = other.Frequency;
				result = true;
			}
			return result;
		}
	}
}
