// Stand-in for the UsbHid library, which no registry serves: the members that FrmMain calls,
// talking to the device stand-in (stubs/Device) over loopback TCP instead of USB HID.
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using UsbHid.USB.Classes;
using UsbHid.USB.Classes.Messaging;

namespace UsbHid
{
    public class UsbHidDevice
    {
        private readonly int vendorId;
        private readonly int productId;
        private readonly object writeLock = new object();
        private NetworkStream stream;

        public event ConnectedDelegate OnConnected;
        public event DisConnectedDelegate OnDisConnected;
        public event DataReceivedDelegate DataReceived;

        public UsbHidDevice(int vendorId, int productId)
        {
            this.vendorId = vendorId;
            this.productId = productId;
        }

        /// <summary>
        /// Opens the device: true when the device at USBHID_PORT answers to this vendor and product id.
        /// </summary>
        public bool Connect()
        {
            NetworkStream s;
            lock (writeLock)
            {
                if (stream != null)
                    return true;
                string port = Environment.GetEnvironmentVariable("USBHID_PORT");
                TcpClient tcp = new TcpClient();
                try
                {
                    tcp.Connect("127.0.0.1", string.IsNullOrEmpty(port) ? 5824 : int.Parse(port));
                    s = tcp.GetStream();
                    s.Write(new byte[] { (byte)(vendorId >> 8), (byte)vendorId, (byte)(productId >> 8), (byte)productId }, 0, 4);
                    if (s.ReadByte() != 1)
                    {
                        tcp.Close();
                        return false;
                    }
                    stream = s;
                }
                catch (Exception)
                {
                    tcp.Close();
                    return false;
                }
            }
            if (OnConnected != null)
                OnConnected();
            Thread reader = new Thread(() => Read(s));
            reader.IsBackground = true;
            reader.Start();
            return true;
        }

        public void SendMessage(CommandMessage message)
        {
            lock (writeLock)
            {
                if (stream == null)
                    return;
                try
                {
                    stream.Write(message.ToReport(), 0, CommandMessage.ReportLength);
                }
                catch (Exception)
                {
                    stream.Close();
                }
            }
        }

        private void Read(NetworkStream s)
        {
            try
            {
                while (true)
                {
                    byte[] report = new byte[CommandMessage.ReportLength];
                    for (int read = 0; read < report.Length;)
                    {
                        int n = s.Read(report, read, report.Length - read);
                        if (n <= 0)
                            throw new EndOfStreamException();
                        read += n;
                    }
                    if (DataReceived != null)
                        DataReceived(report);
                }
            }
            catch (Exception)
            {
                s.Close();
                lock (writeLock)
                {
                    if (stream == s)
                        stream = null;
                }
                if (OnDisConnected != null)
                    OnDisConnected();
            }
        }
    }
}
