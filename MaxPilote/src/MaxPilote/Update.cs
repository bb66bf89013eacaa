/*
 * Asks whether to install the new version that MaxPilote found on the update server. Yes sets
 * UpdateOk; No, or closing the window, leaves it false. MaxSuite then backs up and starts Update.exe.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MaxPilote
{
    public class Update : Form
    {
        public bool UpdateOk;

        private Label label1;
        private Button button1;
        private Button button2;

        public Update()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            button1 = new Button();
            button2 = new Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.Location = new Point(12, 12);
            label1.Name = "label1";
            label1.Size = new Size(296, 44);
            label1.Text = "A new version of MaxPilote is available.\r\nInstall it now? MaxPilote Suite will close.";
            // 
            // button1
            // 
            button1.Location = new Point(90, 64);
            button1.Name = "button1";
            button1.Size = new Size(60, 23);
            button1.Text = "Yes";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);
            // 
            // button2
            // 
            button2.DialogResult = DialogResult.Cancel;
            button2.Location = new Point(170, 64);
            button2.Name = "button2";
            button2.Size = new Size(60, 23);
            button2.Text = "No";
            button2.UseVisualStyleBackColor = true;
            // 
            // Update
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = button2;
            ClientSize = new Size(320, 98);
            Controls.Add(label1);
            Controls.Add(button1);
            Controls.Add(button2);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Update";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Update";
            ResumeLayout(false);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Shown with ShowDialog, the dialog returns Cancel for both buttons, since Yes sets no
            // DialogResult, so this field is what tells Yes from No.
            UpdateOk = true;
            Close();
        }
    }
}
