// Stand-in for the device, not the device: a console program that answers the programs' UDP protocol
// on a loopback address so that SolteTo and PotProcessor can be run and tested on this machine.
//   mono DeviceStandIn.exe --product amplifier|processor --listen 127.0.0.1:12128 [--rs485 "cp=1,2 cs=1 page=1"] [--password secret] [--firmware 1.1.3]
// It receives on the given address and answers each request to the sender's address on port + 1.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using SolteTo.Device.Net;

namespace DeviceStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string product = "amplifier";
            string listen = "127.0.0.1:12128";
            string rs485 = null;
            string password = null;
            string firmware = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--product")
                    product = args[i + 1];
                else if (args[i] == "--listen")
                    listen = args[i + 1];
                else if (args[i] == "--rs485")
                    rs485 = args[i + 1];
                else if (args[i] == "--password")
                    password = args[i + 1];
                else if (args[i] == "--firmware")
                    firmware = args[i + 1];
            }

            Model model = Model.Create(product);
            IPAddress address;
            int port;
            string[] parts = listen.Split(':');
            if (model == null || parts.Length != 2 || !IPAddress.TryParse(parts[0], out address) ||
                !int.TryParse(parts[1], out port) || !IPAddress.IsLoopback(address))
            {
                Console.Error.WriteLine("usage: DeviceStandIn.exe --product amplifier|processor --listen 127.0.0.1:12128 (a loopback address)");
                return 2;
            }

            if (rs485 != null && model is ProcessorModel)
                ((ProcessorModel)model).SetRs485(rs485);
            var device = new Device(model, address);
            if (password != null)
                device.EnforceHardwarePassword(password);
            if (firmware != null)
                device.ReportFirmware(firmware);
            Serve(device, port);
            return 0;
        }

        /// <summary>
        /// Answers requests until the process ends. Replies leave from the unit's own address; when
        /// the unit's IP changes (a BOOT after an FIPC, NVCF), the listener moves to the new address.
        /// The address it started on keeps listening too: the programs' settings send their broadcasts
        /// (discovery, FIPC, BOOT) there.
        /// </summary>
        public static void Serve(Device device, int port)
        {
            UdpClient start = null, udp = null;
            IPAddress bound = null;
            while (true)
            {
                if (!device.Address.Equals(bound))
                {
                    if (udp != start)
                        udp.Close();
                    bound = device.Address;
                    udp = start != null && bound.Equals(((IPEndPoint)start.Client.LocalEndPoint).Address) ? start : new UdpClient(new IPEndPoint(bound, port));
                    start = start ?? udp;
                    Console.WriteLine("Device stand-in listening on {0}:{1}", bound, port);
                }

                List<Socket> ready = new[] { start.Client, udp.Client }.Distinct().ToList();
                Socket.Select(ready, null, null, -1);
                IPEndPoint from = null;
                byte[] request = (ready[0] == udp.Client ? udp : start).Receive(ref from);
                if (!IPAddress.IsLoopback(from.Address))
                {
                    Console.WriteLine("ignored a datagram from {0}: this stand-in answers the loopback only", from);
                    continue;
                }

                BaseNetPacket reply;
                try
                {
                    reply = device.Handle(request, from.ToString());
                }
                catch (Exception e)
                {
                    Console.WriteLine("malformed {0} from {1}: {2}", Datagram.GetCommandTypeFromStream(request), from, e.Message);
                    continue;
                }
                if (reply == null)
                    continue;
                byte[] bytes = reply.ByteStream;
                udp.Send(bytes, bytes.Length, new IPEndPoint(from.Address, port + 1));
                Console.WriteLine("{0} #{1} from {2} -> {3}", Datagram.GetCommandTypeFromStream(request), reply.SeqNum, from, reply.Command);
            }
        }
    }
}
