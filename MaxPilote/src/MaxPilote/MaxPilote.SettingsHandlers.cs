/*
 * Event handlers for the settings form of the MaxPilote partial class. Most copy the value of the
 * first of ten numbered per-series controls into the other nine, enable or disable controls, open
 * help topics, or pick files and folders. Saving CCD settings first seeds a temporary file with a
 * section header and then hands it to Save_CCD_File. The all-sky launcher saves into IniFile3
 * before it restarts that program. The backup handler calls Save_All before it copies the three
 * configuration files.
 */
namespace MaxPilote
{
    using ASCOM.DriverAccess;
    using ASCOM.Utilities;
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.IO;
    using System.Management;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using MaxPiloteDll;

    public partial class MaxPilote : MyFromPage
    {
        /// <summary>
        /// Copies the row-1 MapT value into rows 2 to 10 so that one entry applies to every series;
        /// the handlers below do the same for the other per-series settings.
        /// </summary>
        private void button39_Click(object sender, EventArgs e)
        {
            this.MapT2.Value = this.MapT1.Value;
            this.MapT3.Value = this.MapT1.Value;
            this.MapT4.Value = this.MapT1.Value;
            this.MapT5.Value = this.MapT1.Value;
            this.MapT6.Value = this.MapT1.Value;
            this.MapT7.Value = this.MapT1.Value;
            this.MapT8.Value = this.MapT1.Value;
            this.MapT9.Value = this.MapT1.Value;
            this.MapT10.Value = this.MapT1.Value;
        }

        /// <summary>
        /// The same fan-out for the maximum FWHM limit: MaxFWHM1 is the source and MaxFWHM2 to
        /// MaxFWHM10 are overwritten.
        /// </summary>
        private void button16_Click_1(object sender, EventArgs e)
        {
            this.MaxFWHM2.Value = this.MaxFWHM1.Value;
            this.MaxFWHM3.Value = this.MaxFWHM1.Value;
            this.MaxFWHM4.Value = this.MaxFWHM1.Value;
            this.MaxFWHM5.Value = this.MaxFWHM1.Value;
            this.MaxFWHM6.Value = this.MaxFWHM1.Value;
            this.MaxFWHM7.Value = this.MaxFWHM1.Value;
            this.MaxFWHM8.Value = this.MaxFWHM1.Value;
            this.MaxFWHM9.Value = this.MaxFWHM1.Value;
            this.MaxFWHM10.Value = this.MaxFWHM1.Value;
        }

        /// <summary>
        /// Copies the minimum FWHM limit from row 1 to rows 2 to 10.
        /// </summary>
        private void button50_Click(object sender, EventArgs e)
        {
            this.MinFWHM2.Value = this.MinFWHM1.Value;
            this.MinFWHM3.Value = this.MinFWHM1.Value;
            this.MinFWHM4.Value = this.MinFWHM1.Value;
            this.MinFWHM5.Value = this.MinFWHM1.Value;
            this.MinFWHM6.Value = this.MinFWHM1.Value;
            this.MinFWHM7.Value = this.MinFWHM1.Value;
            this.MinFWHM8.Value = this.MinFWHM1.Value;
            this.MinFWHM9.Value = this.MinFWHM1.Value;
            this.MinFWHM10.Value = this.MinFWHM1.Value;
        }

        /// <summary>
        /// Copies the MaxRound limit from row 1 to rows 2 to 10.
        /// </summary>
        private void button17_Click_2(object sender, EventArgs e)
        {
            this.MaxRound2.Value = this.MaxRound1.Value;
            this.MaxRound3.Value = this.MaxRound1.Value;
            this.MaxRound4.Value = this.MaxRound1.Value;
            this.MaxRound5.Value = this.MaxRound1.Value;
            this.MaxRound6.Value = this.MaxRound1.Value;
            this.MaxRound7.Value = this.MaxRound1.Value;
            this.MaxRound8.Value = this.MaxRound1.Value;
            this.MaxRound9.Value = this.MaxRound1.Value;
            this.MaxRound10.Value = this.MaxRound1.Value;
        }

