/*
 * A Windows Forms control that shows a copy of a bitmap, zoomed and panned inside a bordered
 * panel. It can also open a floating window that reports pixel statistics and star-width
 * measurements for the area around the mouse. Every view change only updates m_Origin (the image
 * pixel shown at the top-left) and m_ZoomFactor (screen pixels per image pixel), then invalidates
 * PicBox. PicBox_Paint then derives scroll bar state, the source rectangle and the cursor from
 * those two values. Mouse handlers share the drag state in m_StartPoint and m_Select_Rect.
 * Calcul_FWHM reads pixel values from pixelImage rather than from the bitmap.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Runtime.InteropServices;
using MaxPiloteDll;

namespace MaxPiloteDll
{
    /// <summary>
    /// The visible surface is PicBox inside OuterPanel. Zoom and scroll position are not kept in
    /// the child controls but in fields of this class, which every handler reads and writes.
    /// </summary>
    public class ZoomBox : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Panel OuterPanel;
        private System.ComponentModel.Container components = null;

        #region Variable

        public int MemW, MemH;
        /// <summary>
        /// Width and height of the last picture assigned through Picture. Mouse statistics treat
        /// them as exclusive upper bounds, and Calcul_FWHM clamps its sampling window to them.
        /// </summary>
        public int SX = 0, SY = 0;
        /// <summary>
        /// Image pixel drawn at the top-left corner of PicBox. CheckBounds keeps it from 0 up to
        /// the image size minus the visible span.
        /// </summary>
        public Point m_Origin;
        /// <summary>
        /// Indexed [x, y] with x as the column. Calcul_FWHM reads it over the SX by SY area.
        /// InvertColors and RotateFlip do not change it.
        /// </summary>
        public int[,] pixelImage;
        /// <summary>
        /// Owned by this control: Picture and InvertColors dispose it when they replace it.
        /// </summary>
        public Bitmap m_OriginalImage = null;
        public VScrollBar VScrollBar1;
        public HScrollBar HScrollBar1;
        /// <summary>
        /// PicBox coordinates of the last left-button release.
        /// </summary>
        public System.Drawing.Point VEndPoint;
        /// <summary>
        /// Image pixel coordinate shared between handlers. PicBox_MouseUp sets it to the clicked
        /// pixel, and ZoomSelection falls back to centring on that value.
        /// </summary>
        private Point m_centerpoint;
        /// <summary>
        /// Drag anchor in PicBox coordinates. An X of 0 acts as the not-yet-started marker, so the
        /// first move of a drag records the anchor. Mouse up and fittoscreen reset it to (0, 0).
        /// </summary>
        private Point m_StartPoint = new Point();
        private PictureBox PicBox;
        public bool VView_Info = false;
        /// <summary>
        /// Floating window created on each mouse enter while the info view is on. It is closed on
        /// mouse leave, or when View_Info is set to false.
        /// </summary>
        private Info FInfo = null;
        private Point PCurseur; 
        /// <summary>
        /// Zoom factor the current custom cursor was built for. Setting it to 0 forces the next
        /// paint to rebuild the cursor.
        /// </summary>
        private double Mem_m_ZoomFactor = 0;
        /// <summary>
        /// Native icon handle behind the current custom cursor. It is kept so PicBox_Paint can
        /// destroy it once a replacement cursor is assigned.
        /// </summary>
        private IntPtr m_CursorHandle = IntPtr.Zero;
        /// <summary>
        /// For example, 2 means each image pixel covers 2 by 2 screen pixels. Wheel zoom keeps it
        /// within 0.05 to 15.
        /// </summary>
        public double m_ZoomFactor = 1;
        /// <summary>
        /// Multiplier applied to widths measured in image pixels before they are reported.
        /// Calcul_FWHM replaces a 0 with 1.
        /// </summary>
        public double Echant = 1;
        /// <summary>
        /// Image region drawn by the last paint. Wheel zoom uses its size to find the current view
        /// centre.
        /// </summary>
        private Rectangle SrcRect;
        /// <summary>
        /// Rubber-band rectangle in PicBox coordinates, normalised so width and height are never
        /// negative.
        /// </summary>
        private Rectangle m_Select_Rect = new Rectangle();
        private Pen m_Select_Pen = new Pen(Color.Blue, 2);
        private Pen m_Select_Pen2 = new Pen(Color.Yellow, 1);
        /// <summary>
        /// True while PicBox_Paint assigns scroll bar values. This lets VScrollBar1_ValueChanged
        /// ignore those changes instead of rewriting m_Origin and invalidating again from inside
        /// the paint.
        /// </summary>
        private bool CB = false;
        /// <summary>
        /// Filter response at the mouse pixel from the last Calcul_FWHM run. It is 0 when that
        /// response was not positive.
        /// </summary>
        private double MPSF;
        /// <summary>
        /// Side result of FindPolynomialLeastSquaresFit: one minus the ratio of full width to the
        /// doubled right half-width. Callers read it right after each fit.
        /// </summary>
        private double Colim;

        #endregion Variable

        #region Propriete

        public ZoomBox()
        {
            // Cette méthode est requise par le Concepteur Windows Forms.
            InitializeComponent();

            PCurseur.X = -1;
        }

        #region InitializeComponent
        /// <summary>
        /// PicBox fills the panel and receives all paint and mouse events. Both scroll bars start
        /// hidden and share one ValueChanged handler, so moving either bar sets both origin
        /// coordinates.
        /// </summary>
        private void InitializeComponent()
        {
            this.OuterPanel = new System.Windows.Forms.Panel();
            this.PicBox = new System.Windows.Forms.PictureBox();
            this.HScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.VScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.OuterPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicBox)).BeginInit();
            this.SuspendLayout();
            // 
            // OuterPanel
            // 
            this.OuterPanel.AutoScroll = true;
            this.OuterPanel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.OuterPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OuterPanel.Controls.Add(this.PicBox);
            this.OuterPanel.Controls.Add(this.HScrollBar1);
            this.OuterPanel.Controls.Add(this.VScrollBar1);
            this.OuterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OuterPanel.Location = new System.Drawing.Point(0, 0);
            this.OuterPanel.Name = "OuterPanel";
            this.OuterPanel.Size = new System.Drawing.Size(210, 190);
            this.OuterPanel.TabIndex = 4;
            this.OuterPanel.SizeChanged += new System.EventHandler(this.OuterPanel_SizeChanged);
            // 
            // PicBox
            // 
            this.PicBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PicBox.BackColor = System.Drawing.SystemColors.ControlDark;
            this.PicBox.Location = new System.Drawing.Point(0, 0);
            this.PicBox.Name = "PicBox";
            this.PicBox.Size = new System.Drawing.Size(157, 133);
            this.PicBox.TabIndex = 6;
            this.PicBox.TabStop = false;
            this.PicBox.Paint += new System.Windows.Forms.PaintEventHandler(this.PicBox_Paint);
            this.PicBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicBox_MouseDown);
            this.PicBox.MouseEnter += new System.EventHandler(this.PicBox_MouseEnter);
            this.PicBox.MouseLeave += new System.EventHandler(this.PicBox_MouseLeave);
            this.PicBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PicBox_MouseMove);
            this.PicBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PicBox_MouseUp);
            this.PicBox.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.PicBox_MouseWheel);
            // 
            // HScrollBar1
            // 
            this.HScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.HScrollBar1.LargeChange = 20;
            this.HScrollBar1.Location = new System.Drawing.Point(0, 171);
            this.HScrollBar1.Name = "HScrollBar1";
            this.HScrollBar1.Size = new System.Drawing.Size(191, 17);
            this.HScrollBar1.TabIndex = 5;
            this.HScrollBar1.Visible = false;
            this.HScrollBar1.ValueChanged += new System.EventHandler(this.VScrollBar1_ValueChanged);
            // 
            // VScrollBar1
            // 
            this.VScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.VScrollBar1.LargeChange = 20;
            this.VScrollBar1.Location = new System.Drawing.Point(191, 0);
            this.VScrollBar1.Name = "VScrollBar1";
            this.VScrollBar1.Size = new System.Drawing.Size(17, 171);
            this.VScrollBar1.TabIndex = 4;
            this.VScrollBar1.Visible = false;
            this.VScrollBar1.ValueChanged += new System.EventHandler(this.VScrollBar1_ValueChanged);
            // 
            // ZoomBox
            // 
            this.Controls.Add(this.OuterPanel);
            this.Name = "ZoomBox";
            this.Size = new System.Drawing.Size(210, 190);
            this.OuterPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion InitializeComponent

        /// <summary>
        /// Gets or sets how the control's border is drawn
        /// </summary>
        /// <remarks>
        /// I do it this way because only the iamge should scroll
        /// not the whole control
        /// </remarks>
        [System.ComponentModel.Browsable(false)]
        public BorderStyle Border
        {
            get { return OuterPanel.BorderStyle; }
            set { OuterPanel.BorderStyle = value; }
        }

        /// <summary>
        /// Setting true does not open the window by itself; it appears on the next mouse enter.
        /// Setting false closes and drops any open window. Either way the picture is repainted.
        /// </summary>
        public bool View_Info
        {
            get
            {
                return VView_Info;
            }
            set
            {
                VView_Info = value;
                if (!value && FInfo != null)
                {
                    FInfo.Close();
                    FInfo = null;
                }
                PCurseur.X = -1;
                Draw_Picture();
            }
        } //end View_Info

        /// <summary>
        /// Clean up any and all components being used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        } //end dispose

        /// <summary>
        /// Gets or sets the image
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Image Picture
        {
            get
            {
                // Returns the control's own bitmap, the same object it draws and disposes when a
                // new picture replaces it.
                return m_OriginalImage;
            }// end get
            set
            {
                // A null value is ignored, and the current picture stays shown.
                if (value != null)
                {
                    try
                    {
                        // Both stay 0 when there is no previous image. The size test below then
                        // always counts the first picture as a size change, which leads to
                        // fittoscreen.
                        int MemHeight = 0, MemWidth = 0;

                        if (m_OriginalImage != null)
                        {
                            MemHeight = m_OriginalImage.Height;
                            MemWidth = m_OriginalImage.Width;
                            // Zoom, pan and selection are kept only when the new picture has the
                            // same dimensions. For example, successive frames of one size keep the
                            // user's view.
                            if (MemWidth != value.Width || MemHeight != value.Height)
                            {
                                m_ZoomFactor = 1;
                                m_Origin = new Point(0, 0);
                                m_StartPoint = new Point(0, 0);
                                m_Select_Rect = new Rectangle(0, 0, 0, 0);
                            }
                        }
                        // the old picture is released once the new one is made
                        Bitmap NewImage = new Bitmap(value);
                        if (m_OriginalImage != null) m_OriginalImage.Dispose();
                        m_OriginalImage = NewImage;
                        SX = value.Width;
                        SY = value.Height;
                        if (MemWidth != value.Width || MemHeight != value.Height)
                        {
                            // A new size gets a zoom that fits the whole picture; the same size
                            // only repaints.
                            fittoscreen();
                        }
                        else
                        {
                            Draw_Picture();
                        }
                    }
                    catch
                    { }
                }
            }// end set
        }// end Picture

        /// <summary>
        /// Only invalidates. The drawing happens in PicBox_Paint, so several changes made in one
        /// handler produce a single paint.
        /// </summary>
        public void Draw_Picture()
        {
            if (m_OriginalImage == null) return;
            PicBox.Invalidate();
        }

        #endregion Propriete

        #region Méthodes

        /// <summary>
        /// Repaints the control
        /// </summary>
        private void PicBox_Paint(object sender, PaintEventArgs e)
        {
            if (m_OriginalImage == null) return;
            try
            {
                // Set before the scroll bar properties are assigned below, so the ValueChanged
                // events they raise do not feed back into m_Origin.
                CB = true;
                int FW, FH, VW = 0, VH = 0;
                // Number of image pixels that fit across the control, with 4 taken off for the
                // border. For example, width 210 at zoom 0.5 gives 206 / 0.5 = 412, so a
                // 400-pixel-wide image needs no horizontal bar.
                FW = (int)((this.Width - 4) / m_ZoomFactor);
                FH = (int)((this.Height - 4) / m_ZoomFactor);
                if (FW >= m_OriginalImage.Width)
                {
                    HScrollBar1.Visible = false;
                }
                else
                {
                    HScrollBar1.Visible = true;
                }
                if (FH >= m_OriginalImage.Height)
                {
                    VScrollBar1.Visible = false;
                }
                else
                {
                    VScrollBar1.Visible = true;
                }
                // A visible bar takes its thickness out of the area PicBox can use.
                if (VScrollBar1.Visible)
                {
                    VW = this.Width - 4 - VScrollBar1.Width;
                }
                else
                {
                    VW = this.Width - 4;
                }
                if (HScrollBar1.Visible)
                {
                    VH = this.Height - 4 - HScrollBar1.Height;
                }
                else
                {
                    VH = this.Height - 4;
                }
                PicBox.Size = new System.Drawing.Size(VW, VH);
                if (HScrollBar1.Visible)
                {
                    // The maximum is the image size and the large change is the number of visible
                    // image pixels, so the thumb length shows the visible share. The assigned
                    // value must lie within the bar's range, which CheckBounds maintains for
                    // m_Origin.
                    HScrollBar1.Maximum = m_OriginalImage.Width;
                    HScrollBar1.LargeChange = (int)((this.Width - 4) / m_ZoomFactor);
                    HScrollBar1.Value = m_Origin.X;
                }
                if (VScrollBar1.Visible)
                {
                    VScrollBar1.Maximum = m_OriginalImage.Height;
                    VScrollBar1.LargeChange = (int)((this.Height - 4) / m_ZoomFactor);
                    VScrollBar1.Value = m_Origin.Y;
                }
                // Source size is the PicBox size divided by the zoom. For example, PicBox 200 by
                // 150 at zoom 2 takes 100 by 75 image pixels from m_Origin and stretches them over
                // the whole PicBox.
                SrcRect = new System.Drawing.Rectangle(m_Origin.X, m_Origin.Y, (int)(PicBox.Width / m_ZoomFactor), (int)(PicBox.Height / m_ZoomFactor));
                System.Drawing.Rectangle DesRect = new System.Drawing.Rectangle(0, 0, VW, VH);
                Graphics g = e.Graphics;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(m_OriginalImage, DesRect, SrcRect, GraphicsUnit.Pixel);//ManualZoom
                // A width of 0 or 1 means a click without a drag, so no rectangle is drawn.
                if (m_Select_Rect.Width > 1)
                {
                    g.DrawRectangle(m_Select_Pen, m_Select_Rect);
                }
                CB = false;
                if (VView_Info && FInfo != null)
                {
                    // The cursor is rebuilt only when the zoom has changed since it was last
                    // built, so its rings keep the same size in image pixels.
                    if (m_ZoomFactor != Mem_m_ZoomFactor)
                    {
                        Mem_m_ZoomFactor = m_ZoomFactor;
                        // create the cursor from the icon handle
                        IntPtr cursorHandle = IconCursorCreate();
                        this.Cursor = new System.Windows.Forms.Cursor(cursorHandle);
                        // the previous cursor's icon is released
                        IntPtr oldHandle = m_CursorHandle;
                        m_CursorHandle = cursorHandle;
                        // The old handle is destroyed only after the new cursor is assigned, so
                        // the control is never left showing a destroyed icon.
                        if (oldHandle != IntPtr.Zero) DestroyIcon(oldHandle);
                    }
                }
            }
            catch { }
        }

        #region Scrollbar Controls

        /// <summary>
        /// Handles both bars. It reads both values together because either bar's event can arrive
        /// while the other bar holds the current position.
        /// </summary>
        private void VScrollBar1_ValueChanged(object sender, System.EventArgs e)
        {
            if (!CB)
            {
                m_Origin = new Point(HScrollBar1.Value, VScrollBar1.Value);
                Draw_Picture();
            }
        }
        /// <summary>
        /// Makes sure origin is still witihin bounds
        /// </summary>
        private void CheckBounds()
        {
            // Clamps the origin so the view does not run past the right or bottom edge of the
            // image.
            if (m_OriginalImage == null) return;
            try
            {
                //Check bounds
                if (m_Origin.X < 0) m_Origin.X = 0;
                if (m_Origin.Y < 0) m_Origin.Y = 0;
                if (m_Origin.X > m_OriginalImage.Width - (int)(PicBox.Width / m_ZoomFactor))
                    m_Origin.X = m_OriginalImage.Width - (int)(PicBox.Width / m_ZoomFactor);
                if (m_Origin.Y > m_OriginalImage.Height - (int)(PicBox.Height / m_ZoomFactor))
                    m_Origin.Y = m_OriginalImage.Height - (int)(PicBox.Height / m_ZoomFactor);
                // The second clamp handles a visible span larger than the image. For example, an
                // image 300 wide with PicBox 400 at zoom 1 gives a limit of -100, which is reset
                // here to 0.
                if (m_Origin.X < 0) m_Origin.X = 0;
                if (m_Origin.Y < 0) m_Origin.Y = 0;
            }
            catch { }
        }//end checkbounds

        #endregion Scrollbar Controls


        /// <summary>
        /// Picks the smaller of the two ratios so the whole image fits. For example, a 210 by 190
        /// control and a 1000 by 500 image give 206/1000 = 0.206 and 186/500 = 0.372, so 0.206 is
        /// chosen. Also clears the pan, the selection and the drag anchor. It runs on every resize
        /// and on right click.
        /// </summary>
        public void fittoscreen()
        {
            if (m_OriginalImage == null) return;
            try
            {
                double ScaleWidth, ScaleHeight;
                ScaleWidth = (double)(this.Width - 4) / (double)m_OriginalImage.Width;
                ScaleHeight = (double)(this.Height - 4) / (double)m_OriginalImage.Height;
                m_ZoomFactor = Math.Min(ScaleWidth, ScaleHeight);
                m_Origin = new Point(0, 0);
                m_Select_Rect = new Rectangle(0, 0, 0, 0);
                m_StartPoint = new Point(0, 0);
                Draw_Picture();
            }
            catch { }
        } //end fittoscreen


        #region PicBox Mouse Controls

        /// <summary>
        /// Each notch multiplies or divides the zoom by 1.2, and the origin is moved so the view
        /// centre stays on the same image pixel.
        /// </summary>
        private void PicBox_MouseWheel(object sender, MouseEventArgs e)
        {
            if (m_OriginalImage == null) return;
            try
            {
                if (e.Delta < 0) m_ZoomFactor = m_ZoomFactor / 1.2;
                else m_ZoomFactor = m_ZoomFactor * 1.2;

                if (m_ZoomFactor > 15) m_ZoomFactor = 15;
                if (m_ZoomFactor < 0.05) m_ZoomFactor = 0.05;
                // Centre comes from the SrcRect of the last paint. For example, origin 0 with
                // SrcRect width 200 gives centre 100. Zoom 1 becomes 1.2, so a 200-wide PicBox
                // spans 166 image pixels, and the new origin is 100 - 83 = 17.
                m_centerpoint.X = (int)(m_Origin.X + SrcRect.Width / 2);
                m_centerpoint.Y = (int)(m_Origin.Y + SrcRect.Height / 2);
                m_Origin.X = m_centerpoint.X - (int)(PicBox.Width / m_ZoomFactor / 2);
                m_Origin.Y = m_centerpoint.Y - (int)(PicBox.Height / m_ZoomFactor / 2);

                CheckBounds();
                Draw_Picture();
            }
            catch { }
        }//end mousewheel

        /// <summary>
        /// Prepares for moving the image around the control
        /// </summary>
        private void PicBox_MouseDown(object sender, MouseEventArgs e)
        {
            // The middle button pans in PicBox_MouseMove, so the hand cursor marks that mode.
            if (e.Button == MouseButtons.Middle)
                this.Cursor = Cursors.Hand;
            // Focusing PicBox lets it receive mouse wheel messages, which Windows sends to the
            // focused control.
            if (!PicBox.Focused)
            {
                PicBox.Focus();
            }
        }
        /// <summary>
        /// Stops moving the image around the control
        /// </summary>
        private void PicBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_OriginalImage == null) return;

            // Right click resets to the fitted view.
            if (e.Button == MouseButtons.Right)
            {
                fittoscreen();
            }
            if (e.Button == MouseButtons.Left)
            {
                VEndPoint = new Point(e.X, e.Y);
                // Converts the release point to an image pixel. For example, origin (50, 40) at
                // zoom 0.5 and a click at (100, 60) give (250, 160).
                m_centerpoint.X = m_Origin.X + (int)(e.X / m_ZoomFactor);
                m_centerpoint.Y = m_Origin.Y + (int)(e.Y / m_ZoomFactor);
                // A selection X of 0 counts as no selection, which includes a drag that started at
                // the left edge. The view then goes to 1:1, centred on the clicked pixel. For
                // example, pixel (250, 160) with a 200 by 150 PicBox gives origin (150, 85) before
                // clamping.
                if (m_Select_Rect.X == 0)
                {
                    m_ZoomFactor = 1;
                    m_Origin.X = m_centerpoint.X - (int)(PicBox.Width / 2.0);
                    m_Origin.Y = m_centerpoint.Y - (int)(PicBox.Height / 2.0);
                    CheckBounds();
                    Draw_Picture();
                }
                else
                {
                    ZoomSelection();
                }
            }
            // Drag state is cleared after either button so the next drag records a fresh anchor.
            m_StartPoint = new Point(0, 0);
            m_Select_Rect = new Rectangle(0, 0, 0, 0);
            if (VView_Info)
            {
                // Forces PicBox_Paint to rebuild the measuring cursor at the zoom just set.
                Mem_m_ZoomFactor = 0;
                Draw_Picture();//Pour garder l'echelle
            }
        }//end upmouse
        /// <summary>
        /// Zooms so the longer side of the rubber band fills the control, starting at the image
        /// pixel under its top-left corner.
        /// </summary>
        private void ZoomSelection()
        {
            try
            {
                // Selection corner converted from screen to image pixels relative to the current
                // origin.
                Point NewOrigin = new Point((int)(m_Origin.X + (m_Select_Rect.X / m_ZoomFactor)), (int)(m_Origin.Y + (m_Select_Rect.Y / m_ZoomFactor)));
                double VZoom;
                if (m_Select_Rect.Width > m_Select_Rect.Height)
                {
                    // For example, zoom 1 and a selection 50 wide by 30 tall in a 210-wide control
                    // give 210 / 50 = 4.2.
                    VZoom = this.Width / (m_Select_Rect.Width / m_ZoomFactor);
                }
                else
                {
                    VZoom = this.Height / (m_Select_Rect.Height / m_ZoomFactor);
                }
              	m_Origin = NewOrigin;
                m_ZoomFactor = VZoom;
                // A zoom outside the wheel range falls back to 1:1 centred on the release pixel
                // that PicBox_MouseUp stored in m_centerpoint.
                if (m_ZoomFactor > 15 || m_ZoomFactor < 0.05)
                {
                    m_ZoomFactor = 1;
                    m_Origin.X = m_centerpoint.X - (int)(PicBox.Width / 2.0);
                    m_Origin.Y = m_centerpoint.Y - (int)(PicBox.Height / 2.0);
                    CheckBounds();
                }
                Draw_Picture();
            }
            catch { }
        }

        /// <summary>
        /// The left button draws the rubber band, the middle button pans, and no button updates the
        /// info window when it is open.
        /// </summary>
        private void PicBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_OriginalImage == null) return;

            if (e.Button == MouseButtons.Left)
            {
                if (m_StartPoint.X == 0)
                {
                    m_StartPoint = new Point(e.X, e.Y);
                }
                int VdX = Math.Abs(m_StartPoint.X - e.X);
                int VdY = Math.Abs(m_StartPoint.Y - e.Y);
                // Min and Abs normalise the rectangle so dragging up or left works. For example,
                // anchor (80, 60) and mouse (30, 100) give (30, 60, 50, 40).
                Point VStartPoint = new Point(Math.Min(m_StartPoint.X, e.X), Math.Min(m_StartPoint.Y, e.Y));
                m_Select_Rect = new Rectangle(VStartPoint.X, VStartPoint.Y, VdX, VdY);
                PCurseur.X = -1;
                Draw_Picture();
            }
            else if (e.Button == MouseButtons.Middle)
            {
                if (m_StartPoint.X == 0)
                {
                    m_StartPoint = new Point(e.X, e.Y);
                }

                // The screen delta divided by the zoom gives image pixels. For example, dragging
                // 10 screen pixels left at zoom 2 moves the origin 5 pixels right.
                int VdX = m_StartPoint.X - e.X;
                int VdY = m_StartPoint.Y - e.Y;
                m_Origin.X = m_Origin.X + (int)(VdX / m_ZoomFactor);
                m_Origin.Y = m_Origin.Y + (int)(VdY / m_ZoomFactor);
                //Check bounds
                CheckBounds();
                // The anchor moves to the current point on each event, so each delta covers only
                // the movement since the previous event.
                m_StartPoint.X = e.X;
                m_StartPoint.Y = e.Y;
                PCurseur.X = -1;
                Draw_Picture();
            }
            else if (VView_Info && FInfo != null)
            {
                this.Cursor = new System.Windows.Forms.Cursor(Cursor.Current.Handle);
                // Keeps the window offset from the pointer in screen coordinates.
                FInfo.MoveXY(System.Windows.Forms.Cursor.Position.X + 65, System.Windows.Forms.Cursor.Position.Y - 60);
                m_centerpoint.X = m_Origin.X + (int)(e.X / m_ZoomFactor);
                m_centerpoint.Y = m_Origin.Y + (int)(e.Y / m_ZoomFactor);

                // Statistics run only when the pointed pixel lies inside the picture; otherwise
                // the window shows zeros and "Out".
                if (m_centerpoint.X < SX && m_centerpoint.Y < SY)
                {
                    Calcul_FWHM();
                }
                else
                {
                    FInfo.Mini = 0;
                    FInfo.Maxi = 0;
                    FInfo.Average = 0;
                    FInfo.Dev = 0;
                    FInfo.VPixel = 0;
                    FInfo.Position = "Out";
                }
            }
            else
            {
                this.Cursor = System.Windows.Forms.Cursors.Cross;
            }
        }//end move
        #endregion PicBox Mouse Controls

        /// <summary>
        /// Draws two concentric rings and a small cross sized in image pixels scaled by the zoom,
        /// then turns the drawing into a native icon handle. For example, zoom 2 gives an outer
        /// radius of 50, a 101 by 101 bitmap, an inner radius of 20 and cross arms of 10.
        /// </summary>
        public IntPtr IconCursorCreate()
        {
            int size1, size2, size3;
            size1 = (int)(25 * m_ZoomFactor);
            size2 = (int)(10 * m_ZoomFactor);
            size3 = (int)(5 * m_ZoomFactor);

            // create the icon image
            Bitmap icon = new Bitmap(size1 * 2 + 1, size1 * 2 + 1);
            // get a graphics context
            Graphics g = Graphics.FromImage(icon);

            g.DrawEllipse(m_Select_Pen2, size1 - size2, size1 - size2, size2 * 2, size2 * 2);
            g.DrawEllipse(m_Select_Pen2, 0, 0, size1 * 2, size1 * 2);
            g.DrawLine(m_Select_Pen2, size1, size1 + size3, size1, size1 - size3);
            g.DrawLine(m_Select_Pen2, size1 - size3, size1, size1 + size3, size1);
            g.Dispose();
            // GetHicon creates a native handle that is independent of the bitmap. The bitmap can
            // be disposed right away, but the handle must later be released with DestroyIcon.
            IntPtr handle = icon.GetHicon();
            icon.Dispose();
            return handle;
        }

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr handle);


        #endregion Méthodes

        #region Evenement

        /// <summary>
        /// Focus is taken before the image check so wheel zoom works even without a picture. The
        /// window is recreated on each enter, and resetting Mem_m_ZoomFactor makes the coming paint
        /// build the measuring cursor.
        /// </summary>
        private void PicBox_MouseEnter(object sender, System.EventArgs e)
        {
            if (!PicBox.Focused)
            {
                PicBox.Focus();
            }
            if (m_OriginalImage == null) return;
            if (VView_Info)
            {
                if (FInfo != null)
                {
                    try
                    {
                        FInfo.Close();
                        FInfo = null;
                    }
                    catch { }
                }
                FInfo = new Info();
                FInfo.Show();
                this.Cursor = new System.Windows.Forms.Cursor(Cursor.Current.Handle);
                FInfo.MoveXY(System.Windows.Forms.Cursor.Position.X + 65, System.Windows.Forms.Cursor.Position.Y - 60);
                Mem_m_ZoomFactor = 0;
                Draw_Picture();//Pour garder l'echelle
            }
        }

        /// <summary>
        /// Closes and drops the window that PicBox_MouseEnter opened.
        /// </summary>
        private void PicBox_MouseLeave(object sender, System.EventArgs e)
        {
            if (VView_Info)
            {
                try
                {
                    PCurseur.X = -1;
                    FInfo.Close();
                    FInfo = null;
                    Draw_Picture();//Pour garder l'echelle
                }
                catch { }
            }
        }

        /// <summary>
        /// Maps each colour channel c to 1 - c and keeps alpha. For example, red 0.2 becomes 0.8.
        /// Only the displayed bitmap changes; pixelImage keeps its values.
        /// </summary>
        public void InvertColors()
        {
            if (m_OriginalImage == null) return;
            try
            {
                Bitmap InvImg = new Bitmap(m_OriginalImage.Width, m_OriginalImage.Height);
                Graphics g = Graphics.FromImage(InvImg);

                // create the negative color matrix
                ColorMatrix colorMatrix = new ColorMatrix(new float[][]
                                                              {new float[] {-1, 0, 0, 0, 0},
                                                               new float[] {0, -1, 0, 0, 0},
                                                               new float[] {0, 0, -1, 0, 0},
                                                               new float[] {0, 0, 0, 1, 0},
                                                               new float[] {1, 1, 1, 0, 1}
                                                              });

                // create some image attributes
                ImageAttributes attributes = new ImageAttributes();

                attributes.SetColorMatrix(colorMatrix);

                g.DrawImage(m_OriginalImage, new Rectangle(0, 0, m_OriginalImage.Width, m_OriginalImage.Height),
                            0, 0, m_OriginalImage.Width, m_OriginalImage.Height,
                            GraphicsUnit.Pixel, attributes);

                // dispose the Graphics object
                g.Dispose();
                attributes.Dispose();
                //Picture
                m_OriginalImage.Dispose();
                m_OriginalImage = InvImg;
                Draw_Picture();
            }
            catch { }

        } //end InvertColors

        /// <summary>
        /// Turns or mirrors the bitmap in place and repaints. pixelImage, SX, SY and the origin are
        /// left as they were.
        /// </summary>
        public void RotateFlip(RotateFlipType RotateFlipType)
        {
            if (m_OriginalImage == null) return;
            m_OriginalImage.RotateFlip(RotateFlipType);
            Draw_Picture();
        } //end RotateFlip

        /// <summary>
        /// Any resize resets zoom and pan to the fitted view.
        /// </summary>
        private void OuterPanel_SizeChanged(object sender, System.EventArgs e)
        {
            fittoscreen();
        }
        #endregion Evenement

        #region FWHM

        /// <summary>
        /// Takes a block of up to 40 by 40 pixels from pixelImage centred on the mouse pixel and
        /// reports its minimum, maximum, mean, standard deviation and centre value. It then
        /// median-filters the block, applies a 9 by 9 filter and searches the middle for a bright
        /// local peak. For the first accepted peak it measures widths along both axes and reports
        /// them.
        /// </summary>
        private void Calcul_FWHM()
        {
            bool VStart = false;
            int minim = 65535;
            int maxim = 0;
            // Bounds are clamped to the picture, so near an edge the block is smaller and the rest
            // of MedianArray stays 0. For example, the mouse at x = 5 gives columns 0 to 24.
            int StartX = (int)m_centerpoint.X - 20;
            if (StartX < 0) StartX = 0;
            int StartY = (int)m_centerpoint.Y - 20;
            if (StartY < 0) StartY = 0;
            int EndX = (int)m_centerpoint.X + 20;
            if (EndX >= SX) EndX = SX - 1;
            int EndY = (int)m_centerpoint.Y + 20;
            if (EndY >= SY) EndY = SY - 1;
            int x, y;
            int centerx = 0, centery = 0;
            int[] SortArray = new int[9];
            int[,] MedianArray = new int[40, 40];
            int[,] Median2Array = new int[40, 40];
            int[,] PSFArray = new int[40, 40];
            double Cen00, Cen01, Cen02, Cen10, Cen11, Cen12, Cen20, Cen21, Cen22;
            double[] coeff = { 0.906, 0.584, 0.365, 0.117, 0.049, -0.05, -0.064, -0.074, -0.094 };
            double Vcen;
            double Vcoeff;
            double TVar = 0;
            double TotalBackg = 0;
            double TotalArea = 0;
            MPSF = 0;
            try
            {
                double V;
                int xx = 0;
                // Upper bounds are exclusive, so at most 40 columns and rows are copied, matching
                // the array sizes. For example, x = 500 covers 480 to 519.
                for (x = StartX; x < EndX; x++)
                {
                    int yy = 0;
                    for (y = StartY; y < EndY; y++)
                    {
                        if (pixelImage[x, y] > maxim)
                            maxim = pixelImage[x, y];
                        //In this loop, find the max and min pixels in the iamge segment:
                        if (pixelImage[x, y] < minim)
                            minim = pixelImage[x, y];
                        TotalBackg += pixelImage[x, y];
                        TotalArea++;
                        // Records the mouse pixel's position inside the block. On the last column
                        // or row, EndX or EndY equals the mouse coordinate, so that pixel is not
                        // copied and these stay 0.
                        if (x == m_centerpoint.X && y == m_centerpoint.Y)
                        {
                            centerx = xx;
                            centery = yy;
                        }
                        MedianArray[xx, yy++] = pixelImage[x, y];
                    }
                    xx++;
                }
                // The count is 0 only when the clamped block is empty.
                if (TotalArea != 0)
                {
                    //Calcul_Variance
                    TotalBackg = TotalBackg / TotalArea;
                    for (x = StartX; x < EndX; x++)
                    {
                        for (y = StartY; y < EndY; y++)
                        {
                            // Second pass over the same block, using the mean just computed. Dev
                            // is the population standard deviation, the square root of the sum of
                            // squares divided by N.
                            V = pixelImage[x, y] - TotalBackg;
                            TVar += V * V;
                        }
                        xx++;
                    }
                    FInfo.Mini = minim;
                    FInfo.Maxi = maxim;
                    FInfo.Average = TotalBackg;
                    FInfo.Dev = Math.Sqrt(TVar / TotalArea);
                    FInfo.VPixel = pixelImage[m_centerpoint.X, m_centerpoint.Y];
                    FInfo.Position = "X:" + m_centerpoint.X + " , Y:" + m_centerpoint.Y;
                }
                else
                {
                    FInfo.Mini = 0;
                    FInfo.Maxi = 0;
                    FInfo.Average = 0;
                    FInfo.Dev = 0;
                    FInfo.VPixel = 0;
                    FInfo.Position = "Err for X:" + m_centerpoint.X + " , Y:" + m_centerpoint.Y;
                    FInfo.fwhmX = 0;
                    return;
                }


                //Compute the median filtered image
                for (y = 1; y < 39; y++)
                {
                    // Each interior cell gets the median of its 3 by 3 neighbourhood; after
                    // sorting nine values, index 4 is the middle one. The one-cell border of
                    // Median2Array stays 0.
                    for (x = 1; x < 39; x++)
                    {
                        SortArray[0] = MedianArray[x - 1, y - 1];
                        SortArray[1] = MedianArray[x, y - 1];
                        SortArray[2] = MedianArray[x + 1, y - 1];
                        SortArray[3] = MedianArray[x - 1, y];
                        SortArray[4] = MedianArray[x, y];
                        SortArray[5] = MedianArray[x + 1, y];
                        SortArray[6] = MedianArray[x - 1, y + 1];
                        SortArray[7] = MedianArray[x, y + 1];
                        SortArray[8] = MedianArray[x + 1, y + 1];
                        Array.Sort(SortArray);
                        Median2Array[x, y] = SortArray[4]; // Median is the middle element of the sorted list
                    } // for x
                } // for y
                //Convolve the filtered data with a 9 by 9 linear filter.
                try
                {
                    // Limits of 4 and 34 keep every tap, which reaches up to four cells away,
                    // inside the 0 to 38 cells the median pass filled.
                    for (y = 4; y < 35; y++)
                    {
                        for (x = 4; x < 35; x++)
                        {
                            Cen00 = Median2Array[x, y];
                            Cen01 = Median2Array[x, y - 1] + Median2Array[x, y + 1] + Median2Array[x + 1, y] + Median2Array[x - 1, y];
                            Cen11 = Median2Array[x - 1, y - 1] + Median2Array[x + 1, y + 1] + Median2Array[x - 1, y + 1] + Median2Array[x + 1, y - 1];
                            Cen02 = Median2Array[x, y - 2] + Median2Array[x, y + 2] + Median2Array[x + 2, y] + Median2Array[x - 2, y];
                            Cen12 = Median2Array[x - 1, y - 2] + Median2Array[x + 1, y - 2] + Median2Array[x + 1, y + 2] + Median2Array[x - 1, y + 2]
                                + Median2Array[x - 2, y - 1] + Median2Array[x + 2, y - 1] + Median2Array[x + 2, y + 1] + Median2Array[x - 2, y + 1];
                            Cen22 = Median2Array[x - 2, y - 2] + Median2Array[x + 2, y + 2] + Median2Array[x + 2, y - 2] + Median2Array[x - 2, y + 2];
                            Cen20 = Median2Array[x, y - 3] + Median2Array[x, y + 3] + Median2Array[x + 3, y] + Median2Array[x - 3, y];
                            Cen21 = Median2Array[x - 1, y - 3] + Median2Array[x + 1, y - 3] + Median2Array[x + 1, y + 3] + Median2Array[x - 1, y + 3]
                                + Median2Array[x - 3, y - 1] + Median2Array[x + 3, y - 1] + Median2Array[x + 3, y + 1] + Median2Array[x - 3, y + 1];
                            // The nine sums hold 1, 4, 4, 4, 8, 4, 4, 8 and 32 taps, 69 in total,
                            // which is why Vcen divides by 69.
                            Cen10 = Median2Array[x - 2, y - 4] + Median2Array[x - 1, y - 4] + Median2Array[x, y - 4] + Median2Array[x + 1, y - 4] + Median2Array[x + 2, y - 4]
                                + Median2Array[x - 3, y - 3] + Median2Array[x - 2, y - 3] + Median2Array[x + 2, y - 3] + Median2Array[x + 3, y - 3]
                                + Median2Array[x - 4, y - 2] + Median2Array[x - 3, y - 2] + Median2Array[x + 3, y - 2] + Median2Array[x + 4, y - 2]
                                + Median2Array[x - 4, y - 1] + Median2Array[x + 4, y - 1]
                                + Median2Array[x - 4, y] + Median2Array[x + 4, y]
                                + Median2Array[x - 4, y + 1] + Median2Array[x + 4, y + 1]
                                + Median2Array[x - 4, y + 2] + Median2Array[x - 3, y + 2] + Median2Array[x + 3, y + 2] + Median2Array[x + 4, y + 2]
                                + Median2Array[x - 3, y + 3] + Median2Array[x - 2, y + 3] + Median2Array[x + 2, y + 3] + Median2Array[x + 3, y + 3]
                                + Median2Array[x - 2, y + 4] + Median2Array[x - 1, y + 4] + Median2Array[x, y + 4] + Median2Array[x + 1, y + 4] + Median2Array[x + 2, y + 4];
                            Vcen = (Cen00 + Cen01 + Cen11 + Cen02 + Cen12 + Cen22 + Cen20 + Cen21 + Cen10) / 69.0;
                            // Each ring sum has its tap count times the mean subtracted. Adding a
                            // constant c to every pixel adds c to Vcen and count times c to each
                            // sum, so the response does not change and a flat area gives 0.
                            Vcoeff = coeff[0] * (Cen00 - Vcen) + coeff[1] * (Cen01 - 4.0 * Vcen) + coeff[2] * (Cen11 - 4.0 * Vcen) +
                                    coeff[3] * (Cen02 - 4.0 * Vcen) + coeff[4] * (Cen12 - 8.0 * Vcen) + coeff[5] * (Cen22 - 4.0 * Vcen) +
                                    coeff[6] * (Cen20 - 4.0 * Vcen) + coeff[7] * (Cen21 - 8.0 * Vcen) + coeff[8] * (Cen10 - 32.0 * Vcen);
                            // Negative responses are stored as 0. The width scan below stops at
                            // those zeros.
                            if (Vcoeff > 0)
                            {
                                PSFArray[x, y] = (int)Vcoeff;
                                if (centerx == x && centery == y)
                                    MPSF = Vcoeff;
                            }
                            else
                            {
                                PSFArray[x, y] = 0;
                            }
                        } // for x
                    } // for Y
                }
                catch
                {
                    return;
                }

                //Finds local maxima in the convolved image.
                for (y = 10; y < 30; y++)
                {
                    if (VStart) break;
                    for (x = 10; x < 30; x++)
                    {

                        if (VStart) break;
                        // A peak must exceed 400 and be strictly greater than all eight
                        // neighbours.
                        if (PSFArray[x, y] > 400.0 && PSFArray[x, y] > PSFArray[x + 1, y]
                             && PSFArray[x, y] > PSFArray[x - 1, y] && PSFArray[x, y] > PSFArray[x, y + 1]
                             && PSFArray[x, y] > PSFArray[x, y - 1] && PSFArray[x, y] > PSFArray[x + 1, y + 1]
                             && PSFArray[x, y] > PSFArray[x - 1, y - 1] && PSFArray[x, y] > PSFArray[x + 1, y - 1]
                             && PSFArray[x, y] > PSFArray[x - 1, y + 1])
                        {
                            double[] xar = new double[21];
                            double[] yar = new double[21];
                            int ii = 0, jj = 0, kk = 0, mm = 0;

                            //measure the width of the distribution in 4 directions
                            double BackG = 0;
                            //Find basic background level
                            ii = 0;
                            // Each of the four scans walks outward until the filtered response is
                            // 0 and takes the median-block pixel one step further as a background
                            // sample. If no zero is found within 10 steps, the counter ends at 11
                            // or -11.
                            for (; ii <= 10; ii++)
                                if (PSFArray[x + ii, y] == 0)
                                {
                                    BackG = MedianArray[x + ii + 1, y];
                                    break;
                                }
                            jj = 0;
                            for (; jj >= -10; jj--)
                                if (PSFArray[x + jj, y] == 0)
                                {
                                    BackG = BackG + MedianArray[x + jj - 1, y];
                                    break;
                                }
                            kk = 0;
                            for (; kk <= 10; kk++)
                                if (PSFArray[x, y + kk] == 0)
                                {
                                    BackG = BackG + MedianArray[x, y + kk + 1];
                                    break;
                                }
                            mm = 0;
                            for (; mm >= -10; mm--)
                                if (PSFArray[x, y + mm] == 0)
                                {
                                    BackG = BackG + MedianArray[x, y + mm - 1];
                                    break;
                                }
                            // Requires a zero in all four directions and an extent of at least 3
                            // on each axis. For example, ii = 3 and jj = -2 give 5. The four
                            // samples are then averaged.
                            if (ii != 11 && jj != -11 && kk != 11 && mm != -11
                                && ii - jj >= 3 && kk - mm >= 3)
                            {
                                BackG = BackG / 4.0;
                                //Determine fractional offsets corresponding to the 1/2 maximum value level.
                                double val1 = (double)PSFArray[x, y - 1] / (double)PSFArray[x, y];
                                double val2 = (double)PSFArray[x, y + 1] / (double)PSFArray[x, y];
                                double slope = val2 - val1;
                                double val3 = (double)PSFArray[x - 1, y] / (double)PSFArray[x, y];
                                double val4 = (double)PSFArray[x + 1, y] / (double)PSFArray[x, y];
                                double slope2 = val4 - val3;
                                int zz = 0;

                                if (slope >= 0)
                                {
                                    //Sum linear pieces along predominant slope
                                    for (int i = jj; i <= ii; i++)
                                    {
                                        // Builds the horizontal profile from jj to ii, at most 21
                                        // points, which matches the array length.
                                        xar[zz++] = ((double)MedianArray[x + i, y]) * (1 - slope) + ((double)MedianArray[x + i, y + 1]) * slope;
                                    }
                                }
                                else
                                {
                                    slope = -slope;
                                    for (int i = jj; i <= ii; i++)
                                        xar[zz++] = ((double)MedianArray[x + i, y]) * (1 - slope) + ((double)MedianArray[x + i, y - 1]) * slope;
                                }
                                int zy = 0;
                                // The same blending for the vertical profile, using the
                                // left-versus-right imbalance to mix in the neighbouring column.
                                if (slope2 >= 0)
                                {
                                    for (int i = mm; i <= kk; i++)
                                        yar[zy++] = ((double)MedianArray[x, y + i]) * (1 - slope2) + ((double)MedianArray[x + 1, y + i]) * slope2;
                                }
                                else
                                {
                                    slope2 = -slope2;
                                    for (int i = mm; i <= kk; i++)
                                        yar[zy++] = ((double)MedianArray[x, y + i]) * (1 - slope2) + ((double)MedianArray[x - 1, y + i]) * slope2;
                                }
                                //Compute FWHM's in both directions
                                if (Echant == 0) Echant = 1;
                                // The horizontal profile's width is named FWHMy and reported as
                                // fwhmX, and the vertical one the other way round.
                                double FWHMy = FindPolynomialLeastSquaresFit(xar, zz, BackG) * Echant;
                                // Read immediately because each fit overwrites Colim; a fit that
                                // returns 0 leaves the earlier value in place.
                                double CFWHMy = Colim;
                                double FWHMx = FindPolynomialLeastSquaresFit(yar, zy, BackG) * Echant;
                                double CFWHMx = Colim;
                                // A width of 0 means the fit found no half-maximum crossing, so
                                // the peak is not reported and the search goes on.
                                if (FWHMy != 0 && FWHMx != 0)
                                {
                                    FInfo.ISStart = true;
                                    VStart = true;
                                    FInfo.Echant = Echant;
                                    FInfo.fwhmX = FWHMy;
                                    FInfo.fwhmY = FWHMx;
                                    FInfo.Collim = Math.Sqrt(CFWHMx * CFWHMx + CFWHMy * CFWHMy) * 100.0;
                                    // Percentage by which the longer width exceeds the shorter.
                                    // For example, 3.3 and 3.0 give 10.
                                    if (FWHMy > FWHMx)
                                        FInfo.Round = (FWHMy / FWHMx - 1) * 100.0;
                                    else
                                        FInfo.Round = (FWHMx / FWHMy - 1) * 100.0;
                                    FInfo.PSF = PSFArray[x, y];
                                } //if no NANs
                            }
                        }
                    } // for x
                } // for y
            }
            catch { }
            // Tells the window that no peak was measured in this pass.
            if (VStart == false) FInfo.ISStart = false;

        }

        //Bicubic interpolation
        public double cubic(double t, double p0, double p1, double p2, double p3)
        {
            // Catmull-Rom form: t = 0 returns p1 and t = 1 returns p2. At t = 1 the bracket
            // reduces to 2*(p2 - p1), so the result is p1 + (p2 - p1).
            return p1 + 0.5 * t * (p2 - p0 + t * (2.0 * p0 - 5.0 * p1 + 4.0 * p2 - p3 + t * (3.0 * (p1 - p2) + p3 - p0)));
        }

        /// <summary>
        /// Builds a natural cubic spline through the profile with unit spacing, samples it 100
        /// times per interval after subtracting the background, and walks both ways from the peak
        /// to half its height. It returns 0 when the largest value is at index 0, when no value is
        /// positive, or when either side never drops below half.
        /// </summary>
        public double FindPolynomialLeastSquaresFit(double[] val, int np, double Backg)
        //Fits a cubic spline through the points x[0]...x[np-1], assumed to be
        //at x = 0.0, 1.0, 2.0...  Returns FWHM
        {
            double[] x = new double[np];
            double[] FAR = new double[np * 100 + 1];
            double HT = 0.0;
            double HTo2 = 0;
            double F = 0, imx = 0, maxim, maxloc = 0;
            //Find maximum value in data
            for (int a = 0; a < np; a++)
            {
                x[a] = val[a];
                if (val[a] > imx)
                {
                    imx = val[a];
                    maxloc = a;
                }
            } //for a
            if (maxloc != 0)
            {
                double[] xa = new double[np];
                //Fit cubic spline to x's
                if (np > 2)
                {
                    double[] diag = new double[np - 1];
                    double[] sub = new double[np - 1];
                    double[] sup = new double[np - 1];
                    for (int j = 1; j <= np - 2; j++)
                    {
                        diag[j] = 2.0 / 3.0;
                        sup[j] = 1.0 / 6.0;
                        sub[j] = 1.0 / 6.0;
                        // Right side of the spline equations for unit spacing: the second
                        // difference x[j+1] - 2x[j] + x[j-1]. The 1/6, 2/3 and 1/6 row entries are
                        // the standard coefficients for spacing 1.
                        xa[j] = x[j + 1] - x[j] - (x[j] - x[j - 1]);
                    } //for j
                    // Solves for the second derivatives at interior points 1 to np-2. xa[0] and
                    // xa[np-1] stay 0, which gives the natural end condition.
                    solveTridiag(sub, diag, sup, ref xa, np - 2);
                } //if np
                //Create interpolation functionon a grid of 100*np+1 points
                int k = 0, Ko = 0;
                imx = 0.0;
                for (int j = 1; j <= np - 1; j++)
                    for (int i = 0; i < 100; i++)
                    {
                        double yy = ((double)i) / 100.0;
                        double z = 1.0 - yy;
                        // Standard spline evaluation at fraction yy between nodes j-1 and j:
                        // linear interpolation z*x[j-1] + yy*x[j], minus a correction from the two
                        // second derivatives.
                        F = ((-(xa[j - 1]) / 6.0 * (z + 1.0) * yy + x[j - 1]) * z + (-(xa[j]) / 6.0 * (yy + 1.0) * z + x[j]) * yy);
                        F = F - Backg;
                        FAR[k] = F;
                        if (F > imx)
                        {
                            imx = F;
                            Ko = k;
                        }
                        k++;
                    } //for i

                //Find width at half max
                maxim = imx;
                // Each sample is 1/100 pixel, so dividing the distance by 50 gives twice the left
                // half-width. For example, 150 samples give 3.0.
                for (int i = Ko; i >= 0; i--)
                {
                    F = FAR[i];
                    if (F < maxim / 2)
                    {
                        HT = Ko - i;
                        HT /= 50.0;
                        break;
                    }
                }
                if (HT != 0)
                {
                    for (int i = Ko; i < k; i++)
                    {
                        F = FAR[i];
                        // Moving Ko to the last sample equal to the maximum measures the right
                        // half from the far end of a flat top.
                        if (F == maxim)
                            Ko = i;
                        else if (F < maxim / 2)
                        {
                            HTo2 = i - Ko;
                            HTo2 /= 50.0;
                            break;
                        }
                    } //for i
                    if (HT != 0 && HTo2 != 0)
                    {
                        // The average of the two doubled half-widths equals the sum of the
                        // half-widths, the full width. For example, left 3.0 and right 3.4 give
                        // 3.2, and Colim becomes 1 - 3.2/3.4, about 0.059.
                        HT += HTo2;
                        HT /= 2.0;
                        Colim = HT / HTo2;
                        Colim = 1 - Colim;
                    }
                    else
                        HT = 0;
                } //if HT
            } //if maxloc
            return HT;
        }//FitPolynomialLSQ

        /// <summary>
        /// Overwrites sub, diag and b in place, so each call needs fresh arrays;
        /// FindPolynomialLeastSquaresFit allocates new ones for every fit. With diagonal 2/3 and
        /// off-diagonals 1/6 the matrix is strictly diagonally dominant, so elimination without
        /// pivoting never meets a zero pivot. When n is 1, only the final division runs.
        /// </summary>
        private void solveTridiag(double[] sub, double[] diag, double[] sup, ref double[] b, int n)
        {
            //solve linear system with tridiagonal n by n matrix A
            //using Gaussian elimination *without* pivoting
            //where   a[i][i-1] = sub[i]  for 2<=i<=n
            //        a[i][i] = diag[i]   for 1<=i<=n
            //        a[i][i+1] = sup[i]  for 1<=i<=n-1
            //(the values sub[1], supe[n] are ignored)
            //solution Vector x[i] for 1<=i<=n is returned
            //in b[i] for 1<=i<=n.

            for (int i = 2; i <= n; i++)
            {
                // Forward elimination: scales the row by the previous pivot and removes the
                // sub-diagonal entry from the diagonal and the right side.
                sub[i] = sub[i] / diag[i - 1];
                diag[i] = diag[i] - sub[i] * sup[i - 1];
                b[i] = b[i] - sub[i] * b[i - 1];
            }
            b[n] = b[n] / diag[n];
            // Back substitution from the last unknown upward.
            for (int i = n - 1; i >= 1; i--)
                b[i] = (b[i] - sup[i] * b[i + 1]) / diag[i];
        } //solveTridiag
        #endregion FWHM
    }//end class
}//end namespace
