using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MaxPiloteDll;
using Xunit;

namespace MaxPilote.Tests
{
    // The jobs of the MaxPilote page's own windows and dialogs, in the suite started as users start it.
    public class PageTests : IDisposable
    {
        // Lower case: the page lower-cases some of the paths it reads.
        readonly string folder = Path.Combine(Path.GetTempPath(), "maxpilote" + Guid.NewGuid().ToString("n"));

        public PageTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        // Once the data window has started the SQM-LE's readings, the timer draws the reading's and the
        // graph's pictures in the SQM folder and sends them, with the files listed in MaxFTP.ini, to the
        // SQM's FTP folder.
        [Fact]
        public void SqmPicturesAndTheListedFilesGoByFtp()
        {
            string root = Path.Combine(folder, "ftp");
            Directory.CreateDirectory(Path.Combine(root, "sqm"));
            string file = Path.Combine(folder, "sky.txt");
            File.WriteAllText(file, "19.85 mag/arcsec2");
            int port = FreePort();
            ProcessStartInfo server = new ProcessStartInfo("/usr/bin/python3",
                "-m pyftpdlib -i 127.0.0.1 -p " + port + " -w -d " + root + " -u maxpilote -P Secret")
            { UseShellExecute = false, RedirectStandardError = true };
            using (Process ftp = Process.Start(server))
            {
                ftp.BeginErrorReadLine();
                try
                {
                    Assert.True(Ui.WaitFor(() => { new TcpClient("127.0.0.1", port).Close(); return true; }));
                    using (Suite s = new Suite(file + ";", new[] { "SERVER_FTP=127.0.0.1:" + port, "USER_FTP=maxpilote",
                        "PASS_FTP=Secret", "FTP_DIRECTSQM=sqm", "TIMER_FTP_SQM=10", "save_directory=" + folder, "SQME=True",
                        "IPSQM=127.0.0.1", "PORTSQM=1", "FTP_READING=True", "FTP_GRAPH=True", "NAME_READING=reading.png", "NAME_GRAPH=graph.png" }))
                    {
                        // before the readings, the first upload finds no pictures
                        Assert.True(s.Logged("SQM Transfert FTP Erreur"));
                        s.Click("Connect_DataW");
                        Assert.True(Ui.WaitFor(() => (bool)s["SQMV"]));
                        // the next pictures are due now
                        s["Timer_SQM"] = 0;
                        Assert.True(s.Logged("SQM Transfert FTP successful"));
                        Assert.Equal("19.85 mag/arcsec2", File.ReadAllText(Path.Combine(root, "sqm", "sky.txt")));
                        foreach (string picture in new[] { "reading.png", "graph.png" })
                            Assert.Equal(File.ReadAllBytes(Path.Combine(folder, "SQM", picture)), File.ReadAllBytes(Path.Combine(root, "sqm", picture)));
                    }
                }
                finally
                {
                    ftp.Kill();
                }
            }
        }

        // The ASCOM safety monitor is read, then not again before 30 s, as the other cloud sensors.
        [Fact]
        public void TheSafetyMonitorWaitsForItsNextReading()
        {
            using (Suite s = new Suite("AUTOCLOUD=True", "AAG=3", "ASCOMMONITOR=Simulator.SafetyMonitor"))
            {
                s.Click("Connect_DataW");
                Assert.True(Ui.WaitFor(() => (int)s["TimerCloud"] > 0));
            }
        }

        // The beginner's mode hides what a beginner leaves alone; the selected mode shows the panels
        // again, the full mode all that the modes before hid (unchecked options with their fields).
        [Fact]
        public void EachModeShowsAgainWhatTheModeBeforeHid()
        {
            using (Suite s = new Suite("SHOWALL=2"))
            {
                Assert.False(s.Show<Control>("panel21").Visible);
                s.Get<RadioButton>("Mode_Select").Checked = true;
                Assert.True(s.Show<Control>("panel21").Visible);
                Assert.False(s.Show<Control>("SSHH").Visible);
                s.Get<RadioButton>("Mode_Expert").Checked = true;
                foreach (string name in new[] { "SSHH", "HomeMountTimer" })
                    Assert.True(s.Show<Control>(name).Visible, name);
            }
        }

        // The passwords of the IP camera (MaxPilote.ini) and of the all-sky camera's FTP (MaxCDD.ini)
        // are saved as they were read.
        [Fact]
        public void PasswordsKeepTheirCase()
        {
            using (Suite s = new Suite())
            {
                s.Close();
                foreach (string[] setting in new[] { new[] { "MaxPilote.ini", "PASSWORDCI", "Camera1" }, new[] { "MaxCDD.ini", "PASS_FTP", "Secret" } })
                {
                    IniParser ini = new IniParser(Path.Combine(Suite.ExeDir, setting[0]));
                    ini.AddSetting("MAXPILOTE", setting[1], setting[2]);
                    ini.SaveSettings();
                }
                s.Start();
                s.Close();
                Assert.Equal("Camera1", new IniParser(Path.Combine(Suite.ExeDir, "MaxPilote.ini")).GetSetting("MAXPILOTE", "PASSWORDCI"));
                Assert.Equal("Secret", new IniParser(Path.Combine(Suite.ExeDir, "MaxCDD.ini")).GetSetting("MAXPILOTE", "PASS_FTP"));
            }
        }

