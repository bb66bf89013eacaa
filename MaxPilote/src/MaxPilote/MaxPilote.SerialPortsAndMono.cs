/*
 * Receives text from two serial devices, drives the form's connect and disconnect toggles and its
 * session buttons, and turns most button clicks into requests by writing a command code to Ordre,
 * often paired with a target slot in Target. Each connect button uses its own BackColor as the
 * state marker: LightGreen means connected, so a click on a green button tears the device down,
 * and any other color starts a connection, usually by raising an F_Init flag or setting Ordre.
 * Every teardown also sets FSession to false, whose setter disables all session buttons until a
 * new session is enabled. Small helpers convert text to numbers with fallbacks to zero, and
 * Add_Text queues log lines into a fixed 20-slot list.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Management;
using System.Runtime.InteropServices;
using ASCOM.DeviceInterface; //  reference ASCOMDeviceInterface dans .net pour dispoer de VI 
using ASCOM.Astrometry;
using ASCOM.Utilities;


namespace MaxPilote
{
	public partial class MaxPilote : MaxPiloteDll.MyFromPage
	{
		/// <summary>
		/// Only appends whatever bytes are waiting to SQMLUComBuf; nothing in this handler parses
		/// or trims the buffer.
		/// </summary>
		private void SQMLUCom_Received(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            SQMLUComBuf += SQMLUCom.ReadExisting();
        }
		/// <summary>
		/// Runs a two-state exchange on the dew-point port, switched by DrewOn. While DrewOn is
		/// false it waits for the exact reply "STOPPED\n\r", then answers with six characters and
		/// switches state. While DrewOn is true it drops the exact reply "STARTED\n\r" and raises
		/// FDewpointComBuf once more than 20 characters have built up. SerialPort raises
		/// DataReceived on a thread other than the UI thread, so the sleeps below block that
		/// thread, not the form.
		/// </summary>
		private void DewpointCom_Received(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
		{

			DewpointComBuf += DewpointCom.ReadExisting();
			// Buffers of 0 to 2 characters are left alone until more data arrives.
			if ((DewpointComBuf != null) && (DewpointComBuf.Length > 2))
			{
				// plug off
				if (DrewOn == false)
				{
					// "STOPPED\n\r" is 7 letters plus 2 control characters, so 9 characters. Any
					// longer buffer can never match and is discarded; assigning null still works
					// with the next +=, because concatenating with null gives just the new text.
					if (DewpointComBuf.Length > 9)
					{
						DewpointComBuf = null;
						return;
					}
					// The whole buffer must equal the reply; a partial reply of 3 to 9 characters
					// stays in the buffer and is compared again after the next read.
					if (DewpointComBuf.CompareTo("STOPPED\n\r") == 0)
					{
						// The state flips before the reply is sent, so data arriving from now on
						// goes to the started branch. The buffer is not cleared here.
						DrewOn = true;
						// The characters are written one at a time with a 50 ms pause after each,
						// about 300 ms in all.
						DewpointCom.Write("F");
						System.Threading.Thread.Sleep(50);
						DewpointCom.Write("L");
						System.Threading.Thread.Sleep(50);
						DewpointCom.Write("O");
						System.Threading.Thread.Sleep(50);
						DewpointCom.Write("W");
						System.Threading.Thread.Sleep(50);
						DewpointCom.Write("O");
						System.Threading.Thread.Sleep(50);
						DewpointCom.Write("N");
						System.Threading.Thread.Sleep(50);
						Add_Text(0, "Drew Started");
					}
				}
				else
				{
				
					// The confirmation echo is dropped so it does not count toward the
					// 20-character threshold below.
					if (DewpointComBuf.CompareTo("STARTED\n\r") == 0)
                    {
                        DewpointComBuf = null;
                        return;
					}
					// Only raises the flag; the buffer keeps growing until it is cleared.
					if (DewpointComBuf.Length > 20) FDewpointComBuf = true;

				}
			}
		}

		/// <summary>
		/// Replaces the designer colors with system colors: panels get SystemColors.Control and the
		/// action buttons get InactiveBorder. Only BackColor changes; no control is enabled,
		/// disabled or hidden.
		/// </summary>
		public void Mono()
		{

			this.panel25.BackColor = System.Drawing.SystemColors.Control;

			this.panel24.BackColor = System.Drawing.SystemColors.Control;
			this.panel2.BackColor = System.Drawing.SystemColors.Control;
			this.panel23.BackColor = System.Drawing.SystemColors.Control;
			this.panel19.BackColor = System.Drawing.SystemColors.Control;


			this.Temp_Refoc.BackColor = System.Drawing.SystemColors.Control;
			this.panel20.BackColor = System.Drawing.SystemColors.Control;
			this.panel8.BackColor = System.Drawing.SystemColors.Control;
			this.panel9.BackColor = System.Drawing.SystemColors.Control;
			this.panel10.BackColor = System.Drawing.SystemColors.Control;
			this.panel11.BackColor = System.Drawing.SystemColors.Control;
			this.panel12.BackColor = System.Drawing.SystemColors.Control;
			this.panel13.BackColor = System.Drawing.SystemColors.Control;
			this.panel10.BackColor = System.Drawing.SystemColors.Control;
			this.panel22.BackColor = System.Drawing.SystemColors.Control;
			this.panel17.BackColor = System.Drawing.SystemColors.Control;
			this.panel24.BackColor = System.Drawing.SystemColors.Control;
			this.panel7.BackColor = System.Drawing.SystemColors.Control;
			this.panel14.BackColor = System.Drawing.SystemColors.Control;
			this.panel15.BackColor = System.Drawing.SystemColors.Control;
			this.panel4.BackColor = System.Drawing.SystemColors.Control;
			this.panel16.BackColor = System.Drawing.SystemColors.Control;
			// Colors the first pane of the split container, not the container itself.
			this.splitTraget.Panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel3.BackColor = System.Drawing.SystemColors.Control;
			this.panel28.BackColor = System.Drawing.SystemColors.Control;
			this.panel32.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel26.BackColor = System.Drawing.SystemColors.Control;
			this.panel18.BackColor = System.Drawing.SystemColors.Control;
			this.panel21.BackColor = System.Drawing.SystemColors.Control;
			this.panel27.BackColor = System.Drawing.SystemColors.Control;

			this.button22.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.Temp_Start_Now.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.Dome_Start_Now.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.G2V_Start_Now.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.Tilt_Start_Now.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.Tilt_MaxSelector_Now.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.Schooll_Start_Now.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.Start_Goto_Now.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.Bias_Start_Now.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.button22.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.button44.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.SchollPLE.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.button24.BackColor = System.Drawing.SystemColors.InactiveBorder;
		}

		/// <summary>
		/// Imager toggle. Disconnecting closes the PHDGuiding and Sky_Map clients, ignoring errors,
		/// and drops the camera, telescope and CCD references. Connecting only sets F_Init1 to 1 as
		/// a request.
		/// </summary>
		void button3_Click_1(object sender, System.EventArgs e)
		{

			if (CImageur.BackColor == Color.LightGreen)
			{
				FSession = false;
				Add_Text(0, "Disconnect Imager");
				CImageur.BackColor = System.Drawing.SystemColors.ScrollBar;
				CImageur.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("MaxPilote.Png.con_g.png"));
                try
                {
                    // Both closes share one try, so an exception from PHDGuiding skips the Sky_Map
                    // close.
                    PHDGuiding.Client_Close();
                    Sky_Map.Client_Close();
                }
                catch { }
                try
                {
                    // EventMask is cleared while the camera reference still exists, before MaxCam
                    // and the others are set to null.
                    if (MaxCam != null)
                        MaxCam.EventMask = 0;
                    MaxCam = null;
                    MaxTel = null;
                    CCDS = null;
                    CCDSTheskyX = null;
                }
                catch { }


			}
			else
				F_Init1 = 1;
		}
		/// <summary>
		/// Sky map toggle. Telescope_Ok is cleared on every click, whether the click connects or
		/// disconnects. Connecting only sets F_Init2.
		/// </summary>
		void button5_Click(object sender, System.EventArgs e)
		{
            Telescope_Ok = false;
            if (CSkyMap.BackColor == Color.LightGreen)
			{
				FSession = false;
				Add_Text(0, "Disconnect Sky Map");
				CSkyMap.BackColor = System.Drawing.SystemColors.ScrollBar;
				CSkyMap.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("MaxPilote.Png.con_g.png"));
				TELTheskyX = null;
				TELThesky6 = null;
				// Unlike the imager toggle, this close has no try, so an exception here leaves
				// TELAscom connected and set.
				Sky_Map.Client_Close();
				if (TELAscom != null)
				{
					((ASCOM.DriverAccess.AscomDriver)TELAscom).Connected = false;
					TELAscom = null;
				}
			}
			else
				F_Init2 = 1;
		}

		/// <summary>
		/// Focuser toggle: disconnecting drops all four focuser references, connecting sets
		/// F_Init3.
		/// </summary>
		void button6_Click(object sender, System.EventArgs e)
		{

			if (CFocusMax.BackColor == Color.LightGreen)
			{
				FSession = false;
				Add_Text(0, "Disconnect Focuser");
				CFocusMax.BackColor = System.Drawing.SystemColors.ScrollBar;
				CFocusMax.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("MaxPilote.Png.con_g.png"));

				try
				{
					FOCC = null;
					FOCC_O = null;
					FOCM = null;
					FOCM_O = null;
				}
				catch { }
			}
			else
				F_Init3 = 1;
		}
		void button7_Click(object sender, System.EventArgs e)
		{
			// Only records command 4 in Ordre; the click itself does no device work.
			Ordre = 4;

		}
		void SelectDB_Click(object sender, System.EventArgs e)
		{
			// Choose_Dir's null result leaves the current path unchanged; the same pattern recurs
			// in every directory picker below.
			string NewDB = Choose_Dir();
			if (NewDB != null)
			{
				DBDirectory.Text = NewDB;
			}
        }
        /// <summary>
        /// Session switch backed by VSession. Every assignment, even of the same value, copies the
        /// value into Session_Valide, reapplies enabled state and colors to the session buttons,
        /// and loads new bitmaps from the manifest resources.
        /// </summary>
        public bool FSession
        {
            get { return VSession; }
            set
            {
                VSession = value;

                if (VSession == false)
                {
                    Enable_All_Session.BackColor = System.Drawing.Color.Yellow;
                    Enable_All_Session.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("MaxPilote.Png.connectj.png"));
                    Session_Start_Now.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("MaxPilote.Png.startj.png"));
                    Session_Valide = false;
                    // Resetting to visual-style colors wipes the LightCyan and Yellow that the
                    // true branch assigns, so buttons look neutral while disabled.
                    Suspend_Now.UseVisualStyleBackColor = true;
                    Stop_Now.UseVisualStyleBackColor = true;
                    Dome_Start_Now.UseVisualStyleBackColor = true;
                    Temp_Start_Now.UseVisualStyleBackColor = true;
                    Bias_Start_Now.UseVisualStyleBackColor = true;
                    G2V_Start_Now.UseVisualStyleBackColor = true;
                    Tilt_Start_Now.UseVisualStyleBackColor = true;
                    Tilt_MaxSelector_Now.UseVisualStyleBackColor = true;
                    Start_Goto_Now.UseVisualStyleBackColor = true;
                    Schooll_Start_Now.UseVisualStyleBackColor = true;
                    Session_Start_Now.Enabled = false;
                    Stop_Now.Enabled = false;
                    Dome_Start_Now.Enabled = false;
                    Temp_Start_Now.Enabled = false;
                    Bias_Start_Now.Enabled = false;
                    G2V_Start_Now.Enabled = false;
                    Tilt_Start_Now.Enabled = false;
                    Tilt_MaxSelector_Now.Enabled = false;
                    Start_Goto_Now.Enabled = false;
                    Schooll_Start_Now.Enabled = false;
                }
                else
                {
                    Session_Valide = true;
                    Session_Start_Now.Enabled = true;
                    Stop_Now.Enabled = true;
                    Dome_Start_Now.Enabled = true;
                    Temp_Start_Now.Enabled = true;
                    Bias_Start_Now.Enabled = true;
                    G2V_Start_Now.Enabled = true;
                    Tilt_Start_Now.Enabled = true;
                    Start_Goto_Now.Enabled = true;
                    Schooll_Start_Now.Enabled = true;
                    // Suspend_Now is not enabled or disabled in either branch; only its style is
                    // touched, in the false branch.
                    Tilt_MaxSelector_Now.Enabled = true;
                    Enable_All_Session.BackColor = System.Drawing.Color.Lime;
                    Enable_All_Session.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("MaxPilote.Png.connectv.png"));
                    Session_Start_Now.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("MaxPilote.Png.startj.png"));
                    Schooll_Start_Now.BackColor = System.Drawing.Color.Yellow;
                    Dome_Start_Now.BackColor = System.Drawing.Color.LightCyan;
                    Temp_Start_Now.BackColor = System.Drawing.Color.LightCyan;
                    Bias_Start_Now.BackColor = System.Drawing.Color.LightCyan;
                    G2V_Start_Now.BackColor = System.Drawing.Color.LightCyan;
                    Tilt_Start_Now.BackColor = System.Drawing.Color.LightCyan;
                    Tilt_MaxSelector_Now.BackColor = System.Drawing.Color.LightCyan;
                    Start_Goto_Now.BackColor = System.Drawing.Color.LightCyan;
                }
            }
        }
        /// <summary>
        /// Starts a session. Settings are saved first, before the checks. A missing Pinpoint
        /// directory (PIP 1) only logs a warning. A missing target directory aborts. If a session
        /// is already active, nothing happens after Save_All.
        /// </summary>
        void button8_Click(object sender, System.EventArgs e)
        {

            Save_All();
            if ((PIP == 1) && (System.IO.Directory.Exists(GSC.Text) == false))
                Add_Text(0, "Please select a good Pinpoint directory");
            if (System.IO.Directory.Exists(SaveDirectory.Text) == false)
            {
                Add_Text(0, "Please select a good target directory");
                return;
            }

            if (FSession == false)
            {

                FSession = true;
                // These three counters are reset at every session start: PhaseSec 0, Timer_Cloud
                // 30, Timer_AWD 2.
                PhaseSec = 0;
                Timer_Cloud = 30;
                Timer_AWD = 2;
                // The CCD set-points are forced to be negative: 5 becomes -5, while 0 and negative
                // values are left as they are.
                if (CCDTI.Value > 0)
                    CCDTI.Value = -CCDTI.Value;
                if (CCDTI2.Value > 0)
                    CCDTI2.Value = -CCDTI2.Value;
                Add_Text(0, "All Session enable, wait :");
                // "D2" pads to two digits, so DomeSH 9 and DomeSM 5 log as "09H05".
                Add_Text(0, "start time Open Dome : " + ((int)DomeSH.Value).ToString("D2") + "H" + ((int)DomeSM.Value).ToString("D2"));
                Add_Text(0, "start time T°CCD : " + ((int)CCDSHH.Value).ToString("D2") + "H" + ((int)CCDSMM.Value).ToString("D2"));
                Add_Text(0, "start time Target 1 : " + ((int)SSHH.Value).ToString("D2") + "H" + ((int)SSMM.Value).ToString("D2"));
                if (AutoDome.Checked)
                    Connect_Dome();
                // Raises FStart2, 3, 4, 6 and 31 together; FStart5 is not among them.
                FStart2 = true;
                FStart3 = true;
                FStart4 = true;
                FStart6 = true;
                FStart31 = true;
                if (FGNS.Checked)
                {
                    try
                    {
                        // The GNS.OWL object is created once and reused. A failure to create it or
                        // to send the message is only logged, and the session stays enabled.
                        if (GNSMess == null)
                            GNSMess = new GNS.OWL();
                        Add_Text(0, "Connected to GNS");
                        Env_GNS("Start New Maxpilote Session", 60);
                    }
                    catch
                    {
                        Add_Text(0, "Fail to connect to GNS");
                    }
                }

                // Opens the data window only when auto mode is checked and no WatchData window
                // exists yet.
                if ((DataW_Auto.Checked) && (WatchData == null)) Aff_Data();
                return;
            }
		}

		/// <summary>
		/// Saves settings, then requests command 1. The stop icon turns red as a sign that the stop
		/// button is armed.
		/// </summary>
		void button1_Click(object sender, System.EventArgs e)
		{

			Save_All();
			Stop_Now.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("MaxPilote.Png.stop_r.png"));
			Suspend_Now.UseVisualStyleBackColor = true;
			Ordre = 1;
			return;
		}
		void button3_Click_2(object sender, System.EventArgs e)
		{
			Stop_Now.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("MaxPilote.Png.stop_r.png"));
			Suspend_Now.UseVisualStyleBackColor = true;
			Ordre = 35;

		}

		/// <summary>
		/// Stops only if the modal Stop_Setup dialog reports Stop. Each Pas_ flag is the inverse of
		/// its dialog choice: Park_Telescope true gives Pas_Park_Scope false. All three flags are
		/// set before Ordre 2 is issued.
		/// </summary>
		void button2_Click(object sender, System.EventArgs e)
		{

			MaxPiloteDll.Stop_Setup newStopDlg = new MaxPiloteDll.Stop_Setup();
			newStopDlg.ShowDialog();
			if (newStopDlg.Stop == true)
			{
				if (newStopDlg.Park_Telescope == true)
					Pas_Park_Scope = false;
				else
					Pas_Park_Scope = true;
				if (newStopDlg.Close_Dome == true)
					Pas_close_Dome = false;
				else
				{
					Pas_close_Dome = true;
				}
				if (newStopDlg.WarmUp == true)
					Pas_Warmup = false;
				else
					Pas_Warmup = true;
				Ordre = 2;
			    Stop_Now.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("MaxPilote.Png.stop_g.png"));
			    Suspend_Now.BackColor = System.Drawing.Color.LightGray;

			}
		}

		void button37_Click(object sender, System.EventArgs e)
		{
			Ordre = 23;
			return;
		}
		void StartNow4_Click(object sender, System.EventArgs e)
		{
			Stop_Now.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("MaxPilote.Png.stop_r.png"));
			Suspend_Now.UseVisualStyleBackColor = true;
			Ordre = 101;
		}

		/// <summary>
		/// Suspend/resume toggle. Suspend_Mode is set to true only on suspend; the resume branch
		/// sends Ordre 21 and leaves Suspend_Mode as it is.
		/// </summary>
		void button3_Click(object sender, System.EventArgs e)
		{
			if (Suspend_Mode == false)
			{
				Suspend_Mode = true;
				Suspend_Now.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("MaxPilote.Png.restarts.png"));
				Add_Text(0, "Suspend Session");
				Ordre = 20;
			}
			else
			{
				Suspend_Now.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("MaxPilote.Png.suspend.png"));
				Add_Text(0, "ReStar Session");
				Ordre = 21;
			}
			return;
		}

		void button4_Click(object sender, System.EventArgs e)
		{
			string ModeBis = Choose_Dir();
			if (ModeBis != null)
			{
				SaveDirectory.Text = ModeBis;
			}
		}
		/// <summary>
		/// CheckedChanged fires for both the radio button being cleared and the one being set; each
		/// handler checks Checked so Show_or_not runs once per switch.
		/// </summary>
		void Mode_Expert_CheckedChanged(object sender, System.EventArgs e)
		{
			if (Mode_Expert.Checked == true)
				Show_or_not();

		}
		void Clear_CheckedChanged(object sender, System.EventArgs e)
		{
			if (Mode_Select.Checked == true) Show_or_not();
		}
		/// <summary>
		/// Beginner mode asks for confirmation unless Phase_Init is set. Answering No checks
		/// Mode_Expert again, which raises Mode_Expert_CheckedChanged and so still calls
		/// Show_or_not.
		/// </summary>
		void radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
			if (Mode_Beginner.Checked == true && Phase_Init == false)
			{
				DialogResult result = MessageBox.Show("All parameter will be loose, are you sure ?", "Ba carefoul", MessageBoxButtons.YesNo);
				if (result == DialogResult.Yes)
				{
					Show_or_not();
				}
				else
					Mode_Expert.Checked = true;
			}
		}
		void Dropbox_CheckedChanged(object sender, System.EventArgs e)
		{
			Show_or_not();
		}

		void button12_Click(object sender, System.EventArgs e)
		{
			string _Dir = Choose_Dir();
			if (_Dir != null)
			{
				GSC.Text = _Dir;
			}
		}
		void button2_Click_1(object sender, System.EventArgs e)
		{
			string _Dir = Choose_Dir();
			if (_Dir != null)
			{
				Rubbish_Dir.Text = _Dir;
			}

		}

		void GotoFMAP_CheckedChanged(object sender, System.EventArgs e)
		{
			Show_or_not();
		}
		/// <summary>
		/// Manual goto to the current target. The coordinates come from the MRA and MDEC arrays at
		/// index ATarget. Astrometry runs only when PIP is nonzero. An exception in any step is
		/// logged once, in color 1.
		/// </summary>
		void button25_Click_1(object sender, System.EventArgs e)
		{
			try
			{
				Connect_SkyMAp(true);
				RAF = MRA[ATarget];
				DECF = MDEC[ATarget];
				GotoRADEC(RAF, DECF, 2);
				if (PIP != 0)
					Make_Astrometry(RAF, DECF, false, false);
			}
			catch
			{
				Add_Text(1, "Error during goto");
			}
		}
		/// <summary>
		/// The ASCOM Chooser is opened with the previous AscomName preselected. Any exception is
		/// swallowed, which leaves AscomName unchanged. The dome and rotator choosers below follow
		/// the same pattern.
		/// </summary>
		void ChooseAscom_Click(object sender, System.EventArgs e)
		{
			try
			{
				Chooser TChooser = new Chooser();
				TChooser.DeviceType = "Telescope";
				AscomName = TChooser.Choose(AscomName);
				TChooser.Dispose();
			}
			catch { }
		}
		void listBox1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			MaxPiloteDll.wiever f = new MaxPiloteDll.wiever();

			f.zone = zone;
			f.SaveDirectory = SaveDirectory.Text;
			f.ShowDialog();
		}

		string CInt(string txt)
		{
			if (txt == null) return "0";
			try
			{
				Convert.ToDouble(txt);
				return txt;
			}
			catch { }
			return "0";
		}
		/// <summary>
		/// Accepts whole numbers only. "12" gives 12, while null, "1.5" and any value beyond Int32
		/// give 0.
		/// </summary>
		int S2Int(string txt)
		{
			if (txt == null) return 0;
			try
			{
				return Convert.ToInt32(txt);
			}
			catch { }
			return 0;
		}
		/// <summary>
		/// Normalizes the decimal mark before parsing: with zone true, "12,5" becomes "12.5",
		/// otherwise "12.5" becomes "12,5". Parsing uses the current culture. A failure returns 0,
		/// which cannot be told apart from a real zero.
		/// </summary>
		double CDouble(string txt)
		{
			if (txt == null) return 0;
			try
			{
				string NewVal = null;
				if (zone == true)
					NewVal = txt.Replace(",", ".");
				else
					NewVal = txt.Replace(".", ",");

				return Convert.ToDouble(NewVal);
			}
			catch { }
			return 0;
		}

		void button14_Click(object sender, System.EventArgs e)
		{
			try
			{
				Chooser DChooser = new Chooser();
				DChooser.DeviceType = "Dome";
				AscomDomeN = DChooser.Choose(AscomDomeN);
				DChooser.Dispose();
			}
			catch { }
		}

		void button48_Click(object sender, System.EventArgs e)
		{
			try
			{
				Chooser DChooser = new Chooser();
				DChooser.DeviceType = "Rotator";
				AscomRotateN = DChooser.Choose(AscomRotateN);
				DChooser.Dispose();
			}
			catch { }
		}
		/// <summary>
		/// Copies Filtre.Length entries of names and offsets into the modal Filter dialog, then
		/// copies them back whatever the dialog result. The dialog's arrays and Offset_Filtre must
		/// be at least Filtre.Length long.
		/// </summary>
		void button22_Click(object sender, System.EventArgs e)
		{
			MaxPiloteDll.Filter f = new MaxPiloteDll.Filter();
			int i;
			int j;

			j = Filtre.Length;
			for (i = 0; i < j; i++)
				f.Offset_Filtre[i] = Offset_Filtre[i];

			f.Offset_Camera2 = Offset_Camera2;

			for (i = 0; i < j; i++)
				f.Filtre[i] = Filtre[i];

			f.ShowDialog();

			for (i = 0; i < j; i++)
				Offset_Filtre[i] = f.Offset_Filtre[i];

			Offset_Camera2 = f.Offset_Camera2;

			for (i = 0; i < j; i++)
				Filtre[i] = f.Filtre[i];
		}

		/// <summary>
		/// Applies the same negative set-point rule as session start, then raises Time_to_Temp.
		/// </summary>
		void button16_Click(object sender, System.EventArgs e)
		{
			if (CCDTI.Value > 0)
				CCDTI.Value = -CCDTI.Value;
			if (CCDTI2.Value > 0)
				CCDTI2.Value = -CCDTI2.Value;
			Time_to_Temp = true;
		}
		void button26_Click(object sender, System.EventArgs e)
		{
			Time_to_Open_Dome = true;
		}

		void AO_CheckedChanged(object sender, System.EventArgs e)
		{

			// Checking AO sets Delay to "30"; unchecking leaves Delay as it is.
			if (AO.Checked == true)
				Delay.Text = "30";
		}
		/// <summary>
		/// Dome toggle. Unlike the other toggles, the connect branch calls Connect_Dome directly
		/// instead of raising a flag.
		/// </summary>
		void button15_Click(object sender, System.EventArgs e)
		{

			if (CDome.BackColor == Color.LightGreen)
			{
				FSession = false;
				CDome.BackColor = System.Drawing.SystemColors.ScrollBar;
				CDome.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("MaxPilote.Png.con_g.png"));
				Add_Text(0, "Disconnect Dome");

				if (DomeAscom != null)
				{
					((ASCOM.DriverAccess.AscomDriver)DomeAscom).Connected = false;
					DomeAscom = null;
				}
			}
			else
				Connect_Dome();
		}

		/// <summary>
		/// Rotator toggle; connecting is requested through Ordre 31.
		/// </summary>
		void button49_Click(object sender, System.EventArgs e)
		{
			if (ConnectRotator.BackColor == Color.LightGreen)
			{
				FSession = false;
				Add_Text(0, "Disconnect Rotator");
				ConnectRotator.BackColor = System.Drawing.SystemColors.ScrollBar;
				ConnectRotator.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("MaxPilote.Png.con_g.png"));

				if (RotateAscom != null)
				{
					((ASCOM.DriverAccess.AscomDriver)RotateAscom).Connected = false;
					RotateAscom = null;
				}
			}
			else
				Ordre = 31;
		}

		/// <summary>
		/// These handlers set Target before Ordre, pairing a target slot with a command code; for
		/// example, button13 asks for code 6 on target 2.
		/// </summary>
		void button23_Click(object sender, System.EventArgs e)
		{
			Target = 1;
			Ordre = 66;
		}
		void button7_Click_1(object sender, System.EventArgs e)
		{
			Target = 1;
			Ordre = 6;
		}

		void button13_Click(object sender, System.EventArgs e)
		{
			Target = 2;
			Ordre = 6;
		}

		void button9_Click(object sender, System.EventArgs e)
		{
			Target = 1;
			Ordre = 7;
		}

		void Getsky5_Click(object sender, System.EventArgs e)
		{
			Target = 5;
			Ordre = 6;
		}

		void Goto5_Click(object sender, System.EventArgs e)
		{
			Target = 5;
			Ordre = 8;
		}

		void button19_Click(object sender, System.EventArgs e)
		{
			Target = 6;
			Ordre = 6;
		}

		void button17_Click_1(object sender, System.EventArgs e)
		{
			Park_Scope();
		}

		void button10_Click(object sender, System.EventArgs e)
		{
			Target = 1;
			Dem_Fit_File();
		}
		void button11_Click(object sender, System.EventArgs e)
		{
			Target = 1;
			Ordre = 8;
		}

		void button32_Click_1(object sender, System.EventArgs e)
		{
			Ordre = 27;
			return;
		}

		void button35_Click(object sender, System.EventArgs e)
		{
			Ordre = 22;

		}
		/// <summary>
		/// Imports mosaic panels from TheSky as consecutive targets: FSM 0 uses TheSkyX, FSM 1 uses
		/// TheSky6, and other values do nothing. The loop asks for objects "MOSAIC  A1", "A2" and
		/// so on, filling target ids from ATarget up to 20. It stops at the first exception. With
		/// ATarget 18, ids 18, 19 and 20 get A1 to A3.
		/// </summary>
		void button7_Click_3(object sender, System.EventArgs e)
		{
			int i = ATarget;
			int j = ATarget;
			int k = 1;
			string name = NameFile1.Text;

			try
			{
				if (FSM == 0)
				{
					var sky = new theskyxLib.sky6RASCOMTheSky();
					sky.Connect();
					for (i = j; i <= 20; i++)
					{
						Target_Id.Value = i;
						sky.GetObjectRaDec("MOSAIC  A" + k.ToString());
						New_Target(1, sky.dObjectDec, sky.dObjectRa);
						// After each import NameFile1 becomes the original name plus "_M" and the
						// count; it is not restored afterwards.
						NameFile1.Text = name + "_M" + k++;
					}
					sky.Disconnect();
                    sky = null;
				}
                if (FSM == 1)
                {
                    var sky = new TheSky6Library.TheSkyRASCOMTheSky();
                    sky.Connect();
                    for (i = j; i <= 20; i++)
                    {
                        Target_Id.Value = i;
                        sky.GetObjectRaDec("MOSAIC  A" + k.ToString());
                        New_Target(1, sky.dObjectDec, sky.dObjectRa);
                        NameFile1.Text = name + "_M" + k++;
                    }
                    sky.Disconnect();
                    sky = null;
                }


            }
            catch
			{
				// i is still equal to j only if the failure came at connection time or on the
				// first object. A failure on a later panel is silent and leaves the earlier
				// imports in place.
				if (i == j)
					Add_Text(0, "No Mosaic Data found");
			}
			// The selected target id is restored to the starting value, whether the import
			// succeeded or failed.
			Target_Id.Value = j;

		}


		void BinPin_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			echantillon();
		}
		/// <summary>
		/// Data window toggle. Disconnecting stores the window position, stops the monitor and the
		/// cloud device, clears SQMV, and closes the SQM client and both serial ports. Connecting
		/// opens the window and raises FStart6.
		/// </summary>
		void button11_Click_2(object sender, System.EventArgs e)
		{

			if (Connect_DataW.BackColor == Color.LightGreen)
			{
				FSession = false;
				Connect_DataW.BackColor = System.Drawing.SystemColors.ScrollBar;
				Connect_DataW.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("MaxPilote.Png.con_g.png"));
				Add_Text(0, "Disconnect Data Windows");

				if (WatchData != null)
				{
					try
					{
						WatchData.Close();
					}
					catch
					{ }
					// The position is read after Close and is saved even if Close threw.
					VPX2 = WatchData.VPX;
					VPY2 = WatchData.VPY;
					WatchData = null;
				}

				CloudS2 = null;
				if (AscomMonitor != null)
				{
					try
					{
						AscomMonitor.Dispose();
						AscomMonitor = null;
					}
					catch { }

				}
				if (Cloudw != null)
				{
					// Each cloud-device stop has its own try, so a failure in one does not skip
					// the other.
					try
					{
						Cloudw.AAG_DeviceStop();
					}
					catch { }
					try
					{
						Cloudw.Device_Stop();
					}
					catch { }
					Cloudw = null;
				}
				SQMV = false;

				try
				{
					// One shared try: if SQM.Client_Close throws, neither serial port is closed.
					SQM.Client_Close();
					if (DewpointCom != null) DewpointCom.Close();
					if (SQMLUCom != null) SQMLUCom.Close();
				}
				catch { }
			}
			else
			{
				Aff_Data();
				FStart6 = true;
			}
		}



		void Focal_ValueChanged(object sender, System.EventArgs e)
		{
			echantillon();
		}

		void Pixel_ValueChanged(object sender, System.EventArgs e)
		{
			echantillon();
		}

		/// <summary>
		/// Logs a message unless it equals the previous one. "Disconnect Dome" twice in a row is
		/// logged once, while A, B, A is logged three times. Mem_aff_t_list must be non-null, since
		/// CompareTo is called on it.
		/// </summary>
		void Add_Text(int color, string text)
		{
			int i;

			if (Mem_aff_t_list.CompareTo(text) != 0)
			{
				Mem_aff_t_list = text;
				// The color is recorded and ptrColorB advances before a free slot is found, so
				// when all 20 slots are full the text is dropped but a color entry is still used.
				ColorB[ptrColorB++] = color;
				for (i = 0; i < 20; i++)
				{
					if (aff_t_list[i] == null)
					{
						aff_t_list[i] = text;
						break;
					}
				}
			}
		}

		void Focus_Click(object sender, System.EventArgs e)
		{
			Ordre = 14;
		}
		/// <summary>
		/// Each of these VBS pickers opens in SaveDirectory and shows only .vbs files. Cancel
		/// leaves the target text box unchanged.
		/// </summary>
		void button21_Click_1(object sender, System.EventArgs e)
		{
			OpenFileDialog Selectf = new OpenFileDialog();

			Selectf.Filter = "VisualBasicScript files (*.vbs)|*.vbs";
			Selectf.InitialDirectory = SaveDirectory.Text;
			Selectf.Title = "Select a text file";
			if (Selectf.ShowDialog() == DialogResult.OK)
				VBS_Start_Sess.Text = Selectf.FileName;
		}
		void button20_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog Selectf = new OpenFileDialog();

			Selectf.Filter = "VisualBasicScript files (*.vbs)|*.vbs";
			Selectf.InitialDirectory = SaveDirectory.Text;
			Selectf.Title = "Select a text file";
			if (Selectf.ShowDialog() == DialogResult.OK)
				VBS_Stop_Sess.Text = Selectf.FileName;
		}
		void button45_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog Selectf = new OpenFileDialog();

			Selectf.Filter = "VisualBasicScript files (*.vbs)|*.vbs";
			Selectf.InitialDirectory = SaveDirectory.Text;
			Selectf.Title = "Select a text file";
			if (Selectf.ShowDialog() == DialogResult.OK)
				VBS_ALLStop_Sess.Text = Selectf.FileName;
		}



		void button9_Click_1(object sender, System.EventArgs e)
		{
			OpenFileDialog Selectf = new OpenFileDialog();

			Selectf.Filter = "VisualBasicScript files (*.vbs)|*.vbs";
			Selectf.InitialDirectory = SaveDirectory.Text;
			Selectf.Title = "Select a text file";
			if (Selectf.ShowDialog() == DialogResult.OK)
				VBS_StartFlat.Text = Selectf.FileName;
		}
		void button10_Click_1(object sender, System.EventArgs e)
		{
			OpenFileDialog Selectf = new OpenFileDialog();

			Selectf.Filter = "VisualBasicScript files (*.vbs)|*.vbs";
			Selectf.InitialDirectory = SaveDirectory.Text;
			Selectf.Title = "Select a text file";
			if (Selectf.ShowDialog() == DialogResult.OK)
				VBS_StopFlat.Text = Selectf.FileName;
		}


		/// <summary>
		/// Rebuilds a filter combo box from Filtre. When Pas_de_Filtre is set the box is emptied
		/// and disabled. With flag 2 and Langue 1 or 2, a "same as series" entry comes first, which
		/// shifts every filter down by one index.
		/// </summary>
		void Update_Filtre(ComboBox Filter, int flag)
		{
			int i;

			try
			{
				if (Pas_de_Filtre == true)
				{
					Filter.Enabled = false;
					Filter.Items.Clear();
					Filter.SelectedIndex = -1;
				}
				else
				{
					Filter.Enabled = true;
					// The selection is kept by index, not by name. If the old index is past the
					// new item count, the assignment throws and the catch leaves the selection at
					// -1.
					int SI = Filter.SelectedIndex;
					Filter.SelectedIndex = -1;
					Filter.Items.Clear();
					if (flag == 2)
					{
						if (Langue == 2) Filter.Items.Add("Same as Series");
						if (Langue == 1) Filter.Items.Add("Même que serie");
					}
					for (i = 0; i < Filtre.Length; i++)
						Filter.Items.Add(Filtre[i]);
					Filter.SelectedIndex = SI;
				}
			}
			catch { }
		}

		void button44_Click(object sender, System.EventArgs e)
		{
			Stop_Now.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("MaxPilote.Png.stop_r.png"));
			Suspend_Now.UseVisualStyleBackColor = true;
			Ordre = 34;

		}

		void DefaultName_CheckedChanged(object sender, System.EventArgs e)
		{
			// Checking DefaultName locks DetailName and resets it to the fixed pattern; unchecking
			// only unlocks it and keeps the text.
			if (DefaultName.Checked == true)
			{
				DetailName.Enabled = false;
				DetailName.Text = "%N-%C%S";
			}
			else
				DetailName.Enabled = true;
		}

		void AutoCalib_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		void button34_Click(object sender, System.EventArgs e)
		{
            MaxPiloteDll.SelectCam newCamDlg = new MaxPiloteDll.SelectCam();
			newCamDlg.SetConfiguration(cfg);
			newCamDlg.ShowDialog();
			// The returned configuration is cast to MJPEGConfiguration; the cast throws if the
			// dialog returns another type.
			cfg = (MaxPiloteDll.MJPEGConfiguration)newCamDlg.GetConfiguration();
		}

		void StartAuto_CheckedChanged(object sender, System.EventArgs e)
		{

		}

		void button42_Click(object sender, System.EventArgs e)
		{
			Save_Target(4);
		}

		void button43_Click(object sender, System.EventArgs e)
		{
			Load_Target(4);
		}

		/// <summary>
		/// The start hour always goes into MTST_HH[1], but the visible TST_HH field is updated only
		/// when target 1 is selected. Timer_LectT is reset to 20 on every change.
		/// </summary>
		void SSHH_ValueChanged(object sender, System.EventArgs e)
		{
			if (ATarget == 1)
				TST_HH.Value = SSHH.Value;
			MTST_HH[1] = SSHH.Value;
			Timer_LectT = 20;
		}
	}
}
