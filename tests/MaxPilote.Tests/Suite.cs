using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MaxPiloteDll;
using Xunit;

namespace MaxPilote.Tests
{
    // MaxSuite started as Program.Main starts it and shown, with its MaxPilote page (mv3). The
    // program keeps its settings beside the running exe (here the test host's): each suite starts
    // from the MaxPilote.ini that the build ships, plus the keys a test gives, and the settings are
    // removed when it is disposed. Controls are reached by name, fields of the page by reflection.
    sealed class Suite : IDisposable
    {
        public static readonly string ExeDir = Path.GetDirectoryName(Application.ExecutablePath);
        static readonly string[] Settings = { "MaxPilote.ini", "MaxPilote.dat", "Maxvierwer.ini", "MaxCDD.ini", "MaxFTP.ini" };
        public MaxSuite Form;
        public global::MaxPilote.MaxPilote Page;

        public Suite(params string[] keys) : this(null, keys) { }

        // ftpList: the MaxFTP.ini written beside the exe (the files the SQM upload sends).
        public Suite(string ftpList, string[] keys)
        {
            foreach (string f in Settings) File.Delete(Path.Combine(ExeDir, f));
            File.Copy("MaxPilote.ini", Path.Combine(ExeDir, "MaxPilote.ini"));
            File.Copy("MaxCDD.ini", Path.Combine(ExeDir, "MaxCDD.ini"));
            IniParser ini = new IniParser(Path.Combine(ExeDir, "MaxPilote.ini"));
            foreach (string k in keys)
                ini.AddSetting("MAXPILOTE", k.Split('=')[0], k.Substring(k.IndexOf('=') + 1));
            ini.SaveSettings();
            if (ftpList != null) File.WriteAllText(Path.Combine(ExeDir, "MaxFTP.ini"), ftpList);
            Start();
        }

        // Opens the suite again on the settings the last one saved.
        public void Start()
        {
            Form = new MaxSuite();
            Form.Show();
            Page = (global::MaxPilote.MaxPilote)Field(Form, "mv3");
            Assert.True(Logged("Welcome !!!"));
        }

        public static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public object this[string field]
        {
            get { return Field(Page, field); }
            set { Page.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(Page, value); }
        }

        // A control of the MaxPilote page
        public T Get<T>(string name) where T : Control
        {
            return Ui.Find<T>(Page.pnl, name);
        }

        // Shows the tab pages that hold the button first, as a user does.
        public void Click(string button)
        {
            Button b = Get<Button>(button);
            for (Control c = b; c != null; c = c.Parent)
                if (c is TabPage) ((TabControl)c.Parent).SelectedTab = (TabPage)c;
            b.PerformClick();
        }

        // A control of the window's own bar (page buttons, language, colours...)
        public T Bar<T>(string name) where T : Control
        {
            return Ui.Find<T>(((SplitContainer)Field(Form, "splitContainer1")).Panel1, name);
        }

        // Waits for a line of the page's console that contains text.
        public bool Logged(string text, int milliseconds = 20000)
        {
            ListBox console = Get<ListBox>("Console1");
            return Ui.WaitFor(() => console.Items.Cast<object>().Any(l => l.ToString().Contains(text)), milliseconds);
        }

        // Acts on the dialog of type T once shown: start it before the click that opens it (the timer
        // keeps ticking during ShowDialog). A failing act closes the dialog rather than leave it open.
        public static void OnDialog<T>(Action<T> act) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                timer.Dispose();
                try
                {
                    act(dialog);
                }
                catch
                {
                    dialog.Close();
                }
            };
            timer.Start();
        }

        public void Close()
        {
            Thread sequencer = (Thread)this["thread2"];
            Form.Close();
            Form.Dispose();
            Assert.True(sequencer.Join(10000), "the sequencer did not end");
        }

        public void Dispose()
        {
            if (!Form.IsDisposed) Close();
            foreach (string f in Settings) File.Delete(Path.Combine(ExeDir, f));
        }
    }
}
