/*
 * Builds part of the form's controls from localized resources, sets numeric ranges and defaults,
 * nests controls into panels and tab pages, and wires their event handlers.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Runtime.Remoting.Channels;
using ASCOM;
using ASCOM.Astrometry;
using ASCOM.DriverAccess;
using ASCOM.Utilities;
using GNS;
using System.Security.Cryptography;
using System.Linq.Expressions;
using System.Security.Permissions;
using MaxPiloteDll;
namespace MaxPilote
{
    public partial class MaxPilote
    {
        /// <summary>
        /// Each decimal array keeps its scale and sign in the last int, so {1,0,0,65536} is 0.1 and
        /// {100,0,0,-2147483648} is -100.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaxPilote));
            // 
            // label133
            // 
            resources.ApplyResources(this.label133, "label133");
            this.label133.ForeColor = System.Drawing.Color.Green;
            this.label133.Name = "label133";
            // 
            // AM_FOCUS
            // 
            resources.ApplyResources(this.AM_FOCUS, "AM_FOCUS");
            this.AM_FOCUS.Name = "AM_FOCUS";
            this.AM_FOCUS.UseVisualStyleBackColor = true;
            // 
            // label124
            // 
            resources.ApplyResources(this.label124, "label124");
            this.label124.ForeColor = System.Drawing.Color.Black;
            this.label124.Name = "label124";
            // 
            // Temp_EndF
            // 
            resources.ApplyResources(this.Temp_EndF, "Temp_EndF");
            this.Temp_EndF.Name = "Temp_EndF";
            this.Temp_EndF.UseVisualStyleBackColor = true;
            // 
            // label119
            // 
            resources.ApplyResources(this.label119, "label119");
            this.label119.ForeColor = System.Drawing.Color.Green;
            this.label119.Name = "label119";
            // 
            // label129
            // 
            resources.ApplyResources(this.label129, "label129");
            this.label129.ForeColor = System.Drawing.Color.Crimson;
            this.label129.Name = "label129";
            // 
            // Steps
            // 
            resources.ApplyResources(this.Steps, "Steps");
            this.Steps.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.Steps.Name = "Steps";
            this.Steps.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // Temp_Change
            // 
            resources.ApplyResources(this.Temp_Change, "Temp_Change");
            this.Temp_Change.Checked = true;
            this.Temp_Change.Name = "Temp_Change";
            this.Temp_Change.TabStop = true;
            this.Temp_Change.UseVisualStyleBackColor = true;
            // 
            // label128
            // 
            resources.ApplyResources(this.label128, "label128");
            this.label128.ForeColor = System.Drawing.Color.Crimson;
            this.label128.Name = "label128";
            // 
            // Temp_Live
            // 
            resources.ApplyResources(this.Temp_Live, "Temp_Live");
            this.Temp_Live.Name = "Temp_Live";
            this.Temp_Live.UseVisualStyleBackColor = true;
            // 
            // button24
            // 
            resources.ApplyResources(this.button24, "button24");
            this.button24.BackColor = System.Drawing.Color.LightCyan;
            this.button24.Name = "button24";
            this.button24.UseVisualStyleBackColor = false;
            this.button24.Click += new System.EventHandler(this.button24_Click_1);
            // 
            // MAPTemp
            // 
            resources.ApplyResources(this.MAPTemp, "MAPTemp");
            this.MAPTemp.Name = "MAPTemp";
            this.MAPTemp.UseVisualStyleBackColor = true;
            // 
            // label127
            // 
            resources.ApplyResources(this.label127, "label127");
            this.label127.ForeColor = System.Drawing.Color.Crimson;
            this.label127.Name = "label127";
            // 
            // label101
            // 
            resources.ApplyResources(this.label101, "label101");
            this.label101.ForeColor = System.Drawing.Color.Green;
            this.label101.Name = "label101";
            // 
            // MaxTemp
            // 
            resources.ApplyResources(this.MaxTemp, "MaxTemp");
            this.MaxTemp.DecimalPlaces = 1;
            this.MaxTemp.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.MaxTemp.Name = "MaxTemp";
            this.MaxTemp.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // DECShift
            // 
            resources.ApplyResources(this.DECShift, "DECShift");
            this.DECShift.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.DECShift.Name = "DECShift";
            // 
            // RAShift
            // 
            resources.ApplyResources(this.RAShift, "RAShift");
            this.RAShift.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.RAShift.Name = "RAShift";
            // 
            // button22
            // 
            resources.ApplyResources(this.button22, "button22");
            this.button22.BackColor = System.Drawing.Color.LightCyan;
            this.button22.Name = "button22";
            this.button22.UseVisualStyleBackColor = false;
            this.button22.Click += new System.EventHandler(this.button22_Click);
            // 
            // RefocusFM
            // 
            resources.ApplyResources(this.RefocusFM, "RefocusFM");
            this.RefocusFM.Name = "RefocusFM";
            this.RefocusFM.UseVisualStyleBackColor = true;
            // 
            // HFDMax
            // 
            resources.ApplyResources(this.HFDMax, "HFDMax");
            this.HFDMax.DecimalPlaces = 1;
            this.HFDMax.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.HFDMax.Name = "HFDMax";
            this.HFDMax.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label184
            // 
            resources.ApplyResources(this.label184, "label184");
            this.label184.ForeColor = System.Drawing.Color.DarkBlue;
            this.label184.Name = "label184";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // FilterG
            // 
            this.FilterG.FormattingEnabled = true;
            resources.ApplyResources(this.FilterG, "FilterG");
            this.FilterG.Name = "FilterG";
            // 
            // MinAlt
            // 
            resources.ApplyResources(this.MinAlt, "MinAlt");
            this.MinAlt.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.MinAlt.Name = "MinAlt";
            // 
            // SelectStarForMap
            // 
            resources.ApplyResources(this.SelectStarForMap, "SelectStarForMap");
            this.SelectStarForMap.Name = "SelectStarForMap";
            this.SelectStarForMap.UseVisualStyleBackColor = true;
            // 
            // panel8
            // 
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel8.Controls.Add(this.Not_Select_Star);
            this.panel8.Controls.Add(this.WithoutComp);
            this.panel8.Controls.Add(this.Calib_Each_Target);
            this.panel8.Controls.Add(this.CheckMF);
            this.panel8.Controls.Add(this.Border);
            this.panel8.Controls.Add(this.button33);
            this.panel8.Controls.Add(this.CenterAO);
            this.panel8.Controls.Add(this.label188);
            this.panel8.Controls.Add(this.label187);
            this.panel8.Controls.Add(this.Calibe_Time);
            this.panel8.Controls.Add(this.Nbr_Fad);
            this.panel8.Controls.Add(this.TestErrorGuidingMaxi);
            this.panel8.Controls.Add(this.PixErrorMax);
            this.panel8.Controls.Add(this.label157);
            this.panel8.Controls.Add(this.ReversePierSide);
            this.panel8.Controls.Add(this.Calib_Overall);
            this.panel8.Controls.Add(this.Star_Fad);
            this.panel8.Controls.Add(this.MaxiAgress);
            this.panel8.Controls.Add(this.label209);
            this.panel8.Controls.Add(this.DegFlip);
            this.panel8.Controls.Add(this.Backgroud);
            this.panel8.Controls.Add(this.TestErrorGuidingMini);
            this.panel8.Controls.Add(this.PixErrorMin);
            this.panel8.Controls.Add(this.PixelChaud);
            this.panel8.Controls.Add(this.label182);
            this.panel8.Controls.Add(this.AO);
            this.panel8.Controls.Add(this.label190);
            this.panel8.Controls.Add(this.label189);
            this.panel8.Controls.Add(this.BING);
            this.panel8.Controls.Add(this.label96);
            this.panel8.Controls.Add(this.PixelD);
            this.panel8.Controls.Add(this.Delay);
            this.panel8.Controls.Add(this.label103);
            this.panel8.Controls.Add(this.label165);
            this.panel8.Controls.Add(this.OADU);
            this.panel8.Controls.Add(this.label23);
            this.panel8.Controls.Add(this.label163);
            this.panel8.Controls.Add(this.label162);
            this.panel8.Controls.Add(this.MinADU);
            this.panel8.Controls.Add(this.MaxGT);
            this.panel8.Controls.Add(this.Flip);
            this.panel8.Name = "panel8";
            // 
            // Not_Select_Star
            // 
            resources.ApplyResources(this.Not_Select_Star, "Not_Select_Star");
            this.Not_Select_Star.Name = "Not_Select_Star";
            this.Not_Select_Star.UseVisualStyleBackColor = true;
            // 
            // WithoutComp
            // 
            resources.ApplyResources(this.WithoutComp, "WithoutComp");
            this.WithoutComp.Name = "WithoutComp";
            this.WithoutComp.UseVisualStyleBackColor = true;
            // 
            // Calib_Each_Target
            // 
            resources.ApplyResources(this.Calib_Each_Target, "Calib_Each_Target");
            this.Calib_Each_Target.Name = "Calib_Each_Target";
            this.Calib_Each_Target.UseVisualStyleBackColor = true;
            // 
            // CheckMF
            // 
            resources.ApplyResources(this.CheckMF, "CheckMF");
            this.CheckMF.Name = "CheckMF";
            this.CheckMF.UseVisualStyleBackColor = true;
            // 
            // Border
            // 
            resources.ApplyResources(this.Border, "Border");
            this.Border.Maximum = new decimal(new int[] {
            65500,
            0,
            0,
            0});
            this.Border.Minimum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.Border.Name = "Border";
            this.Border.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // button33
            // 
            resources.ApplyResources(this.button33, "button33");
            this.button33.BackColor = System.Drawing.Color.Cyan;
            this.button33.Name = "button33";
            this.button33.UseVisualStyleBackColor = false;
            this.button33.Click += new System.EventHandler(this.button33_Click);
            // 
            // CenterAO
            // 
            resources.ApplyResources(this.CenterAO, "CenterAO");
            this.CenterAO.Name = "CenterAO";
            this.CenterAO.UseVisualStyleBackColor = true;
            // 
            // label188
            // 
            resources.ApplyResources(this.label188, "label188");
            this.label188.ForeColor = System.Drawing.Color.Red;
            this.label188.Name = "label188";
            // 
            // label187
            // 
            resources.ApplyResources(this.label187, "label187");
            this.label187.Name = "label187";
            // 
            // Calibe_Time
            // 
            resources.ApplyResources(this.Calibe_Time, "Calibe_Time");
            this.Calibe_Time.DecimalPlaces = 1;
            this.Calibe_Time.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.Calibe_Time.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.Calibe_Time.Name = "Calibe_Time";
            this.Calibe_Time.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // Nbr_Fad
            // 
            resources.ApplyResources(this.Nbr_Fad, "Nbr_Fad");
            this.Nbr_Fad.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Nbr_Fad.Name = "Nbr_Fad";
            this.Nbr_Fad.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // TestErrorGuidingMaxi
            // 
            resources.ApplyResources(this.TestErrorGuidingMaxi, "TestErrorGuidingMaxi");
            this.TestErrorGuidingMaxi.Name = "TestErrorGuidingMaxi";
            this.TestErrorGuidingMaxi.UseVisualStyleBackColor = true;
            // 
            // PixErrorMax
            // 
            resources.ApplyResources(this.PixErrorMax, "PixErrorMax");
            this.PixErrorMax.DecimalPlaces = 1;
            this.PixErrorMax.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.PixErrorMax.Name = "PixErrorMax";
            this.PixErrorMax.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label157
            // 
            resources.ApplyResources(this.label157, "label157");
            this.label157.ForeColor = System.Drawing.Color.Green;
            this.label157.Name = "label157";
            // 
            // ReversePierSide
            // 
            resources.ApplyResources(this.ReversePierSide, "ReversePierSide");
            this.ReversePierSide.Name = "ReversePierSide";
            this.ReversePierSide.UseVisualStyleBackColor = true;
            // 
            // Calib_Overall
            // 
            resources.ApplyResources(this.Calib_Overall, "Calib_Overall");
            this.Calib_Overall.Name = "Calib_Overall";
            this.Calib_Overall.UseVisualStyleBackColor = true;
            // 
            // Star_Fad
            // 
            resources.ApplyResources(this.Star_Fad, "Star_Fad");
            this.Star_Fad.Name = "Star_Fad";
            this.Star_Fad.UseVisualStyleBackColor = true;
            // 
            // MaxiAgress
            // 
            resources.ApplyResources(this.MaxiAgress, "MaxiAgress");
            this.MaxiAgress.Name = "MaxiAgress";
            this.MaxiAgress.UseVisualStyleBackColor = true;
            // 
            // label209
            // 
            resources.ApplyResources(this.label209, "label209");
            this.label209.ForeColor = System.Drawing.Color.Green;
            this.label209.Name = "label209";
            // 
            // DegFlip
            // 
            resources.ApplyResources(this.DegFlip, "DegFlip");
            this.DegFlip.Maximum = new decimal(new int[] {
            65500,
            0,
            0,
            0});
            this.DegFlip.Name = "DegFlip";
            // 
            // Backgroud
            // 
            resources.ApplyResources(this.Backgroud, "Backgroud");
            this.Backgroud.Name = "Backgroud";
            this.Backgroud.UseVisualStyleBackColor = true;
            // 
            // TestErrorGuidingMini
            // 
            resources.ApplyResources(this.TestErrorGuidingMini, "TestErrorGuidingMini");
            this.TestErrorGuidingMini.Name = "TestErrorGuidingMini";
            this.TestErrorGuidingMini.UseVisualStyleBackColor = true;
            // 
            // PixErrorMin
            // 
            resources.ApplyResources(this.PixErrorMin, "PixErrorMin");
            this.PixErrorMin.DecimalPlaces = 1;
            this.PixErrorMin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.PixErrorMin.Name = "PixErrorMin";
            this.PixErrorMin.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // PixelChaud
            // 
            resources.ApplyResources(this.PixelChaud, "PixelChaud");
            this.PixelChaud.Name = "PixelChaud";
            this.PixelChaud.UseVisualStyleBackColor = true;
            // 
            // label182
            // 
            resources.ApplyResources(this.label182, "label182");
            this.label182.ForeColor = System.Drawing.Color.Green;
            this.label182.Name = "label182";
            // 
            // AO
            // 
            resources.ApplyResources(this.AO, "AO");
            this.AO.Name = "AO";
            this.AO.UseVisualStyleBackColor = true;
            this.AO.CheckedChanged += new System.EventHandler(this.AO_CheckedChanged);
            // 
            // label190
            // 
            resources.ApplyResources(this.label190, "label190");
            this.label190.Name = "label190";
            // 
            // label189
            // 
            resources.ApplyResources(this.label189, "label189");
            this.label189.Name = "label189";
            // 
            // BING
            // 
            this.BING.FormattingEnabled = true;
            resources.ApplyResources(this.BING, "BING");
            this.BING.Name = "BING";
            // 
            // label96
            // 
            resources.ApplyResources(this.label96, "label96");
            this.label96.ForeColor = System.Drawing.Color.DarkBlue;
            this.label96.Name = "label96";
            // 
            // PixelD
            // 
            resources.ApplyResources(this.PixelD, "PixelD");
            this.PixelD.DecimalPlaces = 1;
            this.PixelD.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.PixelD.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.PixelD.Name = "PixelD";
            this.PixelD.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // Delay
            // 
            resources.ApplyResources(this.Delay, "Delay");
            this.Delay.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.Delay.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.Delay.Name = "Delay";
            this.Delay.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label103
            // 
            resources.ApplyResources(this.label103, "label103");
            this.label103.Name = "label103";
            // 
            // label165
            // 
            resources.ApplyResources(this.label165, "label165");
            this.label165.Name = "label165";
            // 
            // OADU
            // 
            resources.ApplyResources(this.OADU, "OADU");
            this.OADU.Maximum = new decimal(new int[] {
            65500,
            0,
            0,
            0});
            this.OADU.Name = "OADU";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label163
            // 
            resources.ApplyResources(this.label163, "label163");
            this.label163.Name = "label163";
            // 
            // label162
            // 
            resources.ApplyResources(this.label162, "label162");
            this.label162.Name = "label162";
            // 
            // MinADU
            // 
            resources.ApplyResources(this.MinADU, "MinADU");
            this.MinADU.Maximum = new decimal(new int[] {
            65500,
            0,
            0,
            0});
            this.MinADU.Name = "MinADU";
            // 
            // MaxGT
            // 
            resources.ApplyResources(this.MaxGT, "MaxGT");
            this.MaxGT.DecimalPlaces = 1;
            this.MaxGT.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.MaxGT.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.MaxGT.Name = "MaxGT";
            this.MaxGT.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // Flip
            // 
            resources.ApplyResources(this.Flip, "Flip");
            this.Flip.Name = "Flip";
            this.Flip.UseVisualStyleBackColor = true;
            // 
            // panel10
            // 
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel10.Controls.Add(this.label55);
            this.panel10.Controls.Add(this.label90);
            this.panel10.Controls.Add(this.GotoT);
            this.panel10.Controls.Add(this.Stability);
            this.panel10.Controls.Add(this.label173);
            this.panel10.Name = "panel10";
            // 
            // label55
            // 
            resources.ApplyResources(this.label55, "label55");
            this.label55.ForeColor = System.Drawing.Color.DarkBlue;
            this.label55.Name = "label55";
            // 
            // label90
            // 
            resources.ApplyResources(this.label90, "label90");
            this.label90.ForeColor = System.Drawing.Color.Green;
            this.label90.Name = "label90";
            // 
            // GotoT
            // 
            resources.ApplyResources(this.GotoT, "GotoT");
            this.GotoT.Name = "GotoT";
            this.GotoT.UseVisualStyleBackColor = true;
            // 
            // Stability
            // 
            resources.ApplyResources(this.Stability, "Stability");
            this.Stability.Maximum = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            this.Stability.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.Stability.Name = "Stability";
            this.Stability.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label173
            // 
            resources.ApplyResources(this.label173, "label173");
            this.label173.Name = "label173";
            // 
            // ConnectIPCam
            // 
            resources.ApplyResources(this.ConnectIPCam, "ConnectIPCam");
            this.ConnectIPCam.Name = "ConnectIPCam";
            this.ConnectIPCam.UseVisualStyleBackColor = true;
            this.ConnectIPCam.Click += new System.EventHandler(this.button24_Click);
            // 
            // button15
            // 
            resources.ApplyResources(this.button15, "button15");
            this.button15.Name = "button15";
            this.button15.UseVisualStyleBackColor = true;
            this.button15.Click += new System.EventHandler(this.button15_Click_1);
            // 
            // ResetP
            // 
            resources.ApplyResources(this.ResetP, "ResetP");
            this.ResetP.Name = "ResetP";
            this.ResetP.UseVisualStyleBackColor = true;
            this.ResetP.Click += new System.EventHandler(this.ResetP_Click);
            // 
            // DataW_Auto
            // 
            resources.ApplyResources(this.DataW_Auto, "DataW_Auto");
            this.DataW_Auto.Name = "DataW_Auto";
            this.DataW_Auto.UseVisualStyleBackColor = true;
            // 
            // Dem_Focus
            // 
            resources.ApplyResources(this.Dem_Focus, "Dem_Focus");
            this.Dem_Focus.Name = "Dem_Focus";
            this.Dem_Focus.UseVisualStyleBackColor = true;
            this.Dem_Focus.Click += new System.EventHandler(this.Focus_Click);
            // 
            // PositionR
            // 
            resources.ApplyResources(this.PositionR, "PositionR");
            this.PositionR.BackColor = System.Drawing.Color.DarkCyan;
            this.PositionR.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.PositionR.Name = "PositionR";
            this.PositionR.ReadOnly = true;
            // 
            // label198
            // 
            resources.ApplyResources(this.label198, "label198");
            this.label198.Name = "label198";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // button48
            // 
            resources.ApplyResources(this.button48, "button48");
            this.button48.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.button48.Name = "button48";
            this.button48.UseVisualStyleBackColor = false;
            this.button48.Click += new System.EventHandler(this.button48_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // AutoRotator
            // 
            resources.ApplyResources(this.AutoRotator, "AutoRotator");
            this.AutoRotator.Name = "AutoRotator";
            this.AutoRotator.UseVisualStyleBackColor = true;
            // 
            // Imager
            // 
            this.Imager.FormattingEnabled = true;
            resources.ApplyResources(this.Imager, "Imager");
            this.Imager.Name = "Imager";
            // 
            // button32
            // 
            resources.ApplyResources(this.button32, "button32");
            this.button32.Name = "button32";
            this.button32.UseVisualStyleBackColor = true;
            this.button32.Click += new System.EventHandler(this.button32_Click_1);
            // 
            // AutoDome
            // 
            resources.ApplyResources(this.AutoDome, "AutoDome");
            this.AutoDome.Name = "AutoDome";
            this.AutoDome.UseVisualStyleBackColor = true;
            // 
            // Mode_Select
            // 
            resources.ApplyResources(this.Mode_Select, "Mode_Select");
            this.Mode_Select.Name = "Mode_Select";
            this.Mode_Select.UseVisualStyleBackColor = true;
            this.Mode_Select.CheckedChanged += new System.EventHandler(this.Clear_CheckedChanged);
            // 
            // button34
            // 
            resources.ApplyResources(this.button34, "button34");
            this.button34.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.button34.Name = "button34";
            this.button34.UseVisualStyleBackColor = true;
            this.button34.Click += new System.EventHandler(this.button34_Click);
            // 
            // button35
            // 
            resources.ApplyResources(this.button35, "button35");
            this.button35.Name = "button35";
            this.button35.UseVisualStyleBackColor = true;
            this.button35.Click += new System.EventHandler(this.button35_Click);
            // 
            // SkymapL
            // 
            resources.ApplyResources(this.SkymapL, "SkymapL");
            this.SkymapL.Name = "SkymapL";
            // 
            // button14
            // 
            resources.ApplyResources(this.button14, "button14");
            this.button14.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.button14.Name = "button14";
            this.button14.UseVisualStyleBackColor = false;
            this.button14.Click += new System.EventHandler(this.button14_Click);
            // 
            // AutoCam
            // 
            resources.ApplyResources(this.AutoCam, "AutoCam");
            this.AutoCam.Name = "AutoCam";
            this.AutoCam.Tag = "";
            this.AutoCam.UseVisualStyleBackColor = true;
            // 
            // AutoFocus
            // 
            resources.ApplyResources(this.AutoFocus, "AutoFocus");
            this.AutoFocus.Name = "AutoFocus";
            this.AutoFocus.UseVisualStyleBackColor = true;
            // 
            // Mode_Expert
            // 
            resources.ApplyResources(this.Mode_Expert, "Mode_Expert");
            this.Mode_Expert.Checked = true;
            this.Mode_Expert.Name = "Mode_Expert";
            this.Mode_Expert.TabStop = true;
            this.Mode_Expert.UseVisualStyleBackColor = true;
            this.Mode_Expert.CheckedChanged += new System.EventHandler(this.Mode_Expert_CheckedChanged);
            // 
            // ChooseAscom
            // 
            resources.ApplyResources(this.ChooseAscom, "ChooseAscom");
            this.ChooseAscom.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ChooseAscom.Name = "ChooseAscom";
            this.ChooseAscom.UseVisualStyleBackColor = false;
            this.ChooseAscom.Click += new System.EventHandler(this.ChooseAscom_Click);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // labelFocusmax
            // 
            resources.ApplyResources(this.labelFocusmax, "labelFocusmax");
            this.labelFocusmax.Name = "labelFocusmax";
            // 
            // AutoSkyMap
            // 
            resources.ApplyResources(this.AutoSkyMap, "AutoSkyMap");
            this.AutoSkyMap.Name = "AutoSkyMap";
            this.AutoSkyMap.UseVisualStyleBackColor = true;
            // 
            // AutoMaxim
            // 
            resources.ApplyResources(this.AutoMaxim, "AutoMaxim");
            this.AutoMaxim.Name = "AutoMaxim";
            this.AutoMaxim.UseVisualStyleBackColor = true;
            // 
            // SelSkyMap
            // 
            this.SelSkyMap.FormattingEnabled = true;
            resources.ApplyResources(this.SelSkyMap, "SelSkyMap");
            this.SelSkyMap.Name = "SelSkyMap";
            // 
            // Add_Date
            // 
            resources.ApplyResources(this.Add_Date, "Add_Date");
            this.Add_Date.Name = "Add_Date";
            this.Add_Date.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.RAW_Format);
            this.groupBox7.Controls.Add(this.label69);
            this.groupBox7.Controls.Add(this.FIT_Format);
            this.groupBox7.Controls.Add(this.TIF_Format);
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // RAW_Format
            // 
            resources.ApplyResources(this.RAW_Format, "RAW_Format");
            this.RAW_Format.Name = "RAW_Format";
            this.RAW_Format.UseVisualStyleBackColor = true;
            this.RAW_Format.CheckedChanged += new System.EventHandler(this.RAW_Format_CheckedChanged);
            // 
            // label69
            // 
            resources.ApplyResources(this.label69, "label69");
            this.label69.Name = "label69";
            // 
            // FIT_Format
            // 
            resources.ApplyResources(this.FIT_Format, "FIT_Format");
            this.FIT_Format.Checked = true;
            this.FIT_Format.Name = "FIT_Format";
            this.FIT_Format.TabStop = true;
            this.FIT_Format.UseVisualStyleBackColor = true;
            // 
            // TIF_Format
            // 
            resources.ApplyResources(this.TIF_Format, "TIF_Format");
            this.TIF_Format.Name = "TIF_Format";
            this.TIF_Format.UseVisualStyleBackColor = true;
            // 
            // Save_Nomal
            // 
            resources.ApplyResources(this.Save_Nomal, "Save_Nomal");
            this.Save_Nomal.Name = "Save_Nomal";
            this.Save_Nomal.UseVisualStyleBackColor = true;
            // 
            // DBDirectory
            // 
            resources.ApplyResources(this.DBDirectory, "DBDirectory");
            this.DBDirectory.Name = "DBDirectory";
            // 
            // SaveDirectory
            // 
            resources.ApplyResources(this.SaveDirectory, "SaveDirectory");
            this.SaveDirectory.Name = "SaveDirectory";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // button12
            // 
            resources.ApplyResources(this.button12, "button12");
            this.button12.Name = "button12";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // GSC
            // 
            resources.ApplyResources(this.GSC, "GSC");
            this.GSC.Name = "GSC";
            // 
            // button4
            // 
            resources.ApplyResources(this.button4, "button4");
            this.button4.Name = "button4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // DefaultName
            // 
            resources.ApplyResources(this.DefaultName, "DefaultName");
            this.DefaultName.Checked = true;
            this.DefaultName.Name = "DefaultName";
            this.DefaultName.TabStop = true;
            this.DefaultName.UseVisualStyleBackColor = true;
            this.DefaultName.CheckedChanged += new System.EventHandler(this.DefaultName_CheckedChanged);
            // 
            // Perso
            // 
            resources.ApplyResources(this.Perso, "Perso");
            this.Perso.Name = "Perso";
            this.Perso.UseVisualStyleBackColor = true;
            // 
            // AutoDir
            // 
            resources.ApplyResources(this.AutoDir, "AutoDir");
            this.AutoDir.Name = "AutoDir";
            this.AutoDir.UseVisualStyleBackColor = true;
            // 
            // DetailName
            // 
            resources.ApplyResources(this.DetailName, "DetailName");
            this.DetailName.Name = "DetailName";
            // 
            // label191
            // 
            resources.ApplyResources(this.label191, "label191");
            this.label191.Name = "label191";
            // 
            // Dropbox
            // 
            resources.ApplyResources(this.Dropbox, "Dropbox");
            this.Dropbox.Name = "Dropbox";
            this.Dropbox.UseVisualStyleBackColor = true;
            this.Dropbox.CheckedChanged += new System.EventHandler(this.Dropbox_CheckedChanged);
            // 
            // SelectDB
            // 
            resources.ApplyResources(this.SelectDB, "SelectDB");
            this.SelectDB.Name = "SelectDB";
            this.SelectDB.UseVisualStyleBackColor = true;
            this.SelectDB.Click += new System.EventHandler(this.SelectDB_Click);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // button18
            // 
            resources.ApplyResources(this.button18, "button18");
            this.button18.Name = "button18";
            this.button18.UseVisualStyleBackColor = true;
            this.button18.Click += new System.EventHandler(this.button18_Click_1);
            // 
            // WSD_MP
            // 
            resources.ApplyResources(this.WSD_MP, "WSD_MP");
            this.WSD_MP.Checked = true;
            this.WSD_MP.Name = "WSD_MP";
            this.WSD_MP.TabStop = true;
            this.WSD_MP.UseVisualStyleBackColor = true;
            // 
            // WSD_WD
            // 
            resources.ApplyResources(this.WSD_WD, "WSD_WD");
            this.WSD_WD.Name = "WSD_WD";
            this.WSD_WD.UseVisualStyleBackColor = true;
            // 
            // WeatherData
            // 
            resources.ApplyResources(this.WeatherData, "WeatherData");
            this.WeatherData.Name = "WeatherData";
            this.WeatherData.UseVisualStyleBackColor = true;
            // 
            // WSD_NU
            // 
            resources.ApplyResources(this.WSD_NU, "WSD_NU");
            this.WSD_NU.Name = "WSD_NU";
            this.WSD_NU.UseVisualStyleBackColor = true;
            // 
            // label105
            // 
            resources.ApplyResources(this.label105, "label105");
            this.label105.Name = "label105";
            // 
            // RL_Suspend
            // 
            resources.ApplyResources(this.RL_Suspend, "RL_Suspend");
            this.RL_Suspend.Name = "RL_Suspend";
            this.RL_Suspend.UseVisualStyleBackColor = true;
            // 
            // RL_None
            // 
            resources.ApplyResources(this.RL_None, "RL_None");
            this.RL_None.Checked = true;
            this.RL_None.Name = "RL_None";
            this.RL_None.TabStop = true;
            this.RL_None.UseVisualStyleBackColor = true;
            // 
            // RL_Stop
            // 
            resources.ApplyResources(this.RL_Stop, "RL_Stop");
            this.RL_Stop.Name = "RL_Stop";
            this.RL_Stop.UseVisualStyleBackColor = true;
            // 
            // WD_File
            // 
            resources.ApplyResources(this.WD_File, "WD_File");
            this.WD_File.Name = "WD_File";
            // 
            // label122
            // 
            resources.ApplyResources(this.label122, "label122");
            this.label122.Name = "label122";
            // 
            // label102
            // 
            resources.ApplyResources(this.label102, "label102");
            this.label102.ForeColor = System.Drawing.Color.DarkBlue;
            this.label102.Name = "label102";
            // 
            // WSL_Suspend
            // 
            resources.ApplyResources(this.WSL_Suspend, "WSL_Suspend");
            this.WSL_Suspend.Name = "WSL_Suspend";
            this.WSL_Suspend.UseVisualStyleBackColor = true;
            // 
            // WSL_None
            // 
            resources.ApplyResources(this.WSL_None, "WSL_None");
            this.WSL_None.Checked = true;
            this.WSL_None.Name = "WSL_None";
            this.WSL_None.TabStop = true;
            this.WSL_None.UseVisualStyleBackColor = true;
            // 
            // WSL_Stop
            // 
            resources.ApplyResources(this.WSL_Stop, "WSL_Stop");
            this.WSL_Stop.Name = "WSL_Stop";
            this.WSL_Stop.UseVisualStyleBackColor = true;
            // 
            // label120
            // 
            resources.ApplyResources(this.label120, "label120");
            this.label120.Name = "label120";
            // 
            // CloudNone
            // 
            resources.ApplyResources(this.CloudNone, "CloudNone");
            this.CloudNone.Checked = true;
            this.CloudNone.Name = "CloudNone";
            this.CloudNone.TabStop = true;
            this.CloudNone.UseVisualStyleBackColor = true;
            // 
            // CloudSuspend
            // 
            resources.ApplyResources(this.CloudSuspend, "CloudSuspend");
            this.CloudSuspend.Name = "CloudSuspend";
            this.CloudSuspend.UseVisualStyleBackColor = true;
            // 
            // CloudStop
            // 
            resources.ApplyResources(this.CloudStop, "CloudStop");
            this.CloudStop.Name = "CloudStop";
            this.CloudStop.UseVisualStyleBackColor = true;
            // 
            // VRL
            // 
            resources.ApplyResources(this.VRL, "VRL");
            this.VRL.Maximum = new decimal(new int[] {
            65500,
            0,
            0,
            0});
            this.VRL.Name = "VRL";
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.ForeColor = System.Drawing.Color.DarkBlue;
            this.label48.Name = "label48";
            // 
            // label111
            // 
            resources.ApplyResources(this.label111, "label111");
            this.label111.Name = "label111";
            // 
            // VWSL
            // 
            resources.ApplyResources(this.VWSL, "VWSL");
            this.VWSL.Maximum = new decimal(new int[] {
            65500,
            0,
            0,
            0});
            this.VWSL.Name = "VWSL";
            // 
            // panel22
            // 
            resources.ApplyResources(this.panel22, "panel22");
            this.panel22.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.panel22.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel22.Controls.Add(this.button8);
            this.panel22.Controls.Add(this.SyncOnlyFirst);
            this.panel22.Controls.Add(this.panel1);
            this.panel22.Controls.Add(this.WithoutSync);
            this.panel22.Controls.Add(this.label208);
            this.panel22.Controls.Add(this.Pixel);
            this.panel22.Controls.Add(this.BinPin);
            this.panel22.Controls.Add(this.FilterP);
            this.panel22.Controls.Add(this.label183);
            this.panel22.Controls.Add(this.Crop);
            this.panel22.Controls.Add(this.label166);
            this.panel22.Controls.Add(this.ExpTP);
            this.panel22.Controls.Add(this.Focal);
            this.panel22.Controls.Add(this.label27);
            this.panel22.Controls.Add(this.label28);
            this.panel22.Controls.Add(this.label29);
            this.panel22.Controls.Add(this.label26);
            this.panel22.Name = "panel22";
            // 
            // button8
            // 
            resources.ApplyResources(this.button8, "button8");
            this.button8.BackColor = System.Drawing.Color.Cyan;
            this.button8.Name = "button8";
            this.button8.UseVisualStyleBackColor = false;
            this.button8.Click += new System.EventHandler(this.button8_Click_1);
            // 
            // SyncOnlyFirst
            // 
            resources.ApplyResources(this.SyncOnlyFirst, "SyncOnlyFirst");
            this.SyncOnlyFirst.Name = "SyncOnlyFirst";
            this.SyncOnlyFirst.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.CheckSyncQuality);
            this.panel1.Controls.Add(this.MaxiSync);
            this.panel1.Controls.Add(this.label132);
            this.panel1.Controls.Add(this.label136);
            this.panel1.Controls.Add(this.label174);
            this.panel1.Controls.Add(this.MiniGoto);
            this.panel1.Name = "panel1";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Name = "label11";
            // 
            // CheckSyncQuality
            // 
            resources.ApplyResources(this.CheckSyncQuality, "CheckSyncQuality");
            this.CheckSyncQuality.Name = "CheckSyncQuality";
            this.CheckSyncQuality.UseVisualStyleBackColor = true;
            // 
            // MaxiSync
            // 
            resources.ApplyResources(this.MaxiSync, "MaxiSync");
            this.MaxiSync.DecimalPlaces = 1;
            this.MaxiSync.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.MaxiSync.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.MaxiSync.Name = "MaxiSync";
            this.MaxiSync.Tag = "In Minute";
            this.MaxiSync.ValueChanged += new System.EventHandler(this.MaxiSync_ValueChanged);
            // 
            // label132
            // 
            resources.ApplyResources(this.label132, "label132");
            this.label132.ForeColor = System.Drawing.Color.Green;
            this.label132.Name = "label132";
            // 
            // label136
            // 
            resources.ApplyResources(this.label136, "label136");
            this.label136.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label136.Name = "label136";
            // 
            // label174
            // 
            resources.ApplyResources(this.label174, "label174");
            this.label174.ForeColor = System.Drawing.Color.Green;
            this.label174.Name = "label174";
            // 
            // MiniGoto
            // 
            resources.ApplyResources(this.MiniGoto, "MiniGoto");
            this.MiniGoto.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.MiniGoto.Name = "MiniGoto";
            this.MiniGoto.Tag = "In Minute";
            this.MiniGoto.ValueChanged += new System.EventHandler(this.MiniGoto_ValueChanged);
            // 
            // WithoutSync
            // 
            resources.ApplyResources(this.WithoutSync, "WithoutSync");
            this.WithoutSync.Name = "WithoutSync";
            this.WithoutSync.UseVisualStyleBackColor = true;
            this.WithoutSync.CheckedChanged += new System.EventHandler(this.WithoutSync_CheckedChanged);
            // 
            // label208
            // 
            resources.ApplyResources(this.label208, "label208");
            this.label208.ForeColor = System.Drawing.Color.DarkBlue;
            this.label208.Name = "label208";
            // 
            // Pixel
            // 
            resources.ApplyResources(this.Pixel, "Pixel");
            this.Pixel.DecimalPlaces = 1;
            this.Pixel.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.Pixel.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.Pixel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.Pixel.Name = "Pixel";
            this.Pixel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Pixel.ValueChanged += new System.EventHandler(this.Pixel_ValueChanged);
            // 
            // BinPin
            // 
            this.BinPin.FormattingEnabled = true;
            resources.ApplyResources(this.BinPin, "BinPin");
            this.BinPin.Name = "BinPin";
            this.BinPin.SelectedIndexChanged += new System.EventHandler(this.BinPin_SelectedIndexChanged);
            // 
            // FilterP
            // 
            this.FilterP.FormattingEnabled = true;
            resources.ApplyResources(this.FilterP, "FilterP");
            this.FilterP.Name = "FilterP";
            // 
            // label183
            // 
            resources.ApplyResources(this.label183, "label183");
            this.label183.Name = "label183";
            // 
            // Crop
            // 
            this.Crop.FormattingEnabled = true;
            resources.ApplyResources(this.Crop, "Crop");
            this.Crop.Name = "Crop";
            // 
            // label166
            // 
            resources.ApplyResources(this.label166, "label166");
            this.label166.Name = "label166";
            // 
            // ExpTP
            // 
            resources.ApplyResources(this.ExpTP, "ExpTP");
            this.ExpTP.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.ExpTP.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ExpTP.Name = "ExpTP";
            this.ExpTP.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // Focal
            // 
            resources.ApplyResources(this.Focal, "Focal");
            this.Focal.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.Focal.Name = "Focal";
            this.Focal.Value = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.Focal.ValueChanged += new System.EventHandler(this.Focal_ValueChanged);
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // SchollPLE
            // 
            resources.ApplyResources(this.SchollPLE, "SchollPLE");
            this.SchollPLE.BackColor = System.Drawing.Color.LightCyan;
            this.SchollPLE.Name = "SchollPLE";
            this.SchollPLE.UseVisualStyleBackColor = false;
            this.SchollPLE.Click += new System.EventHandler(this.button28_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.TMaxPilote);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // TMaxPilote
            // 
            this.TMaxPilote.Controls.Add(this.tabPage1);
            this.TMaxPilote.Controls.Add(this.tabPage2);
            this.TMaxPilote.Controls.Add(this.tabPage4);
            resources.ApplyResources(this.TMaxPilote, "TMaxPilote");
            this.TMaxPilote.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.TMaxPilote.Multiline = true;
            this.TMaxPilote.Name = "TMaxPilote";
            this.TMaxPilote.SelectedIndex = 0;
            this.TMaxPilote.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.TMaxPilote.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.TMaxPilote_DrawItem);
            this.TMaxPilote.SelectedIndexChanged += new System.EventHandler(this.TMaxPilote_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tabPage1.Controls.Add(this.panel26);
            this.tabPage1.Controls.Add(this.panel18);
            this.tabPage1.Controls.Add(this.FTP_Info);
            this.tabPage1.Controls.Add(this.panel13);
            this.tabPage1.Controls.Add(this.panel17);
            this.tabPage1.Controls.Add(this.panel22);
            this.tabPage1.Controls.Add(this.Console1);
            this.tabPage1.Controls.Add(this.panel8);
            this.tabPage1.Controls.Add(this.panel10);
            this.tabPage1.Controls.Add(this.Temp_Refoc);
            this.tabPage1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            // 
            // panel26
            // 
            resources.ApplyResources(this.panel26, "panel26");
            this.panel26.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel26.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel26.Controls.Add(this.label152);
            this.panel26.Controls.Add(this.SMode_CCD);
            this.panel26.Controls.Add(this.SMode_APN);
            this.panel26.Name = "panel26";
            // 
            // label152
            // 
            resources.ApplyResources(this.label152, "label152");
            this.label152.ForeColor = System.Drawing.Color.DarkBlue;
            this.label152.Name = "label152";
            // 
            // SMode_CCD
            // 
            resources.ApplyResources(this.SMode_CCD, "SMode_CCD");
            this.SMode_CCD.Checked = true;
            this.SMode_CCD.Name = "SMode_CCD";
            this.SMode_CCD.TabStop = true;
            this.SMode_CCD.UseVisualStyleBackColor = true;
            // 
            // SMode_APN
            // 
            resources.ApplyResources(this.SMode_APN, "SMode_APN");
            this.SMode_APN.Name = "SMode_APN";
            this.SMode_APN.UseVisualStyleBackColor = true;
            this.SMode_APN.CheckedChanged += new System.EventHandler(this.SMode_APN_CheckedChanged_1);
            // 
            // panel18
            // 
            resources.ApplyResources(this.panel18, "panel18");
            this.panel18.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel18.Controls.Add(this.label77);
            this.panel18.Controls.Add(this.Mode_Expert);
            this.panel18.Controls.Add(this.Mode_Beginner);
            this.panel18.Controls.Add(this.Mode_Select);
            this.panel18.Name = "panel18";
            // 
            // label77
            // 
            resources.ApplyResources(this.label77, "label77");
            this.label77.ForeColor = System.Drawing.Color.DarkBlue;
            this.label77.Name = "label77";
            // 
            // Mode_Beginner
            // 
            resources.ApplyResources(this.Mode_Beginner, "Mode_Beginner");
            this.Mode_Beginner.Name = "Mode_Beginner";
            this.Mode_Beginner.UseVisualStyleBackColor = true;
            this.Mode_Beginner.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // panel13
            // 
            resources.ApplyResources(this.panel13, "panel13");
            this.panel13.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.panel13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel13.Controls.Add(this.button36);
            this.panel13.Controls.Add(this.SelAstroM);
            this.panel13.Controls.Add(this.label175);
            this.panel13.Controls.Add(this.button11);
            this.panel13.Controls.Add(this.SchollPLE);
            this.panel13.Controls.Add(this.SelGuider);
            this.panel13.Controls.Add(this.AutoRotator);
            this.panel13.Controls.Add(this.SelFocus);
            this.panel13.Controls.Add(this.button48);
            this.panel13.Controls.Add(this.label74);
            this.panel13.Controls.Add(this.label198);
            this.panel13.Controls.Add(this.label20);
            this.panel13.Controls.Add(this.PositionR);
            this.panel13.Controls.Add(this.label78);
            this.panel13.Controls.Add(this.button32);
            this.panel13.Controls.Add(this.button35);
            this.panel13.Controls.Add(this.label39);
            this.panel13.Controls.Add(this.button14);
            this.panel13.Controls.Add(this.AutoDome);
            this.panel13.Controls.Add(this.Imager);
            this.panel13.Controls.Add(this.ResetP);
            this.panel13.Controls.Add(this.SkymapL);
            this.panel13.Controls.Add(this.label2);
            this.panel13.Controls.Add(this.DataW_Auto);
            this.panel13.Controls.Add(this.AutoFocus);
            this.panel13.Controls.Add(this.ChooseAscom);
            this.panel13.Controls.Add(this.Dem_Focus);
            this.panel13.Controls.Add(this.labelFocusmax);
            this.panel13.Controls.Add(this.AutoSkyMap);
            this.panel13.Controls.Add(this.AutoMaxim);
            this.panel13.Controls.Add(this.SelSkyMap);
            this.panel13.Controls.Add(this.ConnectRotator);
            this.panel13.Controls.Add(this.CDome);
            this.panel13.Controls.Add(this.CSkyMap);
            this.panel13.Controls.Add(this.CFocusMax);
            this.panel13.Controls.Add(this.Connect_DataW);
            this.panel13.Controls.Add(this.CImageur);
            this.panel13.Name = "panel13";
            // 
            // button36
            // 
            resources.ApplyResources(this.button36, "button36");
            this.button36.BackColor = System.Drawing.Color.Cyan;
            this.button36.Name = "button36";
            this.button36.UseVisualStyleBackColor = false;
            this.button36.Click += new System.EventHandler(this.button36_Click);
            // 
            // SelAstroM
            // 
            this.SelAstroM.FormattingEnabled = true;
            resources.ApplyResources(this.SelAstroM, "SelAstroM");
            this.SelAstroM.Name = "SelAstroM";
            this.SelAstroM.SelectedIndexChanged += new System.EventHandler(this.SAstroM_SelectedIndexChanged);
            // 
            // label175
            // 
            resources.ApplyResources(this.label175, "label175");
            this.label175.Name = "label175";
            // 
            // button11
            // 
            resources.ApplyResources(this.button11, "button11");
            this.button11.BackColor = System.Drawing.Color.Salmon;
            this.button11.Name = "button11";
            this.button11.UseVisualStyleBackColor = false;
            this.button11.Click += new System.EventHandler(this.button11_Click_1);
            // 
            // SelGuider
            // 
            this.SelGuider.FormattingEnabled = true;
            resources.ApplyResources(this.SelGuider, "SelGuider");
            this.SelGuider.Name = "SelGuider";
            this.SelGuider.SelectedIndexChanged += new System.EventHandler(this.SelGuider_SelectedIndexChanged);
            // 
            // SelFocus
            // 
            this.SelFocus.FormattingEnabled = true;
            resources.ApplyResources(this.SelFocus, "SelFocus");
            this.SelFocus.Name = "SelFocus";
            // 
            // label74
            // 
            resources.ApplyResources(this.label74, "label74");
            this.label74.Name = "label74";
            // 
            // label78
            // 
            resources.ApplyResources(this.label78, "label78");
            this.label78.ForeColor = System.Drawing.Color.DarkBlue;
            this.label78.Name = "label78";
            // 
            // ConnectRotator
            // 
            resources.ApplyResources(this.ConnectRotator, "ConnectRotator");
            this.ConnectRotator.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.ConnectRotator.Name = "ConnectRotator";
            this.ConnectRotator.UseVisualStyleBackColor = false;
            this.ConnectRotator.Click += new System.EventHandler(this.button49_Click);
            // 
            // CDome
            // 
            resources.ApplyResources(this.CDome, "CDome");
            this.CDome.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.CDome.Name = "CDome";
            this.CDome.UseVisualStyleBackColor = false;
            this.CDome.Click += new System.EventHandler(this.button15_Click);
            // 
            // CSkyMap
            // 
            resources.ApplyResources(this.CSkyMap, "CSkyMap");
            this.CSkyMap.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.CSkyMap.Name = "CSkyMap";
            this.CSkyMap.UseVisualStyleBackColor = false;
            this.CSkyMap.Click += new System.EventHandler(this.button5_Click);
            // 
            // CFocusMax
            // 
            resources.ApplyResources(this.CFocusMax, "CFocusMax");
            this.CFocusMax.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.CFocusMax.Name = "CFocusMax";
            this.CFocusMax.UseVisualStyleBackColor = false;
            this.CFocusMax.Click += new System.EventHandler(this.button6_Click);
            // 
            // Connect_DataW
            // 
            resources.ApplyResources(this.Connect_DataW, "Connect_DataW");
            this.Connect_DataW.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.Connect_DataW.Name = "Connect_DataW";
            this.Connect_DataW.UseVisualStyleBackColor = false;
            this.Connect_DataW.Click += new System.EventHandler(this.button11_Click_2);
            // 
            // CImageur
            // 
            resources.ApplyResources(this.CImageur, "CImageur");
            this.CImageur.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.CImageur.Name = "CImageur";
            this.CImageur.UseVisualStyleBackColor = false;
            this.CImageur.Click += new System.EventHandler(this.button3_Click_1);
            // 
            // panel17
            // 
            resources.ApplyResources(this.panel17, "panel17");
            this.panel17.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel17.Controls.Add(this.label156);
            this.panel17.Controls.Add(this.Transfert_drop_End);
            this.panel17.Controls.Add(this.label81);
            this.panel17.Controls.Add(this.button2);
            this.panel17.Controls.Add(this.label79);
            this.panel17.Controls.Add(this.Add_Date);
            this.panel17.Controls.Add(this.Rubbish_Dir);
            this.panel17.Controls.Add(this.SaveDirectory);
            this.panel17.Controls.Add(this.groupBox7);
            this.panel17.Controls.Add(this.label9);
            this.panel17.Controls.Add(this.button44);
            this.panel17.Controls.Add(this.Save_Nomal);
            this.panel17.Controls.Add(this.SelectDB);
            this.panel17.Controls.Add(this.DBDirectory);
            this.panel17.Controls.Add(this.label25);
            this.panel17.Controls.Add(this.Dropbox);
            this.panel17.Controls.Add(this.button12);
            this.panel17.Controls.Add(this.label191);
            this.panel17.Controls.Add(this.GSC);
            this.panel17.Controls.Add(this.DetailName);
            this.panel17.Controls.Add(this.button4);
            this.panel17.Controls.Add(this.AutoDir);
            this.panel17.Controls.Add(this.DefaultName);
            this.panel17.Controls.Add(this.Perso);
            this.panel17.Name = "panel17";
            // 
            // label156
            // 
            resources.ApplyResources(this.label156, "label156");
            this.label156.Name = "label156";
            // 
            // Transfert_drop_End
            // 
            resources.ApplyResources(this.Transfert_drop_End, "Transfert_drop_End");
            this.Transfert_drop_End.Name = "Transfert_drop_End";
            this.Transfert_drop_End.UseVisualStyleBackColor = true;
            this.Transfert_drop_End.CheckedChanged += new System.EventHandler(this.Transfert_drop_End_CheckedChanged_1);
            // 
            // label81
            // 
            resources.ApplyResources(this.label81, "label81");
            this.label81.Name = "label81";
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // label79
            // 
            resources.ApplyResources(this.label79, "label79");
            this.label79.ForeColor = System.Drawing.Color.DarkBlue;
            this.label79.Name = "label79";
            // 
            // Rubbish_Dir
            // 
            resources.ApplyResources(this.Rubbish_Dir, "Rubbish_Dir");
            this.Rubbish_Dir.Name = "Rubbish_Dir";
            // 
            // button44
            // 
            resources.ApplyResources(this.button44, "button44");
            this.button44.BackColor = System.Drawing.Color.Cyan;
            this.button44.Name = "button44";
            this.button44.UseVisualStyleBackColor = false;
            this.button44.Click += new System.EventHandler(this.button44_Click_1);
            // 
            // Console1
            // 
            this.Console1.BackColor = System.Drawing.SystemColors.WindowText;
            this.Console1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.Console1.ForeColor = System.Drawing.Color.White;
            this.Console1.FormattingEnabled = true;
            resources.ApplyResources(this.Console1, "Console1");
            this.Console1.Name = "Console1";
            this.Console1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox2_DrawItem);
            this.Console1.DoubleClick += new System.EventHandler(this.listBox2_DoubleClick);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tabPage2.Controls.Add(this.splitTraget);
            this.tabPage2.Controls.Add(this.panel6);
            this.tabPage2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            // 
            // panel6
            // 
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel6.Name = "panel6";
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tabPage4.Controls.Add(this.panel27);
            this.tabPage4.Controls.Add(this.panel21);
            this.tabPage4.Controls.Add(this.panel20);
            this.tabPage4.Controls.Add(this.panel19);
            this.tabPage4.Controls.Add(this.panel15);
            this.tabPage4.Controls.Add(this.panel16);
            this.tabPage4.Controls.Add(this.panel14);
            this.tabPage4.Controls.Add(this.panel9);
            this.tabPage4.Controls.Add(this.panel7);
            this.tabPage4.Controls.Add(this.panel4);
            this.tabPage4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            // 
            // panel27
            // 
            resources.ApplyResources(this.panel27, "panel27");
            this.panel27.BackColor = System.Drawing.Color.Wheat;
            this.panel27.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel27.Controls.Add(this.button53);
            this.panel27.Controls.Add(this.ManageLED);
            this.panel27.Controls.Add(this.label153);
            this.panel27.Controls.Add(this.button15);
            this.panel27.Controls.Add(this.ConnectIPCam);
            this.panel27.Controls.Add(this.button34);
            this.panel27.Controls.Add(this.AutoCam);
            this.panel27.Name = "panel27";
            // 
            // button53
            // 
            resources.ApplyResources(this.button53, "button53");
            this.button53.BackColor = System.Drawing.Color.Cyan;
            this.button53.Name = "button53";
            this.button53.UseVisualStyleBackColor = false;
            this.button53.Click += new System.EventHandler(this.button53_Click);
            // 
            // ManageLED
            // 
            resources.ApplyResources(this.ManageLED, "ManageLED");
            this.ManageLED.Name = "ManageLED";
            this.ManageLED.Tag = "";
            this.ManageLED.UseVisualStyleBackColor = true;
            // 
            // label153
            // 
            resources.ApplyResources(this.label153, "label153");
            this.label153.ForeColor = System.Drawing.Color.DarkBlue;
            this.label153.Name = "label153";
            // 
            // panel21
            // 
            resources.ApplyResources(this.panel21, "panel21");
            this.panel21.BackColor = System.Drawing.Color.LemonChiffon;
            this.panel21.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel21.Controls.Add(this.button52);
            this.panel21.Controls.Add(this.label185);
            this.panel21.Controls.Add(this.label179);
            this.panel21.Controls.Add(this.label178);
            this.panel21.Controls.Add(this.DeNoise);
            this.panel21.Controls.Add(this.button31);
            this.panel21.Controls.Add(this.label158);
            this.panel21.Controls.Add(this.XOffset);
            this.panel21.Controls.Add(this.button49);
            this.panel21.Controls.Add(this.Start_AllS);
            this.panel21.Controls.Add(this.label151);
            this.panel21.Controls.Add(this.DurationExpo1);
            this.panel21.Controls.Add(this.SetupCCD1);
            this.panel21.Controls.Add(this.label150);
            this.panel21.Controls.Add(this.BinExpo1);
            this.panel21.Controls.Add(this.button27);
            this.panel21.Controls.Add(this.LabelMG);
            this.panel21.Controls.Add(this.MaxiGain);
            this.panel21.Controls.Add(this.burned_pic);
            this.panel21.Controls.Add(this.label149);
            this.panel21.Controls.Add(this.Square_Picture);
            this.panel21.Controls.Add(this.AutoAjust);
            this.panel21.Controls.Add(this.MaxiExpo);
            this.panel21.Controls.Add(this.HotPixel);
            this.panel21.Controls.Add(this.Auto_Start);
            this.panel21.Controls.Add(this.InfoPerso);
            this.panel21.Controls.Add(this.label148);
            this.panel21.Controls.Add(this.ADate);
            this.panel21.Controls.Add(this.Boussole);
            this.panel21.Controls.Add(this.Mire);
            this.panel21.Controls.Add(this.label142);
            this.panel21.Controls.Add(this.label144);
            this.panel21.Controls.Add(this.button59);
            this.panel21.Controls.Add(this.label145);
            this.panel21.Controls.Add(this.PicF);
            this.panel21.Controls.Add(this.DefaultNameAS);
            this.panel21.Controls.Add(this.SaveDirectory_AS);
            this.panel21.Controls.Add(this.Archive);
            this.panel21.Controls.Add(this.persoAS);
            this.panel21.Controls.Add(this.DetailNameAS);
            this.panel21.Controls.Add(this.TimerArchive);
            this.panel21.Controls.Add(this.label146);
            this.panel21.Controls.Add(this.label141);
            this.panel21.Name = "panel21";
            // 
            // button52
            // 
            resources.ApplyResources(this.button52, "button52");
            this.button52.BackColor = System.Drawing.Color.Cyan;
            this.button52.Name = "button52";
            this.button52.UseVisualStyleBackColor = false;
            this.button52.Click += new System.EventHandler(this.button52_Click);
            // 
            // label185
            // 
            resources.ApplyResources(this.label185, "label185");
            this.label185.ForeColor = System.Drawing.Color.Green;
            this.label185.Name = "label185";
            // 
            // label179
            // 
            resources.ApplyResources(this.label179, "label179");
            this.label179.ForeColor = System.Drawing.Color.Green;
            this.label179.Name = "label179";
            // 
            // label178
            // 
            resources.ApplyResources(this.label178, "label178");
            this.label178.ForeColor = System.Drawing.Color.Green;
            this.label178.Name = "label178";
            // 
            // DeNoise
            // 
            resources.ApplyResources(this.DeNoise, "DeNoise");
            this.DeNoise.Name = "DeNoise";
            this.DeNoise.Tag = "";
            this.DeNoise.UseVisualStyleBackColor = true;
            // 
            // button31
            // 
            resources.ApplyResources(this.button31, "button31");
            this.button31.Name = "button31";
            this.button31.UseVisualStyleBackColor = true;
            this.button31.Click += new System.EventHandler(this.button31_Click);
            // 
            // label158
            // 
            resources.ApplyResources(this.label158, "label158");
            this.label158.Name = "label158";
            // 
            // XOffset
            // 
            resources.ApplyResources(this.XOffset, "XOffset");
            this.XOffset.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.XOffset.Name = "XOffset";
            this.XOffset.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // button49
            // 
            resources.ApplyResources(this.button49, "button49");
            this.button49.Name = "button49";
            this.button49.UseVisualStyleBackColor = true;
            this.button49.Click += new System.EventHandler(this.button49_Click_1);
            // 
            // Start_AllS
            // 
            resources.ApplyResources(this.Start_AllS, "Start_AllS");
            this.Start_AllS.BackColor = System.Drawing.Color.DarkGray;
            this.Start_AllS.Name = "Start_AllS";
            this.Start_AllS.UseVisualStyleBackColor = true;
            this.Start_AllS.Click += new System.EventHandler(this.Start_AllS_Click);
            // 
            // label151
            // 
            resources.ApplyResources(this.label151, "label151");
            this.label151.Name = "label151";
            // 
            // DurationExpo1
            // 
            resources.ApplyResources(this.DurationExpo1, "DurationExpo1");
            this.DurationExpo1.DecimalPlaces = 4;
            this.DurationExpo1.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.DurationExpo1.Name = "DurationExpo1";
            this.DurationExpo1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // SetupCCD1
            // 
            resources.ApplyResources(this.SetupCCD1, "SetupCCD1");
            this.SetupCCD1.Name = "SetupCCD1";
            this.SetupCCD1.UseVisualStyleBackColor = true;
            this.SetupCCD1.Click += new System.EventHandler(this.SetupCCD1_Click);
            // 
            // label150
            // 
            resources.ApplyResources(this.label150, "label150");
            this.label150.Name = "label150";
        }
    }
}
