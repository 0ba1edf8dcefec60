using System;
using System.Collections.Generic;
using SolteTo.Device.Net;

namespace SolteTo.Device.PresetObj
{
	/// <summary>
	/// Base Class for Preset Objects.
	/// </summary>
	[Serializable]
	public abstract class BasePresetObject
	{
		// Preset Objects can be one of two categories
		// Category 1 - DSP Settings
		// POBJ 1-19  : Amplifier Channel 1 - Various DSP settings
		// Category 2 - Control Bus
		// POBJ 20-26  : Control Bus Settings for Amplifier Channel 1

		// Define this way
		public enum PresetObjects
		{
			/// <summary>
			/// Values are positional. Each channel takes 26 consecutive numbers (19 DSP, then 7
			/// control bus), so channel n's BASSENHANCE is 26*(n-1)+1. For example, channel 2
			/// starts at 27. Inserting or reordering a member renumbers every later object.
			/// </summary>
			POBJ_UNDEFINED = 0,     // Well, never know ?
			// Amplifier Channel 1
			// Category 1
			POBJ_AMPCH1_DSP_BASSENHANCE,
			POBJ_AMPCH1_DSP_BYPASS_CROSSOVERS,
			POBJ_AMPCH1_DSP_CROSSOVER1,
			POBJ_AMPCH1_DSP_CROSSOVER2,
			POBJ_AMPCH1_DSP_DELAY,
			POBJ_AMPCH1_DSP_INVERT,
			POBJ_AMPCH1_DSP_VOLUME,
			POBJ_AMPCH1_DSP_BYPASS_FILTERS,
			POBJ_AMPCH1_DSP_FILTER1,
			POBJ_AMPCH1_DSP_FILTER2,
			POBJ_AMPCH1_DSP_FILTER3,
			POBJ_AMPCH1_DSP_FILTER4,
			POBJ_AMPCH1_DSP_FILTER5,
			POBJ_AMPCH1_DSP_FILTER6,
			POBJ_AMPCH1_DSP_FILTER7,
			POBJ_AMPCH1_DSP_FILTER8,
			POBJ_AMPCH1_DSP_FILTER9,
			POBJ_AMPCH1_DSP_FILTER10,
			POBJ_AMPCH1_DSP_DYNAMICS,
			// Category 2
			POBJ_AMPCH1_CB_MIXINPUT1,   // INP1 Level
			POBJ_AMPCH1_CB_MIXINPUT2,   // INP2 Level
			POBJ_AMPCH1_CB_MIXINPUT3,   // INP3 Level
			POBJ_AMPCH1_CB_MIXINPUT4,   // INP4 Level
			POBJ_AMPCH1_CB_MIXPINKNOISE,    // Level
			POBJ_AMPCH1_CB_MIXOVERRIDE,     // Select
			POBJ_AMPCH1_CB_OUTPUTLEVEL,     // Amp Ch1 Level
			// Amplifier Channel 2
			// Category 1
			POBJ_AMPCH2_DSP_BASSENHANCE,
			POBJ_AMPCH2_DSP_BYPASS_CROSSOVERS,
			POBJ_AMPCH2_DSP_CROSSOVER1,
			POBJ_AMPCH2_DSP_CROSSOVER2,
			POBJ_AMPCH2_DSP_DELAY,
			POBJ_AMPCH2_DSP_INVERT,
			POBJ_AMPCH2_DSP_VOLUME,
			POBJ_AMPCH2_DSP_BYPASS_FILTERS,
			POBJ_AMPCH2_DSP_FILTER1,
			POBJ_AMPCH2_DSP_FILTER2,
			POBJ_AMPCH2_DSP_FILTER3,
			POBJ_AMPCH2_DSP_FILTER4,
			POBJ_AMPCH2_DSP_FILTER5,
			POBJ_AMPCH2_DSP_FILTER6,
			POBJ_AMPCH2_DSP_FILTER7,
			POBJ_AMPCH2_DSP_FILTER8,
			POBJ_AMPCH2_DSP_FILTER9,
			POBJ_AMPCH2_DSP_FILTER10,
			POBJ_AMPCH2_DSP_DYNAMICS,
			// Category 2
			POBJ_AMPCH2_CB_MIXINPUT1,   // INP1 Level
			POBJ_AMPCH2_CB_MIXINPUT2,   // INP2 Level
			POBJ_AMPCH2_CB_MIXINPUT3,   // INP3 Level
			POBJ_AMPCH2_CB_MIXINPUT4,   // INP4 Level
			POBJ_AMPCH2_CB_MIXPINKNOISE,    // Level
			POBJ_AMPCH2_CB_MIXOVERRIDE,     // Select
			POBJ_AMPCH2_CB_OUTPUTLEVEL,     // Amp Ch2 Level
			// Amplifier Channel 3
			// Category 1
			POBJ_AMPCH3_DSP_BASSENHANCE,
			POBJ_AMPCH3_DSP_BYPASS_CROSSOVERS,
			POBJ_AMPCH3_DSP_CROSSOVER1,
			POBJ_AMPCH3_DSP_CROSSOVER2,
			POBJ_AMPCH3_DSP_DELAY,
			POBJ_AMPCH3_DSP_INVERT,
			POBJ_AMPCH3_DSP_VOLUME,
			POBJ_AMPCH3_DSP_BYPASS_FILTERS,
			POBJ_AMPCH3_DSP_FILTER1,
			POBJ_AMPCH3_DSP_FILTER2,
			POBJ_AMPCH3_DSP_FILTER3,
			POBJ_AMPCH3_DSP_FILTER4,
			POBJ_AMPCH3_DSP_FILTER5,
			POBJ_AMPCH3_DSP_FILTER6,
			POBJ_AMPCH3_DSP_FILTER7,
			POBJ_AMPCH3_DSP_FILTER8,
			POBJ_AMPCH3_DSP_FILTER9,
			POBJ_AMPCH3_DSP_FILTER10,
			POBJ_AMPCH3_DSP_DYNAMICS,
			// Category 2
			POBJ_AMPCH3_CB_MIXINPUT1,   // INP1 Level
			POBJ_AMPCH3_CB_MIXINPUT2,   // INP2 Level
			POBJ_AMPCH3_CB_MIXINPUT3,   // INP3 Level
			POBJ_AMPCH3_CB_MIXINPUT4,   // INP4 Level
			POBJ_AMPCH3_CB_MIXPINKNOISE,    // Level
			POBJ_AMPCH3_CB_MIXOVERRIDE,     // Select
			POBJ_AMPCH3_CB_OUTPUTLEVEL,     // Amp Ch3 Level
			// Amplifier Channel 4
			// Category 1
			POBJ_AMPCH4_DSP_BASSENHANCE,
			POBJ_AMPCH4_DSP_BYPASS_CROSSOVERS,
			POBJ_AMPCH4_DSP_CROSSOVER1,
			POBJ_AMPCH4_DSP_CROSSOVER2,
			POBJ_AMPCH4_DSP_DELAY,
			POBJ_AMPCH4_DSP_INVERT,
			POBJ_AMPCH4_DSP_VOLUME,
			POBJ_AMPCH4_DSP_BYPASS_FILTERS,
			POBJ_AMPCH4_DSP_FILTER1,
			POBJ_AMPCH4_DSP_FILTER2,
			POBJ_AMPCH4_DSP_FILTER3,
			POBJ_AMPCH4_DSP_FILTER4,
			POBJ_AMPCH4_DSP_FILTER5,
			POBJ_AMPCH4_DSP_FILTER6,
			POBJ_AMPCH4_DSP_FILTER7,
			POBJ_AMPCH4_DSP_FILTER8,
			POBJ_AMPCH4_DSP_FILTER9,
			POBJ_AMPCH4_DSP_FILTER10,
			POBJ_AMPCH4_DSP_DYNAMICS,
			// Category 2
			POBJ_AMPCH4_CB_MIXINPUT1,   // INP1 Level
			POBJ_AMPCH4_CB_MIXINPUT2,   // INP2 Level
			POBJ_AMPCH4_CB_MIXINPUT3,   // INP3 Level
			POBJ_AMPCH4_CB_MIXINPUT4,   // INP4 Level
			POBJ_AMPCH4_CB_MIXPINKNOISE,    // Level
			POBJ_AMPCH4_CB_MIXOVERRIDE,     // Select
			POBJ_AMPCH4_CB_OUTPUTLEVEL,     // Amp Ch4 Level
			/// <summary>
			/// This evaluates to 105 because POBJ_UNDEFINED occupies 0. The 104 real objects run
			/// from 1 (channel 1 BASSENHANCE) to 104 (channel 4 OUTPUTLEVEL).
			/// </summary>
			NUM_PRESET_OBJECTS              // 104 objects
		}

