// Stand-in for the HslCommunication package (not served here) and the PLCs it talks to: the classes
// and members that PmsSecondaryPackaging.Electronic calls. Every client speaks one plain text line protocol over TCP to the
// stand-in PLC (stubs/PlcDevice): "READ <address>" answers "OK <value>", "WRITE <address> <value>"
// answers "OK"; anything else answers "ERR <reason>". The licence call always refuses.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace HslCommunication
{
    /// <summary>
    /// Licence check of the library: this stand-in accepts no code.
    /// </summary>
    public static class Authorization
    {
        public static bool SetAuthorizationCode(string code)
        {
            return false;
        }
    }

    public class OperateResult
    {
        public bool IsSuccess { get; set; }
        public string Message { get; set; }

        public OperateResult() { }

        public OperateResult(string message)
        {
            Message = message;
        }
    }

    public class OperateResult<T> : OperateResult
    {
        public T Content { get; set; }
    }
}

namespace HslCommunication.Core.Net
{
    /// <summary>
    /// One TCP connection to a PLC, addressed by address strings such as "M100" or "D200".
    /// </summary>
    public class NetworkDeviceBase
    {
        private TcpClient client;
        private StreamReader reader;
        private StreamWriter writer;

        public string IpAddress { get; set; }
        public int Port { get; set; }

        public NetworkDeviceBase(string ipAddress, int port)
        {
            IpAddress = ipAddress;
            Port = port;
        }

        public OperateResult ConnectServer()
        {
            try
            {
                client?.Dispose();
                client = new TcpClient();
                client.Connect(IpAddress, Port);
                client.ReceiveTimeout = 2000;
                NetworkStream stream = client.GetStream();
                reader = new StreamReader(stream, Encoding.ASCII);
                writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\n" };
                return new OperateResult { IsSuccess = true };
            }
            catch (Exception ex)
            {
                client = null;
                return new OperateResult(ex.Message);
            }
        }

        private OperateResult<string> Request(string line)
        {
            // A dropped or never made connection is made again once before the request fails.
            for (int attempt = 0; attempt < 2; attempt++)
            {
                if (client == null && !ConnectServer().IsSuccess)
                {
                    continue;
                }
                try
                {
                    writer.WriteLine(line);
                    string answer = reader.ReadLine() ?? throw new IOException("connection closed");
                    if (answer.StartsWith("OK"))
                    {
                        return new OperateResult<string> { IsSuccess = true, Content = answer.Length > 3 ? answer.Substring(3) : "" };
                    }
                    return new OperateResult<string> { Message = answer };
                }
                catch (Exception ex) when (ex is IOException || ex is SocketException || ex is ObjectDisposedException)
                {
                    client?.Dispose();
                    client = null;
                }
            }
            return new OperateResult<string> { Message = $"PLC {IpAddress}:{Port} not reachable" };
        }

        public OperateResult<bool> ReadBool(string address)
        {
            OperateResult<string> result = Request("READ " + address);
            return new OperateResult<bool> { IsSuccess = result.IsSuccess, Message = result.Message, Content = result.Content == "1" };
        }

        public OperateResult<ushort> ReadUInt16(string address)
        {
            OperateResult<string> result = Request("READ " + address);
            bool parsed = ushort.TryParse(result.Content, out ushort value);
            return new OperateResult<ushort> { IsSuccess = result.IsSuccess && parsed, Message = result.Message, Content = value };
        }

        public OperateResult Write(string address, bool value)
        {
            return Request($"WRITE {address} {(value ? 1 : 0)}");
        }

        public OperateResult Write(string address, ushort value)
        {
            return Request($"WRITE {address} {value}");
        }
    }
}

namespace HslCommunication.ModBus
{
    public class ModbusTcpNet : Core.Net.NetworkDeviceBase
    {
        public ModbusTcpNet(string ipAddress, int port) : base(ipAddress, port) { }
    }
}

namespace HslCommunication.Profinet.Melsec
{
    public class MelsecMcNet : Core.Net.NetworkDeviceBase
    {
        public MelsecMcNet(string ipAddress, int port) : base(ipAddress, port) { }
    }
}

namespace HslCommunication.Profinet.Omron
{
    public class OmronFinsNet : Core.Net.NetworkDeviceBase
    {
        public OmronFinsNet(string ipAddress, int port) : base(ipAddress, port) { }
    }
}

namespace HslCommunication.Profinet.Inovance
{
    public class InovanceH5UTcp : Core.Net.NetworkDeviceBase
    {
        public InovanceH5UTcp(string ipAddress, int port) : base(ipAddress, port) { }
    }
}

namespace HslCommunication.Profinet.Siemens
{
    public enum SiemensPLCS
    {
        S1200 = 1,
    }

    public class SiemensS7Net : Core.Net.NetworkDeviceBase
    {
        /// <summary>
        /// S7 talks on port 102 unless the caller sets Port.
        /// </summary>
        public SiemensS7Net(SiemensPLCS plcType, string ipAddress) : base(ipAddress, 102)
        {
        }
    }
}
