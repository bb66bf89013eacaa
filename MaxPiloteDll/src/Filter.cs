/*
 * Names of the filters and their focus offsets, with the focus offset of the second camera. The caller
 * copies its filters into the first entries of Filtre and Offset_Filtre (room for 100) and sets
 * Offset_Camera2; Load lays out one line per name given, and Ok writes the lines back into the same
 * entries. Closing the window any other way leaves the fields as they were.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Drawing;

#endregion

namespace MaxPiloteDll
{
    public class Filter : Form
    {
        #region Variables locales

        public string[] Filtre = new string[100];
        public int[] Offset_Filtre = new int[100];
        public int Offset_Camera2;

        #endregion

        private TextBox[] FName = new TextBox[100];
        private NumericUpDown[] FOffset = new NumericUpDown[100];
        private NumericUpDown Camera2;
        private Button OkB;
        private int NLine;

        public Filter()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // Camera2
            // 
            Label label = new Label();
            label.Location = new Point(8, 12);
            label.Size = new Size(130, 16);
            label.Text = "Offset camera 2 :";
            Controls.Add(label);
            Camera2 = Number("Camera2", 8);
            // 
            // OkB
            // 
            OkB = new Button();
            OkB.Name = "OkB";
            OkB.Size = new Size(52, 21);
            OkB.Text = "Ok";
            OkB.UseVisualStyleBackColor = true;
            OkB.Click += new EventHandler(OkB_Click);
            // 
            // Filter
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(OkB);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "Filter";
            Text = "Filters  (name, focus offset)";
            TopMost = true;
            Load += new EventHandler(Filter_Load);
            ResumeLayout(false);
        }

        private NumericUpDown Number(string name, int y)
        {
            NumericUpDown number = new NumericUpDown();
            number.Location = new Point(146, y);
            number.Maximum = 100000;
            number.Minimum = -100000;
            number.Name = name;
            number.Size = new Size(80, 20);
            Controls.Add(number);
            return number;
        }

        // The lines are laid out at the designed font, then scaled as the form's font scaled the
        // controls made with it (Camera2 is 80 wide at the designed font).
        private void Filter_Load(object sender, EventArgs e)
        {
            SizeF scale = new SizeF(Camera2.Width / 80F, Camera2.Width / 80F);
            Camera2.Value = Offset_Camera2;
            for (NLine = 0; NLine < Filtre.Length && Filtre[NLine] != null; NLine++)
            {
                FName[NLine] = new TextBox();
                FName[NLine].Location = new Point(8, 42 + NLine * 26);
                FName[NLine].Name = "Name" + NLine;
                FName[NLine].Size = new Size(130, 20);
                FName[NLine].Text = Filtre[NLine];
                Controls.Add(FName[NLine]);
                FOffset[NLine] = Number("Offset" + NLine, 42 + NLine * 26);
                FOffset[NLine].Value = Offset_Filtre[NLine];
                FName[NLine].Scale(scale);
                FOffset[NLine].Scale(scale);
            }
            OkB.Location = Point.Round(new PointF(174 * scale.Width, (50 + NLine * 26) * scale.Height));
            ClientSize = Size.Round(new SizeF(240 * scale.Width, (80 + Math.Min(NLine, 12) * 26) * scale.Height));
        }

        private void OkB_Click(object sender, EventArgs e)
        {
            Offset_Camera2 = (int)Camera2.Value;
            for (int i = 0; i < NLine; i++)
            {
                Filtre[i] = FName[i].Text;
                Offset_Filtre[i] = (int)FOffset[i].Value;
            }
            Close();
        }
    }
}
