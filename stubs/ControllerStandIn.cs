// Stand-in for the DDC controller, for tests and tries; not the controller's firmware. A Modbus RTU
// slave on a serial line (a file, such as one end of a pseudo-terminal pair) that holds the
// registers the configurator reads and writes, with a clock and live values from a text file. It
// has no control logic: no scaling, control loops or schedules.
// Usage: ControllerStandIn.exe PORT LIVE-VALUES-FILE [ADDRESS]
using System;
using System.Globalization;
using System.IO;

namespace ControllerStandIn
{
    public class Controller
    {
        public readonly short[] Holding = new short[5000];
        public readonly short[] Input = new short[160];
        public readonly short[] PointList = new short[2600];
        readonly byte address;
        readonly string liveValuesFile;
        int clockOffset;

        public Controller(byte address, string liveValuesFile)
        {
            this.address = address;
            this.liveValuesFile = liveValuesFile;
        }

        public static void Main(string[] args)
        {
            var controller = new Controller(args.Length > 2 ? byte.Parse(args[2]) : (byte)1, args[1]);
            using (var line = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
            {
                controller.Serve(line);
            }
        }

        /// <summary>
        /// Answers each whole frame for its address with a good CRC; other frames get no answer.
        /// </summary>
        public void Serve(Stream line)
        {
            var frame = new byte[512];
            int length = 0;
            int read;
            while ((read = line.Read(frame, length, frame.Length - length)) > 0)
            {
                length += read;
                int size = FrameSize(frame, length);
                if (size > length)
                    continue;
                byte[] reply = size > 0 && frame[0] == address && Crc(frame, size - 2) == (frame[size - 2] | frame[size - 1] << 8) ? Answer(frame) : null;
                if (reply != null)
                {
                    line.Write(reply, 0, reply.Length);
                    line.Flush();
                }
                length = 0;
            }
        }

        static int FrameSize(byte[] frame, int length)
        {
            if (length < 7)
                return int.MaxValue;
            switch (frame[1])
            {
                case 3: case 4: case 25:
                    return 8;
                case 16: case 26:
                    return 9 + frame[6];
            }
            return 0;
        }

        byte[] Answer(byte[] frame)
        {
            int function = frame[1];
            int start = frame[2] << 8 | frame[3];
            int count = frame[4] << 8 | frame[5];
            short[] registers = function == 3 || function == 16 ? Holding : function == 4 ? Input : PointList;
            if (start + count > registers.Length || (function == 16 || function == 26) && frame[6] != count * 2)
                return null;
            byte[] reply;
            if (function == 3 || function == 4 || function == 25)
            {
                if (function == 4)
                    LoadLiveValues();
                reply = new byte[5 + count * 2];
                reply[2] = (byte)(count * 2);
                for (int i = 0; i < count; i++)
                {
                    reply[3 + i * 2] = (byte)(registers[start + i] >> 8);
                    reply[4 + i * 2] = (byte)registers[start + i];
                }
            }
            else
            {
                for (int i = 0; i < count; i++)
                    registers[start + i] = (short)(frame[7 + i * 2] << 8 | frame[8 + i * 2]);
                if (function == 16 && start == 934 && count == 1)
                    clockOffset = Holding[934] * 60 - SecondsToday();
                reply = new byte[8];
                Array.Copy(frame, 2, reply, 2, 4);
            }
            reply[0] = address;
            reply[1] = (byte)function;
            int crc = Crc(reply, reply.Length - 2);
            reply[reply.Length - 2] = (byte)crc;
            reply[reply.Length - 1] = (byte)(crc >> 8);
            return reply;
        }

        /// <summary>
        /// One register a line with its value; a value with a decimal point is a float in two
        /// registers, low word first. Registers 138-140 are the clock's hour, minute and second.
        /// </summary>
        void LoadLiveValues()
        {
            Array.Clear(Input, 0, Input.Length);
            foreach (string text in File.ReadAllLines(liveValuesFile))
            {
                string[] parts = text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 2 || parts[0].StartsWith("#"))
                    continue;
                int register = int.Parse(parts[0]);
                if (parts[1].Contains("."))
                {
                    byte[] bytes = BitConverter.GetBytes(float.Parse(parts[1], CultureInfo.InvariantCulture));
                    Input[register] = BitConverter.ToInt16(bytes, 0);
                    Input[register + 1] = BitConverter.ToInt16(bytes, 2);
                }
                else
                    Input[register] = short.Parse(parts[1]);
            }
            int seconds = ((SecondsToday() + clockOffset) % 86400 + 86400) % 86400;
            Input[138] = (short)(seconds / 3600);
            Input[139] = (short)(seconds / 60 % 60);
            Input[140] = (short)(seconds % 60);
        }

        static int SecondsToday()
        {
            return (int)DateTime.Now.TimeOfDay.TotalSeconds;
        }

        static int Crc(byte[] data, int length)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? crc >> 1 ^ 0xA001 : crc >> 1;
            }
            return crc;
        }
    }
}
