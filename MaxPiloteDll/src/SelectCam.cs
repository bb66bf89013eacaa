/*
 * Settings of the IP camera: the picture's address (JPEG snapshot or MJPEG stream), its login, and the
 * addresses that switch its infrared light on, off and to manual mode. SetConfiguration fills the
 * boxes; Ok writes them back into that configuration, which GetConfiguration returns. Closing the
 * window any other way leaves it as it was.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Drawing;

#endregion

namespace MaxPiloteDll
{
    public class SelectCam : Form
    {
        /// <summary>
        /// Set by SetConfiguration and written by OkB_Click, so SetConfiguration must come before
        /// the user can press Ok; the object given is kept itself, so Ok changes the caller's
        /// configuration in place.
        /// </summary>
        private MJPEGConfiguration cfg;
        private TextBox Source;
        private TextBox Login;
        private TextBox Password;
        private TextBox IROn;
        private TextBox IROff;
        private TextBox ModeManu;
        private CheckBox ModeJpg;
        private Button OkB;
        /// <summary>
        /// Counts the rows laid out so far. Each Box call takes the next 26-pixel row and
        /// increments it, so the check box, Ok button and window height placed from it must come
        /// after the last Box call.
        /// </summary>
        private int NLine;

        public SelectCam()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            Source = Box("Source", "Picture address :");
            Login = Box("Login", "Login :");
            Password = Box("Password", "Password :");
            Password.UseSystemPasswordChar = true;
            IROn = Box("IROn", "IR on address :");
            IROff = Box("IROff", "IR off address :");
            ModeManu = Box("ModeManu", "IR manual address :");
            // 
            // ModeJpg
            // 
            ModeJpg = new CheckBox();
            ModeJpg.Location = new Point(120, 8 + NLine * 26);
            ModeJpg.Name = "ModeJpg";
            ModeJpg.Size = new Size(300, 20);
            ModeJpg.Text = "JPEG snapshots (otherwise MJPEG stream)";
            Controls.Add(ModeJpg);
            // 
            // OkB
            // 
            OkB = new Button();
            OkB.Location = new Point(466, 8 + NLine * 26);
            OkB.Name = "OkB";
            OkB.Size = new Size(52, 21);
            OkB.Text = "Ok";
            OkB.UseVisualStyleBackColor = true;
            OkB.Click += new EventHandler(OkB_Click);
            // 
            // SelectCam
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(530, 40 + NLine * 26);
            Controls.Add(OkB);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "SelectCam";
            Text = "IP Camera";
            TopMost = true;
            ResumeLayout(false);
        }

        /// <summary>
        /// For the third box NLine is 2: the label goes to y = 12 + 52 = 64 and the text box to y =
        /// 60, the label 4 pixels lower so it lines up with the box's text.
        /// </summary>
        private TextBox Box(string name, string caption)
        {
            Label label = new Label();
            label.Location = new Point(8, 12 + NLine * 26);
            label.Size = new Size(110, 16);
            label.Text = caption;
            Controls.Add(label);
            TextBox box = new TextBox();
            box.Location = new Point(120, 8 + NLine * 26);
            box.Name = name;
            box.Size = new Size(398, 20);
            Controls.Add(box);
            NLine++;
            return box;
        }

        public void SetConfiguration(MJPEGConfiguration c)
        {
            cfg = c;
            Source.Text = cfg.source;
            Login.Text = cfg.login;
            Password.Text = cfg.password;
            IROn.Text = cfg.IRON;
            IROff.Text = cfg.IROFF;
            ModeManu.Text = cfg.MODE_MANU;
            ModeJpg.Checked = cfg.MODE_JPG;
        }

        public object GetConfiguration()
        {
            return cfg;
        }

        /// <summary>
        /// All seven values are copied in one go and the window closes; nothing is checked, so
        /// empty addresses pass through as they are.
        /// </summary>
        private void OkB_Click(object sender, EventArgs e)
        {
            cfg.source = Source.Text;
            cfg.login = Login.Text;
            cfg.password = Password.Text;
            cfg.IRON = IROn.Text;
            cfg.IROFF = IROff.Text;
            cfg.MODE_MANU = ModeManu.Text;
            cfg.MODE_JPG = ModeJpg.Checked;
            Close();
        }
    }
}
