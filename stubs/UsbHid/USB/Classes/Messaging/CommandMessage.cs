// Part of the UsbHid stand-in: one 65-byte output report.
using System;

namespace UsbHid.USB.Classes.Messaging
{
    public class CommandMessage
    {
        public const int ReportLength = 65;
        public const int PayloadLength = 60;

        private readonly byte length;
        private readonly byte count;
        private readonly byte index;
        private readonly byte[] data;

        public byte Command { get; private set; }

        public CommandMessage(byte command) : this(command, 0, 0, 0, new byte[0])
        {
        }

        public CommandMessage(byte command, byte length, byte count, byte index, byte[] data)
        {
            Command = command;
            this.length = length;
            this.count = count;
            this.index = index;
            this.data = data;
        }

        /// <summary>
        /// [0] report id 0, [1] command, [2] length, [3] packet count, [4] packet index, [5..64] payload.
        /// </summary>
        public byte[] ToReport()
        {
            byte[] report = new byte[ReportLength];
            report[1] = Command;
            report[2] = length;
            report[3] = count;
            report[4] = index;
            Array.Copy(data, 0, report, 5, Math.Min(data.Length, PayloadLength));
            return report;
        }
    }
}
