/*
 * Holds the main form's shared state and builds the form. Per-target settings live in parallel
 * arrays of 21 slots, and per-row, per-target grids are 11 by 21. The constructor first checks how
 * the thread culture parses decimals. It then reads the window position and language from
 * MaxPilote.ini beside the executable and sets the UI culture before InitializeComponent, so
 * localized resources load in the chosen language. Last, it starts a one-second UI timer and a
 * separate worker thread, both after every control exists.
 */
using System;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.IO;
using System.IO.Ports;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.Management;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ASCOM.DriverAccess;
using ASCOM.Utilities;
using MaxPiloteDll;

namespace MaxPilote {
    public partial class MaxPilote : MyFromPage {
        public string VersionMaxpilote = "4.01.05";

        public Vecteur[] SaveV = new Vecteur[2];
        private int MMM = -1;
        private string[] FTP_list = new string[30];
        private bool Loop = true;
        private bool FOld_Po = true;
        private bool DrewOn = true;
        private string AscomDomeN = "";
        private string AscomName = "";
        private string AscomRotateN = "";
        private string AscomMonitorN = "";
        private int[] Offset_Filtre = new int[10];
        private int PIP = 1;
        private int Serie = 1;
        private int numPP = 1;
        private bool AutoCalib_With_Vector = true;
        private int MemAZ = 1000;
        private string MemFocT = "";
        private string MemFocP = "";
        private string MemTps = "";
        private string MemFilter = "";
        private string MemLight = "";
        private string MemBin = "";
        private int TimerAO = -1;
        private int Target = 1;
        public int Select_TAB = 2;
        private int[] VSSHH = new int[10];
        private int[] VSSMM = new int[10];
        private int[] NF = new int[21];
        private int[] NB = new int[21];
        private int[] TE = new int[21];
        /// <summary>
        /// 2 selects English and 1 French; the constructor forces any other stored value to 1.
        /// </summary>
        public int Langue = 1;
        private int Mem_Mode_RAWMONO = -1;
        private int Mem_Mode_RAWTOHDD = -1;
        private bool Phase_Init = true;
        private int FSM = -1;
        private int VPX2 = 10;
        private int VPY2 = 10;
        private int VAX = 320;
        private int VAY = 240;
        private int VAPX = 10;
        private int VAPY = 10;
        /// <summary>
        /// Window position defaults, replaced by the MPX and MPY keys when both parse.
        /// </summary>
        public int MPX = 100;
        public int MPY = 100;
        private string[] aff_t_list = new string[20];
        private MJPEGConfiguration cfg = new MJPEGConfiguration();
        private bool Lit_T = true;
        public bool MonoC = true;
        private double Mem_AgressX = -1;
        private double Mem_AgressY = -1;
        private double Tps_Flat = -1;
        private double RA6 = 6;
        private int VTarget = 1;
        private int ATarget = 1;
        private int Timer_LectT = 20;
        private float MemTempC = -1000;
        private float MemPoC = -100000;

        /// <summary>
        /// Val_SQM and Time_SQM are parallel: slot i of each describes the same reading.
        /// </summary>
        private int SQMTimer = 2;
        private double[] Val_SQM = new double[30];
        private string[] Time_SQM = new string[30];

        /// <summary>
        /// Applied to CurrentUICulture only, by the language switch in the constructor.
        /// </summary>
        private CultureInfo EnglishCulture = new CultureInfo("en-US");
        private CultureInfo FrenchCulture = new CultureInfo("fr-FR");
        private System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();

        private Client_Socket PHDGuiding = new Client_Socket();
        private Client_Socket Sky_Map = new Client_Socket();
        private Client_Socket SQM = new Client_Socket();
        private string Mem_aff_t_list = "";
        private int mem_ctrl_c = -1;
        private string old_start = "";

        private int VLED = -1;
        private bool prem_ftp = true;
        private int numDD = 1;
        private bool this_is_first = true;

        private int[] ColorB = new int[50000];

