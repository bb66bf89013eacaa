/*
 * Runs whole imaging sessions and calibration frames through Suite. Start opens the page, connects
 * the imager, the mount and the dome, and waits for both filters to be listed; Target fills one
 * target's series; Run starts the session from target 1. Tests then wait on log lines with long
 * timeouts and read the frames with Files and the counts with Done. Some zero the page's timer
 * fields to make a due reading or restart happen at once, and the weather tests write input files
 * that the page reads.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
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
        /// <summary>
        /// A fresh Guid folder per test, given as save_directory; frames are looked for in
        /// dir/target name.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "maxpilote" + Guid.NewGuid().ToString("n"));
        /// <summary>
        /// Null until Start runs, which Dispose checks.
        /// </summary>
        Suite s;

        public SessionTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            if (s != null) s.Dispose();
            // CALIBRATION.bin and weather.txt are both written in the working directory, outside
            // dir, so they are removed one by one.
            File.Delete("CALIBRATION.bin");
            File.Delete("weather.txt");
            Directory.Delete(dir, true);
        }

        void Start(params string[] keys)
        {
            // The test's keys follow these defaults in the list; FILTRE1 and FILTRE2 give the two
            // filters L and R that Target selects by index 0 and 1.
            s = new Suite(new[] { "save_directory=" + dir, "SELSKYMAP=0", "ASCOM=Simulator.Telescope", "ASCOMDOME=Simulator.Dome",
                "IMAGER=0", "SELGUIDER=0", "CPINPOINT=0", "FILTRE1=L", "FILTRE2=R", "AUTODIR=True",
                "PARKT=True", "PARKD=True", "OPEND=True", "STAB=5" }.Concat(keys).ToArray());
            foreach (string b in new[] { "CImageur", "CSkyMap", "CDome" })
            {
                s.Click(b);
                Assert.True(Ui.WaitFor(() => s.Get<Button>(b).BackColor == Color.LightGreen), b);
            }
            // Target selects filter indexes 0 and 1, so it must wait until Filter1 holds both
            // names.
            Assert.True(Ui.WaitFor(() => s.Get<ComboBox>("Filter1").Items.Count == 2));
        }

        // Target k, found by name in the sky map, with series (filter index, frames, suffix) of 1 s frames.
        void Target(int k, string name, params object[] series)
        {
            s.Get<NumericUpDown>("Target_Id").Value = k;
            s.Get<TextBox>("NameFile1").Text = name;
            s.Click("Find1");
            // The lookup has finished once the target's right ascension is no longer 0.
            Assert.True(Ui.WaitFor(() => ((double[])s["VRA"])[k] != 0));
            for (int i = 1; i <= 10; i++)
                s.Get<CheckBox>("Serie" + i).Checked = 3 * (i - 1) < series.Length;
            for (int i = 0; i < series.Length; i += 3)
            {
                // Values 0 to 2 fill series 1, values 3 to 5 series 2 (i = 3 gives n = 2).
                int n = i / 3 + 1;
                s.Get<ComboBox>("Filter" + n).SelectedIndex = (int)series[i];
                s.Get<NumericUpDown>("Nbr" + n).Value = (int)series[i + 1];
                s.Get<TextBox>("Name" + n).Text = (string)series[i + 2];
                // Every series gets 1 s frames at bin index 0; tests that need more time raise
                // ExpT1 after calling Target.
                s.Get<NumericUpDown>("ExpT" + n).Value = 1;
                s.Get<ComboBox>("Bin" + n).SelectedIndex = 0;
            }
        }

        void Run()
        {
            // A second Target call leaves the selector on its own target, so it is set back to 1
            // before the start.
            s.Get<NumericUpDown>("Target_Id").Value = 1;
            s.Click("Enable_All_Session");
            s.Click("Session_Start_Now");
        }

        string[] Files(string target)
        {
            // Names are sorted, so the tests can compare them with a fixed array.
            return Directory.GetFiles(Path.Combine(dir, target)).Select(Path.GetFileName).OrderBy(f => f).ToArray();
        }

        int Done(int serie, int target)
        {
            // VDone is indexed by series then target, so Done(2, 2) is the frame count of series 2
            // of target 2.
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
            Assert.True(Ui.WaitFor(() => (int)s["PhaseSec"] == 0));
            // Names are target, filter, suffix and frame number: Vega's (L, 2, a) and (R, 1, b)
            // give La1, La2 and Rb1, and Deneb's series give Ld1 and Rc1.
            Assert.Equal(new[] { "Vega-La1.fit", "Vega-La2.fit", "Vega-Rb1.fit" }, Files("Vega"));
            Assert.Equal(new[] { "Deneb-Ld1.fit", "Deneb-Rc1.fit" }, Files("Deneb"));
            Assert.Equal(2, Done(1, 1));
            Assert.Equal(1, Done(2, 2));
            Assert.True(Observatory.Parked);
            Assert.Equal(ASCOM.DeviceInterface.ShutterState.shutterClosed, Observatory.Shutter);
        }

        [Fact]
        public void SuspendThenRestartGoesOnWithTheSameSeries()
        {
            Start();
            Target(1, "Vega", 0, 3, "a");
            // Three 3 s frames leave time to suspend between frames.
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
            // Only one or two frames were saved by the suspend, and the restart still ends at La3
            // with no frame taken twice.
            Assert.InRange(saved, 1, 2);
            Assert.Equal(3, Done(1, 1));
        }

        [Fact]
        public void StopDialogEndsTheSessionWithItsChoices()
        {
            Start();
            // Twenty frames make sure the stop arrives before the series ends.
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
            Assert.True(Ui.WaitFor(() => (int)s["PhaseSec"] == 0));
            // CPark unchecked leaves the mount unparked, while the dome still closes.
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
            // Written into the working directory, where the cloud reading is taken from.
            File.WriteAllText("weather.txt", "clouds=3\n");
            // two unsafe readings of the safety monitor, each due at once
            s["TimerCloud"] = 0;
            // The first unsafe reading only raises the alert count to 1; the second one suspends.
            Assert.True(Ui.WaitFor(() => (int)s["Timer_Cloud_Alerte"] == 1));
            s["TimerCloud"] = 0;
            Assert.True(s.Logged("Alerte Cloudwatcher suspend"));
            Assert.True(Ui.WaitFor(() => (int)s["PhaseSec"] == 1 && Observatory.Shutter == ASCOM.DeviceInterface.ShutterState.shutterClosed, 30000));
            File.Delete("weather.txt");
            // Both timers are zeroed so a safe reading is due at once and the alert can end.
            s["Timer_Cloud"] = 0;
            s["TimerCloud"] = 0;
            Assert.True(s.Logged("End Alerte Cloudwatcher"));
            Assert.True(s.Logged("End of session", 60000));
            // All six frames are saved once the session goes on.
            Assert.Equal(6, Files("Vega").Length);
        }

        // The weather station's file (date, time, temperature, humidity, pressure, wind, direction,
        // rain): wind or rain over its limit, with the suspend choice, suspends the session until the
        // user restarts it.
        [Theory]
        [InlineData("WSL=1", "10.0 60 1013 30 180 0")]
        [InlineData("RL=1", "10.0 60 1013 5 180 3")]
        public void WindOrRainOverItsLimitSuspendsTheSession(string choice, string reading)
        {
            string station = Path.Combine(dir, "station.txt");
            // Wind 30 stands against VWSL=20 in the first case and rain 3 against VRL=1 in the
            // second, each with the matching choice set.
            Start("WEATHERDATA=True", "WSD=0", "WF_FILE=" + station, "VWSL=20", "VRL=1", choice);
            s.Click("Connect_DataW");
            Target(1, "Vega", 0, 3, "a");
            s.Get<NumericUpDown>("ExpT1").Value = 2;
            Run();
            Assert.True(s.Logged("Save ", 60000));
            File.WriteAllText(station, "2026-12-18 22:00 " + reading + "\n");
            // Zeroing the timer makes the station file be read at once.
            s["WeatherDataTimer"] = 0;
            Assert.True(s.Logged("Alerte Weather Station, Suspend session"));
            // Suspend_Mode true means the session waits for the user, which Suspend_Now then
            // gives.
            Assert.True(Ui.WaitFor(() => (int)s["PhaseSec"] == 1 && (bool)s["Suspend_Mode"], 30000));
            File.Delete(station);
            s.Click("Suspend_Now");
            Assert.True(s.Logged("End of session", 60000));
            Assert.Equal(3, Files("Vega").Length);
        }

        [Fact]
        public void AFlipOfTheMountRecalibratesTheGuiderAndGoesOn()
        {
            Start("SELGUIDER=1", "CPINPOINT=0");
            Target(1, "Vega", 0, 12, "a");
            s.Get<NumericUpDown>("ExpT1").Value = 3;
            double ra, dec;
            // Azimuth 180 at 45° altitude lies on the meridian now; adding 25 s of right ascension
            // puts the target just east of it, so twelve frames of 3 s carry it across during the
            // session.
            Observatory.FromAzAlt(180, 45, Sim.Latitude, Sim.Longitude, out ra, out dec);
            Observatory.Slew(ra + 25 / 3600.0, dec);
            // button23 copies the mount's position into target 1, which the wait then checks.
            s.Click("button23");
            Assert.True(Ui.WaitFor(() => Math.Abs(((double[])s["VRA"])[1] - ra) < 0.01));
            Run();
            Assert.True(s.Logged("End of session", 180000));
            string[] lines = s.Get<ListBox>("Console1").Items.Cast<object>().Select(l => l.ToString()).ToArray();
            // Keeps only the lines from the flip on, so calibration and guiding must be logged
            // again after it.
            string[] after = lines.SkipWhile(l => !l.Contains("Meridian Flip detect")).ToArray();
            Assert.Contains(after, l => l.Contains("Order guide calibrate"));
            Assert.Contains(after, l => l.Contains("Start Guiding"));
            Assert.Equal(12, Files("Vega").Length);
        }

        [Fact]
        public void AfterAnErrorTheSessionRestartsByItself()
        {
            Start();
            Target(1, "Vega", 0, 2, "a");
            // a file where the target's folder goes: its first frame cannot be saved
            string folder = Path.Combine(dir, "Vega");
            // An empty file with the folder's name blocks the target's folder, so the first frame
            // fails.
            File.WriteAllText(folder, "");
            Run();
            Assert.True(s.Logged("Major Error, Wait 60 sec and try to restart", 60000));
            File.Delete(folder);
            // the 60 s are over
            s["Timer_Test_ADU"] = 0;
            Assert.True(s.Logged("End of session", 60000));
            // The retried frames still start at number 1.
            Assert.Equal(new[] { "Vega-La1.fit", "Vega-La2.fit" }, Files("Vega"));
        }

        // PHD Guiding guides by itself: the page starts it over its socket, with no guide frame of its own.
        [Fact]
        public void PhdGuidingIsStartedOverItsSocket()
        {
            // The page connects to PHD Guiding on port 4300, so this listener takes its place
            // there before Start.
            TcpListener phd = new TcpListener(IPAddress.Loopback, 4300);
            phd.Start();
            try
            {
                Start("SELGUIDER=4");
                // AcceptSocket returns only once the page has connected during Start.
                using (Socket peer = phd.AcceptSocket())
                {
                    Target(1, "Vega", 0, 1, "a");
                    Run();
                    Assert.True(s.Logged("End of session", 60000));
                    Assert.True(s.Logged("Start Guiding"));
                    // Reads all the bytes the page has sent over the session, which must include
                    // the value 20.
                    byte[] got = new byte[peer.Available];
                    peer.Receive(got);
                    Assert.Contains((byte)20, got);
                    Assert.Single(Files("Vega"));
                }
            }
            finally
            {
                phd.Stop();
            }
        }

        // At the end of the night the script runs once, then the suite closes (CloseMax).
        [Fact]
        public void TheEndOfTheNightRunsItsScriptOnceThenClosesTheSuite()
        {
            Start();
            string script = Path.Combine(dir, "allstop.sh"), ran = Path.Combine(dir, "ran.txt");
            // Each run of the script appends one line x to ran.txt.
            File.WriteAllText(script, "#!/bin/sh\necho x >> " + ran + "\n");
            Process.Start("chmod", "+x " + script).WaitForExit();
            s.Get<TextBox>("VBS_ALLStop_Sess").Text = script;
            s.Get<CheckBox>("CloseMax").Checked = true;
            Target(1, "Vega", 0, 1, "a");
            Run();
            Assert.True(Ui.WaitFor(() => s.Form.IsDisposed, 60000));
            Assert.False((bool)s["CloseOk"]);
            // Timer_School is read after the page is closed; waiting for two more of its ticks
            // leaves time for a second run to show up.
            int tick = (int)s["Timer_School"];
            Assert.True(Ui.WaitFor(() => (int)s["Timer_School"] > tick + 1 && File.Exists(ran)));
            // A single x proves the script ran exactly once.
            Assert.Equal(new[] { "x" }, File.ReadAllLines(ran));
        }

        [Fact]
        public void CalibrationFramesWriteBiasDarkAndFlatFiles()
        {
            Start();
            // Bias series (type 0, two frames), dark series (type 1, one 1 s frame) and flat
            // series (filter index 1, R, two 1 s frames).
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
            // Waits until the flat folder holds both flats, then checks the bias and dark files
            // and the page's idle phase.
            Assert.True(Ui.WaitFor(() => Directory.Exists(Path.Combine(dir, "Flat")) && Directory.GetFiles(Path.Combine(dir, "Flat")).Length == 2, 60000));
            Assert.Equal(new[] { "Bias_1.fit", "Bias_2.fit", "Dark_1.fit" }, Directory.GetFiles(Path.Combine(dir, "Dark")).Select(Path.GetFileName).OrderBy(f => f));
            Assert.Equal(new[] { "Flat_R_1.fit", "Flat_R_2.fit" }, Directory.GetFiles(Path.Combine(dir, "Flat")).Select(Path.GetFileName).OrderBy(f => f));
            Assert.True(Ui.WaitFor(() => (int)s["PhaseSec"] == 0));
            Assert.Equal(2, s.Page.Nbr_Serie);
        }
    }
}
