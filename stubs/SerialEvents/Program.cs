// SerialEvents: stands in for the Windows serial driver's receive event (see the README's "Stand-ins" section).
// Mono never raises SerialPort.DataReceived on Linux; bytes just wait in BytesToRead. This launcher runs
// the target program's Main in this same process, in an AppDomain of its own (the program's folder and
// .config), with one background thread beside it:
//   mono SerialEvents.exe path/to/Program.exe [args]
// Every few milliseconds the thread looks at each open form (Application.OpenForms, modal dialogs included)
// for instance fields of type SerialPort; for each open port with BytesToRead > 0 it raises DataReceived
// (SerialData.Chars) through SerialPort's own internal OnDataReceived, on a thread of its own as the Windows
// driver's event thread does (the program's background workers hold pool threads for good), and not again
// for that port until the previous raise has returned.
// Tests can reference this assembly and call SerialEventPump.Start() in their own process.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace SerialEvents
{
    public static class SerialEventPump
    {
        const BindingFlags Inst = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        // Mono: internal void SerialPort.OnDataReceived(SerialDataReceivedEventArgs)
        static readonly MethodInfo OnDataReceived = typeof(SerialPort).GetMethod(
            "OnDataReceived", Inst, null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
        // internal SerialDataReceivedEventArgs(SerialData eventType)
        static readonly ConstructorInfo ArgsCtor = typeof(SerialDataReceivedEventArgs).GetConstructor(
            Inst, null, new[] { typeof(SerialData) }, null);

        static readonly object Gate = new object();
        static readonly HashSet<SerialPort> Busy = new HashSet<SerialPort>();
        static readonly Dictionary<Type, FieldInfo[]> PortFields = new Dictionary<Type, FieldInfo[]>();
        // Milliseconds between looks at the open forms.
        const int IntervalMs = 5;
        static Thread thread;

        /// <summary>Starts the watcher thread once per process; later calls do nothing.</summary>
        public static void Start()
        {
            if (OnDataReceived == null || ArgsCtor == null)
                throw new MissingMethodException("SerialPort.OnDataReceived(SerialDataReceivedEventArgs) not found");
            lock (Gate)
            {
                if (thread != null) return;
                thread = new Thread(Run) { IsBackground = true, Name = "SerialEvents" };
                thread.Start();
            }
        }

        static void Run()
        {
            while (true)
            {
                try { Poll(); } catch (Exception) { }
                Thread.Sleep(IntervalMs);
            }
        }

        static void Poll()
        {
            Form[] forms;
            try
            {
                FormCollection open = Application.OpenForms;
                forms = new Form[open.Count];
                ((System.Collections.ICollection)open).CopyTo(forms, 0);
            }
            catch (Exception) { return; } // changed while copying: next tick
            foreach (Form form in forms)
            {
                if (form == null) continue;
                foreach (FieldInfo f in FieldsOf(form.GetType()))
                {
                    if (f.GetValue(form) is SerialPort port) Check(port);
                }
            }
        }

        static FieldInfo[] FieldsOf(Type type)
        {
            lock (PortFields)
            {
                if (!PortFields.TryGetValue(type, out FieldInfo[] found))
                {
                    var list = new List<FieldInfo>();
                    for (Type t = type; t != null; t = t.BaseType)
                        list.AddRange(t.GetFields(Inst | BindingFlags.DeclaredOnly)
                            .Where(f => typeof(SerialPort).IsAssignableFrom(f.FieldType)));
                    PortFields[type] = found = list.ToArray();
                }
                return found;
            }
        }

        static void Check(SerialPort port)
        {
            lock (Gate)
            {
                if (Busy.Contains(port)) return;
                try
                {
                    if (!port.IsOpen || port.BytesToRead <= 0) return;
                }
                catch (Exception) { return; } // closed under us
                Busy.Add(port);
            }
            new Thread(() =>
            {
                try
                {
                    OnDataReceived.Invoke(port, new[] { ArgsCtor.Invoke(new object[] { SerialData.Chars }) });
                }
                catch (TargetInvocationException e)
                {
                    Console.Error.WriteLine("SerialEvents: DataReceived handler threw: " + e.InnerException);
                }
                finally
                {
                    lock (Gate) Busy.Remove(port);
                }
            }) { IsBackground = true, Name = "SerialEvents DataReceived" }.Start();
        }
    }

    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: mono SerialEvents.exe <program.exe> [args...]");
                return 2;
            }
            // The program runs in a domain of its own, so that its folder and its .config (binding
            // redirects) are used as when it is started directly; the pump runs in that domain too.
            string exe = Path.GetFullPath(args[0]);
            AppDomain domain = AppDomain.CreateDomain(Path.GetFileName(exe), null,
                new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(exe), ConfigurationFile = exe + ".config" });
            var runner = (Runner)domain.CreateInstanceFromAndUnwrap(typeof(Runner).Assembly.Location, typeof(Runner).FullName);
            return runner.Run(exe, args.Skip(1).ToArray());
        }
    }

    public class Runner : MarshalByRefObject
    {
        public int Run(string exe, string[] args)
        {
            SerialEventPump.Start();
            return AppDomain.CurrentDomain.ExecuteAssembly(exe, args);
        }
    }
}
