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
    /// Runs MainForm as Program.Main does (Application.Run on an STA thread), in a fresh working
    /// folder that holds the settings file and the files the program writes.
    /// </summary>
    internal sealed class App : IDisposable
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "elmerel-" + Guid.NewGuid().ToString("N"));
        public MainForm Form;
        readonly Thread thread;

        /// <param name="settings">Settings file elements, e.g. "FirstRun", "False".</param>
        public App(params string[] settings)
        {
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
            thread = new Thread(() =>
            {
                Form = new MainForm();
                Form.Shown += (s, e) => shown.Set();
                Application.Run(Form);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(shown.Wait(30000), "main window did not open");
        }

        public T Get<T>(string field) => (T)typeof(MainForm).GetField(field, All).GetValue(Form);

        public void Set(string field, object value) => typeof(MainForm).GetField(field, All).SetValue(Form, value);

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
            try { Ui(() => Form.Close()); } catch (Exception) { }
            thread.Join(15000);
            Directory.SetCurrentDirectory(Path.GetTempPath());
        }
    }
}
