// Stand-in PLC (a device, not rebuilt): keeps bit and word values as text by address and serves the
// line protocol of stubs/HslCommunication on TCP: "READ <address>" answers "OK <value>" (an address
// never written reads 0), "WRITE <address> <value>" answers "OK". Run: PlcDevice [ip] [port].
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace PlcDevice
{
    public class PlcDevice
    {
        public ConcurrentDictionary<string, string> Values { get; } = new ConcurrentDictionary<string, string>();
        private TcpListener listener;
        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        public PlcDevice(string ip, int port)
        {
            listener = new TcpListener(IPAddress.Parse(ip), port);
            listener.Start();
            Task.Run(AcceptLoop);
        }

        private async Task AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try { client = await listener.AcceptTcpClientAsync(); }
                catch { return; }
                _ = Task.Run(() => Serve(client));
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\n" };
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        writer.WriteLine(Answer(line.Trim()));
                    }
                }
                catch (IOException) { }
            }
        }

        public string Answer(string line)
        {
            string[] parts = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 2 && parts[0] == "READ")
            {
                return "OK " + (Values.TryGetValue(parts[1], out string value) ? value : "0");
            }
            if (parts.Length == 3 && parts[0] == "WRITE")
            {
                Values[parts[1]] = parts[2];
                Console.WriteLine($"WRITE {parts[1]} = {parts[2]}");
                return "OK";
            }
            return "ERR unknown command";
        }

        public static void Main(string[] args)
        {
            PlcDevice device = new PlcDevice(args.Length > 0 ? args[0] : "127.0.0.1", args.Length > 1 ? int.Parse(args[1]) : 9600);
            Console.WriteLine($"stand-in PLC listening on port {device.Port}");
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
