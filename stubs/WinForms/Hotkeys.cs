// Stand-in for the desktop's delivery of hotkeys (user32's RegisterHotKey), with the registrations
// that stubs/native/winapi.c keeps: a key pressed while a window of the program has the keyboard
// is looked up there, and a registered combination goes no further; WM_HOTKEY is posted to the
// window that registered it (wParam its id, lParam (vk << 16) | the MOD_* flags), as on Windows.
// Mono has no public PostMessage, so its own XplatUI.PostMessage posts it.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Cutana
{
    internal partial class frmMain
    {
        // This desktop's part in the program starts with the main form's class (ForegroundChanged in ForegroundWindow.cs).
        static frmMain()
        {
            Application.AddMessageFilter(new HotkeyFilter());
            Application.Idle += ForegroundChanged;
        }

        private class HotkeyFilter : IMessageFilter
        {
            [DllImport("user32.dll")]
            private static extern IntPtr FindHotKey(uint modifiers, uint vk, out int id);

            public bool PreFilterMessage(ref Message m)
            {
                // WM_KEYDOWN and WM_SYSKEYDOWN
                if (m.Msg != 0x100 && m.Msg != 0x104)
                    return false;
                Keys keys = Control.ModifierKeys;
                uint modifiers = ((keys & Keys.Alt) != 0 ? 1u : 0) | ((keys & Keys.Control) != 0 ? 2u : 0) | ((keys & Keys.Shift) != 0 ? 4u : 0);
                uint vk = (uint)m.WParam.ToInt64() & 0xff;
                IntPtr window = FindHotKey(modifiers, vk, out int id);
                if (window == IntPtr.Zero)
                    return false;
                Type msg = typeof(Form).Assembly.GetType("System.Windows.Forms.Msg");
                typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null)
                    .Invoke(null, new object[] { window, Enum.ToObject(msg, 0x312), (IntPtr)id, (IntPtr)(long)((vk << 16) | modifiers) });
                return true;
            }
        }
    }
}
