/*
 * Lays out the target-scheduling split pane: start and stop time spinners, action buttons wired to
 * handlers, and a tab of target coordinates, wait times and per-target FWHM limits.
 */
namespace MaxPilote
{
    using ASCOM.Astrometry;
    using ASCOM.DriverAccess;
    using ASCOM.Utilities;
    using MaxPiloteDll;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Management;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class MaxPilote : MyFromPage
    {
        /// <summary>
        /// Suspends layout and starts init on the controls first, so resource positions and
        /// Maximum-then-Value settings are applied as one batch.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaxPilote));
            ((System.ComponentModel.ISupportInitialize)(this.ExpT10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT8)).BeginInit();
            this.panel28.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GuideT5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GuideT1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GuideT8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GuideT7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GuideT6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GuideT10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GuideT9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GuideT4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GuideT2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GuideT3)).BeginInit();
            this.tabPage6.SuspendLayout();
            this.panel25.SuspendLayout();
            this.panel24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT7_5Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT6_5Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ADUFlat7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ADUFlat6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT7_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT6_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr6_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr7_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT5_5Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT4_5Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT3_5Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT2_5Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT1_5Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ADUFlat5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr3_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ADUFlat4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ADUFlat3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr2_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ADUFlat2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr1_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr4_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT1_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr5_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ADUFlat1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT5_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT4_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr1_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT3_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr2_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT2_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr3_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT2_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT1_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT3_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr4_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr5_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT4_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT7_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT5_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr6_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT6_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr7_4)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DelayHDD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EDMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AZMMB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EDMin)).BeginInit();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VLimitCCD1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VLimitCCD2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CCDMM2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CCDMM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CCDTA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CCDTA2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CCDTF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CCDTF2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CCDTI2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CCDTI)).BeginInit();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HomeMountTimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DomeOpenTimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DomeCloseTimer)).BeginInit();
            this.Temp_Refoc.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExcludMerid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Steps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DECShift)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RAShift)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HFDMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinAlt)).BeginInit();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Border)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Calibe_Time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr_Fad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PixErrorMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DegFlip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PixErrorMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PixelD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Delay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OADU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinADU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxGT)).BeginInit();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Stability)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VRL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VWSL)).BeginInit();
            this.panel22.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MaxiSync)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MiniGoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pixel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpTP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Focal)).BeginInit();
            this.panel5.SuspendLayout();
            this.TMaxPilote.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel26.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel17.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel27.SuspendLayout();
            this.panel21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.XOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DurationExpo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxiGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxiExpo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimerArchive)).BeginInit();
            this.panel20.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ComSQM)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.panel31.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel30.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ComDrew)).BeginInit();
            this.panel14.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitTraget
            // 
            resources.ApplyResources(this.splitTraget, "splitTraget");
            this.splitTraget.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitTraget.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitTraget.Name = "splitTraget";
            // 
            // splitTraget.Panel1
            // 
            resources.ApplyResources(this.splitTraget.Panel1, "splitTraget.Panel1");
            this.splitTraget.Panel1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.splitTraget.Panel1.Controls.Add(this.StartTarget);
            this.splitTraget.Panel1.Controls.Add(this.CCDSHH);
            this.splitTraget.Panel1.Controls.Add(this.SSHH4);
            this.splitTraget.Panel1.Controls.Add(this.DomeSH);
            this.splitTraget.Panel1.Controls.Add(this.HHStop);
            this.splitTraget.Panel1.Controls.Add(this.SSHH);
            this.splitTraget.Panel1.Controls.Add(this.Schooll_Start_Now);
            this.splitTraget.Panel1.Controls.Add(this.Start_Goto_Now);
            this.splitTraget.Panel1.Controls.Add(this.label216);
            this.splitTraget.Panel1.Controls.Add(this.label215);
            this.splitTraget.Panel1.Controls.Add(this.Schedule);
            this.splitTraget.Panel1.Controls.Add(this.MinMax);
            this.splitTraget.Panel1.Controls.Add(this.Tilt_MaxSelector_Now);
            this.splitTraget.Panel1.Controls.Add(this.Stop_Now);
            this.splitTraget.Panel1.Controls.Add(this.button37);
            this.splitTraget.Panel1.Controls.Add(this.Session_Start_Now);
            this.splitTraget.Panel1.Controls.Add(this.TIM_EXPO);
            this.splitTraget.Panel1.Controls.Add(this.Enable_All_Session);
            this.splitTraget.Panel1.Controls.Add(this.Restart_Now);
            this.splitTraget.Panel1.Controls.Add(this.Console2);
            this.splitTraget.Panel1.Controls.Add(this.Suspend_Now);
            this.splitTraget.Panel1.Controls.Add(this.label160);
            this.splitTraget.Panel1.Controls.Add(this.DomeSM);
            this.splitTraget.Panel1.Controls.Add(this.StopTarget);
            this.splitTraget.Panel1.Controls.Add(this.LocalT);
            this.splitTraget.Panel1.Controls.Add(this.Temp_Start_Now);
            this.splitTraget.Panel1.Controls.Add(this.MMStop);
            this.splitTraget.Panel1.Controls.Add(this.label66);
            this.splitTraget.Panel1.Controls.Add(this.label138);
            this.splitTraget.Panel1.Controls.Add(this.label155);
            this.splitTraget.Panel1.Controls.Add(this.label65);
            this.splitTraget.Panel1.Controls.Add(this.label36);
            this.splitTraget.Panel1.Controls.Add(this.label137);
            this.splitTraget.Panel1.Controls.Add(this.Bias_Start_Now);
            this.splitTraget.Panel1.Controls.Add(this.label61);
            this.splitTraget.Panel1.Controls.Add(this.label64);
            this.splitTraget.Panel1.Controls.Add(this.Dome_Start_Now);
            this.splitTraget.Panel1.Controls.Add(this.label21);
            this.splitTraget.Panel1.Controls.Add(this.CCDSMM);
            this.splitTraget.Panel1.Controls.Add(this.label13);
            this.splitTraget.Panel1.Controls.Add(this.SSMM4);
            this.splitTraget.Panel1.Controls.Add(this.label37);
            this.splitTraget.Panel1.Controls.Add(this.Tilt_Start_Now);
            this.splitTraget.Panel1.Controls.Add(this.label57);
            this.splitTraget.Panel1.Controls.Add(this.label31);
            this.splitTraget.Panel1.Controls.Add(this.SSMM);
            this.splitTraget.Panel1.Controls.Add(this.G2V_Start_Now);
            // 
            // splitTraget.Panel2
            // 
            resources.ApplyResources(this.splitTraget.Panel2, "splitTraget.Panel2");
            this.splitTraget.Panel2.Controls.Add(this.MaxCCD_Option);
            // 
            // StartTarget
            // 
            resources.ApplyResources(this.StartTarget, "StartTarget");
            this.StartTarget.Name = "StartTarget";
            this.StartTarget.UseVisualStyleBackColor = true;
            // 
            // CCDSHH
            // 
            resources.ApplyResources(this.CCDSHH, "CCDSHH");
            this.CCDSHH.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.CCDSHH.Name = "CCDSHH";
            this.CCDSHH.Value = new decimal(new int[] {
            23,
            0,
            0,
            0});
            // 
            // SSHH4
            // 
            resources.ApplyResources(this.SSHH4, "SSHH4");
            this.SSHH4.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.SSHH4.Name = "SSHH4";
            this.SSHH4.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // DomeSH
            // 
            resources.ApplyResources(this.DomeSH, "DomeSH");
            this.DomeSH.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.DomeSH.Name = "DomeSH";
            this.DomeSH.Value = new decimal(new int[] {
            23,
            0,
            0,
            0});
            // 
            // HHStop
            // 
            resources.ApplyResources(this.HHStop, "HHStop");
            this.HHStop.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.HHStop.Name = "HHStop";
            this.HHStop.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // SSHH
            // 
            resources.ApplyResources(this.SSHH, "SSHH");
            this.SSHH.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.SSHH.Name = "SSHH";
            this.SSHH.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.SSHH.ValueChanged += new System.EventHandler(this.SSHH_ValueChanged);
            // 
            // Schooll_Start_Now
            // 
            resources.ApplyResources(this.Schooll_Start_Now, "Schooll_Start_Now");
            this.Schooll_Start_Now.BackColor = System.Drawing.Color.Yellow;
            this.Schooll_Start_Now.Name = "Schooll_Start_Now";
            this.Schooll_Start_Now.UseVisualStyleBackColor = true;
            this.Schooll_Start_Now.Click += new System.EventHandler(this.button44_Click);
            // 
            // Start_Goto_Now
            // 
            resources.ApplyResources(this.Start_Goto_Now, "Start_Goto_Now");
            this.Start_Goto_Now.BackColor = System.Drawing.Color.LightCyan;
            this.Start_Goto_Now.Name = "Start_Goto_Now";
            this.Start_Goto_Now.UseVisualStyleBackColor = true;
            this.Start_Goto_Now.Click += new System.EventHandler(this.button28_Click_1);
            // 
            // label216
            // 
            resources.ApplyResources(this.label216, "label216");
            this.label216.ForeColor = System.Drawing.Color.Black;
            this.label216.Name = "label216";
            // 
            // label215
            // 
            resources.ApplyResources(this.label215, "label215");
            this.label215.ForeColor = System.Drawing.Color.Black;
            this.label215.Name = "label215";
            // 
            // Schedule
            // 
            resources.ApplyResources(this.Schedule, "Schedule");
            this.Schedule.BackColor = System.Drawing.Color.SkyBlue;
            this.Schedule.ForeColor = System.Drawing.Color.Black;
            this.Schedule.Name = "Schedule";
            this.Schedule.UseVisualStyleBackColor = false;
            this.Schedule.Click += new System.EventHandler(this.Schedule_Click);
            // 
            // MinMax
            // 
            resources.ApplyResources(this.MinMax, "MinMax");
            this.MinMax.ForeColor = System.Drawing.SystemColors.ScrollBar;
            this.MinMax.Name = "MinMax";
            this.MinMax.UseVisualStyleBackColor = true;
            this.MinMax.Click += new System.EventHandler(this.button5_Click_1);
            // 
            // Tilt_MaxSelector_Now
            // 
            resources.ApplyResources(this.Tilt_MaxSelector_Now, "Tilt_MaxSelector_Now");
            this.Tilt_MaxSelector_Now.BackColor = System.Drawing.Color.LightCyan;
            this.Tilt_MaxSelector_Now.Name = "Tilt_MaxSelector_Now";
            this.Tilt_MaxSelector_Now.UseVisualStyleBackColor = true;
            this.Tilt_MaxSelector_Now.Click += new System.EventHandler(this.Tilt_MaxSelector_Now_Click);
            // 
            // Stop_Now
            // 
            resources.ApplyResources(this.Stop_Now, "Stop_Now");
            this.Stop_Now.ForeColor = System.Drawing.Color.Black;
            this.Stop_Now.Name = "Stop_Now";
            this.Stop_Now.UseVisualStyleBackColor = true;
            this.Stop_Now.Click += new System.EventHandler(this.button2_Click);
            // 
            // button37
            // 
            resources.ApplyResources(this.button37, "button37");
            this.button37.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button37.Name = "button37";
            this.button37.UseVisualStyleBackColor = false;
            this.button37.Click += new System.EventHandler(this.button37_Click_1);
            // 
            // Session_Start_Now
            // 
            resources.ApplyResources(this.Session_Start_Now, "Session_Start_Now");
            this.Session_Start_Now.BackColor = System.Drawing.Color.LightGray;
            this.Session_Start_Now.ForeColor = System.Drawing.Color.Black;
            this.Session_Start_Now.Name = "Session_Start_Now";
            this.Session_Start_Now.UseVisualStyleBackColor = true;
            this.Session_Start_Now.Click += new System.EventHandler(this.button1_Click);
            // 
            // TIM_EXPO
            // 
            resources.ApplyResources(this.TIM_EXPO, "TIM_EXPO");
            this.TIM_EXPO.BackColor = System.Drawing.Color.Black;
            this.TIM_EXPO.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.TIM_EXPO.Name = "TIM_EXPO";
            this.TIM_EXPO.ReadOnly = true;
            // 
            // Enable_All_Session
            // 
            resources.ApplyResources(this.Enable_All_Session, "Enable_All_Session");
            this.Enable_All_Session.BackColor = System.Drawing.Color.Yellow;
            this.Enable_All_Session.ForeColor = System.Drawing.Color.Black;
            this.Enable_All_Session.Name = "Enable_All_Session";
            this.Enable_All_Session.UseVisualStyleBackColor = false;
            this.Enable_All_Session.Click += new System.EventHandler(this.button8_Click);
            // 
            // Restart_Now
            // 
            resources.ApplyResources(this.Restart_Now, "Restart_Now");
            this.Restart_Now.ForeColor = System.Drawing.Color.Black;
            this.Restart_Now.Name = "Restart_Now";
            this.Restart_Now.UseVisualStyleBackColor = true;
            this.Restart_Now.Click += new System.EventHandler(this.button37_Click);
            // 
            // Console2
            // 
            resources.ApplyResources(this.Console2, "Console2");
            this.Console2.BackColor = System.Drawing.SystemColors.WindowText;
            this.Console2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.Console2.FormattingEnabled = true;
            this.Console2.Name = "Console2";
            this.Console2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox1_DrawItem);
            this.Console2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseDoubleClick);
            // 
            // Suspend_Now
            // 
            resources.ApplyResources(this.Suspend_Now, "Suspend_Now");
            this.Suspend_Now.ForeColor = System.Drawing.Color.Black;
            this.Suspend_Now.Name = "Suspend_Now";
            this.Suspend_Now.UseVisualStyleBackColor = true;
            this.Suspend_Now.Click += new System.EventHandler(this.button3_Click);
            // 
            // label160
            // 
            resources.ApplyResources(this.label160, "label160");
            this.label160.ForeColor = System.Drawing.Color.Maroon;
            this.label160.Name = "label160";
            // 
            // DomeSM
            // 
            resources.ApplyResources(this.DomeSM, "DomeSM");
            this.DomeSM.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.DomeSM.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.DomeSM.Name = "DomeSM";
            this.DomeSM.Value = new decimal(new int[] {
            59,
            0,
            0,
            0});
            // 
            // StopTarget
            // 
            resources.ApplyResources(this.StopTarget, "StopTarget");
            this.StopTarget.Name = "StopTarget";
            this.StopTarget.UseVisualStyleBackColor = true;
            // 
            // LocalT
            // 
            resources.ApplyResources(this.LocalT, "LocalT");
            this.LocalT.BackColor = System.Drawing.Color.Black;
            this.LocalT.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.LocalT.Name = "LocalT";
            this.LocalT.ReadOnly = true;
            // 
            // Temp_Start_Now
            // 
            resources.ApplyResources(this.Temp_Start_Now, "Temp_Start_Now");
            this.Temp_Start_Now.BackColor = System.Drawing.Color.LightCyan;
            this.Temp_Start_Now.Name = "Temp_Start_Now";
            this.Temp_Start_Now.UseVisualStyleBackColor = true;
            this.Temp_Start_Now.Click += new System.EventHandler(this.button16_Click);
            // 
            // MMStop
            // 
            resources.ApplyResources(this.MMStop, "MMStop");
            this.MMStop.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.MMStop.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.MMStop.Name = "MMStop";
            this.MMStop.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label66
            // 
            resources.ApplyResources(this.label66, "label66");
            this.label66.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.label66.ForeColor = System.Drawing.Color.DarkRed;
            this.label66.Name = "label66";
            // 
            // label138
            // 
            resources.ApplyResources(this.label138, "label138");
            this.label138.Name = "label138";
            // 
            // label155
            // 
            resources.ApplyResources(this.label155, "label155");
            this.label155.Name = "label155";
            // 
            // label65
            // 
            resources.ApplyResources(this.label65, "label65");
            this.label65.ForeColor = System.Drawing.Color.Black;
            this.label65.Name = "label65";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // label137
            // 
            resources.ApplyResources(this.label137, "label137");
            this.label137.ForeColor = System.Drawing.Color.Black;
            this.label137.Name = "label137";
            // 
            // Bias_Start_Now
            // 
            resources.ApplyResources(this.Bias_Start_Now, "Bias_Start_Now");
            this.Bias_Start_Now.BackColor = System.Drawing.Color.LightCyan;
            this.Bias_Start_Now.Name = "Bias_Start_Now";
            this.Bias_Start_Now.UseVisualStyleBackColor = true;
            this.Bias_Start_Now.Click += new System.EventHandler(this.StartNow4_Click);
            // 
            // label61
            // 
            resources.ApplyResources(this.label61, "label61");
            this.label61.Name = "label61";
            // 
            // label64
            // 
            resources.ApplyResources(this.label64, "label64");
            this.label64.ForeColor = System.Drawing.Color.Black;
            this.label64.Name = "label64";
            // 
            // Dome_Start_Now
            // 
            resources.ApplyResources(this.Dome_Start_Now, "Dome_Start_Now");
            this.Dome_Start_Now.BackColor = System.Drawing.Color.LightCyan;
            this.Dome_Start_Now.Name = "Dome_Start_Now";
            this.Dome_Start_Now.UseVisualStyleBackColor = true;
            this.Dome_Start_Now.Click += new System.EventHandler(this.button26_Click);
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Name = "label21";
            // 
            // CCDSMM
            // 
            resources.ApplyResources(this.CCDSMM, "CCDSMM");
            this.CCDSMM.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.CCDSMM.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.CCDSMM.Name = "CCDSMM";
            this.CCDSMM.Value = new decimal(new int[] {
            59,
            0,
            0,
            0});
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.Color.ForestGreen;
            this.label13.Name = "label13";
            // 
            // SSMM4
            // 
            resources.ApplyResources(this.SSMM4, "SSMM4");
            this.SSMM4.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.SSMM4.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.SSMM4.Name = "SSMM4";
            this.SSMM4.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.ForeColor = System.Drawing.Color.Black;
            this.label37.Name = "label37";
            // 
            // Tilt_Start_Now
            // 
            resources.ApplyResources(this.Tilt_Start_Now, "Tilt_Start_Now");
            this.Tilt_Start_Now.BackColor = System.Drawing.Color.LightCyan;
            this.Tilt_Start_Now.Name = "Tilt_Start_Now";
            this.Tilt_Start_Now.UseVisualStyleBackColor = true;
            this.Tilt_Start_Now.Click += new System.EventHandler(this.button25_Click);
            // 
            // label57
            // 
            resources.ApplyResources(this.label57, "label57");
            this.label57.ForeColor = System.Drawing.Color.Black;
            this.label57.Name = "label57";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // SSMM
            // 
            resources.ApplyResources(this.SSMM, "SSMM");
            this.SSMM.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.SSMM.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.SSMM.Name = "SSMM";
            this.SSMM.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.SSMM.ValueChanged += new System.EventHandler(this.SSMM_ValueChanged);
            // 
            // G2V_Start_Now
            // 
            resources.ApplyResources(this.G2V_Start_Now, "G2V_Start_Now");
            this.G2V_Start_Now.BackColor = System.Drawing.Color.LightCyan;
            this.G2V_Start_Now.Name = "G2V_Start_Now";
            this.G2V_Start_Now.UseVisualStyleBackColor = true;
            this.G2V_Start_Now.Click += new System.EventHandler(this.button3_Click_2);
            // 
            // MaxCCD_Option
            // 
            resources.ApplyResources(this.MaxCCD_Option, "MaxCCD_Option");
            this.MaxCCD_Option.Controls.Add(this.tabPage5);
            this.MaxCCD_Option.Controls.Add(this.tabPage6);
            this.MaxCCD_Option.Name = "MaxCCD_Option";
            this.MaxCCD_Option.SelectedIndex = 0;
            this.MaxCCD_Option.SelectedIndexChanged += new System.EventHandler(this.MaxCCD_Option_SelectedIndexChanged);
            // 
            // tabPage5
            // 
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Controls.Add(this.panel2);
            this.tabPage5.Controls.Add(this.panel23);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.panel39);
            this.panel2.Controls.Add(this.button23);
            this.panel2.Controls.Add(this.Goto1);
            this.panel2.Controls.Add(this.FitFile1);
            this.panel2.Controls.Add(this.button7);
            this.panel2.Controls.Add(this.button40);
            this.panel2.Controls.Add(this.pictureBox2);
            this.panel2.Controls.Add(this.linkLabel1);
            this.panel2.Controls.Add(this.label169);
            this.panel2.Controls.Add(this.panel12);
            this.panel2.Controls.Add(this.label171);
            this.panel2.Controls.Add(this.label71);
            this.panel2.Controls.Add(this.TAT_MM);
            this.panel2.Controls.Add(this.Save_Serie);
            this.panel2.Controls.Add(this.TAT_HH);
            this.panel2.Controls.Add(this.Load_Serie);
            this.panel2.Controls.Add(this.TAT);
            this.panel2.Controls.Add(this.label161);
            this.panel2.Controls.Add(this.echange);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.button5);
            this.panel2.Controls.Add(this.button6);
            this.panel2.Controls.Add(this.SaveT);
            this.panel2.Controls.Add(this.LoadT);
            this.panel2.Controls.Add(this.CutT);
            this.panel2.Controls.Add(this.PasteT);
            this.panel2.Controls.Add(this.CopyT);
            this.panel2.Controls.Add(this.label73);
            this.panel2.Controls.Add(this.label70);
            this.panel2.Controls.Add(this.NameFile1);
            this.panel2.Controls.Add(this.label24);
            this.panel2.Controls.Add(this.MAG1);
            this.panel2.Controls.Add(this.TT1);
            this.panel2.Controls.Add(this.label186);
            this.panel2.Controls.Add(this.label167);
            this.panel2.Controls.Add(this.TST_MM);
            this.panel2.Controls.Add(this.DECH1);
            this.panel2.Controls.Add(this.label168);
            this.panel2.Controls.Add(this.ANGLE1);
            this.panel2.Controls.Add(this.Find1);
            this.panel2.Controls.Add(this.Getsky1);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.Target_Id);
            this.panel2.Controls.Add(this.TST_HH);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.RAH1);
            this.panel2.Controls.Add(this.TST);
            this.panel2.Controls.Add(this.label143);
            this.panel2.Controls.Add(this.TEH);
            this.panel2.Controls.Add(this.TDH);
            this.panel2.Controls.Add(this.EHH);
            this.panel2.Controls.Add(this.SDH);
            this.panel2.Name = "panel2";
            // 
            // panel39
            // 
            resources.ApplyResources(this.panel39, "panel39");
            this.panel39.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel39.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel39.Controls.Add(this.Enable_School);
            this.panel39.Controls.Add(this.CCDT_Wait);
            this.panel39.Controls.Add(this.Focus_Goto_Wait);
            this.panel39.Controls.Add(this.Astrometry_Wait);
            this.panel39.Controls.Add(this.Focus_Wait);
            this.panel39.Controls.Add(this.label214);
            this.panel39.Controls.Add(this.label197);
            this.panel39.Controls.Add(this.label170);
            this.panel39.Controls.Add(this.label98);
            this.panel39.Controls.Add(this.label97);
            this.panel39.Controls.Add(this.label172);
            this.panel39.Controls.Add(this.label100);
            this.panel39.Controls.Add(this.label99);
            this.panel39.Name = "panel39";
            // 
            // Enable_School
            // 
            resources.ApplyResources(this.Enable_School, "Enable_School");
            this.Enable_School.Name = "Enable_School";
            this.Enable_School.UseVisualStyleBackColor = true;
            // 
            // CCDT_Wait
            // 
            resources.ApplyResources(this.CCDT_Wait, "CCDT_Wait");
            this.CCDT_Wait.Maximum = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            this.CCDT_Wait.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.CCDT_Wait.Name = "CCDT_Wait";
            this.CCDT_Wait.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // Focus_Goto_Wait
            // 
            resources.ApplyResources(this.Focus_Goto_Wait, "Focus_Goto_Wait");
            this.Focus_Goto_Wait.Maximum = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            this.Focus_Goto_Wait.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.Focus_Goto_Wait.Name = "Focus_Goto_Wait";
            this.Focus_Goto_Wait.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // Astrometry_Wait
            // 
            resources.ApplyResources(this.Astrometry_Wait, "Astrometry_Wait");
            this.Astrometry_Wait.Maximum = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            this.Astrometry_Wait.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.Astrometry_Wait.Name = "Astrometry_Wait";
            this.Astrometry_Wait.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // Focus_Wait
            // 
            resources.ApplyResources(this.Focus_Wait, "Focus_Wait");
            this.Focus_Wait.Maximum = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            this.Focus_Wait.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.Focus_Wait.Name = "Focus_Wait";
            this.Focus_Wait.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // label214
            // 
            resources.ApplyResources(this.label214, "label214");
            this.label214.ForeColor = System.Drawing.Color.Green;
            this.label214.Name = "label214";
            // 
            // label197
            // 
            resources.ApplyResources(this.label197, "label197");
            this.label197.ForeColor = System.Drawing.Color.Green;
            this.label197.Name = "label197";
            // 
            // label170
            // 
            resources.ApplyResources(this.label170, "label170");
            this.label170.ForeColor = System.Drawing.Color.Green;
            this.label170.Name = "label170";
            // 
            // label98
            // 
            resources.ApplyResources(this.label98, "label98");
            this.label98.Name = "label98";
            // 
            // label97
            // 
            resources.ApplyResources(this.label97, "label97");
            this.label97.Name = "label97";
            // 
            // label172
            // 
            resources.ApplyResources(this.label172, "label172");
            this.label172.Name = "label172";
            // 
            // label100
            // 
            resources.ApplyResources(this.label100, "label100");
            this.label100.Name = "label100";
            // 
            // label99
            // 
            resources.ApplyResources(this.label99, "label99");
            this.label99.ForeColor = System.Drawing.Color.Green;
            this.label99.Name = "label99";
            // 
            // button23
            // 
            resources.ApplyResources(this.button23, "button23");
            this.button23.BackColor = System.Drawing.SystemColors.Control;
            this.button23.Name = "button23";
            this.button23.UseVisualStyleBackColor = false;
            this.button23.Click += new System.EventHandler(this.button23_Click);
            // 
            // Goto1
            // 
            resources.ApplyResources(this.Goto1, "Goto1");
            this.Goto1.BackColor = System.Drawing.SystemColors.Control;
            this.Goto1.Name = "Goto1";
            this.Goto1.UseVisualStyleBackColor = false;
            this.Goto1.Click += new System.EventHandler(this.button11_Click);
            // 
            // FitFile1
            // 
            resources.ApplyResources(this.FitFile1, "FitFile1");
            this.FitFile1.BackColor = System.Drawing.SystemColors.Control;
            this.FitFile1.Name = "FitFile1";
            this.FitFile1.UseVisualStyleBackColor = false;
            this.FitFile1.Click += new System.EventHandler(this.button10_Click);
            // 
            // button7
            // 
            resources.ApplyResources(this.button7, "button7");
            this.button7.BackColor = System.Drawing.SystemColors.Control;
            this.button7.Name = "button7";
            this.button7.UseVisualStyleBackColor = false;
            this.button7.Click += new System.EventHandler(this.button7_Click_3);
            // 
            // button40
            // 
            resources.ApplyResources(this.button40, "button40");
            this.button40.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button40.Name = "button40";
            this.button40.UseVisualStyleBackColor = false;
            this.button40.Click += new System.EventHandler(this.button40_Click);
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked_1);
            // 
            // label169
            // 
            resources.ApplyResources(this.label169, "label169");
            this.label169.ForeColor = System.Drawing.Color.Blue;
            this.label169.Name = "label169";
            // 
            // panel12
            // 
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel12.Controls.Add(this.label217);
            this.panel12.Controls.Add(this.STAR_NAME);
            this.panel12.Controls.Add(this.label76);
            this.panel12.Controls.Add(this.DECH2);
            this.panel12.Controls.Add(this.button13);
            this.panel12.Controls.Add(this.GotoFMAP);
            this.panel12.Controls.Add(this.label50);
            this.panel12.Controls.Add(this.label49);
            this.panel12.Controls.Add(this.RAH2);
            this.panel12.Controls.Add(this.button25);
            this.panel12.Name = "panel12";
            // 
            // label217
            // 
            resources.ApplyResources(this.label217, "label217");
            this.label217.Name = "label217";
            // 
            // STAR_NAME
            // 
            resources.ApplyResources(this.STAR_NAME, "STAR_NAME");
            this.STAR_NAME.BackColor = System.Drawing.Color.DarkCyan;
            this.STAR_NAME.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.STAR_NAME.Name = "STAR_NAME";
            this.STAR_NAME.ReadOnly = true;
            // 
            // label76
            // 
            resources.ApplyResources(this.label76, "label76");
            this.label76.ForeColor = System.Drawing.Color.DarkBlue;
            this.label76.Name = "label76";
            // 
            // DECH2
            // 
            resources.ApplyResources(this.DECH2, "DECH2");
            this.DECH2.BackColor = System.Drawing.Color.DarkCyan;
            this.DECH2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.DECH2.Name = "DECH2";
            this.DECH2.ReadOnly = true;
            // 
            // button13
            // 
            resources.ApplyResources(this.button13, "button13");
            this.button13.BackColor = System.Drawing.SystemColors.Control;
            this.button13.Name = "button13";
            this.button13.UseVisualStyleBackColor = false;
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // GotoFMAP
            // 
            resources.ApplyResources(this.GotoFMAP, "GotoFMAP");
            this.GotoFMAP.Name = "GotoFMAP";
            this.GotoFMAP.UseVisualStyleBackColor = true;
            this.GotoFMAP.CheckedChanged += new System.EventHandler(this.GotoFMAP_CheckedChanged);
            // 
            // label50
            // 
            resources.ApplyResources(this.label50, "label50");
            this.label50.Name = "label50";
            // 
            // label49
            // 
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            // 
            // RAH2
            // 
            resources.ApplyResources(this.RAH2, "RAH2");
            this.RAH2.BackColor = System.Drawing.Color.DarkCyan;
            this.RAH2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.RAH2.Name = "RAH2";
            this.RAH2.ReadOnly = true;
            // 
            // button25
            // 
            resources.ApplyResources(this.button25, "button25");
            this.button25.BackColor = System.Drawing.SystemColors.Control;
            this.button25.Name = "button25";
            this.button25.UseVisualStyleBackColor = false;
            this.button25.Click += new System.EventHandler(this.button25_Click_1);
            // 
            // label171
            // 
            resources.ApplyResources(this.label171, "label171");
            this.label171.ForeColor = System.Drawing.Color.Blue;
            this.label171.Name = "label171";
            // 
            // label71
            // 
            resources.ApplyResources(this.label71, "label71");
            this.label71.ForeColor = System.Drawing.Color.Blue;
            this.label71.Name = "label71";
            // 
            // TAT_MM
            // 
            resources.ApplyResources(this.TAT_MM, "TAT_MM");
            this.TAT_MM.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.TAT_MM.Name = "TAT_MM";
            this.TAT_MM.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // Save_Serie
            // 
            resources.ApplyResources(this.Save_Serie, "Save_Serie");
            this.Save_Serie.Name = "Save_Serie";
            this.Save_Serie.UseVisualStyleBackColor = true;
            this.Save_Serie.Click += new System.EventHandler(this.button17_Click);
            // 
            // TAT_HH
            // 
            resources.ApplyResources(this.TAT_HH, "TAT_HH");
            this.TAT_HH.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.TAT_HH.Name = "TAT_HH";
            this.TAT_HH.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // Load_Serie
            // 
            resources.ApplyResources(this.Load_Serie, "Load_Serie");
            this.Load_Serie.Name = "Load_Serie";
            this.Load_Serie.UseVisualStyleBackColor = true;
            this.Load_Serie.Click += new System.EventHandler(this.button19_Click_1);
            // 
            // TAT
            // 
            resources.ApplyResources(this.TAT, "TAT");
            this.TAT.Name = "TAT";
            this.TAT.UseVisualStyleBackColor = true;
            this.TAT.CheckedChanged += new System.EventHandler(this.TAT_CheckedChanged);
            // 
            // label161
            // 
            resources.ApplyResources(this.label161, "label161");
            this.label161.Name = "label161";
            // 
            // echange
            // 
            resources.ApplyResources(this.echange, "echange");
            this.echange.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.echange.Name = "echange";
            this.echange.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // button5
            // 
            resources.ApplyResources(this.button5, "button5");
            this.button5.Name = "button5";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click_2);
            // 
            // button6
            // 
            resources.ApplyResources(this.button6, "button6");
            this.button6.Name = "button6";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click_1);
            // 
            // SaveT
            // 
            resources.ApplyResources(this.SaveT, "SaveT");
            this.SaveT.Name = "SaveT";
            this.SaveT.UseVisualStyleBackColor = true;
            this.SaveT.Click += new System.EventHandler(this.SaveT_Click);
            // 
            // LoadT
            // 
            resources.ApplyResources(this.LoadT, "LoadT");
            this.LoadT.Name = "LoadT";
            this.LoadT.UseVisualStyleBackColor = true;
            this.LoadT.Click += new System.EventHandler(this.LoadT_Click);
            // 
            // CutT
            // 
            resources.ApplyResources(this.CutT, "CutT");
            this.CutT.Name = "CutT";
            this.CutT.UseVisualStyleBackColor = true;
            this.CutT.Click += new System.EventHandler(this.CutT_Click);
            // 
            // PasteT
            // 
            resources.ApplyResources(this.PasteT, "PasteT");
            this.PasteT.Name = "PasteT";
            this.PasteT.UseVisualStyleBackColor = true;
            this.PasteT.Click += new System.EventHandler(this.PasteT_Click);
            // 
            // CopyT
            // 
            resources.ApplyResources(this.CopyT, "CopyT");
            this.CopyT.Name = "CopyT";
            this.CopyT.UseVisualStyleBackColor = true;
            this.CopyT.Click += new System.EventHandler(this.CopyT_Click);
            // 
            // label73
            // 
            resources.ApplyResources(this.label73, "label73");
            this.label73.ForeColor = System.Drawing.Color.DarkBlue;
            this.label73.Name = "label73";
            // 
            // label70
            // 
            resources.ApplyResources(this.label70, "label70");
            this.label70.ForeColor = System.Drawing.Color.Blue;
            this.label70.Name = "label70";
            // 
            // NameFile1
            // 
            resources.ApplyResources(this.NameFile1, "NameFile1");
            this.NameFile1.Name = "NameFile1";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.ForeColor = System.Drawing.Color.Blue;
            this.label24.Name = "label24";
            // 
            // MAG1
            // 
            resources.ApplyResources(this.MAG1, "MAG1");
            this.MAG1.BackColor = System.Drawing.Color.DarkCyan;
            this.MAG1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.MAG1.Name = "MAG1";
            this.MAG1.ReadOnly = true;
            // 
            // TT1
            // 
            resources.ApplyResources(this.TT1, "TT1");
            this.TT1.BackColor = System.Drawing.Color.DarkCyan;
            this.TT1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.TT1.Name = "TT1";
            this.TT1.ReadOnly = true;
            // 
            // label186
            // 
            resources.ApplyResources(this.label186, "label186");
            this.label186.Name = "label186";
            // 
            // label167
            // 
            resources.ApplyResources(this.label167, "label167");
            this.label167.Name = "label167";
            // 
            // TST_MM
            // 
            resources.ApplyResources(this.TST_MM, "TST_MM");
            this.TST_MM.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.TST_MM.Name = "TST_MM";
            this.TST_MM.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.TST_MM.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // DECH1
            // 
            resources.ApplyResources(this.DECH1, "DECH1");
            this.DECH1.BackColor = System.Drawing.Color.DarkCyan;
            this.DECH1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.DECH1.Name = "DECH1";
            this.DECH1.ReadOnly = true;
            // 
            // label168
            // 
            resources.ApplyResources(this.label168, "label168");
            this.label168.Name = "label168";
            // 
            // ANGLE1
            // 
            resources.ApplyResources(this.ANGLE1, "ANGLE1");
            this.ANGLE1.BackColor = System.Drawing.Color.DarkCyan;
            this.ANGLE1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.ANGLE1.Name = "ANGLE1";
            this.ANGLE1.ReadOnly = true;
            // 
            // Find1
            // 
            resources.ApplyResources(this.Find1, "Find1");
            this.Find1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.Find1.Name = "Find1";
            this.Find1.UseVisualStyleBackColor = true;
            this.Find1.Click += new System.EventHandler(this.button9_Click);
            // 
            // Getsky1
            // 
            resources.ApplyResources(this.Getsky1, "Getsky1");
            this.Getsky1.BackColor = System.Drawing.SystemColors.Control;
            this.Getsky1.Name = "Getsky1";
            this.Getsky1.UseVisualStyleBackColor = false;
            this.Getsky1.Click += new System.EventHandler(this.button7_Click_1);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Blue;
            this.label6.Name = "label6";
            // 
            // Target_Id
            // 
            resources.ApplyResources(this.Target_Id, "Target_Id");
            this.Target_Id.BackColor = System.Drawing.Color.Coral;
            this.Target_Id.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.Target_Id.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Target_Id.Name = "Target_Id";
            this.Target_Id.ReadOnly = true;
            this.Target_Id.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Target_Id.ValueChanged += new System.EventHandler(this.numericUpDown3_ValueChanged);
            // 
            // TST_HH
            // 
            resources.ApplyResources(this.TST_HH, "TST_HH");
            this.TST_HH.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.TST_HH.Name = "TST_HH";
            this.TST_HH.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.TST_HH.ValueChanged += new System.EventHandler(this.numericUpDown2_ValueChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // RAH1
            // 
            resources.ApplyResources(this.RAH1, "RAH1");
            this.RAH1.BackColor = System.Drawing.Color.DarkCyan;
            this.RAH1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.RAH1.Name = "RAH1";
            this.RAH1.ReadOnly = true;
            // 
            // TST
            // 
            resources.ApplyResources(this.TST, "TST");
            this.TST.Name = "TST";
            this.TST.UseVisualStyleBackColor = true;
            this.TST.CheckedChanged += new System.EventHandler(this.TST_CheckedChanged);
            // 
            // label143
            // 
            resources.ApplyResources(this.label143, "label143");
            this.label143.Name = "label143";
            // 
            // TEH
            // 
            resources.ApplyResources(this.TEH, "TEH");
            this.TEH.BackColor = System.Drawing.Color.DarkCyan;
            this.TEH.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.TEH.Name = "TEH";
            this.TEH.ReadOnly = true;
            // 
            // TDH
            // 
            resources.ApplyResources(this.TDH, "TDH");
            this.TDH.BackColor = System.Drawing.Color.DarkCyan;
            this.TDH.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.TDH.Name = "TDH";
            this.TDH.ReadOnly = true;
            // 
            // EHH
            // 
            resources.ApplyResources(this.EHH, "EHH");
            this.EHH.BackColor = System.Drawing.Color.DarkCyan;
            this.EHH.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.EHH.Name = "EHH";
            this.EHH.ReadOnly = true;
            // 
            // SDH
            // 
            resources.ApplyResources(this.SDH, "SDH");
            this.SDH.BackColor = System.Drawing.Color.DarkCyan;
            this.SDH.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.SDH.Name = "SDH";
            this.SDH.ReadOnly = true;
            // 
            // panel23
            // 
            resources.ApplyResources(this.panel23, "panel23");
            this.panel23.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel23.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel23.Controls.Add(this.button47);
            this.panel23.Controls.Add(this.panel38);
            this.panel23.Controls.Add(this.panel37);
            this.panel23.Controls.Add(this.panel36);
            this.panel23.Controls.Add(this.panel35);
            this.panel23.Controls.Add(this.panel34);
            this.panel23.Controls.Add(this.panel33);
            this.panel23.Controls.Add(this.panel3);
            this.panel23.Controls.Add(this.panel29);
            this.panel23.Controls.Add(this.DisableTarget);
            this.panel23.Controls.Add(this.panel32);
            this.panel23.Controls.Add(this.panel11);
            this.panel23.Controls.Add(this.Split);
            this.panel23.Controls.Add(this.label164);
            this.panel23.Controls.Add(this.panel28);
            this.panel23.Name = "panel23";
            // 
            // button47
            // 
            resources.ApplyResources(this.button47, "button47");
            this.button47.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button47.Name = "button47";
            this.button47.UseVisualStyleBackColor = false;
            this.button47.Click += new System.EventHandler(this.button47_Click);
            // 
            // panel38
            // 
            resources.ApplyResources(this.panel38, "panel38");
            this.panel38.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel38.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel38.Controls.Add(this.label212);
            this.panel38.Name = "panel38";
            // 
            // label212
            // 
            resources.ApplyResources(this.label212, "label212");
            this.label212.ForeColor = System.Drawing.Color.White;
            this.label212.Name = "label212";
            // 
            // panel37
            // 
            resources.ApplyResources(this.panel37, "panel37");
            this.panel37.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel37.Controls.Add(this.label210);
            this.panel37.Name = "panel37";
            // 
            // label210
            // 
            resources.ApplyResources(this.label210, "label210");
            this.label210.ForeColor = System.Drawing.Color.White;
            this.label210.Name = "label210";
            // 
            // panel36
            // 
            resources.ApplyResources(this.panel36, "panel36");
            this.panel36.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel36.Controls.Add(this.label44);
            this.panel36.Name = "panel36";
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.ForeColor = System.Drawing.Color.White;
            this.label44.Name = "label44";
            // 
            // panel35
            // 
            resources.ApplyResources(this.panel35, "panel35");
            this.panel35.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel35.Controls.Add(this.label41);
            this.panel35.Name = "panel35";
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.ForeColor = System.Drawing.Color.White;
            this.label41.Name = "label41";
            // 
            // panel34
            // 
            resources.ApplyResources(this.panel34, "panel34");
            this.panel34.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel34.Controls.Add(this.label213);
            this.panel34.Name = "panel34";
            // 
            // label213
            // 
            resources.ApplyResources(this.label213, "label213");
            this.label213.ForeColor = System.Drawing.Color.White;
            this.label213.Name = "label213";
            // 
            // panel33
            // 
            resources.ApplyResources(this.panel33, "panel33");
            this.panel33.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.panel33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel33.Controls.Add(this.button50);
            this.panel33.Controls.Add(this.label93);
            this.panel33.Controls.Add(this.label95);
            this.panel33.Controls.Add(this.MinFWHM8);
            this.panel33.Controls.Add(this.MinFWHM7);
            this.panel33.Controls.Add(this.MinFWHM6);
            this.panel33.Controls.Add(this.MinFWHM10);
            this.panel33.Controls.Add(this.MinFWHM9);
            this.panel33.Controls.Add(this.MinFWHM5);
            this.panel33.Controls.Add(this.MinFWHM2);
            this.panel33.Controls.Add(this.MinFWHM3);
            this.panel33.Controls.Add(this.MinFWHM1);
            this.panel33.Controls.Add(this.MinFWHM4);
            this.panel33.Controls.Add(this.MaxRound5);
            this.panel33.Controls.Add(this.MaxFWHM8);
            this.panel33.Controls.Add(this.MaxBackG5);
            this.panel33.Controls.Add(this.MaxFWHM7);
            this.panel33.Controls.Add(this.MaxRound4);
            this.panel33.Controls.Add(this.MaxFWHM6);
            this.panel33.Controls.Add(this.MaxFWHM10);
            this.panel33.Controls.Add(this.MaxBackG1);
            this.panel33.Controls.Add(this.MaxFWHM9);
            this.panel33.Controls.Add(this.label200);
            this.panel33.Controls.Add(this.MaxFWHM5);
            this.panel33.Controls.Add(this.button17);
            this.panel33.Controls.Add(this.label199);
            this.panel33.Controls.Add(this.MaxFWHM2);
            this.panel33.Controls.Add(this.MaxFWHM3);
            this.panel33.Controls.Add(this.label204);
            this.panel33.Controls.Add(this.MaxFWHM1);
            this.panel33.Controls.Add(this.button16);
            this.panel33.Controls.Add(this.MaxFWHM4);
            this.panel33.Controls.Add(this.MaxRound1);
            this.panel33.Controls.Add(this.MaxRound8);
            this.panel33.Controls.Add(this.MaxRound7);
            this.panel33.Controls.Add(this.MaxBackG4);
            this.panel33.Controls.Add(this.MaxBackG10);
            this.panel33.Controls.Add(this.MaxRound6);
            this.panel33.Controls.Add(this.MaxBackG6);
            this.panel33.Controls.Add(this.MaxRound10);
            this.panel33.Controls.Add(this.MaxRound3);
            this.panel33.Controls.Add(this.MaxBackG9);
            this.panel33.Controls.Add(this.button19);
            this.panel33.Controls.Add(this.MaxRound9);
            this.panel33.Controls.Add(this.MaxRound2);
            this.panel33.Controls.Add(this.MaxBackG7);
            this.panel33.Controls.Add(this.MaxBackG2);
            this.panel33.Controls.Add(this.label202);
            this.panel33.Controls.Add(this.MaxBackG3);
            this.panel33.Controls.Add(this.MaxBackG8);
            this.panel33.Controls.Add(this.label201);
            this.panel33.Controls.Add(this.label205);
            this.panel33.Name = "panel33";
            // 
            // button50
            // 
            resources.ApplyResources(this.button50, "button50");
            this.button50.Name = "button50";
            this.button50.UseVisualStyleBackColor = true;
            this.button50.Click += new System.EventHandler(this.button50_Click);
            // 
            // label93
            // 
            resources.ApplyResources(this.label93, "label93");
            this.label93.Name = "label93";
            // 
            // label95
            // 
            resources.ApplyResources(this.label95, "label95");
            this.label95.Name = "label95";
            // 
            // MinFWHM8
            // 
            resources.ApplyResources(this.MinFWHM8, "MinFWHM8");
            this.MinFWHM8.BackColor = System.Drawing.Color.LightBlue;
            this.MinFWHM8.DecimalPlaces = 1;
            this.MinFWHM8.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MinFWHM8.Name = "MinFWHM8";
            // 
            // MinFWHM7
            // 
            resources.ApplyResources(this.MinFWHM7, "MinFWHM7");
            this.MinFWHM7.BackColor = System.Drawing.Color.LightBlue;
            this.MinFWHM7.DecimalPlaces = 1;
            this.MinFWHM7.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MinFWHM7.Name = "MinFWHM7";
            // 
            // MinFWHM6
            // 
            resources.ApplyResources(this.MinFWHM6, "MinFWHM6");
            this.MinFWHM6.BackColor = System.Drawing.Color.LightBlue;
            this.MinFWHM6.DecimalPlaces = 1;
            this.MinFWHM6.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MinFWHM6.Name = "MinFWHM6";
            // 
            // MinFWHM10
            // 
            resources.ApplyResources(this.MinFWHM10, "MinFWHM10");
            this.MinFWHM10.BackColor = System.Drawing.Color.LightBlue;
            this.MinFWHM10.DecimalPlaces = 1;
            this.MinFWHM10.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MinFWHM10.Name = "MinFWHM10";
            // 
            // MinFWHM9
            // 
            resources.ApplyResources(this.MinFWHM9, "MinFWHM9");
            this.MinFWHM9.BackColor = System.Drawing.Color.LightBlue;
            this.MinFWHM9.DecimalPlaces = 1;
            this.MinFWHM9.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MinFWHM9.Name = "MinFWHM9";
            // 
            // MinFWHM5
            // 
            resources.ApplyResources(this.MinFWHM5, "MinFWHM5");
            this.MinFWHM5.BackColor = System.Drawing.Color.LightBlue;
            this.MinFWHM5.DecimalPlaces = 1;
            this.MinFWHM5.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MinFWHM5.Name = "MinFWHM5";
            // 
            // MinFWHM2
            // 
            resources.ApplyResources(this.MinFWHM2, "MinFWHM2");
            this.MinFWHM2.BackColor = System.Drawing.Color.LightBlue;
            this.MinFWHM2.DecimalPlaces = 1;
            this.MinFWHM2.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MinFWHM2.Name = "MinFWHM2";
            // 
            // MinFWHM3
            // 
            resources.ApplyResources(this.MinFWHM3, "MinFWHM3");
            this.MinFWHM3.BackColor = System.Drawing.Color.LightBlue;
            this.MinFWHM3.DecimalPlaces = 1;
            this.MinFWHM3.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MinFWHM3.Name = "MinFWHM3";
            // 
            // MinFWHM1
            // 
            resources.ApplyResources(this.MinFWHM1, "MinFWHM1");
            this.MinFWHM1.BackColor = System.Drawing.Color.LightBlue;
            this.MinFWHM1.DecimalPlaces = 1;
            this.MinFWHM1.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MinFWHM1.Name = "MinFWHM1";
            // 
            // MinFWHM4
            // 
            resources.ApplyResources(this.MinFWHM4, "MinFWHM4");
            this.MinFWHM4.BackColor = System.Drawing.Color.LightBlue;
            this.MinFWHM4.DecimalPlaces = 1;
            this.MinFWHM4.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MinFWHM4.Name = "MinFWHM4";
            // 
            // MaxRound5
            // 
            resources.ApplyResources(this.MaxRound5, "MaxRound5");
            this.MaxRound5.Name = "MaxRound5";
            // 
            // MaxFWHM8
            // 
            resources.ApplyResources(this.MaxFWHM8, "MaxFWHM8");
        }
    }
}
