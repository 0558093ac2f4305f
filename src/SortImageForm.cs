/*
 * Lets the user rebuild a profile's template order. The current profile's pictures and rich-text
 * files are copied into a timestamped temp folder and listed in dg1 with labels taken from
 * table.csv. Each add click queues a row into DGSort, listcsvname and four parallel selection
 * lists. OK writes the queued pictures and texts renumbered from 1, with the first picture
 * becoming reset.png, together with a re-synced table.csv and the loading files, into the owner's
 * Modified_profilename folder, and then selects that profile. Closing without a finished OK
 * deletes that profile folder when the owner flags it as a new duplicate. All file paths are
 * relative to the working directory, and all profile state comes from the MainWindow owner.
 */
using System;
using System.ComponentModel;
using System.Security.Policy;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NAudio.Wave;
using Microsoft.VisualBasic.CompilerServices;
using System.IO;
using System.Text.RegularExpressions;

namespace FenmeDex.WindowForm
{
    public class SortImageForm : Form
    {
        /// <summary>
        /// Sets this thread's UI culture before InitializeComponent, so ApplyResources and the
        /// Message strings resolve in that language. When the key is absent the default is ja-JP. A
        /// name the runtime does not recognise makes GetCultureInfo throw before the form is built.
        /// </summary>
        public SortImageForm()
        {
            IniReadWrite ini = new IniReadWrite("./savedata/Base.ini");
            var Language = ini.GetProfileString("BASE", "Language", "ja-JP");

            var cul = System.Globalization.CultureInfo.GetCultureInfo(Language);
        
            System.Threading.Thread.CurrentThread.CurrentUICulture = cul;

            InitializeComponent();
        }

        /// <summary>
        /// Set true only at the end of a successful OK and reset to false in Load; FormClosed reads
        /// it to decide whether to remove the duplicated profile.
        /// </summary>
        bool Trigger_Act;

        /// <summary>
        /// Set in Load from the owner's currently displayed profile folder; btnok reads it to copy
        /// the loading folders and loading.csv from the source profile.
        /// </summary>
        private string Path_Profile;
        private string Path_PictureFolder;
        private string Path_CsvFile;
        private string Path_TextFolder;
        /// <summary>
        /// The owner's DGtable row count, taken as reset.png plus the numbered pictures
        /// 1..FileCount-1; the rename, row-building and comment loops all run over this count.
        /// </summary>
        private int FileCount;
        /// <summary>
        /// Time of day with the colons replaced, e.g. 14:03:27.1234567 becomes 14-03-27.1234567; it
        /// names this session's temp folder.
        /// </summary>
        private string temp_date;

        /// <summary>
        /// Index i of the full-path list and of the name list describe the same file, in ordinal
        /// name order; dg1 row i is built from that index.
        /// </summary>
        List<string> List_Fullpath_picture = new List<string>();
        List<string> List_Name_picture = new List<string>();
        /// <summary>
        /// The selection lists grow in step with listcsvname and the DGSort rows, one entry per add
        /// click. The two clear buttons must trim all of them together so the indexes stay aligned.
        /// </summary>
        List<string> List_Select_Path_picture = new List<string>();
        List<string> List_Select_picture = new List<string>();

        List<string> List_Fullpath_text = new List<string>();
        List<string> List_Name_text = new List<string>();
        List<string> List_Select_Path_text = new List<string>();
        List<string> List_Select_text = new List<string>();