		// Members
		protected ushort _objId;
		protected byte _presetId;

		/// <summary>
		/// Abstract Method to set internal implementation from a byte array data.
		/// </summary>
		/// <param name="bs">Byte Array</param>
		/// <param name="startIndex">Start Index into Byte Array</param>
		/// <returns>True if any new value is set.</returns>
		public abstract bool AttemptToSet(byte[] bs, int startIndex);

		/// <summary>
		/// Abstract Method to set internal implementation from an existing implementation.
		/// </summary>
		/// <param name="src">Source PresetObject</param>
		/// <returns>True if any new value is set.</returns>
		public abstract bool AttemptToCopy(BasePresetObject src);
		
		// Get Device Read or Write 'Raw' Data
		/// <summary>
		/// Method to create the raw byte list for a write packet.
		/// </summary>
		/// <remarks>Default implementation returns a null. Override this implementation to supply raw byte list.</remarks>
		/// <returns>Raw byte list to be used in a write packet.</returns>
		public virtual List<byte> GetPresetObjectWriteRawData() { return null; }
		
		/// <summary>
		/// Abstract Method to get the length of the byte array to store a preset object in Ram Memory.
		/// </summary>
		/// <returns>Byte array length.</returns>
		public abstract int GetPresetObjectRamStoreByteLength();

