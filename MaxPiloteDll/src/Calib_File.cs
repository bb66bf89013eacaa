/*
 * Lets the user edit two calibration file paths, bias and dark. The caller fills File_Bias and
 * File_Dark before showing the form, and Load copies them into the text boxes. Each Choose button
 * replaces its box with a file picked in an open dialog, and Ok writes both boxes back into the
 * fields and closes. Closing the window any other way leaves the fields as they were.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using System.Net.NetworkInformation;
using System.Drawing;
using System.Drawing.Imaging;
#endregion

namespace MaxPiloteDll
{
    public class Calib_File : Form
    {
        private IContainer components;
        private TextBox FBias;
        private Label label159;
        private Button ChooseFileCloud;
        private TextBox FDark;
        private Label label1;
        private Button button1;
        private Button button2;

        /// <summary>
        /// When disposing is true the container is released before the base form, which disposes
        /// the child controls it owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
               
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the controls and wires each Choose button, the Ok button and the Load handler. It
        /// must run before the form is shown, because every handler reads FBias or FDark. The
        /// window icon comes from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MaxPiloteDll.Calib_File));
            FBias = new System.Windows.Forms.TextBox();
            label159 = new System.Windows.Forms.Label();
            ChooseFileCloud = new System.Windows.Forms.Button();
            FDark = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            button1 = new System.Windows.Forms.Button();
            button2 = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // FBias
            // 
            FBias.Location = new System.Drawing.Point(48, 26);
            FBias.Name = "FBias";
            FBias.Size = new System.Drawing.Size(472, 20);
            FBias.TabIndex = 324;
            // 
            // label159
            // 
            label159.AutoSize = true;
            label159.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label159.Location = new System.Drawing.Point(9, 30);
            label159.Name = "label159";
            label159.Size = new System.Drawing.Size(33, 13);
            label159.TabIndex = 325;
            label159.Text = "Bias :";
            // 
            // ChooseFileCloud
            // 
            ChooseFileCloud.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            ChooseFileCloud.Location = new System.Drawing.Point(526, 25);
            ChooseFileCloud.Name = "ChooseFileCloud";
            ChooseFileCloud.Size = new System.Drawing.Size(53, 21);
            ChooseFileCloud.TabIndex = 326;
            ChooseFileCloud.Text = "Choose";
            ChooseFileCloud.UseVisualStyleBackColor = true;
            ChooseFileCloud.Click += new System.EventHandler(ChooseFileCloud_Click);
            // 
            // FDark
            // 
            FDark.Location = new System.Drawing.Point(48, 51);
            FDark.Name = "FDark";
            FDark.Size = new System.Drawing.Size(472, 20);
            FDark.TabIndex = 327;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label1.Location = new System.Drawing.Point(9, 55);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(36, 13);
            label1.TabIndex = 328;
            label1.Text = "Dark :";
            // 
            // button1
            // 
            button1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            button1.Location = new System.Drawing.Point(526, 50);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(53, 21);
            button1.TabIndex = 329;
            button1.Text = "Choose";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(button1_Click);
            // 
            // button2
            // 
            button2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            button2.Location = new System.Drawing.Point(490, 80);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(52, 21);
            button2.TabIndex = 330;
            button2.Text = "Ok";
            button2.UseVisualStyleBackColor = true;
            button2.Click += new System.EventHandler(button2_Click);
            // 
            // Calib_File
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(585, 110);
            Controls.Add(button2);
            Controls.Add(FDark);
            Controls.Add(label1);
            Controls.Add(button1);
            Controls.Add(FBias);
            Controls.Add(label159);
            Controls.Add(ChooseFileCloud);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "Calib_File";
            Text = "Calibrate Files";
            TopMost = true;
            Load += new System.EventHandler(Calib_File_Load);
            ResumeLayout(false);
            PerformLayout();

        }
        #region Variables locales

        /// <summary>
        /// Bias file path read and written by the caller; File_Dark is its dark-frame counterpart.
        /// </summary>
        public string File_Bias;
        /// <summary>
        /// When the caller leaves this null, Load puts null into FDark.Text, and the box simply
        /// shows empty.
        /// </summary>
        public string File_Dark;

        # endregion
        public Calib_File()
        {
            // Creates the controls first, so the text boxes exist by the time Load fires.
            InitializeComponent();
        }

        /// <summary>
        /// Load fires once, before the form is first shown, so the caller has to set both fields
        /// before calling Show or ShowDialog.
        /// </summary>
        private void Calib_File_Load(object sender, EventArgs e)
        {
            try
            {
                FBias.Text = File_Bias;
            }
            catch
            { 
            }
            // Each copy has its own try, so an error on the bias box does not stop the dark box
            // from being filled.
            try
            {
                FDark.Text = File_Dark;
            }
            catch
            { 
            }
        }

        /// <summary>
        /// Both boxes are copied back only here, so the fields change only when Ok is pressed.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                File_Bias = FBias.Text;
            }
            catch
            { }
            try
            {
                File_Dark = FDark.Text;
            }
            catch
            { }
            // No DialogResult is set here, so the caller can only tell that Ok was pressed by
            // checking the fields.
            Close();
        }

        private void ChooseFileCloud_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd=new OpenFileDialog();
            ofd.Filter = "files (*.*)|*.*";
            // The folder of the current file becomes the starting folder of the dialog; cancelling
            // leaves the box untouched.
            try
            {
                // Given D:\calib\bias.fit the dialog opens in D:\calib. If the box is empty or not
                // a valid path, the catch keeps the dialog's default folder.
                ofd.InitialDirectory = System.IO.Path.GetDirectoryName(FBias.Text);
            }
            catch
            { }
            ofd.Title = "Select a file";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                FBias.Text = ofd.FileName;
            }

        }

        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "files (*.*)|*.*";
            // Same picker as the bias one, but it reads and fills the dark-frame box.
            try
            {
                // Text like D:\calib\dark.fit gives D:\calib as the starting folder.
                ofd.InitialDirectory = System.IO.Path.GetDirectoryName(FDark.Text);
            }
            catch
            { }
            ofd.Title = "Select a file";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                FDark.Text = ofd.FileName;
            }
        }

    }
}
