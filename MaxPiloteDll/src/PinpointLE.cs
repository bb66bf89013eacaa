/*
 * Screen positions, in pixels, of the points that MaxPilote clicks in MaxIm's PinPoint LE window when it
 * solves a picture that way (Process, Close, the image and Sync buttons, and Start). The caller fills
 * the public fields, Load copies them into the boxes, and Ok writes the boxes back. Closing the
 * window any other way leaves the fields as they were.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Drawing;

#endregion

namespace MaxPiloteDll
{
    public class PinpointLE : Form
    {
        #region Variables locales

        public int VX_Start, VY_Start;
        public int VX_Sync, VY_Sync;
        public int VX_imc, VY_imc;
        public int VX_Close, VY_Close;
        public int VX_Process, VY_Process;

        #endregion

        /// <summary>
        /// Entry i holds the boxes of names[i] in InitializeComponent: 0 Start, 1 Sync, 2 Image
        /// (the VX_imc, VY_imc pair), 3 Close, 4 Process; Load and Ok rely on this order.
        /// </summary>
        private NumericUpDown[] NX = new NumericUpDown[5];
        private NumericUpDown[] NY = new NumericUpDown[5];
        private Button OkB;

        public PinpointLE()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            string[] names = { "Start", "Sync", "Image", "Close", "Process" };
            SuspendLayout();
            for (int i = 0; i < 5; i++)
            {
                Label label = new Label();
                label.Location = new Point(8, 12 + i * 26);
                label.Size = new Size(70, 16);
                label.Text = names[i] + " :";
                Controls.Add(label);
                NX[i] = Number("X" + names[i], 80, i);
                NY[i] = Number("Y" + names[i], 170, i);
            }
            // 
            // OkB
            // 
            OkB = new Button();
            OkB.Location = new Point(198, 138);
            OkB.Name = "OkB";
            OkB.Size = new Size(52, 21);
            OkB.Text = "Ok";
            OkB.UseVisualStyleBackColor = true;
            OkB.Click += new EventHandler(OkB_Click);
            // 
            // PinpointLE
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(260, 168);
            Controls.Add(OkB);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "PinpointLE";
            Text = "Pinpoint LE  (X, Y)";
            TopMost = true;
            Load += new EventHandler(PinpointLE_Load);
            ResumeLayout(false);
        }

        private NumericUpDown Number(string name, int x, int line)
        {
            NumericUpDown number = new NumericUpDown();
            number.Location = new Point(x, 8 + line * 26);
            number.Maximum = 100000;
            number.Minimum = -100000;
            number.Name = name;
            number.Size = new Size(80, 20);
            Controls.Add(number);
            return number;
        }

        /// <summary>
        /// Load runs once, when the form is first shown, so the fields must be set before that;
        /// later changes to them do not reach the boxes.
        /// </summary>
        private void PinpointLE_Load(object sender, EventArgs e)
        {
            NX[0].Value = VX_Start; NY[0].Value = VY_Start;
            NX[1].Value = VX_Sync; NY[1].Value = VY_Sync;
            NX[2].Value = VX_imc; NY[2].Value = VY_imc;
            NX[3].Value = VX_Close; NY[3].Value = VY_Close;
            NX[4].Value = VX_Process; NY[4].Value = VY_Process;
        }

        private void OkB_Click(object sender, EventArgs e)
        {
            VX_Start = (int)NX[0].Value; VY_Start = (int)NY[0].Value;
            VX_Sync = (int)NX[1].Value; VY_Sync = (int)NY[1].Value;
            VX_imc = (int)NX[2].Value; VY_imc = (int)NY[2].Value;
            VX_Close = (int)NX[3].Value; VY_Close = (int)NY[3].Value;
            VX_Process = (int)NX[4].Value; VY_Process = (int)NY[4].Value;
            Close();
        }
    }
}
