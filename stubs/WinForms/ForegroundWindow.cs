// Stand-in for user32's GetForegroundWindow, which frmMain asks before it registers its hotkeys:
// Mono knows no foreground window of the desktop (and without a window manager no active form),
// so the answer is the open form that holds the focus. For the same reason Mono raises no
// Activated and Deactivate here: the main form gets them when the foreground window turns to it
// and away from it, as on Windows; and when the form with the focus closes or hides, the focus
// goes back to the main form, as the desktop gives it back there.
using System;
using System.Linq;
using System.Windows.Forms;

namespace Cutana
{
    internal partial class frmMain
    {
        private static Form foreground;

        internal static IntPtr GetForegroundWindow()
        {
            Form focused = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.ContainsFocus);
            return focused == null ? IntPtr.Zero : focused.Handle;
        }

        private static void ForegroundChanged(object sender, EventArgs e)
        {
            Form focused = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.ContainsFocus);
            if (focused == null && foreground != null && !foreground.Visible)
                Application.OpenForms.OfType<frmMain>().FirstOrDefault(main => main.Enabled)?.ActiveControl?.Focus();
            if (focused == foreground)
                return;
            (foreground as frmMain)?.OnDeactivate(EventArgs.Empty);
            foreground = focused;
            (focused as frmMain)?.OnActivated(EventArgs.Empty);
        }
    }
}
