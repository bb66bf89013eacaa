/*
 * Each test opens a Suite, drives the MaxSuite window through its bar and page controls, and
 * checks what the program changed: the selected tab, the form size, the culture, colours, ini
 * files or backup files. Disposing the Suite closes the window, joins the sequencer thread and
 * deletes the settings beside the exe, so each test starts from the shipped MaxPilote.ini. Tests
 * that need a restart call Close and then Start on the same Suite, so the second window reads what
 * the first one saved. The assembly runs tests one at a time, which they need because they all
 * share those files.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MaxPilote.Tests
{
    // The jobs of the MaxSuite window, started as users start it.
    public class SuiteTests
    {
        [Fact]
        public void ThreePagesInOrderAndThePageButtons()
        {
            using (Suite s = new Suite())
            {
                // MaxS holds the pages, in this order: Pilote's panel is the first control of tab
                // 0, Selector's of tab 1 and Viewer's of tab 2.
                TabControl tabs = (TabControl)Suite.Field(s.Form, "MaxS");
                Assert.Equal(3, tabs.TabCount);
                Assert.Same(s.Page.pnl, tabs.TabPages[0].Controls[0]);
                Assert.Same(((MaxPiloteDll.MyFromPage)Suite.Field(s.Form, "Selector")).pnl, tabs.TabPages[1].Controls[0]);
                Assert.Same(((MaxPiloteDll.MyFromPage)Suite.Field(s.Form, "Viewer")).pnl, tabs.TabPages[2].Controls[0]);
                // The bar buttons are clicked out of order (2, 3, 1), so each one must select its
                // own tab rather than step to the next.
                s.Bar<Button>("button2").PerformClick();
                Assert.Equal(1, tabs.SelectedIndex);
                s.Bar<Button>("button3").PerformClick();
                Assert.Equal(2, tabs.SelectedIndex);
                s.Bar<Button>("button1").PerformClick();
                Assert.Equal(0, tabs.SelectedIndex);
            }
        }

        [Fact]
        public void MinMaxAsksTheCompactHandPadSizeAndBack()
        {
            using (Suite s = new Suite())
            {
                // WaitFor pumps messages for up to 10 s, so a resize made after Show returns still
                // counts.
                Assert.True(Ui.WaitFor(() => s.Form.Size == new Size(979, 681)));
                s.Click("MinMax");
                Assert.True(Ui.WaitFor(() => s.Form.Size == new Size(383, 458)));
                // The compact size also removes the maximize box.
                Assert.False(s.Form.MaximizeBox);
                s.Click("MinMax");
                Assert.True(Ui.WaitFor(() => s.Form.Size == new Size(979, 681)));
            }
        }

        // Program.Main starts the suite again while restart is set.
        [Fact]
        public void LanguageSwitchClosesAndReopensInTheOtherLanguage()
        {
            using (Suite s = new Suite())
            {
                // The shipped settings start the page in French, and the page sets the thread's UI
                // culture from them; Suite restores the culture on Dispose.
                Assert.Equal("fr-FR", Thread.CurrentThread.CurrentUICulture.Name);
                Assert.Equal("Même que serie", s.Get<ComboBox>("FilterG").Items[0]);
                Assert.Equal("Lancer session", s.Get<Button>("Session_Start_Now").Text);
                // The thread is taken from the old page before the switch, so the test can check
                // that it ends before a new page starts its own.
                Thread sequencer = (Thread)s["thread2"];
                // Checking the radio button is enough to set restart and dispose the window; Start
                // then plays the part of Program.Main.
                s.Bar<RadioButton>("L_English").Checked = true;
                Assert.True(s.Form.restart);
                Assert.True(s.Form.IsDisposed);
                Assert.True(sequencer.Join(10000));
                s.Start();
                Assert.Equal("en-US", Thread.CurrentThread.CurrentUICulture.Name);
                Assert.True(s.Bar<RadioButton>("L_English").Checked);
                Assert.False(s.Form.restart);
                Assert.Equal("Same as Series", s.Get<ComboBox>("FilterG").Items[0]);
                Assert.Equal("Session Start Now", s.Get<Button>("Session_Start_Now").Text);
            }
        }

        [Fact]
        public void MonoRecoloursThePageAndThePageButtons()
        {
            using (Suite s = new Suite())
            {
                // Turquoise is the colour before Mono; under Mono the selected page's bar button
                // turns black and the others turn InactiveBorder, and clicking button3 swaps them.
                Assert.Equal(Color.Turquoise, s.Bar<Button>("button1").BackColor);
                s.Bar<RadioButton>("Mono").Checked = true;
                Assert.Equal(SystemColors.InactiveBorder, s.Get<Button>("button22").BackColor);
                Assert.Equal(SystemColors.Control, s.Get<Panel>("panel25").BackColor);
                Assert.Equal(Color.Black, s.Bar<Button>("button1").BackColor);
                s.Bar<Button>("button3").PerformClick();
                Assert.Equal(Color.Black, s.Bar<Button>("button3").BackColor);
                Assert.Equal(SystemColors.InactiveBorder, s.Bar<Button>("button1").BackColor);
            }
        }

        // Position, always on top and colours go to MaxPilote.ini, the viewer's choices to Maxvierwer.ini.
        [Fact]
        public void ClosingSavesTheSettingsThatTheNextStartReadsBack()
        {
            using (Suite s = new Suite())
            {
                s.Bar<CheckBox>("AlwaysOnTop").Checked = true;
                Assert.True(s.Form.TopMost);
                s.Bar<RadioButton>("Mono").Checked = true;
                // These choices only reach the files when s.Close closes the window; IniParser
                // then reads the files directly, without a window.
                s.Form.Location = new Point(150, 120);
                Ui.Find<CheckBox>(Viewer(s), "HotPixelFilter").Checked = true;
                s.Close();
                MaxPiloteDll.IniParser ini = new MaxPiloteDll.IniParser(Path.Combine(Suite.ExeDir, "MaxPilote.ini"));
                // MPX holds the left edge of the window: 150 here.
                Assert.Equal("150", ini.GetSetting("MAXPILOTE", "MPX"));
                Assert.Equal("True", ini.GetSetting("MAXPILOTE", "ONTOP"));
                Assert.Equal("True", new MaxPiloteDll.IniParser(Path.Combine(Suite.ExeDir, "Maxvierwer.ini")).GetSetting("MAXVIEWER", "HOTPIX"));
                // The second window starts on the files the first one wrote, so each choice must
                // come back.
                s.Start();
                Assert.Equal(new Point(150, 120), s.Form.Location);
                Assert.True(s.Form.TopMost);
                Assert.True(s.Bar<RadioButton>("Mono").Checked);
                Assert.Equal(SystemColors.InactiveBorder, s.Get<Button>("button22").BackColor);
                Assert.True(Ui.Find<CheckBox>(Viewer(s), "HotPixelFilter").Checked);
            }
        }

        /// <summary>
        /// The viewer page's panel, where HotPixelFilter is found.
        /// </summary>
        static Control Viewer(Suite s)
        {
            return ((MaxPiloteDll.MyFromPage)Suite.Field(s.Form, "Viewer")).pnl;
        }

        [Fact]
        public void AboutUsShowsTheCredits()
        {
            using (Suite s = new Suite())
            {
                string shown = null;
                // The dialog's label is read before AcceptButton closes it; if no Credit dialog
                // opens, shown stays null and the check fails.
                Ui.Answer<Credit>(d => { shown = Ui.Find<Label>(d, "label1").Text; d.AcceptButton.PerformClick(); });
                s.Bar<Button>("AboutUs").PerformClick();
                Assert.Equal("MaxPilote Suite", shown);
            }
        }

        // The update refused hides the button; accepted, it backs up MaxPilote.exe and MaxPilote.ini beside
        // the exe under the version's name, then starts Update.exe (the stand-in built beside it) and closes.
        [Fact]
        public void UpdateButtonAndTheBackupsWhenTheUpdateIsAccepted()
        {
            string exe = Path.Combine(Suite.ExeDir, "MaxPilote.exe");
            string backup = Path.Combine(Suite.ExeDir, "MaxPilote4_01_05");
            // The exe is overwritten if a former run left one; accepting the update backs it up.
            File.Copy("MaxPilote.exe", exe, true);
            try
            {
                using (Suite s = new Suite())
                {
                    Button update = s.Bar<Button>("CheckUpdate");
                    Assert.False(update.Visible);
                    s.Page.CUpdate = true;
                    // The button does not appear at the moment CUpdate is set, hence WaitFor.
                    Assert.True(Ui.WaitFor(() => update.Visible));
                    // Cancelling hides the button and writes no backup.
                    Ui.Answer<Update>(d => d.CancelButton.PerformClick());
                    update.PerformClick();
                    Assert.False(update.Visible);
                    Assert.False(File.Exists(backup + ".ini"));
                    s.Page.CUpdate = true;
                    Assert.True(Ui.WaitFor(() => update.Visible));
                    // The settings are read before accepting, so the backup can be compared with
                    // what the file held at that time.
                    string settings = File.ReadAllText(Path.Combine(Suite.ExeDir, "MaxPilote.ini"));
                    Ui.Answer<Update>(d => Ui.Find<Button>(d, "button1").PerformClick());
                    update.PerformClick();
                    Assert.Equal(File.ReadAllBytes(exe), File.ReadAllBytes(backup + ".exe"));
                    Assert.Equal(settings, File.ReadAllText(backup + ".ini"));
                    // Accepting disposes the window, so the Suite's Close skips Form.Close.
                    Assert.True(s.Form.IsDisposed);
                }
            }
            finally
            {
                // Suite's Dispose does not remove these files, so they are deleted here, even when
                // a check fails.
                foreach (string f in new[] { exe, backup + ".exe", backup + ".ini" }) File.Delete(f);
            }
        }
    }
}
