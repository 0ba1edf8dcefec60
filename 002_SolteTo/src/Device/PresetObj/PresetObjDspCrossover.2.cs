using System;
using System.Collections.Generic;
using SolteTo.Device.Net;

namespace SolteTo.Device.PresetObj
{
	/// <summary>
	/// An implementation of a Preset Object - Crossover Parameters.
	/// Inherits BasePresetObject.
	/// </summary>
	[Serializable]
	public class PresetObjDspCrossover : BasePresetObject
	{
		// Defines

		/// <summary>
		/// An enum of filter type.
		/// </summary>
		public enum CrossoverFilterType
		{
			/// <summary>
			/// Values 0..8 are sent as their numeric value in the 6-bit type field, so reordering
			/// changes what the device receives. The numbering differs from the advanced crossover
			/// enum: Bessel2 is 4 here but 8 there.
			/// </summary>
			Butterworth1,
			Butterworth2,
			Butterworth3,
			Butterworth4,
			Bessel2,
			Bessel3,
			Bessel4,
			LinkwitzRiley2,
			LinkwitzRiley4,
		}

		/// <summary>
		/// An enum of filter pass type - Low-Pass or High-Pass.
		/// </summary>
		public enum CrossoverFilterPassType
		{
			LowPass = 0,
			HighPass = 1
		}

		/// <summary>
		/// The Frequency setter clamps to this range. The maximum packs as 200000 tenths of Hz,
		/// inside the 24-bit frequency field.
		/// </summary>
		public const double FREQUENCY_MAX = 20000.0;
		public const double FREQUENCY_MIN = 20.0;
		public const double FREQUENCY_DEFAULT = 1000.0;

		public const CrossoverFilterType EQTYPE_DEFAULT = CrossoverFilterType.Butterworth2;
		public const CrossoverFilterPassType EQPASSTYPE_DEFAULT = CrossoverFilterPassType.LowPass;
		/// <summary>
		/// New objects start bypassed. Writes set the bypass bit when Bypass equals this value, so
		/// changing the default inverts the encoding.
		/// </summary>
		public const bool BYPASS_DEFAULT = true;


		private const byte BYPASS_MASK = 0x80;
		private const byte BYPASS_INV_MASK = unchecked((byte)(~BYPASS_MASK));
		private const byte IS_HPF_MASK = 0x40;
		private const byte IS_HPF_INV_MASK = unchecked((byte)(~IS_HPF_MASK));
		private const byte XO_TYPE_MASK = 0x3F;

		// Members
		private CrossoverFilterType _crossoverType;
		private CrossoverFilterPassType _crossoverPassType;
		private double _frequency;
		private bool _bypass;

		// Public Methods

		/// <summary>
		/// Constructor. Presets defaults.
		/// </summary>
		public PresetObjDspCrossover()
		{
			CrossoverType = EQTYPE_DEFAULT;
			CrossoverPassType = EQPASSTYPE_DEFAULT;
			Frequency = FREQUENCY_DEFAULT;
			Bypass = (bool)BYPASS_DEFAULT;
		}


