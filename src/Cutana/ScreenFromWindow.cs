/*
 * Captures the main window of a process into a bitmap through the Win32 GetWindowRect and
 * PrintWindow calls. GetFromRect then crops a region out of that capture. The caller owns and must
 * dispose each returned bitmap.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Drawing;
using System.Security.Cryptography;

namespace Cutana
{
	class ScreenFromWindow
	{
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		private static extern bool PrintWindow(IntPtr hwnd, IntPtr hdcBlt, uint nFlags);

		[System.Runtime.InteropServices.DllImport("user32.dll")]
		private static extern int GetWindowRect(IntPtr hwnd, ref RECT rc);

		public ScreenFromWindow()
		{
		}

		public Bitmap GetFromRect(System.Diagnostics.Process WindowProcess, int xPosition, int yPosition, int Width, int Height)
		{
			var bmp = new Bitmap(Width, Height);
			using var g1 = Graphics.FromImage(bmp);

			using var capture = GetFromAll(WindowProcess);
			// The source rectangle starts at xPosition, yPosition in window coordinates and is
			// drawn at 0,0 of the new bitmap. For example, 10, 20, 100, 50 copies window pixels 10
			// to 109 across and 20 to 69 down.
			g1.DrawImage(capture, new Rectangle(0, 0, Width, Height), xPosition, yPosition, Width, Height,
				GraphicsUnit.Pixel);

			return bmp;
		}

		public Bitmap GetFromAll(System.Diagnostics.Process WindowProcess)
		{
			var hwnd = WindowProcess.MainWindowHandle;
			RECT rc = default(RECT);
			GetWindowRect(hwnd, ref rc);

			// The size comes from the window rectangle. Checked arithmetic throws
			// OverflowException on overflow, and a zero-size rectangle makes the Bitmap
			// constructor throw ArgumentException.
			var bmp = checked(new Bitmap(rc.Right - rc.Left, rc.Bottom - rc.Top));
			var gfxBmp = Graphics.FromImage(bmp);
			var hdcBitmap = gfxBmp.GetHdc();

			PrintWindow(hwnd, hdcBitmap, 0);

			// The device context must be released before the bitmap is used, because GDI+ keeps
			// the bitmap locked while the HDC is held.
			gfxBmp.ReleaseHdc(hdcBitmap);
			gfxBmp.Flush();
			gfxBmp.Dispose();

			return bmp;
		}
	}
}
