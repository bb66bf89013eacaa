/*
 * Applies localized resources to the settings controls, wires their handlers, nests them in
 * panels, then resumes layout.
 */
using ASCOM.Utilities;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.Resources;

namespace MaxPilote
{
    public partial class MaxPilote
    {
        /// <summary>
        /// It ends every batch initialization and layout suspension, so it must be the final
        /// initialization step.
        /// </summary>
        void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaxPilote));
            // 
            // BinExpo1
            // 
            resources.ApplyResources(this.BinExpo1, "BinExpo1");
            this.BinExpo1.FormattingEnabled = true;
            this.BinExpo1.Name = "BinExpo1";
            // 
            // button27
            // 
            resources.ApplyResources(this.button27, "button27");
            this.button27.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.button27.Name = "button27";
            this.button27.UseVisualStyleBackColor = false;
            this.button27.Click += new System.EventHandler(this.button27_Click);
            // 
            // LabelMG
            // 
            resources.ApplyResources(this.LabelMG, "LabelMG");
            this.LabelMG.Name = "LabelMG";
            // 
            // MaxiGain
            // 
            resources.ApplyResources(this.MaxiGain, "MaxiGain");
            this.MaxiGain.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.MaxiGain.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            327680});
            this.MaxiGain.Name = "MaxiGain";
            this.MaxiGain.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // burned_pic
            // 
            resources.ApplyResources(this.burned_pic, "burned_pic");
            this.burned_pic.Name = "burned_pic";
            this.burned_pic.Tag = "";
            this.burned_pic.UseVisualStyleBackColor = true;
            // 
            // label149
            // 
            resources.ApplyResources(this.label149, "label149");
            this.label149.Name = "label149";
            // 
            // Square_Picture
            // 
            resources.ApplyResources(this.Square_Picture, "Square_Picture");
            this.Square_Picture.Name = "Square_Picture";
            this.Square_Picture.Tag = "";
            this.Square_Picture.UseVisualStyleBackColor = true;
            this.Square_Picture.CheckedChanged += new System.EventHandler(this.Square_Picture_CheckedChanged);
            //
            // AutoAjust
            // 
            resources.ApplyResources(this.AutoAjust, "AutoAjust");
            this.AutoAjust.Name = "AutoAjust";
            this.AutoAjust.Tag = "";
            this.AutoAjust.UseVisualStyleBackColor = true;
            // 
            // MaxiExpo
            // 
            resources.ApplyResources(this.MaxiExpo, "MaxiExpo");
            this.MaxiExpo.DecimalPlaces = 3;
            this.MaxiExpo.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.MaxiExpo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            327680});
            this.MaxiExpo.Name = "MaxiExpo";
            this.MaxiExpo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // HotPixel
            // 
            resources.ApplyResources(this.HotPixel, "HotPixel");
            this.HotPixel.Name = "HotPixel";
            this.HotPixel.Tag = "";
            this.HotPixel.UseVisualStyleBackColor = true;
            // 
            // Auto_Start
            // 
            resources.ApplyResources(this.Auto_Start, "Auto_Start");
            this.Auto_Start.Name = "Auto_Start";
            this.Auto_Start.Tag = "";
            this.Auto_Start.UseVisualStyleBackColor = true;
            // 
            // InfoPerso
            // 
            resources.ApplyResources(this.InfoPerso, "InfoPerso");
            this.InfoPerso.Name = "InfoPerso";
            // 
            // label148
            // 
            resources.ApplyResources(this.label148, "label148");
            this.label148.Name = "label148";
            // 
            // ADate
            // 
            resources.ApplyResources(this.ADate, "ADate");
            this.ADate.Name = "ADate";
            this.ADate.Tag = "";
            this.ADate.UseVisualStyleBackColor = true;
            // 
            // Boussole
            // 
            resources.ApplyResources(this.Boussole, "Boussole");
            this.Boussole.Name = "Boussole";
            this.Boussole.Tag = "";
            this.Boussole.UseVisualStyleBackColor = true;
            // 
            // Mire
            // 
            resources.ApplyResources(this.Mire, "Mire");
            this.Mire.Name = "Mire";
            this.Mire.Tag = "";
            this.Mire.UseVisualStyleBackColor = true;
            // 
            // label142
            // 
            resources.ApplyResources(this.label142, "label142");
            this.label142.Name = "label142";
            // 
            // label144
            // 
            resources.ApplyResources(this.label144, "label144");
            this.label144.Name = "label144";
            // 
            // button59
            // 
            resources.ApplyResources(this.button59, "button59");
            this.button59.Name = "button59";
            this.button59.UseVisualStyleBackColor = true;
            this.button59.Click += new System.EventHandler(this.button59_Click);
            // 
            // label145
            // 
            resources.ApplyResources(this.label145, "label145");
            this.label145.Name = "label145";
            // 
            // PicF
            // 
            resources.ApplyResources(this.PicF, "PicF");
            this.PicF.FormattingEnabled = true;
            this.PicF.Name = "PicF";
            // 
            // DefaultNameAS
            // 
            resources.ApplyResources(this.DefaultNameAS, "DefaultNameAS");
            this.DefaultNameAS.Checked = true;
            this.DefaultNameAS.Name = "DefaultNameAS";
            this.DefaultNameAS.TabStop = true;
            this.DefaultNameAS.UseVisualStyleBackColor = true;
            // 
            // SaveDirectory_AS
            // 
            resources.ApplyResources(this.SaveDirectory_AS, "SaveDirectory_AS");
            this.SaveDirectory_AS.Name = "SaveDirectory_AS";
            // 
            // Archive
            // 
            resources.ApplyResources(this.Archive, "Archive");
            this.Archive.Name = "Archive";
            this.Archive.Tag = "";
            this.Archive.UseVisualStyleBackColor = true;
            // 
            // persoAS
            // 
            resources.ApplyResources(this.persoAS, "persoAS");
            this.persoAS.Name = "persoAS";
            this.persoAS.UseVisualStyleBackColor = true;
            this.persoAS.CheckedChanged += new System.EventHandler(this.persoAS_CheckedChanged);
            // 
            // DetailNameAS
            // 
            resources.ApplyResources(this.DetailNameAS, "DetailNameAS");
            this.DetailNameAS.Name = "DetailNameAS";
            // 
            // TimerArchive
            // 
            resources.ApplyResources(this.TimerArchive, "TimerArchive");
            this.TimerArchive.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.TimerArchive.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.TimerArchive.Name = "TimerArchive";
            this.TimerArchive.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label146
            // 
            resources.ApplyResources(this.label146, "label146");
            this.label146.Name = "label146";
            // 
            // label141
            // 
            resources.ApplyResources(this.label141, "label141");
            this.label141.ForeColor = System.Drawing.Color.DarkBlue;
            this.label141.Name = "label141";
            // 
            // panel20
            // 
            resources.ApplyResources(this.panel20, "panel20");
            this.panel20.BackColor = System.Drawing.Color.LemonChiffon;
            this.panel20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel20.Controls.Add(this.button3);
            this.panel20.Controls.Add(this.label88);
            this.panel20.Controls.Add(this.ExcludeMeridienM);
            this.panel20.Controls.Add(this.AZMMB2);
            this.panel20.Controls.Add(this.EDMin);
            this.panel20.Controls.Add(this.label91);
            this.panel20.Controls.Add(this.AZMMB);
            this.panel20.Controls.Add(this.label92);
            this.panel20.Controls.Add(this.EDMax);
            this.panel20.Name = "panel20";
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.BackColor = System.Drawing.Color.Cyan;
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click_3);
            // 
            // panel19
            // 
            resources.ApplyResources(this.panel19, "panel19");
            this.panel19.BackColor = System.Drawing.Color.LemonChiffon;
            this.panel19.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel19.Controls.Add(this.label181);
            this.panel19.Controls.Add(this.ParkBegin);
            this.panel19.Controls.Add(this.WithSyncPark);
            this.panel19.Controls.Add(this.HomeMount);
            this.panel19.Controls.Add(this.ParkT);
            this.panel19.Name = "panel19";
            // 
            // panel15
            // 
            resources.ApplyResources(this.panel15, "panel15");
            this.panel15.BackColor = System.Drawing.Color.LemonChiffon;
            this.panel15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel15.Controls.Add(this.label83);
            this.panel15.Controls.Add(this.label114);
            this.panel15.Controls.Add(this.button9);
            this.panel15.Controls.Add(this.button20);
            this.panel15.Controls.Add(this.label85);
            this.panel15.Controls.Add(this.VBS_StopFlat);
            this.panel15.Controls.Add(this.label113);
            this.panel15.Controls.Add(this.VBS_Start_Sess);
            this.panel15.Controls.Add(this.button21);
            this.panel15.Controls.Add(this.VBS_ALLStop_Sess);
            this.panel15.Controls.Add(this.VBS_StartFlat);
            this.panel15.Controls.Add(this.label192);
            this.panel15.Controls.Add(this.VBS_Stop_Sess);
            this.panel15.Controls.Add(this.lab);
            this.panel15.Controls.Add(this.button10);
            this.panel15.Controls.Add(this.button45);
            this.panel15.Name = "panel15";
            // 
            // label83
            // 
            resources.ApplyResources(this.label83, "label83");
            this.label83.ForeColor = System.Drawing.Color.DarkBlue;
            this.label83.Name = "label83";
            // 
            // panel16
            // 
            resources.ApplyResources(this.panel16, "panel16");
            this.panel16.BackColor = System.Drawing.Color.Wheat;
            this.panel16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel16.Controls.Add(this.button51);
            this.panel16.Controls.Add(this.ComSQM);
            this.panel16.Controls.Add(this.button26);
            this.panel16.Controls.Add(this.groupBox4);
            this.panel16.Controls.Add(this.label147);
            this.panel16.Controls.Add(this.panel31);
            this.panel16.Controls.Add(this.groupBox1);
            this.panel16.Controls.Add(this.SQMLU);
            this.panel16.Controls.Add(this.panel30);
            this.panel16.Controls.Add(this.File_Cloud);
            this.panel16.Controls.Add(this.label131);
            this.panel16.Controls.Add(this.label159);
            this.panel16.Controls.Add(this.ChooseFileCloud);
            this.panel16.Controls.Add(this.ComDrew);
            this.panel16.Controls.Add(this.label94);
            this.panel16.Controls.Add(this.DerwE);
            this.panel16.Controls.Add(this.PORTSQM);
            this.panel16.Controls.Add(this.label86);
            this.panel16.Controls.Add(this.IPSQM);
            this.panel16.Controls.Add(this.label72);
            this.panel16.Controls.Add(this.SQMLE);
            this.panel16.Controls.Add(this.label5);
            this.panel16.Controls.Add(this.AutoCloud);
            this.panel16.Controls.Add(this.label48);
            this.panel16.Controls.Add(this.VWSL);
            this.panel16.Controls.Add(this.label111);
            this.panel16.Controls.Add(this.VRL);
            this.panel16.Controls.Add(this.label120);
            this.panel16.Controls.Add(this.label102);
            this.panel16.Controls.Add(this.label122);
            this.panel16.Controls.Add(this.WD_File);
            this.panel16.Controls.Add(this.label105);
            this.panel16.Controls.Add(this.WSD_NU);
            this.panel16.Controls.Add(this.button18);
            this.panel16.Controls.Add(this.WeatherData);
            this.panel16.Controls.Add(this.WSD_WD);
            this.panel16.Controls.Add(this.WSD_MP);
            this.panel16.Name = "panel16";
            // 
            // button51
            // 
            resources.ApplyResources(this.button51, "button51");
            this.button51.BackColor = System.Drawing.Color.Cyan;
            this.button51.Name = "button51";
            this.button51.UseVisualStyleBackColor = false;
            this.button51.Click += new System.EventHandler(this.button51_Click);
            // 
            // ComSQM
            // 
            resources.ApplyResources(this.ComSQM, "ComSQM");
            this.ComSQM.Maximum = new decimal(new int[] {
            65500,
            0,
            0,
            0});
            this.ComSQM.Name = "ComSQM";
            // 
            // button26
            // 
            resources.ApplyResources(this.button26, "button26");
            this.button26.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.button26.Name = "button26";
            this.button26.UseVisualStyleBackColor = false;
            this.button26.Click += new System.EventHandler(this.button26_Click_1);
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.BackColor = System.Drawing.Color.AntiqueWhite;
            this.groupBox4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.groupBox4.Controls.Add(this.RL_Suspend);
            this.groupBox4.Controls.Add(this.RL_None);
            this.groupBox4.Controls.Add(this.RL_Stop);
            this.groupBox4.Name = "groupBox4";
            // 
            // label147
            // 
            resources.ApplyResources(this.label147, "label147");
            this.label147.Name = "label147";
            // 
            // panel31
            // 
            resources.ApplyResources(this.panel31, "panel31");
            this.panel31.BackColor = System.Drawing.Color.AntiqueWhite;
            this.panel31.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel31.Controls.Add(this.CloudNone);
            this.panel31.Controls.Add(this.CloudSuspend);
            this.panel31.Controls.Add(this.CloudStop);
            this.panel31.Name = "panel31";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.Color.AntiqueWhite;
            this.groupBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.groupBox1.Controls.Add(this.WSL_Suspend);
            this.groupBox1.Controls.Add(this.WSL_None);
            this.groupBox1.Controls.Add(this.WSL_Stop);
            this.groupBox1.Name = "groupBox1";
            // 
            // SQMLU
            // 
            resources.ApplyResources(this.SQMLU, "SQMLU");
            this.SQMLU.Name = "SQMLU";
            this.SQMLU.UseVisualStyleBackColor = true;
            // 
            // panel30
            // 
            resources.ApplyResources(this.panel30, "panel30");
            this.panel30.BackColor = System.Drawing.Color.AntiqueWhite;
            this.panel30.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel30.Controls.Add(this.button54);
            this.panel30.Controls.Add(this.CloudAscom);
            this.panel30.Controls.Add(this.OtherCloud);
            this.panel30.Controls.Add(this.Clarity);
            this.panel30.Controls.Add(this.AAG);
            this.panel30.Name = "panel30";
            // 
            // button54
            // 
            resources.ApplyResources(this.button54, "button54");
            this.button54.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.button54.Name = "button54";
            this.button54.UseVisualStyleBackColor = false;
            this.button54.Click += new System.EventHandler(this.button54_Click);
            // 
            // CloudAscom
            // 
            resources.ApplyResources(this.CloudAscom, "CloudAscom");
            this.CloudAscom.Name = "CloudAscom";
            this.CloudAscom.UseVisualStyleBackColor = true;
            // 
            // OtherCloud
            // 
            resources.ApplyResources(this.OtherCloud, "OtherCloud");
            this.OtherCloud.Name = "OtherCloud";
            this.OtherCloud.UseVisualStyleBackColor = true;
            this.OtherCloud.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // Clarity
            // 
            resources.ApplyResources(this.Clarity, "Clarity");
            this.Clarity.Name = "Clarity";
            this.Clarity.UseVisualStyleBackColor = true;
            // 
            // AAG
            // 
            resources.ApplyResources(this.AAG, "AAG");
            this.AAG.Checked = true;
            this.AAG.Name = "AAG";
            this.AAG.TabStop = true;
            this.AAG.UseVisualStyleBackColor = true;
            // 
            // File_Cloud
            // 
            resources.ApplyResources(this.File_Cloud, "File_Cloud");
            this.File_Cloud.Name = "File_Cloud";
            // 
            // label131
            // 
            resources.ApplyResources(this.label131, "label131");
            this.label131.ForeColor = System.Drawing.Color.DarkBlue;
            this.label131.Name = "label131";
            // 
            // label159
            // 
            resources.ApplyResources(this.label159, "label159");
            this.label159.Name = "label159";
            // 
            // ChooseFileCloud
            // 
            resources.ApplyResources(this.ChooseFileCloud, "ChooseFileCloud");
            this.ChooseFileCloud.Name = "ChooseFileCloud";
            this.ChooseFileCloud.UseVisualStyleBackColor = true;
            this.ChooseFileCloud.Click += new System.EventHandler(this.ChooseFileCloud_Click);
            // 
            // ComDrew
            // 
            resources.ApplyResources(this.ComDrew, "ComDrew");
            this.ComDrew.Maximum = new decimal(new int[] {
            65500,
            0,
            0,
            0});
            this.ComDrew.Name = "ComDrew";
            // 
            // label94
            // 
            resources.ApplyResources(this.label94, "label94");
            this.label94.Name = "label94";
            // 
            // DerwE
            // 
            resources.ApplyResources(this.DerwE, "DerwE");
            this.DerwE.Name = "DerwE";
            this.DerwE.UseVisualStyleBackColor = true;
            // 
            // PORTSQM
            // 
            resources.ApplyResources(this.PORTSQM, "PORTSQM");
            this.PORTSQM.Name = "PORTSQM";
            // 
            // label86
            // 
            resources.ApplyResources(this.label86, "label86");
            this.label86.Name = "label86";
            // 
            // IPSQM
            // 
            resources.ApplyResources(this.IPSQM, "IPSQM");
            this.IPSQM.Name = "IPSQM";
            // 
            // label72
            // 
            resources.ApplyResources(this.label72, "label72");
            this.label72.Name = "label72";
            // 
            // SQMLE
            // 
            resources.ApplyResources(this.SQMLE, "SQMLE");
            this.SQMLE.Name = "SQMLE";
            this.SQMLE.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.DarkBlue;
            this.label5.Name = "label5";
            // 
            // AutoCloud
            // 
            resources.ApplyResources(this.AutoCloud, "AutoCloud");
            this.AutoCloud.Name = "AutoCloud";
            this.AutoCloud.UseVisualStyleBackColor = true;
            // 
            // panel14
            // 
            resources.ApplyResources(this.panel14, "panel14");
            this.panel14.BackColor = System.Drawing.Color.Wheat;
            this.panel14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel14.Controls.Add(this.label115);
            this.panel14.Controls.Add(this.label82);
            this.panel14.Controls.Add(this.label84);
            this.panel14.Controls.Add(this.label80);
            this.panel14.Controls.Add(this.GotoFlat);
            this.panel14.Controls.Add(this.Getsky5);
            this.panel14.Controls.Add(this.RAH5);
            this.panel14.Controls.Add(this.label22);
            this.panel14.Controls.Add(this.DECH5);
            this.panel14.Controls.Add(this.Goto5);
            this.panel14.Controls.Add(this.label32);
            this.panel14.Controls.Add(this.label118);
            this.panel14.Controls.Add(this.label117);
            this.panel14.Controls.Add(this.SkymapPark);
            this.panel14.Controls.Add(this.RAH6);
            this.panel14.Controls.Add(this.DECH6);
            this.panel14.Controls.Add(this.ParkScope);
            this.panel14.Controls.Add(this.ParkTarget);
            this.panel14.Name = "panel14";
            // 
            // label115
            // 
            resources.ApplyResources(this.label115, "label115");
            this.label115.ForeColor = System.Drawing.Color.DarkBlue;
            this.label115.Name = "label115";
            // 
            // label82
            // 
            resources.ApplyResources(this.label82, "label82");
            this.label82.Name = "label82";
            // 
            // label84
            // 
            resources.ApplyResources(this.label84, "label84");
            this.label84.ForeColor = System.Drawing.Color.DarkBlue;
            this.label84.Name = "label84";
            // 
            // label80
            // 
            resources.ApplyResources(this.label80, "label80");
            this.label80.Name = "label80";
            // 
            // MaxPilote
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel5);
            this.KeyPreview = true;
            this.Name = "MaxPilote";
            this.splitTraget.Panel1.ResumeLayout(false);
            this.splitTraget.Panel1.PerformLayout();
            this.splitTraget.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitTraget)).EndInit();
            this.splitTraget.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CCDSHH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SSHH4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DomeSH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HHStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SSHH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DomeSM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MMStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CCDSMM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SSMM4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SSMM)).EndInit();
            this.MaxCCD_Option.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel39.ResumeLayout(false);
            this.panel39.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CCDT_Wait)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Focus_Goto_Wait)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Astrometry_Wait)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Focus_Wait)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TAT_MM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TAT_HH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.echange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TST_MM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Target_Id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TST_HH)).EndInit();
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            this.panel38.ResumeLayout(false);
            this.panel38.PerformLayout();
            this.panel37.ResumeLayout(false);
            this.panel37.PerformLayout();
            this.panel36.ResumeLayout(false);
            this.panel36.PerformLayout();
            this.panel35.ResumeLayout(false);
            this.panel35.PerformLayout();
            this.panel34.ResumeLayout(false);
            this.panel34.PerformLayout();
            this.panel33.ResumeLayout(false);
            this.panel33.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MinFWHM8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinFWHM7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinFWHM6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinFWHM10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinFWHM9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinFWHM5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinFWHM2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinFWHM3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinFWHM1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinFWHM4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxRound5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxFWHM8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxBackG5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxFWHM7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxRound4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxFWHM6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxFWHM10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxBackG1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxFWHM9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxFWHM5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxFWHM2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxFWHM3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxFWHM1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxFWHM4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxRound1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxRound8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxRound7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxBackG4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxBackG10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxRound6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxBackG6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxRound10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxRound3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxBackG9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxRound9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxRound2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxBackG7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxBackG2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxBackG3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxBackG8)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TakeDarkExpo)).EndInit();
            this.panel29.ResumeLayout(false);
            this.panel29.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MiniHFD1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MiniHFD5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MiniHFD9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MiniHFD4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MiniHFD10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MiniHFD3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MiniHFD6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MiniHFD7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MiniHFD8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MiniHFD2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxiHFD1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MiniSQM2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxiHFD5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxiHFD9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxiHFD4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MiniSQM10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxiHFD10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxiHFD3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MiniSQM6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxiHFD6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MiniSQM4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxiHFD7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MiniSQM3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxiHFD8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxiHFD2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MiniSQM9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MiniSQM7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MiniSQM8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MiniSQM5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MiniSQM1)).EndInit();
            this.panel32.ResumeLayout(false);
            this.panel32.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MapT4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MagF2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MapE7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MapT10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MapE6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MapT5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MapT8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MagF6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MapT7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MagF5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MagF1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MapT2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MapT3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MapE4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MapT9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MapE10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MapT1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MagF9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MapE1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MapE2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MagF10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MapE3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MapE5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MapT6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MapE9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MagF4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MagF7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MapE8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MagF3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MagF8)).EndInit();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT8)).EndInit();
            this.panel28.ResumeLayout(false);
            this.panel28.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GuideT5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GuideT1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GuideT8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GuideT7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GuideT6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GuideT10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GuideT9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GuideT4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GuideT2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GuideT3)).EndInit();
            this.tabPage6.ResumeLayout(false);
            this.panel25.ResumeLayout(false);
            this.panel25.PerformLayout();
            this.panel24.ResumeLayout(false);
            this.panel24.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT7_5Max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT6_5Max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ADUFlat7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ADUFlat6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT7_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT6_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr6_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr7_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT5_5Max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT4_5Max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT3_5Max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT2_5Max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT1_5Max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ADUFlat5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr3_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ADUFlat4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ADUFlat3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr2_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ADUFlat2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr1_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr4_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT1_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr5_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ADUFlat1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT5_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT4_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr1_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT3_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr2_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT2_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr3_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT2_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT1_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT3_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr4_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr5_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT4_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT7_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT5_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr6_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpT6_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr7_4)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DelayHDD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EDMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AZMMB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EDMin)).EndInit();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VLimitCCD1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VLimitCCD2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CCDMM2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CCDMM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CCDTA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CCDTA2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CCDTF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CCDTF2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CCDTI2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CCDTI)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HomeMountTimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DomeOpenTimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DomeCloseTimer)).EndInit();
            this.Temp_Refoc.ResumeLayout(false);
            this.Temp_Refoc.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExcludMerid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Steps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DECShift)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RAShift)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HFDMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinAlt)).EndInit();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Border)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Calibe_Time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nbr_Fad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PixErrorMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DegFlip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PixErrorMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PixelD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Delay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OADU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinADU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxGT)).EndInit();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Stability)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VRL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VWSL)).EndInit();
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MaxiSync)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MiniGoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pixel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpTP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Focal)).EndInit();
            this.panel5.ResumeLayout(false);
            this.TMaxPilote.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panel26.ResumeLayout(false);
            this.panel26.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.panel27.ResumeLayout(false);
            this.panel27.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.XOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DurationExpo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxiGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxiExpo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimerArchive)).EndInit();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ComSQM)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel31.ResumeLayout(false);
            this.panel31.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel30.ResumeLayout(false);
            this.panel30.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ComDrew)).EndInit();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.ResumeLayout(false);
        }


         
    }      
}
