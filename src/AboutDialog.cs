/*
 * Builds a fixed-size dialog with a picture, the program's name and version and an OK button that
 * closes it; Program.SetLanguage runs before the controls are built.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pellemex
{
    /// <summary>
    /// Окно "О программе": картинка, имя программы и её версия.
    /// </summary>
    public class AboutDialog : Form
    {
        private PictureBox AboutPicture;
        private Label AboutNameLabel;
        private Button BtnClose;

        public AboutDialog()
        {
            Program.SetLanguage();
            InitializeComponent();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.AboutPicture = new PictureBox();
            this.AboutNameLabel = new Label();
            this.BtnClose = new Button();
            this.SuspendLayout();
            // 
            // AboutPicture
            // 
            this.AboutPicture.Image = Properties.Resources.img_about;
            this.AboutPicture.Location = new Point(12, 12);
            this.AboutPicture.Name = "AboutPicture";
            this.AboutPicture.Size = new Size(64, 64);
            // 
            // AboutNameLabel
            // 
            this.AboutNameLabel.AutoSize = true;
            this.AboutNameLabel.Location = new Point(90, 30);
            this.AboutNameLabel.Name = "AboutNameLabel";
            this.AboutNameLabel.Text = "Pellemex " + Program.programVersion;
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new Point(197, 90);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new Size(75, 23);
            this.BtnClose.Text = "OK";
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new EventHandler(this.BtnClose_Click);
            // 
            // AboutDialog
            // 
            this.AcceptButton = this.BtnClose;
            this.ClientSize = new Size(284, 125);
            this.Controls.Add(this.AboutPicture);
            this.Controls.Add(this.AboutNameLabel);
            this.Controls.Add(this.BtnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Pellemex";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
