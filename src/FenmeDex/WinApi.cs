/*
 * Declares user32 and gdi32 functions for device contexts, bitmaps, window lookup and geometry,
 * caret hiding, key state and display settings. Two wrappers add logic: GetRefreshRate fills a
 * DEVMODE for the current display mode and returns its frequency, and GetKeyPress exposes the
 * private GetAsyncKeyState import. Handles from these calls are released through matching calls:
 * GetDC with ReleaseDC, CreateCompatibleDC with DeleteDC, and created bitmaps with DeleteObject.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace FenmeDex.WindowForm
{
    /// <summary>
    /// Windows API (user32.dll / gdi32.dll) の宣言
    /// </summary>
    public static class WinApi
    {
        /// <summary>
        /// Sequential layout keeps the four ints in Win32 RECT order. Right and bottom are
        /// exclusive edges, so width is right minus left.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT_WinApi
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>
        /// EnumDisplaySettings で受け取る画面の設定 (dmDisplayFrequency = リフレッシュレート)
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct DEVMODE
        {
            /// <summary>
            /// ByValTStr with SizeConst 32 marshals an inline 32-character buffer, and the struct's
            /// Unicode CharSet makes those characters WCHAR.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string dmDeviceName;
            public short dmSpecVersion;
            public short dmDriverVersion;
            /// <summary>
            /// This must hold the marshalled struct size before EnumDisplaySettings is called;
            /// GetRefreshRate sets it.
            /// </summary>
            public short dmSize;
            public short dmDriverExtra;
            public int dmFields;
            public int dmPositionX;
            public int dmPositionY;
            public int dmDisplayOrientation;
            public int dmDisplayFixedOutput;
            public short dmColor;
            public short dmDuplex;
            public short dmYResolution;
            public short dmTTOption;
            public short dmCollate;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string dmFormName;
            public short dmLogPixels;
            public int dmBitsPerPel;
            public int dmPelsWidth;
            public int dmPelsHeight;
            public int dmDisplayFlags;
            public int dmDisplayFrequency;
            public int dmICMMethod;
            public int dmICMIntent;
            public int dmMediaType;
            public int dmDitherType;
            public int dmReserved1;
            public int dmReserved2;
            public int dmPanningWidth;
            public int dmPanningHeight;
        }

        /// <summary>
        /// EnumDisplaySettings の iModeNum: 現在の設定
        /// </summary>
        public const int ENUM_CURRENT_SETTINGS = -1;

        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hwnd);

        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int cx, int cy);

        /// <summary>
        /// Returns the object that was selected into the DC before this call.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr h);

        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(IntPtr hdc, int x, int y, int cx, int cy, IntPtr hdcSrc, int x1, int y1, CopyPixelOperation rop);

        [DllImport("user32.dll")]
        public static extern bool PrintWindow(IntPtr hwnd, IntPtr hdcBlt, uint nFlags);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr ho);

        /// <summary>
        /// Returns the top-level window handle as an int, or 0 when no window matches. A null class
        /// name matches any class.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern int FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        public static extern bool GetWindowRect(IntPtr hwnd, ref RECT_WinApi lpRect);

        /// <summary>
        /// Writes the owning process id through the ref argument and returns the thread id.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int GetWindowThreadProcessId(IntPtr hwnd, ref int lpdwProcessId);

        [DllImport("user32.dll")]
        public static extern bool HideCaret(IntPtr hwnd);

        [DllImport("user32.dll")]
        private static extern short GetAsyncKeyState(int vKey);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern bool EnumDisplaySettings(string lpszDeviceName, int iModeNum, ref DEVMODE lpDevMode);

        /// <summary>
        /// 画面のリフレッシュレート (Hz)
        /// </summary>
        public static int GetRefreshRate()
        {
            var devmode = new DEVMODE { dmSize = (short)Marshal.SizeOf(typeof(DEVMODE)) };
            // If the call fails, dmDisplayFrequency keeps its zero-initialised value, so 0 is
            // returned.
            EnumDisplaySettings(null, ENUM_CURRENT_SETTINGS, ref devmode);
            return devmode.dmDisplayFrequency;
        }

        /// <summary>
        /// キーが押されているか (0 = 押されていない)
        /// </summary>
        public static short GetKeyPress(int vKey)
        {
            // The high bit, which makes the short negative, is set while the key is held down.
            return GetAsyncKeyState(vKey);
        }
    }
}
