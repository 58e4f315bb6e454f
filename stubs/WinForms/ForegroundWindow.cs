// Stand-in for user32's GetForegroundWindow, which frmMain asks before it registers its hotkeys:
// Mono knows no foreground window of the desktop (and without a window manager no active form),
// so the answer is the open form that holds the focus.
using System;
using System.Linq;
using System.Windows.Forms;

namespace Cutana
{
    internal partial class frmMain
    {
        internal static IntPtr GetForegroundWindow()
        {
            Form focused = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.ContainsFocus);
            return focused == null ? IntPtr.Zero : focused.Handle;
        }
    }
}
