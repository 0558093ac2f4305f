/*
 * Fixed RGB colours for a dark theme: window background, panels, buttons with a brighter selected
 * state, the description area and near-white text.
 */
using System.Drawing;

namespace FenmeDex.Theme
{
    /// <summary>
    /// 設定画面などの暗色の配色
    /// </summary>
    public static class DarkColor
    {
        public static readonly Color Back = Color.FromArgb(53, 52, 53);
        public static readonly Color Panel = Color.FromArgb(58, 57, 58);
        public static readonly Color Button = Color.FromArgb(43, 44, 47);
        /// <summary>
        /// This is noticeably lighter than Button, so the selected button stands out against the
        /// others.
        /// </summary>
        public static readonly Color ButtonSelected = Color.FromArgb(90, 96, 110);
        public static readonly Color Description = Color.FromArgb(40, 40, 50);
        public static readonly Color Text = Color.WhiteSmoke;
    }
}
