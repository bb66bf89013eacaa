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
    // MaxSuite started as Program.Main starts it and shown, with its MaxPilote page (Pilote). The
    // program keeps its settings beside the running exe (here the test host's): each suite starts
    // from the MaxPilote.ini that the build ships, plus the keys a test gives, and the settings are
    // removed when it is disposed. Controls are reached by name, fields of the page by reflection.
    sealed class Suite : IDisposable
    {
        public static readonly string ExeDir = Path.GetDirectoryName(Application.ExecutablePath);
        static readonly string[] Settings = { "MaxPilote.ini", "MaxPilote.dat", "Maxvierwer.ini", "MaxCDD.ini", "MaxFTP.ini" };
        public MaxSuite Form;
        public global::MaxPilote.MaxPilote Page;
        // the page sets the thread's UI culture from its language; the other tests run in the first one
        readonly System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentUICulture;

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
            Page = (global::MaxPilote.MaxPilote)Field(Form, "Pilote");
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

        // Clicks a button of the page as a user does: its tabs are brought to front first.
        public void Click(string button)
        {
            Button b = Show<Button>(button);
            Assert.True(b.CanSelect, button + " cannot be clicked");
            b.PerformClick();
        }

        // A control of the page with its tabs brought to front, where a user sees it if it is shown.
        public T Show<T>(string name) where T : Control
        {
            T control = Get<T>(name);
            for (Control c = control; c != null; c = c.Parent)
                if (c is TabPage) ((TabControl)c.Parent).SelectedTab = (TabPage)c;
            Application.DoEvents();
            return control;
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
            bool found = Ui.WaitFor(() => console.Items.Cast<object>().Any(l => l.ToString().Contains(text)), milliseconds);
            if (!found) Console.WriteLine("CONSOLE>> " + string.Join("\n", console.Items.Cast<object>()));
            return found;
        }

        // Closes the window unless it closed itself; the pages' timers, which live until the program
        // ends, are stopped too.
        public void Close()
        {
            Thread sequencer = (Thread)this["thread2"];
            if (!Form.IsDisposed) Form.Close();
            Form.Dispose();
            foreach (string page in new[] { "Viewer", "Pilote" })
                ((System.Windows.Forms.Timer)Field(Field(Form, page), "timer1")).Stop();
            Assert.True(sequencer.Join(10000), "the sequencer did not end");
        }

        public void Dispose()
        {
            Close();
            foreach (string f in Settings) File.Delete(Path.Combine(ExeDir, f));
            Thread.CurrentThread.CurrentUICulture = culture;
        }
    }
}
