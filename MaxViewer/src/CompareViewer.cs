/*
 * Shows two pictures side by side, each in its own zoom control: on the left picture 1, the one
 * the MaxViewer page loads next (Aff_Pic1), on the right picture 2, the reference it had on screen
 * when compare mode started (Aff_Pic2). The page docks this form in place of its own zoom box and
 * takes picture 1 back when compare mode ends.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Drawing;
using MaxPiloteDll;

#endregion

namespace MaxPilote
{
    public class CompareViewer : Form
    {
        private TableLayoutPanel Cadre;
        private ZoomBox Pic1;
        private ZoomBox Pic2;

        public CompareViewer()
        {
            InitializeComponent();
        }

        public double Echant
        {
            set
            {
                Pic1.Echant = value;
                Pic2.Echant = value;
            }
        }

        public bool View_Info
        {
            get { return Pic1.View_Info; }
            set
            {
                Pic1.View_Info = value;
                Pic2.View_Info = value;
            }
        }

        public double ZoomFactor
        {
            get { return Pic1.m_ZoomFactor; }
        }

        public Image Picture1
        {
            get { return Pic1.Picture; }
        }

        public int[,] pixelImage
        {
            get { return Pic1.pixelImage; }
        }

        public void Aff_Pic1(Image b, int[,] pix)
        {
            Pic1.pixelImage = pix;
            Pic1.Picture = b;
        }

        public void Aff_Pic2(Bitmap b, int[,] pix)
        {
            Pic2.pixelImage = pix;
            Pic2.Picture = b;
        }

        public void fittoscreen()
        {
            Pic1.fittoscreen();
            Pic2.fittoscreen();
        }

        private void InitializeComponent()
        {
            Cadre = new TableLayoutPanel();
            Pic1 = new MaxPiloteDll.ZoomBox();
            Pic2 = new MaxPiloteDll.ZoomBox();
            Cadre.SuspendLayout();
            SuspendLayout();
            // 
            // Cadre
            // 
            Cadre.ColumnCount = 2;
            Cadre.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            Cadre.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            Cadre.RowCount = 1;
            Cadre.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            Cadre.Controls.Add(Pic1, 0, 0);
            Cadre.Controls.Add(Pic2, 1, 0);
            Cadre.Dock = DockStyle.Fill;
            Cadre.Name = "Cadre";
            // 
            // Pic1, Pic2
            // 
            Pic1.Border = System.Windows.Forms.BorderStyle.FixedSingle;
            Pic1.Dock = DockStyle.Fill;
            Pic1.Name = "Pic1";
            Pic2.Border = System.Windows.Forms.BorderStyle.FixedSingle;
            Pic2.Dock = DockStyle.Fill;
            Pic2.Name = "Pic2";
            // 
            // CompareViewer
            // 
            ClientSize = new System.Drawing.Size(600, 300);
            Controls.Add(Cadre);
            Name = "CompareViewer";
            Text = "Compare";
            Cadre.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
