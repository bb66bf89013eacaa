/*
 * Drives single night-sequencer jobs through Suite. Start opens the page with a shared list of
 * keys plus the test's own and stores it in s, which Connect, Slot and Dispose then use, so Start
 * comes first in every test. Connect clicks the connect buttons and waits for each to turn green.
 * A test then clicks a job's button and checks log lines, page fields read by name, files under
 * the temporary folder, and the Observatory and Sim state. Dispose closes the suite, then deletes
 * the calibration file from the working directory and the folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MaxPiloteDll;
using StandIns;
using Xunit;

namespace MaxPilote.Tests
{
    // The night sequencer's single jobs, run from their controls on the MaxPilote page with the
    // stand-ins of stubs/ as hosts: an ASCOM mount and dome, MaxIm DL's camera, FocusMax.
    public class SequencerTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder from a fresh
        /// Guid; it is passed as save_directory, so pictures, maps and logs land here.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "maxpilote" + Guid.NewGuid().ToString("n"));
        /// <summary>
        /// Stays null if a test never calls Start, which Dispose checks.
        /// </summary>
        Suite s;

        public SequencerTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // The suite is closed before its save folder is removed.
            if (s != null) s.Dispose();
            // The guider school job saves CALIBRATION.bin in the working directory, not in dir, so
            // it is deleted here to keep it out of the next test; File.Delete does not throw when
            // the file is absent.
            File.Delete("CALIBRATION.bin");
            Directory.Delete(dir, true);
        }

        Suite Start(params string[] keys)
        {
            // The test's keys come after the defaults, so a key the defaults already set, as
            // SELSKYMAP=0 or an empty ASCOM=, follows the default one in the list.
            s = new Suite(new[] { "save_directory=" + dir, "SELSKYMAP=3", "ASCOM=Simulator.Telescope", "ASCOMDOME=Simulator.Dome",
                "IMAGER=0", "SELGUIDER=0", "SELFOCUS=0", "CPINPOINT=0", "STAB=5", "EXPP=1" }.Concat(keys).ToArray());
            return s;
        }

        void Connect(params string[] buttons)
        {
            foreach (string b in buttons)
            {
                s.Click(b);
                if (!Ui.WaitFor(() => s.Get<Button>(b).BackColor == Color.LightGreen)) s.Logged("@@@", 10);
                // Carries the button's name, so a failure says which device stayed unconnected.
                Assert.True(s.Get<Button>(b).BackColor == Color.LightGreen, b);
            }
        }

        [Fact]
        public void ConnectButtonsConnectTheImagerTheMountAndTheFocuser()
        {
            Start();
            Connect("CImageur", "CSkyMap", "CFocusMax");
            Assert.True(s.Logged("Connected to MaxIm DL"));
            Assert.True(s.Logged("Connected to ASCOM Telescope"));
            Assert.True(s.Logged("Connected to FocusMax"));
        }

        [Fact]
        public void CoolingLowersTheSetPointStepByStep()
        {
            Start("CCDT=True", "CCDTF=-10", "CCDTI=5", "CCDMM=0");
            Connect("CImageur");
            s.Click("Enable_All_Session");
            s.Click("Temp_Start_Now");
            // The log passes through a set point of 15 on the way, while the camera ends at
            // CCDTF's -10 with its cooler on.
            Assert.True(s.Logged("CCD1 cold"));
            Assert.True(s.Logged("CCD1 set point : 15"));
            MaxIm.CCDCamera camera = (MaxIm.CCDCamera)s["MaxCam"];
            Assert.Equal(-10, camera.TemperatureSetpoint);
            Assert.True(camera.CoolerOn);
        }

        [Fact]
        public void DomeOpensAndCloses()
        {
            Start();
            s.Click("CDome");
            Assert.True(s.Logged("Connected to Ascom Dome"));
            s.Click("button32");
            Assert.True(s.Logged("Dome is Open"));
            // The shutter is read from Observatory, not only from the log, so the dome itself must
            // have moved.
            Assert.Equal(ASCOM.DeviceInterface.ShutterState.shutterOpen, Observatory.Shutter);
            s.Click("button35");
            Assert.True(s.Logged("Dome is Close"));
            Assert.Equal(ASCOM.DeviceInterface.ShutterState.shutterClosed, Observatory.Shutter);
        }

        /// <summary>
        /// Reads one of the page's coordinate arrays by name; the tests read index 1, the entry
        /// that Find1 filled for the selected target.
        /// </summary>
        double[] Slot(string field)
        {
            return (double[])s[field];
        }

        [Fact]
        public void SkyMapFindGotoSelectedObjectAndMountPosition()
        {
            Start("SELSKYMAP=0", "ASCOM=");
            Connect("CSkyMap");
            s.Get<TextBox>("NameFile1").Text = "Vega";
            s.Click("Find1");
            Assert.True(Ui.WaitFor(() => Math.Abs(Slot("VRA")[1] - 18.6157) < 0.02 && Math.Abs(Slot("VDEC")[1] - 38.78) < 0.2));
            s.Click("Goto1");
            // Vega's 18.6157 h is 18 h 36.94 min, which the goto line shows as 18h37m.
            Assert.True(s.Logged("Goto  ra:18h37m"));
            Assert.True(Ui.WaitFor(() => Math.Abs(Sim.RA - 18.61565) < 1e-4 && Math.Abs(Sim.Dec - 38.78369) < 1e-3));

            s.Get<TextBox>("NameFile1").Text = "Deneb";
            s.Click("Find1");
            Assert.True(Ui.WaitFor(() => Math.Abs(Slot("VRA")[1] - 20.69) < 0.02));
            s.Click("button13");
            // button13 copies the found coordinates (VRA, VDEC) into the mount entries (MRA,
            // MDEC).
            Assert.True(Ui.WaitFor(() => Slot("MRA")[1] == Slot("VRA")[1] && Slot("MDEC")[1] == Slot("VDEC")[1]));
            s.Click("button23");
            // The mount still points at Vega, so button23 brings Vega's right ascension back into
            // VRA over Deneb's 20.69.
            Assert.True(Ui.WaitFor(() => Math.Abs(Slot("VRA")[1] - 18.6157) < 0.02));

            s.Get<TextBox>("NameFile1").Text = "Nothing";
            s.Click("Find1");
            Assert.True(s.Logged("Nothing not found"));
        }

        [Fact]
        public void PictureForMaxSelectorThenItsCoordinatesByPlateSolving()
        {
            Start("CPINPOINT=1");
            Connect("CImageur", "CSkyMap");
            Observatory.Slew(5.2782, 46.0);
            s.Click("Enable_All_Session");
            s.Click("Tilt_MaxSelector_Now");
            string picture = Path.Combine(dir, "Pinpoint", "PinP1.fit");
            Assert.True(Ui.WaitFor(() => File.Exists(picture)));

            // The mount moves away, so coordinates of 5.2782 and 46.0 can only come from solving
            // the picture.
            Observatory.Slew(10, 10);
            // The answer to the file dialog is set before the click that opens it; it types the
            // picture's path into the first combo box that is empty or already holds it, then
            // clicks Open.
            Ui.Answer<Form>(d =>
            {
                d.Controls.OfType<ComboBox>().First(c => c.Text == "" || c.Text == picture).Text = picture;
                d.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            }, "Select a FIT file");
            s.Click("FitFile1");
            Assert.True(Ui.WaitFor(() => Math.Abs(Slot("VRA")[1] - 5.2782) < 0.02 && Math.Abs(Slot("VDEC")[1] - 46.0) < 0.2));
        }

        // TheSkyX's camera takes the picture as a light frame, though the afterglow's dark set it to dark.
        [Fact]
        public void PictureForMaxSelectorIsALightFrameAfterADark()
        {
            Start("IMAGER=2");
            Connect("CImageur", "CSkyMap");
            // the frame kinds: 1 light, 3 dark
            object camera = s["CCDSTheskyX"];
            // Frame's type is the camera library's enum, reached by reflection, so 3 is turned
            // into that enum with Enum.ToObject before it is set.
            PropertyInfo frame = camera.GetType().GetProperty("Frame");
            frame.SetValue(camera, Enum.ToObject(frame.PropertyType, 3));
            s.Click("Enable_All_Session");
            s.Click("Tilt_MaxSelector_Now");
            Assert.True(Ui.WaitFor(() => File.Exists(Path.Combine(dir, "Pinpoint", "PinP1.fit"))));
            Assert.Equal(1, Convert.ToInt32(frame.GetValue(camera)));
        }

        [Fact]
        public void FocusNowWritesTheFocusMap()
        {
            Start();
            Connect("CFocusMax");
            // Starts the focuser at 4000 so the focus run has to move it to Sim.BestFocus.
            Sim.FocuserPosition = 4000;
            s.Click("Dem_Focus");
            Assert.True(s.Logged("Focus done, position " + Sim.BestFocus));
            string map = File.ReadAllText(Path.Combine(dir, "MAP", "MAP.csv"));
            Assert.StartsWith("File;Filter;Position;HFD", map);
            // The map's columns are File;Filter;Position;HFD, so this finds a line with the best
            // position followed by an HFD of 2.00.
            Assert.Contains(";" + Sim.BestFocus + ";2.00;", map);
        }

        // The focuser of CCDSoft's (2) or TheSkyX's (3) camera reports its own position and half-flux diameter.
        [Theory]
        [InlineData(1, 2)]
        [InlineData(2, 3)]
        public void FocusWithTheCameraFocuserRecordsItsPosition(int imager, int focuser)
        {
            Start("IMAGER=" + imager, "SELFOCUS=" + focuser);
            Connect("CImageur", "CFocusMax");
            Sim.FocuserPosition = 4000;
            s.Click("Dem_Focus");
            Assert.True(s.Logged("Focus done, position " + Sim.BestFocus));
            Assert.Contains(";" + Sim.BestFocus + ";2.00;", File.ReadAllText(Path.Combine(dir, "MAP", "MAP.csv")));
        }

        [Fact]
        public void NoImagerChosenIsNotShownConnected()
        {
            Start();
            s.Get<ComboBox>("Imager").SelectedIndex = -1;
            Assert.True(Ui.WaitFor(() => (int)s["FIM"] == -1));
            // the sequencer serves the imager's connection before the mount's
            s.Click("CImageur");
            Connect("CSkyMap");
            // The mount did connect, yet with no imager chosen the imager's button stays uncolored
            // and no MaxIm camera is made.
            Assert.NotEqual(Color.LightGreen, s.Get<Button>("CImageur").BackColor);
            Assert.Null(s["MaxCam"]);
        }

        // The focus star's goto (button25) solves its picture at once after the start.
        [Fact]
        public void FocusStarGotoSolvesTheFirstAstrometry()
        {
            Start("SELSKYMAP=0", "ASCOM=", "CPINPOINT=1");
            Connect("CImageur", "CSkyMap");
            s.Get<TextBox>("NameFile1").Text = "Vega";
            s.Click("Find1");
            Assert.True(Ui.WaitFor(() => Slot("VRA")[1] != 0));
            s.Click("button13");
            s.Click("Enable_All_Session");
            s.Click("button25");
            Assert.True(s.Logged("Sync Disparity"));
            // Looks through every console line, so an astrometry error logged anywhere in the run
            // fails the test.
            Assert.DoesNotContain(s.Get<ListBox>("Console1").Items.Cast<object>(), l => l.ToString().Contains("Astrometry Error"));
        }

        [Fact]
        public void G2VCalibrationGivesTheAduOfEachFilter()
        {
            Start("FILTRE1=L", "FILTRE2=Ha", "MINALT=0");
            Connect("CImageur", "CSkyMap");
            s.Click("Enable_All_Session");
            s.Click("G2V_Start_Now");
            Assert.True(s.Logged("Find Start : "));
            Assert.True(s.Logged("L ADU "));
            Assert.True(s.Logged("Ha ADU "));
            ListBox console = s.Get<ListBox>("Console1");
            // Takes the last console line holding "> name ADU " and parses its last
            // space-separated word as the count; Ha must come out below L.
            Func<string, int> adu = f => int.Parse(console.Items.Cast<object>().Select(l => l.ToString()).Last(l => l.Contains("> " + f + " ADU ")).Split(' ').Last());
            Assert.True(adu("Ha") < adu("L"));

            // with no G2V star high enough, the search ends and the sequencer takes the next order
            s.Get<NumericUpDown>("MinAlt").Value = 89;
            s.Click("G2V_Start_Now");
            Assert.True(Ui.WaitFor(() => (int)s["Ordre"] == 0));
            s.Click("button23");
            Assert.True(Ui.WaitFor(() => (int)s["Ordre"] == 0));
        }

        [Fact]
        public void GuiderSchoolWritesTheCalibrationThatCalculVectorReads()
        {
            Start("SELGUIDER=1");
            Connect("CImageur", "CSkyMap");
            Observatory.Slew(5.2782, 46.0);
            s.Click("Enable_All_Session");
            Ui.Answer<Form>(d => d.Controls.OfType<Button>().First(b => b.Text == "Yes").PerformClick(), "The Question");
            s.Click("Schooll_Start_Now");
            Assert.True(s.Logged("Save calibration CALIBRATION.bin"));
            MaxIm.CCDCamera camera = (MaxIm.CCDCamera)s["MaxCam"];
            // Empties SaveV, so what it holds afterwards can only come from Calcul_Vector reading
            // the saved calibration, invoked by reflection with false.
            s["SaveV"] = new Vecteur[2];
            Assert.True((bool)s.Page.GetType().GetMethod("Calcul_Vector", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(s.Page, new object[] { false }));
            Vecteur[] v = (Vecteur[])s["SaveV"];
            Assert.Equal(camera.GuiderYSpeed, v[0].GuiderYSpeed);
            Assert.Equal(camera.GuiderYSpeed, v[1].GuiderYSpeed);
            // The second entry carries an azimuth bound of 180, and both carry the camera's guider
            // Y speed.
            Assert.Equal(180, v[1].MinAz);
        }
    }
}
