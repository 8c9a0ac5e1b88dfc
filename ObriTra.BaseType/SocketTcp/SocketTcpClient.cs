/*
 * Connects to one IPv4 TCP endpoint and exchanges raw byte arrays with it. Callers can use
 * ReceiveMessage and SendMessage directly, or start a background loop. The loop receives data,
 * passes each chunk to a DealMessage handler and sends back any non-empty reply, until
 * CloseReceiveMessageTask clears the shared switch. Connect must succeed first, because sending,
 * receiving and starting the loop each check the connection.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace ObriTra.BaseType.SocketTcp
{
    public class SocketTcpClient
    {
        private Socket socket;
        private IPEndPoint IpEndPoint;
        private bool ReceiveMessageTaskSwitch = false;
        public delegate byte[] DealMessage(byte[] Data);

        /// <summary>
        /// An ip that cannot be parsed is swallowed here and leaves IpEndPoint null. The failure
        /// only shows later, when Connect returns false.
        /// </summary>
        public SocketTcpClient(string ip, int port)
        {
            try
            {
                IpEndPoint = new IPEndPoint(IPAddress.Parse(ip), port);
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Connected only reflects the last operation, so the socket is also polled for 50
        /// microseconds to check that it is writable and has no error.
        /// </summary>
        private bool IsConnected()
        {
            if (socket == null)
                return false;
            if (!socket.Connected)
                return false;
            if (!socket.Poll(50, SelectMode.SelectWrite))
                return false;
            if (socket.Poll(50, SelectMode.SelectError))
                return false;
            return true;
        }

        /// <summary>
        /// The switch is read at the top of each pass, so a stop request takes effect only after
        /// the current receive, handler call and 100 ms pause finish.
        /// </summary>
        private void ReceiveMessageTask(DealMessage DealMessage, int ReceiveTimeOut = 1000, int SendTimeOut = 1000)
        {
            while (ReceiveMessageTaskSwitch)
            {
                byte[] Data = null;
                if (ReceiveMessage(ref Data, ReceiveTimeOut))
                {
                    byte[] Feed = DealMessage?.Invoke(Data);
                    if (Feed != null && Feed.Length != 0)
                    {
                        SendMessage(Feed, SendTimeOut);
                    }
                }
                System.Threading.Thread.Sleep(100);
            }
        }
        public bool Connect()
        {
            try
            {
                // Returns false when already connected; a dead socket, or one whose connect failed,
                // is closed and replaced.
                if (socket == null || !IsConnected())
                {
                    socket?.Close();
                    socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    socket.Connect(IpEndPoint);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        public bool DisConnect()
        {
            if (socket != null)
            {
                try
                {
                    socket.Close();
                    socket.Dispose();
                    socket = null;
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else
                return false;
        }
        /// <summary>
        /// Busy-polls Available until bytes appear or ReceiveTimeOut milliseconds pass, measured as
        /// elapsed seconds times 1000; with the default of 1000 it gives up after one second. Data
        /// is sized to whatever is buffered at that moment, so one call can return part of a
        /// message or several messages joined together.
        /// </summary>
        public bool ReceiveMessage(ref byte[] Data, int ReceiveTimeOut = 1000)
        {
            try
            {
                DateTime startTime = DateTime.Now;
                if (!IsConnected())
                {
                    return false;
                }
                int len = 0;
                while (len <= 0 && (DateTime.Now - startTime).TotalSeconds * 1000 < ReceiveTimeOut)
                {
                    len = socket.Available;
                    if (len > 0)
                    {
                        Data = new byte[len];
                        int receiveLength = socket.Receive(Data, 0, Data.Length, SocketFlags.None);
                        if (receiveLength > 0)
                        {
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
        /// SendTimeOut is in milliseconds and is set on the socket before each send. Null or empty
        /// data returns false without touching the socket.
        /// </summary>
        public bool SendMessage(byte[] Data, int SendTimeOut = 1000)
        {
            if (Data == null || Data.Length == 0 || !IsConnected())
                return false;
            try
            {
                socket.SendTimeout = SendTimeOut;
                socket.Send(Data, 0, Data.Length, SocketFlags.None);
            }
            catch
            {
                return false;
            }
            return true;
        }
        public bool BeginReceiveMessageTask(DealMessage DealMessage, int ReceiveTimeOut = 1000, int SendTimeOut = 1000)
        {
            if (!ReceiveMessageTaskSwitch && IsConnected())
            {
                // The switch is set before the task starts, otherwise the loop could read false
                // and exit at once.
                Task receiveTask = new Task(() => ReceiveMessageTask(DealMessage, ReceiveTimeOut, SendTimeOut));
                ReceiveMessageTaskSwitch = true;
                receiveTask.Start();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Only clears the switch; it does not wait for the loop to end, and it always returns
        /// true.
        /// </summary>
        public bool CloseReceiveMessageTask()
        {
            ReceiveMessageTaskSwitch = false;
            return true;
        }
    }
}
