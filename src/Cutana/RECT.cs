using System.Runtime.InteropServices;

namespace Cutana
{
    /// <summary>
    /// The Win32 RECT filled by GetWindowRect.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }
}
