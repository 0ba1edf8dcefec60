using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PotProcessor.Device.Net;
using PotProcessor.Device.Tools;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.Net;

namespace PotProcessor.Device.GlobalObj
{
    /// <summary>
    /// Summary description for GlobalObjProcAvbSetup.
    /// </summary>
    public class GlobalObjProcAvbSetup : BaseGlobalObject
    {
		/// <summary>
		/// Only the stream ID and the enabled flag carry data. The rest of the 50-byte payload is
		/// padding.
		/// </summary>
		private ulong _streamId;
		private bool _enabled;


		
		/// <summary>
		/// Default constructor
		/// </summary>
		public GlobalObjProcAvbSetup() : base()
        {
        }

		
		
		/// <summary>
		/// Initializes a new instance of the <see cref="GlobalObjProcAvbSetup"/> class.
		/// </summary>
		/// <param name="objId">The object's id</param>
		public GlobalObjProcAvbSetup(ushort objId)
		{
            GlobalObjectNumber = objId;
		}

		
		/// <summary>
		/// Initializes a new instance of the <see cref="GlobalObjProcAvbSetup"/> class from packet.
		/// </summary>
		/// <param name="pkt">Net packet containing raw data</param>
		public GlobalObjProcAvbSetup(NetPacketGobj pkt)
		{
			int startIndex = ExtractHeaderFromPacket(pkt);
			ExtractDataFromPacket(pkt.ReceivedData, startIndex);
		}

		
		/// <summary>
		/// Gets or sets the AVB device's stream id value
		/// </summary>
		/// <value>The stream id.</value>
		public ulong StreamId
		{
			get
			{
				return _streamId;
			}
			set
			{
				_streamId = value;
			}
		}

		
		/// <summary>
		/// Gets or sets a value indicating whether this instance is enabled.
		/// </summary>
		/// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
		public bool Enabled
		{
			get
			{
				return _enabled;
			}
			set
			{
				_enabled = value;
			}
		}

		
		#region BaseGlobalObject abstract functions

		/// <summary>
		/// Gets the global object write raw data.
		/// </summary>
		/// <returns></returns>
		public override List<byte> GetGlobalObjectWriteRawData()
		{
			// Layout: bytes 0-7 are the stream ID, byte 8 is enabled (1 or 0), bytes 9-49 are
			// zero, and byte 50 is a CRC-8. BitConverter writes the ID in the host's byte order,
			// and the read uses BitConverter too.
			List<byte> data = new List<byte>();

            // 64-bit stream ID value
            data.AddRange(BitConverter.GetBytes(_streamId));

            // The current enabled state
            data.Add(Convert.ToByte(_enabled));

            // Pad with zeroes
            for (int i = 0; i < 41; i++)
            {
                // 8 + 1 + 41 = 50 data bytes, matching GetGlobalObjectByteLength.
                data.Add(0);
            }

            data.Add(Crc8.GetCrc8Type1FromDataList(data));

            return data;
		}

		
		/// <summary>
		/// Gets the global object byte length.
		/// </summary>
		/// <returns></returns>
		public override int GetGlobalObjectByteLength()
        {
            // Counts the data bytes only. The CRC byte is not included.
            return 50;
		}
		

		/// <summary>
		/// Extracts the data from packet.
		/// </summary>
		/// <param name="bs">The bs.</param>
		/// <param name="startIndex">Start index of the bs.</param>
		/// <returns></returns>
		private bool ExtractDataFromPacket(byte[] bs, int startIndex)
        {
			// bs must hold at least 9 bytes from startIndex. The padding and the CRC are not read.
			ulong streamId0 = BitConverter.ToUInt64(bs, startIndex);
            // Any nonzero byte reads as enabled.
            bool enabled0 = Convert.ToBoolean(bs[startIndex + 8]);
            bool wasUpdated = false;
            if (streamId0 != StreamId)
            {
                StreamId = streamId0;
                wasUpdated = true;
            }
            if (enabled0 != Enabled)
            {
                Enabled = enabled0;
                wasUpdated = true;
            }

            return wasUpdated;
        }

		/// <summary>
		/// Attempts to set the values of indivdual GOBJ class using the supplied raw data
		/// </summary>
		/// <param name="bs">An array of bytes which is the raw data.</param>
		/// <param name="startIndex">Start index of the raw data section</param>
		/// <returns>
		/// Returns 'true' if the GOBJ was changed by the packet data
		/// </returns>
		public override bool AttemptToSet(byte[] bs, int startIndex)
        {
			return ExtractDataFromPacket(bs, startIndex);
		}

		#endregion
	}
}
