using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using SerialEvents;

namespace ElmeRel.Tests
{
    /// <summary>
    /// The serial line of stubs/start.sh: a socat pty pair whose program end is /dev/ttyUSB0, the
    /// stand-in sensor on the far end with a motion profile of the test's own, and the DataReceived pump.
    /// </summary>
    internal sealed class SensorLine : IDisposable
    {
        public const string Port = "/dev/ttyUSB0";
        static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
        readonly string far = "/tmp/elmerel-sensor-" + Guid.NewGuid().ToString("N");
        readonly Process socat;
        Process sensor;

        /// <param name="profile">Lines "seconds,rpm,forceN"; null for no sensor on the line.</param>
        public SensorLine(string profile = "0,1500,10000\n1,1500,10000")
        {
            SerialEventPump.Start();
            socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={Port} pty,raw,echo=0,link={far}") { UseShellExecute = false });
            if (!App.WaitFor(() => File.Exists(Port) && File.Exists(far), 5000))
                throw new InvalidOperationException("socat made no pty pair");
            if (profile != null)
            {
                File.WriteAllText(far + ".csv", profile);
                sensor = Process.Start(new ProcessStartInfo("mono",
                    $"{Root}/stubs/Sensor/bin/Debug/net48/Sensor.exe {far} {far}.csv {Root}/stubs/Sensor/memory.txt") { UseShellExecute = false });
                Thread.Sleep(500);
            }
        }

        public void StopSensor()
        {
            sensor.Kill();
            sensor.WaitForExit();
        }

        public void Dispose()
        {
            foreach (var p in new[] { sensor, socat })
            {
                if (p != null && !p.HasExited)
                {
                    p.Kill();
                    p.WaitForExit();
                }
            }
            App.WaitFor(() => !File.Exists(Port), 5000);
            File.Delete(far + ".csv");
        }
    }
}
