// Stand-in for VBOT pan/tilt units and their cameras, for running VbotFinder without the device.
// Each unit is given on the command line as address,hostname,mac,version,layout (layout: the
// number of fields in its find reply, 10, 12 or 13), for example
//   VbotDevice.exe 10.77.0.2,VBOT-A,00:50:c2:6e:90:01,2.2.5,13 10.77.0.3,VBOT-B,00:50:c2:6e:90:02,2.1.0,10
// It answers find and set commands on UDP 3366, VISCA over IP on 52381 and the camera network
// frames on 52380, keeps the state that they set, and prints one line for each packet it receives
// and for each change it makes.
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace VbotDevice
{
    internal static class Program
    {
        internal static readonly object Sync = new object();
        internal static readonly Encoding Latin1 = Encoding.GetEncoding("ISO-8859-1");
        static readonly List<Unit> units = new List<Unit>();

        static void Main(string[] args)
        {
            foreach (string arg in args)
            {
                string[] p = arg.Split(',');
                units.Add(new Unit(p[0], p[1], p[2], p[3], int.Parse(p[4])));
            }
            if (units.Count == 0)
            {
                Console.WriteLine("usage: VbotDevice address,hostname,mac,version,layout ...");
                return;
            }

            Listen(Bind(IPAddress.Any, 3366), OnSettings);
            Listen(Bind(IPAddress.Any, 52380), OnCameraNetwork);
            foreach (Unit unit in units)
            {
                unit.SettingsSocket = Bind(IPAddress.Parse(unit.Ip), 3366);
                unit.CameraSocket = Bind(IPAddress.Parse(unit.Ip), 52380);
                unit.ViscaSocket = Bind(IPAddress.Parse(unit.Ip), 52381);
                Listen(unit.ViscaSocket, unit.OnVisca);
                Console.WriteLine($"unit {unit.Hostname} {unit.Mac} at {unit.Ip}, layout {unit.Layout}");
            }
            Console.WriteLine("ready");

            while (true)
            {
                Thread.Sleep(100);
                lock (Sync)
                {
                    foreach (Unit unit in units)
                        unit.Step();
                }
            }
        }

        internal static Socket Bind(IPAddress address, int port)
        {
            var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            socket.EnableBroadcast = true;
            socket.Bind(new IPEndPoint(address, port));
            return socket;
        }

        internal static void Listen(Socket socket, Action<byte[], IPEndPoint> handler)
        {
            var thread = new Thread(() =>
            {
                var buffer = new byte[2048];
                while (true)
                {
                    EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    int n;
                    try
                    {
                        n = socket.ReceiveFrom(buffer, ref from);
                    }
                    catch (SocketException)
                    {
                        continue;
                    }
                    catch (ObjectDisposedException)
                    {
                        return;
                    }
                    byte[] data = new byte[n];
                    Array.Copy(buffer, data, n);
                    lock (Sync)
                    {
                        handler(data, (IPEndPoint)from);
                    }
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        internal static string Hex(byte[] data)
        {
            return BitConverter.ToString(data).Replace("-", " ");
        }

        /// <summary>Port 3366: get-seltazo and seltazo-set-... text commands.</summary>
        static void OnSettings(byte[] data, IPEndPoint from)
        {
            string text = Encoding.UTF8.GetString(data).TrimEnd('\0');
            if (text.StartsWith("seltazo:"))
                return; // another unit's find reply
            Console.WriteLine($"3366 from {from}: {text}");
            foreach (Unit unit in units)
            {
                if (text == "get-seltazo")
                {
                    string reply = unit.FindReply();
                    unit.SettingsSocket.SendTo(Encoding.UTF8.GetBytes(reply), from);
                    Console.WriteLine($"3366 {unit.Ip} replied: {reply}");
                }
                else
                {
                    unit.ApplySetting(text);
                }
            }
        }

        /// <summary>Port 52380: the camera network search and the camera's network settings.</summary>
        static void OnCameraNetwork(byte[] data, IPEndPoint from)
        {
            if (data.Length < 3 || data[0] != 0x02 || data[data.Length - 1] != 0x03)
                return;
            string[] fields = Latin1.GetString(data, 1, data.Length - 3).Split('\u00FF');
            Console.WriteLine($"52380 from {from}: {string.Join(" | ", fields)}");
            foreach (Unit unit in units)
            {
                if (fields[0] == "ENQ:network")
                {
                    byte[] reply = unit.CameraNetworkReply();
                    unit.CameraSocket.SendTo(reply, new IPEndPoint(from.Address, 52380));
                    Console.WriteLine($"52380 {unit.Ip} replied: {Latin1.GetString(reply)}");
                }
                else
                {
                    unit.ApplyCameraNetwork(fields);
                }
            }
        }
    }
}
