using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using FenmeDex.WindowForm;
using Message = FenmeDex.Resources.Message;

namespace FenmeDex
{
    public partial class MainWindow
    {
        /// <summary>
        /// sourceFolderのプロファイルを ./profile/name/ に取り込み、cmbprofileとProfilelist.txtに加える (表示中のプロファイルはそのまま)。
        /// 1.85以下: 呼び出し元がtable.csvとloading.csvの先頭に現在の列名のヘッダーを付けている。列は列名で現在の並びに移し、
        /// その次の行 (旧ヘッダー) は捨て、data.iniのVersionは現在のものにする
        /// </summary>
        internal void import_ok(double version, string name, string sourceFolder)
        {
            string dir = "./profile/" + name;
            Directory.CreateDirectory(dir);
            foreach (string folder in new[] { "picture", "text", "text_loading_in", "text_loading_out" })
            {
                if (Directory.Exists(sourceFolder + "/" + folder))
                {
                    FileSystem.CopyDirectory(sourceFolder + "/" + folder, dir + "/" + folder, true);
                }
            }
            foreach (string file in new[] { "data.ini", "stopwatch.csv", "info.txt" })
            {
                if (File.Exists(sourceFolder + "/" + file))
                {
                    File.Copy(sourceFolder + "/" + file, dir + "/" + file, true);
                }
            }
            bool old = version <= 1.85;
            Import_Csv(DGtable, sourceFolder + "/table.csv", dir + "/table.csv", old, 0);
            Import_Csv(DG_loading, sourceFolder + "/loading.csv", dir + "/loading.csv", old, 30);
            if (old)
            {
                new IniReadWrite(dir + "/data.ini").WriteProfileString("VERSION", "Version", ASHData_CurrentVersion.ToString("0.00", CultureInfo.InvariantCulture));
            }
            if (cmbprofile.Items.IndexOf(name) == -1)
            {
                cmbprofile.Items.Add(name);
            }
            SaveBaseData();
            WriteNormalLog("[Import]プロファイルをインポートしました。- " + name);
        }

        /// <summary>
        /// CSVをテーブルの列の並びで保存する。旧形式は列名で列を取り ("delete"の列は捨てる)、無い列と足りない行 (rowsまで) はdefaultプロファイルの値
        /// </summary>
        private static void Import_Csv(DataGridView dgv, string source, string destination, bool old, int rows)
        {
            List<string[]> records = Read_Csv(source);
            List<string[]> defaults = Read_Csv("./profile/default/" + Path.GetFileName(destination));
            string[] header = records[0];
            var lines = new List<string> { string.Join(",", dgv.Columns.Cast<DataGridViewColumn>().Select(c => CsvField(c.HeaderText))) };
            int skip = old ? 2 : 1;
            for (int r = 0; r < Math.Max(rows, records.Count - skip); r++)
            {
                string[] standard = defaults[Math.Min(r + 1, defaults.Count - 1)];
                string[] record = r + skip < records.Count ? records[r + skip] : standard;
                if (old && r + skip < records.Count)
                {
                    record = dgv.Columns.Cast<DataGridViewColumn>().Select(c => Array.LastIndexOf(header, c.HeaderText))
                        .Select((i, c) => i >= 0 && i < record.Length ? record[i] : standard[c]).ToArray();
                }
                lines.Add(string.Join(",", record.Select(CsvField)));
            }
            File.WriteAllLines(destination, lines, Encoding.UTF8);
        }

        private static List<string[]> Read_Csv(string path)
        {
            var records = new List<string[]>();
            using (var parser = new TextFieldParser(path, Encoding.UTF8))
            {
                parser.TextFieldType = FieldType.Delimited;
                parser.SetDelimiters(",");
                while (!parser.EndOfData)
                {
                    records.Add(parser.ReadFields());
                }
            }
            return records;
        }

        /// <summary>
        /// root (以前のフォルダ) の savedata/Base.ini, savedata/position.csv, waiting.png (savedata/ か variousdata/) で置き換え、Base.iniを読み直す
        /// </summary>
        internal void import_baseFile(string root, double version)
        {
            File.Copy(root + "savedata/Base.ini", "./savedata/Base.ini", true);
            File.Copy(root + "savedata/position.csv", "./savedata/position.csv", true);
            File.Copy(File.Exists(root + "savedata/waiting.png") ? root + "savedata/waiting.png" : root + "variousdata/waiting.png", "./variousdata/waiting.png", true);
            LoadBaseData();
            chksetting_table_advanced.Checked = ASHBaseData_Table_IsAdvanced;
            Table_Advanced_Changing();
            WriteNormalLog("[Import]基本設定をインポートしました。- " + root);
        }

        /// <summary>
        /// 表示中のプロファイルをnameとして複製し、SortImageFormで並べ替える (キャンセル時はSortImageFormが複製を消す)
        /// </summary>
        internal void Sort_NewProfile(string name)
        {
            if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                MessageBox.Show(Message.msg106, ASHglo.AppTitle);
                return;
            }
            if (Directory.Exists("./profile/" + name))
            {
                MessageBox.Show(name + Message.msg013, ASHglo.AppTitle);
                return;
            }
            SaveProfile();
            FileSystem.CopyDirectory(currenty_displayed_data_parentpass, "./profile/" + name);
            Modified_profilename = name;
            Trigger_profile_duplicate_new = 1;
            cmbprofile.Items.Add(name);
            SaveBaseData();
            new SortImageForm().Show(this);
        }

        private void mnufile_import_Click(object sender, EventArgs e)
        {
            new ProfileImportForm().Show(this);
        }

        private void mnufile_bulkimport_Click(object sender, EventArgs e)
        {
            new BlukImportForm().Show(this);
        }

        private void mnufile_combine_Click(object sender, EventArgs e)
        {
            new CombineProfileForm().Show(this);
        }

        private void mnufile_sort_Click(object sender, EventArgs e)
        {
            string name = Microsoft.VisualBasic.Interaction.InputBox(Message.msg271, ASHglo.AppTitle, "");
            if (name.Length > 0)
            {
                Sort_NewProfile(name);
            }
        }

        private void mnufile_reassign_Click(object sender, EventArgs e)
        {
            SaveProfile();
            new VirtualDeviceReassignmentForm().Show(this);
        }
    }
}
