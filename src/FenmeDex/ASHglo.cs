using System.Drawing;

namespace FenmeDex
{
    /// <summary>
    /// プログラム全体で使う値
    /// </summary>
    public static class ASHglo
    {
        /// <summary>
        /// 画面のDPIの倍率 (96 DPI = 1.0)
        /// </summary>
        public static double DPIRate = ReadDPIRate();

        /// <summary>
        /// メッセージボックス等に表示するアプリ名
        /// </summary>
        public static string AppTitle = "FenmeDex";

        private static double ReadDPIRate()
        {
            using (Graphics g = Graphics.FromHwnd(System.IntPtr.Zero))
            {
                return g.DpiX / 96.0;
            }
        }
    }
}
