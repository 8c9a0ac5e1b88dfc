/*
 * Binds a UDP socket with broadcast enabled to a local IPv4 address and port, and exchanges
 * datagrams through it. ReceiveMessage records each datagram's sender in remoteEndPoint. The
 * background loop started by BeginReceiveMessageTask uses that address to send the handler's reply
 * back to the sender. CloseReceiveMessageTask stops the loop by clearing the shared switch.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.Threading.Tasks;

namespace ObriTra.BaseType.SocketUdp
{
    public class SocketUdpClient
    {
        private bool ReceiveMessageTaskSwitch = false;
        public Socket socket { get; set; }
        public delegate byte[] DealMessage(byte[] Data);
        /// <summary>
        /// The sender of the last datagram received, to which the loop replies.
        /// </summary>
        private EndPoint remoteEndPoint;
        /// <summary>
        /// Binding happens here, so a bad ip or a port already in use throws from the constructor.
        /// </summary>
        public SocketUdpClient(string ip, int port)
        {
            socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
            socket.Bind(new IPEndPoint(IPAddress.Parse(ip), port));
        }
        /// <summary>
        /// Each pass receives, calls the handler, replies if the result is non-empty and pauses 100
        /// ms. The switch is checked at the top of each pass.
        /// </summary>
        private void ReceiveMessageTask(DealMessage DealMessage,int ReceiveTimeOut=200,int SendTimeOut=200)
        {
            while (ReceiveMessageTaskSwitch)
            {
                byte[] Data = null;
                if (ReceiveMessage(ref Data,ReceiveTimeOut))
                {
                    byte[] Feed = DealMessage?.Invoke(Data);
                    if (Feed != null && Feed.Length != 0)
                    {
                        SendMessage(Feed, remoteEndPoint, SendTimeOut);
                    }
                }
                System.Threading.Thread.Sleep(100);
            }
        }
        public bool ReceiveMessage(ref byte[] Data,int ReceiveTimeOut=200)
        {
            try
            {
                DateTime startTime = DateTime.Now;
                int len = 0;
                // Polls Available until data is queued or ReceiveTimeOut milliseconds pass; the
                // default of 200 is one fifth of a second. The sender's address is filled in by
                // ReceiveFrom.
                while (len <= 0 && (DateTime.Now - startTime).TotalSeconds * 1000 < ReceiveTimeOut)
                {
                    len = socket.Available;
                    if (len > 0)
                    {
                        // Available can cover several queued datagrams, but ReceiveFrom returns one
                        // datagram only, so the array is cut to the bytes filled.
                        Data = new byte[len];
                        EndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                        int receiveLength = socket.ReceiveFrom(Data, 0, Data.Length, SocketFlags.None, ref sender);
                        if (receiveLength > 0)
                        {
                            Array.Resize(ref Data, receiveLength);
                            remoteEndPoint = sender;
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Send with no address uses the socket's default remote, which only Connect on the public
        /// socket property sets. Without it, the exception is caught and false is returned.
        /// </summary>
        public bool SendMessage(byte[] Data, int SendTimeOut =200)
        {
            try
            {
                if (Data == null || Data.Length == 0)
                    return false;
                socket.SendTimeout = SendTimeOut;
                socket.Send(Data, 0, Data.Length, SocketFlags.None);
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Works without Connect, and it can reach broadcast addresses because the constructor
        /// enabled the Broadcast option.
        /// </summary>
        public bool SendMessage(byte[] Data, EndPoint TargetAddress, int SendTimeOut = 200)
        {
            try
            {
                if (Data == null || Data.Length == 0)
                    return false;
                socket.SendTimeout = SendTimeOut;
                socket.SendTo(Data, 0, Data.Length, SocketFlags.None, TargetAddress);
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }
        public bool BeginReceiveMessageTask(DealMessage DealMessage, int ReceiveTimeOut = 200, int SendTimeOut = 200)
        {
            if (!ReceiveMessageTaskSwitch)
            {
                // The switch is set before Start, so the loop's first check reads true. A second
                // call while the loop runs returns false.
                Task receiveTask = new Task(() => ReceiveMessageTask(DealMessage, ReceiveTimeOut, SendTimeOut));
                ReceiveMessageTaskSwitch = true;
                receiveTask.Start();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Does not wait for the loop to end, so the current pass still finishes, including any
        /// reply.
        /// </summary>
        public bool CloseReceiveMessageTask()
        {
            ReceiveMessageTaskSwitch = false;
            return true;
        }
    }
}
