using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ObriTra.BaseType.SerialPort;
using ObriTra.BaseType.SocketTcp;
using ObriTra.BaseType.SocketUdp;
using ObriTra.BaseType.WebApi;
using Xunit;

namespace PmsSecondaryPackaging.Tests
{
    /// <summary>
    /// L13-L18: serial port, sockets and web API of ObriTra.BaseType, on 127.0.0.1 and a socat pair of terminals.
    /// </summary>
    public class BaseTypeTests
    {
        private static byte[] Bytes(string text) => Encoding.UTF8.GetBytes(text);
        /// <summary>
        /// Trailing zero bytes are cut so that a reply held in a larger zero-filled buffer still
        /// compares equal to the text that was sent.
        /// </summary>
        private static string Text(byte[] data) => Encoding.UTF8.GetString(data).TrimEnd('\0');

        [Fact]
        public void SerialPortSendsAndReceivesOverAPairOfTerminals()
        {
            // A new folder per run keeps the socat link names from colliding with links left by
            // earlier or parallel runs.
            string folder = Path.Combine(Path.GetTempPath(), "L13" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            string a = Path.Combine(folder, "ttyA"), b = Path.Combine(folder, "ttyB");
            using Process socat = Process.Start("socat", $"pty,raw,echo=0,link={a} pty,raw,echo=0,link={b}");
            try
            {
                // socat creates the two links some time after it starts, so the ports are opened
                // only once both paths exist, with 5 seconds allowed.
                Assert.True(SpinWait.SpinUntil(() => File.Exists(a) && File.Exists(b), 5000));
                SerialPortClient port = new SerialPortClient(a, 9600, 1, 0);
                SerialPortClient peer = new SerialPortClient(b, 9600, 1, 0);
                Assert.True(port.OpenSerialPort() && peer.OpenSerialPort());

                // Each receive first clears what is waiting, so the peer sends once it is reading.
                T Receive<T>(Func<T> read, Action send)
                {
                    Task<T> reading = Task.Run(read);
                    // The 300 ms pause lets the reading task begin before anything is sent. The 5
                    // second Wait turns a read that never returns into a failed assertion.
                    Thread.Sleep(300);
                    send();
                    Assert.True(reading.Wait(5000));
                    return reading.Result;
                }
                byte[] data = new byte[3];
                // The lambda captures the local data, so the bytes that ReceiveData writes through
                // ref are visible to the assertion below.
                Assert.True(Receive(() => port.ReceiveData(ref data, 3), () => peer.SendData(new byte[] { 1, 2, 3 })));
                Assert.Equal(new byte[] { 1, 2, 3 }, data);
                // Bytes that come in two pieces are all waited for.
                Assert.True(Receive(() => port.ReceiveData(ref data, 3), () => { peer.SendData(new byte[] { 4 }); Thread.Sleep(300); peer.SendData(new byte[] { 5, 6 }); }));
                Assert.Equal(new byte[] { 4, 5, 6 }, data);
                string line = null;
                // A line read drops its newline, so "hello\n" arrives as "hello".
                Assert.True(Receive(() => peer.ReceiveData(ref line), () => port.SendData("hello\n")));
                Assert.Equal("hello", line);
                string upTo = null;
                // A read up to a terminator returns only what came before it: "abcENDrest" gives
                // "abc", without "END" or "rest".
                Assert.True(Receive(() => port.ReceiveData(ref upTo, "END"), () => peer.SendData("abcENDrest")));
                Assert.Equal("abc", upTo);

                port.ClearInBuffer();
                port.ClearDiscardOutBuffer();
                Assert.True(port.CloseSerialPort());
                Assert.False(port.IsOpen);
                // Once the port is closed, sending and receiving return false rather than
                // throwing.
                Assert.False(port.SendData("late"));
                Assert.False(port.ReceiveData(ref line));
                peer.CloseSerialPort();
            }
            finally
            {
                // Killing socat in finally removes the pseudo-terminals even when an assertion
                // above has failed.
                socat.Kill();
            }
            // A path with no device behind it makes OpenSerialPort return false.
            Assert.False(new SerialPortClient(Path.Combine(folder, "none"), 9600, 1, 0).OpenSerialPort());
        }

        [Fact]
        public void TcpClientAndServerExchangeMessagesAndReplyThroughTheirHandlers()
        {
            int port = TestEnvironment.FreePort();
            List<string> received = new List<string>();
            SocketTcpServer server = new SocketTcpServer("127.0.0.1", port);
            server.ReceiveDataDeal = data => { lock (received) { received.Add(Text(data)); } return Bytes("ack:" + Text(data)); };
            Assert.True(server.StartListener(10, 5));

            SocketTcpClient client = new SocketTcpClient("127.0.0.1", port);
            Assert.True(client.Connect());
            // A second Connect on a client that is already connected returns false.
            Assert.False(client.Connect());
            // The server registers an accepted client in SocketDic asynchronously, so the test
            // waits for that entry before it sends anything.
            Assert.True(SpinWait.SpinUntil(() => server.SocketDic.Count == 1, 3000));
            Assert.True(client.SendMessage(Bytes("ping")));
            byte[] reply = null;
            Assert.True(client.ReceiveMessage(ref reply, 3000));
            // The server handler's return value is sent back as the reply: "ping" comes back as
            // "ack:ping".
            Assert.Equal("ack:ping", Text(reply));

            // The client's loop answers what the server sends, and the server's handler sees it.
            Assert.True(client.BeginReceiveMessageTask(data => Bytes("re:" + Text(data))));
            // Single() depends on exactly one client being connected.
            Assert.True(server.SendMessage(server.SocketDic.Values.Single(), Bytes("job")));
            // The server records "re:job", which is the client handler's answer to "job". That
            // proves the message made the full round trip.
            Assert.True(SpinWait.SpinUntil(() => { lock (received) { return received.Contains("re:job"); } }, 5000));
            client.CloseReceiveMessageTask();

            // Closing a client connection also removes it from SocketDic.
            Assert.True(server.CloseClientConnection(server.SocketDic.Values.Single()));
            Assert.Empty(server.SocketDic);
            server.CloseListener();
            Assert.True(client.DisConnect());
            // The pause gives the closed listener and socket time to shut down. After that a new
            // Connect fails because nothing is listening.
            Thread.Sleep(1000);
            Assert.False(client.Connect());
            // A host string that is not an address makes Connect return false.
            Assert.False(new SocketTcpClient("not an address", port).Connect());
        }

        [Fact]
        public void UdpClientsSendReceiveAndReplyInTheirLoop()
        {
            int portA = TestEnvironment.FreePort(), portB = TestEnvironment.FreePort();
            SocketUdpClient a = new SocketUdpClient("127.0.0.1", portA);
            SocketUdpClient b = new SocketUdpClient("127.0.0.1", portB);
            IPEndPoint toB = new IPEndPoint(IPAddress.Loopback, portB);

            Assert.True(a.SendMessage(Bytes("one"), toB));
            byte[] data = null;
            Assert.True(b.ReceiveMessage(ref data, 2000));
            Assert.Equal("one", Text(data));
            // Nothing more is queued, so a receive with a 200 ms timeout returns false.
            Assert.False(b.ReceiveMessage(ref data, 200));
            // A send with no endpoint fails, even though b has already received a datagram from a.
            Assert.False(b.SendMessage(Bytes("no remote")));

            // The loop replies to the sender of each datagram.
            Assert.True(b.BeginReceiveMessageTask(d => Bytes("re:" + Text(d))));
            // Starting a second receive loop while one is running is refused.
            Assert.False(b.BeginReceiveMessageTask(d => null));
            Assert.True(a.SendMessage(Bytes("two"), toB));
            // a gets the reply because the loop answers to the endpoint each datagram came from.
            Assert.True(a.ReceiveMessage(ref data, 3000));
            Assert.Equal("re:two", Text(data));
            Assert.True(b.CloseReceiveMessageTask());
        }

        [Fact]
        public void WebApiClientAndServerServeGetAndPost()
        {
            string url = $"http://127.0.0.1:{TestEnvironment.FreePort()}/";
            // The handler joins whatever the server passes it with commas. A GET passes the query
            // values, so x=1&y=b gives "got:1,b". A POST passes its body whole.
            WebApiServer server = new WebApiServer(url, data => "got:" + string.Join(",", data));
            string message = "";
            Assert.True(server.OpenServer(ref message));
            // BeginReceiveData is called again and again on a background thread, so the loop does
            // not keep the test process alive.
            new Thread(() => { string m = ""; while (true) { server.BeginReceiveData(ref m); } }) { IsBackground = true }.Start();
            WebApiClient client = new WebApiClient();

            Assert.Equal("got:1,b", client.SendData_Get(url + "path?x=1&y=b"));
            Assert.Equal("got:{\"a\":1}", client.SendData_Post(url, "{\"a\":1}", new Dictionary<string, string> { ["X-Line"] = "7" }));
            // "Get" and "POST" both work, so HttpRequest accepts the method name in either case.
            Assert.True(client.HttpRequest(url + "?q=5", null, "Get", out string got));
            Assert.Equal("got:5", got);
            Assert.True(client.HttpRequest(url, "body", "POST", out string posted));
            Assert.Equal("got:body", posted);

            // A second server on a URL that is already in use fails to open and reports its error
            // through message.
            Assert.False(new WebApiServer(url, null).OpenServer(ref message));
            Assert.Equal("HttpServer开启失败！", message);
            // A fresh free port has nothing listening, so the POST gives null and HttpRequest
            // returns false with a non-empty error text.
            string nobody = $"http://127.0.0.1:{TestEnvironment.FreePort()}/";
            Assert.Null(client.SendData_Post(nobody, "{}"));
            Assert.False(client.HttpRequest(nobody, "{}", "POST", out string failure));
            Assert.False(string.IsNullOrEmpty(failure));
        }
    }
}
