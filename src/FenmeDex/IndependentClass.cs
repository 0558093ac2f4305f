using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace FenmeDex
{
    /// <summary>
    /// どのフォームからも使う独立した処理
    /// </summary>
    public static class IndependentClass
    {
        /// <summary>
        /// DataGridViewのダブルバッファリングを有効にする (スクロール時のちらつき防止)
        /// </summary>
        public static void EnableDoubleBuffering(DataGridView dgv)
        {
            typeof(DataGridView).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dgv, true, null);
        }

        /// <summary>
        /// フォルダの中身 (サブフォルダとファイル) をすべて削除する。フォルダ自体は残す
        /// </summary>
        public static void DeleteAllSubFolder_File(string dir)
        {
            var di = new DirectoryInfo(dir);
            if (!di.Exists)
            {
                return;
            }
            foreach (FileInfo file in di.GetFiles())
            {
                file.Attributes = FileAttributes.Normal;
                file.Delete();
            }
            foreach (DirectoryInfo sub in di.GetDirectories())
            {
                sub.Delete(true);
            }
        }
    }
}
