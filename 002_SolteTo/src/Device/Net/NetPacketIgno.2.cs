using System;
using System.Net.Sockets;

namespace SolteTo.Device.Net
{
	/// <summary>
	/// The ignore reply packet class
	/// </summary>
	public class NetPacketIgno : NetPacketGenericReply
	{
		/// <summary>
		/// Constructor for IGNO subclass.
		/// </summary>
		/// <param name="bs">Reply packet.</param>
		public NetPacketIgno(byte[] bs) : base(bs)
		{
			// This reply has no payload accessors, and only its command type is checked.
			if (this._cmdStr != "IGNO")
			{
				throw new Exception("Unexpected packet type in construction.");
			}
		} // EndMethod
	} // EndClass
} // EndNamespace
