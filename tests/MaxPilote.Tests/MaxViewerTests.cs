/*
 * Tests for the MaxViewer page, driven through its controls. Each test writes synthetic 16-bit
 * FITS files into its own temporary folder, hosts the page with chosen settings and clicks a file
 * in the list. It then checks the displayed picture, the levels, the filters, the calibration, the
 * dialogs and the settings round trip. xUnit builds a new instance for each test, so the
 * constructor gives every test a fresh folder and a copy of the settings file as it was, and
 * Dispose takes the page down, deletes the folder and restores that file. The last test checks
 * IniParser on its own.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MaxPiloteDll;
using Xunit;

namespace MaxPilote.Tests
{
    // The jobs of the MaxViewer page, hosted as MaxSuite hosts it: its panel in a tab page of a shown
    // window, then LoadA. The page keeps its settings beside the running exe (here the test host's);
    // each test starts from the settings it writes and the class puts back what was there.
    public class MaxViewerTests : IDisposable
    {
        /// <summary>
        /// The page's settings file sits in the folder of the running executable, under this exact
        /// name.
        /// </summary>
        static readonly string Ini = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Maxvierwer.ini");
        // Lower case: LoadA lower-cases the folder it restores.
        readonly string folder = Path.Combine(Path.GetTempPath(), "maxviewer" + Guid.NewGuid().ToString("n"));
        /// <summary>
        /// This is read when the instance is built, before any test overwrites the file, so Dispose
        /// can put it back.
        /// </summary>
        readonly string savedIni = File.Exists(Ini) ? File.ReadAllText(Ini) : null;
        Form form;
        MaxViewer page;

        public MaxViewerTests()
        {
            Directory.CreateDirectory(folder);
            // Mono's file dialogs start on the desktop folder, which a machine without a desktop lacks
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
        }

        public void Dispose()
        {
            // The page goes first, then its folder; the settings file is restored or deleted last.
            Dispose_Page();
            Directory.Delete(folder, true);
            // If no settings file existed before the test, none is left behind.
            if (savedIni != null) File.WriteAllText(Ini, savedIni);
            else File.Delete(Ini);
        }

        // Sky of 997..1003 ADU with a 10x10 square at 5000 from (40,10).
        static int Sky(int x, int y)
        {
            // For example, (5, 7) gives 5 + 14 = 19, 19 % 7 = 5, and 1000 + 5 − 3 = 1002. The
            // square covers x 40..49 and y 10..19.
            return x >= 40 && x < 50 && y >= 10 && y < 20 ? 5000 : 1000 + (x + 2 * y) % 7 - 3;
        }

        static string Card(string key, object value)
        {
            // The keyword is padded to 8 characters and the value right-aligned to 20, so it ends
            // in column 30. For example, NAXIS1 with 64 gives "NAXIS1  =" followed by 64 at the
            // right.
            return key.PadRight(8) + "= " + value.ToString().PadLeft(20);
        }

        // A 16-bit FITS file as the imaging programs write it: unsigned values stored with BZERO 32768.
        static void WriteFit(string path, int w, int h, Func<int, int, int> value, params string[] cards)
        {
            // The cards a FITS image must start with, in FITS order, followed by the caller's
            // extra cards and END.
            List<string> header = new List<string> { Card("SIMPLE", "T"), Card("BITPIX", 16), Card("NAXIS", 2),
                Card("NAXIS1", w), Card("NAXIS2", h), Card("BZERO", 32768), Card("BSCALE", 1) };
            header.AddRange(cards);
            header.Add("END");
            string text = string.Concat(header.Select(c => c.PadRight(80)));
            // Each card is padded to 80 characters and the header to a whole number of 2880-byte
            // blocks. Nine cards plus END make 800 bytes, which becomes 2880.
            byte[] head = Encoding.ASCII.GetBytes(text.PadRight((text.Length + 2879) / 2880 * 2880));
            // The data is rounded up the same way: 64 x 48 x 2 = 6144 bytes becomes 8640.
            byte[] data = new byte[(w * h * 2 + 2879) / 2880 * 2880];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    // The 32768 offset turns unsigned values into signed 16-bit ones (5000 becomes
                    // −27768), stored with the high byte first.
                    short s = (short)(value(x, y) - 32768);
                    data[2 * (y * w + x)] = (byte)(s >> 8);
                    data[2 * (y * w + x) + 1] = (byte)s;
                }
            File.WriteAllBytes(path, head.Concat(data).ToArray());
        }

        T Find<T>(string name) where T : Control
        {
            return Ui.Find<T>(form, name);
        }

        MaxViewer Host(string settings)
        {
            Dispose_Page();
            // With null settings, the existing file is left as it is; otherwise it is replaced by
            // the MAXVIEWER section and the given lines.
            if (settings != null) File.WriteAllText(Ini, "[MAXVIEWER]\r\n" + settings);
            page = new MaxViewer();
            form = new Form();
            form.ClientSize = new Size(979, 681);
            TabControl tabs = new TabControl();
            tabs.Dock = DockStyle.Fill;
            form.Controls.Add(tabs);
            tabs.Controls.Add(new MyTabPage(page));
            form.Show();
            page.LoadA();
            return page;
        }

        // The window goes, and the page's timer, which lives until the program ends, stops.
        void Dispose_Page()
        {
            // The first call has no page to remove.
            if (form == null) return;
            form.Dispose();
            ((Timer)Suite.Field(page, "timer1")).Stop();
        }

        // A user's click on the file of the list, then the wait for the end of its load.
        void Click(string file)
        {
            ListView list = Find<ListView>("listView1");
            // The list shows names in capitals, and it may fill after the page opens.
            Assert.True(Ui.WaitFor(() => list.Items.Cast<ListViewItem>().Any(i => i.Text == file)));
            // Clearing first leaves only the wanted file selected.
            list.SelectedItems.Clear();
            list.Items.Cast<ListViewItem>().First(i => i.Text == file).Selected = true;
            // The raised left click at (5, 5) follows the selection, as a user's click would.
            Ui.Raise(list, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            // charge_Image shows the bar before the load starts, the load hides it when it ends.
            Assert.True(Ui.WaitFor(() => !Find<ProgressBar>("AnimBar1").Visible));
        }

        // The page on the test's folder holding sky.fit, opened.
        ZoomBox Open(string settings = "")
        {
            // XPIXSZ 9 and FOCALLEN 1030 give a sampling of 206 * 9 / 1030 ≈ 1.80, checked in the
            // first test.
            WriteFit(Path.Combine(folder, "sky.fit"), 64, 48, Sky, Card("XPIXSZ", 9), Card("FOCALLEN", 1030));
            // The hot-pixel filter, calibration and stretch preset start off, so the picture shows
            // the raw values.
            Host("save_directory=" + folder + "\r\nHOTPIX=False\r\nCALIB=False\r\nSTF=0\r\n" + settings);
            Click("SKY.FIT");
            return Find<ZoomBox>("zoomBox1");
        }

        static int Grey(Image picture, int x, int y)
        {
            // The red channel stands for the grey level of the displayed picture.
            return ((Bitmap)picture).GetPixel(x, y).R;
        }

        // Plays the user in the next Save As dialog: types the name and clicks Save.
        static void AnswerSaveAs(string fileName)
        {
            Ui.Answer<Form>(dialog =>
            {
                // The name goes into the combo box that is empty or already holds it, and then the
                // Save button is clicked.
                dialog.Controls.OfType<ComboBox>().First(c => c.Text == "" || c.Text == fileName).Text = fileName;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            }, "Save As");
        }

        [Fact]
        public void OpeningAFitShowsPictureHeaderLinesAndHistogram()
        {
            ZoomBox zoom = Open();
            Assert.Equal(new Size(64, 48), zoom.Picture.Size);
            // pixelImage is indexed [x, y].
            Assert.Equal(Sky(5, 7), zoom.pixelImage[5, 7]);
            Assert.Equal(5000, zoom.pixelImage[45, 15]);
            Assert.Equal(206 * 9 / 1030.0, zoom.Echant, 6);
            // The square shows full white and the sky near black.
            Assert.Equal(255, Grey(zoom.Picture, 45, 15));
            Assert.True(Grey(zoom.Picture, 5, 7) < 60);

            ListBox header = Find<ListBox>("listBoxW");
            // The header list holds nine lines: the seven fixed cards, XPIXSZ and FOCALLEN,
            // without END. So NAXIS1 is at index 3 and FOCALLEN at index 8.
            Assert.True(Ui.WaitFor(() => header.Items.Count == 9));
            Assert.Equal(Card("NAXIS1", 64), header.Items[3]);
            Assert.Equal(Card("FOCALLEN", 1030), header.Items[8]);

            // Normal preset: black 2.8 sigma under the median, white 40 sigma over it (sigma 2.97).
            Assert.Equal("991", Find<TextBox>("MinHistoW").Text);
            // These figures fit a median of 1000: 1000 − 2.8 × 2.97 ≈ 991.7 and 1000 + 40 × 2.97 ≈
            // 1118.8, shown without their fractions.
            Assert.Equal("1118", Find<TextBox>("MaxHistoW").Text);
            Bitmap histogram = (Bitmap)Find<PictureBox>("HistoViewer").Image;
            // The histogram is drawn in green, so some column of its bottom row must be green.
            Assert.Contains(Enumerable.Range(0, histogram.Width), x => histogram.GetPixel(x, histogram.Height - 1).G > 128);
        }
        // One slider only: while the redraw of a move runs, the page ignores the next move's text.
        [Fact]
        public void LevelsSetTheWhiteOfThePicture()
        {
            ZoomBox zoom = Open();
            TrackBar max = Find<TrackBar>("MaxHistoC");
            max.Value = 1010;
            // Setting Value does not raise Scroll in WinForms, so the event is raised by hand.
            Ui.Raise(max, "OnScroll", EventArgs.Empty);
            Assert.Equal("1010", Find<TextBox>("MaxHistoW").Text);
            // (3,0) holds 1000, between the black at 991 and the new white.
            Assert.True(Ui.WaitFor(() => Grey(zoom.Picture, 3, 0) == 9 * 255 / 19));
            Assert.Equal(255, Grey(zoom.Picture, 45, 15));
        }

        [Fact]
        public void StretchPresetHighNarrowsTheLevels()
        {
            Open();
            Button high = Find<Button>("High_STF");
            high.PerformClick();
            // The chosen preset's button turns light green.
            Assert.Equal(Color.LightGreen, high.BackColor);
            // High: white 5 sigma over the median instead of 40.
            Assert.True(Ui.WaitFor(() => Find<TextBox>("MaxHistoW").Text == "1014"));
            Assert.Equal("991", Find<TextBox>("MinHistoW").Text);
        }

        [Fact]
        public void HotPixelFilterReplacesALonePixelAndKeepsTheSquare()
        {
            // A single hot pixel of 60000 sits at (10, 10) in the ordinary sky.
            WriteFit(Path.Combine(folder, "sky.fit"), 64, 48, (x, y) => x == 10 && y == 10 ? 60000 : Sky(x, y));
            Host("save_directory=" + folder + "\r\nHOTPIX=False\r\nCALIB=False\r\nSTF=0\r\n");
            Click("SKY.FIT");
            ZoomBox zoom = Find<ZoomBox>("zoomBox1");
            Assert.Equal(60000, zoom.pixelImage[10, 10]);
            // Ticking the box must replace the lone pixel with a sky value. It must leave the
            // square's corner at (40, 10) and the neighbour at (11, 10) unchanged.
            Find<CheckBox>("HotPixelFilter").Checked = true;
            Assert.InRange(zoom.pixelImage[10, 10], 997, 1003);
            Assert.Equal(5000, zoom.pixelImage[40, 10]);
            Assert.Equal(Sky(11, 10), zoom.pixelImage[11, 10]);
        }

        [Fact]
        public void CalibrationSubtractsBiasAndDark()
        {
            string bias = Path.Combine(folder, "masters", "bias.fit"), dark = Path.Combine(folder, "masters", "dark.fit");
            Directory.CreateDirectory(Path.GetDirectoryName(bias));
            WriteFit(bias, 64, 48, (x, y) => 300);
            // The bias is 300 everywhere; the dark is 250 on column 20 and 50 elsewhere.
            // Calibration should therefore subtract 550 on that column and 350 elsewhere.
            WriteFit(dark, 64, 48, (x, y) => x == 20 ? 250 : 50);
            ZoomBox zoom = Open("FILEBIAS=" + bias + "\r\nFILEDARK=" + dark + "\r\n");
            CheckBox calibrate = Find<CheckBox>("Calibrate");
            calibrate.Checked = true;
            Assert.True(Ui.WaitFor(() => zoom.pixelImage[20, 5] == Sky(20, 5) - 550));
            Assert.Equal(Sky(21, 5) - 350, zoom.pixelImage[21, 5]);
            // Unticking restores the raw values.
            calibrate.Checked = false;
            Assert.True(Ui.WaitFor(() => zoom.pixelImage[20, 5] == Sky(20, 5)));
        }

        [Fact]
        public void FilesButtonKeepsTheNamesChosenInTheCalibrationDialog()
        {
            // The bias path is given with a forward slash and must come back exactly as written.
            Host("save_directory=" + folder + "\r\nFILEBIAS=" + folder + "/bias.fit\r\n");
            string dark = Path.Combine(folder, "dark.fit");
            Ui.Answer<Calib_File>(dialog =>
            {
                // Only the dark name changes in the dialog before button2 is clicked.
                Ui.Find<TextBox>(dialog, "FDark").Text = dark;
                Ui.Find<Button>(dialog, "button2").PerformClick();
            });
            Find<Button>("File_Calib").PerformClick();
            Assert.Equal(dark, page.File_Dark);
            Assert.Equal(folder + "/bias.fit", page.File_Bias);
        }

        [Fact]
        public void JumpButtonListsTheFilesOfTheNightFolder()
        {
            // The jump button reads save_directory from MaxPilote.ini in the suite's folder, so
            // this test writes that file and deletes it in the finally block.
            string night = Path.Combine(folder, "night"), settings = Path.Combine(Suite.ExeDir, "MaxPilote.ini");
            Directory.CreateDirectory(night);
            WriteFit(Path.Combine(night, "vega.fit"), 8, 8, Sky);
            File.WriteAllText(settings, "[MAXPILOTE]\r\nsave_directory=" + night + "\r\n");
            try
            {
                Open();
                Find<Button>("button2").PerformClick();
                ListView list = Find<ListView>("listView1");
                // The list must show only the night folder's file.
                Assert.True(Ui.WaitFor(() => list.Items.Cast<ListViewItem>().Select(i => i.Text).SequenceEqual(new[] { "VEGA.FIT" })));
            }
            finally
            {
                File.Delete(settings);
            }
        }

        [Fact]
        public void InvertAndRotateTheDisplayedPicture()
        {
            ZoomBox zoom = Open();
            Find<Button>("button1").PerformClick();
            // After button1, the white square reads 0 and the dark sky at (0, 0) reads over 200.
            Assert.Equal(0, Grey(zoom.Picture, 45, 15));
            Assert.True(Grey(zoom.Picture, 0, 0) > 200);
            Find<Button>("Rotate").PerformClick();
            // The rotated picture swaps width and height.
            Assert.Equal(new Size(48, 64), zoom.Picture.Size);
            // A quarter turn clockwise: (x, y) goes to (47 - y, x).
            Assert.Equal(0, Grey(zoom.Picture, 47 - 15, 45));
        }

        [Fact]
        public void SaveWritesTheDisplayedPictureAsPng()
        {
            ZoomBox zoom = Open();
            // The file is saved after a rotation and without inversion. The square must therefore
            // read 255 at its rotated place (32, 45) in a 48 x 64 PNG.
            Find<Button>("Rotate").PerformClick();
            string file = Path.Combine(folder, "saved.png");
            AnswerSaveAs(file);
            Find<Button>("button6").PerformClick();
            using (Image saved = Image.FromFile(file))
            {
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Png, saved.RawFormat);
                Assert.Equal(new Size(48, 64), saved.Size);
                Assert.Equal(255, Grey(saved, 47 - 15, 45));
            }
        }

        [Fact]
        public void CompareShowsTheReferenceBesideTheNextFileThenKeepsTheNextOne()
        {
            ZoomBox zoom = Open();
            Button compare = Find<Button>("Compare");
            // Compare hides the main view and shows the reference, sky.fit, in Pic2.
            compare.PerformClick();
            Assert.False(zoom.Visible);
            Assert.Equal(new Size(64, 48), Find<ZoomBox>("Pic2").Picture.Size);

            WriteFit(Path.Combine(folder, "next.fit"), 32, 32, Sky);
            Click("NEXT.FIT");
            // The next file clicked goes to Pic1 while Pic2 keeps the reference.
            Assert.Equal(new Size(32, 32), Find<ZoomBox>("Pic1").Picture.Size);
            Assert.Equal(new Size(64, 48), Find<ZoomBox>("Pic2").Picture.Size);

            // A second Compare removes Pic1 and brings back the main view, holding the last file
            // clicked.
            compare.PerformClick();
            Assert.True(zoom.Visible);
            Assert.Empty(form.Controls.Find("Pic1", true));
            Assert.Equal(new Size(32, 32), zoom.Picture.Size);
        }

        [Fact]
        public void MosaicShowsCornersEdgesAndCentreAtFullScale()
        {
            // Taking x % 40 and y % 40 keeps every tile in the plain sky. The only bright area is
            // therefore the centre square, 311..329 on each axis.
            WriteFit(Path.Combine(folder, "big.fit"), 640, 640, (x, y) => Math.Abs(x - 320) < 10 && Math.Abs(y - 320) < 10 ? 5000 : Sky(x % 40, y % 40));
            Host("save_directory=" + folder + "\r\nHOTPIX=False\r\nCALIB=False\r\nSTF=0\r\n");
            Click("BIG.FIT");
            ZoomBox zoom = Find<ZoomBox>("zoomBox1");
            Find<Button>("Pix").PerformClick();
            // The mosaic is 900 x 900. Its centre pixel 450 shows image pixel 320, inside the
            // square, while (420, 420) shows pixel 290, which is sky.
            Assert.Equal(new Size(900, 900), zoom.Picture.Size);
            Assert.Equal(255, Grey(zoom.Picture, 450, 450));
            Assert.True(Grey(zoom.Picture, 420, 420) < 60);
            Assert.True(Grey(zoom.Picture, 150, 150) < 60);
            // Pure white at x 300 and at y 600 fits borders between tiles of 300 pixels.
            Assert.Equal(Color.FromArgb(255, 255, 255), ((Bitmap)zoom.Picture).GetPixel(300, 150));
            Assert.Equal(Color.FromArgb(255, 255, 255), ((Bitmap)zoom.Picture).GetPixel(750, 600));
        }

        [Fact]
        public void SettingsWrittenByCloseWAreReadBackByLoadA()
        {
            File.Delete(Ini);
            Host(null);
            // A page hosted with no settings file writes a bare MAXVIEWER section, and its tree
            // starts at C:\.
            Assert.Equal("[MAXVIEWER]\r\n", File.ReadAllText(Ini));
            WindowsExplorer.ExplorerTree explorer = Find<WindowsExplorer.ExplorerTree>("explorer1");
            Assert.Equal("C:\\", explorer.SelectedPath);
            explorer.SelectedPath = folder;
            page.File_Bias = folder + "/bias.fit";
            Find<CheckBox>("HotPixelFilter").Checked = true;
            Find<CheckBox>("Calibrate").Checked = true;
            Find<Button>("Med_STF").PerformClick();
            Find<Button>("UpDown").PerformClick();
            // CloseW writes the settings that the second Host reads back through LoadA.
            page.CloseW();

            Host(null);
            Assert.Equal(folder, Find<WindowsExplorer.ExplorerTree>("explorer1").SelectedPath);
            Assert.Equal(folder + "/bias.fit", page.File_Bias);
            Assert.True(Find<CheckBox>("HotPixelFilter").Checked);
            Assert.True(Find<CheckBox>("Calibrate").Checked);
            Assert.Equal(Color.LightGreen, Find<Button>("Med_STF").BackColor);
            // After UpDown, the splitter distance read back is 26.
            Assert.Equal(26, Find<SplitContainer>("splitContainer2").SplitterDistance);
        }

        [Fact]
        public void IniParserRules()
        {
            string path = Path.Combine(folder, "test.ini");
            // A missing file throws an exception derived from IOException.
            Assert.ThrowsAny<IOException>(() => new IniParser(path));

            File.WriteAllText(path, "[MAXPILOTE]\r\n");
            IniParser parser = new IniParser(path);
            // An absent key reads as null.
            Assert.Null(parser.GetSetting("MAXPILOTE", "VPX"));

            File.WriteAllText(path, "[MAXPILOTE]\r\nsave_directory=c:\\images\r\nVPX=10\r\n[OTHER]\r\nA=1\r\n");
            parser = new IniParser(path);
            // Section and key names are matched whatever their case; a key belongs only to its own
            // section.
            Assert.Equal("c:\\images", parser.GetSetting("maxpilote", "SAVE_DIRECTORY"));
            Assert.Null(parser.GetSetting("OTHER", "VPX"));
            // Adding an existing key under another case replaces its value. A null value is read
            // back as an empty string after saving, and an unknown section is created.
            parser.AddSetting("MAXPILOTE", "vpx", "20");
            parser.AddSetting("MAXPILOTE", "CCD_NAME", null);
            parser.AddSetting("NEW", "B", "2");
            Assert.Equal("20", parser.GetSetting("MAXPILOTE", "VPX"));
            parser.SaveSettings();

            // Reloading shows that SaveSettings wrote the old keys, the changed ones and the new
            // section.
            parser = new IniParser(path);
            Assert.Equal("c:\\images", parser.GetSetting("MAXPILOTE", "save_directory"));
            Assert.Equal("20", parser.GetSetting("MAXPILOTE", "VPX"));
            Assert.Equal("", parser.GetSetting("MAXPILOTE", "CCD_NAME"));
            Assert.Equal("1", parser.GetSetting("OTHER", "A"));
            Assert.Equal("2", parser.GetSetting("NEW", "B"));
        }
    }
}
