using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using StandIns;
using Xunit;

namespace MaxPilote.Tests
{
    // The night sequencer's imaging session and calibration frames, run from the MaxPilote page
    // with the stand-ins as hosts (TheSkyX for the object lookup, ASCOM mount and dome, MaxIm DL's
    // camera) and short exposures.
    public class SessionTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "maxpilote" + Guid.NewGuid().ToString("n"));
        Suite s;

        public SessionTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            if (s != null) s.Dispose();
            File.Delete("CALIBRATION.bin");
            File.Delete("weather.txt");
            Directory.Delete(dir, true);
        }

        void Start(params string[] keys)
        {
            s = new Suite(new[] { "save_directory=" + dir, "SELSKYMAP=0", "ASCOM=Simulator.Telescope", "ASCOMDOME=Simulator.Dome",
                "IMAGER=0", "SELGUIDER=0", "CPINPOINT=0", "FILTRE1=L", "FILTRE2=R", "AUTODIR=True",
                "PARKT=True", "PARKD=True", "OPEND=True", "STAB=5" }.Concat(keys).ToArray());
            foreach (string b in new[] { "CImageur", "CSkyMap", "CDome" })
            {
                s.Click(b);
                Assert.True(Ui.WaitFor(() => s.Get<Button>(b).BackColor == Color.LightGreen), b);
            }
            Assert.True(Ui.WaitFor(() => s.Get<ComboBox>("Filter1").Items.Count == 2));
        }

        // Target k, found by name in the sky map, with series (filter index, frames, suffix) of 1 s frames.
        void Target(int k, string name, params object[] series)
        {
            s.Get<NumericUpDown>("Target_Id").Value = k;
            s.Get<TextBox>("NameFile1").Text = name;
            s.Click("Find1");
            Assert.True(Ui.WaitFor(() => ((double[])s["VRA"])[k] != 0));
            for (int i = 1; i <= 10; i++)
                s.Get<CheckBox>("Serie" + i).Checked = 3 * (i - 1) < series.Length;
            for (int i = 0; i < series.Length; i += 3)
            {
                int n = i / 3 + 1;
                s.Get<ComboBox>("Filter" + n).SelectedIndex = (int)series[i];
                s.Get<NumericUpDown>("Nbr" + n).Value = (int)series[i + 1];
                s.Get<TextBox>("Name" + n).Text = (string)series[i + 2];
                s.Get<NumericUpDown>("ExpT" + n).Value = 1;
                s.Get<ComboBox>("Bin" + n).SelectedIndex = 0;
            }
        }

        void Run()
        {
            s.Get<NumericUpDown>("Target_Id").Value = 1;
            s.Click("Enable_All_Session");
            s.Click("Session_Start_Now");
        }

        string[] Files(string target)
        {
            return Directory.GetFiles(Path.Combine(dir, target)).Select(Path.GetFileName).OrderBy(f => f).ToArray();
        }

        int Done(int serie, int target)
        {
            return ((int[,])s["VDone"])[serie, target];
        }

        [Fact]
        public void TwoTargetsOfTwoSeriesThenTheEndOfTheNight()
        {
            Start();
            Target(1, "Vega", 0, 2, "a", 1, 1, "b");
            Target(2, "Deneb", 1, 1, "c", 0, 1, "d");
            Run();
            Assert.True(s.Logged("End of session", 120000));
            Assert.True(Ui.WaitFor(() => (bool)s["CloseOk"]));
            Assert.Equal(new[] { "Vega-La1.fit", "Vega-La2.fit", "Vega-Rb1.fit" }, Files("Vega"));
            Assert.Equal(new[] { "Deneb-Ld1.fit", "Deneb-Rc1.fit" }, Files("Deneb"));
            Assert.Equal(2, Done(1, 1));
            Assert.Equal(1, Done(2, 2));
            Assert.True(Observatory.Parked);
            Assert.Equal(ASCOM.DeviceInterface.ShutterState.shutterClosed, Observatory.Shutter);
            Assert.True(Ui.WaitFor(() => !(bool)s["CloseOk"]));
        }

        [Fact]
        public void SuspendThenRestartGoesOnWithTheSameSeries()
        {
            Start();
            Target(1, "Vega", 0, 3, "a");
            s.Get<NumericUpDown>("ExpT1").Value = 3;
            Run();
            Assert.True(s.Logged("Save ", 60000));
            s.Click("Suspend_Now");
            Assert.True(s.Logged("Suspend Session"));
            Assert.True(Ui.WaitFor(() => (int)s["PhaseSec"] == 1));
            int saved = Files("Vega").Length;
            s.Click("Suspend_Now");
            Assert.True(s.Logged("End of session", 60000));
            Assert.Equal(new[] { "Vega-La1.fit", "Vega-La2.fit", "Vega-La3.fit" }, Files("Vega"));
            Assert.InRange(saved, 1, 2);
            Assert.Equal(3, Done(1, 1));
        }

        [Fact]
        public void StopDialogEndsTheSessionWithItsChoices()
        {
            Start();
            Target(1, "Vega", 0, 20, "a");
            Run();
            Assert.True(s.Logged("Save ", 60000));
            Ui.Answer<MaxPiloteDll.Stop_Setup>(d =>
            {
                Ui.Find<CheckBox>(d, "CPark").Checked = false;
                Ui.Find<Button>(d, "StopB").PerformClick();
            });
            s.Click("Stop_Now");
            Assert.True(s.Logged("End of session", 30000));
            Assert.True(Ui.WaitFor(() => (bool)s["CloseOk"]));
            Assert.False(Observatory.Parked);
            Assert.Equal(ASCOM.DeviceInterface.ShutterState.shutterClosed, Observatory.Shutter);
            Assert.True(Files("Vega").Length < 20);
        }

        [Fact]
        public void BadWeatherSuspendsTheSessionAndGoodWeatherRestartsIt()
        {
            Start("AUTOCLOUD=True", "AAG=3", "ASCOMMONITOR=Simulator.SafetyMonitor", "FCLOUD=1");
            s.Click("Connect_DataW");
            Target(1, "Vega", 0, 6, "a");
            s.Get<NumericUpDown>("ExpT1").Value = 2;
            Run();
            Assert.True(s.Logged("Save ", 60000));
            File.WriteAllText("weather.txt", "clouds=3\n");
            Assert.True(s.Logged("Alerte Cloudwatcher suspend"));
            Assert.True(Ui.WaitFor(() => (int)s["PhaseSec"] == 1 && Observatory.Shutter == ASCOM.DeviceInterface.ShutterState.shutterClosed, 30000));
            File.Delete("weather.txt");
            s["Timer_Cloud"] = 0;
            Assert.True(s.Logged("End Alerte Cloudwatcher"));
            Assert.True(s.Logged("End of session", 60000));
            Assert.Equal(6, Files("Vega").Length);
        }

        [Fact]
        public void AFlipOfTheMountRecalibratesTheGuiderAndGoesOn()
        {
            Start("SELGUIDER=1", "CPINPOINT=0");
            Target(1, "Vega", 0, 12, "a");
            s.Get<NumericUpDown>("ExpT1").Value = 3;
            double ra, dec;
            Observatory.FromAzAlt(180, 45, Sim.Latitude, Sim.Longitude, out ra, out dec);
            Observatory.Slew(ra + 25 / 3600.0, dec);
            s.Click("button23");
            Assert.True(Ui.WaitFor(() => Math.Abs(((double[])s["VRA"])[1] - ra) < 0.01));
            Run();
            Assert.True(s.Logged("Meridian Flip detect", 90000));
            ListBox console = s.Get<ListBox>("Console1");
            int flip = console.Items.Count;
            Assert.True(s.Logged("End of session", 120000));
            string[] after = console.Items.Cast<object>().Skip(flip).Select(l => l.ToString()).ToArray();
            Assert.Contains(after, l => l.Contains("Order guide calibrate"));
            Assert.Contains(after, l => l.Contains("Start Guiding"));
            Assert.Equal(12, Files("Vega").Length);
        }

        [Fact]
        public void CalibrationFramesWriteBiasDarkAndFlatFiles()
        {
            Start();
            s.Get<CheckBox>("Serie1_4").Checked = true;
            s.Get<ComboBox>("Type1_4").SelectedIndex = 0;
            s.Get<NumericUpDown>("Nbr1_4").Value = 2;
            s.Get<ComboBox>("Bin1_4").SelectedIndex = 0;
            s.Get<ComboBox>("Bin2_4").SelectedIndex = 0;
            s.Get<ComboBox>("Bin1_5").SelectedIndex = 0;
            s.Get<CheckBox>("Serie2_4").Checked = true;
            s.Get<ComboBox>("Type2_4").SelectedIndex = 1;
            s.Get<NumericUpDown>("Nbr2_4").Value = 1;
            s.Get<NumericUpDown>("ExpT2_4").Value = 1;
            s.Get<CheckBox>("Serie1_5").Checked = true;
            s.Get<ComboBox>("Filter1_5").SelectedIndex = 1;
            s.Get<NumericUpDown>("Nbr1_5").Value = 2;
            s.Get<NumericUpDown>("ExpT1_5").Value = 1;
            s.Click("Enable_All_Session");
            s.Click("Bias_Start_Now");
            Assert.True(Ui.WaitFor(() => Directory.Exists(Path.Combine(dir, "Flat")) && Directory.GetFiles(Path.Combine(dir, "Flat")).Length == 2, 60000));
            Assert.Equal(new[] { "Bias_1.fit", "Bias_2.fit", "Dark_1.fit" }, Directory.GetFiles(Path.Combine(dir, "Dark")).Select(Path.GetFileName).OrderBy(f => f));
            Assert.Equal(new[] { "Flat_R_1.fit", "Flat_R_2.fit" }, Directory.GetFiles(Path.Combine(dir, "Flat")).Select(Path.GetFileName).OrderBy(f => f));
            Assert.True(Ui.WaitFor(() => (int)s["PhaseSec"] == 0));
            Assert.Equal(2, s.Page.Nbr_Serie);
        }
    }
}
