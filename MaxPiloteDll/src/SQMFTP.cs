/*
 * FTP settings of the two uploads: with FSQM false those of the SQM pictures (readings and graph) and
 * of the extra files listed in ListF_FTP (30 entries, one path a line in the box); with FSQM true
 * those of the all-sky camera's pictures, with their second timer, JPEG quality and number of last
 * pictures. The caller fills the public fields, Load copies them into the controls, and Ok writes
 * the controls back. Closing the window any other way leaves the fields as they were.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Drawing;

#endregion

namespace MaxPiloteDll
{
    public class SQMFTP : Form
    {
        #region Variables locales

        /// <summary>
        /// Picks the mode. Only Load reads it, to choose which controls show and the two label
        /// texts, and Ok reads it, to decide whether the file list is written back.
        /// </summary>
        public bool FSQM;
        public string VServer_FTP;
        public string VUser_FTP;
        public string VPass_FTP;
        public string VFTP_Directory;
        public string VName_READINGS;
        public string VName_Graph;
        public bool VFTP_Reading;
        public bool VFTP_Graph;
        public int VTimer_FTP_SWF;
        public int VTimer2;
        public int Quality;
        public int VLast_Pic;
        /// <summary>
        /// May be null on entry, and Load skips null and empty entries. Ok replaces it with a new
        /// 30-entry array only when FSQM is false, and unused entries stay null.
        /// </summary>
        public string[] ListF_FTP;

        #endregion

        private TextBox Server;
        private TextBox User;
        private TextBox Pass;
        private TextBox Directory;
        private CheckBox FTP_Reading;
        private TextBox Name_Reading;
        private CheckBox FTP_Graph;
        private TextBox Name_Graph;
        private NumericUpDown Timer_FTP;
        private NumericUpDown Timer2;
        private NumericUpDown NQuality;
        private NumericUpDown Last_Pic;
        private TextBox List_FTP;
        private Label LName_Reading;
        private Label LName_Graph;
        private Label LTimer2;
        private Label LQuality;
        private Label LLast_Pic;
        private Label LList_FTP;
        private Button AddFile;
        private Button OkB;
        /// <summary>
        /// Row counter for the layout. Box and Number place a control on the current row and then
        /// advance it, while Caption and Check leave it unchanged, so a label or Send box shares
        /// the row of the control made next.
        /// </summary>
        private int NLine;

        public SQMFTP()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rows run Server 0 to Directory 3, Readings 4, Graph 5, Timer 6, Timer picture 7, Quality
        /// 8 and Last pictures 9, which leaves NLine at 10. Stepping back 3 puts the file list on
        /// row 7, over the three all-sky rows, and Load shows only one of the two sets. Adding 3
        /// back puts Ok on row 10 and gives a client height of 40 + 10 * 26 = 300.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            Caption("Server :");
            Server = Box("Server");
            Caption("User :");
            User = Box("User");
            Caption("Password :");
            Pass = Box("Pass");
            Pass.UseSystemPasswordChar = true;
            Caption("Directory :");
            Directory = Box("Directory");
            FTP_Reading = Check("FTP_Reading");
            LName_Reading = Caption("");
            Name_Reading = Box("Name_Reading");
            FTP_Graph = Check("FTP_Graph");
            LName_Graph = Caption("");
            Name_Graph = Box("Name_Graph");
            Caption("Timer (min) :");
            Timer_FTP = Number("Timer_FTP");
            LTimer2 = Caption("Timer picture :");
            Timer2 = Number("Timer2");
            LQuality = Caption("Quality :");
            NQuality = Number("NQuality");
            LLast_Pic = Caption("Last pictures :");
            Last_Pic = Number("Last_Pic");
            NLine -= 3;
            // 
            // List_FTP
            // 
            LList_FTP = Caption("Other files :");
            List_FTP = new TextBox();
            List_FTP.Location = new Point(120, 8 + NLine * 26);
            List_FTP.Multiline = true;
            List_FTP.Name = "List_FTP";
            List_FTP.ScrollBars = ScrollBars.Both;
            List_FTP.Size = new Size(340, 72);
            List_FTP.WordWrap = false;
            Controls.Add(List_FTP);
            // 
            // AddFile
            // 
            AddFile = new Button();
            AddFile.Location = new Point(466, 8 + NLine * 26);
            AddFile.Name = "AddFile";
            AddFile.Size = new Size(53, 21);
            AddFile.Text = "Add";
            AddFile.UseVisualStyleBackColor = true;
            AddFile.Click += new EventHandler(AddFile_Click);
            Controls.Add(AddFile);
            NLine += 3;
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
            Controls.Add(OkB);
            // 
            // SQMFTP
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(530, 40 + NLine * 26);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "SQMFTP";
            Text = "FTP";
            TopMost = true;
            Load += new EventHandler(SQMFTP_Load);
            ResumeLayout(false);
        }

        /// <summary>
        /// The label's top is 4 pixels below that of the boxes on its row (12 against 8).
        /// </summary>
        private Label Caption(string caption)
        {
            Label label = new Label();
            label.Location = new Point(8, 12 + NLine * 26);
            label.Size = new Size(110, 16);
            label.Text = caption;
            Controls.Add(label);
            return label;
        }

        private TextBox Box(string name)
        {
            TextBox box = new TextBox();
            box.Location = new Point(120, 8 + NLine * 26);
            box.Name = name;
            box.Size = new Size(340, 20);
            Controls.Add(box);
            NLine++;
            return box;
        }

        /// <summary>
        /// "Send" box at the right end of the next line, which holds the file's name.
        /// </summary>
        private CheckBox Check(string name)
        {
            CheckBox check = new CheckBox();
            check.Location = new Point(466, 8 + NLine * 26);
            check.Name = name;
            check.Size = new Size(60, 20);
            check.Text = "Send";
            Controls.Add(check);
            return check;
        }

        /// <summary>
        /// Every number, Quality and the timers included, gets the range -100000 to 100000; a field
        /// outside it makes its assignment in Load throw.
        /// </summary>
        private NumericUpDown Number(string name)
        {
            NumericUpDown number = new NumericUpDown();
            number.Location = new Point(120, 8 + NLine * 26);
            number.Maximum = 100000;
            number.Minimum = -100000;
            number.Name = name;
            number.Size = new Size(80, 20);
            Controls.Add(number);
            NLine++;
            return number;
        }

        /// <summary>
        /// Load runs once, when the form is first shown, so FSQM and the fields must be set before
        /// then.
        /// </summary>
        private void SQMFTP_Load(object sender, EventArgs e)
        {
            // Les reglages de la camera all-sky ou la liste de fichiers du SQM
            LTimer2.Visible = Timer2.Visible = LQuality.Visible = NQuality.Visible = LLast_Pic.Visible = Last_Pic.Visible = FSQM;
            LList_FTP.Visible = List_FTP.Visible = AddFile.Visible = !FSQM;
            LName_Reading.Text = FSQM ? "Picture file :" : "Readings file :";
            LName_Graph.Text = FSQM ? "SWF file :" : "Graph file :";
            Server.Text = VServer_FTP;
            User.Text = VUser_FTP;
            Pass.Text = VPass_FTP;
            Directory.Text = VFTP_Directory;
            Name_Reading.Text = VName_READINGS;
            Name_Graph.Text = VName_Graph;
            FTP_Reading.Checked = VFTP_Reading;
            FTP_Graph.Checked = VFTP_Graph;
            Timer_FTP.Value = VTimer_FTP_SWF;
            Timer2.Value = VTimer2;
            NQuality.Value = Quality;
            Last_Pic.Value = VLast_Pic;
            if (ListF_FTP != null)
            {
                foreach (string f in ListF_FTP)
                {
                    if (f != null && f.Length > 0) List_FTP.AppendText(f + "\r\n");
                }
            }
        }

        /// <summary>
        /// Each chosen path is appended as a new line with no check, so a file picked twice gives
        /// two lines, and Ok keeps both within the limit of 30.
        /// </summary>
        private void AddFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "files (*.*)|*.*";
            ofd.Title = "Select a file";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                List_FTP.AppendText(ofd.FileName + "\r\n");
            }
        }

        private void OkB_Click(object sender, EventArgs e)
        {
            VServer_FTP = Server.Text;
            VUser_FTP = User.Text;
            VPass_FTP = Pass.Text;
            VFTP_Directory = Directory.Text;
            VName_READINGS = Name_Reading.Text;
            VName_Graph = Name_Graph.Text;
            VFTP_Reading = FTP_Reading.Checked;
            VFTP_Graph = FTP_Graph.Checked;
            VTimer_FTP_SWF = (int)Timer_FTP.Value;
            VTimer2 = (int)Timer2.Value;
            Quality = (int)NQuality.Value;
            VLast_Pic = (int)Last_Pic.Value;
            // With FSQM true the list stays hidden and ListF_FTP keeps what the caller passed in.
            if (!FSQM)
            {
                ListF_FTP = new string[30];
                int n = 0;
                foreach (string f in List_FTP.Lines)
                {
                    // Lines are trimmed and blank ones dropped, including the empty last line left
                    // by each trailing \r\n; kept lines past the 30th are ignored. For example,
                    // lines "a", "", " b " give entries "a" and "b" followed by 28 nulls.
                    if (f.Trim().Length > 0 && n < 30) ListF_FTP[n++] = f.Trim();
                }
            }
            Close();
        }
    }
}
