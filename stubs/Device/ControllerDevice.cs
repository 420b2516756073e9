// Stand-in for the controller device: keeps its settings, schedule, IR codes, run mode, clock and
// power state, and answers the program's 65-byte reports as shared/DESIGN.md describes.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Device
{
    public class ControllerDevice
    {
        public const string DeviceName = "Controller Stand-in";
        private const int ReportLength = 65;

        /// <summary>
        /// One IR code: protocol type, length in bits, code value and up to 120 raw values.
        /// </summary>
        public class IrCode
        {
            public short Type;
            public ushort Length;
            public byte[] Value = new byte[0];
            public ushort[] Raw = new ushort[120];
        }

        public byte[] Settings;
        public byte[] Alarms;
        public IrCode[] Codes;
        public int Mode;
        public bool TvOn = true;
        public bool PcOn = true;

        private readonly int port;
        private readonly object sendLock = new object();
        private TcpListener listener;
        private NetworkStream connection;
        private volatile bool running;
        private int modeBefore;
        private DateTime clock = DateTime.Now;
        private readonly Stopwatch sinceClockSet = Stopwatch.StartNew();
        private readonly Stopwatch sinceMotion = Stopwatch.StartNew();

        public ControllerDevice(int port)
        {
            this.port = port;
            ResetToDefaults();
        }

        public DateTime Clock
        {
            get { return clock + sinceClockSet.Elapsed; }
        }

        public void Start()
        {
            running = true;
            Listen();
            Thread accept = new Thread(AcceptLoop);
            accept.IsBackground = true;
            accept.Start();
        }

        public void Stop()
        {
            running = false;
            listener.Stop();
            Disconnect();
        }

        private void Listen()
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
        }

        private void Disconnect()
        {
            lock (sendLock)
            {
                if (connection != null)
                    connection.Close();
                connection = null;
            }
        }

        private void AcceptLoop()
        {
            while (running)
            {
                try
                {
                    TcpClient client = listener.AcceptTcpClient();
                    Thread serve = new Thread(() => Serve(client.GetStream()));
                    serve.IsBackground = true;
                    serve.Start();
                }
                catch (Exception)
                {
                    if (!running)
                        return;
                    // Rebooting: connections are refused for 3 s.
                    Thread.Sleep(3000);
                    if (running)
                        Listen();
                }
            }
        }

        private static byte[] ReadFull(Stream s, int length)
        {
            byte[] buffer = new byte[length];
            for (int read = 0; read < length;)
            {
                int n = s.Read(buffer, read, length - read);
                if (n <= 0)
                    return null;
                read += n;
            }
            return buffer;
        }

        private void Serve(NetworkStream s)
        {
            try
            {
                byte[] ids = ReadFull(s, 4);
                bool ours = ids != null && (ids[0] << 8 | ids[1]) == 5824 && (ids[2] << 8 | ids[3]) == 1158;
                s.WriteByte(ours ? (byte)1 : (byte)0);
                if (!ours)
                    return;
                lock (sendLock)
                {
                    if (connection != null)
                        connection.Close();
                    connection = s;
                }
                byte[] report;
                while ((report = ReadFull(s, ReportLength)) != null)
                    Handle(report);
            }
            catch (Exception)
            {
            }
            finally
            {
                lock (sendLock)
                {
                    if (connection == s)
                        connection = null;
                }
                s.Close();
            }
        }

        private void Send(byte id, byte[] payload, byte count = 1, byte index = 0)
        {
            byte[] report = new byte[ReportLength];
            report[1] = id;
            report[2] = (byte)payload.Length;
            report[3] = count;
            report[4] = index;
            Array.Copy(payload, 0, report, 5, payload.Length);
            lock (sendLock)
            {
                try
                {
                    if (connection != null)
                        connection.Write(report, 0, ReportLength);
                }
                catch (Exception)
                {
                }
            }
        }

        private static byte[] Word(int value)
        {
            return new byte[] { (byte)(value >> 8), (byte)value };
        }

        private static int Word(byte[] payload, int at)
        {
            return payload[at] << 8 | payload[at + 1];
        }

        /// <summary>
        /// Answers one report from the program.
        /// </summary>
        public void Handle(byte[] report)
        {
            byte command = report[1];
            int length = report[2];
            byte[] payload = report.Skip(5).ToArray();
            int value = Word(payload, 0);
            IrCode code = Codes[command >= 0xB7 && command <= 0xBA || command >= 0xE1 && command <= 0xE4 ? 0 : 1];
            lock (this)
            {
                switch (command)
                {
                    case 0xFC: Settings = payload.Take(32).ToArray(); break;
                    case 0xFB: Send(command, Settings); break;
                    case 0xFA: Alarms = payload.Take(56).ToArray(); break;
                    case 0xEA: Send(command, Alarms); break;
                    case 0xB8: case 0xA2: code.Type = (short)value; break;
                    case 0xB9: case 0xA3: code.Length = (ushort)value; break;
                    case 0xBA: case 0xA4: code.Value = payload.Take(length).Reverse().ToArray(); break;
                    case 0xE2: case 0xA6: Send(command, Word(code.Type)); break;
                    case 0xE3: case 0xA7: Send(command, Word(code.Length)); break;
                    case 0xE4: case 0xA8: Send(command, code.Value); break;
                    case 0xB7: case 0xA1:
                        for (int k = 0; k + 1 < length; k += 2)
                            code.Raw[30 * report[4] + k / 2] = (ushort)Word(payload, k);
                        break;
                    case 0xE1: case 0xA5:
                        for (int j = 0; j < 4; j++)
                        {
                            byte[] packet = new byte[60];
                            for (int k = 0; k < 30; k++)
                            {
                                packet[2 * k] = (byte)code.Raw[30 * j + k];
                                packet[2 * k + 1] = (byte)(code.Raw[30 * j + k] >> 8);
                            }
                            Send(command, packet, 4, (byte)j);
                            Thread.Sleep(20);
                        }
                        break;
                    case 0xB6:
                        if (value == 1)
                            modeBefore = Mode;
                        Mode = value;
                        break;
                    case 0xE5: Send(command, Word(Mode)); break;
                    case 0xE9:
                        // A date that does not exist, such as the zeros of a bare SET_TIME, leaves the clock as it is.
                        try
                        {
                            clock = new DateTime(2000 + payload[0], payload[1], payload[2], payload[3], payload[4], payload[5]);
                            sinceClockSet.Restart();
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                        }
                        break;
                    case 0xE8:
                        DateTime now = Clock;
                        Send(command, new byte[] { (byte)(now.Year - 1970), (byte)now.Month, (byte)now.Day, (byte)now.Hour, (byte)now.Minute, (byte)now.Second });
                        break;
                    case 0xF0:
                        int idle = (int)sinceMotion.Elapsed.TotalSeconds;
                        Send(command, Word(Math.Max(0, Word(Settings, 2) - idle)).Concat(Word(Math.Max(0, Word(Settings, 14) - idle)))
                            .Concat(Word(TvOn ? 1 : 0)).Concat(Word(PcOn ? 1 : 0)).ToArray());
                        break;
                    case 0xEC: Send(command, Word(TvOn ? 1023 : 0)); break;
                    case 0xED: Send(command, Word(PcOn ? 1023 : 0)); break;
                    case 0xF8: Send(command, Encoding.ASCII.GetBytes("7")); break;
                    case 0xF9: Send(command, Encoding.ASCII.GetBytes(DeviceName)); break;
                    case 210:
                        TvOn = PcOn = true;
                        Send(0xF2, new byte[0]);
                        Send(0xF4, new byte[0]);
                        break;
                    case 211:
                        TvOn = PcOn = false;
                        Send(0xF1, new byte[0]);
                        Send(0xF3, new byte[0]);
                        break;
                    case 230:
                        Send(0xF5, new byte[0]);
                        TvOn = !TvOn;
                        break;
                    case 239:
                        Send(0xF5, new byte[0]);
                        TvOn = false;
                        break;
                    case 231:
                        Send(0xBF, new byte[0]);
                        PcOn = !PcOn;
                        break;
                    case 209: ResetToDefaults(); break;
                    case 170:
                        listener.Stop();
                        Disconnect();
                        break;
                }
            }
        }

        /// <summary>
        /// A device event: motion, extmotion, alarm on, alarm off, or ir TYPE BITS HEX.
        /// </summary>
        public void Event(string line)
        {
            string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            lock (this)
            {
                switch (string.Join(" ", words.Take(2)))
                {
                    case "motion":
                        sinceMotion.Restart();
                        Send(0xBB, new byte[0]);
                        return;
                    case "extmotion":
                        Send(0xBC, new byte[0]);
                        return;
                    case "alarm on":
                        Send(0xB0, new byte[0]);
                        return;
                    case "alarm off":
                        Send(0xB1, new byte[0]);
                        return;
                }
                if (words.Length != 4 || words[0] != "ir")
                {
                    Console.WriteLine("Unknown event: " + line);
                    return;
                }
                byte[] value = Enumerable.Range(0, words[3].Length / 2).Select(i => Convert.ToByte(words[3].Substring(2 * i, 2), 16)).ToArray();
                if (Mode != 1)
                {
                    Send(0xF6, value);
                    return;
                }
                Codes[0].Type = short.Parse(words[1]);
                Codes[0].Length = ushort.Parse(words[2]);
                Codes[0].Value = value;
                Mode = modeBefore;
                Send(0xBD, new byte[0]);
            }
        }

        /// <summary>
        /// The factory settings, schedule and IR codes.
        /// </summary>
        public void ResetToDefaults()
        {
            ushort[] settings = { 1, 600, 2000, 1000, 0, 512, 1, 1200, 3000, 5000, 0, 512, 1, 0, 2, 0 };
            Settings = settings.SelectMany(v => Word(v)).ToArray();
            Alarms = new byte[56];
            for (int day = 0; day < 7; day++)
            {
                byte active = (byte)(day > 0 && day < 6 ? 1 : 0);
                new byte[] { active, (byte)(day + 1), 7, 30, active, (byte)(day + 1), 23, 0 }.CopyTo(Alarms, day * 8);
            }
            Codes = new[] { new IrCode(), new IrCode() };
            Codes[0].Type = 1;
            Codes[0].Length = 32;
            Codes[0].Value = new byte[] { 0x20, 0xDF, 0x10, 0xEF };
            Codes[1].Type = -1;
            new ushort[] { 9000, 4500, 560, 1690, 560, 560, 560, 1690 }.CopyTo(Codes[1].Raw, 0);
        }
    }
}
