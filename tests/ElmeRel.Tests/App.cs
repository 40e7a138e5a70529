using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ElmeRel;
using Xunit;

namespace ElmeRel.Tests
{
    /// <summary>
    /// Runs MainForm in a fresh working folder that holds the settings file and the files the program
    /// writes. All windows live on one STA thread with its message loop, as in the program (Mono's
    /// modal dialogs misbehave on a second UI thread in one process).
    /// </summary>
    internal sealed class App : IDisposable
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly Control UiThread = StartUiThread();
        public readonly string Dir;
        public MainForm Form;

        /// <param name="settings">Settings file elements, e.g. "FirstRun", "False".</param>
        public App(params string[] settings) : this(Path.Combine(Path.GetTempPath(), "elmerel-" + Guid.NewGuid().ToString("N")), settings)
        {
        }

        /// <summary>Starts the program again in the folder of an earlier run.</summary>
        public App(App earlier) : this(earlier.Dir)
        {
        }

        App(string dir, params string[] settings)
        {
            Dir = dir;
            Directory.CreateDirectory(Dir);
            Directory.SetCurrentDirectory(Dir);
            if (settings.Length > 0)
            {
                var xml = "<Settings>";
                for (int i = 0; i < settings.Length; i += 2)
                    xml += "<" + settings[i] + ">" + settings[i + 1] + "</" + settings[i] + ">";
                File.WriteAllText("Settings.xml", xml + "</Settings>");
            }

            var shown = new ManualResetEventSlim();
            UiThread.Invoke(new Action(() =>
            {
                Form = new MainForm();
                Form.Shown += (s, e) => shown.Set();
                Form.Show();
            }));
            Assert.True(shown.Wait(30000), "main window did not open");
        }

        static Control StartUiThread()
        {
            Control marshal = null;
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                marshal = new Control();
                marshal.CreateControl();
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            return marshal;
        }

        public T Get<T>(string field) => FieldOf<T>(Form, field);

        public static T FieldOf<T>(object owner, string field)
        {
            for (var type = owner.GetType(); ; type = type.BaseType)
            {
                var info = type.GetField(field, All);
                if (info != null) return (T)info.GetValue(owner);
            }
        }

        public object Call(string method, params object[] args) =>
            Ui(() => typeof(MainForm).GetMethods(All).First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(Form, args));

        public T Ui<T>(Func<T> f) => (T)Form.Invoke(f);

        public void Ui(Action a) => Form.Invoke(a);

        public string Text(string control) => Ui(() => Get<Control>(control).Text);

        public void Type(string textBox, string text) => Ui(() => Get<TextBox>(textBox).Text = text);

        /// <summary>Clicks a control as the user does, raising its Click event.</summary>
        public void Click(string control) => Ui(() =>
        {
            var c = Get<Control>(control);
            if (c is Button b) b.PerformClick();
            else typeof(Control).GetMethod("OnClick", All).Invoke(c, new object[] { EventArgs.Empty });
        });

        /// <summary>Clicks without waiting, for a click that opens a modal dialog.</summary>
        public void ClickLater(string control) => Form.BeginInvoke(new Action(() => Click(control)));

        /// <summary>Clicks a button of another open window, such as a dialog.</summary>
        public void Click(Form window, string button) => Ui(() => FieldOf<Button>(window, button).PerformClick());

        /// <summary>
        /// Answers a file dialog that a click opened. Mono's file dialogs are forms of their own: the
        /// name goes into their file name box and their Open/Save button is pressed.
        /// </summary>
        public void Answer(string dialogField, string path)
        {
            var dialog = Get<FileDialog>(dialogField);
            Assert.True(WaitFor(() => Ui(() => FieldOf<Form>(dialog, "form").Visible)), "no file dialog");
            Ui(() =>
            {
                FieldOf<ComboBox>(dialog, "fileNameComboBox").Text = path;
                FieldOf<Button>(dialog, "openSaveButton").PerformClick();
            });
        }

        public void Check(string control, bool value) => Ui(() =>
        {
            var c = Get<Control>(control);
            if (c is RadioButton r) r.Checked = value; else ((CheckBox)c).Checked = value;
        });

        public void Tab(string page) => Ui(() => Get<TabControl>("mainTabControl").SelectedTab = Get<TabPage>(page));

        public string[] Messages() => Ui(() => Get<ListBox>("messageListBox").Items.Cast<object>().Select(o => o.ToString()).ToArray());

        public bool Logged(string text) => Messages().Any(m => m.Contains(text));

        public static bool WaitFor(Func<bool> condition, int ms = 15000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                if (condition()) return true;
                Thread.Sleep(50);
            }
            return condition();
        }

        public void Dispose()
        {
            try
            {
                Ui(() => Get<Form>("sensorDiscoveryForm")?.Close());
                Ui(() => Form.Close());
            }
            catch (Exception)
            {
            }

            WaitFor(() => Form.IsDisposed);
            Directory.SetCurrentDirectory(Path.GetTempPath());
        }
    }
}
