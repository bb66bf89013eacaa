/*
 * Shows one of the logs that MaxPilote keeps under its save directory: the session history
 * HISTORIC\MAXPILOTE.TXT, or with IFile = 2 the focus map MAP\MAP.csv (file, filter, position, HFD,
 * temperature, date...). The file is read when the window loads, while MaxPilote may still be
 * appending to it, and shown scrolled to its end.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

#endregion

namespace MaxPiloteDll
{
    public class wiever : Form
    {
        #region Variables locales

        public bool zone;
        public string SaveDirectory;
        public int IFile;

        #endregion

        private TextBox Texte;

        public wiever()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Texte = new TextBox();
            SuspendLayout();
            // 
            // Texte
            // 
            Texte.Dock = DockStyle.Fill;
            Texte.Font = new Font(FontFamily.GenericMonospace, 8.25F);
            Texte.Multiline = true;
            Texte.Name = "Texte";
            Texte.ReadOnly = true;
            Texte.ScrollBars = ScrollBars.Both;
            Texte.WordWrap = false;
            // 
            // wiever
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(640, 480);
            Controls.Add(Texte);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Name = "wiever";
            Text = "Viewer";
            Load += new EventHandler(wiever_Load);
            ResumeLayout(false);
        }

        private void wiever_Load(object sender, EventArgs e)
        {
            string file = SaveDirectory + (IFile == 2 ? "\\MAP\\MAP.csv" : "\\HISTORIC\\MAXPILOTE.TXT");
            Text = file;
            try
            {
                using (StreamReader reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    Texte.Text = reader.ReadToEnd();
                }
                Texte.SelectionStart = Texte.TextLength;
                Texte.ScrollToCaret();
            }
            catch
            {
                Texte.Text = "No file : " + file;
            }
        }
    }
}
