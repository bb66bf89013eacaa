/*
 * Continues the form's control setup: fills panels with controls, applies localized resources,
 * sets numeric ranges and defaults, and hooks click and check handlers.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Net.Sockets;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using MaxPiloteDll;
using ASCOM.Astrometry;
using ASCOM.Utilities;
using ASCOM.DeviceInterface;
using Microsoft.Win32;
using Join = System.Linq.Enumerable;
using MessageBox = System.Windows.Forms.MessageBox;
using TextBox = System.Windows.Forms.TextBox;

namespace MaxPilote
{
    public partial class MaxPilote : MyFromPage
    {
        /// <summary>
        /// In each decimal(int[]) the fourth int holds scale and sign: 65536 sets scale 1, so
        /// Increment is 0.1, and -2147483648 negates, giving Minimum -100.
        /// </summary>
        void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaxPilote));

            this.panel24.Controls.Add(this.ExpT7_5Max);
            this.panel24.Controls.Add(this.ExpT6_5Max);
            this.panel24.Controls.Add(this.ADUFlat7);
            this.panel24.Controls.Add(this.ADUFlat6);
            this.panel24.Controls.Add(this.Serie6_5);
            this.panel24.Controls.Add(this.Serie7_5);
            this.panel24.Controls.Add(this.ExpT7_5);
            this.panel24.Controls.Add(this.ExpT6_5);
            this.panel24.Controls.Add(this.Filter7_5);
            this.panel24.Controls.Add(this.Filter6_5);
            this.panel24.Controls.Add(this.Nbr6_5);
            this.panel24.Controls.Add(this.Nbr7_5);
            this.panel24.Controls.Add(this.Bin6_5);
            this.panel24.Controls.Add(this.Bin7_5);
            this.panel24.Controls.Add(this.ExpT5_5Max);
            this.panel24.Controls.Add(this.ExpT4_5Max);
            this.panel24.Controls.Add(this.ExpT3_5Max);
            this.panel24.Controls.Add(this.ExpT2_5Max);
            this.panel24.Controls.Add(this.ExpT1_5Max);
            this.panel24.Controls.Add(this.label30);
            this.panel24.Controls.Add(this.ADUFlat5);
            this.panel24.Controls.Add(this.Nbr3_4);
            this.panel24.Controls.Add(this.button43);
            this.panel24.Controls.Add(this.ADUFlat4);
            this.panel24.Controls.Add(this.button42);
            this.panel24.Controls.Add(this.ADUFlat3);
            this.panel24.Controls.Add(this.Nbr2_4);
            this.panel24.Controls.Add(this.ADUFlat2);
            this.panel24.Controls.Add(this.Nbr1_4);
            this.panel24.Controls.Add(this.Nbr4_4);
            this.panel24.Controls.Add(this.label87);
            this.panel24.Controls.Add(this.Serie3_5);
            this.panel24.Controls.Add(this.autoFlat);
            this.panel24.Controls.Add(this.Serie4_5);
            this.panel24.Controls.Add(this.label211);
            this.panel24.Controls.Add(this.ExpT1_4);
            this.panel24.Controls.Add(this.Nbr5_4);
            this.panel24.Controls.Add(this.ADUFlat1);
            this.panel24.Controls.Add(this.Serie2_5);
            this.panel24.Controls.Add(this.ParkBD);
            this.panel24.Controls.Add(this.Type1_4);
            this.panel24.Controls.Add(this.Serie5_5);
            this.panel24.Controls.Add(this.ExpT5_5);
            this.panel24.Controls.Add(this.Serie1_5);
            this.panel24.Controls.Add(this.ExpT4_5);
            this.panel24.Controls.Add(this.Type3_4);
            this.panel24.Controls.Add(this.Nbr1_5);
            this.panel24.Controls.Add(this.Bin6_4);
            this.panel24.Controls.Add(this.ExpT3_5);
            this.panel24.Controls.Add(this.Type2_4);
            this.panel24.Controls.Add(this.Nbr2_5);
            this.panel24.Controls.Add(this.label108);
            this.panel24.Controls.Add(this.ExpT2_5);
            this.panel24.Controls.Add(this.Bin7_4);
            this.panel24.Controls.Add(this.Filter5_5);
            this.panel24.Controls.Add(this.Type4_4);
            this.panel24.Controls.Add(this.Nbr3_5);
            this.panel24.Controls.Add(this.ExpT2_4);
            this.panel24.Controls.Add(this.Filter1_5);
            this.panel24.Controls.Add(this.label107);
            this.panel24.Controls.Add(this.label75);
            this.panel24.Controls.Add(this.Type5_4);
            this.panel24.Controls.Add(this.ExpT1_5);
            this.panel24.Controls.Add(this.label106);
            this.panel24.Controls.Add(this.Filter4_5);
            this.panel24.Controls.Add(this.ExpT3_4);
            this.panel24.Controls.Add(this.Nbr4_5);
            this.panel24.Controls.Add(this.Serie1_4);
            this.panel24.Controls.Add(this.Filter2_5);
            this.panel24.Controls.Add(this.Bin3_4);
            this.panel24.Controls.Add(this.Nbr5_5);
            this.panel24.Controls.Add(this.ExpT4_4);
            this.panel24.Controls.Add(this.Filter3_5);
            this.panel24.Controls.Add(this.Serie5_4);
            this.panel24.Controls.Add(this.label112);
            this.panel24.Controls.Add(this.label42);
            this.panel24.Controls.Add(this.label59);
            this.panel24.Controls.Add(this.ExpT7_4);
            this.panel24.Controls.Add(this.Bin3_5);
            this.panel24.Controls.Add(this.Bin2_4);
            this.panel24.Controls.Add(this.label110);
            this.panel24.Controls.Add(this.Serie2_4);
            this.panel24.Controls.Add(this.label109);
            this.panel24.Controls.Add(this.ExpT5_4);
            this.panel24.Controls.Add(this.Bin2_5);
            this.panel24.Controls.Add(this.Serie4_4);
            this.panel24.Controls.Add(this.Bin1_5);
            this.panel24.Controls.Add(this.Bin4_4);
            this.panel24.Controls.Add(this.Bin4_5);
            this.panel24.Controls.Add(this.Nbr6_4);
            this.panel24.Controls.Add(this.Bin5_5);
            this.panel24.Controls.Add(this.Serie3_4);
            this.panel24.Controls.Add(this.Serie6_4);
            this.panel24.Controls.Add(this.Bin5_4);
            this.panel24.Controls.Add(this.Serie7_4);
            this.panel24.Controls.Add(this.ExpT6_4);
            this.panel24.Controls.Add(this.Type7_4);
            this.panel24.Controls.Add(this.Bin1_4);
            this.panel24.Controls.Add(this.label104);
            this.panel24.Controls.Add(this.Type6_4);
            this.panel24.Controls.Add(this.Nbr7_4);
            this.panel24.Name = "panel24";
            resources.ApplyResources(this.button55, "button55");
            this.button55.BackColor = System.Drawing.Color.Cyan;
            this.button55.Name = "button55";
            this.button55.UseVisualStyleBackColor = false;
            this.button55.Click += new System.EventHandler(this.button55_Click);
            resources.ApplyResources(this.ExpT7_5Max, "ExpT7_5Max");
            this.ExpT7_5Max.DecimalPlaces = 3;
            this.ExpT7_5Max.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ExpT7_5Max.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.ExpT7_5Max.Name = "ExpT7_5Max";
            this.ExpT7_5Max.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.ExpT6_5Max, "ExpT6_5Max");
            this.ExpT6_5Max.DecimalPlaces = 3;
            this.ExpT6_5Max.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ExpT6_5Max.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.ExpT6_5Max.Name = "ExpT6_5Max";
            this.ExpT6_5Max.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.ADUFlat7, "ADUFlat7");
            this.ADUFlat7.Maximum = new decimal(new int[] {
            65500,
            0,
            0,
            0});
            this.ADUFlat7.Name = "ADUFlat7";
            resources.ApplyResources(this.ADUFlat6, "ADUFlat6");
            this.ADUFlat6.Maximum = new decimal(new int[] {
            65500,
            0,
            0,
            0});
            this.ADUFlat6.Name = "ADUFlat6";
            resources.ApplyResources(this.Serie6_5, "Serie6_5");
            this.Serie6_5.Name = "Serie6_5";
            this.Serie6_5.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.Serie7_5, "Serie7_5");
            this.Serie7_5.Name = "Serie7_5";
            this.Serie7_5.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ExpT7_5, "ExpT7_5");
            this.ExpT7_5.DecimalPlaces = 3;
            this.ExpT7_5.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ExpT7_5.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.ExpT7_5.Name = "ExpT7_5";
            this.ExpT7_5.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.ExpT6_5, "ExpT6_5");
            this.ExpT6_5.DecimalPlaces = 3;
            this.ExpT6_5.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ExpT6_5.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.ExpT6_5.Name = "ExpT6_5";
            this.ExpT6_5.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.Filter7_5, "Filter7_5");
            this.Filter7_5.FormattingEnabled = true;
            this.Filter7_5.Name = "Filter7_5";
            resources.ApplyResources(this.Filter6_5, "Filter6_5");
            this.Filter6_5.FormattingEnabled = true;
            this.Filter6_5.Name = "Filter6_5";
            resources.ApplyResources(this.Nbr6_5, "Nbr6_5");
            this.Nbr6_5.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.Nbr6_5.Name = "Nbr6_5";
            this.Nbr6_5.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            resources.ApplyResources(this.Nbr7_5, "Nbr7_5");
            this.Nbr7_5.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.Nbr7_5.Name = "Nbr7_5";
            this.Nbr7_5.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            resources.ApplyResources(this.Bin6_5, "Bin6_5");
            this.Bin6_5.FormattingEnabled = true;
            this.Bin6_5.Name = "Bin6_5";
            resources.ApplyResources(this.Bin7_5, "Bin7_5");
            this.Bin7_5.FormattingEnabled = true;
            this.Bin7_5.Name = "Bin7_5";
            resources.ApplyResources(this.ExpT5_5Max, "ExpT5_5Max");
            this.ExpT5_5Max.DecimalPlaces = 3;
            this.ExpT5_5Max.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ExpT5_5Max.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.ExpT5_5Max.Name = "ExpT5_5Max";
            this.ExpT5_5Max.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.ExpT4_5Max, "ExpT4_5Max");
            this.ExpT4_5Max.DecimalPlaces = 3;
            this.ExpT4_5Max.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ExpT4_5Max.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.ExpT4_5Max.Name = "ExpT4_5Max";
            this.ExpT4_5Max.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.ExpT3_5Max, "ExpT3_5Max");
            this.ExpT3_5Max.DecimalPlaces = 3;
            this.ExpT3_5Max.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ExpT3_5Max.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.ExpT3_5Max.Name = "ExpT3_5Max";
            this.ExpT3_5Max.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.ExpT2_5Max, "ExpT2_5Max");
            this.ExpT2_5Max.DecimalPlaces = 3;
            this.ExpT2_5Max.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ExpT2_5Max.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.ExpT2_5Max.Name = "ExpT2_5Max";
            this.ExpT2_5Max.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.ExpT1_5Max, "ExpT1_5Max");
            this.ExpT1_5Max.DecimalPlaces = 3;
            this.ExpT1_5Max.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ExpT1_5Max.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.ExpT1_5Max.Name = "ExpT1_5Max";
            this.ExpT1_5Max.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            resources.ApplyResources(this.ADUFlat5, "ADUFlat5");
            this.ADUFlat5.Maximum = new decimal(new int[] {
            65500,
            0,
            0,
            0});
            this.ADUFlat5.Name = "ADUFlat5";
            resources.ApplyResources(this.Nbr3_4, "Nbr3_4");
            this.Nbr3_4.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.Nbr3_4.Name = "Nbr3_4";
            this.Nbr3_4.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            resources.ApplyResources(this.button43, "button43");
            this.button43.Name = "button43";
            this.button43.UseVisualStyleBackColor = true;
            this.button43.Click += new System.EventHandler(this.button43_Click);
            resources.ApplyResources(this.ADUFlat4, "ADUFlat4");
            this.ADUFlat4.Maximum = new decimal(new int[] {
            65500,
            0,
            0,
            0});
            this.ADUFlat4.Name = "ADUFlat4";
            resources.ApplyResources(this.button42, "button42");
            this.button42.Name = "button42";
            this.button42.UseVisualStyleBackColor = true;
            this.button42.Click += new System.EventHandler(this.button42_Click);
            resources.ApplyResources(this.ADUFlat3, "ADUFlat3");
            this.ADUFlat3.Maximum = new decimal(new int[] {
            65500,
            0,
            0,
            0});
            this.ADUFlat3.Name = "ADUFlat3";
            resources.ApplyResources(this.Nbr2_4, "Nbr2_4");
            this.Nbr2_4.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.Nbr2_4.Name = "Nbr2_4";
            this.Nbr2_4.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            resources.ApplyResources(this.ADUFlat2, "ADUFlat2");
            this.ADUFlat2.Maximum = new decimal(new int[] {
            65500,
            0,
            0,
            0});
            this.ADUFlat2.Name = "ADUFlat2";
            resources.ApplyResources(this.Nbr1_4, "Nbr1_4");
            this.Nbr1_4.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.Nbr1_4.Name = "Nbr1_4";
            this.Nbr1_4.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            resources.ApplyResources(this.Nbr4_4, "Nbr4_4");
            this.Nbr4_4.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.Nbr4_4.Name = "Nbr4_4";
            this.Nbr4_4.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            resources.ApplyResources(this.label87, "label87");
            this.label87.Name = "label87";
            resources.ApplyResources(this.Serie3_5, "Serie3_5");
            this.Serie3_5.Name = "Serie3_5";
            this.Serie3_5.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.autoFlat, "autoFlat");
            this.autoFlat.Name = "autoFlat";
            this.autoFlat.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.Serie4_5, "Serie4_5");
            this.Serie4_5.Name = "Serie4_5";
            this.Serie4_5.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.label211, "label211");
            this.label211.Name = "label211";
            resources.ApplyResources(this.ExpT1_4, "ExpT1_4");
            this.ExpT1_4.DecimalPlaces = 3;
            this.ExpT1_4.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ExpT1_4.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.ExpT1_4.Name = "ExpT1_4";
            this.ExpT1_4.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.Nbr5_4, "Nbr5_4");
            this.Nbr5_4.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.Nbr5_4.Name = "Nbr5_4";
            this.Nbr5_4.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            resources.ApplyResources(this.ADUFlat1, "ADUFlat1");
            this.ADUFlat1.Maximum = new decimal(new int[] {
            65500,
            0,
            0,
            0});
            this.ADUFlat1.Name = "ADUFlat1";
            resources.ApplyResources(this.Serie2_5, "Serie2_5");
            this.Serie2_5.Name = "Serie2_5";
            this.Serie2_5.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ParkBD, "ParkBD");
            this.ParkBD.Name = "ParkBD";
            this.ParkBD.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.Type1_4, "Type1_4");
            this.Type1_4.FormattingEnabled = true;
            this.Type1_4.Name = "Type1_4";
            resources.ApplyResources(this.Serie5_5, "Serie5_5");
            this.Serie5_5.Name = "Serie5_5";
            this.Serie5_5.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ExpT5_5, "ExpT5_5");
            this.ExpT5_5.DecimalPlaces = 3;
            this.ExpT5_5.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ExpT5_5.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.ExpT5_5.Name = "ExpT5_5";
            this.ExpT5_5.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.Serie1_5, "Serie1_5");
            this.Serie1_5.Name = "Serie1_5";
            this.Serie1_5.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ExpT4_5, "ExpT4_5");
            this.ExpT4_5.DecimalPlaces = 3;
            this.ExpT4_5.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ExpT4_5.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.ExpT4_5.Name = "ExpT4_5";
            this.ExpT4_5.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.Type3_4, "Type3_4");
            this.Type3_4.FormattingEnabled = true;
            this.Type3_4.Name = "Type3_4";
            resources.ApplyResources(this.Nbr1_5, "Nbr1_5");
            this.Nbr1_5.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.Nbr1_5.Name = "Nbr1_5";
            this.Nbr1_5.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            resources.ApplyResources(this.Bin6_4, "Bin6_4");
            this.Bin6_4.FormattingEnabled = true;
            this.Bin6_4.Name = "Bin6_4";
            resources.ApplyResources(this.ExpT3_5, "ExpT3_5");
            this.ExpT3_5.DecimalPlaces = 3;
            this.ExpT3_5.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ExpT3_5.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.ExpT3_5.Name = "ExpT3_5";
            this.ExpT3_5.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.Type2_4, "Type2_4");
            this.Type2_4.FormattingEnabled = true;
            this.Type2_4.Name = "Type2_4";
            resources.ApplyResources(this.Nbr2_5, "Nbr2_5");
            this.Nbr2_5.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.Nbr2_5.Name = "Nbr2_5";
            this.Nbr2_5.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            resources.ApplyResources(this.label108, "label108");
            this.label108.ForeColor = System.Drawing.Color.DarkBlue;
            this.label108.Name = "label108";
            resources.ApplyResources(this.ExpT2_5, "ExpT2_5");
            this.ExpT2_5.DecimalPlaces = 3;
            this.ExpT2_5.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ExpT2_5.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.ExpT2_5.Name = "ExpT2_5";
            this.ExpT2_5.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.Bin7_4, "Bin7_4");
            this.Bin7_4.FormattingEnabled = true;
            this.Bin7_4.Name = "Bin7_4";
            resources.ApplyResources(this.Filter5_5, "Filter5_5");
            this.Filter5_5.FormattingEnabled = true;
            this.Filter5_5.Name = "Filter5_5";
            resources.ApplyResources(this.Type4_4, "Type4_4");
            this.Type4_4.FormattingEnabled = true;
            this.Type4_4.Name = "Type4_4";
            resources.ApplyResources(this.Nbr3_5, "Nbr3_5");
            this.Nbr3_5.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.Nbr3_5.Name = "Nbr3_5";
            this.Nbr3_5.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            resources.ApplyResources(this.ExpT2_4, "ExpT2_4");
            this.ExpT2_4.DecimalPlaces = 3;
            this.ExpT2_4.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ExpT2_4.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.ExpT2_4.Name = "ExpT2_4";
            this.ExpT2_4.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.Filter1_5, "Filter1_5");
            this.Filter1_5.FormattingEnabled = true;
            this.Filter1_5.Name = "Filter1_5";
            resources.ApplyResources(this.label107, "label107");
            this.label107.Name = "label107";
            resources.ApplyResources(this.label75, "label75");
            this.label75.Name = "label75";
            resources.ApplyResources(this.Type5_4, "Type5_4");
            this.Type5_4.FormattingEnabled = true;
            this.Type5_4.Name = "Type5_4";
            resources.ApplyResources(this.ExpT1_5, "ExpT1_5");
            this.ExpT1_5.DecimalPlaces = 3;
            this.ExpT1_5.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ExpT1_5.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.ExpT1_5.Name = "ExpT1_5";
            this.ExpT1_5.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.label106, "label106");
            this.label106.Name = "label106";
            resources.ApplyResources(this.Filter4_5, "Filter4_5");
            this.Filter4_5.FormattingEnabled = true;
            this.Filter4_5.Name = "Filter4_5";
            resources.ApplyResources(this.ExpT3_4, "ExpT3_4");
            this.ExpT3_4.DecimalPlaces = 3;
            this.ExpT3_4.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ExpT3_4.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.ExpT3_4.Name = "ExpT3_4";
            this.ExpT3_4.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.Nbr4_5, "Nbr4_5");
            this.Nbr4_5.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.Nbr4_5.Name = "Nbr4_5";
            this.Nbr4_5.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            resources.ApplyResources(this.Serie1_4, "Serie1_4");
            this.Serie1_4.Name = "Serie1_4";
            this.Serie1_4.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.Filter2_5, "Filter2_5");
            this.Filter2_5.FormattingEnabled = true;
            this.Filter2_5.Name = "Filter2_5";
            resources.ApplyResources(this.Bin3_4, "Bin3_4");
            this.Bin3_4.FormattingEnabled = true;
            this.Bin3_4.Name = "Bin3_4";
            resources.ApplyResources(this.Nbr5_5, "Nbr5_5");
            this.Nbr5_5.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.Nbr5_5.Name = "Nbr5_5";
            this.Nbr5_5.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            resources.ApplyResources(this.ExpT4_4, "ExpT4_4");
            this.ExpT4_4.DecimalPlaces = 3;
            this.ExpT4_4.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ExpT4_4.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.ExpT4_4.Name = "ExpT4_4";
            this.ExpT4_4.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.Filter3_5, "Filter3_5");
            this.Filter3_5.FormattingEnabled = true;
            this.Filter3_5.Name = "Filter3_5";
            resources.ApplyResources(this.Serie5_4, "Serie5_4");
            this.Serie5_4.Name = "Serie5_4";
            this.Serie5_4.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.label112, "label112");
            this.label112.ForeColor = System.Drawing.Color.DarkBlue;
            this.label112.Name = "label112";
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            resources.ApplyResources(this.label59, "label59");
            this.label59.Name = "label59";
            resources.ApplyResources(this.ExpT7_4, "ExpT7_4");
            this.ExpT7_4.DecimalPlaces = 3;
            this.ExpT7_4.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ExpT7_4.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.ExpT7_4.Name = "ExpT7_4";
            this.ExpT7_4.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.Bin3_5, "Bin3_5");
            this.Bin3_5.FormattingEnabled = true;
            this.Bin3_5.Name = "Bin3_5";
            resources.ApplyResources(this.Bin2_4, "Bin2_4");
            this.Bin2_4.FormattingEnabled = true;
            this.Bin2_4.Name = "Bin2_4";
            resources.ApplyResources(this.label110, "label110");
            this.label110.Name = "label110";
            resources.ApplyResources(this.Serie2_4, "Serie2_4");
            this.Serie2_4.Name = "Serie2_4";
            this.Serie2_4.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.label109, "label109");
            this.label109.Name = "label109";
            resources.ApplyResources(this.ExpT5_4, "ExpT5_4");
            this.ExpT5_4.DecimalPlaces = 3;
            this.ExpT5_4.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ExpT5_4.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.ExpT5_4.Name = "ExpT5_4";
            this.ExpT5_4.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.Bin2_5, "Bin2_5");
            this.Bin2_5.FormattingEnabled = true;
            this.Bin2_5.Name = "Bin2_5";
            resources.ApplyResources(this.Serie4_4, "Serie4_4");
            this.Serie4_4.Name = "Serie4_4";
            this.Serie4_4.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.Bin1_5, "Bin1_5");
            this.Bin1_5.FormattingEnabled = true;
            this.Bin1_5.Name = "Bin1_5";
            resources.ApplyResources(this.Bin4_4, "Bin4_4");
            this.Bin4_4.FormattingEnabled = true;
            this.Bin4_4.Name = "Bin4_4";
            resources.ApplyResources(this.Bin4_5, "Bin4_5");
            this.Bin4_5.FormattingEnabled = true;
            this.Bin4_5.Name = "Bin4_5";
            resources.ApplyResources(this.Nbr6_4, "Nbr6_4");
            this.Nbr6_4.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.Nbr6_4.Name = "Nbr6_4";
            this.Nbr6_4.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            resources.ApplyResources(this.Bin5_5, "Bin5_5");
            this.Bin5_5.FormattingEnabled = true;
            this.Bin5_5.Name = "Bin5_5";
            resources.ApplyResources(this.Serie3_4, "Serie3_4");
            this.Serie3_4.Name = "Serie3_4";
            this.Serie3_4.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.Serie6_4, "Serie6_4");
            this.Serie6_4.Name = "Serie6_4";
            this.Serie6_4.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.Bin5_4, "Bin5_4");
            this.Bin5_4.FormattingEnabled = true;
            this.Bin5_4.Name = "Bin5_4";
            resources.ApplyResources(this.Serie7_4, "Serie7_4");
            this.Serie7_4.Name = "Serie7_4";
            this.Serie7_4.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ExpT6_4, "ExpT6_4");
            this.ExpT6_4.DecimalPlaces = 3;
            this.ExpT6_4.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ExpT6_4.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.ExpT6_4.Name = "ExpT6_4";
            this.ExpT6_4.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.Type7_4, "Type7_4");
            this.Type7_4.FormattingEnabled = true;
            this.Type7_4.Name = "Type7_4";
            resources.ApplyResources(this.Bin1_4, "Bin1_4");
            this.Bin1_4.FormattingEnabled = true;
            this.Bin1_4.Name = "Bin1_4";
            resources.ApplyResources(this.label104, "label104");
            this.label104.Name = "label104";
            resources.ApplyResources(this.Type6_4, "Type6_4");
            this.Type6_4.FormattingEnabled = true;
            this.Type6_4.Name = "Type6_4";
            resources.ApplyResources(this.Nbr7_4, "Nbr7_4");
            this.Nbr7_4.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.Nbr7_4.Name = "Nbr7_4";
            this.Nbr7_4.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.BackColor = System.Drawing.Color.Wheat;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.DelayHDD);
            this.panel4.Controls.Add(this.label154);
            this.panel4.Controls.Add(this.SchoolMaxim);
            this.panel4.Controls.Add(this.RawToHDD);
            this.panel4.Controls.Add(this.label123);
            this.panel4.Controls.Add(this.Auto_Start_Session);
            this.panel4.Controls.Add(this.CloseMax);
            this.panel4.Controls.Add(this.Shutdown);
            this.panel4.Controls.Add(this.FGNS);
            this.panel4.Controls.Add(this.Sound);
            this.panel4.Name = "panel4";
            resources.ApplyResources(this.DelayHDD, "DelayHDD");
            this.DelayHDD.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.DelayHDD.Name = "DelayHDD";
            resources.ApplyResources(this.label154, "label154");
            this.label154.Name = "label154";
            resources.ApplyResources(this.SchoolMaxim, "SchoolMaxim");
            this.SchoolMaxim.BackColor = System.Drawing.Color.LightCyan;
            this.SchoolMaxim.Name = "SchoolMaxim";
            this.SchoolMaxim.UseVisualStyleBackColor = false;
            this.SchoolMaxim.Click += new System.EventHandler(this.button29_Click);
            resources.ApplyResources(this.RawToHDD, "RawToHDD");
            this.RawToHDD.Name = "RawToHDD";
            this.RawToHDD.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.label123, "label123");
            this.label123.ForeColor = System.Drawing.Color.DarkBlue;
            this.label123.Name = "label123";
            resources.ApplyResources(this.Auto_Start_Session, "Auto_Start_Session");
            this.Auto_Start_Session.Name = "Auto_Start_Session";
            this.Auto_Start_Session.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.CloseMax, "CloseMax");
            this.CloseMax.Name = "CloseMax";
            this.CloseMax.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.Shutdown, "Shutdown");
            this.Shutdown.Name = "Shutdown";
            this.Shutdown.UseVisualStyleBackColor = true;
            this.Shutdown.CheckedChanged += new System.EventHandler(this.Shutdown_CheckedChanged);
            resources.ApplyResources(this.FGNS, "FGNS");
            this.FGNS.Name = "FGNS";
            this.FGNS.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.Sound, "Sound");
            this.Sound.Name = "Sound";
            this.Sound.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ExcludeMeridienM, "ExcludeMeridienM");
            this.ExcludeMeridienM.Name = "ExcludeMeridienM";
            this.ExcludeMeridienM.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.label91, "label91");
            this.label91.Name = "label91";
            resources.ApplyResources(this.label88, "label88");
            this.label88.ForeColor = System.Drawing.Color.DarkBlue;
            this.label88.Name = "label88";
            resources.ApplyResources(this.EDMax, "EDMax");
            this.EDMax.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.EDMax.Name = "EDMax";
            this.EDMax.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            resources.ApplyResources(this.label92, "label92");
            this.label92.Name = "label92";
            resources.ApplyResources(this.AZMMB, "AZMMB");
            this.AZMMB.DecimalPlaces = 1;
            this.AZMMB.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.AZMMB.Name = "AZMMB";
            this.AZMMB.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            resources.ApplyResources(this.EDMin, "EDMin");
            this.EDMin.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.EDMin.Name = "EDMin";
            this.EDMin.Value = new decimal(new int[] {
            45,
            0,
            0,
            0});
            resources.ApplyResources(this.AZMMB2, "AZMMB2");
            this.AZMMB2.Name = "AZMMB2";
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.BackColor = System.Drawing.Color.LemonChiffon;
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel9.Controls.Add(this.VLimitCCD1);
            this.panel9.Controls.Add(this.VLimitCCD2);
            this.panel9.Controls.Add(this.CCDMM2);
            this.panel9.Controls.Add(this.CCDMM);
            this.panel9.Controls.Add(this.label177);
            this.panel9.Controls.Add(this.label195);
            this.panel9.Controls.Add(this.label194);
            this.panel9.Controls.Add(this.LimitCCD1);
            this.panel9.Controls.Add(this.label176);
            this.panel9.Controls.Add(this.label45);
            this.panel9.Controls.Add(this.CCDTA);
            this.panel9.Controls.Add(this.LimitCCD2);
            this.panel9.Controls.Add(this.label52);
            this.panel9.Controls.Add(this.label35);
            this.panel9.Controls.Add(this.CCDT);
            this.panel9.Controls.Add(this.label46);
            this.panel9.Controls.Add(this.CCDTA2);
            this.panel9.Controls.Add(this.label34);
            this.panel9.Controls.Add(this.CCDTF);
            this.panel9.Controls.Add(this.CCDT2);
            this.panel9.Controls.Add(this.label47);
            this.panel9.Controls.Add(this.CCDTF2);
            this.panel9.Controls.Add(this.CCDTI2);
            this.panel9.Controls.Add(this.label33);
            this.panel9.Controls.Add(this.label51);
            this.panel9.Controls.Add(this.CCDTI);
            this.panel9.Name = "panel9";
            resources.ApplyResources(this.VLimitCCD1, "VLimitCCD1");
            this.VLimitCCD1.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.VLimitCCD1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.VLimitCCD1.Name = "VLimitCCD1";
            this.VLimitCCD1.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            resources.ApplyResources(this.VLimitCCD2, "VLimitCCD2");
            this.VLimitCCD2.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.VLimitCCD2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.VLimitCCD2.Name = "VLimitCCD2";
            this.VLimitCCD2.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            resources.ApplyResources(this.CCDMM2, "CCDMM2");
            this.CCDMM2.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.CCDMM2.Name = "CCDMM2";
            this.CCDMM2.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            resources.ApplyResources(this.CCDMM, "CCDMM");
            this.CCDMM.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.CCDMM.Name = "CCDMM";
            this.CCDMM.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            resources.ApplyResources(this.label177, "label177");
            this.label177.ForeColor = System.Drawing.Color.Green;
            this.label177.Name = "label177";
            resources.ApplyResources(this.label195, "label195");
            this.label195.ForeColor = System.Drawing.Color.Green;
            this.label195.Name = "label195";
            resources.ApplyResources(this.label194, "label194");
            this.label194.ForeColor = System.Drawing.Color.Green;
            this.label194.Name = "label194";
            resources.ApplyResources(this.LimitCCD1, "LimitCCD1");
            this.LimitCCD1.Name = "LimitCCD1";
            this.LimitCCD1.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.label176, "label176");
            this.label176.ForeColor = System.Drawing.Color.DarkBlue;
            this.label176.Name = "label176";
            resources.ApplyResources(this.label45, "label45");
            this.label45.ForeColor = System.Drawing.Color.Green;
            this.label45.Name = "label45";
            resources.ApplyResources(this.CCDTA, "CCDTA");
            this.CCDTA.DecimalPlaces = 1;
            this.CCDTA.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.CCDTA.Name = "CCDTA";
            this.CCDTA.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            resources.ApplyResources(this.LimitCCD2, "LimitCCD2");
            this.LimitCCD2.Name = "LimitCCD2";
            this.LimitCCD2.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.label52, "label52");
            this.label52.Name = "label52";
            resources.ApplyResources(this.label35, "label35");
            this.label35.ForeColor = System.Drawing.Color.Green;
            this.label35.Name = "label35";
            resources.ApplyResources(this.CCDT, "CCDT");
            this.CCDT.Name = "CCDT";
            this.CCDT.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            resources.ApplyResources(this.CCDTA2, "CCDTA2");
            this.CCDTA2.DecimalPlaces = 1;
            this.CCDTA2.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.CCDTA2.Name = "CCDTA2";
            this.CCDTA2.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            resources.ApplyResources(this.CCDTF, "CCDTF");
            this.CCDTF.DecimalPlaces = 1;
            this.CCDTF.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.CCDTF.Name = "CCDTF";
            this.CCDTF.Value = new decimal(new int[] {
            20,
            0,
            0,
            -2147483648});
            resources.ApplyResources(this.CCDT2, "CCDT2");
            this.CCDT2.Name = "CCDT2";
            this.CCDT2.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            resources.ApplyResources(this.CCDTF2, "CCDTF2");
            this.CCDTF2.DecimalPlaces = 1;
            this.CCDTF2.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.CCDTF2.Name = "CCDTF2";
            this.CCDTF2.Value = new decimal(new int[] {
            20,
            0,
            0,
            -2147483648});
            resources.ApplyResources(this.CCDTI2, "CCDTI2");
            this.CCDTI2.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.CCDTI2.Name = "CCDTI2";
            this.CCDTI2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            resources.ApplyResources(this.CCDTI, "CCDTI");
            this.CCDTI.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.CCDTI.Name = "CCDTI";
            this.CCDTI.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.BackColor = System.Drawing.Color.Wheat;
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel7.Controls.Add(this.Sync_Old);
            this.panel7.Controls.Add(this.Test_Si_Open);
            this.panel7.Controls.Add(this.Ferme_Dome_Before);
            this.panel7.Controls.Add(this.Park_Dome);
            this.panel7.Controls.Add(this.label89);
            this.panel7.Controls.Add(this.HomeMountTimer);
            this.panel7.Controls.Add(this.label126);
            this.panel7.Controls.Add(this.DomeOpenTimer);
            this.panel7.Controls.Add(this.label121);
            this.panel7.Controls.Add(this.FHome_Dome);
            this.panel7.Controls.Add(this.label116);
            this.panel7.Controls.Add(this.OpenD);
            this.panel7.Controls.Add(this.TrackD);
            this.panel7.Controls.Add(this.CloseDome);
            this.panel7.Controls.Add(this.DomeCloseTimer);
            this.panel7.Controls.Add(this.label203);
            this.panel7.Controls.Add(this.label10);
            this.panel7.Name = "panel7";
            resources.ApplyResources(this.Sync_Old, "Sync_Old");
            this.Sync_Old.Name = "Sync_Old";
            this.Sync_Old.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.Test_Si_Open, "Test_Si_Open");
            this.Test_Si_Open.Name = "Test_Si_Open";
            this.Test_Si_Open.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.Ferme_Dome_Before, "Ferme_Dome_Before");
            this.Ferme_Dome_Before.Name = "Ferme_Dome_Before";
            this.Ferme_Dome_Before.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.Park_Dome, "Park_Dome");
            this.Park_Dome.Name = "Park_Dome";
            this.Park_Dome.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.label89, "label89");
            this.label89.ForeColor = System.Drawing.Color.Green;
            this.label89.Name = "label89";
            resources.ApplyResources(this.HomeMountTimer, "HomeMountTimer");
            this.HomeMountTimer.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.HomeMountTimer.Name = "HomeMountTimer";
            resources.ApplyResources(this.label126, "label126");
            this.label126.Name = "label126";
            resources.ApplyResources(this.DomeOpenTimer, "DomeOpenTimer");
            this.DomeOpenTimer.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.DomeOpenTimer.Name = "DomeOpenTimer";
            resources.ApplyResources(this.label121, "label121");
            this.label121.ForeColor = System.Drawing.Color.DarkBlue;
            this.label121.Name = "label121";
            resources.ApplyResources(this.FHome_Dome, "FHome_Dome");
            this.FHome_Dome.Name = "FHome_Dome";
            this.FHome_Dome.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.label116, "label116");
            this.label116.Name = "label116";
            resources.ApplyResources(this.OpenD, "OpenD");
            this.OpenD.Name = "OpenD";
            this.OpenD.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.TrackD, "TrackD");
            this.TrackD.Name = "TrackD";
            this.TrackD.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.CloseDome, "CloseDome");
            this.CloseDome.Name = "CloseDome";
            this.CloseDome.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.DomeCloseTimer, "DomeCloseTimer");
            this.DomeCloseTimer.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.DomeCloseTimer.Name = "DomeCloseTimer";
            resources.ApplyResources(this.label203, "label203");
            this.label203.Name = "label203";
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            resources.ApplyResources(this.WithSyncPark, "WithSyncPark");
            this.WithSyncPark.Name = "WithSyncPark";
            this.WithSyncPark.UseVisualStyleBackColor = true;
            this.WithSyncPark.CheckedChanged += new System.EventHandler(this.WithSync_CheckedChanged);
            resources.ApplyResources(this.HomeMount, "HomeMount");
            this.HomeMount.Name = "HomeMount";
            this.HomeMount.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.label181, "label181");
            this.label181.ForeColor = System.Drawing.Color.DarkBlue;
            this.label181.Name = "label181";
            resources.ApplyResources(this.ParkBegin, "ParkBegin");
            this.ParkBegin.Name = "ParkBegin";
            this.ParkBegin.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ParkT, "ParkT");
            this.ParkT.Name = "ParkT";
            this.ParkT.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.GotoFlat, "GotoFlat");
            this.GotoFlat.Name = "GotoFlat";
            this.GotoFlat.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            resources.ApplyResources(this.button45, "button45");
            this.button45.Name = "button45";
            this.button45.UseVisualStyleBackColor = true;
            this.button45.Click += new System.EventHandler(this.button45_Click);
            resources.ApplyResources(this.label192, "label192");
            this.label192.Name = "label192";
            resources.ApplyResources(this.VBS_ALLStop_Sess, "VBS_ALLStop_Sess");
            this.VBS_ALLStop_Sess.Name = "VBS_ALLStop_Sess";
            resources.ApplyResources(this.VBS_Start_Sess, "VBS_Start_Sess");
            this.VBS_Start_Sess.Name = "VBS_Start_Sess";
            resources.ApplyResources(this.VBS_StopFlat, "VBS_StopFlat");
            this.VBS_StopFlat.Name = "VBS_StopFlat";
            resources.ApplyResources(this.button20, "button20");
            this.button20.Name = "button20";
            this.button20.UseVisualStyleBackColor = true;
            this.button20.Click += new System.EventHandler(this.button20_Click);
            resources.ApplyResources(this.ParkTarget, "ParkTarget");
            this.ParkTarget.Name = "ParkTarget";
            this.ParkTarget.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.label114, "label114");
            this.label114.Name = "label114";
            resources.ApplyResources(this.button9, "button9");
            this.button9.Name = "button9";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click_1);
            resources.ApplyResources(this.ParkScope, "ParkScope");
            this.ParkScope.Name = "ParkScope";
            this.ParkScope.UseVisualStyleBackColor = true;
            this.ParkScope.Click += new System.EventHandler(this.button17_Click_1);
            resources.ApplyResources(this.label85, "label85");
            this.label85.Name = "label85";
            resources.ApplyResources(this.DECH6, "DECH6");
            this.DECH6.BackColor = System.Drawing.Color.DarkCyan;
            this.DECH6.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.DECH6.Name = "DECH6";
            this.DECH6.ReadOnly = true;
            resources.ApplyResources(this.label113, "label113");
            this.label113.Name = "label113";
            resources.ApplyResources(this.RAH6, "RAH6");
            this.RAH6.BackColor = System.Drawing.Color.DarkCyan;
            this.RAH6.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.RAH6.Name = "RAH6";
            this.RAH6.ReadOnly = true;
            resources.ApplyResources(this.button21, "button21");
            this.button21.Name = "button21";
            this.button21.UseVisualStyleBackColor = true;
            this.button21.Click += new System.EventHandler(this.button21_Click_1);
            resources.ApplyResources(this.SkymapPark, "SkymapPark");
            this.SkymapPark.Name = "SkymapPark";
            this.SkymapPark.UseVisualStyleBackColor = true;
            this.SkymapPark.Click += new System.EventHandler(this.button19_Click);
            resources.ApplyResources(this.VBS_StartFlat, "VBS_StartFlat");
            this.VBS_StartFlat.Name = "VBS_StartFlat";
            resources.ApplyResources(this.label117, "label117");
            this.label117.Name = "label117";
            resources.ApplyResources(this.lab, "lab");
            this.lab.Name = "lab";
            resources.ApplyResources(this.label118, "label118");
            this.label118.Name = "label118";
            resources.ApplyResources(this.button10, "button10");
            this.button10.Name = "button10";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click_1);
            resources.ApplyResources(this.VBS_Stop_Sess, "VBS_Stop_Sess");
            this.VBS_Stop_Sess.Name = "VBS_Stop_Sess";
            resources.ApplyResources(this.Goto5, "Goto5");
            this.Goto5.Name = "Goto5";
            this.Goto5.UseVisualStyleBackColor = true;
            this.Goto5.Click += new System.EventHandler(this.Goto5_Click);
            resources.ApplyResources(this.DECH5, "DECH5");
            this.DECH5.BackColor = System.Drawing.Color.DarkCyan;
            this.DECH5.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.DECH5.Name = "DECH5";
            this.DECH5.ReadOnly = true;
            resources.ApplyResources(this.RAH5, "RAH5");
            this.RAH5.BackColor = System.Drawing.Color.DarkCyan;
            this.RAH5.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.RAH5.Name = "RAH5";
            this.RAH5.ReadOnly = true;
            resources.ApplyResources(this.Getsky5, "Getsky5");
            this.Getsky5.Name = "Getsky5";
            this.Getsky5.UseVisualStyleBackColor = true;
            this.Getsky5.Click += new System.EventHandler(this.Getsky5_Click);
            resources.ApplyResources(this.FTP_Info, "FTP_Info");
            this.FTP_Info.BackColor = System.Drawing.Color.SteelBlue;
            this.FTP_Info.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.FTP_Info.Name = "FTP_Info";
            this.FTP_Info.ReadOnly = true;
            resources.ApplyResources(this.Temp_Refoc, "Temp_Refoc");
            this.Temp_Refoc.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.Temp_Refoc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Temp_Refoc.Controls.Add(this.button30);
            this.Temp_Refoc.Controls.Add(this.DITH_After);
            this.Temp_Refoc.Controls.Add(this.groupBox6);
            this.Temp_Refoc.Controls.Add(this.label139);
            this.Temp_Refoc.Controls.Add(this.label140);
            this.Temp_Refoc.Controls.Add(this.ExcludMerid);
            this.Temp_Refoc.Controls.Add(this.label135);
            this.Temp_Refoc.Controls.Add(this.label134);
            this.Temp_Refoc.Controls.Add(this.label133);
            this.Temp_Refoc.Controls.Add(this.AM_FOCUS);
            this.Temp_Refoc.Controls.Add(this.label124);
            this.Temp_Refoc.Controls.Add(this.Temp_EndF);
            this.Temp_Refoc.Controls.Add(this.label119);
            this.Temp_Refoc.Controls.Add(this.label129);
            this.Temp_Refoc.Controls.Add(this.Steps);
            this.Temp_Refoc.Controls.Add(this.Temp_Change);
            this.Temp_Refoc.Controls.Add(this.label128);
            this.Temp_Refoc.Controls.Add(this.Temp_Live);
            this.Temp_Refoc.Controls.Add(this.button24);
            this.Temp_Refoc.Controls.Add(this.MAPTemp);
            this.Temp_Refoc.Controls.Add(this.label127);
            this.Temp_Refoc.Controls.Add(this.label101);
            this.Temp_Refoc.Controls.Add(this.MaxTemp);
            this.Temp_Refoc.Controls.Add(this.DECShift);
            this.Temp_Refoc.Controls.Add(this.RAShift);
            this.Temp_Refoc.Controls.Add(this.button22);
            this.Temp_Refoc.Controls.Add(this.RefocusFM);
            this.Temp_Refoc.Controls.Add(this.HFDMax);
            this.Temp_Refoc.Controls.Add(this.label184);
            this.Temp_Refoc.Controls.Add(this.label1);
            this.Temp_Refoc.Controls.Add(this.FilterG);
            this.Temp_Refoc.Controls.Add(this.MinAlt);
            this.Temp_Refoc.Controls.Add(this.SelectStarForMap);
            this.Temp_Refoc.Name = "Temp_Refoc";
            resources.ApplyResources(this.button30, "button30");
            this.button30.BackColor = System.Drawing.Color.Cyan;
            this.button30.Name = "button30";
            this.button30.UseVisualStyleBackColor = false;
            this.button30.Click += new System.EventHandler(this.button30_Click_1);
            resources.ApplyResources(this.DITH_After, "DITH_After");
            this.DITH_After.Name = "DITH_After";
            this.DITH_After.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Controls.Add(this.label130);
            this.groupBox6.Controls.Add(this.Camera1);
            this.groupBox6.Controls.Add(this.Camera2);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            resources.ApplyResources(this.label130, "label130");
            this.label130.Name = "label130";
            resources.ApplyResources(this.Camera1, "Camera1");
            this.Camera1.Checked = true;
            this.Camera1.Name = "Camera1";
            this.Camera1.TabStop = true;
            this.Camera1.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.Camera2, "Camera2");
            this.Camera2.Name = "Camera2";
            this.Camera2.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.label139, "label139");
            this.label139.ForeColor = System.Drawing.Color.Green;
            this.label139.Name = "label139";
            resources.ApplyResources(this.label140, "label140");
            this.label140.ForeColor = System.Drawing.Color.Crimson;
            this.label140.Name = "label140";
            resources.ApplyResources(this.ExcludMerid, "ExcludMerid");
            this.ExcludMerid.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.ExcludMerid.Name = "ExcludMerid";
            resources.ApplyResources(this.label135, "label135");
            this.label135.ForeColor = System.Drawing.Color.Green;
            this.label135.Name = "label135";
            resources.ApplyResources(this.label134, "label134");
            this.label134.ForeColor = System.Drawing.Color.Green;
            this.label134.Name = "label134";




        }
    }
}
