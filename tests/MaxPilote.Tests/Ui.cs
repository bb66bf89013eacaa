using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MaxPilote.Tests
{
    // Helpers shared by the tests: pumping the window messages while waiting, reaching controls by
    // name as the program lays them out, and raising the mouse events a user's pointer raises.
    static class Ui
    {
        public static bool WaitFor(Func<bool> done, int milliseconds = 10000)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (clock.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                try
                {
                    if (done()) return true;
                }
                catch { }
                Thread.Sleep(10);
            }
            return false;
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            Control[] found = root.Controls.Find(name, true);
            Assert.True(found.Length > 0, name + " not found");
            return (T)found[0];
        }

        public static void Raise(Control control, string onEvent, EventArgs e)
        {
            control.GetType().GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        // Plays the user in the next dialog of type T (and title, when given) once it has been up a
        // second (Mono's file dialogs fill their list meanwhile), again at each tick until it has
        // closed; an act that fails closes the dialog rather than leave the test waiting.
        public static void Answer<T>(Action<T> act, string title = null) where T : Form
        {
            Timer timer = new Timer();
            int seen = 0;
            T dialog = null;
            timer.Interval = 200;
            timer.Tick += (sender, e) =>
            {
                if (dialog != null && !Application.OpenForms.Cast<Form>().Contains(dialog))
                {
                    timer.Dispose();
                    return;
                }
                dialog = dialog ?? Application.OpenForms.OfType<T>().FirstOrDefault(f => title == null || f.Text == title);
                if (dialog == null || ++seen <= 5) return;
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

        public static void Pointer(Control control, Point p)
        {
            Raise(control, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, 0));
        }
    }
}