        /// <summary>
        /// Copies the MaxBackG limit from row 1 to rows 2 to 10.
        /// </summary>
        private void button19_Click_2(object sender, EventArgs e)
        {
            this.MaxBackG2.Value = this.MaxBackG1.Value;
            this.MaxBackG3.Value = this.MaxBackG1.Value;
            this.MaxBackG4.Value = this.MaxBackG1.Value;
            this.MaxBackG5.Value = this.MaxBackG1.Value;
            this.MaxBackG6.Value = this.MaxBackG1.Value;
            this.MaxBackG7.Value = this.MaxBackG1.Value;
            this.MaxBackG8.Value = this.MaxBackG1.Value;
            this.MaxBackG9.Value = this.MaxBackG1.Value;
            this.MaxBackG10.Value = this.MaxBackG1.Value;
        }

        /// <summary>
        /// Copies the MapE value from row 1 to rows 2 to 10.
        /// </summary>
        private void button41_Click(object sender, EventArgs e)
        {
            this.MapE2.Value = this.MapE1.Value;
            this.MapE3.Value = this.MapE1.Value;
            this.MapE4.Value = this.MapE1.Value;
            this.MapE5.Value = this.MapE1.Value;
            this.MapE6.Value = this.MapE1.Value;
            this.MapE7.Value = this.MapE1.Value;
            this.MapE8.Value = this.MapE1.Value;
            this.MapE9.Value = this.MapE1.Value;
            this.MapE10.Value = this.MapE1.Value;
        }

        /// <summary>
        /// Copies the checked state of BeginM1 to the nine other check boxes; unlike the numeric
        /// fan-outs, it copies Checked and not Value.
        /// </summary>
        private void button46_Click(object sender, EventArgs e)
        {
            this.BeginM2.Checked = this.BeginM1.Checked;
            this.BeginM3.Checked = this.BeginM1.Checked;
            this.BeginM4.Checked = this.BeginM1.Checked;
            this.BeginM5.Checked = this.BeginM1.Checked;
            this.BeginM6.Checked = this.BeginM1.Checked;
            this.BeginM7.Checked = this.BeginM1.Checked;
            this.BeginM8.Checked = this.BeginM1.Checked;
            this.BeginM9.Checked = this.BeginM1.Checked;
            this.BeginM10.Checked = this.BeginM1.Checked;
        }

        /// <summary>
        /// Writes a temporary file that holds only the MAXPILOTE section header, then passes it to
        /// Save_CCD_File with false; the header is written first so the file exists when
        /// Save_CCD_File receives it.
        /// </summary>
        private void button49_Click_1(object sender, EventArgs e)
        {
            try
            {
                byte[] bytes = new byte[20];
                Encoding encoding = new ASCIIEncoding();
                // File.Create truncates any earlier maxccd.tmp, so each click starts again from
                // just the header line.
                FileStream stream = File.Create(this.appPath + @"\maxccd.tmp");
                string str = null;
                str = "[MAXPILOTE]\r\n";
                bytes = encoding.GetBytes(str);
                // ASCII encodes one byte per character, so str.Length equals the number of bytes
                // written.
                stream.Write(bytes, 0, str.Length);
                stream.Close();
                stream = null;
            }
            catch
            {
            }
            // This call is outside the try, so Save_CCD_File runs even when the header write
            // failed and its exception was swallowed.
            this.Save_CCD_File(this.appPath + @"\maxccd.tmp", false);
        }

