/*
 * About box of MaxSuite: the suite's name and its credit line.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MaxPilote
{
    public class Credit : Form
    {
        private Label label1;
        private Label label2;
        private Button button1;

        public Credit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds a fixed-size, centred dialog whose Ok button returns DialogResult.OK and is the
        /// AcceptButton, so Enter also closes it.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            button1 = new Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            label1.Location = new Point(12, 14);
            label1.Name = "label1";
            label1.Size = new Size(296, 24);
            label1.Text = "MaxPilote Suite";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            label2.Location = new Point(12, 46);
            label2.Name = "label2";
            label2.Size = new Size(296, 18);
            label2.Text = "©2012-2015 Marc Dubois  www.astro-suite.example";
            label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // button1
            // 
            button1.DialogResult = DialogResult.OK;
            button1.Location = new Point(130, 76);
            button1.Name = "button1";
            button1.Size = new Size(60, 23);
            button1.Text = "Ok";
            button1.UseVisualStyleBackColor = true;
            // 
            // Credit
            // 
            AcceptButton = button1;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(320, 110);
            Controls.Add(label1);
            Controls.Add(label2);
            Controls.Add(button1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Credit";
            StartPosition = FormStartPosition.CenterParent;
            Text = "About";
            ResumeLayout(false);
        }
    }
}
