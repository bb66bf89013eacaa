/*
 * Small floating window that ZoomBox opens while View_Info is on and moves beside the cursor with
 * MoveXY. ZoomBox writes the statistics of the area under the cursor (minimum, maximum, mean,
 * deviation, pixel value, position) and, when a star is found (ISStart), its FWHM in X and Y,
 * collimation, roundness and PSF; each value shows on its own line as soon as it is written.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Drawing;

#endregion

namespace MaxPiloteDll
{
    public class Info : Form
    {
        private Label LMini;
        private Label LMaxi;
        private Label LAverage;
        private Label LDev;
        private Label LVPixel;
        private Label LPosition;
        private Label LfwhmX;
        private Label LfwhmY;
        private Label LCollim;
        private Label LRound;
        private Label LPSF;
        private Label LEchant;
        private int NLine;

        private void InitializeComponent()
        {
            SuspendLayout();
            LPosition = Line("LPosition");
            LVPixel = Line("LVPixel");
            LMini = Line("LMini");
            LMaxi = Line("LMaxi");
            LAverage = Line("LAverage");
            LDev = Line("LDev");
            LfwhmX = Line("LfwhmX");
            LfwhmY = Line("LfwhmY");
            LRound = Line("LRound");
            LCollim = Line("LCollim");
            LPSF = Line("LPSF");
            LEchant = Line("LEchant");
            // 
            // Info
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.LightYellow;
            ClientSize = new System.Drawing.Size(150, NLine * 15 + 8);
            FormBorderStyle = FormBorderStyle.None;
            Name = "Info";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Info";
            TopMost = true;
            ResumeLayout(false);
        }

        private Label Line(string name)
        {
            Label label = new System.Windows.Forms.Label();
            label.AutoSize = false;
            label.Location = new System.Drawing.Point(4, 4 + NLine++ * 15);
            label.Name = name;
            label.Size = new System.Drawing.Size(142, 15);
            Controls.Add(label);
            return label;
        }

        public Info()
        {
            InitializeComponent();
            ISStart = false;
        }

        #region Valeurs ecrites par ZoomBox

        public int Mini { set { LMini.Text = "Min : " + value; } }
        public int Maxi { set { LMaxi.Text = "Max : " + value; } }
        public double Average { set { LAverage.Text = "Average : " + value.ToString("0.0"); } }
        public double Dev { set { LDev.Text = "Dev : " + value.ToString("0.0"); } }
        public int VPixel { set { LVPixel.Text = "Pixel : " + value; } }
        public string Position { set { LPosition.Text = value; } }
        public double fwhmX { set { LfwhmX.Text = "FWHM X : " + value.ToString("0.00"); } }
        public double fwhmY { set { LfwhmY.Text = "FWHM Y : " + value.ToString("0.00"); } }
        public double Collim { set { LCollim.Text = "Collim : " + value.ToString("0.0") + " %"; } }
        public double Round { set { LRound.Text = "Round : " + value.ToString("0.0") + " %"; } }
        public int PSF { set { LPSF.Text = "PSF : " + value; } }
        public double Echant { set { LEchant.Text = "Echant : " + value.ToString("0.00") + " \"/px"; } }

        /// <summary>
        /// The star lines are shown only while a star is found under the cursor.
        /// </summary>
        public bool ISStart
        {
            set
            {
                LfwhmX.Visible = LfwhmY.Visible = LRound.Visible = LCollim.Visible = LPSF.Visible = LEchant.Visible = value;
            }
        }

        #endregion

        public void MoveXY(int x, int y)
        {
            Location = new Point(x, y);
        }
    }
}