		/// <summary>
		/// Constructor for class by specifying internal default and the Preset ID and Preset Object number.
		/// </summary>
		/// <param name="presetId">Preset ID.</param>
		/// <param name="presetObjNum">Preset Object number.</param>
		public PresetObjDspCrossover(byte presetId, ushort presetObjNum)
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
		public PresetObjDspCrossover(byte presetId, ushort presetObjNum, CrossoverFilterType type, CrossoverFilterPassType p, double f, bool b)
		{
			// Check parameters at later stage
			CrossoverType = type;
			CrossoverPassType = p;
			// This goes through the clamping setter, so out-of-range frequencies land on 20 or
			// 20000 Hz.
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
		public PresetObjDspCrossover(NetPacketPobj pkt)
			: base()
		{
			int index;
			index = ExtractHeaderFromPacket(pkt);
			// ExtractHeaderFromPacket returns 0, so parsing starts at the first byte of
			// ReceivedData.
			this.Set(pkt.ReceivedData, index);
		}

		// Getters / Setters

		/// <summary>
		/// Get or Set Crossover Filter Type.
		/// </summary>
		public CrossoverFilterType CrossoverType
		{
			get { return _crossoverType; }
			set { _crossoverType = value; }
		}

		/// <summary>
		/// Get or Set Crossover Filter Pass Type.
		/// </summary>
		public CrossoverFilterPassType CrossoverPassType
		{
			get { return _crossoverPassType; }
			set { _crossoverPassType = value; }
		}

		/// <summary>
		/// Get or Set Frequency.
		/// </summary>
		public double Frequency
		{
			get { return _frequency; }
			set
			{
				// Limit Check if required
				if (value > FREQUENCY_MAX)
				{
					_frequency = FREQUENCY_MAX;
				}
				else if (value < FREQUENCY_MIN)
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
		public static bool IsFrequencyVariable(CrossoverFilterType type)
		{
			// No Constant PB Gain Crossovers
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
			crossoverTypeByte = (byte)this.CrossoverType;

			// Type can be low Pass or High Pass
			if (this.Bypass == (bool)BYPASS_DEFAULT)
			{
				// BYPASS_DEFAULT is true, so the bit is set exactly when Bypass is true.
				crossoverTypeByte = (byte)(crossoverTypeByte | BYPASS_MASK);
			}
			if (this.CrossoverPassType == CrossoverFilterPassType.HighPass)
			{
				crossoverTypeByte = (byte)(crossoverTypeByte | IS_HPF_MASK);
			}

			// Combine frequency and Bypass_Mask / IS_HPF_MASK / XO_TYPE_32
			crossoverByte = (uint)(Math.Round(this.Frequency, 1) * 10.0);
			// The << operator binds tighter than |, so only the type byte is shifted. Example:
			// HighPass LinkwitzRiley4 at 2500 Hz, active, gives type byte 8 | 0x40 = 0x48 and
			// packs to 0x480061A8.
			crossoverByte = crossoverByte | (uint)(crossoverTypeByte) << 24;

			// Unsigned 32 bit value - [0] to [23] frequency in tenths of Hertz
			// [24] to [31] - Bypass flag, filter type and crossover type
			byteList.AddRange(ByteCodec.ConvertNumberToBytesLE(crossoverByte));

			FilterCoefficients[] coeff;
			// The design must return at least one section, because coeff[0] is read
			// unconditionally. Only the first two sections are packed; any further ones are
			// ignored.
			coeff = CrossoverDesigner.DesignCrossover(this, 48000.0, false);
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
				// A unity-gain pass-through section fills the second slot when the design returns
				// only one, keeping the data at two sections.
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
			// length is 4 + 2*5*4 + 1 = 45 bytes, matching GetPresetObjectNvStoreByteLength.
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
			// 2 biquads
			return GetPresetObjectRamStoreByteLength() + (2 * 5 * 4) + 1;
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
			CrossoverFilterPassType filterTypeE;
			CrossoverFilterType eqTypeE;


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
			// Each field is compared before assignment, so result is true only if something
			// changed.
			if (this.Bypass != flag)
			{
				this.Bypass = flag;
				result = true;
			}
			// Filter Type - [Bit 6] - 1 = HPF
			flag = Convert.ToBoolean((crossoverTypeByte & IS_HPF_MASK) != 0);
			if (flag)
			{
				filterTypeE = CrossoverFilterPassType.HighPass;
			}
			else
			{
				filterTypeE = CrossoverFilterPassType.LowPass;
			}

			if (this.CrossoverPassType != filterTypeE)
			{
				this.CrossoverPassType = filterTypeE;
				result = true;
			}
			// Type - [Bits 5 to 0]
			eqTypeE = (CrossoverFilterType)(crossoverTypeByte & XO_TYPE_MASK);
			if (this.CrossoverType != eqTypeE)
			{
				this.CrossoverType = eqTypeE;
				result = true;
			}
			// Frequency - Devide by 10 to get the real value
			value = ((double)crossoverByte) / 10.0;
			// Raw counts are tenths of Hz, so 25000 becomes 2500.0. The assignment goes through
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
			return Set(bs, startIndex);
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
			PresetObjDspCrossover other = src as PresetObjDspCrossover;

			// src must be a PresetObjDspCrossover. For any other type, as yields null and this
			// line throws NullReferenceException.
			if (other.Bypass != this.Bypass)
			{
				this.Bypass = other.Bypass;
				result = true;
			}
			if (other.CrossoverPassType != this.CrossoverPassType)
			{
				this.CrossoverPassType = other.CrossoverPassType;
				result = true;
			}
			if (other.CrossoverType != this.CrossoverType)
			{
				this.CrossoverType = other.CrossoverType;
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
