/*
 * Builds a borderless white splash window, centred on screen, with a logo beside a bold title and
 * a version line. The two labels stay empty until the form's Load event fills them from the
 * application's info.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Cutana
{
    /// <summary>The splash screen shown while the program starts: title and version.</summary>
    class frmSplash : Form
    {
        internal PictureBox imgLogo;
        internal Label lblTitle;
        internal Label lblVersion;

        public frmSplash()
        {
            imgLogo = new PictureBox { Image = My.Resources.Resources.Katana, Location = new Point(20, 26), Size = new Size(48, 48), SizeMode = PictureBoxSizeMode.Zoom };
            lblTitle = new Label { Location = new Point(84, 24), Size = new Size(290, 30), Font = new Font(Font.FontFamily, 16f, FontStyle.Bold) };
            lblVersion = new Label { Location = new Point(86, 60), Size = new Size(290, 20) };
            Controls.AddRange(new Control[] { imgLogo, lblTitle, lblVersion });
            BackColor = Color.White;
            ClientSize = new Size(390, 110);
            // With no border there is no title bar or close box, and with ShowInTaskbar off the
            // window also gets no taskbar button.
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Load += frmSplash_Load;
        }

        private void frmSplash_Load(object sender, System.EventArgs e)
        {
            lblTitle.Text = My.MyProject.Application.Info.Title;
            lblVersion.Text = "Version " + My.MyProject.Application.Info.Version.ToString();
        }
    }
}
