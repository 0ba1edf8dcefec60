/*
 * Turns a raw received byte array into the matching reply packet object. BuildPacket first returns
 * null for anything that is null, shorter than 14 bytes, longer than 282 bytes, lacking a valid
 * protocol id, or not sent by a slave. It then reads the four-character command string and
 * constructs the class for it; an unknown command also gives null. Callers therefore have to check
 * for null, and any exception from a packet constructor, such as one caused by a too-short
 * payload, passes up unchanged.
 */
namespace SolteTo.Device.Net 
{
    public static class PacketFactory
    {
        public static NetPacketGenericReply BuildPacket(byte[] rawStream)
        {
            NetPacketGenericReply pkt = null;

            if( rawStream == null)
            {
                return pkt;
            }

            if( rawStream.Length == 0)
            {
                return pkt;
            }

            // Streams shorter than 14 bytes are dropped before any header field is read from them.
            if( rawStream.Length < 14)
            {
                return pkt;
            }

            if( rawStream.Length > 282 ) // max packet length allowed
            {
                return pkt;
            }

            if( BaseNetPacket.IsProtocolIdValid(rawStream) == false)
            {
                return pkt;
            }

            if( BaseNetPacket.IsPacketFromSlave(rawStream) == false)
            {
                return pkt;
            }

            string cmdType = BaseNetPacket.GetCommandTypeFromStream(rawStream);

            // NetPacketSeiz derives from BaseNetPacket rather than NetPacketGenericReply, so it
            // could not be returned here; SEIZ and every other unlisted string leave pkt null.
            switch (cmdType)
            {
                case "ACKN":
                    {
                        pkt = new NetPacketAckn(rawStream);
                    }
                    break;
                    
                case "NACK":
                    {
                        pkt = new NetPacketNack(rawStream);
                    }
                    break;
                    
                case "BACK":
                    {
                        pkt = new NetPacketBack(rawStream);
                    }
                    break;
                    
                case "EXPL":
                    {
                        pkt = new NetPacketExpl(rawStream);
                    }
                    break;
                    
                case "WHAT":
                    {
                        pkt = new NetPacketWhat(rawStream);
                    }
                    break;
                    
                case "SMON":
                    {
                        pkt = new NetPacketSmon(rawStream);
                    }
                    break;
                    
                case "SYNC":
                    {
                        pkt = new NetPacketSync(rawStream);
                    }
                    break;
                    
                case "NVCF":
                    {
                        pkt = new NetPacketNvcf(rawStream);
                    }
                    break;
                    
                case "FCMD":
                    {
                        pkt = new NetPacketFcmd(rawStream);
                    }
                    break;

                case "PSET":
                    {
                        pkt = new NetPacketPset(rawStream);
                    }
                    break;

                case "PASS":
                    {
                        pkt = new NetPacketPass(rawStream);
                    }
                    break;
                case "IGNO":
                    {
                        pkt = new NetPacketIgno(rawStream);
                    }
                    break;
                case "SEPL":
                    {
                        pkt = new NetPacketSepl(rawStream);
                    }
                    break;

                case "TLOG":
                    {
                        pkt = new NetPacketTlog(rawStream);
                    }
                    break;
            }

            return pkt;
        }

        /// <summary>
        /// The name ChangeHwDetailsControl (and the root-level UdpChannel and DeviceDiscoveryTask) use.
        /// </summary>
        public static NetPacketGenericReply CreatePacket(byte[] bs)
        {
            // Forwards unchanged, so every rejection rule of BuildPacket applies.
            return BuildPacket(bs);
        }
    }
}