        // The all-sky camera's Setup closed without Ok, with no manufacturer in MaxCDD.ini.
        [Fact]
        public void AllSkySetupClosedWithoutOkLeavesTheSuiteOpen()
        {
            using (Suite s = new Suite())
            {
                Ui.Answer<Setup>(d => d.Close());
                s.Click("SetupCCD1");
                Assert.Equal("", s["CCD_Manuf"]);
                Assert.False(s.Form.IsDisposed);
            }
        }

        // The sequencer connects the cloud sensor (the AAG stand-in: clear, dark, dry, calm), the timer
        // writes its states into the data window; a dew-point reading under the dew point switches the
        // heater on through the IPX800.
        [Fact]
        public void DataWindowShowsTheSensorsAndTheHeaterGoesToTheIpx800()
        {
            TcpListener ipx = new TcpListener(IPAddress.Loopback, 0);
            ipx.Start();
            try
            {
                using (Suite s = new Suite("AUTOCLOUD=True", "AAG=0", "IPX800=127.0.0.1:" + ((IPEndPoint)ipx.LocalEndpoint).Port))
                {
                    s.Click("Connect_DataW");
                    Watch w = Application.OpenForms.OfType<Watch>().Single();
                    Func<string, string> shown = name => Ui.Find<Label>(w, name).Text;
                    Assert.True(Ui.WaitFor(() => shown("LSShutter") == "Sécurisé"));
                    Assert.Equal(new[] { "Claire", "Nuit", "Sec", "Calme" }, new[] { shown("LSCloud"), shown("LSBrightness"), shown("LSRain"), shown("LSWind") });

                    s["DewpointComBuf"] = "Tloc=2.0=5.0=95.0=0";
                    s["FDewpointComBuf"] = true;
                    Assert.True(Ui.WaitFor(() => ipx.Pending()));
                    using (StreamReader r = new StreamReader(ipx.AcceptTcpClient().GetStream(), Encoding.ASCII))
                        Assert.Equal("Set131", r.ReadToEnd());
                    Assert.True(s.Logged("start Heater"));
                    Assert.True(Ui.WaitFor(() => shown("LCHygro") == "95.0" && shown("LCTExtern") == "2.0"));
                    s.Click("Connect_DataW");
                    Assert.True(w.IsDisposed);
                }
            }
            finally
            {
                ipx.Stop();
            }
        }

        [Fact]
        public void FilterDialogNamesAndOffsetsAreKeptAndSaved()
        {
            using (Suite s = new Suite("FILTRE1=L", "FILTRE2=R"))
            {
                string given = null;
                bool whole = false;
                Ui.Answer<Filter>(d =>
                {
                    // each line, the camera 2 offset and Ok are seen whole, with no scrolling
                    whole = d.Controls.Cast<Control>().All(c => d.ClientRectangle.Contains(c.Bounds)) && !d.HorizontalScroll.Visible;
                    given = Ui.Find<TextBox>(d, "Name1").Text;
                    Ui.Find<TextBox>(d, "Name1").Text = "Red";
                    Ui.Find<NumericUpDown>(d, "Offset1").Value = 120;
                    Ui.Find<NumericUpDown>(d, "Camera2").Value = -15;
                    Ui.Find<Button>(d, "OkB").PerformClick();
                });
                s.Click("button22");
                Assert.True(whole);
                Assert.Equal("R", given);
                Action kept = () =>
                {
                    Assert.Equal(new[] { "L", "Red" }, (string[])s["Filtre"]);
                    Assert.Equal(120, ((int[])s["Offset_Filtre"])[1]);
                    Assert.Equal(-15, s["Offset_Camera2"]);
                };
                kept();
                s.Close();
                s.Start();
                kept();
                Assert.Contains("Red", s.Get<ComboBox>("Filter1").Items.Cast<string>());
            }
        }

        [Fact]
        public void LogViewerShowsTheHistoricLogThePageWrites()
        {
            using (Suite s = new Suite("save_directory=" + folder))
            {
                string shown = null;
                Ui.Answer<wiever>(d => { shown = Ui.Find<TextBox>(d, "Texte").Text; d.Close(); });
                Ui.Raise(s.Get<ListBox>("Console1"), "OnDoubleClick", EventArgs.Empty);
                Assert.Contains("Welcome !!!", shown);
                Assert.Contains("Welcome !!!", File.ReadAllText(Path.Combine(folder, "HISTORIC", "MAXPILOTE.TXT")));
            }
        }

        [Fact]
        public void StopDialogHandsItsChoicesToTheSequencer()
        {
            using (Suite s = new Suite("save_directory=" + folder))
            {
                // Stopped, the sequencer leaves the order and the choices where the click puts them.
                s["Loop"] = false;
                Assert.True(((Thread)s["thread2"]).Join(10000));
                s.Click("Enable_All_Session");
                Ui.Answer<Stop_Setup>(d => Ui.Find<Button>(d, "CancelB").PerformClick());
                s.Click("Stop_Now");
                Assert.Equal(0, s["Ordre"]);
                Ui.Answer<Stop_Setup>(d => { Ui.Find<CheckBox>(d, "CPark").Checked = false; Ui.Find<Button>(d, "StopB").PerformClick(); });
                s.Click("Stop_Now");
                Assert.Equal(2, s["Ordre"]);
                Assert.Equal(new[] { true, false, false }, new[] { (bool)s["Pas_Park_Scope"], (bool)s["Pas_close_Dome"], (bool)s["Pas_Warmup"] });
            }
        }
    }
}
