using System.Drawing;
using System.Windows.Forms;

namespace Cutana
{
    /// <summary>Asks for one line of text: lblPrompt over txtInput, OK and Abbrechen.</summary>
    class frmInputBox : Form
    {
        internal Label lblPrompt;
        internal TextBox txtInput;
        internal Button btnOK;
        internal Button btnCancel;

        public frmInputBox()
        {
            ClientSize = new Size(384, 115);
            lblPrompt = new Label { Location = new Point(12, 12), Size = new Size(360, 32) };
            txtInput = new TextBox { Location = new Point(12, 48), Width = 360, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            btnOK = new Button { Text = "OK", Location = new Point(216, 80), Size = new Size(75, 23), DialogResult = DialogResult.OK };
            btnCancel = new Button { Text = "Abbrechen", Location = new Point(297, 80), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { lblPrompt, txtInput, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
