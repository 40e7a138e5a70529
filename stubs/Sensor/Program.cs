// Sensor: stands in for the grip-force sensor (see the README's "Stand-ins" section). It is the device at
// the far end of a pty pair made by socat (raw, no echo):  mono Sensor.exe <ptyDevicePath> <profile.csv> <memory.txt>
// - Streams about 20 lines/s of "A<force code, 5 digits>+<RPM, 5 digits>\r", force code =
//   32768 + round(force/10), force in the current unit, taken from the time-based motion profile
//   (lines "seconds,rpm,forceN", linearly interpolated, repeated from the top after the last line).
// - Answers CR-terminated commands "C<n>M<address>V<value>E" (numbers of any digit count) with
//   "R<n>M<address>V<value>E\r", each number in 5 digits:
//   n=1 echo; n=2 set unit (0 lbf, 1 N, 2 kgf) and echo; n=11 zero set (the force now becomes the zero),
//   value 0; n=26 memory word at the address from the memory file ("address=value" lines), 0 if unknown.
// Every reply is computed from the inputs and the state; the unit is N at start.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Sensor
{
    static class Program
    {
        static readonly double[] NewtonsPerUnit = { 4.44822, 1.0, 9.80665 }; // lbf, N, kgf
        static readonly Regex Command = new Regex(@"^C(\d+)M(\d+)V(\d+)E$");
        static readonly object WriteLock = new object();
        static readonly Stopwatch Clock = Stopwatch.StartNew();
        static readonly List<double[]> Profile = new List<double[]>(); // {seconds, rpm, forceN}
        static readonly Dictionary<long, long> Memory = new Dictionary<long, long>();
        static FileStream output;
        static volatile int unit = 1;        // N
        static double zeroN;                 // guarded by WriteLock

        static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: mono Sensor.exe <ptyDevicePath> <profile.csv> <memory.txt>");
                return 2;
            }
            LoadProfile(args[1]);
            LoadMemory(args[2]);
            var input = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            output = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            new Thread(() => Listen(input)) { IsBackground = true, Name = "commands" }.Start();
            Console.Error.WriteLine("Sensor: on " + args[0] + ", " + Profile.Count + " profile points, " + Memory.Count + " memory words");
            while (true)
            {
                Sample(out double rpm, out double forceN);
                double force;
                lock (WriteLock) force = (forceN - zeroN) / NewtonsPerUnit[unit];
                Send("A" + Clamp(32768 + Math.Round(force / 10.0)).ToString("D5") + "+" + Clamp(Math.Round(rpm)).ToString("D5"));
                Thread.Sleep(50);
            }
        }

        static long Clamp(double v) => (long)Math.Max(0, Math.Min(99999, v));

        static void Send(string line)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(line + "\r");
            lock (WriteLock)
            {
                try
                {
                    output.Write(bytes, 0, bytes.Length);
                    output.Flush();
                }
                catch (IOException)
                {
                    Console.Error.WriteLine("Sensor: line closed");
                    Environment.Exit(0);
                }
            }
        }

        static void Listen(Stream input)
        {
            var line = new StringBuilder();
            var buffer = new byte[256];
            int n;
            while ((n = ReadOrEnd(input, buffer)) > 0)
            {
                for (int i = 0; i < n; i++)
                {
                    char c = (char)buffer[i];
                    if (c == '\r' || c == '\n')
                    {
                        if (line.Length > 0) Handle(line.ToString().Trim());
                        line.Clear();
                    }
                    else line.Append(c);
                }
            }
            Console.Error.WriteLine("Sensor: line closed");
            Environment.Exit(0);
        }

        static int ReadOrEnd(Stream input, byte[] buffer)
        {
            try { return input.Read(buffer, 0, buffer.Length); }
            catch (IOException) { return 0; } // socat gone: the pty is closed
        }

        static void Handle(string text)
        {
            Match m = Command.Match(text);
            if (!m.Success)
            {
                Console.Error.WriteLine("Sensor: ignored '" + text + "'");
                return;
            }
            long cmd = long.Parse(m.Groups[1].Value), address = long.Parse(m.Groups[2].Value), value = long.Parse(m.Groups[3].Value);
            long reply;
            switch (cmd)
            {
                case 1:
                    reply = value;
                    break;
                case 2:
                    if (value < 0 || value > 2) { Console.Error.WriteLine("Sensor: bad unit in '" + text + "'"); return; }
                    unit = (int)value;
                    reply = value;
                    break;
                case 11:
                    Sample(out _, out double forceN);
                    lock (WriteLock) zeroN = forceN;
                    reply = 0;
                    break;
                case 26:
                    Memory.TryGetValue(address, out reply);
                    break;
                default:
                    Console.Error.WriteLine("Sensor: unknown command '" + text + "'");
                    return;
            }
            Send("R" + Clamp(cmd).ToString("D5") + "M" + Clamp(address).ToString("D5") + "V" + Clamp(reply).ToString("D5") + "E");
        }

        // Profile at the current time, linearly interpolated, repeating from the first line.
        static void Sample(out double rpm, out double forceN)
        {
            double[] first = Profile[0], last = Profile[Profile.Count - 1];
            double period = last[0] - first[0];
            double t = first[0] + (period > 0 ? Clock.Elapsed.TotalSeconds % period : 0);
            int i = 1;
            while (i < Profile.Count - 1 && Profile[i][0] < t) i++;
            double[] a = Profile[Math.Max(0, i - 1)], b = Profile[Math.Min(i, Profile.Count - 1)];
            double f = b[0] > a[0] ? Math.Max(0, Math.Min(1, (t - a[0]) / (b[0] - a[0]))) : 0;
            rpm = a[1] + (b[1] - a[1]) * f;
            forceN = a[2] + (b[2] - a[2]) * f;
        }

        static void LoadProfile(string path)
        {
            foreach (string raw in File.ReadAllLines(path))
            {
                string[] p = raw.Split('#')[0].Split(',');
                if (p.Length >= 3 && TryNumber(p[0], out double s) && TryNumber(p[1], out double r) && TryNumber(p[2], out double f))
                    Profile.Add(new[] { s, r, f });
            }
            if (Profile.Count == 0) throw new InvalidDataException("no 'seconds,rpm,forceN' lines in " + path);
        }

        static void LoadMemory(string path)
        {
            foreach (string raw in File.ReadAllLines(path))
            {
                string[] p = raw.Split('#')[0].Split('=');
                if (p.Length == 2 && long.TryParse(p[0].Trim(), out long a) && long.TryParse(p[1].Trim(), out long v))
                    Memory[a] = v;
            }
        }

        static bool TryNumber(string s, out double v) =>
            double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out v);
    }
}
