/*
 * Wraps one System.IO.Ports serial port, configured once in the constructor, behind methods that
 * return a bool instead of throwing. Callers open the port, then send or receive, then close it.
 * Every send and receive checks IsOpen first and returns false when the port is closed. Each
 * receive overload discards buffered input before it reads, so only bytes that arrive after the
 * call are returned.
 */
using System;
using System.IO.Ports;

namespace ObriTra.BaseType.SerialPort
{
    public class SerialPortClient
    {
        private System.IO.Ports.SerialPort serialPort;
        public bool IsOpen { get { return serialPort != null&&serialPort.IsOpen; } }

        /// <summary>
        /// StopBits and Parity are cast straight to the .NET enums, so 1 gives StopBits.One and 2
        /// gives Parity.Even. A value the port rejects makes the setter throw out of the
        /// constructor, since nothing here catches it.
        /// </summary>
        public SerialPortClient(string PortName, int BaudRate, int StopBits, int Parity)
        {
            serialPort = new System.IO.Ports.SerialPort();
            serialPort.PortName = PortName;
            serialPort.BaudRate = BaudRate;
            serialPort.StopBits = (StopBits)StopBits;
            serialPort.Parity = (Parity)Parity;
        }
        /// <summary>
        /// Returns true both when it opens the port and when the port was already open. An Open
        /// that fails, for example on a busy or missing port name, returns false.
        /// </summary>
        public bool OpenSerialPort()
        {
            try
            {
                if(!IsOpen)
                {
                    serialPort.Open();
                }
                return true;
            }
            catch(Exception ex)
            {
                return false;
            }
        }
        public bool CloseSerialPort()
        {
            try
            {
                if (IsOpen)
                {
                    serialPort.Close();
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Fills Data from index 0 with exactly DataLength bytes. Any bytes already waiting in the
        /// input buffer are thrown away first.
        /// </summary>
        public bool ReceiveData(ref byte[] Data,int DataLength)
        {
            try
            {
                if (IsOpen)
                {
                    serialPort.DiscardInBuffer();
                    // Read may return fewer than DataLength bytes, so it is called until all have
                    // come; Data must already have room for DataLength bytes.
                    int count = 0;
                    while (count < DataLength)
                    {
                        count += serialPort.Read(Data, count, DataLength - count);
                    }
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Reads up to the port's NewLine text, which is left out of the result. An exception or a
        /// closed port returns false and leaves Data unchanged.
        /// </summary>
        public bool ReceiveData(ref string Data)
        {
            try
            {
                if (IsOpen)
                {
                    serialPort.DiscardInBuffer();
                    Data = serialPort.ReadLine();
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Works like the ReadLine overload but stops at EndString, which is also left out of Data.
        /// </summary>
        public bool ReceiveData(ref string Data,string EndString)
        {
            try
            {
                if (IsOpen)
                {
                    serialPort.DiscardInBuffer();
                    Data = serialPort.ReadTo(EndString);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        public bool SendData(byte[] Data)
        {
            try
            {
                if (IsOpen)
                {
                    serialPort.Write(Data,0,Data.Length);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// The string is encoded with the port's Encoding property, which this class never changes.
        /// </summary>
        public bool SendData(string Data)
        {
            try
            {
                if (IsOpen)
                {
                    serialPort.Write(Data);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        public void ClearInBuffer()
        {
            if (IsOpen)
            {
                serialPort.DiscardInBuffer();
            }
        }
        /// <summary>
        /// Drops bytes that are queued for sending but have not gone out yet.
        /// </summary>
        public void ClearDiscardOutBuffer()
        {
            if (IsOpen)
            {
                serialPort.DiscardOutBuffer();
            }
        }
    }
}
