namespace MaxPilote
{
    partial class MaxViewer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaxViewer));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.explorer1 = new WindowsExplorer.ExplorerTree();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.button50 = new System.Windows.Forms.Button();
            this.AnimBar1 = new System.Windows.Forms.ProgressBar();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.FileInD = new System.Windows.Forms.ColumnHeader();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panel16 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.Pix = new System.Windows.Forms.Button();
            this.High_STF = new System.Windows.Forms.Button();
            this.Med_STF = new System.Windows.Forms.Button();
            this.Normal_STF = new System.Windows.Forms.Button();
            this.InfoOn = new System.Windows.Forms.Button();
            this.Compare = new System.Windows.Forms.Button();
            this.UpDown = new System.Windows.Forms.Button();
            this.Zoom = new System.Windows.Forms.TextBox();
            this.File_Calib = new System.Windows.Forms.Button();
            this.Calibrate = new System.Windows.Forms.CheckBox();
            this.Rotate = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.HotPixelFilter = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.HistoViewer = new System.Windows.Forms.PictureBox();
            this.listBoxW = new System.Windows.Forms.ListBox();
            this.MinHistoC = new System.Windows.Forms.TrackBar();
            this.MaxHistoC = new System.Windows.Forms.TrackBar();
            this.MaxHistoW = new System.Windows.Forms.TextBox();
            this.label194 = new System.Windows.Forms.Label();
            this.MinHistoW = new System.Windows.Forms.TextBox();
            this.label193 = new System.Windows.Forms.Label();
            this.zoomBox1 = new MaxPiloteDll.ZoomBox();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HistoViewer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinHistoC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxHistoC)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer3);
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            // 
            // splitContainer3
            // 
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.explorer1);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer4);
            // 
            // explorer1
            // 
            this.explorer1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.explorer1, "explorer1");
            this.explorer1.Name = "explorer1";
            this.explorer1.SelectedPath = "C:\\";
            this.explorer1.ShowAddressbar = true;
            this.explorer1.ShowMyDocuments = true;
            this.explorer1.ShowMyFavorites = true;
            this.explorer1.ShowMyNetwork = true;
            this.explorer1.ShowToolbar = true;
            // 
            // splitContainer4
            // 
            resources.ApplyResources(this.splitContainer4, "splitContainer4");
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.button50);
            this.splitContainer4.Panel1.Controls.Add(this.AnimBar1);
            this.splitContainer4.Panel1.Controls.Add(this.button4);
            this.splitContainer4.Panel1.Controls.Add(this.button3);
            this.splitContainer4.Panel1.Controls.Add(this.button2);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.listView1);
            // 
            // button50
            // 
            this.button50.BackColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.button50, "button50");
            this.button50.Name = "button50";
            this.button50.UseVisualStyleBackColor = false;
            this.button50.Click += new System.EventHandler(this.button50_Click);
            // 
            // AnimBar1
            // 
            resources.ApplyResources(this.AnimBar1, "AnimBar1");
            this.AnimBar1.Name = "AnimBar1";
            this.AnimBar1.Step = 1;
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.LightSkyBlue;
            resources.ApplyResources(this.button4, "button4");
            this.button4.Name = "button4";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.LightSkyBlue;
            resources.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.LightSkyBlue;
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // listView1
            // 
            this.listView1.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listView1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.FileInD});
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HoverSelection = true;
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseClick);
            // 
            // FileInD
            // 
            resources.ApplyResources(this.FileInD, "FileInD");
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.panel16);
            resources.ApplyResources(this.splitContainer2.Panel1, "splitContainer2.Panel1");
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.zoomBox1);
            resources.ApplyResources(this.splitContainer2.Panel2, "splitContainer2.Panel2");
            // 
            // panel16
            // 
            this.panel16.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel16.Controls.Add(this.panel10);
            this.panel16.Controls.Add(this.HistoViewer);
            this.panel16.Controls.Add(this.listBoxW);
            this.panel16.Controls.Add(this.MinHistoC);
            this.panel16.Controls.Add(this.MaxHistoC);
            this.panel16.Controls.Add(this.MaxHistoW);
            this.panel16.Controls.Add(this.label194);
            this.panel16.Controls.Add(this.MinHistoW);
            this.panel16.Controls.Add(this.label193);
            resources.ApplyResources(this.panel16, "panel16");
            this.panel16.Name = "panel16";
            this.panel16.SizeChanged += new System.EventHandler(this.panel16_SizeChanged);
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel10.Controls.Add(this.Pix);
            this.panel10.Controls.Add(this.High_STF);
            this.panel10.Controls.Add(this.Med_STF);
            this.panel10.Controls.Add(this.Normal_STF);
            this.panel10.Controls.Add(this.InfoOn);
            this.panel10.Controls.Add(this.Compare);
            this.panel10.Controls.Add(this.UpDown);
            this.panel10.Controls.Add(this.Zoom);
            this.panel10.Controls.Add(this.File_Calib);
            this.panel10.Controls.Add(this.Calibrate);
            this.panel10.Controls.Add(this.Rotate);
            this.panel10.Controls.Add(this.button6);
            this.panel10.Controls.Add(this.HotPixelFilter);
            this.panel10.Controls.Add(this.button1);
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Name = "panel10";
            // 
            // Pix
            // 
            this.Pix.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.Pix, "Pix");
            this.Pix.ForeColor = System.Drawing.Color.White;
            this.Pix.Name = "Pix";
            this.Pix.UseVisualStyleBackColor = false;
            this.Pix.Click += new System.EventHandler(this.Pix_Click);
            // 
            // High_STF
            // 
            resources.ApplyResources(this.High_STF, "High_STF");
            this.High_STF.Name = "High_STF";
            this.High_STF.UseVisualStyleBackColor = true;
            this.High_STF.Click += new System.EventHandler(this.High_STF_Click);
            // 
            // Med_STF
            // 
            resources.ApplyResources(this.Med_STF, "Med_STF");
            this.Med_STF.Name = "Med_STF";
            this.Med_STF.UseVisualStyleBackColor = true;
            this.Med_STF.Click += new System.EventHandler(this.Med_STF_Click);
            // 
            // Normal_STF
            // 
            resources.ApplyResources(this.Normal_STF, "Normal_STF");
            this.Normal_STF.Name = "Normal_STF";
            this.Normal_STF.UseVisualStyleBackColor = true;
            this.Normal_STF.Click += new System.EventHandler(this.Normal_STF_Click);
            // 
            // InfoOn
            // 
            this.InfoOn.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.InfoOn, "InfoOn");
            this.InfoOn.ForeColor = System.Drawing.Color.White;
            this.InfoOn.Name = "InfoOn";
            this.InfoOn.UseVisualStyleBackColor = false;
            this.InfoOn.Click += new System.EventHandler(this.button5_Click_1);
            // 
            // Compare
            // 
            this.Compare.BackColor = System.Drawing.SystemColors.InfoText;
            resources.ApplyResources(this.Compare, "Compare");
            this.Compare.Name = "Compare";
            this.Compare.UseVisualStyleBackColor = false;
            this.Compare.Click += new System.EventHandler(this.Compare_Click);
            // 
            // UpDown
            // 
            this.UpDown.BackColor = System.Drawing.SystemColors.InfoText;
            resources.ApplyResources(this.UpDown, "UpDown");
            this.UpDown.Name = "UpDown";
            this.UpDown.UseVisualStyleBackColor = false;
            this.UpDown.Click += new System.EventHandler(this.button7_Click);
            // 
            // Zoom
            // 
            this.Zoom.BackColor = System.Drawing.Color.DarkCyan;
            this.Zoom.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.Zoom, "Zoom");
            this.Zoom.Name = "Zoom";
            this.Zoom.ReadOnly = true;
            // 
            // File_Calib
            // 
            resources.ApplyResources(this.File_Calib, "File_Calib");
            this.File_Calib.ForeColor = System.Drawing.Color.SeaGreen;
            this.File_Calib.Name = "File_Calib";
            this.File_Calib.UseVisualStyleBackColor = true;
            this.File_Calib.Click += new System.EventHandler(this.button1_Click);
            // 
            // Calibrate
            // 
            resources.ApplyResources(this.Calibrate, "Calibrate");
            this.Calibrate.ForeColor = System.Drawing.Color.SeaGreen;
            this.Calibrate.Name = "Calibrate";
            this.Calibrate.UseVisualStyleBackColor = true;
            this.Calibrate.CheckedChanged += new System.EventHandler(this.Calibrate_CheckedChanged);
            // 
            // Rotate
            // 
            this.Rotate.BackColor = System.Drawing.SystemColors.InfoText;
            resources.ApplyResources(this.Rotate, "Rotate");
            this.Rotate.Name = "Rotate";
            this.Rotate.UseVisualStyleBackColor = false;
            this.Rotate.Click += new System.EventHandler(this.button5_Click);
            // 
            // button6
            // 
            resources.ApplyResources(this.button6, "button6");
            this.button6.Name = "button6";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // HotPixelFilter
            // 
            resources.ApplyResources(this.HotPixelFilter, "HotPixelFilter");
            this.HotPixelFilter.ForeColor = System.Drawing.Color.DarkRed;
            this.HotPixelFilter.Name = "HotPixelFilter";
            this.HotPixelFilter.UseVisualStyleBackColor = true;
            this.HotPixelFilter.CheckedChanged += new System.EventHandler(this.checkFilter_CheckedChanged);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.button1, "button1");
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // HistoViewer
            // 
            this.HistoViewer.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.HistoViewer, "HistoViewer");
            this.HistoViewer.Name = "HistoViewer";
            this.HistoViewer.TabStop = false;
            // 
            // listBoxW
            // 
            this.listBoxW.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.listBoxW, "listBoxW");
            this.listBoxW.ForeColor = System.Drawing.Color.White;
            this.listBoxW.FormattingEnabled = true;
            this.listBoxW.Name = "listBoxW";
            // 
            // MinHistoC
            // 
            resources.ApplyResources(this.MinHistoC, "MinHistoC");
            this.MinHistoC.Maximum = 5000;
            this.MinHistoC.Name = "MinHistoC";
            this.MinHistoC.TickFrequency = 10000;
            this.MinHistoC.TickStyle = System.Windows.Forms.TickStyle.None;
            this.MinHistoC.Scroll += new System.EventHandler(this.MinHistoC_Scroll);
            // 
            // MaxHistoC
            // 
            resources.ApplyResources(this.MaxHistoC, "MaxHistoC");
            this.MaxHistoC.Maximum = 65535;
            this.MaxHistoC.Name = "MaxHistoC";
            this.MaxHistoC.TickFrequency = 10000;
            this.MaxHistoC.TickStyle = System.Windows.Forms.TickStyle.None;
            this.MaxHistoC.Scroll += new System.EventHandler(this.MaxHistoC_Scroll);
            // 
            // MaxHistoW
            // 
            this.MaxHistoW.BackColor = System.Drawing.Color.Aquamarine;
            this.MaxHistoW.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.MaxHistoW, "MaxHistoW");
            this.MaxHistoW.Name = "MaxHistoW";
            this.MaxHistoW.TextChanged += new System.EventHandler(this.MaxHistoW_TextChanged);
            // 
            // label194
            // 
            resources.ApplyResources(this.label194, "label194");
            this.label194.Name = "label194";
            // 
            // MinHistoW
            // 
            this.MinHistoW.BackColor = System.Drawing.Color.Aquamarine;
            this.MinHistoW.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.MinHistoW, "MinHistoW");
            this.MinHistoW.Name = "MinHistoW";
            this.MinHistoW.TextChanged += new System.EventHandler(this.MinHistoW_TextChanged);
            // 
            // label193
            // 
            resources.ApplyResources(this.label193, "label193");
            this.label193.Name = "label193";
            // 
            // zoomBox1
            // 
            this.zoomBox1.Border = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.zoomBox1, "zoomBox1");
            this.zoomBox1.Name = "zoomBox1";
            this.zoomBox1.Picture = null;
            this.zoomBox1.View_Info = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // MaxViewer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "MaxViewer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MaxViewer_FormClosing);
            this.Load += new System.EventHandler(this.MaxViewer_Load);
            this.ResizeEnd += new System.EventHandler(this.MaxViewer_ResizeEnd);
            this.LocationChanged += new System.EventHandler(this.MaxViewer_LocationChanged);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HistoViewer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinHistoC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxHistoC)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TextBox MaxHistoW;
        private System.Windows.Forms.TextBox MinHistoW;
        private System.Windows.Forms.Label label193;
        private System.Windows.Forms.Label label194;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader FileInD;
        private System.Windows.Forms.TrackBar MaxHistoC;
        private System.Windows.Forms.TrackBar MinHistoC;
        private System.Windows.Forms.ListBox listBoxW;
        private System.Windows.Forms.PictureBox HistoViewer;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private WindowsExplorer.ExplorerTree explorer1;
        private System.Windows.Forms.CheckBox HotPixelFilter;
        private System.Windows.Forms.CheckBox Calibrate;
        private System.Windows.Forms.Button File_Calib;
        private System.Windows.Forms.ProgressBar AnimBar1;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.Button button50;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button Rotate;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.TextBox Zoom;
        private System.Windows.Forms.Button UpDown;
        private MaxPiloteDll.ZoomBox zoomBox1;
        private System.Windows.Forms.Button Compare;
        private System.Windows.Forms.Button InfoOn;
        private System.Windows.Forms.Button High_STF;
        private System.Windows.Forms.Button Med_STF;
        private System.Windows.Forms.Button Normal_STF;
        private System.Windows.Forms.Button Pix;
    }
}
