/*
 * Computes the night's imaging timetable and drives the observatory hardware: camera infrared LEDs
 * over HTTP, a weather feed, the dome, the mount, and background FTP transfers. Aff_all_time walks
 * targets 1–20 and their series 1–10, adding exposure time and overheads to a running clock in
 * seconds since midnight. It prints the plan to the console and fills the duration and end-time
 * labels. The dome and scope methods prefer the ASCOM objects (DomeAscom, TELAscom) and otherwise
 * use the TELTheskyX/DomeSky objects, polling status in blocking sleep loops that stop early when
 * Loop turns false. Thread_NV, Thread_SQM and Tread_Weather run off the UI thread and report back
 * only through fields such as SUpdate, prem_ftp, Load_WData and Deja_Weather.
 */
using System;
using System.Drawing;
using System.Text;
using System.Resources;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using System.Net;
using System.Net.NetworkInformation;
using System.Management;
using ASCOM.DriverAccess;
using ASCOM.Utilities;
using MaxPiloteDll;
namespace MaxPilote
{
    public partial class MaxPilote : MyFromPage
    {
        /// <summary>
        /// When flag is true, the plan is also written to the console. When false, only the labels
        /// are refreshed. Any exception ends the whole method silently, which can leave some labels
        /// updated and others not.
        /// </summary>
        private void Aff_all_time(bool flag)
        {
            try
            {
                if (flag)
                {
                    ecr_console("-----------------------", 4);
                    ecr_console("- Night Schedule -", 4);
                    ecr_console("-----------------------", 4);
                }
                if (StartTarget.Checked)
                {
                    VSSHH[1] = System.Convert.ToInt32(SSHH.Value);
                    VSSMM[1] = System.Convert.ToInt32(SSMM.Value);
                    if (ATarget == 1)
                    {
                        TST_HH.Value = SSHH.Value;
                        TST_MM.Value = SSMM.Value;
                    }
                }
                else
                {
                    VSSHH[1] = localDate.Hour;
                    VSSMM[1] = localDate.Minute;
                    if (ATarget == 1)
                    {
                        TST_HH.Value = localDate.Hour;
                        TST_MM.Value = localDate.Minute;
                    }
                }
                VSSHH[4] = System.Convert.ToInt32(SSHH4.Value);
                VSSMM[4] = System.Convert.ToInt32(SSMM4.Value);
                double ttl = 0;
                double ET;
                double pET = 0;
                int i;
                int nl;
                // je is the running clock in seconds since midnight. Example: a start of 21:30
                // gives (30 + 21*60) * 60 = 77400.
                int je = VSSMM[1] + VSSHH[1] * 60;
                je *= 60;
                ttl = 0;
                int j;
                bool bse;

                // Each target's ET starts at the Stability value, whether or not the target has
                // any checked series. A target not flagged in DT with no checked series still adds
                // that Stability value to ttl and je.
                for (int kt = 1; kt <= 20; kt++)
                {
                    bse = true;
                    ET = Convert.ToDouble(Stability.Value);
                    pET = 0;

                    // When DT[kt] is set, the target adds nothing to ttl or je. ET still holds the
                    // Stability value, and that value is what the duration labels show if this is
                    // ATarget.
                    if (!DT[kt])
                    {

                        // bse stays true until the first checked series of this target. That first
                        // series fixes the target's start time, so the start is printed only once.
                        for (int kn = 1; kn <= 10; kn++)
                        {
                            if (VSerie[kn, kt])
                            {
                                if (bse)
                                {
                                    bse = false;
                                    // If the previous target had a forced end time (CTAT), the
                                    // clock jumps to it. This replaces the accumulated value, so a
                                    // forced end can move the clock backward as well as forward.
                                    if (kt > 1)
                                    {
                                        if (CTAT[kt - 1])
                                        {
                                            je = (int)MTAT_HH[kt - 1] * 60 + (int)MTAT_MM[kt - 1];
                                            je *= 60;
                                        }
                                    }
                                    // A forced start (CTST) on this target is applied after the
                                    // previous target's forced end, so the forced start wins when
                                    // both are set.
                                    if (CTST[kt])
                                    {
                                        je = (int)MTST_HH[kt] * 60 + (int)MTST_MM[kt];
                                        je *= 60;
                                    }

                                    if (flag)
                                    {
                                        ecr_console("Target " + kt + " : "+ VName[kt], 3);
                                        i = je / 60;
                                        nl = i / 60;
                                        if (nl >= 24)
                                        {
                                            nl -= 24;
                                        }
                                        ecr_console("start time :" + nl + "H" + (i % 60).ToString("D2"), 4);
                                    }

                                }
                                // Each frame costs its exposure plus 20 s plus Delay. Example: 10
                                // frames of 300 s with Delay 5 add 10 * 325 = 3250 s.
                                ET += Convert.ToDouble(VNbr[kn, kt] * (VExpT[kn, kt] + 20 + Delay.Value));
                                
                                // VBeginM adds one focus wait at the start of the series. When PIP
                                // is nonzero it also adds one astrometry wait, or 1.5 astrometry
                                // waits when AM_FOCUS is checked.
                                if (VBeginM[kn, kt])
                                {
                                    ET += Convert.ToDouble(Focus_Wait.Value);
                                    if (PIP != 0)
                                    {
                                       if (AM_FOCUS.Checked)
                                        {
                                            ET += Convert.ToDouble(Astrometry_Wait.Value) / 2;
                                        }
                                        ET += Convert.ToDouble(Astrometry_Wait.Value);
                                    }
                                }
                                if (VMapE[kn, kt] != 0)
                                {
                                    int mi;
                                    // mi counts refocus cycles by integer division. Example: 20
                                    // frames with VMapE 6 gives 3. Each cycle adds a focus wait,
                                    // two Stability periods, two focus-goto waits, and the same
                                    // astrometry extra as above.
                                    mi = (int)VNbr[kn, kt] / (int)VMapE[kn, kt];
                                    ET += mi * Convert.ToDouble(Focus_Wait.Value);
                                    ET += mi * Convert.ToDouble(Stability.Value) * 2;
                                    ET += mi * Convert.ToDouble(Focus_Goto_Wait.Value) * 2;
                                    if (PIP != 0)
                                    {
                                        if (AM_FOCUS.Checked)
                                        {
                                            ET += mi * Convert.ToDouble(Astrometry_Wait.Value) / 2;
                                        }
                                        ET += mi * Convert.ToDouble(Astrometry_Wait.Value);
                                    }
                                }

                                // ET - pET is the time added by this series alone, in whole
                                // minutes. Despite the "ttl" label, the printed figure covers only
                                // this series, plus the initial Stability for the first one.
                                i = (int)((ET - pET) / 60);
                                pET = ET;
                                try
                                {
                                    if (flag)
                                    {
                                        // An out-of-range VFilter index throws inside this inner
                                        // try, so only that console line is skipped and the totals
                                        // are unaffected.
                                        ecr_console("Serie " + kn + " : Filter " + Filtre[VFilter[kn, kt]-1] + " " + VNbr[kn, kt] + "X" + VExpT[kn, kt] + "sec  ttl:" + (i / 60) + "H" +   (i % 60).ToString("D2"), 0);
                                       }
                                }
                                catch { }
                            }
                        }
                        // ttl sums the time of every target. je advances by the target's time, so
                        // the next target starts where this one ends unless a forced time
                        // overrides it.
                        ttl += ET;
                        je += (int)ET;
                      }

                    // The "Total target" line and end time print only when the target had at least
                    // one checked series. A forced end time (CTAT) is printed as entered rather
                    // than computed from je.
                    if (flag && !bse)
                    {
                        i = (int)(ET/60);
                        ecr_console("Total target :" + (i / 60) + "H" + (i % 60).ToString("D2"), 0);
                        if (CTAT[kt])
                        {
                            ecr_console("Forced End time :" + ((int)MTAT_HH[kt]) + "H" + ((int)MTAT_MM[kt]).ToString("D2"), 4);
                        }
                        else
                        {


                            i = je / 60;
                            nl = i / 60;
                            if (nl >= 24)
                            {
                                nl -= 24;
                            }
                            ecr_console("End time :" + nl + "H" + (i % 60).ToString("D2"), 4);
                        }
                    }
                    // The selected target (ATarget) gets its duration in TDH and its computed end
                    // time in TEH. TEH is taken from je even when a forced end is set.
                    if (kt == ATarget)
                    {
                        i = (int)(ET/60);
                        TDH.Text = (i / 60) + "H" + (i % 60).ToString("D2");


                        i = je / 60;
                        nl = i / 60;
                        if (nl >= 24)
                        {
                            nl -= 24;
                        }
                        TEH.Text = nl + "H" + (i % 60).ToString("D2");
                    }

                }

                // Whole-night duration as H and MM. Example: ttl = 12600 s gives 210 min, shown as
                // "3H30".
                i = (int)(ttl/60);
                SDH.Text = (i / 60) + "H" + (i % 60).ToString("D2");

                // The end time subtracts 24 only once. Example: je = 91800 s gives 1530 min and nl
                // = 25, shown as "1H30". A clock past 48 h would still show 24 or more.
                i = je / 60;
                nl = i / 60;
                if (nl >= 24)
                {
                    nl -= 24;
                }

                EHH.Text = nl + "H" + (i % 60).ToString("D2");

                // The second schedule counts up to 12 fixed series across the _4 and _5 controls.
                // Each frame costs its exposure plus 10 s, with no focus or astrometry overhead.
                ttl = 0;
                if (Serie1_4.Checked)
                {
                    ttl += CDouble(Nbr1_4.Text) * (CDouble(ExpT1_4.Text) + 10);
                }
                if (Serie2_4.Checked)
                {
                    ttl += CDouble(Nbr2_4.Text) * (CDouble(ExpT2_4.Text) + 10);
                }
                if (Serie3_4.Checked)
                {
                    ttl += CDouble(Nbr3_4.Text) * (CDouble(ExpT3_4.Text) + 10);
                }
                if (Serie4_4.Checked)
                {
                    ttl += CDouble(Nbr4_4.Text) * (CDouble(ExpT4_4.Text) + 10);
                }
                if (Serie5_4.Checked)
                {
                    ttl += CDouble(Nbr5_4.Text) * (CDouble(ExpT5_4.Text) + 10);
                }
                if (Serie6_4.Checked)
                {
                    ttl += CDouble(Nbr6_4.Text) * (CDouble(ExpT6_4.Text) + 10);
                }
                if (Serie7_4.Checked)
                {
                    ttl += CDouble(Nbr7_4.Text) * (CDouble(ExpT7_4.Text) + 10);
                }
                if (Serie1_5.Checked)
                {
                    ttl += CDouble(Nbr1_5.Text) * (CDouble(ExpT1_5.Text) + 10);
                }
                if (Serie2_5.Checked)
                {
                    ttl += CDouble(Nbr2_5.Text) * (CDouble(ExpT2_5.Text) + 10);
                }
                if (Serie3_5.Checked)
                {
                    ttl += CDouble(Nbr3_5.Text) * (CDouble(ExpT3_5.Text) + 10);
                }
                if (Serie4_5.Checked)
                {
                    ttl += CDouble(Nbr4_5.Text) * (CDouble(ExpT4_5.Text) + 10);
                }
                if (Serie5_5.Checked)
                {
                    ttl += CDouble(Nbr5_5.Text) * (CDouble(ExpT5_5.Text) + 10);
                }

                // SDH4 and SDM4 hold the duration. Example: 3 frames of 590 s give 1800 s, shown
                // as 0 and "30".
                i = (int) (ttl/60);
                SDH4.Text = "" + (i / 60);
                SDM4.Text = (i%60).ToString("D2");

                // End time in minutes is the duration plus the SSHH4:SSMM4 start. Example: 30 min
                // after 23:45 gives 1455 min, shown as 0 and "15" after the single 24-hour wrap.
                i = (int)(ttl / 60);
                i += VSSMM[4] + VSSHH[4] * 60;

                nl = i / 60;
                if (nl >= 24)
                {
                    nl -= 24;
                }

                EHH4.Text = "" + nl;
                EMM4.Text = (i % 60).ToString("D2");
            }
            catch
            {

            }
        }
        /// <summary>
        /// Stores in Echant the value 206 × pixel size × binning ÷ focal. The binning factor is the
        /// BinPin index plus 1.
        /// </summary>
        private void echantillon()
        {
            try
            {
                double bx = 1;

                bx = BinPin.SelectedIndex + 1;
                double TfE = 1;
                double TdF = 1;
                // Worked example: pixel 3.8 with binning index 1 (×2) gives 7.6. With focal 1000
                // this yields 206 × 7.6 / 1000 ≈ 1.57.
                TfE = CDouble(Pixel.Value.ToString()) * bx;
                TdF = CDouble(Focal.Value.ToString());
                if (TdF != 0)
                {
                    // A zero focal value leaves Echant unchanged instead of dividing by zero.
                    Echant = (206 * TfE) / TdF;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sends one authenticated GET to the URL in cfg.MODE_MANU. A URL of 5 characters or fewer
        /// is treated as not configured. Any network failure is swallowed with no log entry.
        /// </summary>
        public void SET_MODE_MANU()
        {
            try
            {
                if (cfg.MODE_MANU.Length > 5)
                {
                    // The case rewrites are stored back into cfg, so they persist for later calls
                    // and for anything else reading cfg.
                    cfg.MODE_MANU = cfg.MODE_MANU.Replace("cgiproxy.fcgi?", "CGIProxy.fcgi?");
                    cfg.MODE_MANU = cfg.MODE_MANU.Replace("setinfraledconfig", "setInfraLedConfig");
                    // The response is requested only to make the call happen. It is not read, and
                    // the request is aborted right after.
                    WebRequest request = WebRequest.Create(cfg.MODE_MANU);
                    request.Credentials = new NetworkCredential(cfg.login, cfg.password);
                    request.GetResponse();
                    request.Abort();
                    Add_Text(0, "Set LED in Manual Mode");
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Runs only when ManageLED is checked and a URL is configured. VLED records the last state
        /// sent, so the log line appears only on a change to ON, while the request is sent every
        /// time.
        /// </summary>
        public void SET_IR_ON()
        {
            try
            {
                if (cfg.IRON.Length > 5 && ManageLED.Checked)
                {
                    cfg.IRON = cfg.IRON.Replace("cgiproxy.fcgi?", "CGIProxy.fcgi?");
                    cfg.IRON = cfg.IRON.Replace("infraled", "InfraLed");
                    WebRequest request = WebRequest.Create(cfg.IRON);
                    request.Credentials = new NetworkCredential(cfg.login, cfg.password);
                    request.GetResponse();
                    request.Abort();
                    // VLED is set to 1 only after GetResponse returns. A failed request leaves
                    // VLED as it was.
                    if (VLED != 1)
                    {
                        Add_Text(0, "Set LED IR ON");
                    }
                    VLED = 1;
                }
            }
            catch
            {

            }

        }
        /// <summary>
        /// Mirror of SET_IR_ON using cfg.IROFF. It sets VLED to 0 and logs only when the previous
        /// state was not 0.
        /// </summary>
        public void SET_IR_OFF()
        {
            try
            {
                if (cfg.IROFF.Length > 5 && ManageLED.Checked)
                {
                    cfg.IROFF = cfg.IROFF.Replace("cgiproxy.fcgi?", "CGIProxy.fcgi?");
                    cfg.IROFF = cfg.IROFF.Replace("infraled", "InfraLed");
                    WebRequest request = WebRequest.Create(cfg.IROFF);
                    request.Credentials = new NetworkCredential(cfg.login, cfg.password);
                    request.GetResponse();
                    request.Abort();
                    // The log line is skipped when VLED is already 0, so repeated calls stay quiet
                    // in the log.
                    if (VLED != 0)
                    {
                        Add_Text(0, "Set LED IR OFF");
                    }
                    VLED = 0;
                }
            }
            catch
            {

            }

        }
        /// <summary>
        /// Recreates the Watch window each time, keeping the previous window's position in
        /// VPX2/VPY2. A negative position is reset to 10,10.
        /// </summary>
        private void Aff_Data()
        {
            // Calls SET_MODE_MANU first, so every open of the window also resends the manual LED
            // mode URL.
            SET_MODE_MANU();
            if (WatchData != null)
            {
                try
                {
                    WatchData.Close();
                }
                catch
                {
                }
                // Position is read after Close. A first-time open, or a window that reports a
                // negative position, falls back to 10,10.
                VPX2 = WatchData.VPX;
                VPY2 = WatchData.VPY;
                WatchData = null;
            }
            WatchData = new Watch();
            // WatchData is given IPX800ADR and cfg before Show, so the window has its
            // configuration when it first appears.
            if (VPX2 < 0 || VPY2 < 0)
            {
                VPX2 = 10;
                VPY2 = 10;
            }
            WatchData.VPX = VPX2;
            WatchData.VPY = VPY2;
            WatchData.IPX800ADR = IPX800ADR;
            WatchData.SetConfiguration(cfg);
            WatchData.Show();
            Connect_DataW.BackColor = System.Drawing.Color.LightGreen;
            Connect_DataW.Image = new Bitmap(myAssembly.GetManifestResourceStream("MaxPilote.Png.con_v.png"));
        }
        /// <summary>
        /// Starts the update check on a new thread kept in thread_FTP. The result appears later in
        /// CUpdate and SUpdate.
        /// </summary>
        private void New_Version()
        {
            thread_FTP = new Thread(Thread_NV);
            thread_FTP.Start();
        }
        /// <summary>
        /// Downloads MaxPilote.txt into the current working directory. It compares the file's start
        /// with "Last Update V" plus VersionMaxpilote, then deletes the file.
        /// </summary>
        void Thread_NV()
        {

            try
            {
                FTP fTP = new FTP();
                fTP.Connect("update-server.example", "FTP_USER_PLACEHOLDER", "FTP_PASSWORD_PLACEHOLDER");
                fTP.ChangeDir("poub/");
                fTP.OpenDownload("MaxPilote.txt", false);
                while (Loop && fTP.DoDownload() > 0)
                {
                    Thread.Sleep(1);
                }
                fTP.Disconnect();
                // Reads at most 100 bytes into a 101-byte buffer. The last byte stays zero.
                byte[] v = new byte[101];
                FileStream fs = File.Open("MaxPilote.txt", FileMode.Open);
                if (!(fs == null))
                {
                    fs.Read(v, 0, 100);
                    fs.Close();
                    fs = null;
                    // Bytes from index 20 onward are zeroed, so only the first 20 bytes of the
                    // file carry text into the comparison.
                    for (int i = 20; i < 100; i++)
                    {
                        v[i] = 0;
                    }
                    string b = ASCIIEncoding.ASCII.GetString(v);
                    // Any difference in those 20 characters sets CUpdate and a message quoting the
                    // decoded text. Only an exact match produces "You have last update".
                    if (b.CompareTo("Last Update V" + VersionMaxpilote) != 0)
                    {
                        CUpdate = true;
                        SUpdate = "New Update avalable : " + b;
                    }
                    else
                    {
                        SUpdate = "You have last update";
                    }
                }
                // The delete is skipped if anything before it throws, which can leave
                // MaxPilote.txt behind.
                File.Delete("MaxPilote.txt");
            }
            catch { }
        }
        /// <summary>
        /// Uploads the SQM reading and graph files from SaveDirectory\SQM, when enabled, and then
        /// the files listed in FTP_list. Each upload is polled until done or until Loop is cleared.
        /// </summary>
        void Thread_SQM()
        {
            string Path = SaveDirectory.Text + "\\SQM";
            FTP fTP = null;
            try
            {
                fTP = new FTP();
                fTP.Connect(SQMServer_FTP, SQMUser_FTP, SQMPass_FTP);
                fTP.ChangeDir(SQMFTP_Directory);
                if (SQMFTP_READING)
                {
                    fTP.OpenUpload(Path + "\\" + SQMName_READING, SQMName_READING, false);
                    while (Loop && fTP.DoUpload() > 0)
                    {
                        Thread.Sleep(1);
                    }
                }
                if (SQMFTP_GRAPH)
                {
                    fTP.OpenUpload(Path + "\\" + SQMName_GRAPH, SQMName_GRAPH, false);
                    while (Loop && fTP.DoUpload() > 0)
                    {
                        Thread.Sleep(1);
                    }
                }

                // Checks FTP_list slots 0 to 29. Null entries and entries of two characters or
                // fewer are skipped. Each file is uploaded under its bare file name into
                // SQMFTP_Directory.
                for (int i = 0; i < 30; i++)
                {
                    if (FTP_list[i] != null && FTP_list[i].Length > 2)
                    {
                        fTP.OpenUpload(FTP_list[i], System.IO.Path.GetFileName(FTP_list[i]), false);
                        while (Loop && fTP.DoUpload() > 0)
                        {
                            Thread.Sleep(1);
                        }
                    }
                }
                fTP.Disconnect();
                fTP = null;
                // prem_ftp makes the success message appear only on the first run or after a
                // failure. Every failure logs an error and sets prem_ftp again.
                if (prem_ftp)
                {
                    Add_Text(0, "SQM Transfert FTP successful");
                }
                prem_ftp = false;
            }
            catch
            {
                // The connection is closed on failure too. A Disconnect exception here would
                // escape this catch.
                if (fTP != null) fTP.Disconnect();
                prem_ftp = true;
                Add_Text(0, "SQM Transfert FTP Erreur");
            }
        }
        /// <summary>
        /// Loads the weather file at WD_File.Text and parses its last meaningful line into
        /// WatchData fields, in one of two column layouts chosen by WSD_MP or WSD_WD.
        /// </summary>
        private void Tread_Weather()
        {
            try
            {
                string str = null;
                try
                {
                    // WD_File.Text is first tried as a URL. On any failure it is read as a local
                    // path, and a failure there is caught by the outer try.
                    WebClient c = new WebClient();
                    Stream s = c.OpenRead(WD_File.Text);
                    StreamReader sr = new StreamReader(s);
                    str = sr.ReadToEnd();
                    s.Close();
                }
                catch
                {
                    StreamReader sr = null;
                    sr = new StreamReader(WD_File.Text);
                    str = sr.ReadToEnd();
                    sr.Close();
                }
                // Lines are split on '\n' only.
                string[] list = str.Split('\n');
                if (list.Length >= 1)
                {
                    int j = list.Length - 1;
                    do
                    {
                        if (list[j].Length > 9)
                        {
                            break;
                        }
                        if (j != 0)
                        {
                            j--;
                        }

                        else
                        {
                            break;
                        }
                    }
                    while (true);

                    while (list[j].Contains("  ")) list[j] = list[j].Replace("  ", " ");
                    // Runs of spaces have already been collapsed to one, so after spaces and tabs
                    // become ';' each gap yields exactly one separator. Example: "a  b\tc" becomes
                    // "a;b;c".
                    list[j] = list[j].Replace(" ", ";");
                    list[j] = list[j].Replace((char)(9), ';');

                    // A line starting with a space yields an empty first field. The WSD_WD branch
                    // checks for that below.
                    string[] vl = list[j].Split(';');

                    double Temp = 0;
                    double Hydro = 0;

                    // WSD_MP layout: fields 2–7 are temperature, humidity, pressure, wind,
                    // direction and rain. The temperature, humidity and wind are also kept in the
                    // Mem* fields.
                    if (WSD_MP.Checked)
                    {
                        WatchData.CWTemp = vl[2];
                        MemWTemp = vl[2];
                        WatchData.CWHygro = vl[3];
                        MemWHydro = vl[3];
                        WatchData.CWPreassure = vl[4];

                        WatchData.CWWind = vl[5];
                        MemWind = WatchData.CWWind;

                        WatchData.CWDir = vl[6];
                        WatchData.CWRain = vl[7];

                        Temp = CDouble(vl[2]);
                        Hydro = CDouble(vl[3]);
                    }
                    // WSD_WD layout: temperature and humidity at 5 and 6, pressure at 8, wind at
                    // 9, direction at 11, rain at 12. If both boxes are checked, this layout
                    // overwrites the first.
                    if (WSD_WD.Checked)
                    {
                        int ii = 0;
                        // An empty first field, from leading whitespace, shifts every index by
                        // one.
                        if (vl[0].Length < 1)
                        {
                            ii = 1;
                        }
                        WatchData.CWTemp = vl[5 + ii];
                        MemWTemp = vl[5 + ii];
                        WatchData.CWHygro = vl[6 + ii];
                        MemWHydro = vl[6 + ii];
                        WatchData.CWPreassure = vl[8 + ii];
                        WatchData.CWWind = vl[9 + ii];
                        MemWind = WatchData.CWWind;
                        WatchData.CWDir = vl[11 + ii];
                        WatchData.CWRain = vl[12 + ii];

                        Temp = CDouble(vl[5 + ii]);
                        Hydro = CDouble(vl[6 + ii]);
                    }

                    // The dew point is computed here only when DewpointCom is null. Temp and Hydro
                    // stay 0 if neither layout box is checked.
                    if (DewpointCom == null)
                    {
                        double A = 0.061121;
                        double m = 17.67;
                        double T = 243.5;
                        double Dc = 440.8;
                        double Bgr = 19.48;

                        // Worked example: Temp 10 and Hydro 50 give a log term of about 1.814, so
                        // DT ≈ (243.5 × 1.814 − 440.8) / (19.48 − 1.814) ≈ 0.05.
                        double DT = (T * Math.Log(A * Math.Exp(m * Temp / (Temp + T)) * Hydro) - Dc) / (Bgr - Math.Log(A * Math.Exp(m * Temp / (Temp + T)) * Hydro));
                        WatchData.CDewV = String.Format("{0:0.00}", DT);
                        WatchData.CTExtern = Temp.ToString();
                        WatchData.CHygro = Hydro.ToString();
                    }

                    // Load_WData is set only when parsing reached this point. A missing column or
                    // a null WatchData throws first and leaves it unset.
                    Load_WData = true;
                }
            }
            catch
            { }
            // Deja_Weather is cleared on every exit, success or failure, because it sits outside
            // the try.
            Deja_Weather = false;
        }

        /// <summary>
        /// Returns true for an open shutter and also when the ASCOM driver keeps reporting
        /// shutterError. Any other state, an exception, or no dome object returns false.
        /// </summary>
        private bool Is_Dome_Open()
        {
            Add_Text(0, "Test if Dome is Open");
            if (DomeAscom != null)
            {

                try
                {
                    ASCOM.DeviceInterface.ShutterState v = ASCOM.DeviceInterface.ShutterState.shutterError;
                    // Polls up to 10 times at 100 ms, about 1 s, for a status other than
                    // shutterError.
                    for (int i = 0; i < 10; i++)
                    {
                        v = DomeAscom.ShutterStatus;
                        if (v != ASCOM.DeviceInterface.ShutterState.shutterError)
                        {
                            break;
                        }
                        Thread.Sleep(100);
                    }
                    if (v == ASCOM.DeviceInterface.ShutterState.shutterOpen)
                    {
                        Add_Text(2, "Dome was Open");
                        return true;
                    }
                    // A persistent error is treated as open, so callers act as if the dome were
                    // open when the driver gives no status.
                    if (v == ASCOM.DeviceInterface.ShutterState.shutterError)
                    {
                        Add_Text(1, "Drivers Ascom not return info");
                        return true;
                    }
                }
                catch { }
            }

            else
            {
                if (TELTheskyX != null)
                {
                    try
                    {
                        // Creates a new sky6Dome instance rather than using DomeSky, and treats
                        // any nonzero IsOpenComplete as open.
                        Type dispositifType = typeof(theskyxLib.sky6Dome);
                        theskyxLib.sky6Dome domeA = (theskyxLib.sky6Dome)Activator.CreateInstance(dispositifType);

                        if (domeA.IsOpenComplete != 0)
                        {
                            Add_Text(2, "Dome was Open");
                            return true;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            // Reached for every case not returned above, including exceptions in either branch.
            Add_Text(1, "Dome is not Open");
            return false;
        }
        /// <summary>
        /// Sounds Alarme(1), then opens the dome through ASCOM if DomeAscom exists, otherwise
        /// through DomeSky when TELTheskyX exists. This call blocks until the shutter reports open
        /// or Loop is cleared.
        /// </summary>
        private void Open_Dome()
        {
            // The alarm sounds even when no dome is connected and nothing else happens.
            Alarme(1);
            if (DomeAscom != null)
            {
                try
                {

                    Add_Text(0, "Open Dome sequence");

                    ASCOM.DeviceInterface.ShutterState v = ASCOM.DeviceInterface.ShutterState.shutterError;
                    for (int i = 0; i < 10; i++)
                    {
                        v = DomeAscom.ShutterStatus;
                        if (v != ASCOM.DeviceInterface.ShutterState.shutterError)
                        {
                            break;
                        }
                        Thread.Sleep(100);
                    }

                    // drvp records that the driver gave no status after the probe. OpenShutter is
                    // then sent once and the wait loop exits immediately.
                    bool drvp = false;

                    if(v== ASCOM.DeviceInterface.ShutterState.shutterError)
                    {
                        drvp = true;
                    }
                    // An already open shutter skips the open command, but Slaved is still set to
                    // true below.
                    if (v == ASCOM.DeviceInterface.ShutterState.shutterOpen)
                    {
                        Add_Text(1, "Dome was Open, do nothing");
                    }
                    else
                    {
                        // Pause_Open_Dome is called before the command and again after the wait
                        // loop.
                        Pause_Open_Dome();
                        Add_Text(0, "Open Dome");
                        DomeAscom.OpenShutter();
                        Timer_WD = 0;

                            // Polls every second and keeps waiting while the status is opening,
                            // error or closed. Open, closing, or Loop being cleared ends the wait.
                            do
                            {
                                if (drvp)
                                {
                                    break;
                                }
                                Thread.Sleep(1000);
                                v = DomeAscom.ShutterStatus;
                                if (v == ASCOM.DeviceInterface.ShutterState.shutterOpening)
                                {
                                    Add_Text(0, "Dome Openning");
                                }
                                if (v == ASCOM.DeviceInterface.ShutterState.shutterOpen)
                                {
                                    Add_Text(2, "Dome is Open");
                                }
                            }
                            while (Loop && (v == ASCOM.DeviceInterface.ShutterState.shutterOpening || v == ASCOM.DeviceInterface.ShutterState.shutterError || v == ASCOM.DeviceInterface.ShutterState.shutterClosed));
                            // This second pause runs after the loop, however the loop ended.
                            Pause_Open_Dome();
                    }
                        // Slaving is turned on in every ASCOM path that reaches here without an
                        // exception, including when the dome was already open.
                        DomeAscom.Slaved = true;

                }
                catch
                {
                }
            }
            else
            {

                // The DomeSky path runs only if Test_Dome returns true. Unpark failures are
                // ignored, and OpenSlit is sent twice with 1 s gaps.
                if (TELTheskyX != null)
                {
                    try
                    {
                        if (Test_Dome())
                        {
                            Pause_Open_Dome();
                            try
                            {
                                DomeSky.Unpark();
                            }
                            catch
                            {
                            }
                            Add_Text(0, "Open Dome");
                            Timer_WD = 0;
                            Thread.Sleep(1000);
                            DomeSky.OpenSlit();
                            Thread.Sleep(1000);
                            DomeSky.OpenSlit();
                            Thread.Sleep(1000);
                            // Polls each second until IsOpenComplete is nonzero or Loop is
                            // cleared.
                            while (Loop && DomeSky.IsOpenComplete == 0)
                            {
                                Thread.Sleep(1000);
                            }
                        }
                    }
                    catch
                    {
                    }
                    // "Dome is Open" is logged and Pause_Open_Dome called even when Test_Dome was
                    // false or an exception skipped the opening.
                    Add_Text(0, "Dome is Open");
                    Pause_Open_Dome();
                }
            }
        }
        /// <summary>
        /// Sounds Alarme(1), optionally parks the dome when Park_Dome is checked, then closes the
        /// shutter. The ASCOM path waits for the closed state, while the DomeSky path only waits
        /// fixed delays.
        /// </summary>
        private void Close_Dome()
        {
            Alarme(1);
            if (DomeAscom != null)
            {
                try
                {
                    // Slaving is turned off before parking. An ASCOM dome that cannot park is left
                    // unslaved but not parked.
                    if (Park_Dome.Checked)
                    {
                        try
                        {
                            Add_Text(0, "Park Dome");
                            DomeAscom.Slaved = false;
                            if (DomeAscom.CanPark)
                            {
                                DomeAscom.Park();
                            }
                        }
                        catch
                        {
                        }
                    }
                    Add_Text(0, "Close Dome sequence");
                    ASCOM.DeviceInterface.ShutterState v = ASCOM.DeviceInterface.ShutterState.shutterError;
                    for (int i = 0; i < 10; i++)
                    {
                        v = DomeAscom.ShutterStatus;
                        if (v != ASCOM.DeviceInterface.ShutterState.shutterError)
                        {
                            break;
                        }
                        Thread.Sleep(100);
                    }

                    // As in Open_Dome, a shutter still in error after the probe gets one
                    // CloseShutter command and no waiting.
                    bool drvp = false;

                    if (v == ASCOM.DeviceInterface.ShutterState.shutterError)
                    {
                        drvp = true;
                    }
                    if (v == ASCOM.DeviceInterface.ShutterState.shutterClosed)
                    {
                        Add_Text(1, "Dome was Closed, do nothing !");
                    }
                    else
                    {
                        Pause_Close_Dome();
                        Add_Text(0, "Close Dome");
                        DomeAscom.CloseShutter();
                        Timer_WD = 0;

                            // Keeps polling each second while the status is closing, error or
                            // open. It stops on closed, opening, or when Loop is cleared.
                            do
                            {
                                if (drvp)
                                {
                                    break;
                                }
                                Thread.Sleep(1000);

                                v = DomeAscom.ShutterStatus;
                                if (v == ASCOM.DeviceInterface.ShutterState.shutterClosing)
                                {
                                    Add_Text(0, "Dome Closing");
                                }
                                if (v == ASCOM.DeviceInterface.ShutterState.shutterClosed)
                                {
                                    Add_Text(2, "Dome is Close");
                                }
                            }
                            while (Loop && (v == ASCOM.DeviceInterface.ShutterState.shutterClosing || v == ASCOM.DeviceInterface.ShutterState.shutterError || v == ASCOM.DeviceInterface.ShutterState.shutterOpen));
                    }

                }
                catch
                {
                }
            }
            else
            {
                if (TELTheskyX != null)
                {
                    try
                    {
                        if (Test_Dome())
                        {
                            // In the DomeSky path, parking waits until IsParkComplete equals 1,
                            // polling every 100 ms.
                            if (Park_Dome.Checked)
                            {
                                Add_Text(0, "Park Dome");
                                Timer_WD = 0;
                                DomeSky.Park();
                                while (Loop && DomeSky.IsParkComplete != 1)
                                {
                                    Thread.Sleep(100);
                                }
                            }
                            Pause_Close_Dome();
                            Add_Text(0, "Close Dome");
                            // CloseSlit is sent twice with 1 s gaps. Completion is not polled
                            // here, so the method returns without confirming the slit is closed.
                            Thread.Sleep(1000);
                            DomeSky.CloseSlit();
                            Timer_WD = 0;
                            Thread.Sleep(1000);
                            DomeSky.CloseSlit();
                            Thread.Sleep(1000);
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Homes the dome only when FHome_Dome is checked. The ASCOM call FindHome is not waited
        /// on, while the DomeSky path blocks until homing completes.
        /// </summary>
        private void Home_Dome()
        {
            if (FHome_Dome.Checked)
            {
                if (DomeAscom != null)
                {

                    try
                    {
                        // Domes that report CanFindHome false are silently skipped.
                        if (DomeAscom.CanFindHome)
                        {
                            DomeAscom.FindHome();
                        }
                    }
                    catch
                    {
                    }
                }
                else
                {
                    try
                    {
                        // This branch is taken whenever DomeAscom is null, without checking
                        // TELTheskyX. Test_Dome decides whether anything happens.
                        if (Test_Dome())
                        {
                            Add_Text(0, "unpark Dome");
                            try
                            {
                                DomeSky.Unpark();
                            }
                            catch
                            {
                            }

                            Add_Text(0, "Home Dome");
                            Timer_WD = 0;
                            try
                            {
                                // Waits 2 s before FindHome and 4 s after, then polls
                                // IsFindHomeComplete every 1 ms until it is nonzero or Loop is
                                // cleared.
                                Thread.Sleep(2000);
                                DomeSky.FindHome();
                                Thread.Sleep(4000);
                                while (Loop && DomeSky.IsFindHomeComplete == 0)
                                {
                                    Thread.Sleep(1);
                                }
                                Timer_WD = 0;
                                Add_Text(0, "Dome Homed");
                            }
                            catch
                            {
                                Add_Text(0, "Error Home Dome");
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// With ParkTarget checked, the scope is unparked and slewed to RA6/DEC6 instead of parked.
        /// Otherwise one mount is parked, checked in the order TELAscom, TELTheskyX, TELThesky6.
        /// </summary>
        private void Park_Scope()
        {
            // The return skips the mount's own park command and the tracking shutdown below.
            if (ParkTarget.Checked)
            {
                UnPark_Scope();
                Add_Text(0, "order park target Scope");
                GotoALAZ(RA6, DEC6);
                return;
            }
            try
            {
                if (TELAscom != null)
                {
                    try
                    {
                        // For ASCOM, the wait lasts until AtPark is true or Loop is cleared,
                        // polling every 10 ms.
                        if (TELAscom.CanPark)
                        {
                            Add_Text(0, "order park Scope (ascom)");
                            TELAscom.Park();
                            while (Loop && TELAscom.AtPark == false)
                            {
                                Thread.Sleep(10);
                            }
                            Add_Text(0, "Scope parked");
                        }
                    }
                    catch
                    {
                    }
                    // Tracking is switched off even when the mount cannot park or Park threw. An
                    // exception here is caught by the outer try.
                    TELAscom.Tracking = false;
                }
                else
                {
                    // The TELTheskyX and TELThesky6 park commands are issued without waiting for
                    // completion.
                    if (TELTheskyX != null)
                    {
                        try
                        {
                            Add_Text(0, "order park Scope");
                            TELTheskyX.Park();
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        if (TELThesky6 != null)
                        {
                            try
                            {
                                Add_Text(0, "order park Scope");
                                TELThesky6.Park();
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only the ASCOM mount is actually unparked and set tracking. The TELTheskyX and
        /// TELThesky6 branches just write the log line.
        /// </summary>
        private void UnPark_Scope()
        {
            try
            {
                if (TELAscom != null)
                {
                    Timer_WD = 0;
                    try
                    {
                        TELAscom.Unpark();
                        Add_Text(0, "order unpark Scope (ascom)");
                    }
                    catch
                    { }
                    // Tracking is attempted in its own try, so it still runs when Unpark throws,
                    // for example on a mount that is not parked.
                    try
                    {
                        TELAscom.Tracking = true;
                        Timer_WD = 0;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // No unpark command is sent on this path, so a parked mount stays parked.
                    if (TELTheskyX != null)
                    {
                        try
                        {
                            Add_Text(0, "order unpark Scope");
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        if (TELThesky6 != null)
                        {
                            try
                            {
                                Add_Text(0, "order unpark Scope");
                                return;
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }


    }
}
