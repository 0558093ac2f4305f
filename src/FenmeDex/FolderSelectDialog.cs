using System.Windows.Forms;

namespace FenmeDex
{
    /// <summary>
    /// フォルダ選択ダイアログ
    /// </summary>
    public class FolderSelectDialog
    {
        public string Path { get; set; } = "";

        public DialogResult ShowDialog()
        {
            using (var dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = Path;
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    Path = dialog.SelectedPath;
                }
                return result;
            }
        }
    }
}
