/*
 * Settings of the all-sky camera that MaxPilote keeps in MaxCDD.ini: manufacturer, camera name, model
 * number, serial port and flags. The caller fills the public fields, Load copies them into the
 * controls and hands the text fields back as the controls hold them (a name not given comes back
 * empty, not null), and Ok writes the controls back. Closing the window any other way leaves the
 * values as they were.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Drawing;

#endregion

namespace MaxPiloteDll
{
    public class Setup : Form
    {
        #region Variables locales

        public int Sema;
        public int Flag;
        public int Model;
        public string FCamera;
        public string Com;
        public string NManuf;

        #endregion

        private TextBox Manuf;
        private TextBox Camera;
        private NumericUpDown NModel;
        private TextBox Port;
        private NumericUpDown NFlag;
        private Button OkB;
        private int NLine;

        public Setup()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            Manuf = (TextBox)Line(new TextBox(), "Manuf", "Manufacturer :");
            Camera = (TextBox)Line(new TextBox(), "Camera", "Camera :");
            NModel = (NumericUpDown)Line(new NumericUpDown(), "NModel", "Model :");
            Port = (TextBox)Line(new TextBox(), "Port", "Port :");
            NFlag = (NumericUpDown)Line(new NumericUpDown(), "NFlag", "Flag :");
            NModel.Maximum = NFlag.Maximum = 100000;
            NModel.Minimum = NFlag.Minimum = -100000;
            // 
            // OkB
            // 
            OkB = new Button();
            OkB.Location = new Point(228, 8 + NLine * 26);
            OkB.Name = "OkB";
            OkB.Size = new Size(52, 21);
            OkB.Text = "Ok";
            OkB.UseVisualStyleBackColor = true;
            OkB.Click += new EventHandler(OkB_Click);
            // 
            // Setup
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(290, 40 + NLine * 26);
            Controls.Add(OkB);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "Setup";
            Text = "All-sky camera";
            TopMost = true;
            Load += new EventHandler(Setup_Load);
            ResumeLayout(false);
        }

        private Control Line(Control c, string name, string caption)
        {
            Label label = new Label();
            label.Location = new Point(8, 12 + NLine * 26);
            label.Size = new Size(90, 16);
            label.Text = caption;
            Controls.Add(label);
            c.Location = new Point(100, 8 + NLine * 26);
            c.Name = name;
            c.Size = new Size(180, 20);
            Controls.Add(c);
            NLine++;
            return c;
        }

        private void Setup_Load(object sender, EventArgs e)
        {
            Manuf.Text = NManuf;
            Camera.Text = FCamera;
            NModel.Value = Model;
            Port.Text = Com;
            NFlag.Value = Flag;
            NManuf = Manuf.Text;
            FCamera = Camera.Text;
            Com = Port.Text;
        }

        private void OkB_Click(object sender, EventArgs e)
        {
            NManuf = Manuf.Text;
            FCamera = Camera.Text;
            Model = (int)NModel.Value;
            Com = Port.Text;
            Flag = (int)NFlag.Value;
            Close();
        }
    }
}
