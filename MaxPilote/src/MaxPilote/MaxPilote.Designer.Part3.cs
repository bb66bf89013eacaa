namespace MaxPilote
{
    public partial class MaxPilote
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaxPilote));
            this.MaxFWHM8.BackColor = System.Drawing.Color.MistyRose;
            this.MaxFWHM8.DecimalPlaces = 1;
            this.MaxFWHM8.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MaxFWHM8.Name = "MaxFWHM8";
            resources.ApplyResources(this.MaxBackG5, "MaxBackG5");
            this.MaxBackG5.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.MaxBackG5.Name = "MaxBackG5";
            resources.ApplyResources(this.MaxFWHM7, "MaxFWHM7");
            this.MaxFWHM7.BackColor = System.Drawing.Color.MistyRose;
            this.MaxFWHM7.DecimalPlaces = 1;
            this.MaxFWHM7.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MaxFWHM7.Name = "MaxFWHM7";
            resources.ApplyResources(this.MaxRound4, "MaxRound4");
            this.MaxRound4.Name = "MaxRound4";
            resources.ApplyResources(this.MaxFWHM6, "MaxFWHM6");
            this.MaxFWHM6.BackColor = System.Drawing.Color.MistyRose;
            this.MaxFWHM6.DecimalPlaces = 1;
            this.MaxFWHM6.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MaxFWHM6.Name = "MaxFWHM6";
            resources.ApplyResources(this.MaxFWHM10, "MaxFWHM10");
            this.MaxFWHM10.BackColor = System.Drawing.Color.MistyRose;
            this.MaxFWHM10.DecimalPlaces = 1;
            this.MaxFWHM10.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MaxFWHM10.Name = "MaxFWHM10";
            resources.ApplyResources(this.MaxBackG1, "MaxBackG1");
            this.MaxBackG1.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.MaxBackG1.Name = "MaxBackG1";
            resources.ApplyResources(this.MaxFWHM9, "MaxFWHM9");
            this.MaxFWHM9.BackColor = System.Drawing.Color.MistyRose;
            this.MaxFWHM9.DecimalPlaces = 1;
            this.MaxFWHM9.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MaxFWHM9.Name = "MaxFWHM9";
            resources.ApplyResources(this.label200, "label200");
            this.label200.Name = "label200";
            resources.ApplyResources(this.MaxFWHM5, "MaxFWHM5");
            this.MaxFWHM5.BackColor = System.Drawing.Color.MistyRose;
            this.MaxFWHM5.DecimalPlaces = 1;
            this.MaxFWHM5.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MaxFWHM5.Name = "MaxFWHM5";
            resources.ApplyResources(this.button17, "button17");
            this.button17.Name = "button17";
            this.button17.UseVisualStyleBackColor = true;
            this.button17.Click += new System.EventHandler(this.button17_Click_2);
            resources.ApplyResources(this.label199, "label199");
            this.label199.Name = "label199";
            resources.ApplyResources(this.MaxFWHM2, "MaxFWHM2");
            this.MaxFWHM2.BackColor = System.Drawing.Color.MistyRose;
            this.MaxFWHM2.DecimalPlaces = 1;
            this.MaxFWHM2.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MaxFWHM2.Name = "MaxFWHM2";
            resources.ApplyResources(this.MaxFWHM3, "MaxFWHM3");
            this.MaxFWHM3.BackColor = System.Drawing.Color.MistyRose;
            this.MaxFWHM3.DecimalPlaces = 1;
            this.MaxFWHM3.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MaxFWHM3.Name = "MaxFWHM3";
            resources.ApplyResources(this.label204, "label204");
            this.label204.Name = "label204";
            resources.ApplyResources(this.MaxFWHM1, "MaxFWHM1");
            this.MaxFWHM1.BackColor = System.Drawing.Color.MistyRose;
            this.MaxFWHM1.DecimalPlaces = 1;
            this.MaxFWHM1.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MaxFWHM1.Name = "MaxFWHM1";
            resources.ApplyResources(this.button16, "button16");
            this.button16.Name = "button16";
            this.button16.UseVisualStyleBackColor = true;
            this.button16.Click += new System.EventHandler(this.button16_Click_1);
            resources.ApplyResources(this.MaxFWHM4, "MaxFWHM4");
            this.MaxFWHM4.BackColor = System.Drawing.Color.MistyRose;
            this.MaxFWHM4.DecimalPlaces = 1;
            this.MaxFWHM4.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MaxFWHM4.Name = "MaxFWHM4";
            resources.ApplyResources(this.MaxRound1, "MaxRound1");
            this.MaxRound1.Name = "MaxRound1";
            resources.ApplyResources(this.MaxRound8, "MaxRound8");
            this.MaxRound8.Name = "MaxRound8";
            resources.ApplyResources(this.MaxRound7, "MaxRound7");
            this.MaxRound7.Name = "MaxRound7";
            resources.ApplyResources(this.MaxBackG4, "MaxBackG4");
            this.MaxBackG4.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.MaxBackG4.Name = "MaxBackG4";
            resources.ApplyResources(this.MaxBackG10, "MaxBackG10");
            this.MaxBackG10.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.MaxBackG10.Name = "MaxBackG10";
            resources.ApplyResources(this.MaxRound6, "MaxRound6");
            this.MaxRound6.Name = "MaxRound6";
            resources.ApplyResources(this.MaxBackG6, "MaxBackG6");
            this.MaxBackG6.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.MaxBackG6.Name = "MaxBackG6";
            resources.ApplyResources(this.MaxRound10, "MaxRound10");
            this.MaxRound10.Name = "MaxRound10";
            resources.ApplyResources(this.MaxRound3, "MaxRound3");
            this.MaxRound3.Name = "MaxRound3";
            resources.ApplyResources(this.MaxBackG9, "MaxBackG9");
            this.MaxBackG9.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.MaxBackG9.Name = "MaxBackG9";
            resources.ApplyResources(this.button19, "button19");
            this.button19.Name = "button19";
            this.button19.UseVisualStyleBackColor = true;
            this.button19.Click += new System.EventHandler(this.button19_Click_2);
            resources.ApplyResources(this.MaxRound9, "MaxRound9");
            this.MaxRound9.Name = "MaxRound9";
            resources.ApplyResources(this.MaxRound2, "MaxRound2");
            this.MaxRound2.Name = "MaxRound2";
            resources.ApplyResources(this.MaxBackG7, "MaxBackG7");
            this.MaxBackG7.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.MaxBackG7.Name = "MaxBackG7";
            resources.ApplyResources(this.MaxBackG2, "MaxBackG2");
            this.MaxBackG2.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.MaxBackG2.Name = "MaxBackG2";
            resources.ApplyResources(this.label202, "label202");
            this.label202.Name = "label202";
            resources.ApplyResources(this.MaxBackG3, "MaxBackG3");
            this.MaxBackG3.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.MaxBackG3.Name = "MaxBackG3";
            resources.ApplyResources(this.MaxBackG8, "MaxBackG8");
            this.MaxBackG8.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.MaxBackG8.Name = "MaxBackG8";
            resources.ApplyResources(this.label201, "label201");
            this.label201.Name = "label201";
            resources.ApplyResources(this.label205, "label205");
            this.label205.Name = "label205";
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.TISO);
            this.panel3.Controls.Add(this.label193);
            this.panel3.Controls.Add(this.TakeDark);
            this.panel3.Controls.Add(this.ISO);
            this.panel3.Controls.Add(this.TakeDarkExpo);
            this.panel3.Name = "panel3";
            resources.ApplyResources(this.TISO, "TISO");
            this.TISO.Name = "TISO";
            resources.ApplyResources(this.label193, "label193");
            this.label193.ForeColor = System.Drawing.Color.Green;
            this.label193.Name = "label193";
            resources.ApplyResources(this.TakeDark, "TakeDark");
            this.TakeDark.Name = "TakeDark";
            this.TakeDark.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ISO, "ISO");
            this.ISO.FormattingEnabled = true;
            this.ISO.Name = "ISO";
            resources.ApplyResources(this.TakeDarkExpo, "TakeDarkExpo");
            this.TakeDarkExpo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.TakeDarkExpo.Name = "TakeDarkExpo";
            this.TakeDarkExpo.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            resources.ApplyResources(this.panel29, "panel29");
            this.panel29.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel29.Controls.Add(this.MiniHFD1);
            this.panel29.Controls.Add(this.label7);
            this.panel29.Controls.Add(this.MiniHFD5);
            this.panel29.Controls.Add(this.MiniHFD9);
            this.panel29.Controls.Add(this.MiniHFD4);
            this.panel29.Controls.Add(this.MiniHFD10);
            this.panel29.Controls.Add(this.MiniHFD3);
            this.panel29.Controls.Add(this.MiniHFD6);
            this.panel29.Controls.Add(this.MiniHFD7);
            this.panel29.Controls.Add(this.label8);
            this.panel29.Controls.Add(this.MiniHFD8);
            this.panel29.Controls.Add(this.MiniHFD2);
            this.panel29.Controls.Add(this.MaxiHFD1);
            this.panel29.Controls.Add(this.label196);
            this.panel29.Controls.Add(this.MiniSQM2);
            this.panel29.Controls.Add(this.MaxiHFD5);
            this.panel29.Controls.Add(this.label207);
            this.panel29.Controls.Add(this.MaxiHFD9);
            this.panel29.Controls.Add(this.MaxiHFD4);
            this.panel29.Controls.Add(this.MiniSQM10);
            this.panel29.Controls.Add(this.MaxiHFD10);
            this.panel29.Controls.Add(this.MaxiHFD3);
            this.panel29.Controls.Add(this.MiniSQM6);
            this.panel29.Controls.Add(this.MaxiHFD6);
            this.panel29.Controls.Add(this.MiniSQM4);
            this.panel29.Controls.Add(this.MaxiHFD7);
            this.panel29.Controls.Add(this.MiniSQM3);
            this.panel29.Controls.Add(this.label180);
            this.panel29.Controls.Add(this.MaxiHFD8);
            this.panel29.Controls.Add(this.MaxiHFD2);
            this.panel29.Controls.Add(this.MiniSQM9);
            this.panel29.Controls.Add(this.MiniSQM7);
            this.panel29.Controls.Add(this.MiniSQM8);
            this.panel29.Controls.Add(this.MiniSQM5);
            this.panel29.Controls.Add(this.MiniSQM1);
            this.panel29.Controls.Add(this.label206);
            this.panel29.Name = "panel29";
            resources.ApplyResources(this.MiniHFD1, "MiniHFD1");
            this.MiniHFD1.BackColor = System.Drawing.Color.LightBlue;
            this.MiniHFD1.DecimalPlaces = 1;
            this.MiniHFD1.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MiniHFD1.Name = "MiniHFD1";
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            resources.ApplyResources(this.MiniHFD5, "MiniHFD5");
            this.MiniHFD5.BackColor = System.Drawing.Color.LightBlue;
            this.MiniHFD5.DecimalPlaces = 1;
            this.MiniHFD5.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MiniHFD5.Name = "MiniHFD5";
            resources.ApplyResources(this.MiniHFD9, "MiniHFD9");
            this.MiniHFD9.BackColor = System.Drawing.Color.LightBlue;
            this.MiniHFD9.DecimalPlaces = 1;
            this.MiniHFD9.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MiniHFD9.Name = "MiniHFD9";
            resources.ApplyResources(this.MiniHFD4, "MiniHFD4");
            this.MiniHFD4.BackColor = System.Drawing.Color.LightBlue;
            this.MiniHFD4.DecimalPlaces = 1;
            this.MiniHFD4.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MiniHFD4.Name = "MiniHFD4";
            resources.ApplyResources(this.MiniHFD10, "MiniHFD10");
            this.MiniHFD10.BackColor = System.Drawing.Color.LightBlue;
            this.MiniHFD10.DecimalPlaces = 1;
            this.MiniHFD10.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MiniHFD10.Name = "MiniHFD10";
            resources.ApplyResources(this.MiniHFD3, "MiniHFD3");
            this.MiniHFD3.BackColor = System.Drawing.Color.LightBlue;
            this.MiniHFD3.DecimalPlaces = 1;
            this.MiniHFD3.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MiniHFD3.Name = "MiniHFD3";
            resources.ApplyResources(this.MiniHFD6, "MiniHFD6");
            this.MiniHFD6.BackColor = System.Drawing.Color.LightBlue;
            this.MiniHFD6.DecimalPlaces = 1;
            this.MiniHFD6.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MiniHFD6.Name = "MiniHFD6";
            resources.ApplyResources(this.MiniHFD7, "MiniHFD7");
            this.MiniHFD7.BackColor = System.Drawing.Color.LightBlue;
            this.MiniHFD7.DecimalPlaces = 1;
            this.MiniHFD7.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MiniHFD7.Name = "MiniHFD7";
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            resources.ApplyResources(this.MiniHFD8, "MiniHFD8");
            this.MiniHFD8.BackColor = System.Drawing.Color.LightBlue;
            this.MiniHFD8.DecimalPlaces = 1;
            this.MiniHFD8.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MiniHFD8.Name = "MiniHFD8";
            resources.ApplyResources(this.MiniHFD2, "MiniHFD2");
            this.MiniHFD2.BackColor = System.Drawing.Color.LightBlue;
            this.MiniHFD2.DecimalPlaces = 1;
            this.MiniHFD2.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MiniHFD2.Name = "MiniHFD2";
            resources.ApplyResources(this.MaxiHFD1, "MaxiHFD1");
            this.MaxiHFD1.BackColor = System.Drawing.Color.MistyRose;
            this.MaxiHFD1.DecimalPlaces = 1;
            this.MaxiHFD1.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MaxiHFD1.Name = "MaxiHFD1";
            resources.ApplyResources(this.label196, "label196");
            this.label196.Name = "label196";
            resources.ApplyResources(this.MiniSQM2, "MiniSQM2");
            this.MiniSQM2.DecimalPlaces = 1;
            this.MiniSQM2.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MiniSQM2.Name = "MiniSQM2";
            resources.ApplyResources(this.MaxiHFD5, "MaxiHFD5");
            this.MaxiHFD5.BackColor = System.Drawing.Color.MistyRose;
            this.MaxiHFD5.DecimalPlaces = 1;
            this.MaxiHFD5.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MaxiHFD5.Name = "MaxiHFD5";
            resources.ApplyResources(this.label207, "label207");
            this.label207.Name = "label207";
            resources.ApplyResources(this.MaxiHFD9, "MaxiHFD9");
            this.MaxiHFD9.BackColor = System.Drawing.Color.MistyRose;
            this.MaxiHFD9.DecimalPlaces = 1;
            this.MaxiHFD9.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MaxiHFD9.Name = "MaxiHFD9";
            resources.ApplyResources(this.MaxiHFD4, "MaxiHFD4");
            this.MaxiHFD4.BackColor = System.Drawing.Color.MistyRose;
            this.MaxiHFD4.DecimalPlaces = 1;
            this.MaxiHFD4.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MaxiHFD4.Name = "MaxiHFD4";
            resources.ApplyResources(this.MiniSQM10, "MiniSQM10");
            this.MiniSQM10.DecimalPlaces = 1;
            this.MiniSQM10.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MiniSQM10.Name = "MiniSQM10";
            resources.ApplyResources(this.MaxiHFD10, "MaxiHFD10");
            this.MaxiHFD10.BackColor = System.Drawing.Color.MistyRose;
            this.MaxiHFD10.DecimalPlaces = 1;
            this.MaxiHFD10.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MaxiHFD10.Name = "MaxiHFD10";
            resources.ApplyResources(this.MaxiHFD3, "MaxiHFD3");
            this.MaxiHFD3.BackColor = System.Drawing.Color.MistyRose;
            this.MaxiHFD3.DecimalPlaces = 1;
            this.MaxiHFD3.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MaxiHFD3.Name = "MaxiHFD3";
            resources.ApplyResources(this.MiniSQM6, "MiniSQM6");
            this.MiniSQM6.DecimalPlaces = 1;
            this.MiniSQM6.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MiniSQM6.Name = "MiniSQM6";
            resources.ApplyResources(this.MaxiHFD6, "MaxiHFD6");
            this.MaxiHFD6.BackColor = System.Drawing.Color.MistyRose;
            this.MaxiHFD6.DecimalPlaces = 1;
            this.MaxiHFD6.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MaxiHFD6.Name = "MaxiHFD6";
            resources.ApplyResources(this.MiniSQM4, "MiniSQM4");
            this.MiniSQM4.DecimalPlaces = 1;
            this.MiniSQM4.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MiniSQM4.Name = "MiniSQM4";
            resources.ApplyResources(this.MaxiHFD7, "MaxiHFD7");
            this.MaxiHFD7.BackColor = System.Drawing.Color.MistyRose;
            this.MaxiHFD7.DecimalPlaces = 1;
            this.MaxiHFD7.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MaxiHFD7.Name = "MaxiHFD7";
            resources.ApplyResources(this.MiniSQM3, "MiniSQM3");
            this.MiniSQM3.DecimalPlaces = 1;
            this.MiniSQM3.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MiniSQM3.Name = "MiniSQM3";
            resources.ApplyResources(this.label180, "label180");
            this.label180.Name = "label180";
            resources.ApplyResources(this.MaxiHFD8, "MaxiHFD8");
            this.MaxiHFD8.BackColor = System.Drawing.Color.MistyRose;
            this.MaxiHFD8.DecimalPlaces = 1;
            this.MaxiHFD8.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MaxiHFD8.Name = "MaxiHFD8";
            resources.ApplyResources(this.MaxiHFD2, "MaxiHFD2");
            this.MaxiHFD2.BackColor = System.Drawing.Color.MistyRose;
            this.MaxiHFD2.DecimalPlaces = 1;
            this.MaxiHFD2.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MaxiHFD2.Name = "MaxiHFD2";
            resources.ApplyResources(this.MiniSQM9, "MiniSQM9");
            this.MiniSQM9.DecimalPlaces = 1;
            this.MiniSQM9.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MiniSQM9.Name = "MiniSQM9";
            resources.ApplyResources(this.MiniSQM7, "MiniSQM7");
            this.MiniSQM7.DecimalPlaces = 1;
            this.MiniSQM7.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MiniSQM7.Name = "MiniSQM7";
            resources.ApplyResources(this.MiniSQM8, "MiniSQM8");
            this.MiniSQM8.DecimalPlaces = 1;
            this.MiniSQM8.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MiniSQM8.Name = "MiniSQM8";
            resources.ApplyResources(this.MiniSQM5, "MiniSQM5");
            this.MiniSQM5.DecimalPlaces = 1;
            this.MiniSQM5.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MiniSQM5.Name = "MiniSQM5";
            resources.ApplyResources(this.MiniSQM1, "MiniSQM1");
            this.MiniSQM1.DecimalPlaces = 1;
            this.MiniSQM1.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MiniSQM1.Name = "MiniSQM1";
            resources.ApplyResources(this.label206, "label206");
            this.label206.Name = "label206";
            resources.ApplyResources(this.DisableTarget, "DisableTarget");
            this.DisableTarget.ForeColor = System.Drawing.Color.Crimson;
            this.DisableTarget.Name = "DisableTarget";
            this.DisableTarget.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.panel32, "panel32");
            this.panel32.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.panel32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel32.Controls.Add(this.label67);
            this.panel32.Controls.Add(this.label53);
            this.panel32.Controls.Add(this.MapT4);
            this.panel32.Controls.Add(this.MagF2);
            this.panel32.Controls.Add(this.MapE7);
            this.panel32.Controls.Add(this.MapT10);
            this.panel32.Controls.Add(this.MapE6);
            this.panel32.Controls.Add(this.MapT5);
            this.panel32.Controls.Add(this.MapT8);
            this.panel32.Controls.Add(this.MagF6);
            this.panel32.Controls.Add(this.MapT7);
            this.panel32.Controls.Add(this.button39);
            this.panel32.Controls.Add(this.button41);
            this.panel32.Controls.Add(this.MagF5);
            this.panel32.Controls.Add(this.BeginM9);
            this.panel32.Controls.Add(this.BeginM3);
            this.panel32.Controls.Add(this.MagF1);
            this.panel32.Controls.Add(this.MapT2);
            this.panel32.Controls.Add(this.MapT3);
            this.panel32.Controls.Add(this.label12);
            this.panel32.Controls.Add(this.BeginM8);
            this.panel32.Controls.Add(this.MapE4);
            this.panel32.Controls.Add(this.label43);
            this.panel32.Controls.Add(this.MapT9);
            this.panel32.Controls.Add(this.MapE10);
            this.panel32.Controls.Add(this.MapT1);
            this.panel32.Controls.Add(this.MagF9);
            this.panel32.Controls.Add(this.BeginM6);
            this.panel32.Controls.Add(this.MapE1);
            this.panel32.Controls.Add(this.MapE2);
            this.panel32.Controls.Add(this.MagF10);
            this.panel32.Controls.Add(this.MapE3);
            this.panel32.Controls.Add(this.BeginM2);
            this.panel32.Controls.Add(this.MapE5);
            this.panel32.Controls.Add(this.MapT6);
            this.panel32.Controls.Add(this.BeginM4);
            this.panel32.Controls.Add(this.MapE9);
            this.panel32.Controls.Add(this.MagF4);
            this.panel32.Controls.Add(this.BeginM5);
            this.panel32.Controls.Add(this.label68);
            this.panel32.Controls.Add(this.BeginM1);
            this.panel32.Controls.Add(this.button46);
            this.panel32.Controls.Add(this.BeginM10);
            this.panel32.Controls.Add(this.MagF7);
            this.panel32.Controls.Add(this.MapE8);
            this.panel32.Controls.Add(this.BeginM7);
            this.panel32.Controls.Add(this.label56);
            this.panel32.Controls.Add(this.MagF3);
            this.panel32.Controls.Add(this.label54);
            this.panel32.Controls.Add(this.MagF8);
            this.panel32.Name = "panel32";
            resources.ApplyResources(this.label67, "label67");
            this.label67.Name = "label67";
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            resources.ApplyResources(this.MapT4, "MapT4");
            this.MapT4.DecimalPlaces = 1;
            this.MapT4.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MapT4.Name = "MapT4";
            resources.ApplyResources(this.MagF2, "MagF2");
            this.MagF2.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.MagF2.Name = "MagF2";
            resources.ApplyResources(this.MapE7, "MapE7");
            this.MapE7.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.MapE7.Name = "MapE7";
            resources.ApplyResources(this.MapT10, "MapT10");
            this.MapT10.DecimalPlaces = 1;
            this.MapT10.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MapT10.Name = "MapT10";
            resources.ApplyResources(this.MapE6, "MapE6");
            this.MapE6.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.MapE6.Name = "MapE6";
            resources.ApplyResources(this.MapT5, "MapT5");
            this.MapT5.DecimalPlaces = 1;
            this.MapT5.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MapT5.Name = "MapT5";
            resources.ApplyResources(this.MapT8, "MapT8");
            this.MapT8.DecimalPlaces = 1;
            this.MapT8.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MapT8.Name = "MapT8";
            resources.ApplyResources(this.MagF6, "MagF6");
            this.MagF6.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.MagF6.Name = "MagF6";
            resources.ApplyResources(this.MapT7, "MapT7");
            this.MapT7.DecimalPlaces = 1;
            this.MapT7.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MapT7.Name = "MapT7";
            resources.ApplyResources(this.button39, "button39");
            this.button39.Name = "button39";
            this.button39.UseVisualStyleBackColor = true;
            this.button39.Click += new System.EventHandler(this.button39_Click);
            resources.ApplyResources(this.button41, "button41");
            this.button41.Name = "button41";
            this.button41.UseVisualStyleBackColor = true;
            this.button41.Click += new System.EventHandler(this.button41_Click);
            resources.ApplyResources(this.MagF5, "MagF5");
            this.MagF5.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.MagF5.Name = "MagF5";
            resources.ApplyResources(this.BeginM9, "BeginM9");
            this.BeginM9.Name = "BeginM9";
            this.BeginM9.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.BeginM3, "BeginM3");
            this.BeginM3.Name = "BeginM3";
            this.BeginM3.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.MagF1, "MagF1");
            this.MagF1.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.MagF1.Name = "MagF1";
            resources.ApplyResources(this.MapT2, "MapT2");
            this.MapT2.DecimalPlaces = 1;
            this.MapT2.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MapT2.Name = "MapT2";
            resources.ApplyResources(this.MapT3, "MapT3");
            this.MapT3.DecimalPlaces = 1;
            this.MapT3.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MapT3.Name = "MapT3";
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            resources.ApplyResources(this.BeginM8, "BeginM8");
            this.BeginM8.Name = "BeginM8";
            this.BeginM8.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.MapE4, "MapE4");
            this.MapE4.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.MapE4.Name = "MapE4";
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            resources.ApplyResources(this.MapT9, "MapT9");
            this.MapT9.DecimalPlaces = 1;
            this.MapT9.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MapT9.Name = "MapT9";
            resources.ApplyResources(this.MapE10, "MapE10");
            this.MapE10.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.MapE10.Name = "MapE10";
            resources.ApplyResources(this.MapT1, "MapT1");
            this.MapT1.DecimalPlaces = 1;
            this.MapT1.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MapT1.Name = "MapT1";
            resources.ApplyResources(this.MagF9, "MagF9");
            this.MagF9.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.MagF9.Name = "MagF9";
            resources.ApplyResources(this.BeginM6, "BeginM6");
            this.BeginM6.Name = "BeginM6";
            this.BeginM6.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.MapE1, "MapE1");
            this.MapE1.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.MapE1.Name = "MapE1";
            resources.ApplyResources(this.MapE2, "MapE2");
            this.MapE2.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.MapE2.Name = "MapE2";
            resources.ApplyResources(this.MagF10, "MagF10");
            this.MagF10.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.MagF10.Name = "MagF10";
            resources.ApplyResources(this.MapE3, "MapE3");
            this.MapE3.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.MapE3.Name = "MapE3";
            resources.ApplyResources(this.BeginM2, "BeginM2");
            this.BeginM2.Name = "BeginM2";
            this.BeginM2.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.MapE5, "MapE5");
            this.MapE5.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.MapE5.Name = "MapE5";
            resources.ApplyResources(this.MapT6, "MapT6");
            this.MapT6.DecimalPlaces = 1;
            this.MapT6.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MapT6.Name = "MapT6";
            resources.ApplyResources(this.BeginM4, "BeginM4");
            this.BeginM4.Name = "BeginM4";
            this.BeginM4.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.MapE9, "MapE9");
            this.MapE9.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.MapE9.Name = "MapE9";
            resources.ApplyResources(this.MagF4, "MagF4");
            this.MagF4.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.MagF4.Name = "MagF4";
            resources.ApplyResources(this.BeginM5, "BeginM5");
            this.BeginM5.Name = "BeginM5";
            this.BeginM5.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.label68, "label68");
            this.label68.Name = "label68";
            resources.ApplyResources(this.BeginM1, "BeginM1");
            this.BeginM1.Name = "BeginM1";
            this.BeginM1.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button46, "button46");
            this.button46.Name = "button46";
            this.button46.UseVisualStyleBackColor = true;
            this.button46.Click += new System.EventHandler(this.button46_Click);
            resources.ApplyResources(this.BeginM10, "BeginM10");
            this.BeginM10.Name = "BeginM10";
            this.BeginM10.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.MagF7, "MagF7");
            this.MagF7.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.MagF7.Name = "MagF7";
            resources.ApplyResources(this.MapE8, "MapE8");
            this.MapE8.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.MapE8.Name = "MapE8";
            resources.ApplyResources(this.BeginM7, "BeginM7");
            this.BeginM7.Name = "BeginM7";
            this.BeginM7.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.label56, "label56");
            this.label56.Name = "label56";
            resources.ApplyResources(this.MagF3, "MagF3");
            this.MagF3.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.MagF3.Name = "MagF3";
            resources.ApplyResources(this.label54, "label54");
            this.label54.Name = "label54";
            resources.ApplyResources(this.MagF8, "MagF8");
            this.MagF8.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.MagF8.Name = "MagF8";
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel11.Controls.Add(this.ExpT3);
            this.panel11.Controls.Add(this.Nbr4);
            this.panel11.Controls.Add(this.Nbr7);
            this.panel11.Controls.Add(this.Nbr3);
            this.panel11.Controls.Add(this.Done10);
            this.panel11.Controls.Add(this.Nbr10);
            this.panel11.Controls.Add(this.Done9);
            this.panel11.Controls.Add(this.Nbr6);
            this.panel11.Controls.Add(this.Filter4);
            this.panel11.Controls.Add(this.Done8);
            this.panel11.Controls.Add(this.label125);
            this.panel11.Controls.Add(this.Nbr8);
            this.panel11.Controls.Add(this.Done7);
            this.panel11.Controls.Add(this.Bin10);
            this.panel11.Controls.Add(this.Filter5);
            this.panel11.Controls.Add(this.Done6);
            this.panel11.Controls.Add(this.Nbr9);
            this.panel11.Controls.Add(this.Filter2);
            this.panel11.Controls.Add(this.Done5);
            this.panel11.Controls.Add(this.Filter8);
            this.panel11.Controls.Add(this.label19);
            this.panel11.Controls.Add(this.Done4);
            this.panel11.Controls.Add(this.Filter1);
            this.panel11.Controls.Add(this.label15);
            this.panel11.Controls.Add(this.Done3);
            this.panel11.Controls.Add(this.Bin9);
            this.panel11.Controls.Add(this.Filter9);
            this.panel11.Controls.Add(this.Done2);
            this.panel11.Controls.Add(this.Nbr2);
            this.panel11.Controls.Add(this.Filter10);
            this.panel11.Controls.Add(this.Done1);
            this.panel11.Controls.Add(this.Bin5);
            this.panel11.Controls.Add(this.Nbr5);
            this.panel11.Controls.Add(this.Bin4);
            this.panel11.Controls.Add(this.Bin2);
            this.panel11.Controls.Add(this.Bin3);
            this.panel11.Controls.Add(this.ExpT4);
            this.panel11.Controls.Add(this.Bin6);
            this.panel11.Controls.Add(this.button29);
            this.panel11.Controls.Add(this.Nbr1);
            this.panel11.Controls.Add(this.ExpT9);
            this.panel11.Controls.Add(this.Bin8);
            this.panel11.Controls.Add(this.label18);
            this.panel11.Controls.Add(this.Filter3);
            this.panel11.Controls.Add(this.Serie4);
            this.panel11.Controls.Add(this.ExpT7);
            this.panel11.Controls.Add(this.Serie5);
            this.panel11.Controls.Add(this.ExpT5);
            this.panel11.Controls.Add(this.ExpT6);
            this.panel11.Controls.Add(this.Name4);
            this.panel11.Controls.Add(this.Name1);
            this.panel11.Controls.Add(this.Name2);
            this.panel11.Controls.Add(this.ExpT1);
            this.panel11.Controls.Add(this.Bin1);
            this.panel11.Controls.Add(this.Serie9);
            this.panel11.Controls.Add(this.Filter6);
            this.panel11.Controls.Add(this.Serie7);
            this.panel11.Controls.Add(this.ExpT10);
            this.panel11.Controls.Add(this.Name3);
            this.panel11.Controls.Add(this.Serie1);
            this.panel11.Controls.Add(this.Serie10);
            this.panel11.Controls.Add(this.label38);
            this.panel11.Controls.Add(this.Serie2);
            this.panel11.Controls.Add(this.Name5);
            this.panel11.Controls.Add(this.Name7);
            this.panel11.Controls.Add(this.label16);
            this.panel11.Controls.Add(this.ExpT2);
            this.panel11.Controls.Add(this.Serie8);
            this.panel11.Controls.Add(this.label14);
            this.panel11.Controls.Add(this.Name9);
            this.panel11.Controls.Add(this.ExpT8);
            this.panel11.Controls.Add(this.Serie3);
            this.panel11.Controls.Add(this.Name6);
            this.panel11.Controls.Add(this.Bin7);
            this.panel11.Controls.Add(this.Name10);
            this.panel11.Controls.Add(this.Filter7);
            this.panel11.Controls.Add(this.Serie6);
            this.panel11.Controls.Add(this.Name8);
            this.panel11.Name = "panel11";
            resources.ApplyResources(this.ExpT3, "ExpT3");
            this.ExpT3.DecimalPlaces = 2;
            this.ExpT3.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.ExpT3.Name = "ExpT3";
            resources.ApplyResources(this.Nbr4, "Nbr4");
            this.Nbr4.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.Nbr4.Name = "Nbr4";
            resources.ApplyResources(this.Nbr7, "Nbr7");
            this.Nbr7.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.Nbr7.Name = "Nbr7";
            resources.ApplyResources(this.Nbr3, "Nbr3");
            this.Nbr3.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.Nbr3.Name = "Nbr3";
            resources.ApplyResources(this.Done10, "Done10");
            this.Done10.BackColor = System.Drawing.Color.DarkCyan;
            this.Done10.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Done10.Name = "Done10";
            this.Done10.ReadOnly = true;
            resources.ApplyResources(this.Nbr10, "Nbr10");
            this.Nbr10.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.Nbr10.Name = "Nbr10";
            resources.ApplyResources(this.Done9, "Done9");
            this.Done9.BackColor = System.Drawing.Color.DarkCyan;
            this.Done9.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Done9.Name = "Done9";
            this.Done9.ReadOnly = true;
            resources.ApplyResources(this.Nbr6, "Nbr6");
            this.Nbr6.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.Nbr6.Name = "Nbr6";
            resources.ApplyResources(this.Filter4, "Filter4");
            this.Filter4.FormattingEnabled = true;
            this.Filter4.Name = "Filter4";
            resources.ApplyResources(this.Done8, "Done8");
            this.Done8.BackColor = System.Drawing.Color.DarkCyan;
            this.Done8.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Done8.Name = "Done8";
            this.Done8.ReadOnly = true;
            resources.ApplyResources(this.label125, "label125");
            this.label125.Name = "label125";
            resources.ApplyResources(this.Nbr8, "Nbr8");
            this.Nbr8.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.Nbr8.Name = "Nbr8";
            resources.ApplyResources(this.Done7, "Done7");
            this.Done7.BackColor = System.Drawing.Color.DarkCyan;
            this.Done7.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Done7.Name = "Done7";
            this.Done7.ReadOnly = true;
            resources.ApplyResources(this.Bin10, "Bin10");
            this.Bin10.FormattingEnabled = true;
            this.Bin10.Name = "Bin10";
            resources.ApplyResources(this.Filter5, "Filter5");
            this.Filter5.FormattingEnabled = true;
            this.Filter5.Name = "Filter5";
            resources.ApplyResources(this.Done6, "Done6");
            this.Done6.BackColor = System.Drawing.Color.DarkCyan;
            this.Done6.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Done6.Name = "Done6";
            this.Done6.ReadOnly = true;
            resources.ApplyResources(this.Nbr9, "Nbr9");
            this.Nbr9.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.Nbr9.Name = "Nbr9";
            resources.ApplyResources(this.Filter2, "Filter2");
            this.Filter2.FormattingEnabled = true;
            this.Filter2.Name = "Filter2";
            resources.ApplyResources(this.Done5, "Done5");
            this.Done5.BackColor = System.Drawing.Color.DarkCyan;
            this.Done5.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Done5.Name = "Done5";
            this.Done5.ReadOnly = true;
            resources.ApplyResources(this.Filter8, "Filter8");
            this.Filter8.FormattingEnabled = true;
            this.Filter8.Name = "Filter8";
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            resources.ApplyResources(this.Done4, "Done4");
            this.Done4.BackColor = System.Drawing.Color.DarkCyan;
            this.Done4.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Done4.Name = "Done4";
            this.Done4.ReadOnly = true;
            resources.ApplyResources(this.Filter1, "Filter1");
            this.Filter1.FormattingEnabled = true;
            this.Filter1.Name = "Filter1";
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            resources.ApplyResources(this.Done3, "Done3");
            this.Done3.BackColor = System.Drawing.Color.DarkCyan;
            this.Done3.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Done3.Name = "Done3";
            this.Done3.ReadOnly = true;
            resources.ApplyResources(this.Bin9, "Bin9");
            this.Bin9.FormattingEnabled = true;
            this.Bin9.Name = "Bin9";
            resources.ApplyResources(this.Filter9, "Filter9");
            this.Filter9.FormattingEnabled = true;
            this.Filter9.Name = "Filter9";
            resources.ApplyResources(this.Done2, "Done2");
            this.Done2.BackColor = System.Drawing.Color.DarkCyan;
            this.Done2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Done2.Name = "Done2";
            this.Done2.ReadOnly = true;
            resources.ApplyResources(this.Nbr2, "Nbr2");
            this.Nbr2.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.Nbr2.Name = "Nbr2";
            resources.ApplyResources(this.Filter10, "Filter10");
            this.Filter10.FormattingEnabled = true;
            this.Filter10.Name = "Filter10";
            resources.ApplyResources(this.Done1, "Done1");
            this.Done1.BackColor = System.Drawing.Color.DarkCyan;
            this.Done1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Done1.Name = "Done1";
            this.Done1.ReadOnly = true;
            resources.ApplyResources(this.Bin5, "Bin5");
            this.Bin5.FormattingEnabled = true;
            this.Bin5.Name = "Bin5";
            resources.ApplyResources(this.Nbr5, "Nbr5");
            this.Nbr5.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.Nbr5.Name = "Nbr5";
            resources.ApplyResources(this.Bin4, "Bin4");
            this.Bin4.FormattingEnabled = true;
            this.Bin4.Name = "Bin4";
            resources.ApplyResources(this.Bin2, "Bin2");
            this.Bin2.FormattingEnabled = true;
            this.Bin2.Name = "Bin2";
            resources.ApplyResources(this.Bin3, "Bin3");
            this.Bin3.FormattingEnabled = true;
            this.Bin3.Name = "Bin3";
            resources.ApplyResources(this.ExpT4, "ExpT4");
            this.ExpT4.DecimalPlaces = 2;
            this.ExpT4.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.ExpT4.Name = "ExpT4";
            resources.ApplyResources(this.Bin6, "Bin6");
            this.Bin6.FormattingEnabled = true;
            this.Bin6.Name = "Bin6";
            resources.ApplyResources(this.button29, "button29");
            this.button29.Name = "button29";
            this.button29.UseVisualStyleBackColor = true;
            this.button29.Click += new System.EventHandler(this.button29_Click_1);
            resources.ApplyResources(this.Nbr1, "Nbr1");
            this.Nbr1.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.Nbr1.Name = "Nbr1";
            resources.ApplyResources(this.ExpT9, "ExpT9");
            this.ExpT9.DecimalPlaces = 2;
            this.ExpT9.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.ExpT9.Name = "ExpT9";
            resources.ApplyResources(this.Bin8, "Bin8");
            this.Bin8.FormattingEnabled = true;
            this.Bin8.Name = "Bin8";
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            resources.ApplyResources(this.Filter3, "Filter3");
            this.Filter3.FormattingEnabled = true;
            this.Filter3.Name = "Filter3";
            resources.ApplyResources(this.Serie4, "Serie4");
            this.Serie4.Name = "Serie4";
            this.Serie4.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ExpT7, "ExpT7");
            this.ExpT7.DecimalPlaces = 2;
            this.ExpT7.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.ExpT7.Name = "ExpT7";
            resources.ApplyResources(this.Serie5, "Serie5");
            this.Serie5.Name = "Serie5";
            this.Serie5.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ExpT5, "ExpT5");
            this.ExpT5.DecimalPlaces = 2;
            this.ExpT5.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.ExpT5.Name = "ExpT5";
            resources.ApplyResources(this.ExpT6, "ExpT6");
            this.ExpT6.DecimalPlaces = 2;
            this.ExpT6.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.ExpT6.Name = "ExpT6";
            resources.ApplyResources(this.Name4, "Name4");
            this.Name4.Name = "Name4";
            resources.ApplyResources(this.Name1, "Name1");
            this.Name1.Name = "Name1";
            resources.ApplyResources(this.Name2, "Name2");
            this.Name2.Name = "Name2";
            resources.ApplyResources(this.ExpT1, "ExpT1");
            this.ExpT1.DecimalPlaces = 2;
            this.ExpT1.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.ExpT1.Name = "ExpT1";
            resources.ApplyResources(this.Bin1, "Bin1");
            this.Bin1.FormattingEnabled = true;
            this.Bin1.Name = "Bin1";
            resources.ApplyResources(this.Serie9, "Serie9");
            this.Serie9.Name = "Serie9";
            this.Serie9.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.Filter6, "Filter6");
            this.Filter6.FormattingEnabled = true;
            this.Filter6.Name = "Filter6";
            resources.ApplyResources(this.Serie7, "Serie7");
            this.Serie7.Name = "Serie7";
            this.Serie7.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ExpT10, "ExpT10");
            this.ExpT10.DecimalPlaces = 2;
            this.ExpT10.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.ExpT10.Name = "ExpT10";
            resources.ApplyResources(this.Name3, "Name3");
            this.Name3.Name = "Name3";
            resources.ApplyResources(this.Serie1, "Serie1");
            this.Serie1.Name = "Serie1";
            this.Serie1.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.Serie10, "Serie10");
            this.Serie10.Name = "Serie10";
            this.Serie10.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            resources.ApplyResources(this.Serie2, "Serie2");
            this.Serie2.Name = "Serie2";
            this.Serie2.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.Name5, "Name5");
            this.Name5.Name = "Name5";
            resources.ApplyResources(this.Name7, "Name7");
            this.Name7.Name = "Name7";
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            resources.ApplyResources(this.ExpT2, "ExpT2");
            this.ExpT2.DecimalPlaces = 2;
            this.ExpT2.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.ExpT2.Name = "ExpT2";
            resources.ApplyResources(this.Serie8, "Serie8");
            this.Serie8.Name = "Serie8";
            this.Serie8.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            resources.ApplyResources(this.Name9, "Name9");
            this.Name9.Name = "Name9";
            resources.ApplyResources(this.ExpT8, "ExpT8");
            this.ExpT8.DecimalPlaces = 2;
            this.ExpT8.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.ExpT8.Name = "ExpT8";
            resources.ApplyResources(this.Serie3, "Serie3");
            this.Serie3.Name = "Serie3";
            this.Serie3.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.Name6, "Name6");
            this.Name6.Name = "Name6";
            resources.ApplyResources(this.Bin7, "Bin7");
            this.Bin7.FormattingEnabled = true;
            this.Bin7.Name = "Bin7";
            resources.ApplyResources(this.Name10, "Name10");
            this.Name10.Name = "Name10";
            resources.ApplyResources(this.Filter7, "Filter7");
            this.Filter7.FormattingEnabled = true;
            this.Filter7.Name = "Filter7";
            resources.ApplyResources(this.Serie6, "Serie6");
            this.Serie6.Name = "Serie6";
            this.Serie6.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.Name8, "Name8");
            this.Name8.Name = "Name8";
            resources.ApplyResources(this.Split, "Split");
            this.Split.BackColor = System.Drawing.Color.Coral;
            this.Split.Name = "Split";
            this.Split.UseVisualStyleBackColor = false;
            this.Split.Click += new System.EventHandler(this.button30_Click);
            resources.ApplyResources(this.label164, "label164");
            this.label164.ForeColor = System.Drawing.Color.DarkBlue;
            this.label164.Name = "label164";
            resources.ApplyResources(this.panel28, "panel28");
            this.panel28.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel28.Controls.Add(this.GuideT5);
            this.panel28.Controls.Add(this.GuideT1);
            this.panel28.Controls.Add(this.GuideT8);
            this.panel28.Controls.Add(this.GuideT7);
            this.panel28.Controls.Add(this.label40);
            this.panel28.Controls.Add(this.GuideT6);
            this.panel28.Controls.Add(this.GuideT10);
            this.panel28.Controls.Add(this.GuideT9);
            this.panel28.Controls.Add(this.GuideT4);
            this.panel28.Controls.Add(this.label17);
            this.panel28.Controls.Add(this.button38);
            this.panel28.Controls.Add(this.GuideT2);
            this.panel28.Controls.Add(this.GuideT3);
            this.panel28.Name = "panel28";
            resources.ApplyResources(this.GuideT5, "GuideT5");
            this.GuideT5.DecimalPlaces = 1;
            this.GuideT5.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.GuideT5.Name = "GuideT5";
            resources.ApplyResources(this.GuideT1, "GuideT1");
            this.GuideT1.DecimalPlaces = 1;
            this.GuideT1.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.GuideT1.Name = "GuideT1";
            resources.ApplyResources(this.GuideT8, "GuideT8");
            this.GuideT8.DecimalPlaces = 1;
            this.GuideT8.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.GuideT8.Name = "GuideT8";
            resources.ApplyResources(this.GuideT7, "GuideT7");
            this.GuideT7.DecimalPlaces = 1;
            this.GuideT7.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.GuideT7.Name = "GuideT7";
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            resources.ApplyResources(this.GuideT6, "GuideT6");
            this.GuideT6.DecimalPlaces = 1;
            this.GuideT6.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.GuideT6.Name = "GuideT6";
            resources.ApplyResources(this.GuideT10, "GuideT10");
            this.GuideT10.DecimalPlaces = 1;
            this.GuideT10.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.GuideT10.Name = "GuideT10";
            resources.ApplyResources(this.GuideT9, "GuideT9");
            this.GuideT9.DecimalPlaces = 1;
            this.GuideT9.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.GuideT9.Name = "GuideT9";
            resources.ApplyResources(this.GuideT4, "GuideT4");
            this.GuideT4.DecimalPlaces = 1;
            this.GuideT4.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.GuideT4.Name = "GuideT4";
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            resources.ApplyResources(this.button38, "button38");
            this.button38.Name = "button38";
            this.button38.UseVisualStyleBackColor = true;
            this.button38.Click += new System.EventHandler(this.button38_Click);
            resources.ApplyResources(this.GuideT2, "GuideT2");
            this.GuideT2.DecimalPlaces = 1;
            this.GuideT2.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.GuideT2.Name = "GuideT2";
            resources.ApplyResources(this.GuideT3, "GuideT3");
            this.GuideT3.DecimalPlaces = 1;
            this.GuideT3.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.GuideT3.Name = "GuideT3";
            resources.ApplyResources(this.tabPage6, "tabPage6");
            this.tabPage6.Controls.Add(this.panel25);
            this.tabPage6.Controls.Add(this.panel24);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.panel25, "panel25");
            this.panel25.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel25.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel25.Controls.Add(this.SDM4);
            this.panel25.Controls.Add(this.label58);
            this.panel25.Controls.Add(this.EMM4);
            this.panel25.Controls.Add(this.label60);
            this.panel25.Controls.Add(this.label62);
            this.panel25.Controls.Add(this.SDH4);
            this.panel25.Controls.Add(this.label63);
            this.panel25.Controls.Add(this.EHH4);
            this.panel25.Name = "panel25";
            resources.ApplyResources(this.SDM4, "SDM4");
            this.SDM4.BackColor = System.Drawing.Color.DarkCyan;
            this.SDM4.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.SDM4.Name = "SDM4";
            this.SDM4.ReadOnly = true;
            resources.ApplyResources(this.label58, "label58");
            this.label58.Name = "label58";
            resources.ApplyResources(this.EMM4, "EMM4");
            this.EMM4.BackColor = System.Drawing.Color.DarkCyan;
            this.EMM4.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.EMM4.Name = "EMM4";
            this.EMM4.ReadOnly = true;
            resources.ApplyResources(this.label60, "label60");
            this.label60.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label60.Name = "label60";
            resources.ApplyResources(this.label62, "label62");
            this.label62.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label62.Name = "label62";
            resources.ApplyResources(this.SDH4, "SDH4");
            this.SDH4.BackColor = System.Drawing.Color.DarkCyan;
            this.SDH4.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.SDH4.Name = "SDH4";
            this.SDH4.ReadOnly = true;
            resources.ApplyResources(this.label63, "label63");
            this.label63.Name = "label63";
            resources.ApplyResources(this.EHH4, "EHH4");
            this.EHH4.BackColor = System.Drawing.Color.DarkCyan;
            this.EHH4.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.EHH4.Name = "EHH4";
            this.EHH4.ReadOnly = true;
            resources.ApplyResources(this.panel24, "panel24");
            this.panel24.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel24.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel24.Controls.Add(this.button55);
        }
    }
}
