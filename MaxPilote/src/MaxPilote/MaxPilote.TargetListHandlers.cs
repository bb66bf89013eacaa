/*
 * Handles events for the main form's target list, tab strip and assorted buttons, and most
 * handlers only write shared form fields that other methods of the form act on. Those fields are
 * the per-target arrays indexed by target number, the command code Ordre, the refresh counter
 * Timer_LectT and the tab selector Select_TAB. Swap, copy-paste and cut move every per-target
 * value between two indices, shuffle the matching CALIBRATION<n>.bin files, then call Ecr_Cible
 * for the active target. Several handlers open modal dialogs, fill them with current settings and
 * copy the settings back once the dialog closes.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.IO.Ports;
using ASCOM.DriverAccess;
using ASCOM.Astrometry;
using ASCOM.Utilities;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Management;
using GNS;
using MaxPiloteDll;

namespace MaxPilote
{   
    public partial class MaxPilote : MyFromPage
    {        
        // Methods
        #region méthodes

        private void SSMM_ValueChanged(object sender, EventArgs e)
        {
            // MTST_MM[1] is written whatever target is active, while the TST_MM box is updated
            // only when target 1 is the active one.
            if (ATarget == 1)
            {
                TST_MM.Value = SSMM.Value;
            }
            MTST_MM[1] = SSMM.Value;
            // 20 is above the threshold of 5 that OnTimerEvent tests before calling
            // Lit_Cible(ATarget). The next tick raises it to 21, so the active target is re-read
            // at once (when PhaseSec is 0 and Lit_T is set) and the count resets to 0, instead of
            // waiting five ticks from a low count.
            Timer_LectT = 20;
        }

        private void numericUpDown2_ValueChanged(object sender, EventArgs e)
        {
            // Unlike SSMM, the hour and minute boxes store into the slot of the active target
            // (ATarget), not into slot 1.
            MTST_HH[ATarget] = TST_HH.Value;
            Timer_LectT = 20;
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            MTST_MM[ATarget] = TST_MM.Value;
            Timer_LectT = 20;
        }
     
        private void FTP_SWF_CheckedChanged(object sender, EventArgs e)
        {
            Show_or_not();
        }

        /// <summary>
        /// Shows the red stop icon from the embedded resources on Stop_Now, returns Suspend_Now to
        /// its default visual-style colours and leaves command code 84 in Ordre; nothing else
        /// happens in this handler.
        /// </summary>
        private void button28_Click_1(object sender, EventArgs e)
        {           
            Stop_Now.Image = new Bitmap(myAssembly.GetManifestResourceStream("MaxPilote.Png.stop_r.png"));
            Suspend_Now.UseVisualStyleBackColor = true;
            Ordre = 84;
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // LinkData goes straight to Process.Start, so the shell opens it with whatever handler
            // is registered for that kind of target.
            Process.Start(e.Link.LinkData.ToString());
        }

        private void button60_Click(object sender, EventArgs e)
        {
        }
        
        private void ResetP_Click(object sender, EventArgs e)
        {
            // Zeroes VPX2 and VPY2, then tears down the WatchData window if one exists. Close
            // errors are swallowed so the field is still cleared. OnTimerEvent tests WatchData !=
            // null before writing display values, so those writes stop until a new window is
            // assigned. Aff_Data runs only when a window was actually closed.
            VPX2 = 0;
            VPY2 = 0;
            if (WatchData != null)
            {
                try
                {
                    WatchData.Close();
                }
                catch { }
                WatchData = null;
                Aff_Data();
            }
        }

        private void Aff_Cam()
        {
            try 
            {
                // CamIP.exe is started only when no process named camip is running, so repeated
                // calls don't open a second copy. Any start failure, such as a missing executable,
                // is swallowed by the empty catch.
                Process[] pname = Process.GetProcessesByName("camip");
                if (pname.Length == 0)
                {
                    Process myProcess = new Process();
                    myProcess.StartInfo.FileName = "CamIP.exe";
                    myProcess.Start();
                }
            }
            catch
            { }

        }        

        private void button15_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Writes default window values to the MAXPILOTE section of IniFile (VPX and VPY 0,
                // VX 320, VY 200) and saves. Only the file changes: the values in use now are
                // untouched, and the defaults apply when the settings are next read from the file.
                // Any IniParser error is ignored.
                IniParser maxPiloteIniFile = new IniParser(IniFile);
                if (maxPiloteIniFile != null)
                {
                    maxPiloteIniFile.AddSetting("MAXPILOTE", "VPX", "0");
                    maxPiloteIniFile.AddSetting("MAXPILOTE", "VPY", "0");
                    maxPiloteIniFile.AddSetting("MAXPILOTE", "VX", "320");
                    maxPiloteIniFile.AddSetting("MAXPILOTE", "VY", "200");
                    maxPiloteIniFile.SaveSettings();
                }
            }
            catch
            { }
        }

        private void button18_Click_1(object sender, EventArgs e)
        {
            // The dialog opens in the save directory; only an OK result replaces WD_File's text,
            // so cancelling keeps the previous path.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "files (*.*)|*.*";
            openFileDialog.InitialDirectory = SaveDirectory.Text;
            openFileDialog.Title = "Select a file";
            if(openFileDialog.ShowDialog() == DialogResult.OK)
            {
                WD_File.Text = openFileDialog.FileName;
            }
        }

        private void button24_Click(object sender, EventArgs e)
        {
            // Settings are saved before the camera program is started or found already running.
            Save_All();
            Aff_Cam();
        }

        private void button24_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Opens the viewer modally with IFile set to 2, while listBox2_DoubleClick opens
                // the same viewer without setting IFile. Any failure creating or showing the
                // dialog is ignored.
                wiever wie = new wiever();
                wie.zone = zone;
                wie.SaveDirectory = SaveDirectory.Text;
                String filNamePath = NameFile1.Text;
                wie.IFile = 2;
                wie.ShowDialog();
            }
            catch
            { }
        }
        private void MaxiSync_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // VMaxiSync mirrors the control as a double.
                VMaxiSync = (double)MaxiSync.Value;
            }
            catch
            { }
        }

        private void MiniGoto_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // VMiniGoto holds the control value divided by 60, so a setting of 30 is stored as
                // 0.5 and 90 as 1.5.
                VMiniGoto = ((double)MiniGoto.Value)/60d;
            }
            catch
            { }
        }

        private void button28_Click(object sender, EventArgs e)
        {
            // Ten screen coordinates are handed to the PinpointLE dialog and read back after it
            // closes, however it was closed. The PLE branch at the end of OnTimerEvent clicks at
            // the Process, Close, imc and Sync positions, in that order.
            PinpointLE PinpointX = new PinpointLE();
            PinpointX.VX_Start = VX_Start;
            PinpointX.VY_Start = VY_Start;
            PinpointX.VX_Sync = VX_Sync;
            PinpointX.VY_Sync = VY_Sync;
            PinpointX.VX_imc = VX_imc;
            PinpointX.VY_imc = VY_imc;
            PinpointX.VX_Close = VX_Close;
            PinpointX.VY_Close = VY_Close;
            PinpointX.VX_Process = VX_Process;
            PinpointX.VY_Process = VY_Process;
            PinpointX.ShowDialog();
            VX_Start = PinpointX.VX_Start;
            VY_Start = PinpointX.VY_Start;
            VX_Sync = PinpointX.VX_Sync;
            VY_Sync = PinpointX.VY_Sync;
            VX_imc = PinpointX.VX_imc;
            VY_imc = PinpointX.VY_imc;
            VX_Close = PinpointX.VX_Close;
            VY_Close = PinpointX.VY_Close;
            VX_Process = PinpointX.VX_Process;
            VY_Process = PinpointX.VY_Process;
        }

        /// <summary>
        /// Same steps as button28_Click_1, posting command code 64.
        /// </summary>
        private void button25_Click(object sender, EventArgs e)
        {
            Stop_Now.Image = new Bitmap(myAssembly.GetManifestResourceStream("MaxPilote.Png.stop_r.png"));
            Suspend_Now.UseVisualStyleBackColor = true;
            Ordre = 64;
        }

        /// <summary>
        /// Same steps again, posting command code 74.
        /// </summary>
        private void Tilt_MaxSelector_Now_Click(object sender, EventArgs e)
        {
            Stop_Now.Image = new Bitmap(myAssembly.GetManifestResourceStream("MaxPilote.Png.stop_r.png"));
            Suspend_Now.UseVisualStyleBackColor = true;
            Ordre = 74;
        }

        private void TST_CheckedChanged(object sender, EventArgs e)
        {            
            // The hour and minute boxes are enabled exactly while the box is checked;
            // TAT_CheckedChanged does the same for TAT_HH and TAT_MM.
            if (TST.Checked == true)
            {
                TST_HH.Enabled = true;
                TST_MM.Enabled = true;
            }
            else
            {
                TST_HH.Enabled = false;
                TST_MM.Enabled = false;
            }
        }

        private void TAT_CheckedChanged(object sender, EventArgs e)
        {
            if (TAT.Checked == true)
            {
                TAT_HH.Enabled = true;
                TAT_MM.Enabled = true;
            }
            else
            {
                TAT_HH.Enabled = false;
                TAT_MM.Enabled = false;
            }
        }

        private void listBox2_DoubleClick(object sender, EventArgs e)
        {
            // Same viewer as button24_Click_1, but IFile is not set here.
            wiever wie = new wiever();
            wie.zone = zone;
            wie.SaveDirectory = SaveDirectory.Text;
            wie.ShowDialog();
        }

        /// <summary>
        /// Owner-draws one tab header of TMaxPilote rotated by 270 degrees, so the label and icon
        /// run along the tab's long side. The selected tab is drawn black with white text and the
        /// others light grey with black text.
        /// </summary>
        private void TMaxPilote_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                TabPage _TabPageCurrent;
                Rectangle _TabBounds;
                SolidBrush _FillBrush = new SolidBrush(e.BackColor);
                SolidBrush _TextBrush = new SolidBrush(e.ForeColor);
                StringFormat _sf = new StringFormat();
                _sf.Alignment = StringAlignment.Near;
                _sf.LineAlignment = StringAlignment.Center;
                _TabPageCurrent = TMaxPilote.TabPages[e.Index];
                _TabBounds = TMaxPilote.GetTabRect(e.Index);

                if (e.Index == TMaxPilote.SelectedIndex)
                {
                    _FillBrush.Color = Color.Black;
                    _TextBrush.Color = Color.White;
                }
                else
                {
                    _FillBrush.Color = Color.LightGray;
                    _TextBrush.Color = Color.Black;
                }

                // The tab rectangle grows by 2 pixels on each side, and the origin moves to its
                // centre before the rotation. Width and height are then swapped around the origin.
                // For a 30 by 100 tab, inflation gives 34 by 104 and the new rectangle is (-52,
                // -17, 104, 34), which after the rotation covers the same screen area.
                _TabBounds.Inflate(2, 2);
                PointF poinF = new PointF(_TabBounds.Left + (_TabBounds.Width / 2), _TabBounds.Top + (_TabBounds.Height / 2));
                e.Graphics.TranslateTransform(poinF.X, poinF.Y);
                e.Graphics.RotateTransform(270);
                _TabBounds = new Rectangle(-(_TabBounds.Height / 2), -(_TabBounds.Width / 2), _TabBounds.Height, _TabBounds.Width);
                e.Graphics.FillRectangle(_FillBrush, _TabBounds);
                string myTab = "";
                // Tabs 0 to 3 get three, two, one and two leading spaces before the label; any
                // later tab gets none.
                if (e.Index == 0) { myTab = "   "; }
                if (e.Index == 1) { myTab = "  "; }
                if (e.Index == 2) { myTab = " "; }
                if (e.Index == 3) { myTab = "  "; }
                e.Graphics.DrawString(myTab + _TabPageCurrent.Text, e.Font, _TextBrush, _TabBounds, _sf);
                try
                {
                    // Only tabs 0, 1 and 2 have an icon resource. For other tabs myStream stays
                    // null and the inner catch absorbs the failure, so only the label appears. The
                    // icon is 23 by 23 at (22, -11) in rotated coordinates, roughly centred across
                    // the header's short side.
                    Stream myStream = null;
                    if (e.Index == 0) { myStream = myAssembly.GetManifestResourceStream("MaxPilote.Png.setting.png"); }
                    if (e.Index == 1) { myStream = myAssembly.GetManifestResourceStream("MaxPilote.Png.target.png"); }
                    if (e.Index == 2) { myStream = myAssembly.GetManifestResourceStream("MaxPilote.Png.option.png"); }
                    Bitmap tempBitmap = new Bitmap(myStream);
                    e.Graphics.DrawImage(tempBitmap, 22, -11, 23, 23);
                    tempBitmap.Dispose();
                    myStream.Close();
                }
                catch
                {
                }
                // The transform is reset so the rotation does not carry over into the next header
                // drawn on the same Graphics.
                e.Graphics.ResetTransform();
                _FillBrush.Dispose();
                _TextBrush.Dispose();
            }
            catch
            { }
        }

        private void TMaxPilote_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Select_TAB is the one-based position of the newly selected tab, so the first tab
            // gives 1. Timer_LectT = 20 makes the next timer tick re-read the active target. If sz
            // was set, it is cleared and MinMax shows the reduce icon again.
            Timer_LectT = 20;
            Select_TAB = TMaxPilote.SelectedIndex + 1;
            if (sz == true)
            {
                MinMax.Image = new Bitmap(myAssembly.GetManifestResourceStream("MaxPilote.Png.reduce.png"));
                sz = false;
            }
        }

        private void button5_Click_1(object sender, EventArgs e)
        {
            // Toggles sz. When sz is set, the handler picks tab code 2 and the reduce icon;
            // otherwise it picks code 5 and the reducen icon, then inverts sz. A tab change also
            // clears sz, which returns the button to the unset state.
            if(sz == true)
            {
                Select_TAB = 2;
                MinMax.Image = new Bitmap(myAssembly.GetManifestResourceStream("MaxPilote.Png.reduce.png"));
            }
            else
            {
                Select_TAB = 5;
                MinMax.Image = new Bitmap(myAssembly.GetManifestResourceStream("MaxPilote.Png.reducen.png"));
            }
            sz = !sz;
        }

        private void CopyT_Click(object sender, EventArgs e)
        {
                // Only the index is remembered, so PasteT_Click copies whatever that target holds
                // at paste time, including edits made in between. PasteT_Click treats -1 as
                // nothing remembered.
                mem_ctrl_c = ATarget;
        }
        
        /// <summary>
        /// Swaps every stored value of the active target (ATarget) with the target chosen in the
        /// echange box, then exchanges their calibration files to match. Each value passes through
        /// a temporary of its own type. When both indices are equal, every swap leaves the value
        /// unchanged and the file steps end with the same file back under its name.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            int SceC = ATarget;
            int Exch = (int)echange.Value;
            String sce_txt;
            int sce;
            Double Sce_DOU;
            int Mcase;
            decimal sce_dec;
            bool v_bool;
            //Echange name
                sce_txt = VName[SceC];
                VName[SceC] = VName[Exch];
                VName[Exch] = sce_txt;
            //Echange Target
                sce_txt = VTT[SceC];
                VTT[SceC] = VTT[Exch];
                VTT[Exch] = sce_txt;
            //Echange Mag
                sce_txt = VMag[SceC];
                VMag[SceC] = VMag[Exch];
                VMag[Exch] = sce_txt;
            //Echange Angle
                sce_txt = VAngle[SceC];
                VAngle[SceC] = VAngle[Exch];
                VAngle[Exch] = sce_txt;
            //Echange MAC
                v_bool = MCH[SceC];
                MCH[SceC] = MCH[Exch];
                MCH[Exch] = v_bool;
            //Echange RA
                Sce_DOU = MRA[SceC];
                MRA[SceC] = MRA[Exch];
                MRA[Exch] = Sce_DOU;
            //Echange DEC
                Sce_DOU = MDEC[SceC];
                MDEC[SceC] = MDEC[Exch];
                MDEC[Exch] = Sce_DOU;
            //Echange SN
                sce_txt = SN[SceC];
                SN[SceC] = SN[Exch];
                SN[Exch] = sce_txt;

            // The two-dimensional tables are indexed [row, target] with rows 1 to 10; row 0 is not
            // touched by swap, paste or cut.
            for (Mcase = 1; Mcase <= 10; Mcase++)
            {
                //Echange Mcase Filter
                    sce = VFilter[Mcase, SceC];
                    VFilter[Mcase, SceC] = VFilter[Mcase, Exch];
                    VFilter[Mcase, Exch] = sce;
            }
            //Echange BIN
            for (Mcase = 1; Mcase <= 10; Mcase++)
            {
                    sce = VBin[Mcase, SceC];
                    VBin[Mcase, SceC] = VBin[Mcase, Exch];
                    VBin[Mcase, Exch] = sce;
            }
            //Echange MagF
            for (Mcase = 1; Mcase <= 10; Mcase++)
            {
                    sce_dec = VMagF[Mcase, SceC];
                    VMagF[Mcase, SceC] = VMagF[Mcase, Exch];
                    VMagF[Mcase, Exch] = sce_dec;
            }
            //Echange Nbr
            for (Mcase = 1; Mcase <= 10; Mcase++)
            {
                    sce_dec = VNbr[Mcase, SceC];
                    VNbr[Mcase, SceC] = VNbr[Mcase, Exch];
                    VNbr[Mcase, Exch] = sce_dec;
            }
            //Echange BegN
            for (Mcase = 1; Mcase <= 10; Mcase++)
            {
                v_bool = VSerie[Mcase, SceC];
                VSerie[Mcase, SceC] = VSerie[Mcase, Exch];
                VSerie[Mcase, Exch] = v_bool;
            }
            //Echange Suffix
            for (Mcase = 1; Mcase <= 10; Mcase++)
            {
                    sce_txt = VSufix[Mcase, SceC];
                    VSufix[Mcase, SceC] = VSufix[Mcase, Exch];
                    VSufix[Mcase, Exch] = sce_txt;
            }
            //Echange Timer
            for (Mcase = 1; Mcase <= 10; Mcase++)
            {
                sce_dec = VMapT[Mcase, SceC];
                VMapT[Mcase, SceC] = VMapT[Mcase, Exch];
                VMapT[Mcase, Exch] = sce_dec;
            }
            //Echange MapE
            for (Mcase = 1; Mcase <= 10; Mcase++)
            {
                sce_dec = VMapE[Mcase, SceC];
                VMapE[Mcase, SceC] = VMapE[Mcase, Exch];
                VMapE[Mcase, Exch] = sce_dec;
            }
            //Echange ExpT
            for (Mcase = 1; Mcase <= 10; Mcase++)
            {
                sce_dec = VExpT[Mcase, SceC];
                VExpT[Mcase, SceC] = VExpT[Mcase, Exch];
                VExpT[Mcase, Exch] = sce_dec;
            }
            //Echange PHD
            for (Mcase = 1; Mcase <= 10; Mcase++)
            {
                sce_dec = VGuideT[Mcase, SceC];
                VGuideT[Mcase, SceC] = VGuideT[Mcase, Exch];
                VGuideT[Mcase, Exch] = sce_dec;
            }
            // The eight per-row thresholds share one loop; their order does not matter because
            // each swap touches only its own array.
            for (Mcase = 1; Mcase <= 10; Mcase++)
            {
                //Echange BeginM
                    v_bool = VBeginM[Mcase, SceC];
                    VBeginM[Mcase, SceC] = VBeginM[Mcase, Exch];
                    VBeginM[Mcase, Exch] = v_bool;
                //Echange MinFWHM
                    sce_dec = VMinFWHM[Mcase, SceC];
                    VMinFWHM[Mcase, SceC] = VMinFWHM[Mcase, Exch];
                    VMinFWHM[Mcase, Exch] = sce_dec;
                //Echange MaxHFD
                    sce_dec = VMaxHFD[Mcase, SceC];
                    VMaxHFD[Mcase, SceC] = VMaxHFD[Mcase, Exch];
                    VMaxHFD[Mcase, Exch] = sce_dec;
                //Echange MinHFD
                    sce_dec = VMinHFD[Mcase, SceC];
                    VMinHFD[Mcase, SceC] = VMinHFD[Mcase, Exch];
                    VMinHFD[Mcase, Exch] = sce_dec;
                //Echange MinSQM
                    sce_dec = VMinSQM[Mcase, SceC];
                    VMinSQM[Mcase, SceC] = VMinSQM[Mcase, Exch];
                    VMinSQM[Mcase, Exch] = sce_dec;
                //Echange MaxFWHM
                    sce_dec = VMaxFWHM[Mcase, SceC];
                    VMaxFWHM[Mcase, SceC] = VMaxFWHM[Mcase, Exch];
                    VMaxFWHM[Mcase, Exch] = sce_dec;
                //Echange MaxRound
                    sce_dec = VMaxRound[Mcase, SceC];
                    VMaxRound[Mcase, SceC] = VMaxRound[Mcase, Exch];
                    VMaxRound[Mcase, Exch] = sce_dec;
                //Echange MaxBackG
                sce_dec = VMaxBackG[Mcase, SceC];
                VMaxBackG[Mcase, SceC] = VMaxBackG[Mcase, Exch];
                VMaxBackG[Mcase, Exch] = sce_dec;
            }
            //Echange RA
            Sce_DOU = VRA[SceC];
            VRA[SceC] = VRA[Exch];
            VRA[Exch] = Sce_DOU;
            //Echange DEC
            Sce_DOU = VDEC[SceC];
            VDEC[SceC] = VDEC[Exch];
            VDEC[Exch] = Sce_DOU;
            // Calibration files are exchanged through CALIBRATIONX.bin in the current directory:
            // copy the active file aside, delete it, copy the other file into its name, delete
            // that one, then copy the aside file into the other name and delete it. File.Copy here
            // does not overwrite, so each destination is deleted in an earlier step, and the first
            // copy needs CALIBRATIONX.bin absent. If only one target has a file, it ends up under
            // the other index.
            try
            {
                string file_C = "CALIBRATION" + SceC + ".bin";
                string file_E = "CALIBRATION" + Exch + ".bin";
                string file_ = "CALIBRATIONX.bin";
                if (File.Exists(file_C) == true)
                {
                    File.Copy(file_C, file_);
                }
                if (File.Exists(file_C) == true)
                {
                    File.Delete(file_C);
                }
                if (File.Exists(file_E) == true)
                {
                    File.Copy(file_E, file_C);
                }
                if (File.Exists(file_E) == true)
                {
                    File.Delete(file_E);
                }
                if (File.Exists(file_) == true)
                {
                    File.Copy(file_, file_E);
                }
                if (File.Exists(file_) == true)
                {
                    File.Delete(file_);
                }
            }
            catch
            {
                ;
            }            
            // Ecr_Cible runs for the active index only, after all arrays and files are exchanged.
            Ecr_Cible(SceC);   
        }

        /// <summary>
        /// Copies every stored value of the remembered target (mem_ctrl_c) into the active target,
        /// one way, leaving the source unchanged, and then replaces the active calibration file.
        /// Only strings, numbers and flags are assigned, so the two targets share no mutable data
        /// afterwards.
        /// </summary>
        private void PasteT_Click(object sender, EventArgs e)
        {
            if (mem_ctrl_c !=  -1)
            {
                int Mcase;
                int Exch = mem_ctrl_c;
                int SceC = ATarget; 
                //Echange name
                VName[SceC] = VName[Exch];
                //Echange Target
                VTT[SceC] = VTT[Exch];
                //Echange Mag
                VMag[SceC] = VMag[Exch];
                //Echange Angle
                VAngle[SceC] = VAngle[Exch];
                //Echange MAC
                MCH[SceC] = MCH[Exch];
                //Echange RA
                MRA[SceC] = MRA[Exch];
                //Echange DEC
                MDEC[SceC] = MDEC[Exch];
                //Echange SN
                SN[SceC] = SN[Exch];
                for (Mcase = 1; Mcase <= 10; Mcase++)
                {
                    //Echange Mcase Filter
                    VFilter[Mcase, SceC] = VFilter[Mcase, Exch];
                }
                //Echange BIN
                for (Mcase = 1; Mcase <= 10; Mcase++)
                {
                    VBin[Mcase, SceC] = VBin[Mcase, Exch];
                }
                //Echange MagF
                for (Mcase = 1; Mcase <= 10; Mcase++)
                {
                    VMagF[Mcase, SceC] = VMagF[Mcase, Exch];
                }
                //Echange Nbr
                for (Mcase = 1; Mcase <= 10; Mcase++)
                {
                    VNbr[Mcase, SceC] = VNbr[Mcase, Exch];
                }
                //Echange BegN
                for (Mcase = 1; Mcase <= 10; Mcase++)
                {
                    VSerie[Mcase, SceC] = VSerie[Mcase, Exch];
                }
                //Echange Suffix
                for (Mcase = 1; Mcase <= 10; Mcase++)
                {
                    VSufix[Mcase, SceC] = VSufix[Mcase, Exch];
                }
                //Echange Timer
                for (Mcase = 1; Mcase <= 10; Mcase++)
                {
                    // VMapE is copied in the same loop as VMapT; the swap and CutT_Click handle it
                    // as well.
                    VMapT[Mcase, SceC] = VMapT[Mcase, Exch];
                    VMapE[Mcase, SceC] = VMapE[Mcase, Exch];
                }
                //Echange ExpT
                for (Mcase = 1; Mcase <= 10; Mcase++)
                {
                    VExpT[Mcase, SceC] = VExpT[Mcase, Exch];
                }
                //Echange PHD
                for (Mcase = 1; Mcase <= 10; Mcase++)
                {
                    VGuideT[Mcase, SceC] = VGuideT[Mcase, Exch];
                }
                for (Mcase = 1; Mcase <= 10; Mcase++)
                {
                    //Echange BeginM
                    VBeginM[Mcase, SceC] = VBeginM[Mcase, Exch];
                    //Echange MinFWHM
                    VMinFWHM[Mcase, SceC] = VMinFWHM[Mcase, Exch];
                    //Echange MaxHFD
                    VMaxHFD[Mcase, SceC] = VMaxHFD[Mcase, Exch];
                    //Echange MinHFD
                    VMinHFD[Mcase, SceC] = VMinHFD[Mcase, Exch];
                    //Echange MinSQM
                    VMinSQM[Mcase, SceC] = VMinSQM[Mcase, Exch];
                    //Echange MaxFWHM
                    VMaxFWHM[Mcase, SceC] = VMaxFWHM[Mcase, Exch];
                    //Echange MaxRound
                    VMaxRound[Mcase, SceC] = VMaxRound[Mcase, Exch];
                    //Echange MaxBackG
                    VMaxBackG[Mcase, SceC] = VMaxBackG[Mcase, Exch];
                }
                //Echange RA
                VRA[SceC] = VRA[Exch];
                //Echange DEC
                VDEC[SceC] = VDEC[Exch];
                try
                {
                    // The active calibration file is deleted and replaced by a copy of the
                    // remembered target's file. If the remembered target has no file, the active
                    // one ends up with none. When a target is pasted onto itself, the delete is
                    // skipped, the copy onto the existing file throws, and the catch leaves the
                    // file as it was.
                    string file_C = "CALIBRATION" + SceC + ".bin";
                    string file_E = "CALIBRATION" + Exch + ".bin";
                    if (File.Exists(file_C) == true && SceC != Exch)
                    {
                        File.Delete(file_C);
                    }
                    if (File.Exists(file_E) == true)
                    {
                        File.Copy(file_E, file_C);
                    }
                }
                catch
                {
                    ;
                }                
                Ecr_Cible(SceC);
            }
        }

        /// <summary>
        /// Clears the active target: every string is emptied, every number zeroed and every flag
        /// cleared in all per-target arrays, rows 1 to 10 included. New_Target(1, 0, 0) and
        /// Ecr_Cible(SceC) then run in that order, and the target's calibration file is deleted.
        /// mem_ctrl_c is not changed, so a later paste from this index copies the emptied values.
        /// </summary>
        private void CutT_Click(object sender, EventArgs e)
        {
            int SceC = ATarget;
            int Mcase;

            VName[SceC] = "";
            VTT[SceC] = "";
            VMag[SceC] = "";
            VAngle[SceC] = "";
            MCH[SceC] = false;
            MRA[SceC] = 0;
            MDEC[SceC] = 0;
            SN[SceC] = ""; 
            for (Mcase = 1; Mcase <= 10; Mcase++)
            {
                VFilter[Mcase, SceC] = 0;
                VBin[Mcase, SceC] = 0;
                VMagF[Mcase, SceC] = 0;
                VNbr[Mcase, SceC] = 0;               
                VSerie[Mcase, SceC] = false;
                VSufix[Mcase, SceC] = "";
                VMapT[Mcase, SceC] = 0;
                VMapE[Mcase, SceC] = 0;
                VExpT[Mcase, SceC] = 0;
                VGuideT[Mcase, SceC] = 0;
                VBeginM[Mcase, SceC] = false;
                VMinFWHM[Mcase, SceC] = 0;
                VMaxHFD[Mcase, SceC] = 0;
                VMinHFD[Mcase, SceC] = 0;
                VMinSQM[Mcase, SceC] = 0;
                VMaxFWHM[Mcase, SceC] = 0;
                VMaxRound[Mcase, SceC] = 0;
                VMaxBackG[Mcase, SceC] = 0;
            }

            New_Target(1, 0, 0);
            Ecr_Cible(SceC);
            string file_C = "CALIBRATION" + SceC + ".bin";
            if (File.Exists(file_C) == true)
            {
                File.Delete(file_C);
            }
        }
        
        /// <summary>
        /// The three load/save button pairs differ only in the code passed to Load_Target and
        /// Save_Target: 1 for LoadT and SaveT, 2 for button6 and button5_Click_2, and 3 for
        /// button19 and button17.
        /// </summary>
        private void LoadT_Click(object sender, EventArgs e)
        {
            Load_Target(1);
        }

        private void SaveT_Click(object sender, EventArgs e)
        {
            Save_Target(1);
        }
        
        private void button6_Click_1(object sender, EventArgs e)
        {
            Load_Target(2);
        }

        private void button5_Click_2(object sender, EventArgs e)
        {
            Save_Target(2);
        }

        private void button19_Click_1(object sender, EventArgs e)
        {
            Load_Target(3);
        }

        private void button17_Click(object sender, EventArgs e)
        {
            Save_Target(3);
        }

        private void Shutdown_CheckedChanged(object sender, EventArgs e)
        {
            Show_or_not();
        }

        private void WithSync_CheckedChanged(object sender, EventArgs e)
        {
            // Checking WithSyncPark also checks ParkTarget; unchecking it leaves ParkTarget as it
            // is.
            if (WithSyncPark.Checked == true)
            {
                ParkTarget.Checked = true;

            }
        }
        private void WithoutSync_CheckedChanged(object sender, EventArgs e)
        {
            Show_or_not();
        }

        private void RAW_Format_CheckedChanged(object sender, EventArgs e)
        {
            Show_or_not();    
        }

        /// <summary>
        /// Each item is painted in the colour chosen by ColorB at the same index: 1 red, 2 orange,
        /// 3 yellow, 4 light green, any other value white. listBox1 and Console3 use the same code
        /// and the same ColorB array, so one colour table drives all three lists position by
        /// position. The early return covers calls made with no item (index -1).
        /// </summary>
        private void listBox2_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
                return;

            e.DrawBackground();
            Brush myBrush = Brushes.White;
            switch (ColorB[e.Index])
            {
                case 1: myBrush = Brushes.Red; break;
                case 2: myBrush = Brushes.Orange; break;
                case 3: myBrush = Brushes.Yellow; break;
                case 4: myBrush = Brushes.LightGreen; break;
            }

            e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(), e.Font, myBrush, e.Bounds, StringFormat.GenericDefault);

            e.DrawFocusRectangle();
        }
        private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
                return;

            e.DrawBackground();
            Brush myBrush = Brushes.White;
            switch (ColorB[e.Index])
            {
                case 1: myBrush = Brushes.Red; break;
                case 2: myBrush = Brushes.Orange; break;
                case 3: myBrush = Brushes.Yellow; break;
                case 4: myBrush = Brushes.LightGreen; break;
            }

            e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(), e.Font, myBrush, e.Bounds, StringFormat.GenericDefault);

            e.DrawFocusRectangle();
        }

        private void Console3_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
                return;

            e.DrawBackground();
            Brush myBrush = Brushes.White;
            switch (ColorB[e.Index])
            {
                case 1: myBrush = Brushes.Red; break;
                case 2: myBrush = Brushes.Orange; break;
                case 3: myBrush = Brushes.Yellow; break;
                case 4: myBrush = Brushes.LightGreen; break;
            }

            e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(), e.Font, myBrush, e.Bounds, StringFormat.GenericDefault);
            
            e.DrawFocusRectangle();
        }

        private void button26_Click_1(object sender, EventArgs e)
        {
            // Opens the SQM FTP dialog with FSQM false, fills it from the form's SQM fields and
            // reads all ten values back after it closes, however it was closed. A failure while
            // filling the dialog is ignored and the dialog still opens. In OnTimerEvent,
            // SQMTimer_FTP times 60 is the upload period in ticks, and the two names are the image
            // files written under the SQM folder. SQMFTP_READING and SQMFTP_GRAPH choose which
            // images are drawn, and a non-null FTP_list[0] keeps uploads running without a meter.
            SQMFTP FTP_Dat = new SQMFTP();
            FTP_Dat.FSQM = false;
            try 
            {
                FTP_Dat.VServer_FTP = SQMServer_FTP;
                FTP_Dat.VUser_FTP = SQMUser_FTP;
                FTP_Dat.VPass_FTP = SQMPass_FTP;
                FTP_Dat.VFTP_Directory = SQMFTP_Directory;
                FTP_Dat.VName_READINGS = SQMName_READING;
                FTP_Dat.VName_Graph = SQMName_GRAPH;
                FTP_Dat.VFTP_Reading = SQMFTP_READING;
                FTP_Dat.VFTP_Graph = SQMFTP_GRAPH;
                FTP_Dat.VTimer_FTP_SWF = SQMTimer_FTP;
                FTP_Dat.ListF_FTP = FTP_list;
            }
            catch
            {
            }
            FTP_Dat.ShowDialog();
            SQMServer_FTP = FTP_Dat.VServer_FTP;
            SQMUser_FTP = FTP_Dat.VUser_FTP;
            SQMPass_FTP = FTP_Dat.VPass_FTP;
            SQMFTP_Directory = FTP_Dat.VFTP_Directory;
            SQMName_READING = FTP_Dat.VName_READINGS;
            SQMName_GRAPH = FTP_Dat.VName_Graph;
            SQMFTP_READING = FTP_Dat.VFTP_Reading;
            SQMFTP_GRAPH = FTP_Dat.VFTP_Graph;
            SQMTimer_FTP = FTP_Dat.VTimer_FTP_SWF;
            FTP_list = FTP_Dat.ListF_FTP;
        }
        #endregion
    }
}
