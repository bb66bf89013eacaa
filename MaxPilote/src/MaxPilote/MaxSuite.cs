/*
 * Hosts three tool instances (Pilote, Selector and Viewer) as pages of the MaxS tab control, with a button
 * strip above them for switching pages, language, colour scheme and always-on-top. Settings flow
 * one way at each end of the form's life: the constructor reads language, version and window
 * position from Pilote, and FormClosing writes the edited values back into Pilote before Pilote.CloseW()
 * runs. While the form is open, a 10 ms timer polls two request fields on Pilote, Select_TAB and
 * CUpdate, applies the window size or shows the update button, and then clears them. An accepted
 * update backs up the executable and the ini file under versioned names, then starts Update.exe
 * and closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Management;

using ASCOM.DeviceInterface;
using ASCOM.DriverAccess;


using System.Diagnostics;
using System.IO;

using MaxPiloteDll;


namespace MaxPilote
{
    public partial class MaxSuite : Form
    {
        /// <summary>
        /// Language code: 1 selects Français and 2 English; the radio handlers compare against it
        /// to decide whether a change needs a restart.
        /// </summary>
        private int Langue = 1;
        private string VersionMaxpilote;

        /// <summary>
        /// Set just before Close() when the language changes; nothing in this class reads it.
        /// </summary>
        public bool restart;

        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// Last accepted window position; it is loaded from Pilote and written back to Pilote on closing.
        /// </summary>
        private int MPX, MPY;

        /// <summary>
        /// Last layout request taken from Pilote.Select_TAB; Cli_Maxpilote posts it back so returning
        /// to the first page restores that size.
        /// </summary>
        int Select_TAB = 2;

        MaxViewer Viewer = new MaxViewer();
        MaxSelector Selector = new MaxSelector();
        MaxPilote Pilote = new MaxPilote();


        public MaxSuite()
        {
            InitializeComponent();

            Langue = Pilote.Langue;
            VersionMaxpilote = Pilote.VersionMaxpilote;
            MPX = Pilote.MPX;
            MPY = Pilote.MPY;
            // If either coordinate is negative, both are reset, so a bad saved position such as
            // (-40, 300) opens the window at (0, 0).
            if ((MPX < 0) || (MPY < 0)) { MPX = 0; MPY = 0; }           
        }

        private void MaxSuite_FormClosing(object sender, FormClosingEventArgs e)
        {
            Viewer.CloseW();

            // These values must be set before Pilote.CloseW() below, so Pilote closes with the user's
            // final choices.
            Pilote.Langue = Langue;
            Pilote.MonoC = AccColor.Checked;
            Pilote.MPX = MPX;
            Pilote.MPY = MPY;
            Pilote.OnTop = AlwaysOnTop.Checked;
            
            Pilote.CloseW();

            Selector.CloseW();

        }

        private void MaxSuite_Load(object sender, EventArgs e)
        {
            // Checking the button that already matches Langue raises CheckedChanged, but the
            // Langue guard in that handler stops a restart.
            if (Langue == 1) { L_Francais.Checked = true; }
            else
            {
                L_English.Checked = true;
            }

            
            // Placed before the LocationChanged subscription, so this programmatic move does not
            // pass through the position filter.
            Location = new Point(MPX, MPY);
            this.LocationChanged += new System.EventHandler(this.MaxSuite_LocationChanged);

            
            this.Text = "MaxPilote Suite  V" + VersionMaxpilote + "  ©2012-2015 Marc Dubois  www.astro-suite.example";
            // Removes the designer's placeholder page; the add order fixes the indexes used
            // everywhere else: 0 = Pilote, 1 = Selector, 2 = Viewer.
            MaxS.Controls.Clear();
            MyTabPage MaxPilote = new MyTabPage(Pilote);
            MaxS.Controls.Add(MaxPilote);
            MyTabPage MaxSEL = new MyTabPage(Selector);
            MaxS.Controls.Add(MaxSEL);
            MyTabPage MaxView = new MyTabPage(Viewer);
            MaxS.Controls.Add(MaxView);

            // Called only after all three pages are in the tab control.
            Viewer.LoadA();
            Selector.LoadA();
            Pilote.LoadA();

            Pilote.Selector = Selector;

            // Selects page 0 and posts Select_TAB (initially 2) to Pilote, so the first timer tick
            // sizes the window to 979×681.
            Cli_Maxpilote();

            // Checking Mono raises Mono_CheckedChanged, which runs Pilote.Mono() and colours the
            // buttons for the selected page.
            if (Pilote.MonoC) { AccColor.Checked = true; } else { Mono.Checked = true; }

            // Setting Checked raises AlwaysOnTop_CheckedChanged, which applies TopMost.
            if (Pilote.OnTop) { AlwaysOnTop.Checked = true; }
            else { AlwaysOnTop.Checked = false; };

            if (Mono.Checked)
            {
                 Pilote.Mono();
                 button1.BackColor = Color.Black;
                 button2.BackColor = SystemColors.InactiveBorder;
                 button3.BackColor = SystemColors.InactiveBorder;
                 button1.ForeColor = Color.White;
                 button2.ForeColor = Color.Black;
                 button3.ForeColor = Color.Black;

                 AboutUs.BackColor = SystemColors.InactiveBorder;
            }
            
            // The 10 ms tick is the only route by which requests from Pilote reach this form.
            timer1 = new System.Windows.Forms.Timer();
            this.timer1.Interval = 10;
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.OnTimerEvent);
            timer1.Start();

        }

        /// <summary>
        /// Acts only when Pilote has posted a non-zero Select_TAB. Codes 1–4 size the window to
        /// 979×681 and 5 to 383×458; any other non-zero value is only recorded. The request is
        /// cleared afterwards, so each one is applied once.
        /// </summary>
        private void OnTimerEvent(object sender, EventArgs e)
        {

            if (Pilote.Select_TAB != 0)
            {
                if (Pilote.Select_TAB == 1)    // MaxPilote
                {
                    FormBorderStyle = FormBorderStyle.Sizable;
                    WindowState = FormWindowState.Normal;
                    MaximizeBox = false;
                    this.Size = new System.Drawing.Size(979, 681);
                }
                if (Pilote.Select_TAB == 2)    // MaxSelector
                {
                    FormBorderStyle = FormBorderStyle.Sizable;
                    WindowState = FormWindowState.Normal;
                    MaximizeBox = false;
                    this.Size = new System.Drawing.Size(979, 681);
                }

                if (Pilote.Select_TAB == 3)    // Maxviewer
                {
                    FormBorderStyle = FormBorderStyle.Sizable;
                    WindowState = FormWindowState.Normal;
                    MaximizeBox = false;
                    this.Size = new System.Drawing.Size(979, 681);
                }

                if (Pilote.Select_TAB == 4)    // Plateform
                {
                    FormBorderStyle = FormBorderStyle.Sizable;
                    WindowState = FormWindowState.Normal;
                    MaximizeBox = false;
                    this.Size = new System.Drawing.Size(979, 681);
                }
                if (Pilote.Select_TAB == 5)    // HandPad
                {
                    FormBorderStyle = FormBorderStyle.Sizable;
                    WindowState = FormWindowState.Normal;
                    MaximizeBox = false;
                    // The compact size, with MaximizeBox off, leaves only a small fixed window.
                    this.Size = new System.Drawing.Size(383, 458);
                }

                Select_TAB = Pilote.Select_TAB;
                // Zeroing acknowledges the request; without it the window would be reset to Normal
                // and resized on every tick.
                Pilote.Select_TAB = 0;

            }
            
            // One-shot flag from Pilote: clearing it means the button is shown once, and hiding it
            // later in CheckUpdate_Click sticks.
            if (Pilote.CUpdate)
            {
                Pilote.CUpdate = false;
            	CheckUpdate.Visible = true;
            }
            
        }
        
        /// <summary>
        /// Shared by Load and button1. Highlights button1 in the current scheme, re-posts the last
        /// layout request to Pilote and shows page 0.
        /// </summary>
        private void Cli_Maxpilote()
        {
            Pilote.Select_TAB = Select_TAB;
            if (!Mono.Checked)
            {
                button2.BackColor = Color.SteelBlue;
                button1.BackColor = Color.Turquoise;
                button3.BackColor = Color.SteelBlue;

                button2.ForeColor = Color.White;
                button1.ForeColor = Color.Black;
                button3.ForeColor = Color.White;

            }
            else
            {
                button1.BackColor = Color.Black;
                button2.BackColor = SystemColors.InactiveBorder;
                button3.BackColor = SystemColors.InactiveBorder;

                button1.ForeColor = Color.White;
                button2.ForeColor = Color.Black;
                button3.ForeColor = Color.Black;
            }

            MaxS.SelectedIndex = 0;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Cli_Maxpilote();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (!Mono.Checked)
            {
                button1.BackColor = Color.SteelBlue;
                button2.BackColor = Color.Turquoise;
                button3.BackColor = Color.SteelBlue;

                button1.ForeColor = Color.White;
                button2.ForeColor = Color.Black;
                button3.ForeColor = Color.White;
            }
            else
            {
                button1.BackColor = SystemColors.InactiveBorder;
                button2.BackColor = Color.Black;
                button3.BackColor = SystemColors.InactiveBorder;

                button1.ForeColor = Color.Black;
                button2.ForeColor = Color.White;
                button3.ForeColor = Color.Black;
            }

            // Unlike the timer path, this leaves MaximizeBox enabled.
            MaxS.SelectedIndex = 1;

            FormBorderStyle = FormBorderStyle.Sizable;
            WindowState = FormWindowState.Normal;
            MaximizeBox = true;
            this.Size = new System.Drawing.Size(979, 681);

            // Called after the page switch and resize.
            Selector.Aff();

        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (!Mono.Checked)
            {
                button1.BackColor = Color.SteelBlue;
                button3.BackColor = Color.Turquoise;
                button2.BackColor = Color.SteelBlue;

                button1.ForeColor = Color.White;
                button3.ForeColor = Color.Black;
                button2.ForeColor = Color.White;
            }
            else
            {
                button1.BackColor = SystemColors.InactiveBorder;
                button2.BackColor = SystemColors.InactiveBorder;
                button3.BackColor = Color.Black;

                button1.ForeColor = Color.Black;
                button2.ForeColor = Color.Black;
                button3.ForeColor = Color.White;
            }

            MaxS.SelectedIndex = 2;
            FormBorderStyle = FormBorderStyle.Sizable;
            this.Size = new System.Drawing.Size(979, 681);
            MaximizeBox = true;

        }

        /// <summary>
        /// The three language handlers behave alike. A real change stores the new code and closes
        /// the form; FormClosing then saves it into Pilote.
        /// </summary>
        private void L_Francais_CheckedChanged(object sender, EventArgs e)
        {
            if (Langue != 1)
            {
                Langue = 1;
                restart = true;
                Close();
            }
        }

        private void L_English_CheckedChanged(object sender, EventArgs e)
        {
            if (Langue != 2)
            {
                Langue = 2;
                restart = true;
                Close();
            }
        }

        private void L_Spain_CheckedChanged(object sender, EventArgs e)
        {
            if (Langue != 3)
            {
                Langue = 3;
                restart = true;
                Close();
            }
        }

        /// <summary>
        /// Stores the position only when both coordinates are above zero and the window is not
        /// maximized. A minimized window reports (-32000, -32000), and a move to X = 0 is also
        /// skipped, so the previous value is kept.
        /// </summary>
        private void MaxSuite_LocationChanged(object sender, EventArgs e)
        {
            if ((Location.X > 0) && (Location.Y > 0) && (this.WindowState != FormWindowState.Maximized))
            {
                MPX = Location.X;
                MPY = Location.Y;
            }
        }

        private void AboutUs_Click(object sender, EventArgs e)
        {
            Credit Cr = new Credit();
            Cr.ShowDialog();
            
        }

        /// <summary>
        /// Attached only to Mono, but it fires on both transitions, because checking AccColor
        /// unchecks Mono. So Pilote.Mono() runs on every change of scheme, while button colours are
        /// set only when entering mono.
        /// </summary>
        private void Mono_CheckedChanged(object sender, EventArgs e)
        {
            Pilote.Mono();
            if (Mono.Checked)
            {
                if (MaxS.SelectedIndex == 0)
                {
                    button1.BackColor = Color.Black;
                    button2.BackColor = SystemColors.InactiveBorder;
                    button3.BackColor = SystemColors.InactiveBorder;

                    button1.ForeColor = Color.White;
                    button2.ForeColor = Color.Black;
                    button3.ForeColor = Color.Black;
                }
                if (MaxS.SelectedIndex == 1)
                {
                    button1.BackColor = SystemColors.InactiveBorder;
                    button2.BackColor = Color.Black;
                    button3.BackColor = SystemColors.InactiveBorder;

                    button1.ForeColor = Color.Black;
                    button2.ForeColor = Color.White;
                    button3.ForeColor = Color.Black;
                }
                if (MaxS.SelectedIndex == 2)
                {
                    button1.BackColor = SystemColors.InactiveBorder;
                    button2.BackColor = SystemColors.InactiveBorder;
                    button3.BackColor = Color.Black;

                    button1.ForeColor = Color.Black;
                    button2.ForeColor = Color.Black;
                    button3.ForeColor = Color.White;
                }
            }

        }

        private void CheckUpdate_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the update dialog closes, so UpdateOk is final when it is
            // read.
            Update Up = new Update();
            Up.ShowDialog();

            if (Up.UpdateOk)
            {
                // Backup avant mise a jour

                try
                {
                    string SourcePath = System.IO.Path.GetDirectoryName(Application.ExecutablePath);

                    string SourceFileAPath = SourcePath + "\\MaxPilote.exe";
                    // A version of 2.1.4 gives MaxPilote2_1_4.exe. File.Copy does not overwrite,
                    // so if that backup already exists the exception is caught and the first copy
                    // is kept.
                    string SourceFileBPath = SourcePath + "\\MaxPilote" + VersionMaxpilote.Replace('.', '_') + ".exe";

                    System.IO.File.Copy(SourceFileAPath, SourceFileBPath); 
                }
                catch
                {
              
                }

                // Runs in a separate try block, so the ini backup is attempted even when the exe
                // copy fails.
                try
                {
                    string SourcePath = System.IO.Path.GetDirectoryName(Application.ExecutablePath);

                    string SourceFileAPath = SourcePath + "\\MaxPilote.ini";
                    string SourceFileBPath = SourcePath + "\\MaxPilote" + VersionMaxpilote.Replace('.', '_') + ".ini";

                    System.IO.File.Copy(SourceFileAPath, SourceFileBPath); 
                }
                catch
                {
              
                }

                
                try
                {
                    // Close() runs only if Process.Start succeeds; otherwise the form stays open.
                    Process.Start("Update.exe");
                    Close();
                }
                catch
                {
              
                }
				
            }
            else { CheckUpdate.Visible = false; }
        }

        private void AlwaysOnTop_CheckedChanged(object sender, EventArgs e)
        {
            if (AlwaysOnTop.Checked) { TopMost = true; }
            else { TopMost = false; }
        }
    }
}

namespace MaxPilote.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {

        /// <summary>
        /// The instance is wrapped by ApplicationSettingsBase.Synchronized, so access to it is
        /// serialized across threads.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }
    }
}