        /// <summary>
        /// Runs the same sequence as the handler above but passes true to Save_CCD_File, and only
        /// after the user answers Yes to the warning about Maximum Time and the all-sky cover; No
        /// does nothing.
        /// </summary>
        private void button31_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("'Maximum Time' is available and your allsky cover ?", "be careful !", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                try
                {
                    byte[] bytes = new byte[20];
                    Encoding encoding = new ASCIIEncoding();
                    FileStream stream = File.Create(this.appPath + @"\maxccd.tmp");
                    string str = null;
                    str = "[MAXPILOTE]\r\n";
                    bytes = encoding.GetBytes(str);
                    stream.Write(bytes, 0, str.Length);
                    stream.Close();
                    stream = null;
                }
                catch
                {
                }
                this.Save_CCD_File(this.appPath + @"\maxccd.tmp", true);
            }
        }

        private void Square_Picture_CheckedChanged(object sender, EventArgs e)
        {
            this.Show_or_not();
        }

        /// <summary>
        /// The cloud-file path box and its browse button can be used only while OtherCloud is
        /// selected; any other choice disables both.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.OtherCloud.Checked)
            {
                this.File_Cloud.Enabled = true;
                this.ChooseFileCloud.Enabled = true;
            }
            else
            {
                this.File_Cloud.Enabled = false;
                this.ChooseFileCloud.Enabled = false;
            }
        }

        /// <summary>
        /// Lets the user pick any file as the cloud source, starting in the current save directory;
        /// on cancel, File_Cloud keeps its old text.
        /// </summary>
        private void ChooseFileCloud_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "files (*.*)|*.*";
            dialog.InitialDirectory = this.SaveDirectory.Text;
            dialog.Title = "Select a file";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.File_Cloud.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// Restarts the all-sky program: it kills every running process whose lower-cased name is
        /// exactly allsky, writes the settings, then starts a new instance.
        /// </summary>
        private void Start_AllS_Click(object sender, EventArgs e)
        {
            try
            {
                Process[] processes = Process.GetProcesses();
                foreach (Process process in processes)
                {
                    string str = process.ProcessName;
                    str = str.ToLower();
                    if (str.CompareTo("allsky") == 0)
                    {
                        // A failed kill, for example on a process that already exited, is ignored
                        // so the loop can go on to the remaining processes.
                        try
                        {
                            process.Kill();
                        }
                        catch
                        {
                        }
                    }
                }
                // The half-second pause gives the killed processes time to exit before their
                // settings file is rewritten.
                Thread.Sleep(500);
                this.Save_CCD_File(this.IniFile3, false);
                // allsky.exe is a relative name that the operating system resolves from the
                // working directory and search path; any failure here or above is swallowed
                // without a message.
                Process.Start("allsky.exe");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Backs up the three configuration files into a folder the user picks; nothing is copied
        /// if the dialog is cancelled or if the chosen path string equals appPath.
        /// </summary>
        private void button11_Click_1(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.RootFolder = Environment.SpecialFolder.MyComputer;
            dialog.ShowNewFolderButton = false;
            DialogResult result = dialog.ShowDialog();
            if ((result == DialogResult.OK) && (this.appPath.CompareTo(dialog.SelectedPath) != 0))
            {
                // Save_All runs first so the copies hold the current on-screen settings rather
                // than the last saved ones.
                this.Save_All();
                string destFileName = dialog.SelectedPath + @"\MaxPilote.ini";
                // The true argument overwrites earlier backups in that folder; copy errors are not
                // caught here and reach the caller.
                File.Copy(this.IniFile, destFileName, true);
                string str2 = dialog.SelectedPath + @"\MaxPilote.dat";
                File.Copy(this.IniFile2, str2, true);
                string str3 = dialog.SelectedPath + @"\MaxCDD.ini";
                File.Copy(this.IniFile3, str3, true);
                // The confirmation appears only after all three copies have succeeded.
                MessageBox.Show("Backup Done");
            }
        }

        private void SelGuider_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Show_or_not();
        }

        /// <summary>
        /// Chooses the all-sky save directory; Choose_Dir returns null on cancel, which leaves the
        /// text box unchanged.
        /// </summary>
        private void button59_Click(object sender, EventArgs e)
        {
            string str = this.Choose_Dir();
            if (str != null)
            {
                this.SaveDirectory_AS.Text = str;
            }
        }

        /// <summary>
        /// The School-button hint appears only when Show_or_not returns true and the fourth entry
        /// (index 3) is selected.
        /// </summary>
        private void SAstroM_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.Show_or_not() && (this.SelAstroM.SelectedIndex == 3))
            {
                MessageBox.Show("Please click on School button to use Pinpoint LE");
            }
        }

        private void persoAS_CheckedChanged(object sender, EventArgs e)
        {
            this.Show_or_not();
        }

        /// <summary>
        /// Toggles the target splitter between two fixed distances and flips the arrow text to
        /// match; any other distance, for example after a manual drag, snaps back to 0x14c.
        /// </summary>
        private void button30_Click(object sender, EventArgs e)
        {
            if (this.splitTraget.SplitterDistance == 0x14c)
            {
                this.splitTraget.SplitterDistance = 0x19;
                this.Split.Text = ">>";
            }
            else
            {
                this.splitTraget.SplitterDistance = 0x14c;
                this.Split.Text = "<<";
            }
        }

        /// <summary>
        /// Changing the option selection reopens the splitter at 0x14c and resets the arrow to
        /// "&lt;&lt;", which keeps the toggle above consistent.
        /// </summary>
        private void MaxCCD_Option_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.splitTraget.SplitterDistance = 0x14c;
            this.Split.Text = "<<";
        }

        private void button52_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "file://" + this.HelpFile, HelpNavigator.Topic, "File1-11.html");
        }

        private void button36_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "file://" + this.HelpFile, HelpNavigator.Topic, "File1-0.html");
        }

        private void button44_Click_1(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "file://" + this.HelpFile, HelpNavigator.Topic, "File1-1.html");
        }

        private void button8_Click_1(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "file://" + this.HelpFile, HelpNavigator.Topic, "File1-2.html");
        }

        private void button30_Click_1(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "file://" + this.HelpFile, HelpNavigator.Topic, "File1-3.html");
        }

        private void button33_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "file://" + this.HelpFile, HelpNavigator.Topic, "File1-4.html");
        }

        private void button37_Click_1(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "file://" + this.HelpFile, HelpNavigator.Topic, "File1-5.html");
        }

        private void button40_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "file://" + this.HelpFile, HelpNavigator.Topic, "File1-6.html");
        }

        private void button47_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "file://" + this.HelpFile, HelpNavigator.Topic, "File1-7.html");
        }

        private void button3_Click_3(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "file://" + this.HelpFile, HelpNavigator.Topic, "File1-9.html");
        }

        private void button51_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "file://" + this.HelpFile, HelpNavigator.Topic, "File1-10.html");
        }

        private void button53_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "file://" + this.HelpFile, HelpNavigator.Topic, "File1-12.html");
        }

        private void button55_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "file://" + this.HelpFile, HelpNavigator.Topic, "File1-8.html");
        }

        /// <summary>
        /// Starting a URL hands it to the shell, which opens it in the default browser.
        /// </summary>
        private void linkLabel1_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.astro-pilot.example");
        }

        /// <summary>
        /// Reads the target ATarget with Lit_Cible before calling Aff_all_time(true), so that call
        /// sees the freshly read target.
        /// </summary>
        private void Schedule_Click(object sender, EventArgs e)
        {
            this.Lit_Cible(this.ATarget);
            this.Aff_all_time(true);
        }

        /// <summary>
        /// Opens the ASCOM chooser limited to safety monitors, with the current AscomMonitorN
        /// preselected, and stores the returned device id back into AscomMonitorN.
        /// </summary>
        private void button54_Click(object sender, EventArgs e)
        {
            try
            {
                Chooser c = new Chooser();
                c.DeviceType = "SafetyMonitor";
                this.AscomMonitorN = c.Choose(this.AscomMonitorN);
                // Any exception in the chooser steps logs an error line instead of propagating.
                c.Dispose();
            }
            catch
            {
                this.Add_Text(1, "Error choose safety monitor");
            }
        }
    }
}
