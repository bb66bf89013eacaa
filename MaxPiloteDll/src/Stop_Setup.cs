/*
 * Asks for the stop of the session and what goes with it: parking the telescope, closing the dome and
 * warming up the camera (all three ticked at first). Stop sets the Stop field with the three choices
 * and closes; Cancel, or closing the window, leaves Stop false.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Drawing;

#endregion

namespace MaxPiloteDll
{
    public class Stop_Setup : Form
    {
        #region Variables locales

        /// <summary>
        /// Only the Stop button sets these; while Stop is false the three choices keep their
        /// default false and say nothing about the boxes.
        /// </summary>
        public bool Stop;
        public bool Park_Telescope;
        public bool Close_Dome;
        public bool WarmUp;

        #endregion

        private CheckBox CPark;
        private CheckBox CDome;
        private CheckBox CWarm;
        private Button StopB;
        /// <summary>
        /// Its Cancel result, with CancelButton set to it below, closes the dialog on a click or on
        /// Escape without touching the public fields.
        /// </summary>
        private Button CancelB;

        public Stop_Setup()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            CPark = Check("CPark", "Park the telescope", 0);
            CDome = Check("CDome", "Close the dome", 1);
            CWarm = Check("CWarm", "Warm up the camera", 2);
            // 
            // StopB
            // 
            StopB = new Button();
            StopB.Location = new Point(52, 90);
            StopB.Name = "StopB";
            StopB.Size = new Size(70, 23);
            StopB.Text = "Stop";
            StopB.UseVisualStyleBackColor = true;
            StopB.Click += new EventHandler(StopB_Click);
            // 
            // CancelB
            // 
            CancelB = new Button();
            CancelB.DialogResult = DialogResult.Cancel;
            CancelB.Location = new Point(130, 90);
            CancelB.Name = "CancelB";
            CancelB.Size = new Size(70, 23);
            CancelB.Text = "Cancel";
            CancelB.UseVisualStyleBackColor = true;
            // 
            // Stop_Setup
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = CancelB;
            ClientSize = new Size(210, 122);
            Controls.Add(StopB);
            Controls.Add(CancelB);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "Stop_Setup";
            Text = "Stop the session";
            TopMost = true;
            ResumeLayout(false);
        }

        /// <summary>
        /// line is the row index: 0, 1 and 2 give y = 10, 34 and 58, above the buttons at y = 90;
        /// every box starts ticked.
        /// </summary>
        private CheckBox Check(string name, string text, int line)
        {
            CheckBox check = new CheckBox();
            check.Checked = true;
            check.Location = new Point(16, 10 + line * 24);
            check.Name = name;
            check.Size = new Size(180, 20);
            check.Text = text;
            Controls.Add(check);
            return check;
        }

        /// <summary>
        /// StopB has no DialogResult, so the caller tells Stop from Cancel by the Stop field, read
        /// after the window has closed.
        /// </summary>
        private void StopB_Click(object sender, EventArgs e)
        {
            Park_Telescope = CPark.Checked;
            Close_Dome = CDome.Checked;
            WarmUp = CWarm.Checked;
            Stop = true;
            Close();
        }
    }
}
