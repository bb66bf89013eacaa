/*
 * Shows a bitmap in a docked zoom control inside a tool window, with a Save as button in its top
 * corner. The caller sets the public VX, VY, VPX and VPY fields before showing the form. Load
 * applies them, and the LocationChanged and SizeChanged handlers keep them current so the caller
 * can read them back. Setting Slave turns off both the restoring and the recording.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Resources;
using System.Net.NetworkInformation;
using System.Drawing.Imaging;


#endregion

namespace MaxPiloteDll
{
    public class PicViewer:Form
    {
		/// <summary>
		/// Last window width; VY is the height, and VPX and VPY are the top-left corner, all in
		/// pixels.
		/// </summary>
		public int VX;
        public int VY;
        public int VPX;
        public int VPY;
        /// <summary>
        /// When true, the window neither applies nor updates the remembered size and position.
        /// </summary>
        public bool Slave;


        /// <summary>
        /// Espace nécessaire du côté composant
        /// </summary>
        private IContainer components;




        #region PicViewer

     
        private ZoomBox AllskyP;

        /// <summary>
        /// Constructeur
        /// </summary>
        public PicViewer()
        {
            InitializeComponent();

         
       }
        private void allsky_LocationChanged(object sender, System.EventArgs e)
        {
            if (!Slave)
            {
                // Only positions with both coordinates above zero are kept, so a move to (-8, 120)
                // or (0, 40) leaves the last stored corner unchanged.
                if (Location.X > 0)
                {
                    if (Location.Y > 0)
                    {
                        VPX = Location.X;
                        VPY = Location.Y;
                    }
                }
            }
        }

        private void allsky_SizeChanged(object sender, System.EventArgs e)
        {
            if (!Slave)
            {
                VX = Width;
                VY = Height;
            }
            // Keeps the button pinned to the right edge: a window 400 wide with a border puts it
            // at x 330, a borderless one at 345.
            if (FormBorderStyle == FormBorderStyle.None)
            {
                Save_As.Location = new Point(Width - 55, 3);
            }
            else
            {
                Save_As.Location = new Point(Width - 70, 3);
            }
        }

        private void allsky_Load(object sender, System.EventArgs e)
        {
            if (!Slave)
            {
                // StartPosition is Manual, so the stored corner is honored here.
                Size = new Size(VX, VY);
                Location = new Point(VPX, VPY);
            }
        }

  

        public double Echant
        {
            set
            {
                AllskyP.Echant = value;
            }
        }

        public void Aff_Pic(Bitmap b, int[,] pix)
        {
            // Pixel data is replaced only when given; with null the info display is turned off but
            // the earlier array stays in the control.
            if (pix != null)
            {
                AllskyP.pixelImage = pix;
                AllskyP.View_Info = true;
            }
            else
            {
                AllskyP.View_Info = false;
            }
            // The picture is assigned last, after the pixel data and info flag are set.
            AllskyP.Picture = b;
        }


        /// <summary>
        /// Nécessaire à la fabrication du composant Form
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

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MaxPiloteDll.PicViewer));
            Save_As = new System.Windows.Forms.Button();
            AllskyP = new MaxPiloteDll.ZoomBox();
            SuspendLayout();
            // 
            // Save_As
            // 
            Save_As.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Save_As.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            Save_As.Location = new System.Drawing.Point(3, 3);
            Save_As.Name = "Save_As";
            Save_As.Size = new System.Drawing.Size(51, 22);
            Save_As.TabIndex = 293;
            Save_As.Text = "Save as";
            Save_As.UseVisualStyleBackColor = true;
            Save_As.Click += new System.EventHandler(button6_Click);
            // 
            // AllskyP
            // 
            AllskyP.Border = System.Windows.Forms.BorderStyle.FixedSingle;
            AllskyP.Dock = DockStyle.Fill;
            AllskyP.Location = new System.Drawing.Point(0, 0);
            AllskyP.Name = "AllskyP";
            AllskyP.Picture = null;
            AllskyP.Size = new System.Drawing.Size(67, 43);
            AllskyP.TabIndex = 1;
            // 
            // PicViewer
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(67, 43);
            Controls.Add(Save_As);
            Controls.Add(AllskyP);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "PicViewer";
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "Image Viewer";
            Load += new System.EventHandler(allsky_Load);
            LocationChanged += new System.EventHandler(allsky_LocationChanged);
            SizeChanged += new System.EventHandler(allsky_SizeChanged);
            ResumeLayout(false);

        }
      
        #endregion
        private Button Save_As;

        private void button6_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "png files (*.png)|*.png|jpg files (*.jpg)|*.jpg";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string extension = Path.GetExtension(saveFileDialog1.FileName).ToLowerInvariant();
                    // Any extension other than .jpg or .jpeg, including none, is saved as PNG.
                    ImageFormat format = (extension == ".jpg" || extension == ".jpeg") ? ImageFormat.Jpeg : ImageFormat.Png;
                    AllskyP.Picture.Save(saveFileDialog1.FileName, format);
                }
                catch
                { }
            }

        }
    }
}
