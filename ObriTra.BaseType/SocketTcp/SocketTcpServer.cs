/*
 * Runs a TCP listener on one IPv4 endpoint and serves each accepted client on its own task. The
 * accept task adds each live client to SocketDic, keyed by its remote endpoint text in ip:port
 * form. Each client task reads up to 1024 bytes at a time, hands them to ReceiveDataDeal and sends
 * back any non-empty reply. A client is closed and removed when it shuts down its side, when a
 * read fails, or on the TimeOut check. StartListener begins all of this and CloseListener ends it.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace ObriTra.BaseType.SocketTcp
{
    public class SocketTcpServer
    {
        private Socket socket;
        private IPEndPoint IpEndPoint;
        public delegate byte[] DealMessage(byte[] data);
        public DealMessage ReceiveDataDeal { get; set; }
        /// <summary>
        /// SocketDic is modified by the accept task and every client task, and callers can also
        /// read it, so it is a concurrent dictionary.
        /// </summary>
        public ConcurrentDictionary<string, Socket> SocketDic { get; private set; }
        private bool ListenerBool = false;

        public SocketTcpServer(string Ip, int Port)
        {
            IpEndPoint = new IPEndPoint(IPAddress.Parse(Ip), Port);
            SocketDic = new ConcurrentDictionary<string, Socket>();
        }
        private bool IsConnected(Socket SocketClient)
        {
            if (SocketClient == null)
                return false;
            if (!SocketClient.Connected)
                return false;
            if (!SocketClient.Poll(50, SelectMode.SelectWrite))
                return false;
            if (SocketClient.Poll(50, SelectMode.SelectError))
                return false;
            return true;
        }
        /// <summary>
        /// Accept blocks until a client connects, so the switch is only rechecked after each
        /// connection. Closing the listening socket in CloseListener is what ends the wait, by
        /// making Accept throw.
        /// </summary>
        private void ListenerClient(int ListenNumber, int TimeOut)
        {
            while (ListenerBool)
            {
                Socket connectClient = socket.Accept();
                if (IsConnected(connectClient))
                {
                    // The client task is started before the socket is added to SocketDic, which is
                    // why ReceiveMessage waits in 500 ms steps until its key appears.
                    Task.Factory.StartNew(() => ReceiveMessage(connectClient, TimeOut));
                    if (!SocketDic.ContainsKey(connectClient.RemoteEndPoint.ToString()))
                    {
                        SocketDic.TryAdd(connectClient.RemoteEndPoint.ToString(), connectClient);
                    }
                }
                System.Threading.Thread.Sleep(200);
            }
        }
        /// <summary>
        /// Each pass blocks in Receive. The copy gives the handler an array of exactly the bytes
        /// read, for example 12 bytes out of the 1024-byte buffer.
        /// </summary>
        private void ReceiveMessage(Socket SocketClient, int TimeOut, bool ConnectionBool = true)
        {
            DateTime startTime = DateTime.Now;
            EndPoint clientEndPoint = SocketClient.RemoteEndPoint;
            while (ConnectionBool && IsConnected(SocketClient))
            {
                try
                {
                    if (!SocketDic.ContainsKey(clientEndPoint.ToString()))
                    {
                        System.Threading.Thread.Sleep(500);
                        continue;
                    }
                    Byte[] receiveBytes = new Byte[1024];
                    int receiveLength = SocketClient.Receive(receiveBytes, 0, receiveBytes.Length, SocketFlags.None);
                    if (receiveLength > 0)
                    {
                        Byte[] ReceiveData = new Byte[receiveLength];
                        for (int i = 0; i < receiveLength; i++)
                        {
                            ReceiveData[i] = receiveBytes[i];
                        }
                        var Feed = ReceiveDataDeal?.Invoke(ReceiveData);
                        if (Feed != null && Feed.Length != 0)
                        {
                            SendMessage(SocketClient, Feed);
                        }
                        startTime = DateTime.Now;
                    }
                    else if (receiveLength == 0)
                    {
                        // A zero-length read means the peer shut down its side, so the socket is
                        // closed and its key is removed.
                        ConnectionBool = false;
                        SocketClient?.Close();
                        SocketDic.TryRemove(clientEndPoint.ToString(), out _);
                    }
                    // TimeOut is in minutes. It is measured from the last read that returned data,
                    // or from when the task started.
                    if ((DateTime.Now - startTime).TotalMinutes > TimeOut)
                    {
                        ConnectionBool = false;
                        SocketClient?.Close();
                        SocketDic.TryRemove(clientEndPoint.ToString(), out _);
                    }
                    System.Threading.Thread.Sleep(200);
                }
                catch (Exception ex)
                {
                    ConnectionBool = false;
                    SocketClient?.Close();
                    SocketDic.TryRemove(clientEndPoint.ToString(), out _);
                }
            }
        }
        /// <summary>
        /// Sends to any connected socket, not only to ones in SocketDic, and returns true when Send
        /// reports at least one byte sent.
        /// </summary>
        public bool SendMessage(Socket SocketClient, byte[] Data)
        {
            if (IsConnected(SocketClient) && Data.Length != 0)
            {
                return SocketClient.Send(Data, 0, Data.Length, SocketFlags.None) > 0;
            }
            return false;
        }
        /// <summary>
        /// ListenNumber is the backlog passed to Listen, and TimeOut is handed to every client
        /// task. If Bind fails, for example on an endpoint already in use, false is returned.
        /// </summary>
        public bool StartListener(int ListenNumber, int TimeOut)
        {
            try
            {
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                socket.Bind(IpEndPoint);
                ListenerBool = true;
                socket.Listen(ListenNumber);
                Task.Factory.StartNew(() => ListenerClient(ListenNumber, TimeOut));
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Each client socket is closed, so its task leaves its loop when IsConnected fails or its
        /// read throws.
        /// </summary>
        public void CloseListener()
        {
            foreach (var item in SocketDic)
            {
                item.Value.Close();
            }
            SocketDic.Clear();
            ListenerBool = false;
            socket?.Close();
        }
        /// <summary>
        /// Returns false without closing anything when the socket no longer passes IsConnected.
        /// </summary>
        public bool CloseClientConnection(Socket SocketClient)
        {
            if (IsConnected(SocketClient))
            {
                if (SocketDic.ContainsKey(SocketClient.RemoteEndPoint.ToString()))
                {
                    SocketDic.TryRemove(SocketClient.RemoteEndPoint.ToString(), out _);
                }
                SocketClient.Close();
                return true;
            }
            return false;
        }
    }
}
