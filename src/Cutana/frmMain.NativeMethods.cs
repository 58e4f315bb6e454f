/*
 * Declares user32's SendMessage for frmMain, letting it send raw Win32 window messages.
 */
using System;
using System.Runtime.InteropServices;

namespace Cutana
{
    internal partial class frmMain
    {
        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, int wParam, IntPtr lParam);
    }
}
