namespace MaxPilote
{
    partial class MaxSuite
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl MaxS;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton L_English;
        private System.Windows.Forms.RadioButton L_Francais;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.RadioButton AccColor;
        private System.Windows.Forms.RadioButton Mono;
        private System.Windows.Forms.Button AboutUs;
        private System.Windows.Forms.Button CheckUpdate;
        private System.Windows.Forms.CheckBox AlwaysOnTop;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaxSuite));
            this.MaxS = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.button2 = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.AlwaysOnTop = new System.Windows.Forms.CheckBox();
            this.CheckUpdate = new System.Windows.Forms.Button();
            this.AboutUs = new System.Windows.Forms.Button();
            this.panel17 = new System.Windows.Forms.Panel();
            this.AccColor = new System.Windows.Forms.RadioButton();
            this.Mono = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.L_English = new System.Windows.Forms.RadioButton();
            this.L_Francais = new System.Windows.Forms.RadioButton();
            this.button3 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.MaxS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MaxS
            // 
            this.MaxS.Controls.Add(this.tabPage1);
            this.MaxS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MaxS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaxS.ItemSize = new System.Drawing.Size(56, 1);
            this.MaxS.Location = new System.Drawing.Point(0, 0);
            this.MaxS.Margin = new System.Windows.Forms.Padding(0);
            this.MaxS.Multiline = true;
            this.MaxS.Name = "MaxS";
            this.MaxS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.MaxS.SelectedIndex = 0;
            this.MaxS.Size = new System.Drawing.Size(963, 614);
            this.MaxS.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.LightGray;
            this.tabPage1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPage1.ForeColor = System.Drawing.Color.White;
            this.tabPage1.Location = new System.Drawing.Point(4, 5);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(955, 605);
            this.tabPage1.TabIndex = 0;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.SteelBlue;
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.ForeColor = System.Drawing.Color.White;
            this.button2.Location = new System.Drawing.Point(116, 2);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(111, 31);
            this.button2.TabIndex = 3;
            this.button2.Text = "MaxSelector";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel2);
            this.splitContainer1.Panel1.Controls.Add(this.button2);
            this.splitContainer1.Panel1.Controls.Add(this.CheckUpdate);
            this.splitContainer1.Panel1.Controls.Add(this.AboutUs);
            this.splitContainer1.Panel1.Controls.Add(this.panel17);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.Controls.Add(this.button3);
            this.splitContainer1.Panel1.Controls.Add(this.button1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.MaxS);
            this.splitContainer1.Size = new System.Drawing.Size(963, 648);
            this.splitContainer1.SplitterDistance = 33;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.AlwaysOnTop);
            this.panel2.Location = new System.Drawing.Point(623, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(105, 25);
            this.panel2.TabIndex = 283;
            // 
            // AlwaysOnTop
            // 
            this.AlwaysOnTop.AutoSize = true;
            this.AlwaysOnTop.Location = new System.Drawing.Point(3, 3);
            this.AlwaysOnTop.Name = "AlwaysOnTop";
            this.AlwaysOnTop.Size = new System.Drawing.Size(98, 17);
            this.AlwaysOnTop.TabIndex = 0;
            this.AlwaysOnTop.Text = "Always On Top";
            this.AlwaysOnTop.UseVisualStyleBackColor = true;
            this.AlwaysOnTop.CheckedChanged += new System.EventHandler(this.AlwaysOnTop_CheckedChanged);
            // 
            // CheckUpdate
            // 
            this.CheckUpdate.BackColor = System.Drawing.Color.White;
            this.CheckUpdate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.CheckUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CheckUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.CheckUpdate.Image = ((System.Drawing.Image)(resources.GetObject("CheckUpdate.Image")));
            this.CheckUpdate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CheckUpdate.Location = new System.Drawing.Point(744, 1);
            this.CheckUpdate.Name = "CheckUpdate";
            this.CheckUpdate.Size = new System.Drawing.Size(98, 31);
            this.CheckUpdate.TabIndex = 192;
            this.CheckUpdate.UseVisualStyleBackColor = false;
            this.CheckUpdate.Visible = false;
            this.CheckUpdate.Click += new System.EventHandler(this.CheckUpdate_Click);
            // 
            // AboutUs
            // 
            this.AboutUs.BackColor = System.Drawing.Color.LightCyan;
            this.AboutUs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.AboutUs.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.AboutUs.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AboutUs.ForeColor = System.Drawing.Color.White;
            this.AboutUs.Image = ((System.Drawing.Image)(resources.GetObject("AboutUs.Image")));
            this.AboutUs.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.AboutUs.Location = new System.Drawing.Point(857, 1);
            this.AboutUs.Name = "AboutUs";
            this.AboutUs.Size = new System.Drawing.Size(97, 31);
            this.AboutUs.TabIndex = 191;
            this.AboutUs.UseVisualStyleBackColor = false;
            this.AboutUs.Click += new System.EventHandler(this.AboutUs_Click);
            // 
            // panel17
            // 
            this.panel17.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel17.Controls.Add(this.AccColor);
            this.panel17.Controls.Add(this.Mono);
            this.panel17.Location = new System.Drawing.Point(512, 5);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(109, 25);
            this.panel17.TabIndex = 6;
            // 
            // AccColor
            // 
            this.AccColor.AutoSize = true;
            this.AccColor.Checked = true;
            this.AccColor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.AccColor.Location = new System.Drawing.Point(3, 2);
            this.AccColor.Name = "AccColor";
            this.AccColor.Size = new System.Drawing.Size(49, 17);
            this.AccColor.TabIndex = 281;
            this.AccColor.TabStop = true;
            this.AccColor.Text = "Color";
            this.AccColor.UseVisualStyleBackColor = true;
            // 
            // Mono
            // 
            this.Mono.AutoSize = true;
            this.Mono.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Mono.Location = new System.Drawing.Point(52, 2);
            this.Mono.Name = "Mono";
            this.Mono.Size = new System.Drawing.Size(52, 17);
            this.Mono.TabIndex = 282;
            this.Mono.Text = "Mono";
            this.Mono.UseVisualStyleBackColor = true;
            this.Mono.CheckedChanged += new System.EventHandler(this.Mono_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.L_English);
            this.panel1.Controls.Add(this.L_Francais);
            this.panel1.Location = new System.Drawing.Point(371, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(139, 25);
            this.panel1.TabIndex = 5;
            // 
            // L_English
            // 
            this.L_English.AutoSize = true;
            this.L_English.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.L_English.Location = new System.Drawing.Point(73, 2);
            this.L_English.Name = "L_English";
            this.L_English.Size = new System.Drawing.Size(59, 17);
            this.L_English.TabIndex = 97;
            this.L_English.Text = "English";
            this.L_English.UseVisualStyleBackColor = true;
            this.L_English.CheckedChanged += new System.EventHandler(this.L_English_CheckedChanged);
            // 
            // L_Francais
            // 
            this.L_Francais.AutoSize = true;
            this.L_Francais.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.L_Francais.Location = new System.Drawing.Point(9, 2);
            this.L_Francais.Name = "L_Francais";
            this.L_Francais.Size = new System.Drawing.Size(65, 17);
            this.L_Francais.TabIndex = 96;
            this.L_Francais.Text = "Français";
            this.L_Francais.UseVisualStyleBackColor = true;
            this.L_Francais.CheckedChanged += new System.EventHandler(this.L_Francais_CheckedChanged);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.SteelBlue;
            this.button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.ForeColor = System.Drawing.Color.White;
            this.button3.Location = new System.Drawing.Point(228, 2);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(111, 31);
            this.button3.TabIndex = 4;
            this.button3.Text = "MaxViewer";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Turquoise;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(3, 2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(111, 31);
            this.button1.TabIndex = 2;
            this.button1.Text = "MaxPilote";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // MaxSuite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(963, 648);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MaxSuite";
            this.Text = "MaxSuite";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MaxSuite_FormClosing);
            this.Load += new System.EventHandler(this.MaxSuite_Load);
            this.MaxS.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


 
    }
}
