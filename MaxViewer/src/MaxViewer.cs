/*
 * Lists the files of the folder chosen in the explorer tree, newest first, and shows the selected
 * one in either the zoom box or a compare viewer docked in the same panel. LoadA reads settings
 * from the INI file and CloseW writes them back; the Load and FormClosing handlers call these only
 * when Compile_Flag is set. A one-second timer moves the progress bar, shows the zoom of the
 * visible viewer, re-lists the folder when its file count changes and copies the header lines into
 * a list when Fit raises its flag. A click on a file goes from listView1_SelectedIndexChanged,
 * which sets Name_file, to charge_Image and then Aff_Pic, which starts a worker thread that reads
 * the file through Fit and draws the picture and histogram. Slider, preset and filter changes go
 * through Update_Pic, which redraws only from data already loaded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MaxPiloteDll;
using WindowsExplorer;


namespace MaxPilote
{
    public partial class MaxViewer : MyFromPage
    {
        public bool restart;
        /// <summary>
        /// Viewer INI path, built next to the executable in the constructor; LoadA reads it and
        /// CloseW writes it.
        /// </summary>
        private string IniFile;
        public int VX_Sync;
        public int VY_Sync;
        public int VX_imc;
        public int VY_imc;
        private DateTime localDate;
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Full path of the selected list entry: the explorer path in upper case, a backslash, then
        /// the item text. It is null when no usable name is selected, which stops charge_Image and
        /// the reload in Calibrate_CheckedChanged.
        /// </summary>
        private string Name_file;
        /// <summary>
        /// Second INI, read only by the three folder buttons, which jump to paths stored in its
        /// MAXPILOTE section.
        /// </summary>
        private string IniFile2;
        public string File_Bias;
        public string File_Dark;
        public string HelpFile;
        /// <summary>
        /// While true, each timer tick advances the progress bar; charge_Image sets it for .fit
        /// files and Thread_Aff clears it when its loop ends.
        /// </summary>
        private bool Anim_Bar;
        /// <summary>
        /// True when the top panel of splitContainer2 is collapsed to 26 pixels; saved as VOLET.
        /// </summary>
        private bool Volet;
        /// <summary>
        /// Raised by Aff_Histo while it fills the min/max text boxes, so their TextChanged handlers
        /// do not write the values back into Fit and start another redraw.
        /// </summary>
        private bool NotRaf;
        /// <summary>
        /// File count seen on the previous timer tick; a different count makes the timer call
        /// Affiche_File.
        /// </summary>
        private int MemFileN;
        /// <summary>
        /// Window size and position, tracked by ResizeEnd and LocationChanged and saved as MAINPX,
        /// MAINPY, MAINX and MAINY.
        /// </summary>
        private int MAINPX;
        private int MAINPY;
        private int MAINX;
        private int MAINY;
        /// <summary>
        /// Gates settings load and save in the Load and FormClosing handlers, and the window
        /// geometry part inside LoadA and CloseW.
        /// </summary>
        public bool Compile_Flag;
        /// <summary>
        /// deja_Thread_Aff is true while Thread_Aff runs; relit asks that running thread for one
        /// more pass instead of starting a second thread.
        /// </summary>
        private bool deja_Thread_Aff;
        private bool relit;
        /// <summary>
        /// Same pair for Thread_Update: deja_Thread_Up marks a running redraw and relitU asks it to
        /// repeat.
        /// </summary>
        private bool deja_Thread_Up;
        private bool relitU;
        /// <summary>
        /// Cleared at the start of a full load and set again when it ends; Update_Pic ignores
        /// requests while it is false.
        /// </summary>
        private bool ImageOk;
        /// <summary>
        /// Argument of the latest Update_Pic call; Thread_Update passes it to
        /// Fit.Create_Main_Picture.
        /// </summary>
        private bool SISTF;
        public bool CreateHisto;
        /// <summary>
        /// Created by Compare_Click; while zoomBox1 is hidden it replaces zoomBox1 for drawing and
        /// for the zoom text.
        /// </summary>
        private CompareViewer PicV;

        public Vecteur[] SaveV = new Vecteur[2];
        private string[] aff_t_list = new string[20];
        private MJPEGConfiguration cfg = new MJPEGConfiguration();
        private Assembly myAssembly = Assembly.GetExecutingAssembly();
        /// <summary>
        /// Holds the loaded image, its histogram limits, header lines and calibration and filter
        /// options; the UI thread and the worker threads both use it.
        /// </summary>
        private FIT_RAW Fit = new FIT_RAW();

        /// <summary>
        /// Builds the INI and help paths from the executable folder and starts the one-second timer
        /// that drives OnTimerEvent.
        /// </summary>
        public MaxViewer()
        {
            InitializeComponent();
            pnl = panel1;

            localDate = DateTime.Now;
            string exeFolder = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            IniFile = exeFolder + "\\Maxvierwer.ini";
            IniFile2 = exeFolder + "\\Maxpilote.ini";
            HelpFile = exeFolder + "\\MaxPilote.chm";

            timer1 = new System.Windows.Forms.Timer();
            timer1.Interval = 1000; //One Second
            timer1.Enabled = true; //Enable Timer
            timer1.Tick += new EventHandler(OnTimerEvent);
            timer1.Start();
        }

        private void MaxViewer_Load(object sender, EventArgs e)
        {

            if (Compile_Flag) LoadA();
        }

        private void MaxViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Compile_Flag) CloseW();
        }

        /// <summary>
        /// Wraps IniParser.GetSetting so that any exception becomes an empty string. Callers that
        /// convert the result with Convert.ToBoolean, ToInt32 or ToInt16 throw on that empty string
        /// and depend on their own try blocks.
        /// </summary>
        private string parser_GetSetting(MaxPiloteDll.IniParser p, string t1, string t2)
        {
            try
            {
                return p.GetSetting(t1, t2);
            }
            catch {
                return ""; };
        }

        /// <summary>
        /// Restores the explorer path, calibration file names, checkboxes, panel state, window
        /// geometry and the preset from the MAXVIEWER section. Most values have their own try. If
        /// converting HOTPIX, CALIB or STF throws, control jumps to the outer catch, which
        /// recreates the INI.
        /// </summary>
        public void LoadA()
        {

            try
            {



                MaxPiloteDll.IniParser parser;
                parser = new MaxPiloteDll.IniParser(IniFile);
                if (parser != null)
                {
                    // A failure here leaves the explorer at its current folder and does not stop
                    // the rest of the load.
                    try { explorer1.setCurrentPath(parser_GetSetting(parser, "MAXVIEWER", "save_directory").ToLower());
                    explorer1.Refresh();
                    explorer1.Aff_Detail(); }
                    catch { }
                    try { File_Bias = parser_GetSetting(parser, "MAXVIEWER", "FILEBIAS").ToLower(); } catch { }
                    try { File_Dark = parser_GetSetting(parser, "MAXVIEWER", "FILEDARK").ToLower(); } catch { }

                    HotPixelFilter.Checked = Convert.ToBoolean(parser_GetSetting(parser, "MAXVIEWER", "HOTPIX"));
                    Calibrate.Checked = Convert.ToBoolean(parser_GetSetting(parser, "MAXVIEWER", "CALIB"));
                    try { Volet = Convert.ToBoolean(parser_GetSetting(parser, "MAXVIEWER", "VOLET")); }
                    catch { }
                    // Volet chooses the collapsed (26) or expanded (176) panel height;
                    // button7_Click tests and sets the same two values, so they must stay equal.
                    if (Volet)
                    {
                        splitContainer2.SplitterDistance = 26;
                        UpDown.Image = (Bitmap)new Bitmap(myAssembly.GetManifestResourceStream("MaxViewer.upd.png"));
                    }
                    else
                    {
                        splitContainer2.SplitterDistance = 176;
                    }

                    if (Compile_Flag)
                    {
                        try
                        {
                            MAINPX = Convert.ToInt32(parser_GetSetting(parser, "MAXVIEWER", "MAINPX"));
                            MAINPY = Convert.ToInt32(parser_GetSetting(parser, "MAXVIEWER", "MAINPY"));
                            MAINX = Convert.ToInt32(parser_GetSetting(parser, "MAXVIEWER", "MAINX"));
                            MAINY = Convert.ToInt32(parser_GetSetting(parser, "MAXVIEWER", "MAINY"));
                            // Geometry is applied only when both saved sizes exceed 10 pixels.
                            // CloseW saves 0 when no resize happened in the session, and that 0
                            // then leaves the designer size in place.
                            if ((MAINPX > 10) && (MAINPY > 10))
                            {
                                this.Location = new Point(MAINX, MAINY);
                                this.Size = new Size(MAINPX, MAINPY);
                            }
                        }
                        catch { }
                    }
                    // V_STF values 0, 1 and 2 highlight the Normal, Med and High buttons; any
                    // other value highlights none.
                    Fit.V_STF = Convert.ToInt16(parser_GetSetting(parser, "MAXVIEWER", "STF"));
                    if (Fit.V_STF == 0)
                    {
                        Normal_STF.BackColor = Color.LightGreen;
                    }
                    if (Fit.V_STF == 1)
                    {
                        Med_STF.BackColor = Color.LightGreen;
                    }
                    if (Fit.V_STF == 2)
                    {
                        High_STF.BackColor = Color.LightGreen;
                    }



                }
            }
            catch
            {
                File_Bias = " ";
                File_Dark = " ";


                // The INI is deleted and recreated with only the [MAXVIEWER] header, so the next
                // CloseW fills it again. ASCII gives one byte per character, so temp.Length equals
                // the number of bytes in info.
                File.Delete(IniFile);
                Byte[] info = new Byte[20];

                ASCIIEncoding encoding = new ASCIIEncoding();
                FileStream fs = File.Create(IniFile);
                string temp = null;

                temp = "[MAXVIEWER]" + "\r\n";
                info = encoding.GetBytes(temp);
                fs.Write(info, 0, temp.Length);
  






                fs.Close();
                fs = null;

                explorer1.SelectedPath = "C:\\";
            }
            // Subscribed only after the saved path is applied, so that setCurrentPath call does
            // not reach explorer1_PathChanged. The first listing comes from the timer instead,
            // because MemFileN starts at 0.
            explorer1.PathChanged += new ExplorerTree.PathChangedEventHandler(this.explorer1_PathChanged);
        }

        /// <summary>
        /// Only the end of a user resize is recorded; size set from code, as in LoadA, does not
        /// raise ResizeEnd.
        /// </summary>
        private void MaxViewer_ResizeEnd(object sender, EventArgs e)
        {
            MAINPX = (int)this.Width;
            MAINPY = (int)this.Height;
        }

       /// <summary>
       /// Positions with X or Y at zero or below, such as a minimized window's off-screen location,
       /// are not recorded, so CloseW keeps the last normal position.
       /// </summary>
       private void MaxViewer_LocationChanged(object sender, EventArgs e)
        {
            Point P = this.Location;
            if (P.X > 0)
            {
                Point P2 = this.Location;
                if (P2.Y > 0)
                {
                    MAINX = (int)this.Location.X;
                    MAINY = (int)this.Location.Y;
                }
            }
        }

        /// <summary>
        /// The three folder buttons follow one pattern: read a path from the MAXPILOTE section of
        /// the second INI, move the explorer there and refresh its view. Any failure leaves the
        /// current folder in place.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                MaxPiloteDll.IniParser parser;
                parser = new MaxPiloteDll.IniParser(IniFile2);
                if (parser != null)
                {
                    explorer1.setCurrentPath(parser_GetSetting(parser, "MAXPILOTE", "save_directory").ToLower());
                    explorer1.Refresh();
                    explorer1.Aff_Detail();
                }

            }
            catch { };
        }

        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                MaxPiloteDll.IniParser parser;
                parser = new MaxPiloteDll.IniParser(IniFile2);
                if (parser != null)
                {
                    // Same steps as button2_Click, with the DBDIRECT key.
                    explorer1.setCurrentPath(parser_GetSetting(parser, "MAXPILOTE", "DBDIRECT").ToLower());
                    explorer1.Refresh();
                    explorer1.Aff_Detail();
                }
            }
            catch { };
        }

        private void button4_Click(object sender, EventArgs e)
        {
            try
            {
                MaxPiloteDll.IniParser parser;
                parser = new MaxPiloteDll.IniParser(IniFile2);
                if (parser != null)
                {
                    // Same steps, with the RUBBISH_directory key.
                    explorer1.setCurrentPath(parser_GetSetting(parser, "MAXPILOTE", "RUBBISH_directory").ToLower());
                    explorer1.Refresh();
                    explorer1.Aff_Detail();
                }
            }
            catch { };
        }

        /// <summary>
        /// Any folder change forces a full rebuild of the file list.
        /// </summary>
        private void explorer1_PathChanged(object sender, EventArgs e)
        {

            Affiche_File(true);
        }

        /// <summary>
        /// Writes back the keys that LoadA reads, window geometry only under Compile_Flag, then
        /// calls SaveSettings. The three file and path keys have their own try; an exception
        /// elsewhere skips straight to the outer catch.
        /// </summary>
        public void CloseW()
        {
            timer1.Stop();
            try
            {
                MaxPiloteDll.IniParser parser;
                parser = new MaxPiloteDll.IniParser(IniFile);
                if (parser != null)
                {
                    try { parser.AddSetting("MAXVIEWER", "save_directory", explorer1.SelectedPath); }
                    catch { }
                    try { parser.AddSetting("MAXVIEWER", "FILEBIAS", File_Bias); }
                    catch { }
                    try { parser.AddSetting("MAXVIEWER", "FILEDARK", File_Dark); }
                    catch { }
                    parser.AddSetting("MAXVIEWER", "HOTPIX", HotPixelFilter.Checked.ToString());
                    parser.AddSetting("MAXVIEWER", "CALIB", Calibrate.Checked.ToString());
                    parser.AddSetting("MAXVIEWER", "VOLET", Volet.ToString());

                    if (Compile_Flag)
                    {
                        parser.AddSetting("MAXVIEWER", "MAINPX", MAINPX.ToString());
                        parser.AddSetting("MAXVIEWER", "MAINPY", MAINPY.ToString());
                        parser.AddSetting("MAXVIEWER", "MAINX", MAINX.ToString());
                        parser.AddSetting("MAXVIEWER", "MAINY", MAINY.ToString());
                    }
                    parser.AddSetting("MAXVIEWER", "STF", Fit.V_STF.ToString());

                    parser.SaveSettings();
                }
            }
            catch { };
        }

        /// <summary>
        /// Lists the selected folder's files newest first by creation time, upper-cased. With force
        /// the list is cleared first. Without it, existing rows are renamed in place and extra
        /// files are appended, so the row count never drops. Rows change only when the file count
        /// differs from the row count.
        /// </summary>
        public void Affiche_File(bool force)
        {


            explorer1.Refresh();

            try
            {




                if (force)
                {
                    listView1.Items.Clear();
                }
                DirectoryInfo dInfo = new DirectoryInfo(explorer1.SelectedPath);
                System.IO.FileInfo[] files = dInfo.GetFiles("*.*");


                // Comparing file2 to file1 puts later creation times first: files created at t1 <
                // t2 end up in the order t2, t1.
                Array.Sort(files, delegate(FileInfo file1, FileInfo file2)
                     {
                                      
                    // Handle any possible null references.
                         if (file1 == null)
                             return (file2 == null) ? 0 : -1;
                         if (file2 == null)
                             return +1;

                     // Reverse the arguments for descending!

                         return file2.CreationTime.CompareTo(file1.CreationTime);
                 });

                int cpt = 0;
                // Example: with 5 rows shown and 7 files, rows 0-4 are renamed and 2 rows are
                // added. After a forced clear there are 0 rows, so all 7 are added.
                if (files.Length != listView1.Items.Count)
                {

                    foreach (FileInfo file in files)
                    {


                        if (cpt >= listView1.Items.Count)
                        {
                            listView1.Items.Add(file.Name.ToUpper());
                        }
                        else
                        {
                            listView1.Items[cpt].SubItems[0].Text = file.Name.ToUpper();
                        }
                        cpt++;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on the UI thread each second. The progress bar steps 0, 25, 50, 75, 100 and then
        /// back to 0 while Anim_Bar is set.
        /// </summary>
        private void OnTimerEvent(System.Object sender, EventArgs e)
        {

            if (Anim_Bar)
            {

                AnimBar1.Visible = true;
                if (AnimBar1.Value == 100)
                {
                    AnimBar1.Value = 0;
                }
                else
                {
                    AnimBar1.Value += 25;
                }
            }

            try
            {
                // The zoom text follows whichever viewer is visible: the compare viewer's
                // ZoomFactor or the zoom box's m_ZoomFactor, as a percentage.
                if (zoomBox1.Visible == false)
                {
                     Zoom.Text = ((int)(PicV.ZoomFactor * 100)).ToString() + "%";
                }
                else
                     Zoom.Text = ((int)(zoomBox1.m_ZoomFactor * 100)).ToString() + "%";
              
            }
            catch { };

            try
            {
                DirectoryInfo dInfo = new DirectoryInfo(explorer1.SelectedPath);
                System.IO.FileInfo[] files = dInfo.GetFiles("*.*");
                // A larger count only renames and appends rows; a smaller count forces a clear, so
                // removed files leave the list.
                if (files.Length != MemFileN)
                {
                    if (files.Length > MemFileN)
                    {
                        Affiche_File(false);
                    }
                    else
                    {
                        Affiche_File(true);
                    }
                }
                MemFileN = files.Length;
            }
            catch { };

            // The flag is cleared first, so the list is filled once per new header. Lines are
            // added from entry 0 until the next entry is null; an index past the array's end lands
            // in the catch and keeps the lines added so far.
            if (Fit.FIT_Header_Flag)
            {
                Fit.FIT_Header_Flag = false;
                int i = 0;
                try
                {

                    listBoxW.Items.Clear();
                    do
                    {
                        listBoxW.Items.Add(Fit.FIT_Header[i]);
                        i++;
                    } while (Fit.FIT_Header[i] != null);

                }
                catch { }
            }
        }

        /// <summary>
        /// Starts Thread_Aff unless a load or a redraw is already running. In that case relit makes
        /// the running thread read Name_file again when its current pass ends, so rapid clicks lead
        /// to at most one extra load.
        /// </summary>
        public void Aff_Pic()
        {
            try
            {
                if (deja_Thread_Aff == false && deja_Thread_Up == false)
                {
                    deja_Thread_Aff = true;
                    Thread PicD = null;
                    PicD = new Thread(new ThreadStart(Thread_Aff));
                    // it waits on the interface's thread, which may close first
                    PicD.IsBackground = true;
                    PicD.Start();
                }
                else
                {
                    relit = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Redraws without reading the file again. Nothing happens until a load has finished.
        /// During a load relit is set instead, because each Thread_Aff pass also redraws. Otherwise
        /// it follows the Aff_Pic scheme using deja_Thread_Up and relitU. SISTF is stored first so
        /// that a repeated pass uses the latest value.
        /// </summary>
        public void Update_Pic(bool VSTF)
        {
            try
            {
                SISTF = VSTF;

                if (ImageOk == true)
                {
                    if (deja_Thread_Aff == false)
                    {
                        if (deja_Thread_Up == false)
                        {
                            deja_Thread_Up = true;
                            Thread PicD = null;
                            PicD = new Thread(new ThreadStart(Thread_Update));
                            // it waits on the interface's thread, which may close first
                            PicD.IsBackground = true;
                            PicD.Start();
                        }
                        else
                        {
                            relitU = true;
                        }
                    }
                    else
                    {
                        relit = true;
                    }
                }
            }
            catch { }
        }


        /// <summary>
        /// Each pass reads Name_file again through Fit.Lit_File with histogram creation on, gives
        /// the picture to the visible viewer and redraws the histogram, both on the interface's
        /// thread. relit is cleared at the top of the pass, so a request that arrives during the
        /// pass causes another one. The load ends on the interface's thread too, also after an
        /// error, so the next click loads again and a request made as the loop ended is served.
        /// </summary>
        private void Thread_Aff()
        {
            try
            {
                deja_Thread_Aff = true;
                ImageOk = false;
                do
                {



                    relit = false;


                    Fit.CreateHisto = true;
                    Fit.Lit_File(Name_file);
                    pnl.Invoke((MethodInvoker)delegate
                    {
                        if (zoomBox1.Visible == false)
                        {
                            PicV.Echant = Fit.Echant;
                            PicV.Aff_Pic1(Fit.MainPicture, Fit.pixelImage);
                        }
                        else
                        {
                            zoomBox1.Echant = Fit.Echant;
                            zoomBox1.pixelImage = Fit.pixelImage;
                            zoomBox1.Picture = Fit.MainPicture;
                            // Only a full load fits the zoom box to the window; Thread_Update does not
                            // call fittoscreen.
                            zoomBox1.fittoscreen();
                        }
                        Aff_Histo();
                    });
                } while (relit == true);

                ImageOk = true;
            }
            catch { }
            try
            {
                pnl.Invoke((MethodInvoker)delegate
                {
                    Anim_Bar = false;
                    deja_Thread_Aff = false;
                    AnimBar1.Value = 0;
                    AnimBar1.Visible = false;
                    if (relit) Aff_Pic();
                });
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the displayed picture from data already in Fit with Create_Main_Picture(SISTF),
        /// then hands it to the visible viewer and redraws the histogram on the interface's thread,
        /// repeating while relitU is set. It ends there too, also after an error, serving a load or
        /// a redraw asked as the loop ended.
        /// </summary>
        private void Thread_Update()
        {

            try
            {



                deja_Thread_Up = true;
                do
                {
                    relitU = false;
                    Fit.Create_Main_Picture(SISTF);

                    pnl.Invoke((MethodInvoker)delegate
                    {
                        if (zoomBox1.Visible == false)
                        {
                            PicV.Echant = Fit.Echant;
                            PicV.Aff_Pic1(Fit.MainPicture, Fit.pixelImage);
                        }
                        else
                        {
                            zoomBox1.Echant = Fit.Echant;
                            zoomBox1.pixelImage = Fit.pixelImage;
                            zoomBox1.Picture = Fit.MainPicture;
                        }

                        Aff_Histo();
                    });
                } while (relitU == true);
            }
            catch { }
            try
            {
                pnl.Invoke((MethodInvoker)delegate
                {
                    deja_Thread_Up = false;
                    if (relit) Aff_Pic();
                    else if (relitU) Update_Pic(SISTF);
                });
            }
            catch { }
        }

        /// <summary>
        /// Syncs the sliders and text boxes with Fit's histogram limits, then scales
        /// Fit.HistoPicture into a new bitmap the size of HistoViewer.
        /// </summary>
        private void Aff_Histo()
        {
            try
            {
                NotRaf = true;

                //la barre des minimum : calculer (comme le max) 
                //pour ensuite mettre a jour l'image de l'histogramme
                try
                {
                    // Each slider's maximum is five times its current value, capped at 65535.
                    // Example: a minimum of 800 gives a range up to 4000; a maximum of 20000 gives
                    // 100000, capped to 65535. A value of 0 gives a range of 0..0. Maximum is set
                    // before Value so the value fits when it is assigned.
                    int valu = (int)Fit.MinHistoC * 5;
                    if (valu > 65535) valu=65535;
                    MinHistoC.Maximum = valu;
                    valu = (int)Fit.MaxHistoC * 5;
                    if (valu > 65535) valu = 65535;
                    MaxHistoC.Maximum = valu;
                        MinHistoC.Value = (int)Fit.MinHistoC;
                        MaxHistoC.Value = (int)Fit.MaxHistoC;
                }
                catch { }
                // Setting these texts fires their TextChanged handlers, which do nothing while
                // NotRaf is true.
                MinHistoW.Text = ((int)Fit.MinHistoC).ToString();
                MaxHistoW.Text = ((int)Fit.MaxHistoC).ToString();


                Bitmap bmpn = new Bitmap(HistoViewer.Width, HistoViewer.Height);
                Graphics gfx = Graphics.FromImage(bmpn);

                try
                {

                    gfx.DrawImage(Fit.HistoPicture, 0, 0, HistoViewer.Width, HistoViewer.Height);
                }
                finally
                {
                    if (gfx != null) ((IDisposable)gfx).Dispose();
                }

                Image oldHisto = HistoViewer.Image;
                HistoViewer.Image = (Image)(bmpn);
                if (oldHisto != null) oldHisto.Dispose();


                HistoViewer.Refresh();


                NotRaf = false;
            }
            catch
            {
                NotRaf = false;
            }

        }

        /// <summary>
        /// MultiSelect is off, so the loop runs at most once. With nothing selected, Name_file
        /// stays empty and the length test below turns it into null.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Name_file = "";

                foreach (ListViewItem eachItem in
                this.listView1.SelectedItems)
                {
                    string temps = eachItem.SubItems[0].Text;

                    Name_file = explorer1.SelectedPath.ToUpper() + "\\" + temps;

                }


                // Any path shorter than 5 characters counts as no file.
                if (Name_file.Length < 5)
                {
                    Name_file = null;
                }


            }
            catch
            {
            }



        }


        /// <summary>
        /// The list has HoverSelection on, so hovering already updates Name_file; only a click
        /// loads the image.
        /// </summary>
        private void listView1_MouseClick(object sender, MouseEventArgs e) {
            charge_Image();
        }

 
        /// <summary>
        /// Dragging a slider only updates its text box. The box's TextChanged handler then copies
        /// the slider value into Fit and redraws.
        /// </summary>
        private void MinHistoC_Scroll(object sender, EventArgs e)
        {
            MinHistoW.Text = MinHistoC.Value.ToString();
        }

        private void MaxHistoC_Scroll(object sender, EventArgs e)
        {
            MaxHistoW.Text = MaxHistoC.Value.ToString();
        }
        
        /// <summary>
        /// Turning calibration on copies the current bias and dark names into Fit. Turning it off
        /// clears them and the BiasOK/DarkOK flags. In both cases a selected file is reloaded
        /// through Aff_Pic.
        /// </summary>
        private void Calibrate_CheckedChanged(object sender, EventArgs e)
        {
            if (Calibrate.Checked)
            {
                Fit.File_Bias = File_Bias;
                Fit.File_Dark = File_Dark;
            }
            else
            {
                Fit.File_Bias = null;
                Fit.File_Dark = null;
                Fit.BiasOK = false;
                Fit.DarkOK = false;
            }
            if (Name_file != null)
            {
                Aff_Pic();
            }
        }

        /// <summary>
        /// Shows the histogram and the FITS-only controls for a .fit extension and hides them
        /// otherwise, then loads the file in both cases. The extension is lower-cased, so
        /// upper-case list names such as A.FIT still match. Only the .fit branch starts the
        /// progress bar.
        /// </summary>
        private void charge_Image()
        {
            if (Name_file != null)
            {
                string extension = Path.GetExtension(Name_file).ToLower();
                if (extension.CompareTo(".fit") == 0)
                {
                    Anim_Bar = true;
                    AnimBar1.Visible = true;
                    MaxHistoC.Visible = true;
                    MinHistoC.Visible = true;
                    MaxHistoW.Visible = true;
                    MinHistoW.Visible = true;
                    label193.Visible = true;
                    label194.Visible = true;
                    HistoViewer.Visible = true;
                    HotPixelFilter.Visible = true;
                    InfoOn.Visible = true;
                    Normal_STF.Visible = true;
                    Med_STF.Visible = true;
                    High_STF.Visible = true;
                    Calibrate.Visible = true;
                    File_Calib.Visible = true;
                }
                else
                {
                    MaxHistoC.Visible = false;

                    MinHistoC.Visible = false;

                    MaxHistoW.Visible = false;

                    MinHistoW.Visible = false;

                    label193.Visible = false;


                    InfoOn.Visible = false;

                    label194.Visible = false;
                   
                    HistoViewer.Visible = false;
                    HotPixelFilter.Visible = false;
                    Normal_STF.Visible = false;
                    Med_STF.Visible = false;
                    High_STF.Visible = false;
                    Calibrate.Visible = false;
                    File_Calib.Visible = false;
                }

                Aff_Pic();
            }

        }

        /// <summary>
        /// Both sliders take the panel width minus 400 pixels; for example, a 1000-pixel panel
        /// gives 600-pixel sliders.
        /// </summary>
        private void panel16_SizeChanged(object sender, EventArgs e)
        {
            Size S = panel16.Size;


            int ii = S.Width - 400;

            MaxHistoC.Size = new Size(ii, MaxHistoC.Size.Height);
            MinHistoC.Size = new Size(ii, MinHistoC.Size.Height);


        }

        /// <summary>
        /// Turning the filter on runs Kill_Hot_Pixel on Fit's data before the redraw; turning it
        /// off only clears the flag and redraws.
        /// </summary>
        private void checkFilter_CheckedChanged(object sender, EventArgs e)
        {
            Fit.HotPixelFilter = HotPixelFilter.Checked;
            if (Fit.HotPixelFilter)
            {
                Fit.Kill_Hot_Pixel();
            }
            Update_Pic(false);
        }

        /// <summary>
        /// Takes the slider's value, not the typed text. A hand edit therefore redraws with
        /// whatever the slider holds.
        /// </summary>
        private void MaxHistoW_TextChanged(object sender, EventArgs e)
        {
            if (NotRaf == false)
            {
                Fit.MaxHistoC = MaxHistoC.Value;
                Update_Pic(false);
            }
        }

        private void MinHistoW_TextChanged(object sender, EventArgs e)
        {
            if (NotRaf == false)
            {
                Fit.MinHistoC = MinHistoC.Value;
                Update_Pic(false);
            }
        }

        /// <summary>
        /// Opens the calibration file dialog with the current names and keeps whatever it returns.
        /// Fit receives these names only the next time Calibrate is switched on.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            MaxPiloteDll.Calib_File cf = new Calib_File();
            cf.File_Bias = File_Bias;
            cf.File_Dark = File_Dark;
            cf.ShowDialog();
            File_Bias = cf.File_Bias;
            File_Dark = cf.File_Dark;
        }

        /// <summary>
        /// The three preset buttons work as a radio group: the chosen one turns light green, the
        /// others return to the visual-style colour, V_STF becomes 0, 1 or 2, and Update_Pic(true)
        /// redraws.
        /// </summary>
        private void Normal_STF_Click(object sender, EventArgs e)
        {
            Normal_STF.BackColor = Color.LightGreen;
            Med_STF.UseVisualStyleBackColor = true;
            High_STF.UseVisualStyleBackColor = true;
            Fit.V_STF = 0;
            Update_Pic(true);
        }

        private void Med_STF_Click(object sender, EventArgs e)
        {
            Normal_STF.UseVisualStyleBackColor = true;
            Med_STF.BackColor = Color.LightGreen;
            High_STF.UseVisualStyleBackColor = true;
            Fit.V_STF = 1;
            Update_Pic(true);
        }

        private void High_STF_Click(object sender, EventArgs e)
        {
            Normal_STF.UseVisualStyleBackColor = true;
            Med_STF.UseVisualStyleBackColor = true;
            High_STF.BackColor = Color.LightGreen;
            Fit.V_STF = 2;
            Update_Pic(true);
        }

        private void button50_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "file://" + HelpFile, HelpNavigator.Topic, "File2.html");
        }

        /// <summary>
        /// Invert and rotate act only on the zoom box; in compare mode they do nothing.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        { 

 
                if (zoomBox1.Visible) 
                    zoomBox1.InvertColors();

        }

        private void button5_Click(object sender, EventArgs e)
        {

            if (zoomBox1.Visible)  {

                zoomBox1.RotateFlip(RotateFlipType.Rotate90FlipNone);
            }
        }

        /// <summary>
        /// Only the zoom box picture can be saved; an exception during the save is ignored.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (zoomBox1.Visible)             
                {
                    SaveFileDialog sfd = new SaveFileDialog();
                    sfd.Filter = "png files (*.png)|*.png|jpg files (*.jpg)|*.jpg";
                    sfd.FilterIndex = 1;
                    sfd.RestoreDirectory = true;
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                     try {   zoomBox1.Picture.Save(sfd.FileName, Path.GetExtension(sfd.FileName).ToLower() == ".jpg" ? ImageFormat.Jpeg : ImageFormat.Png); }
                        catch
                        {
                        }
                    }
                }
            
        }

        /// <summary>
        /// Toggles the top panel between 176 and 26 pixels, swaps the arrow image and refits the
        /// visible viewer to the new space. Any height other than 176 takes the expand branch.
        /// Volet keeps the state for CloseW.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            if (splitContainer2.SplitterDistance == 176) {
                splitContainer2.SplitterDistance = 26; 
                Volet = true;
                UpDown.Image = (Bitmap)new Bitmap(myAssembly.GetManifestResourceStream("MaxViewer.upd.png"));
            }
            else {
            splitContainer2.SplitterDistance = 176;
            Volet = false;
            UpDown.Image = (Bitmap)new Bitmap(myAssembly.GetManifestResourceStream("MaxViewer.up.png"));
            }

            if (zoomBox1.Visible)
            {
                zoomBox1.fittoscreen();
            }
            else{
                PicV.fittoscreen();
            }
           
        }

       



        /// <summary>
        /// Switches between the zoom box and a new CompareViewer docked in the same panel. Entering
        /// compare mode passes the zoom box's original image, pixel data, Echant and View_Info to
        /// the viewer. Leaving it copies Picture1, pixelImage and View_Info back when Picture1 is
        /// not null, then removes and closes the viewer.
        /// </summary>
        private void Compare_Click(object sender, EventArgs e)
        {
            if (zoomBox1.Visible) {
                zoomBox1.Visible = false;
                PicV = new CompareViewer();
                PicV.TopLevel = false;
                splitContainer2.Panel2.Controls.Add(PicV);
                PicV.AutoScroll = true;
                PicV.Dock = DockStyle.Fill;
                PicV.FormBorderStyle = FormBorderStyle.None;
                PicV.Show();
                PicV.View_Info = zoomBox1.View_Info;
                PicV.Echant = zoomBox1.Echant;
                PicV.Aff_Pic2(zoomBox1.m_OriginalImage,zoomBox1.pixelImage);
         
            } else {
                try { 
                if (PicV.Picture1 !=null)    {
                        zoomBox1.View_Info = PicV.View_Info;
                        zoomBox1.pixelImage = PicV.pixelImage;
                        zoomBox1.Picture = PicV.Picture1;
                }
                    splitContainer2.Panel2.Controls.Remove(PicV);
                    PicV.Close();
                } catch { }
                zoomBox1.Visible = true;
            
            }

            
        }

        /// <summary>
        /// Toggles View_Info on whichever viewer is visible.
        /// </summary>
        private void button5_Click_1(object sender, EventArgs e)
        {

      

            if (zoomBox1.Visible) {
                if (zoomBox1.View_Info)
                {
                    zoomBox1.View_Info = false;
                }
                else
                {
                    zoomBox1.View_Info = true;
                }
            } else {
                if (PicV.View_Info)
                {
                    PicV.View_Info = false;
                }
                else
                {
                    PicV.View_Info = true;
                }
            
            }
        }

        /// <summary>
        /// Builds a 900x900 mosaic of nine 300x300 crops from Fit.OriginalPicture at 1:1 scale: the
        /// four corners, the edge midpoints and the centre, divided by white 3-pixel lines at 300
        /// and 600. Example: for a 3000x2000 image the centre crop starts at (1350, 850) and the
        /// top-right crop at (2699, 0).
        /// </summary>
        private void Pix_Click(object sender, EventArgs e)
        {
            if (Fit.OriginalPicture != null)  {


                int IX = Fit.OriginalPicture.Width;
                int IY = Fit.OriginalPicture.Height;

                Bitmap nouv = null;

                nouv = new Bitmap(900,900, PixelFormat.Format32bppArgb );
                Graphics DGG = Graphics.FromImage((Image)nouv);
                DGG.InterpolationMode  = System.Drawing.Drawing2D .InterpolationMode.HighQualityBicubic ;
                // coins haut gauche
                DGG.DrawImage((Image) Fit.OriginalPicture  , new Rectangle(0 , 0, 300,300), new Rectangle(0, 0, 300, 300), GraphicsUnit.Pixel);
                //coin haut droit 
                DGG.DrawImage((Image)Fit.OriginalPicture  , new Rectangle(600, 0, 300, 300), new Rectangle(IX-301, 0, 300, 300), GraphicsUnit.Pixel);
                //Coin bas gauche
                DGG.DrawImage((Image)Fit.OriginalPicture  , new Rectangle(0, 600, 300, 300), new Rectangle(0, IY - 301, 300, 300), GraphicsUnit.Pixel);
                //coin bas droit 
                DGG.DrawImage((Image)Fit.OriginalPicture  , new Rectangle(600, 600, 300, 300), new Rectangle(IX -301, IY - 301, 300, 300), GraphicsUnit.Pixel);

                // centre (haut milieu , milieu gauche, centre milieu, milieu droit, centre bas
                DGG.DrawImage((Image)Fit.OriginalPicture  , new Rectangle(300, 0, 300, 300), new Rectangle(IX /2-150, 0, 300, 300), GraphicsUnit.Pixel);
                DGG.DrawImage((Image)Fit.OriginalPicture  , new Rectangle(0, 300, 300, 300), new Rectangle(0, IY /2-150, 300, 300), GraphicsUnit.Pixel);
                DGG.DrawImage((Image)Fit.OriginalPicture  , new Rectangle(300, 300, 300, 300), new Rectangle(IX /2 -150, IY/2-150, 300, 300), GraphicsUnit.Pixel);
                DGG.DrawImage((Image)Fit.OriginalPicture ,  new Rectangle(600, 300, 300, 300), new Rectangle(IX  - 300, IY/2-150, 300, 300), GraphicsUnit.Pixel);
                DGG.DrawImage((Image)Fit.OriginalPicture, new Rectangle(300, 600, 300, 300), new Rectangle(IX /2-150, IY - 300, 300, 300), GraphicsUnit.Pixel);

                // separations
                Pen separation = new Pen(Brushes.White, 3);
                DGG.DrawLine(separation, 300, 0, 300, 900);
                DGG.DrawLine(separation, 600, 0, 600, 900);
                DGG.DrawLine(separation, 0, 300, 900, 300);
                DGG.DrawLine(separation, 0, 600, 900, 600);
                separation.Dispose();
                DGG.Dispose();


                 
   
                   
               // Only the zoom box receives the mosaic; Fit's own pictures are left as they were.
               zoomBox1.Picture = (Image)nouv;
            }
        }

  



 




    }
}
