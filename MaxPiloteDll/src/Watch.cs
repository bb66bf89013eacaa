/*
 * Observatory data window. MaxPilote writes the weather station, dew point, dome, focuser, cloud
 * sensor and SQM values into the public string fields, often from worker threads, so the fields only
 * hold them and a one-second timer copies them into the labels. The IP camera given by
 * SetConfiguration is shown beside them: a snapshot a second when MODE_JPG is set, otherwise its
 * MJPEG stream. VPX and VPY are the window's corner, applied at Load and kept as it moves (same rule
 * as PicViewer). Send_IPX800 sends a command ("Set" + relay on two digits + state, e.g. "Set131") to
 * the IPX800 relay board at IPX800ADR ("address" or "address:port", M2M port 9870 by default); it does
 * not wait, and errors are ignored.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

#endregion

namespace MaxPiloteDll
{
    public class Watch : Form
    {
        /// <summary>
        /// Window corner, applied at Load and then updated by Watch_LocationChanged only while both
        /// coordinates are above zero.
        /// </summary>
        public int VPX;
        public int VPY;
        /// <summary>
        /// Read when Send_IPX800 is called, not when the queued send runs.
        /// </summary>
        public string IPX800ADR;

        #region Valeurs ecrites par MaxPilote

        /// <summary>
        /// Written by other threads and read only by timer1_Tick on the window's thread, so a new
        /// value shows within a second; a null leaves its label empty.
        /// </summary>
        public string CWTemp, CWHygro, CWPreassure, CWWind, CWDir, CWRain;
        public string CTOptic, CTExtern, CHygro, CDewV;
        public string CDomeP, CDomeC;
        public string CFocP, CFHM, CFocTemp;
        public string SCloudTemp, SCloud, SBrightness, SRain, SWind, SShutter;
        public string SSQM;

        #endregion

        private IContainer components;
        private System.Windows.Forms.Timer timer1;
        private PictureBox Cam;
        private Label LCWTemp, LCWHygro, LCWPreassure, LCWWind, LCWDir, LCWRain;
        private Label LCTOptic, LCTExtern, LCHygro, LCDewV;
        private Label LCDomeP, LCDomeC;
        private Label LCFocP, LCFHM, LCFocTemp;
        private Label LSCloudTemp, LSCloud, LSBrightness, LSRain, LSWind, LSShutter;
        private Label LSSQM;
        private int LX, LY;

        private MJPEGConfiguration cfg;
        /// <summary>
        /// Latest decoded camera picture, set by Thread_Cam and moved into Cam by timer1_Tick,
        /// which disposes the picture it replaces.
        /// </summary>
        private Image Frame;
        /// <summary>
        /// Set when the window closes; both loops of Thread_Cam test it so the thread can end.
        /// </summary>
        private bool Closed_W;

        public Watch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each column holds 3 titles and 11 value lines, 3 × 26 + 11 × 17 = 265 pixels, so LY ends
        /// at 265 and the height is Math.Max(265, 296) + 8 = 304, set by the 288-pixel camera box
        /// at y = 8.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            timer1 = new System.Windows.Forms.Timer(components);
            Cam = new PictureBox();
            SuspendLayout();
            LX = 8;
            Title("Weather station");
            LCWTemp = Line("LCWTemp", "Temperature");
            LCWHygro = Line("LCWHygro", "Humidity");
            LCWPreassure = Line("LCWPreassure", "Pressure");
            LCWWind = Line("LCWWind", "Wind");
            LCWDir = Line("LCWDir", "Wind direction");
            LCWRain = Line("LCWRain", "Rain");
            Title("Dew point");
            LCTOptic = Line("LCTOptic", "T° optic");
            LCTExtern = Line("LCTExtern", "T° outside");
            LCHygro = Line("LCHygro", "Humidity");
            LCDewV = Line("LCDewV", "Dew point");
            Title("SQM");
            LSSQM = Line("LSSQM", "Sky quality");
            LX = 218;
            LY = 0;
            Title("Dome");
            LCDomeP = Line("LCDomeP", "Azimuth");
            LCDomeC = Line("LCDomeC", "Shutter");
            Title("Focuser");
            LCFocP = Line("LCFocP", "Position");
            LCFHM = Line("LCFHM", "HFD");
            LCFocTemp = Line("LCFocTemp", "Temperature");
            Title("Cloud sensor");
            LSCloudTemp = Line("LSCloudTemp", "Temperature");
            LSCloud = Line("LSCloud", "Sky");
            LSBrightness = Line("LSBrightness", "Brightness");
            LSRain = Line("LSRain", "Rain");
            LSWind = Line("LSWind", "Wind");
            LSShutter = Line("LSShutter", "Roof");
            // 
            // Cam
            // 
            Cam.BackColor = Color.Black;
            Cam.Location = new Point(428, 8);
            Cam.Name = "Cam";
            Cam.Size = new Size(352, 288);
            Cam.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // timer1
            // 
            timer1.Interval = 1000;
            timer1.Tick += new EventHandler(timer1_Tick);
            // 
            // Watch
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(788, Math.Max(LY, 296) + 8);
            Controls.Add(Cam);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "Watch";
            StartPosition = FormStartPosition.Manual;
            Text = "Observatory data";
            Load += new EventHandler(Watch_Load);
            LocationChanged += new EventHandler(Watch_LocationChanged);
            FormClosed += new FormClosedEventHandler(Watch_FormClosed);
            ResumeLayout(false);
        }

        private void Title(string text)
        {
            Label label = new Label();
            label.Font = new Font(Font, FontStyle.Bold);
            label.Location = new Point(LX, LY + 8);
            label.Size = new Size(200, 16);
            label.Text = text;
            Controls.Add(label);
            LY += 26;
        }

        /// <summary>
        /// Makes the caption label at LX + 8 and the value label at LX + 106, and returns the value
        /// label that timer1_Tick fills; each line takes 17 pixels.
        /// </summary>
        private Label Line(string name, string caption)
        {
            Label label = new Label();
            label.Location = new Point(LX + 8, LY);
            label.Size = new Size(96, 16);
            label.Text = caption + " :";
            Controls.Add(label);
            label = new Label();
            label.Location = new Point(LX + 106, LY);
            label.Name = name;
            label.Size = new Size(94, 16);
            Controls.Add(label);
            LY += 17;
            return label;
        }

        /// <summary>
        /// The camera thread starts only when a configuration with a non-empty address was given
        /// before Load; as a background thread it does not keep the process running.
        /// </summary>
        private void Watch_Load(object sender, EventArgs e)
        {
            Location = new Point(VPX, VPY);
            timer1.Start();
            if (cfg != null && cfg.source.Length > 0)
            {
                Thread thread = new Thread(Thread_Cam);
                thread.IsBackground = true;
                thread.Start();
            }
        }

        private void Watch_LocationChanged(object sender, EventArgs e)
        {
            if (Location.X > 0 && Location.Y > 0)
            {
                VPX = Location.X;
                VPY = Location.Y;
            }
        }

        private void Watch_FormClosed(object sender, FormClosedEventArgs e)
        {
            Closed_W = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            LCWTemp.Text = CWTemp;
            LCWHygro.Text = CWHygro;
            LCWPreassure.Text = CWPreassure;
            LCWWind.Text = CWWind;
            LCWDir.Text = CWDir;
            LCWRain.Text = CWRain;
            LCTOptic.Text = CTOptic;
            LCTExtern.Text = CTExtern;
            LCHygro.Text = CHygro;
            LCDewV.Text = CDewV;
            LSSQM.Text = SSQM;
            LCDomeP.Text = CDomeP;
            LCDomeC.Text = CDomeC;
            LCFocP.Text = CFocP;
            LCFHM.Text = CFHM;
            LCFocTemp.Text = CFocTemp;
            LSCloudTemp.Text = SCloudTemp;
            LSCloud.Text = SCloud;
            LSBrightness.Text = SBrightness;
            LSRain.Text = SRain;
            LSWind.Text = SWind;
            LSShutter.Text = SShutter;
            // Frame != Cam.Image skips a frame already shown, so that bitmap is never disposed
            // while on screen; the old picture is disposed only after Cam holds the new one.
            if (Frame != null && Frame != Cam.Image)
            {
                Image old = Cam.Image;
                Cam.Image = Frame;
                if (old != null) old.Dispose();
            }
        }

        /// <summary>
        /// Only Load and Thread_Cam read it, so it must be set before the window is shown for the
        /// camera to start.
        /// </summary>
        public void SetConfiguration(MJPEGConfiguration c)
        {
            cfg = c;
        }

        /// <summary>
        /// Reads the camera until the window closes; after an error it tries again 5 s later.
        /// </summary>
        private void Thread_Cam()
        {
            while (!Closed_W)
            {
                try
                {
                    WebRequest request = WebRequest.Create(cfg.source);
                    request.Credentials = new NetworkCredential(cfg.login, cfg.password);
                    using (WebResponse response = request.GetResponse())
                    using (Stream s = new BufferedStream(response.GetResponseStream()))
                    {
                        // In JPEG mode the whole response body is one picture; continue leaves the
                        // using blocks, closing the response, and the next pass makes a new
                        // request a second later.
                        if (cfg.MODE_JPG)
                        {
                            MemoryStream jpg = new MemoryStream();
                            s.CopyTo(jpg);
                            Frame = new Bitmap(jpg);
                            Thread.Sleep(1000);
                            continue;
                        }
                        // Stream MJPEG : chaque image va d'un marqueur FFD8 au FFD9 suivant
                        MemoryStream part = null;
                        // prev keeps the byte before b, since both markers span two bytes; part is
                        // null between pictures, so bytes outside a FF D8 … FF D9 pair are
                        // dropped.
                        int b, prev = 0;
                        while (!Closed_W && (b = s.ReadByte()) >= 0)
                        {
                            if (prev == 0xFF && b == 0xD8)
                            {
                                // The FF of the marker was read on the previous pass, before part
                                // existed, so it is written here; the D8 follows through the write
                                // below.
                                part = new MemoryStream();
                                part.WriteByte(0xFF);
                            }
                            if (part != null)
                            {
                                part.WriteByte((byte)b);
                                // With FF D8 00 11 FF D9, part holds all six bytes when D9
                                // arrives, becomes a bitmap, and is reset to wait for the next
                                // start marker.
                                if (prev == 0xFF && b == 0xD9)
                                {
                                    Frame = new Bitmap(part);
                                    part = null;
                                }
                            }
                            prev = b;
                        }
                    }
                }
                catch
                {
                    // Any failure, in the connection or in decoding, waits 5 s and then opens a
                    // new request, unless the window has closed.
                    Thread.Sleep(5000);
                }
            }
        }

        public void Send_IPX800(string cmd)
        {
            string adr = IPX800ADR;
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    // Text after the first colon is the port, e.g. "relay:80" gives host "relay"
                    // and port 80; a non-numeric port throws and the command is dropped silently.
                    string[] a = adr.Split(':');
                    using (TcpClient client = new TcpClient(a[0], a.Length > 1 ? Convert.ToInt32(a[1]) : 9870))
                    {
                        byte[] data = Encoding.ASCII.GetBytes(cmd);
                        client.GetStream().Write(data, 0, data.Length);
                    }
                }
                catch
                {
                }
            });
        }

        /// <summary>
        /// components owns timer1, so disposing it stops the label updates.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
