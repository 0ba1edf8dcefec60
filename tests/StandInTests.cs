using System.Net;
using System.Net.Sockets;
using Xunit;

namespace Tests
{
    /// <summary>The program's comms state (SolteToMasterIf, DevCommsStatusData) is process-wide: these run alone.</summary>
    [CollectionDefinition("Device stand-in", DisableParallelization = true)]
    public class StandInCollection
    {
    }

    /// <summary>The stand-in tests' ports.</summary>
    internal static class StandInTests
    {
        /// <summary>A port p with p + 1 free as well (the replies go to the sender's port + 1).</summary>
        internal static int FreePortPair()
        {
            while (true)
            {
                using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                {
                    int port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
                    try
                    {
                        using (new UdpClient(new IPEndPoint(IPAddress.Loopback, port + 1)))
                            return port;
                    }
                    catch (SocketException)
                    {
                    }
                }
            }
        }
    }
}