        /// <summary>
        /// The second dimension of 21 lets an index from 1 to 20, the range the Target_Id spinner
        /// allows, be used without subtracting one. The first dimension of 11 does the same for
        /// indices 1 to 10.
        /// </summary>
        private int[,] VFilter = new int[11,21];
        private int[,] VBin = new int[11,21];
        private decimal[,] VMagF = new decimal[11,21];
        private decimal[,] VNbr = new decimal[11,21];
        private int[,] VDone = new int[11,21];
        private bool[] CTST = new bool[21];
        private bool[] CTAT = new bool[21];
        private bool[,] VSerie = new bool[11,21];
        private string[,] VSufix = new string[11,21];
        private decimal[,] VMapE = new decimal[11,21];
        private decimal[,] VMapT = new decimal[11,21];
        private decimal[,] VExpT = new decimal[11,21];
        private decimal[,] VGuideT = new decimal[11,21];
        private decimal[,] VMinFWHM = new decimal[11,21];
        private decimal[,] VMinHFD = new decimal[11,21];
        private decimal[,] VMaxHFD = new decimal[11,21];
        private decimal[,] VMinSQM = new decimal[11,21];
        private decimal[,] VMaxFWHM = new decimal[11,21];
        private decimal[,] VMaxRound = new decimal[11,21];
        private decimal[,] VMaxBackG = new decimal[11,21];
        private string[,] File_To_Save = new string[200,2];
        /// <summary>
        /// Per-target arrays of 21 use the same direct 1 to 20 indexing as the grids above.
        /// </summary>
        private string[] VName = new string[21];
        private string[] SN = new string[21];
        private bool[,] VBeginM = new bool[11,21];
        private decimal[] MTST_HH = new decimal[21];
        private decimal[] MTST_MM = new decimal[21];
        private decimal[] MTAT_HH = new decimal[21];
        private decimal[] MTAT_MM = new decimal[21];
        private string[] VTT = new string[21];
        private string[] VMag = new string[21];
        private string[] VAngle = new string[21];
        private double[] VDEC = new double[21];
        private double[] VRA = new double[21];
        private bool[] MCH = new bool[21];
        private bool[] DT = new bool[21];
        private double[] MDEC = new double[21];
        private double[] MRA = new double[21];

        public MaxPilote() {

      try {
        string sample = "1.55"; double parsed = System.Convert.ToDouble(sample);
        if (parsed == 1.55) { zone = true; }
      } catch { }

      // Every config, data and help path is built from the executable's folder, not the working
      // directory.
      appPath = Path.GetDirectoryName(Application.ExecutablePath);
      IniFile = appPath + "\\MaxPilote.ini";
      IniFile2 = appPath + "\\MaxPilote.dat";
      IniFile3 = appPath + "\\MaxCDD.ini";
      IniFile4 = appPath + "\\MaxFTP.ini";
      HelpFile = appPath + "\\MaxPilote.chm";
      try {
        IniParser parser = new IniParser(IniFile);
        if (parser != null) {
          // Both values share one try, so if MPY fails after MPX parsed, MPX keeps its new value
          // and MPY stays 100.
          try { MPX = System.Convert.ToInt32(parser_GetSetting(parser, "MAXPILOTE", "MPX")); MPY = System.Convert.ToInt32(parser_GetSetting(parser, "MAXPILOTE", "MPY")); } catch { }
          // A missing key or a non-numeric value falls back to 2, English.
          try { Langue = System.Convert.ToInt32(parser_GetSetting(parser, "MAXPILOTE", "ENGLISH")); } catch { Langue = 2; }
          // Example: a stored 3 is rewritten to 1 and French is used. If the ini cannot be opened,
          // the outer catch skips this line, so Langue stays 1 while the UI culture stays at the
          // system default.
          if (Langue == 2) { Thread.CurrentThread.CurrentUICulture = EnglishCulture; } else { Langue = 1; Thread.CurrentThread.CurrentUICulture = FrenchCulture; }
        }
      } catch { }
      InitializeComponent();

            panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            pnl = panel5;


            for (int i = 0; i < ColorB.Length; i++) {
              ColorB[i] = 0;
            }

            PHDGuiding.MText = "";

            // Its Tick runs OnTimerEvent on the UI thread about once per second.
            timer1 = new System.Windows.Forms.Timer();
            timer1.Interval = 1000;
            timer1.Enabled = true;
            timer1.Tick += new EventHandler(OnTimerEvent);
            timer1.Start();
            // Started last, so Thread_MaxPilote sees fully built controls and a running timer.
            thread2 = new Thread(new ThreadStart(Thread_MaxPilote)); thread2.Start();
        }
    }

}