		/// <summary>
		/// Abstract Method to get the length of the byte array to store a preset object in NV (SPI flash) Memory.
		/// </summary>
		/// <returns>Byte array length.</returns>
		public abstract int GetPresetObjectNvStoreByteLength();

		/// <summary>
		/// Get the Preset Object ID.
		/// </summary>
		public ushort PresetObjectNumber
		{
			get { return _objId; }
			set { _objId = value; }
		}

		/// <summary>
		/// Get the Preset ID. 
		/// </summary>
		public byte PresetId
		{
			get { return _presetId; }
			set { _presetId = value; }
		}

		/// <summary>
		/// Method to create a NetPacketPobj object for a write packet.
		/// </summary>
		/// <param name="forceNvWrite">Force a write to NV memory (SPI Flash).</param>
		/// <returns>NetPacketPobj object.</returns>
		public BaseNetPacket GetPresetObjectWritePacket(bool forceNvWrite)
		{
			// Subclasses must override GetPresetObjectWriteRawData. The base version returns null,
			// and ToArray would then throw NullReferenceException. The shown subclasses already
			// end that data with their own CRC8, and NvCommit only carries the caller's choice.
			return new NetPacketPobj() { NvCommit = forceNvWrite, IsReadRequest = false, PresetId = this.PresetId, ObjectId = this.PresetObjectNumber,
				Data = this.GetPresetObjectWriteRawData().ToArray() };
		}

		/// <summary>
		/// This always returns 0, so every packet constructor parses ReceivedData from its first
		/// byte.
		/// </summary>
		protected int ExtractHeaderFromPacket(NetPacketPobj pkt)
		{
			int index;
			index = 0;
			return index;
		}

		/// <summary>
		/// Method to create a NetPacketPobj object for a read packet.
		/// </summary>
		/// <returns>NetPacketPobj object.</returns>
		public NetPacketPobj GetPresetObjectReadPacket()
		{
			// A read request carries only the preset and object identifiers; Data and NvCommit are
			// left unset.
			return new NetPacketPobj() { IsReadRequest = true, PresetId = this.PresetId, ObjectId = this.PresetObjectNumber };
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		protected BasePresetObject()
		{

		}
	}
}
