using System.Windows.Forms;

namespace Cutana
{
    /// <summary>The form that My.MyProject.Forms names; nothing shows it.</summary>
    class frmFade : Form
    {
        public frmFade()
        {
            Text = "Überblendung";
        }
    }
}