        private void Sortimagewindow_Load(object sender, EventArgs e)
        {
            // Places the window 20 px right of and below the main window; this cast, like the ones
            // below, needs the owner to be a MainWindow.
            var windowlocation = ((MainWindow)Owner).Location;
            Location = new System.Drawing.Point(windowlocation.X + 20, windowlocation.Y + 20);

            //Window Size//
            Size = new Size((int)Math.Round(770 * ASHglo.DPIRate), (int)Math.Round(650 * ASHglo.DPIRate));

            //◆◆　Table set　◆◆ //

            dg1.AllowUserToResizeRows = false; //行のサイズ変更不可
            dg1.EnableHeadersVisualStyles = false;
            dg1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dg1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dg1.DefaultCellStyle.ForeColor = Color.WhiteSmoke;
            dg1.DefaultCellStyle.Font = new Font("Meiryo UI", 10);
            dg1.DefaultCellStyle.BackColor = Color.FromArgb(40, 42, 44);
            dg1.ColumnHeadersDefaultCellStyle.Font = new Font("Meiryo UI", 9);
            dg1.ColumnHeadersDefaultCellStyle.ForeColor = Color.WhiteSmoke;
            dg1.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(84, 86, 88);
            dg1.RowHeadersDefaultCellStyle.ForeColor = Color.WhiteSmoke;
            dg1.RowHeadersDefaultCellStyle.BackColor = Color.FromArgb(84, 86, 88);

            dg1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            dg1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dg1.RowHeadersWidth = (int)Math.Round(30 * ASHglo.DPIRate);

            // Columns 0, 5 and 6 hold the picture path, the text path and the text name. They are
            // squeezed to 2 px wide, but the add handler still reads their values.
            this.dg1.Columns[0].Width = (int)Math.Round(2 * ASHglo.DPIRate);
            this.dg1.Columns[1].Width = (int)Math.Round(40 * ASHglo.DPIRate);
            this.dg1.Columns[2].Width = (int)Math.Round(100 * ASHglo.DPIRate);
            this.dg1.Columns[3].Width = (int)Math.Round(70 * ASHglo.DPIRate);
            this.dg1.Columns[4].Width = (int)Math.Round(200 * ASHglo.DPIRate);
            this.dg1.Columns[5].Width = (int)Math.Round(2 * ASHglo.DPIRate);
            this.dg1.Columns[6].Width = (int)Math.Round(2 * ASHglo.DPIRate);

            dg1.AllowUserToAddRows = false; //DeleteReadIMGFileと一緒に実行すると既存リストがクリアされていくバグが発生するため

            // Header sorting is disabled so row i keeps matching List_*_picture[i] and DGsortread
            // row i, which the add handler relies on.
            foreach (DataGridViewColumn c in this.dg1.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            DGSort.AllowUserToResizeRows = false; //行のサイズ変更不可
            DGSort.EnableHeadersVisualStyles = false;
            DGSort.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            DGSort.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            DGSort.DefaultCellStyle.ForeColor = Color.WhiteSmoke;
            DGSort.DefaultCellStyle.Font = new Font("Meiryo UI", 10);
            DGSort.DefaultCellStyle.BackColor = Color.FromArgb(40, 42, 44);
            DGSort.ColumnHeadersDefaultCellStyle.Font = new Font("Meiryo UI", 9);
            DGSort.ColumnHeadersDefaultCellStyle.ForeColor = Color.WhiteSmoke;
            DGSort.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(84, 86, 88);
            DGSort.RowHeadersDefaultCellStyle.ForeColor = Color.WhiteSmoke;
            DGSort.RowHeadersDefaultCellStyle.BackColor = Color.FromArgb(84, 86, 88);

            DGSort.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DGSort.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            DGSort.RowHeadersWidth = 30;

            DGSort.AllowUserToAddRows = false; // クリック時に行削除を行うため

            // Sorting is turned off here too, so DGSort row order stays the queue order that
            // CsvFileSave writes.
            foreach (DataGridViewColumn c in DGSort.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            //▲▲　Table set　▲▲//

            txtaddcount.Text = "0";

            //一時出力フォルダを削除
            try
            {
                // Removes the previous session's output so that OK copies only files produced in
                // this session. A failed delete is only written to the console, and loading
                // continues.
                if (System.IO.Directory.Exists("variousdata/tempfile/temp_sort/temp_output"))
                {
                    System.IO.Directory.Delete("variousdata/tempfile/temp_sort/temp_output", true);
                }
            }
            catch
            {
                Console.Write("variousdata/tempfile/temp_sort/temp_outputファイル削除できず");
            }

            // The profile folder and the three paths inside it all come from the same owner value.
            Path_PictureFolder = ((MainWindow)Owner).currenty_displayed_data_parentpass + "/picture";
            Path_CsvFile = ((MainWindow)Owner).currenty_displayed_data_parentpass + "/table.csv";
            Path_TextFolder = ((MainWindow)Owner).currenty_displayed_data_parentpass + "/text";
            Path_Profile = ((MainWindow)Owner).currenty_displayed_data_parentpass;
            // Every list and grid is emptied so that each load starts from nothing.
            List_Fullpath_picture.Clear();
            List_Name_picture.Clear();
            List_Select_Path_picture.Clear();
            List_Select_picture.Clear();

            List_Fullpath_text.Clear();
            List_Name_text.Clear();
            List_Select_Path_text.Clear();
            List_Select_text.Clear();

            listcsvname.Items.Clear();

            dg1.Rows.Clear();
            DGSort.Rows.Clear();
            DGsortread.Rows.Clear();

            // Must run after the paths above are set, since it reads all of them.
            load_profile();

            Trigger_Act = false;
        }

        /// <summary>
        /// Copies the profile's picture and text folders into a new temp folder, then renames the
        /// numbered files to three digits so that ordinal sorting matches numeric order. It then
        /// adds one dg1 row per picture and finally reads table.csv. If table.csv, the picture
        /// folder or the text folder is missing, it shows a message and returns before anything is
        /// copied, leaving dg1 empty.
        /// </summary>
        private void load_profile()
        {

            // Ensures the temp_sort root exists; CreateDirectory does nothing when the directory
            // is already there.
            if (!(File.Exists("variousdata/tempfile/temp_sort")))
            {
                Directory.CreateDirectory("variousdata/tempfile/temp_sort");
            }

            if (!(File.Exists(Path_CsvFile)))
            {
                MessageBox.Show("Not found: " + Path_CsvFile, ASHglo.AppTitle);
                return;
            }
            if (!(Directory.Exists(Path_PictureFolder + "/")))
            {
                MessageBox.Show("Not found: " + Path_PictureFolder, ASHglo.AppTitle);
                return;
            }
            if (!(Directory.Exists(Path_TextFolder + "/")))
            {
                MessageBox.Show("Not found: " + Path_TextFolder, ASHglo.AppTitle);
                return;
            }

            // The count comes from the owner's table, not from the folder contents, so the rename
            // loops below expect exactly pictures 1..FileCount-1 and one reset.png.
            FileCount = ((MainWindow)Owner).DGtable.Rows.Count;

            DateTime dt = DateTime.Now;
            TimeSpan ts = dt.TimeOfDay;
            temp_date = (ts.ToString()).Replace(":", "-");

            string temppass;
            string temppass_picture;
            string temppass_text;

            temppass = "variousdata/tempfile/temp_sort/" + temp_date;
            temppass_picture = "variousdata/tempfile/temp_sort/" + temp_date + "/picture";
            temppass_text = "variousdata/tempfile/temp_sort/" + temp_date + "/text";
            // Each session works on its own timestamped copy, so the files in the profile itself
            // are never renamed.
            Directory.CreateDirectory(temppass);
            Directory.CreateDirectory(temppass_picture);
            Directory.CreateDirectory(temppass_text);

            // The output folders start empty here and are filled only by btnok.
            Directory.CreateDirectory("variousdata/tempfile/temp_sort/temp_output");
            Directory.CreateDirectory("variousdata/tempfile/temp_sort/temp_output/picture");
            Directory.CreateDirectory("variousdata/tempfile/temp_sort/temp_output/text");

            // Overwrite is on, so files already in the destination are replaced.
            Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(Path_PictureFolder, temppass_picture, true);
            Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(Path_TextFolder, temppass_text, true);

            // ファイル名が2桁以下(001,010,100など)画像が正常に読み込まれない現象に対応
            for (int i = 1, loopTo = FileCount - 1; i <= loopTo; i++)
            {
                // Pads each number to three digits, e.g. 7.png becomes 007.png, so that 002 sorts
                // before 010. A missing number makes File.Move throw, and the exception leaves
                // Load.
                File.Move(temppass_picture + "/" + i.ToString() + ".png", temppass_picture + "/" + i.ToString().PadLeft(3, '0') + ".png");
            }
            // The 000 prefix sorts the reset picture ahead of 001.
            File.Move(temppass_picture + "/reset.png", temppass_picture + "/000reset.png");

            for (int i = 1, loopTo1 = FileCount - 1; i <= loopTo1; i++)
            {
                // Texts get the same padding. Any reset.rtf keeps its name, so in ordinal order it
                // sorts after all numbered files, because 'r' comes after the digits.
                File.Move(temppass_text + "/" + i.ToString() + ".rtf", temppass_text + "/" + i.ToString().PadLeft(3, '0') + ".rtf");
            }

            //テキストファイルのリストアップ ルートは昇順（o<=9<=A...Z）で並ぶがディレクトリはそうでないため、ソート整列が必須
            var txtfiles = new DirectoryInfo(temppass_text).
                                                   GetFiles("*.rtf", SearchOption.TopDirectoryOnly);
            // Ordinal comparison orders by character code, e.g. 001 < 010 < 100 < reset.
            Array.Sort(txtfiles, (a, b) => string.CompareOrdinal(a.Name, b.Name));

            List_Fullpath_text.Clear();
            List_Name_text.Clear();
            foreach (var txtfile in txtfiles)
            {
                List_Fullpath_text.Add(txtfile.FullName);
                List_Name_text.Add(Path.GetFileNameWithoutExtension(txtfile.FullName));
            }

            var files = new DirectoryInfo(temppass_picture).
                                          GetFiles("*.png", SearchOption.TopDirectoryOnly);
            // After the renames, index 0 is 000reset and index i is picture i.
            Array.Sort(files, (a, b) => string.CompareOrdinal(a.Name, b.Name));

            List_Fullpath_picture.Clear();
            List_Name_picture.Clear();
            foreach (var file in files)
            {
                Console.WriteLine("ファイル名：" + Path.GetFileNameWithoutExtension(file.FullName));
                List_Fullpath_picture.Add(file.FullName);
                List_Name_picture.Add(Path.GetFileNameWithoutExtension(file.FullName));
            }

            // 画像をオブジェクト配列へ
            var loopTo2 = FileCount - 1;
            // Row i of dg1 lines up with List_*_picture[i]; the comment loop later pairs it with
            // DGsortread row i.
            for (int i = 0; i <= loopTo2; i++)
            {
                int imagesize_w;
                int imagesize_h;
                
                // The image is read through a stream and the grid gets a Bitmap copy, so the temp
                // file is released at the end of each iteration.
                using var imgfile = new FileStream(List_Fullpath_picture[i], FileMode.Open, FileAccess.Read);
                using var image = System.Drawing.Image.FromStream(imgfile);
                imagesize_w = image.Width;

                imagesize_h = image.Height;

                string tempfull_text, tempname_text;
                // When the reset picture is present, texts are shifted by one. For example,
                // picture 001.png at index 1 pairs with 001.rtf at text index 0, and the reset row
                // at index 0 also takes text index 0.
                if (File.Exists(temppass_picture + "/000reset.png"))
                {
                    if (i == 0)
                    {
                        tempfull_text = List_Fullpath_text[i];
                        tempname_text = List_Name_text[i];
                    }
                    else
                    {
                        tempfull_text = List_Fullpath_text[i - 1];
                        tempname_text = List_Name_text[i - 1];
                    }
                }
                else
                {
                    tempfull_text = List_Fullpath_text[i];
                    tempname_text = List_Name_text[i];
                }

                string tempfull = List_Fullpath_picture[i];
                string tempname = List_Name_picture[i];

                // Cell order: picture path, picture name, label (filled later), add button,
                // thumbnail, text path, text name.
                dg1.Rows.Add(tempfull, tempname, "", "", new System.Drawing.Bitmap(image), tempfull_text, tempname_text);
                dg1.Rows[i].Height = imagesize_h + 6;

                // The row height is the picture height plus 6, kept within 20..80. For example, a
                // 40 px picture gives 46 and a 200 px picture gives 80.
                if (dg1.Rows[i].Height <= 20)
                {
                    dg1.Rows[i].Height = 20;
                }
                else if (dg1.Rows[i].Height >= 80)
                {
                    dg1.Rows[i].Height = 80; // Inhibition displayed out of the table
                }

                imgfile.Close();
            }

            // The labels come from the CSV, so it is read only after every dg1 row exists.
            txtpass_csv_read();
        }


        /// <summary>
        /// Loads table.csv into DGsortread, one grid row per data line after the header, then
        /// writes a joined label into each dg1 row. DGsortread row i is taken to describe dg1 row
        /// i, so the CSV needs at least FileCount data lines for the label loop's indexing to
        /// succeed.
        /// </summary>
        public void txtpass_csv_read() // csv
        {
            // TextFieldParser handles quoted fields, which matches the fully quoted output written
            // by CsvFileSave.
            using var parser = new Microsoft.VisualBasic.FileIO.TextFieldParser(Path_CsvFile, System.Text.Encoding.UTF8);
            parser.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.Delimited;
            parser.SetDelimiters(",");
            DGsortread.Rows.Clear();

            // csvヘッダーは表示しないので読み飛ばし
            parser.ReadFields();

            while (!parser.EndOfData)
            {
                var data = parser.ReadFields();
                // Each field array fills the cells left to right in column order, so the CSV
                // column order must match DGsortread's.
                DGsortread.Rows.Add(data);
            }
            foreach (DataGridViewColumn c in this.DGsortread.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            parser.Close();

            // Only the first FileCount rows get a label; extra CSV rows stay in DGsortread and can
            // still be copied.
            for (int i = 0, loopTo = FileCount - 1; i <= loopTo; i++)
                dg1[csvname.Index, i].Value = JoiningComment(i);

        }
        /// <summary>
        /// Only clicks in the add button column do anything. A click appends the clicked row to the
        /// four selection lists and to listcsvname, adds a DGSort row copied from the matching
        /// DGsortread row, and then selects and scrolls to it. The same picture can be queued more
        /// than once. Any exception is swallowed.
        /// </summary>
        private void dg1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // ＞＞追加ボタン
                if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "dgadd")
                {
                    

                    // The number already queued, which is also the index of the row about to be
                    // added.
                    int count = Convert.ToInt32(txtaddcount.Text);

                    List_Select_Path_picture.Add(Convert.ToString(dg1[filename.Index, e.RowIndex].Value));
                    List_Select_picture.Add(Convert.ToString(dg1[nameonly.Index, e.RowIndex].Value));

                    List_Select_Path_text.Add(Convert.ToString(dg1[dg_textfullpass.Index, e.RowIndex].Value));
                    List_Select_text.Add(Convert.ToString(dg1[dg_textnumber.Index, e.RowIndex].Value));

                    listcsvname.Items.Add(dg1[csvname.Index, e.RowIndex].Value);


                    // Table Edit tool value copy
                    DGSort.Rows.Add(1);
                    // Copies DGsortread column i into DGSort column i; both grids have the same 37
                    // columns in the same order.
                    for (int i = 0, loopTo = DGSort.Columns.Count - 1; i <= loopTo; i++)
                        DGSort[i, count].Value = DGsortread[i, e.RowIndex].Value;

                    DGSort.FirstDisplayedScrollingRowIndex = Convert.ToInt32(txtaddcount.Text);
                    // Selection errors are ignored so that the list selection and the counter
                    // below are still updated.
                    try
                    {
                        DGSort.ClearSelection();
                        DGSort.Rows[Convert.ToInt32(txtaddcount.Text)].Selected = true;
                        DGSort.FirstDisplayedScrollingRowIndex = Convert.ToInt32(txtaddcount.Text);
                    }
                    catch
                    {
                    }

                    // Selects the entry just added and then stores the new count. For example,
                    // after the third add, index 2 is selected and the counter shows 3.
                    listcsvname.SelectedIndex = Convert.ToInt32(txtaddcount.Text);
                    txtaddcount.Text = listcsvname.Items.Count.ToString();
                    btn1clear.Enabled = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Writes DGSort as CSV: a header line from the column header texts, then one line per row.
        /// Every field is wrapped in double quotes with embedded quotes doubled, e.g. a"b becomes
        /// "a""b". Each cell is converted with ToString, so every cell must hold a value.
        /// </summary>
        private void CsvFileSave(string filename)
        {
            // Runs exactly once; the loop only frames the body.
            for (int bugi = 0; bugi <= 0; bugi++) /*"FrmMod"からのコピー*/
            {
                // ファイルがなかったとき作る
                using (var fs = File.Create(filename))
                {
                }

                // Overwrites the file as UTF-8; a StreamWriter with this encoding writes a
                // byte-order mark.
                using (var writer = new StreamWriter(filename, false, System.Text.Encoding.UTF8))
                {
                    string m_strDQUOTE = Convert.ToString('"');
                    string m_strQQC = m_strDQUOTE + ",";
                    int i, j;
                    string strWK = "";
                    string strLINE = "";

                    DGSort.AllowUserToAddRows = false; // trueのままだとファイル出力で複数行の空白データが生まれてしまう
                                                       //[見出し]
                    for (i = 0; i <= DGSort.Columns.Count - 1; i++) // Header
                    {
                        strWK = DGSort.Columns[i].HeaderText;
                        if ((strWK.IndexOf('"') > -1))
                            strWK = strWK.Replace("\"", "\"\"");
                        // The last field of a line gets a closing quote but no comma.
                        if (i == DGSort.Columns.Count - 1)
                            strLINE = strLINE + m_strDQUOTE + strWK + m_strDQUOTE;
                        else
                            strLINE = strLINE + m_strDQUOTE + strWK + m_strQQC;
                    }

                    writer.WriteLine(strLINE);
                    //[内容]

                    int loopTo = DGSort.RowCount - 1;
                    for (i = 0; i <= loopTo; i++)
                    {
                        strLINE = "";
                        int loopTo1 = DGSort.Columns.Count - 1;
                        for (j = 0; j <= loopTo1; j++)
                        {
                            strWK = DGSort[j, i].Value.ToString();
                            if ((strWK.IndexOf('"') > -1))
                                strWK = strWK.Replace("\"", "\"\"");
                            if (j == DGSort.Columns.Count - 1)
                                strLINE = strLINE + m_strDQUOTE + strWK + m_strDQUOTE;
                            else
                                strLINE = strLINE + m_strDQUOTE + strWK + m_strQQC;
                        }

                        writer.WriteLine(strLINE);
                    }
                }

                DGSort.AllowUserToAddRows = true;
            }
        }




        /// <summary>
        /// Removes the last queued entry from DGSort, listcsvname and all four selection lists,
        /// using counter minus 1 as the index. For example, with 3 queued it removes index 2 and
        /// the counter becomes 2. The button is disabled when the count reaches 0.
        /// </summary>
        private void btn1clear_Click(object sender, EventArgs e)
        {
            DGSort.Rows.RemoveAt((int)Math.Round(Convert.ToDouble(txtaddcount.Text) - 1d));
            listcsvname.Items.RemoveAt((int)Math.Round(Convert.ToDouble(txtaddcount.Text) - 1d));
            List_Select_picture.RemoveAt((int)Math.Round(Convert.ToDouble(txtaddcount.Text) - 1d));
            List_Select_Path_picture.RemoveAt((int)Math.Round(Convert.ToDouble(txtaddcount.Text) - 1d));
            List_Select_text.RemoveAt((int)Math.Round(Convert.ToDouble(txtaddcount.Text) - 1d));
            List_Select_Path_text.RemoveAt((int)Math.Round(Convert.ToDouble(txtaddcount.Text) - 1d));
            txtaddcount.Text = listcsvname.Items.Count.ToString();
            if (Convert.ToDouble(txtaddcount.Text) == 0d)
            {
                btn1clear.Enabled = false;
            }
        }

        /// <summary>
        /// Empties every selection list and listcsvname, then removes DGSort rows by selecting all
        /// of them and deleting each selected row except the new-row placeholder.
        /// </summary>
        private void btnclear_Click(object sender, EventArgs e)
        {
            listcsvname.Items.Clear();
            List_Select_picture.Clear();
            List_Select_Path_picture.Clear();
            List_Select_text.Clear();
            List_Select_Path_text.Clear();
            DGSort.SelectAll();

            foreach (DataGridViewRow row in DGSort.SelectedRows)
            {
                if (!row.IsNewRow)
                {
                    DGSort.Rows.Remove(row);
                }
            }
            // Resets the counter so that the next add writes at DGSort index 0.
            txtaddcount.Text = "0";
        }

        /// <summary>
        /// Deletes only the files directly inside the folder, not its subfolders or the folder
        /// itself. Returns true when every delete succeeds, and false as soon as one throws,
        /// leaving that file and any later ones in place.
        /// </summary>
        public bool DeleteFolder(string astrDesFolderName)
        {
            bool rslt = false;
            rslt = false;
            try
            {
                foreach (string item in Directory.GetFiles(astrDesFolderName))
                    File.Delete(item);
                return true;
            }
            catch (Exception)
            {
            }
            return rslt;
        }

        /// <summary>
        /// Switches between the 770 and 1130 wide DPI-scaled sizes by comparing the button text;
        /// any other text leaves the size unchanged.
        /// </summary>
        private void btnexpandwindow_Click(object sender, EventArgs e)
        {
            if (btnexpandwindow.Text == "Change comment" + " >>")
            {
                btnexpandwindow.Text = "<< Close";
                Size = new Size((int)Math.Round(1130 * ASHglo.DPIRate), (int)Math.Round(650 * ASHglo.DPIRate));
            }
            else if (btnexpandwindow.Text == "<< Close")
            {
                btnexpandwindow.Text = "Change comment" + " >>";
                Size = new Size((int)Math.Round(770 * ASHglo.DPIRate), (int)Math.Round(650 * ASHglo.DPIRate));
            }
        }

        /// <summary>
        /// Needs at least two queued pictures. Queued picture 0 becomes reset.png and queued
        /// picture i becomes i.png in temp_output. After the texts and the re-synced CSV are
        /// written, the target profile's picture and text files are deleted and replaced from
        /// temp_output, and the loading files come from the source profile. Any exception is
        /// logged, a message is shown, and the form stays open.
        /// </summary>
        private void btnok_Click(object sender, EventArgs e)
        {
            try
            {
                {
                    if ((List_Select_Path_picture.Count <= 1))
                    {
                        MessageBox.Show(FenmeDex.Resources.Message.msg131, ASHglo.AppTitle);
                    }
                    else if ((List_Select_Path_picture.Count >= 2))
                    {
                        // 画像整理
                        for (int i = 1, loopTo = List_Select_Path_picture.Count - 1; i <= loopTo; i++)
                            using (var image = System.Drawing.Image.FromFile(List_Select_Path_picture[i]))
                                image.Save(@"variousdata/tempfile/temp_sort/temp_output/picture/" + i.ToString() + ".png", System.Drawing.Imaging.ImageFormat.Png);


                        // リセットファイル処理
                        using (var image = System.Drawing.Image.FromFile(List_Select_Path_picture[0]))
                            image.Save(@"variousdata/tempfile/temp_sort/temp_output/picture/reset.png", System.Drawing.Imaging.ImageFormat.Png);


                        // テキスト整理
                        for (int i = 0, loopTo1 = List_Select_Path_text.Count - 1; i <= loopTo1; i++)
                        {
                            // Queued text 0 is not copied as a numbered file. Instead, if the last
                            // entry of the sorted source list contains "reset", that file is
                            // copied as reset.rtf, since reset.rtf sorts after the digits. Queued
                            // text i ≥ 1 becomes i.rtf.
                            if (i == 0)
                            {
                                // Fullpath_textの最後にreset.rtfが存在していたらコピーする
                                if ((List_Fullpath_text[List_Fullpath_text.Count - 1].IndexOf("reset") >= 0))
                                {
                                    Console.WriteLine("reset.rtfが存在したのでコピーします");
                                    Microsoft.VisualBasic.FileIO.FileSystem.CopyFile(List_Fullpath_text[List_Fullpath_text.Count - 1], @"variousdata/tempfile/temp_sort/temp_output/text/reset.rtf", true);
                                }
                            }
                            else
                            {
                                Microsoft.VisualBasic.FileIO.FileSystem.CopyFile(List_Select_Path_text[i], @"variousdata/tempfile/temp_sort/temp_output/text/" + i.ToString() + ".rtf", true);
                            }
                        }

                        // Table Editで同期の値を振り直し
                        for (int i = 0, loopTo2 = DGSort.Rows.Count - 1; i <= loopTo2; i++)
                            DGSort[Tsort_sync.Index, i].Value = i;

                        // Before this save, each DGSort row's sync column was renumbered to its
                        // row index 0..n-1, so the stored values follow the new order.
                        CsvFileSave(@"variousdata/tempfile/temp_sort/temp_output/table.csv");
                        
                        // Only files directly inside picture/ and text/ are removed; subfolders
                        // and the profile's other files stay.
                        DeleteFolder("profile/" + ((MainWindow)Owner).Modified_profilename + "/picture/");
                        DeleteFolder("profile/" + ((MainWindow)Owner).Modified_profilename + "/text/");

                        // Overwrite is on, so temp_output is merged over the emptied folders.
                        Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(@"variousdata/tempfile/temp_sort/temp_output/picture", "profile/" + ((MainWindow)Owner).Modified_profilename + "/picture/", true);
                        Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(@"variousdata/tempfile/temp_sort/temp_output/text", "profile/" + ((MainWindow)Owner).Modified_profilename + "/text/", true);
                        Microsoft.VisualBasic.FileIO.FileSystem.CopyFile(@"variousdata/tempfile/temp_sort/temp_output/table.csv", "profile/" + ((MainWindow)Owner).Modified_profilename + "/table.csv", true);

                        // text_loading_in/out copy
                        Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(Path_Profile + @"/text_loading_in/", @"profile/" + ((MainWindow)Owner).Modified_profilename + "/text_loading_in/", true);
                        // The loading text folders come unchanged from the source profile, not
                        // from temp_output.
                        Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(Path_Profile + @"/text_loading_out/", @"profile/" + ((MainWindow)Owner).Modified_profilename + "/text_loading_out/", true);

                        // loading画像、loading.csvもプロファイル間で引き継げるようにする。（stream_★.pngと同じ仕様）
                        Console.WriteLine("ファイル/フォルダをtemp_outputからプロファイルへコピー終了");

                        // 「loading+数字」の名前のファイルを

                        DirectoryInfo folder = new DirectoryInfo(Path_PictureFolder);

                        // 再生画像一覧の取得
                        FileInfo[] fileList = folder.GetFiles("*.png", SearchOption.TopDirectoryOnly);

                        // 再生画像一覧を１つずつ確認
                        foreach (FileInfo f in fileList)
                        {

                            // Matches names that start with "loading" followed by at least one
                            // digit, e.g. loading1 or loading12a. The files are taken from the
                            // source profile's picture folder, not from the temp copy.
                            if (Regex.IsMatch(Path.GetFileNameWithoutExtension(f.FullName), @"^loading\d+"))
                            {
                                // 正規表現一致した数字名ファイルをコピー
                                Microsoft.VisualBasic.FileIO.FileSystem.CopyFile(f.FullName, "profile/" + ((MainWindow)Owner).Modified_profilename + "/picture/" + Path.GetFileName(f.FullName), true);
                            }
                        }
                        // If loading.csv is missing this throws and goes to the catch, after the
                        // pictures, texts and table have already been written.
                        Microsoft.VisualBasic.FileIO.FileSystem.CopyFile(Path_Profile + "/loading.csv", "profile/" + ((MainWindow)Owner).Modified_profilename + "/loading.csv", true);

                        ((MainWindow)Owner).cmbprofile.SelectedItem = ((MainWindow)Owner).Modified_profilename; // Label_profile
                        ((MainWindow)Owner).Cmbprofile_Changing(false);

                        MessageBox.Show(FenmeDex.Resources.Message.msg069, ASHglo.AppTitle);

                        // Must be set before Close, because Close raises FormClosed, which reads
                        // this flag.
                        Trigger_Act = true; // 正常終了したことをFormClosedに伝える
                        Close();

                    }
                }
            }
            catch (Exception ex)
            {
                ((MainWindow)Owner).WriteErrorLog(FenmeDex.Resources.Message.msg026 + "\r\n" + ex.Message + "\r\n" + ex.StackTrace);
                MessageBox.Show(FenmeDex.Resources.Message.msg026, ASHglo.AppTitle);
            }
        }



        /// <summary>
        /// When OK did not finish and the owner flags this profile as a new duplicate, removes its
        /// folder, drops it from the owner's combo box, selects the last item and rewrites
        /// Profilelist.txt from the combo list. The template check at the end runs on every close.
        /// </summary>
        private void Sortimagewindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!Trigger_Act)
            {
                // The flag is an int compared with Convert.ToInt32(true), which is 1.
                if (((MainWindow)Owner).Trigger_profile_duplicate_new == Convert.ToInt32(true))
                {
                    try
                    {
                        // Recursive delete of the whole duplicated profile folder.
                        System.IO.Directory.Delete("profile/" + ((MainWindow)Owner).Modified_profilename, true); // 複製ファイルを削除して保存
                        ((MainWindow)Owner).cmbprofile.Items.RemoveAt(((MainWindow)Owner).cmbprofile.FindStringExact(((MainWindow)Owner).Modified_profilename));
                        ((MainWindow)Owner).cmbprofile.SelectedIndex = ((MainWindow)Owner).cmbprofile.Items.Count - 1; // Combobox
                        ((MainWindow)Owner).Cmbprofile_Changing(false);
                        // Rewrites the list file in combo order, one profile name per line, as
                        // UTF-8.
                        using (var writer = new StreamWriter("savedata/Profilelist.txt", false, System.Text.Encoding.UTF8)) // 新規作成としてtxtファイルを上書き保存する
                        {
                            for (int i = 0, loopTo = ((MainWindow)Owner).cmbprofile.Items.Count - 1; i <= loopTo; i++)
                                writer.WriteLine(((MainWindow)Owner).cmbprofile.Items[i]); // cmbprofile（combobox）のものをリストで保存

                            // closeするのでwriter.dispose()は要らない
                        }

                        ((MainWindow)Owner).WriteNormalLog("[Profile]プロファイルの削除を行いました。- " + ((MainWindow)Owner).Modified_profilename);
                    }
                    catch (Exception ex)
                    {
                        ((MainWindow)Owner).WriteErrorLog(FenmeDex.Resources.Message.msg019 + "\r\n" + ex.Message + "\r\n" + ex.StackTrace);
                        // The two messages are shown on separate lines.
                        MessageBox.Show(FenmeDex.Resources.Message.msg019 + "\r\n" + FenmeDex.Resources.Message.msg020, ASHglo.AppTitle);
                        // 複製ファイルが残ります。手動で削除してください。
                    }
                }
            }
            

            // Runs whether or not OK succeeded.
            if (((MainWindow)Owner).Check_Template_Table() == false)
            {
                MessageBox.Show(FenmeDex.Resources.Message.msg115, ASHglo.AppTitle);
            }
        }



        // --- Private Methods

        // Create Joint Comment
        private string JoiningComment(int row_index)
        {
            string result;
            // Builds the label for one row from DGsortread's comment columns. The owner's column
            // count picks 1, 2 or 3 comments joined by the owner's delimiter, e.g. a count of 2
            // with "/" gives "A/B". Any other count gives the literal "error".
            int columnNumber = ((MainWindow)Owner).ASHData_Other_Table_Columnnumber;

            switch (columnNumber)
            {
                case 1:
                    
                    result = DGsortread[Tsortread_comment1.Index, row_index].Value.ToString();
                    break;

                case 2:
                    
                    result = DGsortread[Tsortread_comment1.Index, row_index].Value.ToString() + ((MainWindow)Owner).ASHData_Other_Table_Delimiter + DGsortread[Tsortread_comment2.Index, row_index].Value.ToString();
                    break;
                case 3:

                    result = DGsortread[Tsortread_comment1.Index, row_index].Value.ToString() + ((MainWindow)Owner).ASHData_Other_Table_Delimiter + DGsortread[Tsortread_comment2.Index, row_index].Value.ToString() + ((MainWindow)Owner).ASHData_Other_Table_Delimiter + DGsortread[Tsortread_comment3.Index, row_index].Value.ToString();
                    break;

                default:
                    
                    result = "error";
                    break;
            }

            return result;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: texts and layout come from the form's resource file through
        /// ApplyResources, which resolves against the UI culture set in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SortImageForm));
            this.lblcur_focus_before = new System.Windows.Forms.Label();
            this.btnok = new System.Windows.Forms.Button();
            this.dg_textnumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dg_textfullpass = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgpicture = new System.Windows.Forms.DataGridViewImageColumn();
            this.DGsortread = new System.Windows.Forms.DataGridView();
            this.dgadd = new System.Windows.Forms.DataGridViewButtonColumn();
            this.csvname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.filename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dg1 = new System.Windows.Forms.DataGridView();
            this.nameonly = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnexpandwindow = new System.Windows.Forms.Button();
            this.btn1clear = new System.Windows.Forms.Button();
            this.listcsvname = new System.Windows.Forms.ListBox();
            this.btnclear = new System.Windows.Forms.Button();
            this.txtaddcount = new System.Windows.Forms.TextBox();
            this.DGSort = new System.Windows.Forms.DataGridView();
            this.Tsort_comment1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_comment2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_comment3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_sync = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_loop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_andor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_key = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_adj_table = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_adj_timer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_seek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_mask = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_audio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_method = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_thr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_pn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_sleep = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_timimg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_delay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_thr_negative = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_r = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_g = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_b = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_cal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_filter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_akaze = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_px = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_py = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_sx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_sy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_pxs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_pys = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_sxs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_sys = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_ltx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_lty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_rbx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsort_rby = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_comment1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_comment2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_comment3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_sync = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_loop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_andor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_key = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_adj_table = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_adj_timer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_seek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_mask = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_audio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_method = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_thr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_pn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_sleep = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_timing = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_delay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_thr_negative = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_r = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_g = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_b = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_cal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_filter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_akaze = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_px = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_py = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_sx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_sy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_pxs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pys = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sxs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_sys = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_ltx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_lty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_rbx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tsortread_rby = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.DGsortread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGSort)).BeginInit();
            this.SuspendLayout();
            // 
            // lblcur_focus_before
            // 
            resources.ApplyResources(this.lblcur_focus_before, "lblcur_focus_before");
            this.lblcur_focus_before.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lblcur_focus_before.ForeColor = System.Drawing.Color.LightCoral;
            this.lblcur_focus_before.Name = "lblcur_focus_before";
            // 
            // btnok
            // 
            this.btnok.BackColor = System.Drawing.Color.FromArgb(70, 50, 50);
            resources.ApplyResources(this.btnok, "btnok");
            this.btnok.ForeColor = System.Drawing.SystemColors.Control;
            this.btnok.Name = "btnok";
            this.btnok.UseVisualStyleBackColor = false;
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // dg_textnumber
            // 
            resources.ApplyResources(this.dg_textnumber, "dg_textnumber");
            this.dg_textnumber.Name = "dg_textnumber";
            // 
            // dg_textfullpass
            // 
            resources.ApplyResources(this.dg_textfullpass, "dg_textfullpass");
            this.dg_textfullpass.Name = "dg_textfullpass";
            // 
            // dgpicture
            // 
            resources.ApplyResources(this.dgpicture, "dgpicture");
            this.dgpicture.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.dgpicture.Name = "dgpicture";
            // 
            // DGsortread
            // 
            this.DGsortread.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGsortread.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Tsortread_comment1,
            this.Tsortread_comment2,
            this.Tsortread_comment3,
            this.Tsortread_sync,
            this.Tsortread_loop,
            this.Tsortread_andor,
            this.Tsortread_key,
            this.Tsortread_adj_table,
            this.Tsortread_adj_timer,
            this.Tsortread_seek,
            this.Tsortread_mask,
            this.Tsortread_audio,
            this.Tsortread_method,
            this.Tsortread_thr,
            this.Tsortread_pn,
            this.Tsortread_sleep,
            this.Tsortread_timing,
            this.Tsortread_delay,
            this.Tsortread_thr_negative,
            this.Tsortread_r,
            this.Tsortread_g,
            this.Tsortread_b,
            this.Tsortread_cal,
            this.Tsortread_filter,
            this.Tsortread_akaze,
            this.Tsortread_px,
            this.Tsortread_py,
            this.Tsortread_sx,
            this.Tsortread_sy,
            this.Tsortread_pxs,
            this.pys,
            this.sxs,
            this.Tsortread_sys,
            this.Tsortread_ltx,
            this.Tsortread_lty,
            this.Tsortread_rbx,
            this.Tsortread_rby});
            resources.ApplyResources(this.DGsortread, "DGsortread");
            this.DGsortread.Name = "DGsortread";
            this.DGsortread.RowTemplate.Height = 21;
            // 
            // dgadd
            // 
            this.dgadd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.dgadd, "dgadd");
            this.dgadd.Name = "dgadd";
            // 
            // csvname
            // 
            resources.ApplyResources(this.csvname, "csvname");
            this.csvname.Name = "csvname";
            // 
            // filename
            // 
            resources.ApplyResources(this.filename, "filename");
            this.filename.Name = "filename";
            // 
            // dg1
            // 
            this.dg1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.filename,
            this.nameonly,
            this.csvname,
            this.dgadd,
            this.dgpicture,
            this.dg_textfullpass,
            this.dg_textnumber});
            resources.ApplyResources(this.dg1, "dg1");
            this.dg1.Name = "dg1";
            this.dg1.RowTemplate.Height = 21;
            this.dg1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg1_CellContentClick);
            // 
            // nameonly
            // 
            resources.ApplyResources(this.nameonly, "nameonly");
            this.nameonly.Name = "nameonly";
            // 
            // btnexpandwindow
            // 
            this.btnexpandwindow.BackColor = System.Drawing.Color.FromArgb(50, 52, 54);
            resources.ApplyResources(this.btnexpandwindow, "btnexpandwindow");
            this.btnexpandwindow.ForeColor = System.Drawing.SystemColors.Control;
            this.btnexpandwindow.Name = "btnexpandwindow";
            this.btnexpandwindow.UseVisualStyleBackColor = false;
            this.btnexpandwindow.Click += new System.EventHandler(this.btnexpandwindow_Click);
            // 
            // btn1clear
            // 
            this.btn1clear.BackColor = System.Drawing.Color.FromArgb(50, 52, 54);
            resources.ApplyResources(this.btn1clear, "btn1clear");
            this.btn1clear.ForeColor = System.Drawing.SystemColors.Control;
            this.btn1clear.Name = "btn1clear";
            this.btn1clear.UseVisualStyleBackColor = false;
            this.btn1clear.Click += new System.EventHandler(this.btn1clear_Click);
            // 
            // listcsvname
            // 
            this.listcsvname.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            resources.ApplyResources(this.listcsvname, "listcsvname");
            this.listcsvname.ForeColor = System.Drawing.SystemColors.Control;
            this.listcsvname.FormattingEnabled = true;
            this.listcsvname.Name = "listcsvname";
            // 
            // btnclear
            // 
            this.btnclear.BackColor = System.Drawing.Color.FromArgb(50, 52, 54);
            resources.ApplyResources(this.btnclear, "btnclear");
            this.btnclear.ForeColor = System.Drawing.SystemColors.Control;
            this.btnclear.Name = "btnclear";
            this.btnclear.UseVisualStyleBackColor = false;
            this.btnclear.Click += new System.EventHandler(this.btnclear_Click);
            // 
            // txtaddcount
            // 
            this.txtaddcount.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            resources.ApplyResources(this.txtaddcount, "txtaddcount");
            this.txtaddcount.ForeColor = System.Drawing.SystemColors.Control;
            this.txtaddcount.Name = "txtaddcount";
            this.txtaddcount.ReadOnly = true;
            // 
            // DGSort
            // 
            this.DGSort.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGSort.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Tsort_comment1,
            this.Tsort_comment2,
            this.Tsort_comment3,
            this.Tsort_sync,
            this.Tsort_loop,
            this.Tsort_andor,
            this.Tsort_key,
            this.Tsort_adj_table,
            this.Tsort_adj_timer,
            this.Tsort_seek,
            this.Tsort_mask,
            this.Tsort_audio,
            this.Tsort_method,
            this.Tsort_thr,
            this.Tsort_pn,
            this.Tsort_sleep,
            this.Tsort_timimg,
            this.Tsort_delay,
            this.Tsort_thr_negative,
            this.Tsort_r,
            this.Tsort_g,
            this.Tsort_b,
            this.Tsort_cal,
            this.Tsort_filter,
            this.Tsort_akaze,
            this.Tsort_px,
            this.Tsort_py,
            this.Tsort_sx,
            this.Tsort_sy,
            this.Tsort_pxs,
            this.Tsort_pys,
            this.Tsort_sxs,
            this.Tsort_sys,
            this.Tsort_ltx,
            this.Tsort_lty,
            this.Tsort_rbx,
            this.Tsort_rby});
            resources.ApplyResources(this.DGSort, "DGSort");
            this.DGSort.Name = "DGSort";
            this.DGSort.RowTemplate.Height = 21;
            // 
            // Tsort columns
            // 
            resources.ApplyResources(this.Tsort_comment1, "Tsort_comment1");
            this.Tsort_comment1.Name = "Tsort_comment1";
            resources.ApplyResources(this.Tsort_comment2, "Tsort_comment2");
            this.Tsort_comment2.Name = "Tsort_comment2";
            resources.ApplyResources(this.Tsort_comment3, "Tsort_comment3");
            this.Tsort_comment3.Name = "Tsort_comment3";
            resources.ApplyResources(this.Tsort_sync, "Tsort_sync");
            this.Tsort_sync.Name = "Tsort_sync";
            resources.ApplyResources(this.Tsort_loop, "Tsort_loop");
            this.Tsort_loop.Name = "Tsort_loop";
            resources.ApplyResources(this.Tsort_andor, "Tsort_andor");
            this.Tsort_andor.Name = "Tsort_andor";
            resources.ApplyResources(this.Tsort_key, "Tsort_key");
            this.Tsort_key.Name = "Tsort_key";
            resources.ApplyResources(this.Tsort_adj_table, "Tsort_adj_table");
            this.Tsort_adj_table.Name = "Tsort_adj_table";
            resources.ApplyResources(this.Tsort_adj_timer, "Tsort_adj_timer");
            this.Tsort_adj_timer.Name = "Tsort_adj_timer";
            resources.ApplyResources(this.Tsort_seek, "Tsort_seek");
            this.Tsort_seek.Name = "Tsort_seek";
            resources.ApplyResources(this.Tsort_mask, "Tsort_mask");
            this.Tsort_mask.Name = "Tsort_mask";
            resources.ApplyResources(this.Tsort_audio, "Tsort_audio");
            this.Tsort_audio.Name = "Tsort_audio";
            resources.ApplyResources(this.Tsort_method, "Tsort_method");
            this.Tsort_method.Name = "Tsort_method";
            resources.ApplyResources(this.Tsort_thr, "Tsort_thr");
            this.Tsort_thr.Name = "Tsort_thr";
            resources.ApplyResources(this.Tsort_pn, "Tsort_pn");
            this.Tsort_pn.Name = "Tsort_pn";
            resources.ApplyResources(this.Tsort_sleep, "Tsort_sleep");
            this.Tsort_sleep.Name = "Tsort_sleep";
            resources.ApplyResources(this.Tsort_timimg, "Tsort_timimg");
            this.Tsort_timimg.Name = "Tsort_timimg";
            resources.ApplyResources(this.Tsort_delay, "Tsort_delay");
            this.Tsort_delay.Name = "Tsort_delay";
            resources.ApplyResources(this.Tsort_thr_negative, "Tsort_thr_negative");
            this.Tsort_thr_negative.Name = "Tsort_thr_negative";
            resources.ApplyResources(this.Tsort_r, "Tsort_r");
            this.Tsort_r.Name = "Tsort_r";
            resources.ApplyResources(this.Tsort_g, "Tsort_g");
            this.Tsort_g.Name = "Tsort_g";
            resources.ApplyResources(this.Tsort_b, "Tsort_b");
            this.Tsort_b.Name = "Tsort_b";
            resources.ApplyResources(this.Tsort_cal, "Tsort_cal");
            this.Tsort_cal.Name = "Tsort_cal";
            resources.ApplyResources(this.Tsort_filter, "Tsort_filter");
            this.Tsort_filter.Name = "Tsort_filter";
            resources.ApplyResources(this.Tsort_akaze, "Tsort_akaze");
            this.Tsort_akaze.Name = "Tsort_akaze";
            resources.ApplyResources(this.Tsort_px, "Tsort_px");
            this.Tsort_px.Name = "Tsort_px";
            resources.ApplyResources(this.Tsort_py, "Tsort_py");
            this.Tsort_py.Name = "Tsort_py";
            resources.ApplyResources(this.Tsort_sx, "Tsort_sx");
            this.Tsort_sx.Name = "Tsort_sx";
            resources.ApplyResources(this.Tsort_sy, "Tsort_sy");
            this.Tsort_sy.Name = "Tsort_sy";
            resources.ApplyResources(this.Tsort_pxs, "Tsort_pxs");
            this.Tsort_pxs.Name = "Tsort_pxs";
            resources.ApplyResources(this.Tsort_pys, "Tsort_pys");
            this.Tsort_pys.Name = "Tsort_pys";
            resources.ApplyResources(this.Tsort_sxs, "Tsort_sxs");
            this.Tsort_sxs.Name = "Tsort_sxs";
            resources.ApplyResources(this.Tsort_sys, "Tsort_sys");
            this.Tsort_sys.Name = "Tsort_sys";
            resources.ApplyResources(this.Tsort_ltx, "Tsort_ltx");
            this.Tsort_ltx.Name = "Tsort_ltx";
            resources.ApplyResources(this.Tsort_lty, "Tsort_lty");
            this.Tsort_lty.Name = "Tsort_lty";
            resources.ApplyResources(this.Tsort_rbx, "Tsort_rbx");
            this.Tsort_rbx.Name = "Tsort_rbx";
            resources.ApplyResources(this.Tsort_rby, "Tsort_rby");
            this.Tsort_rby.Name = "Tsort_rby";
            // 
            // Tsortread columns
            // 
            resources.ApplyResources(this.Tsortread_comment1, "Tsortread_comment1");
            this.Tsortread_comment1.Name = "Tsortread_comment1";
            resources.ApplyResources(this.Tsortread_comment2, "Tsortread_comment2");
            this.Tsortread_comment2.Name = "Tsortread_comment2";
            resources.ApplyResources(this.Tsortread_comment3, "Tsortread_comment3");
            this.Tsortread_comment3.Name = "Tsortread_comment3";
            resources.ApplyResources(this.Tsortread_sync, "Tsortread_sync");
            this.Tsortread_sync.Name = "Tsortread_sync";
            resources.ApplyResources(this.Tsortread_loop, "Tsortread_loop");
            this.Tsortread_loop.Name = "Tsortread_loop";
            resources.ApplyResources(this.Tsortread_andor, "Tsortread_andor");
            this.Tsortread_andor.Name = "Tsortread_andor";
            resources.ApplyResources(this.Tsortread_key, "Tsortread_key");
            this.Tsortread_key.Name = "Tsortread_key";
            resources.ApplyResources(this.Tsortread_adj_table, "Tsortread_adj_table");
            this.Tsortread_adj_table.Name = "Tsortread_adj_table";
            resources.ApplyResources(this.Tsortread_adj_timer, "Tsortread_adj_timer");
            this.Tsortread_adj_timer.Name = "Tsortread_adj_timer";
            resources.ApplyResources(this.Tsortread_seek, "Tsortread_seek");
            this.Tsortread_seek.Name = "Tsortread_seek";
            resources.ApplyResources(this.Tsortread_mask, "Tsortread_mask");
            this.Tsortread_mask.Name = "Tsortread_mask";
            resources.ApplyResources(this.Tsortread_audio, "Tsortread_audio");
            this.Tsortread_audio.Name = "Tsortread_audio";
            resources.ApplyResources(this.Tsortread_method, "Tsortread_method");
            this.Tsortread_method.Name = "Tsortread_method";
            resources.ApplyResources(this.Tsortread_thr, "Tsortread_thr");
            this.Tsortread_thr.Name = "Tsortread_thr";
            resources.ApplyResources(this.Tsortread_pn, "Tsortread_pn");
            this.Tsortread_pn.Name = "Tsortread_pn";
            resources.ApplyResources(this.Tsortread_sleep, "Tsortread_sleep");
            this.Tsortread_sleep.Name = "Tsortread_sleep";
            resources.ApplyResources(this.Tsortread_timing, "Tsortread_timing");
            this.Tsortread_timing.Name = "Tsortread_timing";
            resources.ApplyResources(this.Tsortread_delay, "Tsortread_delay");
            this.Tsortread_delay.Name = "Tsortread_delay";
            resources.ApplyResources(this.Tsortread_thr_negative, "Tsortread_thr_negative");
            this.Tsortread_thr_negative.Name = "Tsortread_thr_negative";
            resources.ApplyResources(this.Tsortread_r, "Tsortread_r");
            this.Tsortread_r.Name = "Tsortread_r";
            resources.ApplyResources(this.Tsortread_g, "Tsortread_g");
            this.Tsortread_g.Name = "Tsortread_g";
            resources.ApplyResources(this.Tsortread_b, "Tsortread_b");
            this.Tsortread_b.Name = "Tsortread_b";
            resources.ApplyResources(this.Tsortread_cal, "Tsortread_cal");
            this.Tsortread_cal.Name = "Tsortread_cal";
            resources.ApplyResources(this.Tsortread_filter, "Tsortread_filter");
            this.Tsortread_filter.Name = "Tsortread_filter";
            resources.ApplyResources(this.Tsortread_akaze, "Tsortread_akaze");
            this.Tsortread_akaze.Name = "Tsortread_akaze";
            resources.ApplyResources(this.Tsortread_px, "Tsortread_px");
            this.Tsortread_px.Name = "Tsortread_px";
            resources.ApplyResources(this.Tsortread_py, "Tsortread_py");
            this.Tsortread_py.Name = "Tsortread_py";
            resources.ApplyResources(this.Tsortread_sx, "Tsortread_sx");
            this.Tsortread_sx.Name = "Tsortread_sx";
            resources.ApplyResources(this.Tsortread_sy, "Tsortread_sy");
            this.Tsortread_sy.Name = "Tsortread_sy";
            resources.ApplyResources(this.Tsortread_pxs, "Tsortread_pxs");
            this.Tsortread_pxs.Name = "Tsortread_pxs";
            resources.ApplyResources(this.pys, "pys");
            this.pys.Name = "pys";
            resources.ApplyResources(this.sxs, "sxs");
            this.sxs.Name = "sxs";
            resources.ApplyResources(this.Tsortread_sys, "Tsortread_sys");
            this.Tsortread_sys.Name = "Tsortread_sys";
            resources.ApplyResources(this.Tsortread_ltx, "Tsortread_ltx");
            this.Tsortread_ltx.Name = "Tsortread_ltx";
            resources.ApplyResources(this.Tsortread_lty, "Tsortread_lty");
            this.Tsortread_lty.Name = "Tsortread_lty";
            resources.ApplyResources(this.Tsortread_rbx, "Tsortread_rbx");
            this.Tsortread_rbx.Name = "Tsortread_rbx";
            resources.ApplyResources(this.Tsortread_rby, "Tsortread_rby");
            this.Tsortread_rby.Name = "Tsortread_rby";
            // 
            // SortImageForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(53, 52, 53);
            this.Controls.Add(this.lblcur_focus_before);
            this.Controls.Add(this.btnok);
            this.Controls.Add(this.DGsortread);
            this.Controls.Add(this.dg1);
            this.Controls.Add(this.btnexpandwindow);
            this.Controls.Add(this.btn1clear);
            this.Controls.Add(this.listcsvname);
            this.Controls.Add(this.btnclear);
            this.Controls.Add(this.txtaddcount);
            this.Controls.Add(this.DGSort);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SortImageForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Sortimagewindow_FormClosed);
            this.Load += new System.EventHandler(this.Sortimagewindow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGsortread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGSort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.Label lblcur_focus_before;
        private System.Windows.Forms.Button btnok;
        internal System.Windows.Forms.DataGridViewTextBoxColumn dg_textnumber;
        internal System.Windows.Forms.DataGridViewTextBoxColumn dg_textfullpass;
        internal System.Windows.Forms.DataGridViewImageColumn dgpicture;
        /// <summary>
        /// Holds the table.csv rows read by txtpass_csv_read; it is the source of both the DGSort
        /// copies and the dg1 labels.
        /// </summary>
        internal System.Windows.Forms.DataGridView DGsortread;
        internal System.Windows.Forms.DataGridViewButtonColumn dgadd;
        internal System.Windows.Forms.DataGridViewTextBoxColumn csvname;
        internal System.Windows.Forms.DataGridViewTextBoxColumn filename;
        /// <summary>
        /// One row per picture in the temp copy, in ordinal file-name order.
        /// </summary>
        private System.Windows.Forms.DataGridView dg1;
        internal System.Windows.Forms.DataGridViewTextBoxColumn nameonly;
        private System.Windows.Forms.Button btnexpandwindow;
        private System.Windows.Forms.Button btn1clear;
        /// <summary>
        /// Shows the label of each queued row in queue order; its item count is what the counter
        /// shows.
        /// </summary>
        internal System.Windows.Forms.ListBox listcsvname;
        private System.Windows.Forms.Button btnclear;
        /// <summary>
        /// Read-only box used as the queue counter; the handlers parse its text as a number.
        /// </summary>
        internal System.Windows.Forms.TextBox txtaddcount;
        /// <summary>
        /// The queued, reordered table that CsvFileSave writes as the new table.csv.
        /// </summary>
        internal System.Windows.Forms.DataGridView DGSort;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_comment1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_comment2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_comment3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_sync;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_loop;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_andor;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_key;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_adj_table;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_adj_timer;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_seek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_mask;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_audio;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_method;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_thr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_pn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_sleep;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_timimg;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_delay;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_thr_negative;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_r;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_g;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_b;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_cal;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_filter;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_akaze;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_px;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_py;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_sx;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_sy;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_pxs;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_pys;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_sxs;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_sys;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_ltx;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_lty;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_rbx;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsort_rby;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_comment1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_comment2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_comment3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_sync;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_loop;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_andor;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_key;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_adj_table;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_adj_timer;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_seek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_mask;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_audio;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_method;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_thr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_pn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_sleep;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_timing;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_delay;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_thr_negative;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_r;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_g;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_b;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_cal;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_filter;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_akaze;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_px;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_py;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_sx;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_sy;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_pxs;
        private System.Windows.Forms.DataGridViewTextBoxColumn pys;
        private System.Windows.Forms.DataGridViewTextBoxColumn sxs;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_sys;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_ltx;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_lty;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_rbx;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tsortread_rby;

    }
}
