using System.Linq;
using SolteTo.Device.Net;

/// <summary>
/// A static class used to create BaseNetPacket objects from byte streams.
/// </summary>
static class PacketFactory
{
	/// <summary>
	/// Create a NetPacket object from a received stream of bytes.
	/// </summary>
	/// <param name="bs">The stream of received byte values.</param>
	/// <returns>A reply packet object of a subtype deduced by the id values.</returns>
	public static NetPacketGenericReply CreatePacket(byte[] bs)
	{
		if (bs == null || bs.Length == 0)
        {
			return (null);
		}
		// Streams shorter than 14 bytes or longer than 282 bytes are dropped before the header is
		// read.
		if (bs.Length < 8 + 6)
        {
			return (null);
		}
		if (bs.Length > 282)
        {
			return (null);
		}
		if (!BaseNetPacket.IsProtocolIdValid(bs))
        {
			return (null);
		}
		if (!BaseNetPacket.IsPacketFromSlave(bs))
        {
			return (null);
		}

		NetPacketGenericReply args = null;
		// Unknown command types return null. A constructor can still throw, for example on a WHAT
		// or EXPL payload of unexpected length, and the exception reaches the caller.
		switch (BaseNetPacket.GetCommandTypeFromStream(bs))
        {
			case "ACKN":
				args = new NetPacketAckn(bs);
				break;
			case "NACK":
				args = new NetPacketNack(bs);
				break;
			case "BACK":
				args = new NetPacketBack(bs);
				break;
			case "EXPL":
				args = new NetPacketExpl(bs);
				break;
			case "WHAT":
				args = new NetPacketWhat(bs);
				break;
			case "SMON":
                args = new NetPacketSmon(bs);
				break;
			case "SYNC":
				args = new NetPacketSync(bs);
				break;
			case "NVCF":
				args = new NetPacketNvcf(bs);
				break;
			case "FCMD":
				args = new NetPacketFcmd(bs);
				break;
			case "PSET":
				args = new NetPacketPset(bs);
				break;
            case "PASS":
                args = new NetPacketPass(bs);
                break;
            case "IGNO":
                args = new NetPacketIgno(bs);
                break;
            case "SEPL":
                args = new NetPacketSepl(bs);
                break;
            case "TLOG":
                args = new NetPacketTlog(bs);
                break;
		} // EndSwitch
		return (args);
	} // EndMethod
} // EndClass
