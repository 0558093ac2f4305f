/*
 * Opens a set of RTF files from the owner window's current data folder in a rich text box and
 * edits them, saving each file when the user switches to another entry or closes the form. On
 * load, the form copies the font, colours and size from the owner's settings form. It then gathers
 * .rtf files from the text, text_loading_in and text_loading_out subfolders, sorts each group by
 * number, and lists them with captions read from the owner's grids. array_filepath keeps relative
 * paths in the same order as listrtf's items, so a list index picks a file, and rtf_selectedfile
 * remembers which file is showing so it can be written back before the next load. Formatting
 * buttons restyle the selection one character at a time, and two timers poll Ctrl shortcuts and
 * pause after each hit.
 */
namespace FenmeDex.WindowForm
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Text;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Every handler casts Owner to MainWindow, so the form must be shown with a MainWindow as its
    /// owner before Load runs.
    /// </summary>
    public class RtfEditorForm : Form
    {
        /// <summary>
        /// The owner's displayed-data parent path with "/" appended; it is prefixed to each
        /// relative entry of array_filepath when loading or saving.
        /// </summary>
        private string ParentPath;
        /// <summary>
        /// Relative paths such as "text\\3.rtf": the text group comes first, then text_loading_in,
        /// then text_loading_out, each sorted by number. Index i matches listrtf item i.
        /// </summary>
        private string[] array_filepath;
        /// <summary>
        /// Relative path of the file now in rtxtcontent; empty means nothing has been loaded yet,
        /// so the next list selection loads without saving.
        /// </summary>
        private string rtf_selectedfile = "";
        public RtfEditorForm()
        {
            this.InitializeComponent();
        }

        private void RtfEditor_Load(object sender, EventArgs e)
        {
            try
            {
                // The editor starts with the same font name, size, colours and box size as the
                // owner's settings form.
                this.rtxtcontent.Font = new Font(((MainWindow)this.Owner)._MainSettingForm.cmbtext_fontname.Text, (float)((MainWindow)this.Owner)._MainSettingForm.numtext_fontsize.Value);
                this.rtxtcontent.ForeColor = ((MainWindow)this.Owner)._MainSettingForm.pnltext_forecolor.BackColor;
                this.rtxtcontent.BackColor = ((MainWindow)this.Owner)._MainSettingForm.pnltext_bgcolor.BackColor;
                this.rtxtcontent.Size = new Size((int)Math.Round(((MainWindow)this.Owner)._MainSettingForm.numtext_sizex.Value), (int)Math.Round(((MainWindow)this.Owner)._MainSettingForm.numtext_sizey.Value));

                this.cmbrtf_fontname.Items.Clear();

                // Lists every installed font family by name;
                // cmbrtf_fontname_SelectionChangeCommitted applies the chosen name to the selected
                // text.
                InstalledFontCollection InsFonts = new InstalledFontCollection();
                foreach (FontFamily ff in InsFonts.Families)
                {
                    this.cmbrtf_fontname.Items.Add(ff.Name);
                }


                // Cleared before the list is rebuilt, so the SelectedIndex change at the end of
                // Load loads the first file instead of saving the box over it.
                rtf_selectedfile = "";

                // The trailing "/" makes Substring(ParentPath.Length) in the query below drop the
                // separator too, leaving only the subfolder and file name.
                ParentPath = ((MainWindow)this.Owner).currenty_displayed_data_parentpass + "/";
                ((MainWindow)this.Owner).IsRtfFileExist();

                this.listrtf.Items.Clear();
                // 指定されたディレクトリ配下にある.rtf拡張子ファイルを、サブディレクトリ内のファイルも含めて検索しています。
                IEnumerable<string> files = Directory.EnumerateFiles(ParentPath, "*.rtf", SearchOption.AllDirectories).Select(f => ParentPath + f.Substring(ParentPath.Length).Replace('/', '\\'));
                // files rebuilds each path as ParentPath plus the remainder with '/' turned into
                // '\\', so the Contains checks below can match "text\\" on any path. It is a
                // deferred query, so each Count() and the foreach enumerate the folder again.
                Array.Resize(ref array_filepath, files.Count());
                int count = 0;

                // Each group array is sized to the total file count as an upper bound and trimmed
                // after the loop.
                var cs = new int[files.Count()];
                var loading_in = new int[files.Count()];
                var loading_out = new int[files.Count()];

                #region 

                Array.Resize(ref array_filepath, files.Count());
                int cs_dimension = 0;
                int loading_in_dimension = 0;
                int loading_out_dimension = 0;

                foreach (var file in files)
                {
                    // "text\\" does not match "text_loading_in\\" or "text_loading_out\\", because
                    // an underscore follows "text" in those names. Files that match none of the
                    // three folders are skipped and not counted.
                    if (file.Contains("text\\"))
                    {
                        if (file.Contains("reset.rtf"))
                        {
                            // reset.rtf is stored as 0, so it sorts ahead of any numbered file and
                            // is turned back into "text\\reset.rtf" when the paths are rebuilt.
                            int intput_resetcs_foroutput = 0;
                            int.TryParse(intput_resetcs_foroutput.ToString(), out cs[cs_dimension]);
                        }
                        else
                        {
                            //変数にファイル名を代入
                            int.TryParse(file.Replace(ParentPath, "").Replace("text\\", "").Replace(".rtf", ""), out cs[cs_dimension]);
                        }

                        // For "text\\12.rtf" the stripped name "12" parses to 12; a name that does
                        // not parse stores 0 and is later rebuilt as reset.rtf.
                        count++;
                        cs_dimension++;
                    }
                    else if (file.Contains("text_loading_in\\"))
                    {
                        //変数にファイル名を代入
                        int.TryParse(file.Replace(ParentPath, "").Replace("text_loading_in\\", "").Replace(".rtf", ""), out loading_in[loading_in_dimension]);

                        count++;
                        loading_in_dimension++;
                    }
                    else if (file.Contains("text_loading_out\\"))
                    {
                        //変数にファイル名を代入
                        int.TryParse(file.Replace(ParentPath, "").Replace("text_loading_out\\", "").Replace(".rtf", ""), out loading_out[loading_out_dimension]);

                        count++;
                        loading_out_dimension++;
                    }
                }

                // Trims every array to the files actually matched; array_filepath is filled by
                // index from the three sorted groups below.
                Array.Resize(ref array_filepath, count);
                Array.Resize(ref cs, cs_dimension);
                Array.Resize(ref loading_in, loading_in_dimension);
                Array.Resize(ref loading_out, loading_out_dimension);

                // The sort is numeric. Enumerated names 10, 2 and reset become 0, 2, 10, so the
                // list shows reset, 2, 10 rather than string order.
                Array.Sort(cs);
                Array.Sort(loading_in);
                Array.Sort(loading_out);

                int n = 0;
                // Text paths fill indexes 0 to cs.Length-1; n always equals i here.
                for (int i = 0; i <= cs.Length - 1; i++)
                {
                    if (cs[n] != 0)
                    {
                        array_filepath[i] = "text\\" + cs[n].ToString() + ".rtf";
                    }
                    else
                    {
                        array_filepath[i] = "text\\reset.rtf";
                    }
                    n++;
                }

                n = 0;
                // With 3 text files and 2 loading_in files, these entries land at indexes 3 and 4,
                // right after the text group.
                for (int i = cs.Length; i <= cs.Length + loading_in.Length - 1; i++)
                {
                    array_filepath[i] = "text_loading_in\\" + loading_in[n].ToString() + ".rtf";
                    n++;
                }

                n = 0;
                // loading_out entries follow both earlier groups, so the last index is count-1.
                for (int i = cs.Length + loading_in.Length; i <= cs.Length + loading_in.Length + loading_out.Length - 1; i++)
                {
                    array_filepath[i] = "text_loading_out\\" + loading_out[n].ToString() + ".rtf";
                    n++;
                }


                for (int i = 0; i <= array_filepath.Count() - 1; i++)
                {
                    Console.WriteLine("array_filepath(" + i.ToString() + ")=" + array_filepath[i]);
                }

                // Captions are added in array_filepath order, so listrtf.SelectedIndex can be used
                // directly as an index into array_filepath.
                for (int i = 0; i <= array_filepath.Count() - 1; i++)
                {
                    if (array_filepath[i].Contains("text\\"))
                    {
                        if (!array_filepath[i].Contains("reset.rtf"))
                        {
                            // The file number is used directly as the DGtable row: "text\\4.rtf"
                            // shows "4 - " plus the comments of row 4.
                            int.TryParse(array_filepath[i].Replace(ParentPath, "").Replace("text\\", "").Replace(".rtf", ""), out int listno);
                            this.listrtf.Items.Add(array_filepath[i].Replace(ParentPath, "").Replace("text\\", "").Replace(".rtf", "") + " - " + JoiningComment(listno));
                        }
                        else
                        {
                            // reset.rtf is captioned from DGtable row 0.
                            this.listrtf.Items.Add(array_filepath[i].Replace(ParentPath, "").Replace("text\\", "").Replace(".rtf", "") + " - " + JoiningComment(0));
                        }
                    }
                    else if (array_filepath[i].Contains("text_loading_in\\"))
                    {
                        int.TryParse(array_filepath[i].Replace(ParentPath, "").Replace("text_loading_in\\", "").Replace(".rtf", ""), out int listno);
                        // "text_loading_in\\3.rtf" loses "text_", then "ing", then ".rtf", which
                        // gives "load_in\\3". Its caption comes from DG_loading row listno-1, so
                        // file 1 reads row 0.
                        this.listrtf.Items.Add(array_filepath[i].Replace(ParentPath, "").Replace("text_", "").Replace("ing", "").Replace(".rtf", "") + " - " + Convert.ToString(((MainWindow)this.Owner).DG_loading[((MainWindow)this.Owner).Tloading_comment.Index, listno - 1].Value));
                    }
                    else if (array_filepath[i].Contains("text_loading_out\\"))
                    {
                        int.TryParse(array_filepath[i].Replace(ParentPath, "").Replace("text_loading_out\\", "").Replace(".rtf", ""), out int listno);
                        // Same mapping as loading_in: "text_loading_out\\3.rtf" is shown as
                        // "load_out\\3" with DG_loading row 2's comment.
                        this.listrtf.Items.Add(array_filepath[i].Replace(ParentPath, "").Replace("text_", "").Replace("ing", "").Replace(".rtf", "") + " - " + Convert.ToString(((MainWindow)this.Owner).DG_loading[((MainWindow)this.Owner).Tloading_comment.Index, listno - 1].Value));
                    }
                }

            #endregion
            
                // If the value changes, numrtf_fontsize_ValueChanged runs; with no text selected,
                // its loop has no iterations.
                this.numrtf_fontsize.Value = ((MainWindow)this.Owner)._MainSettingForm.numtext_fontsize.Value;

                // The form is at least 925 by 450 (times DPIRate) and otherwise grows to fit the
                // text box plus a 20-pixel margin. At DPIRate 1 the designer box gives 242+640+20
                // = 902, so the width is 925.
                int widthform = (int)Math.Round(Math.Max(925d * ASHglo.DPIRate, this.rtxtcontent.Location.X + this.rtxtcontent.Width + (20d * ASHglo.DPIRate)));
                int heightform = (int)Math.Round(Math.Max(450d * ASHglo.DPIRate, SystemInformation.CaptionHeight + this.rtxtcontent.Location.Y + this.rtxtcontent.Height + (20d * ASHglo.DPIRate)));

                // The form opens 10 pixels up and left of the settings form.
                this.Location = new Point(((MainWindow)this.Owner)._MainSettingForm.Location.X - 10, ((MainWindow)this.Owner)._MainSettingForm.Location.Y - 10);
                this.Size = new Size(widthform, heightform);
                this.Text = "[" + ((MainWindow)this.Owner).cmbprofile.SelectedItem.ToString() + "] RTF Editor";
                // This raises listrtf_SelectedIndexChanged, which loads the first file. On an
                // empty list it throws, the catch runs, and the hotkey timer is not started.
                this.listrtf.SelectedIndex = 0;
                this.timrtf_hotkey.Start();
            }
            catch (Exception ex)
            {
                ((MainWindow)this.Owner).WriteErrorLog(ex.Message + "\n" + ex.StackTrace);
                // Even after an error, a partly built list still gets its first item selected so a
                // file is loaded.
                if (this.listrtf.Items.Count > 0) this.listrtf.SelectedIndex = 0;
            }
        }

        private void listrtf_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In either branch the save must come before rtf_selectedfile is replaced, because
            // SaveFile writes the box contents to the path of the file that was showing, and
            // LoadFile then overwrites the box.
            if (string.IsNullOrEmpty(rtf_selectedfile))
            {
                // 以前に選択したファイルが存在しないので保存はしない
                rtf_selectedfile = array_filepath[this.listrtf.SelectedIndex];
                Console.WriteLine("[RTF Editor]ロードするファイル: " + ParentPath + array_filepath[this.listrtf.SelectedIndex]);

                // LoadFile(string) reads the file as RTF; this handler has no try, so a load
                // failure escapes it.
                this.rtxtcontent.LoadFile(ParentPath + array_filepath[this.listrtf.SelectedIndex]);
                this.rtxtcontent.AutoWordSelection = false;

                // オートフォーカス
                this.rtxtcontent.Focus();
                // テキストの終わりにカーソルを移動
                this.rtxtcontent.Select(this.rtxtcontent.Text.Length, 0);
            }
            else
            {
                // 以前に選択したファイルをファイルに保存
                this.rtxtcontent.SaveFile(ParentPath + rtf_selectedfile);
                // 選択項目が存在するので読み込む
                rtf_selectedfile = array_filepath[this.listrtf.SelectedIndex];
                Console.WriteLine("[RTF Editor]ロードするファイル: " + ParentPath + array_filepath[this.listrtf.SelectedIndex]);
                this.rtxtcontent.LoadFile(ParentPath + array_filepath[this.listrtf.SelectedIndex]);
                this.rtxtcontent.AutoWordSelection = false;

                // オートフォーカス
                this.rtxtcontent.Focus();
                // テキストの終わりにカーソルを移動
                this.rtxtcontent.Select(this.rtxtcontent.Text.Length, 0);
            }

            // btnrtf_clear_Click only calls rtxtcontent.Clear(), so an empty file gets the same
            // reset the Clear button gives.
            if (string.IsNullOrEmpty(this.rtxtcontent.Text))
            {
                Console.WriteLine("[TextEdit]テキストが存在しないため、色設定を適用するためClearボタンを押します");
                this.btnrtf_clear.PerformClick();
            }
        }

        /// <summary>
        /// Each character is restyled separately because SelectionFont is null for a selection that
        /// mixes fonts. This way each character keeps its own size and style. Any exception is
        /// swallowed, which also skips restoring the selection.
        /// </summary>
        private void cmbrtf_fontname_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // 現在の選択範囲を保存
                int iniSelPos = this.rtxtcontent.SelectionStart;
                int iniSelLen = this.rtxtcontent.SelectionLength;
                // 選択されているテキスト全てのフォント名を変更
                for (int i = this.rtxtcontent.SelectionStart; i <= iniSelPos + iniSelLen - 1; i++)
                {
                    // The loop bound uses the saved iniSelPos+iniSelLen because SelectionStart
                    // moves on every pass. A 3-character selection at 5 visits 5, 6 and 7.
                    this.rtxtcontent.SelectionStart = i;
                    this.rtxtcontent.SelectionLength = 1;

                    Font currentFont = this.rtxtcontent.SelectionFont;

                    // The font name is read again on every pass but is the same value throughout
                    // the loop.
                    string newFontFamily = Convert.ToString(this.cmbrtf_fontname.SelectedItem);

                    this.rtxtcontent.SelectionFont = new Font(newFontFamily, currentFont.Size, currentFont.Style);
                }

                // 選択範囲を戻す
                this.rtxtcontent.Select(iniSelPos, iniSelLen);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same per-character walk as the font-name handler, but only the size is replaced, so
        /// mixed families and styles survive.
        /// </summary>
        private void numrtf_fontsize_ValueChanged(object sender, EventArgs e)
        {
            // 現在の選択範囲を保存
            int iniSelPos = this.rtxtcontent.SelectionStart;
            int iniSelLen = this.rtxtcontent.SelectionLength;

            // 選択されているテキスト全てのフォントサイズを指定値に変更
            for (int i = this.rtxtcontent.SelectionStart; i <= iniSelPos + iniSelLen - 1; i++)
            {
                this.rtxtcontent.SelectionStart = i;
                this.rtxtcontent.SelectionLength = 1;

                Font currentFont = this.rtxtcontent.SelectionFont;

                // The new size comes from numrtf_fontsize, which the designer limits to 1..999.
                this.rtxtcontent.SelectionFont = new Font(currentFont.FontFamily, (float)(this.numrtf_fontsize.Value), currentFont.Style);
            }

            // 選択範囲を戻す
            this.rtxtcontent.Select(iniSelPos, iniSelLen);
        }

        /// <summary>
        /// Sets each character to FontStyle.Regular, which removes bold, italic, underline and
        /// strikeout but keeps the family and size.
        /// </summary>
        private void btnrtf_normal_Click(object sender, EventArgs e)
        {
            // 現在の選択範囲を保存
            int iniSelPos = this.rtxtcontent.SelectionStart;
            int iniSelLen = this.rtxtcontent.SelectionLength;

            // 選択されているテキスト全てのフォントスタイルを未選択に変更
            for (int i = this.rtxtcontent.SelectionStart; i <= iniSelPos + iniSelLen - 1; i++)
            {
                this.rtxtcontent.SelectionStart = i;
                this.rtxtcontent.SelectionLength = 1;

                Font currentFont = this.rtxtcontent.SelectionFont;

                this.rtxtcontent.SelectionFont = new Font(currentFont.FontFamily, currentFont.Size, FontStyle.Regular);
            }

            // 選択範囲を戻す
            this.rtxtcontent.Select(iniSelPos, iniSelLen);
        }

        /// <summary>
        /// Bold is ORed into each character's existing style, so Italic becomes Bold|Italic and
        /// pressing again changes nothing. Only the Normal button removes it.
        /// </summary>
        private void btnrtf_bold_Click(object sender, EventArgs e)
        {
            // 現在の選択範囲を保存
            int iniSelPos = this.rtxtcontent.SelectionStart;
            int iniSelLen = this.rtxtcontent.SelectionLength;

            // 選択されているテキスト全てのフォントスタイルをBoldに変更
            for (int i = this.rtxtcontent.SelectionStart; i <= iniSelPos + iniSelLen - 1; i++)
            {
                this.rtxtcontent.SelectionStart = i;
                this.rtxtcontent.SelectionLength = 1;

                Font currentFont = this.rtxtcontent.SelectionFont;

                this.rtxtcontent.SelectionFont = new Font(currentFont.FontFamily, currentFont.Size, currentFont.Style | FontStyle.Bold);
            }

            // 選択範囲を戻す
            this.rtxtcontent.Select(iniSelPos, iniSelLen);
        }

        /// <summary>
        /// Adds Italic to each character's style in the same way; the Normal button is the only
        /// thing that takes it off.
        /// </summary>
        private void btnrtf_italic_Click(object sender, EventArgs e)
        {
            // 現在の選択範囲を保存
            int iniSelPos = this.rtxtcontent.SelectionStart;
            int iniSelLen = this.rtxtcontent.SelectionLength;

            // 選択されているテキスト全てのフォントスタイルをItalicに変更
            for (int i = this.rtxtcontent.SelectionStart; i <= iniSelPos + iniSelLen - 1; i++)
            {
                this.rtxtcontent.SelectionStart = i;
                this.rtxtcontent.SelectionLength = 1;

                Font currentFont = this.rtxtcontent.SelectionFont;

                this.rtxtcontent.SelectionFont = new Font(currentFont.FontFamily, currentFont.Size, currentFont.Style | FontStyle.Italic);
            }

            // 選択範囲を戻す
            this.rtxtcontent.Select(iniSelPos, iniSelLen);
        }

        /// <summary>
        /// Adds Underline to each character's style; styles already present are kept.
        /// </summary>
        private void btnrtf_underline_Click(object sender, EventArgs e)
        {
            // 現在の選択範囲を保存
            int iniSelPos = this.rtxtcontent.SelectionStart;
            int iniSelLen = this.rtxtcontent.SelectionLength;

            // 選択されているテキスト全てのフォントスタイルをUnderlineに変更
            for (int i = this.rtxtcontent.SelectionStart; i <= iniSelPos + iniSelLen - 1; i++)
            {
                this.rtxtcontent.SelectionStart = i;
                this.rtxtcontent.SelectionLength = 1;

                Font currentFont = this.rtxtcontent.SelectionFont;

                this.rtxtcontent.SelectionFont = new Font(currentFont.FontFamily, currentFont.Size, currentFont.Style | FontStyle.Underline);
            }

            // 選択範囲を戻す
            this.rtxtcontent.Select(iniSelPos, iniSelLen);
        }

        /// <summary>
        /// Adds Strikeout to each character's style; styles already present are kept.
        /// </summary>
        private void btnrtf_strikeout_Click(object sender, EventArgs e)
        {
            // 現在の選択範囲を保存
            int iniSelPos = this.rtxtcontent.SelectionStart;
            int iniSelLen = this.rtxtcontent.SelectionLength;

            // 選択されているテキスト全てのフォントスタイルをStrikeoutに変更
            for (int i = this.rtxtcontent.SelectionStart; i <= iniSelPos + iniSelLen - 1; i++)
            {
                this.rtxtcontent.SelectionStart = i;
                this.rtxtcontent.SelectionLength = 1;

                Font currentFont = this.rtxtcontent.SelectionFont;

                this.rtxtcontent.SelectionFont = new Font(currentFont.FontFamily, currentFont.Size, currentFont.Style | FontStyle.Strikeout);
            }

            // 選択範囲を戻す
            this.rtxtcontent.Select(iniSelPos, iniSelLen);
        }

        /// <summary>
        /// The dialog opens on the box's background colour. OK sets the text colour of the
        /// selection, or of text typed next if nothing is selected. Cancel changes nothing.
        /// </summary>
        private void btnrtf_forecolor_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog1 = new ColorDialog();
            colorDialog1.Color = this.rtxtcontent.BackColor;      //入力欄の背景色を設定
            colorDialog1.AllowFullOpen = true;                  //ユーザーが自分で定義したカラーを作成できるかどうかを示す値の取得または設定（所詮初期表示の+設定ボタンで作成できるかどうかだけに関わる設定だからあまり意味がない）
            colorDialog1.SolidColorOnly = false;                  //これは文字色関係なくなんかの色を表示するかどうかを決める
            colorDialog1.CustomColors = new int[] { 0x33, 0x66, 0x99, 0xCC, 0x3300, 0x3333, 0x3366, 0x3399, 0x33CC, 0x6600, 0x6633, 0x6666, 0x6699, 0x66CC, 0x9900, 0x9933 };//ユーザーのカスタムカラーを定義する


            // [OK]ボタンを押されたかどうかをチェック
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.rtxtcontent.SelectionColor = colorDialog1.Color;
            }
        }

        /// <summary>
        /// Same dialog as the font colour button, but OK sets SelectionBackColor, which highlights
        /// the selected text.
        /// </summary>
        private void btnrtf_marker_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog1 = new ColorDialog();
            colorDialog1.Color = this.rtxtcontent.BackColor;      //入力欄の背景色を設定
            colorDialog1.AllowFullOpen = true;                  //ユーザーが自分で定義したカラーを作成できるかどうかを示す値の取得または設定（所詮初期表示の+設定ボタンで作成できるかどうかだけに関わる設定だからあまり意味がない）
            colorDialog1.SolidColorOnly = false;                  //これは文字色関係なくなんかの色を表示するかどうかを決める
            colorDialog1.CustomColors = new int[] { 0x33, 0x66, 0x99, 0xCC, 0x3300, 0x3333, 0x3366, 0x3399, 0x33CC, 0x6600, 0x6633, 0x6666, 0x6699, 0x66CC, 0x9900, 0x9933 };//ユーザーのカスタムカラーを定義する

            // [OK]ボタンを押されたかどうかをチェック
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.rtxtcontent.SelectionBackColor = colorDialog1.Color;
            }
        }

        /// <summary>
        /// The chosen image is placed on the system clipboard and pasted at the caret, so it
        /// replaces whatever the clipboard held before. Cancel leaves the box unchanged.
        /// </summary>
        private void btninsertimage_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.FileName = "";
            openFileDialog1.Title = "Please select image file.";
            //ダイアログのタイトルを指定する
            openFileDialog1.RestoreDirectory = true;//ダイアログを開いた時に前回開いたファイルのディレクトリ・フォルダを再表示するかどうかの設定
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Console.WriteLine(openFileDialog1.FileName + "の読み込みに成功しました。");

                // 指定したファイル パスから新しく初期化された System.IO.FileStream クラスの新しいインスタンスに、読み取りアクセス権を使用して存在するファイルを開きます
                using FileStream fs = new FileStream(openFileDialog1.FileName, FileMode.Open, FileAccess.Read);
                // Image.FromStream decodes from the open stream; the stream is closed only after
                // the paste.
                Image image = Image.FromStream(fs);

                int wide = image.Width;
                int height = image.Height;

                System.Windows.Forms.Clipboard.SetDataObject(image);

                this.rtxtcontent.Paste();
                fs.Close();
                return;
            }

            Convert.ToBoolean(DialogResult.Cancel);
        }

        /// <summary>
        /// Removes all text and formatting from the box; it does not touch the file until the next
        /// save on switch or close.
        /// </summary>
        private void btnrtf_clear_Click(object sender, EventArgs e)
        {
            this.rtxtcontent.Clear();
        }

        /// <summary>
        /// Writes the showing file back under its relative path before the form closes, then stops
        /// Ctrl polling.
        /// </summary>
        private void RtfEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.rtxtcontent.SaveFile(ParentPath + rtf_selectedfile);
            this.timrtf_hotkey.Stop();
        }

        /// <summary>
        /// Set when a hotkey fires; the sleep timer clears it on its first tick and restarts
        /// polling on the next, so polling resumes after two 200 ms ticks, about 400 ms.
        /// </summary>
        private bool Trigger_sleep;
        /// <summary>
        /// Any nonzero key result counts as pressed. Only the first matching letter acts per tick,
        /// and polling stops after a hit so a held key does not repeat on every tick.
        /// </summary>
        private void timrtf_hotkey_Tick(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(WinApi.GetKeyPress((int)Keys.ControlKey)))
            {
                if (Convert.ToBoolean(WinApi.GetKeyPress((int)Keys.B)))
                {
                    Console.WriteLine("[RTFHotkey]Ctrl+Bキーが押されました。");
                    this.btnrtf_bold.PerformClick();
                    this.Trigger_sleep = true;
                    this.timrtf_hotkey_sleep.Start();
                    this.timrtf_hotkey.Stop();
                }
                else if (Convert.ToBoolean(WinApi.GetKeyPress((int)Keys.I)))
                {
                    Console.WriteLine("[RTFHotkey]Ctrl+Bキーが押されました。");
                    this.btnrtf_italic.PerformClick();
                    this.Trigger_sleep = true;
                    this.timrtf_hotkey_sleep.Start();
                    this.timrtf_hotkey.Stop();
                }
                else if (Convert.ToBoolean(WinApi.GetKeyPress((int)Keys.U)))
                {
                    Console.WriteLine("[RTFHotkey]Ctrl+Bキーが押されました。");
                    this.btnrtf_underline.PerformClick();
                    this.Trigger_sleep = true;
                    this.timrtf_hotkey_sleep.Start();
                    this.timrtf_hotkey.Stop();
                }
                else if (Convert.ToBoolean(WinApi.GetKeyPress((int)Keys.S)))
                {
                    Console.WriteLine("[RTFHotkey]Ctrl+Bキーが押されました。");
                    this.btnrtf_strikeout.PerformClick();
                    this.Trigger_sleep = true;
                    this.timrtf_hotkey_sleep.Start();
                    this.timrtf_hotkey.Stop();
                }
                else if (Convert.ToBoolean(WinApi.GetKeyPress((int)Keys.N)))
                {
                    Console.WriteLine("[RTFHotkey]Ctrl+Nキーが押されました。");
                    this.btnrtf_normal.PerformClick();
                    this.Trigger_sleep = true;
                    this.timrtf_hotkey_sleep.Start();
                    this.timrtf_hotkey.Stop();
                }
            }
        }

        /// <summary>
        /// The two-tick handshake with Trigger_sleep delays the restart by one extra 200 ms
        /// interval after the hit.
        /// </summary>
        private void timrtf_hotkey_sleep_Tick(object sender, EventArgs e)
        {
            if (this.Trigger_sleep)
            {
                this.Trigger_sleep = false;
            }
            else if (!this.Trigger_sleep)
            {
                this.timrtf_hotkey.Start();
                this.timrtf_hotkey_sleep.Stop();
            }
        }

        /// <summary>
        /// Builds a caption from one to three comment columns of DGtable row row_index, joined by
        /// the owner's delimiter. For example, with 2 columns holding "A" and "B" and " / " as the
        /// delimiter, the result is "A / B". Any other column count returns "error".
        /// </summary>
        private string JoiningComment(int row_index)
        {
            if (((MainWindow)this.Owner).ASHData_Other_Table_Columnnumber == 1)
            {
                return Convert.ToString(((MainWindow)this.Owner).DGtable[((MainWindow)this.Owner).Tnormal_comment1.Index, row_index].Value);
            }
            else if (((MainWindow)this.Owner).ASHData_Other_Table_Columnnumber == 2)
            {
                return Convert.ToString(((MainWindow)this.Owner).DGtable[((MainWindow)this.Owner).Tnormal_comment1.Index, row_index].Value) + ((MainWindow)this.Owner).ASHData_Other_Table_Delimiter + Convert.ToString(((MainWindow)this.Owner).DGtable[((MainWindow)this.Owner).Tnormal_comment2.Index, row_index].Value);
            }
            else if (((MainWindow)this.Owner).ASHData_Other_Table_Columnnumber == 3)
            {
                return Convert.ToString(((MainWindow)this.Owner).DGtable[((MainWindow)this.Owner).Tnormal_comment1.Index, row_index].Value) + ((MainWindow)this.Owner).ASHData_Other_Table_Delimiter + Convert.ToString(((MainWindow)this.Owner).DGtable[((MainWindow)this.Owner).Tnormal_comment2.Index, row_index].Value) + ((MainWindow)this.Owner).ASHData_Other_Table_Delimiter + Convert.ToString(((MainWindow)this.Owner).DGtable[((MainWindow)this.Owner).Tnormal_comment3.Index, row_index].Value);
            }

            return "error";
        }

        /// <summary>
        /// 動的に追加したDisposableオブジェクトの破棄
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components holds both timers, because they were created with it as their container,
            // so disposing it also stops and frees them.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Required by Designer

        /// <summary>
        /// Container created in InitializeComponent and passed to both timers; Dispose frees
        /// everything it holds.
        /// </summary>
        private IContainer components;
        private System.Windows.Forms.NumericUpDown numrtf_fontsize;
        private System.Windows.Forms.Button btnrtf_normal;
        private System.Windows.Forms.Button btnrtf_clear;
        private System.Windows.Forms.Button btninsertimage;
        private System.Windows.Forms.Button btnrtf_marker;
        private System.Windows.Forms.ComboBox cmbrtf_fontname;
        private System.Windows.Forms.Button btnrtf_forecolor;
        private System.Windows.Forms.Button btnrtf_strikeout;
        private System.Windows.Forms.Button btnrtf_underline;
        private System.Windows.Forms.Button btnrtf_italic;
        private System.Windows.Forms.Button btnrtf_bold;
        private System.Windows.Forms.ListBox listrtf;
        internal System.Windows.Forms.RichTextBox rtxtcontent;
        /// <summary>
        /// Ctrl-shortcut poller with a 1 ms interval; it is started at the end of Load and stopped
        /// on close and after each hit.
        /// </summary>
        private System.Windows.Forms.Timer timrtf_hotkey;
        /// <summary>
        /// Pause timer with a 200 ms interval that restarts timrtf_hotkey after a shortcut fires.
        /// </summary>
        private System.Windows.Forms.Timer timrtf_hotkey_sleep;

        #endregion Required by Designer

        #region Form内オブジェクト初期化処理
        /// <summary>
        /// Creates and lays out the controls and wires their handlers. numrtf_fontsize gets its
        /// value of 90 before ValueChanged is attached, so that assignment does not run the resize
        /// handler. Both timers are created inside components so that Dispose frees them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.numrtf_fontsize = new System.Windows.Forms.NumericUpDown();
            this.btnrtf_normal = new System.Windows.Forms.Button();
            this.btnrtf_clear = new System.Windows.Forms.Button();
            this.btninsertimage = new System.Windows.Forms.Button();
            this.btnrtf_marker = new System.Windows.Forms.Button();
            this.cmbrtf_fontname = new System.Windows.Forms.ComboBox();
            this.btnrtf_forecolor = new System.Windows.Forms.Button();
            this.btnrtf_strikeout = new System.Windows.Forms.Button();
            this.btnrtf_underline = new System.Windows.Forms.Button();
            this.btnrtf_italic = new System.Windows.Forms.Button();
            this.btnrtf_bold = new System.Windows.Forms.Button();
            this.listrtf = new System.Windows.Forms.ListBox();
            this.rtxtcontent = new System.Windows.Forms.RichTextBox();
            this.timrtf_hotkey = new System.Windows.Forms.Timer(this.components);
            this.timrtf_hotkey_sleep = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numrtf_fontsize)).BeginInit();
            this.SuspendLayout();
            // 
            // numrtf_fontsize
            // 
            this.numrtf_fontsize.AutoSize = true;
            this.numrtf_fontsize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(39)))), ((int)(((byte)(40)))));
            this.numrtf_fontsize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numrtf_fontsize.Font = new System.Drawing.Font("Meiryo UI", 10F);
            this.numrtf_fontsize.ForeColor = System.Drawing.SystemColors.Control;
            this.numrtf_fontsize.Location = new System.Drawing.Point(420, 24);
            this.numrtf_fontsize.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numrtf_fontsize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numrtf_fontsize.Name = "numrtf_fontsize";
            this.numrtf_fontsize.Size = new System.Drawing.Size(51, 24);
            this.numrtf_fontsize.TabIndex = 381;
            this.numrtf_fontsize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numrtf_fontsize.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numrtf_fontsize.ValueChanged += new System.EventHandler(this.numrtf_fontsize_ValueChanged);
            // 
            // btnrtf_normal
            // 
            this.btnrtf_normal.AutoSize = true;
            this.btnrtf_normal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(44)))), ((int)(((byte)(47)))));
            this.btnrtf_normal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnrtf_normal.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.btnrtf_normal.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnrtf_normal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnrtf_normal.Location = new System.Drawing.Point(242, 63);
            this.btnrtf_normal.Name = "btnrtf_normal";
            this.btnrtf_normal.Size = new System.Drawing.Size(29, 27);
            this.btnrtf_normal.TabIndex = 380;
            this.btnrtf_normal.Text = "N";
            this.btnrtf_normal.UseVisualStyleBackColor = false;
            this.btnrtf_normal.Click += new System.EventHandler(this.btnrtf_normal_Click);
            // 
            // btnrtf_clear
            // 
            this.btnrtf_clear.AutoSize = true;
            this.btnrtf_clear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(44)))), ((int)(((byte)(47)))));
            this.btnrtf_clear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnrtf_clear.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.btnrtf_clear.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnrtf_clear.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnrtf_clear.Location = new System.Drawing.Point(790, 63);
            this.btnrtf_clear.Name = "btnrtf_clear";
            this.btnrtf_clear.Size = new System.Drawing.Size(92, 27);
            this.btnrtf_clear.TabIndex = 379;
            this.btnrtf_clear.Text = "Clear";
            this.btnrtf_clear.UseVisualStyleBackColor = false;
            this.btnrtf_clear.Click += new System.EventHandler(this.btnrtf_clear_Click);
            // 
            // btninsertimage
            // 
            this.btninsertimage.AutoSize = true;
            this.btninsertimage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(44)))), ((int)(((byte)(47)))));
            this.btninsertimage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btninsertimage.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.btninsertimage.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btninsertimage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btninsertimage.Location = new System.Drawing.Point(639, 63);
            this.btninsertimage.Name = "btninsertimage";
            this.btninsertimage.Size = new System.Drawing.Size(118, 27);
            this.btninsertimage.TabIndex = 371;
            this.btninsertimage.Text = "Insert image";
            this.btninsertimage.UseVisualStyleBackColor = false;
            this.btninsertimage.Click += new System.EventHandler(this.btninsertimage_Click);
            // 
            // btnrtf_marker
            // 
            this.btnrtf_marker.AutoSize = true;
            this.btnrtf_marker.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(44)))), ((int)(((byte)(47)))));
            this.btnrtf_marker.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnrtf_marker.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.btnrtf_marker.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnrtf_marker.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnrtf_marker.Location = new System.Drawing.Point(528, 63);
            this.btnrtf_marker.Name = "btnrtf_marker";
            this.btnrtf_marker.Size = new System.Drawing.Size(92, 27);
            this.btnrtf_marker.TabIndex = 378;
            this.btnrtf_marker.Text = "Marker";
            this.btnrtf_marker.UseVisualStyleBackColor = false;
            this.btnrtf_marker.Click += new System.EventHandler(this.btnrtf_marker_Click);
            // 
            // cmbrtf_fontname
            // 
            this.cmbrtf_fontname.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.cmbrtf_fontname.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbrtf_fontname.DropDownWidth = 256;
            this.cmbrtf_fontname.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbrtf_fontname.Font = new System.Drawing.Font("Meiryo UI", 10F);
            this.cmbrtf_fontname.ForeColor = System.Drawing.SystemColors.Control;
            this.cmbrtf_fontname.FormattingEnabled = true;
            this.cmbrtf_fontname.Location = new System.Drawing.Point(242, 23);
            this.cmbrtf_fontname.Name = "cmbrtf_fontname";
            this.cmbrtf_fontname.Size = new System.Drawing.Size(163, 25);
            this.cmbrtf_fontname.TabIndex = 377;
            this.cmbrtf_fontname.SelectionChangeCommitted += new System.EventHandler(this.cmbrtf_fontname_SelectionChangeCommitted);
            // 
            // btnrtf_forecolor
            // 
            this.btnrtf_forecolor.AutoSize = true;
            this.btnrtf_forecolor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(44)))), ((int)(((byte)(47)))));
            this.btnrtf_forecolor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnrtf_forecolor.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.btnrtf_forecolor.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnrtf_forecolor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnrtf_forecolor.Location = new System.Drawing.Point(429, 63);
            this.btnrtf_forecolor.Name = "btnrtf_forecolor";
            this.btnrtf_forecolor.Size = new System.Drawing.Size(92, 27);
            this.btnrtf_forecolor.TabIndex = 376;
            this.btnrtf_forecolor.Text = "Font color";
            this.btnrtf_forecolor.UseVisualStyleBackColor = false;
            this.btnrtf_forecolor.Click += new System.EventHandler(this.btnrtf_forecolor_Click);
            // 
            // btnrtf_strikeout
            // 
            this.btnrtf_strikeout.AutoSize = true;
            this.btnrtf_strikeout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(44)))), ((int)(((byte)(47)))));
            this.btnrtf_strikeout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnrtf_strikeout.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Strikeout);
            this.btnrtf_strikeout.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnrtf_strikeout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnrtf_strikeout.Location = new System.Drawing.Point(378, 63);
            this.btnrtf_strikeout.Name = "btnrtf_strikeout";
            this.btnrtf_strikeout.Size = new System.Drawing.Size(27, 27);
            this.btnrtf_strikeout.TabIndex = 375;
            this.btnrtf_strikeout.Text = "s";
            this.btnrtf_strikeout.UseVisualStyleBackColor = false;
            this.btnrtf_strikeout.Click += new System.EventHandler(this.btnrtf_strikeout_Click);
            // 
            // btnrtf_underline
            // 
            this.btnrtf_underline.AutoSize = true;
            this.btnrtf_underline.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(44)))), ((int)(((byte)(47)))));
            this.btnrtf_underline.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnrtf_underline.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Underline);
            this.btnrtf_underline.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnrtf_underline.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnrtf_underline.Location = new System.Drawing.Point(344, 63);
            this.btnrtf_underline.Name = "btnrtf_underline";
            this.btnrtf_underline.Size = new System.Drawing.Size(28, 27);
            this.btnrtf_underline.TabIndex = 374;
            this.btnrtf_underline.Text = "U";
            this.btnrtf_underline.UseVisualStyleBackColor = false;
            this.btnrtf_underline.Click += new System.EventHandler(this.btnrtf_underline_Click);
            // 
            // btnrtf_italic
            // 
            this.btnrtf_italic.AutoSize = true;
            this.btnrtf_italic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(44)))), ((int)(((byte)(47)))));
            this.btnrtf_italic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnrtf_italic.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Italic);
            this.btnrtf_italic.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnrtf_italic.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnrtf_italic.Location = new System.Drawing.Point(311, 63);
            this.btnrtf_italic.Name = "btnrtf_italic";
            this.btnrtf_italic.Size = new System.Drawing.Size(27, 27);
            this.btnrtf_italic.TabIndex = 373;
            this.btnrtf_italic.Text = "I";
            this.btnrtf_italic.UseVisualStyleBackColor = false;
            this.btnrtf_italic.Click += new System.EventHandler(this.btnrtf_italic_Click);
            // 
            // btnrtf_bold
            // 
            this.btnrtf_bold.AutoSize = true;
            this.btnrtf_bold.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(44)))), ((int)(((byte)(47)))));
            this.btnrtf_bold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnrtf_bold.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnrtf_bold.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnrtf_bold.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnrtf_bold.Location = new System.Drawing.Point(277, 63);
            this.btnrtf_bold.Name = "btnrtf_bold";
            this.btnrtf_bold.Size = new System.Drawing.Size(28, 27);
            this.btnrtf_bold.TabIndex = 372;
            this.btnrtf_bold.Text = "B";
            this.btnrtf_bold.UseVisualStyleBackColor = false;
            this.btnrtf_bold.Click += new System.EventHandler(this.btnrtf_bold_Click);
            // 
            // listrtf
            // 
            this.listrtf.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(30)))), ((int)(((byte)(31)))));
            this.listrtf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listrtf.Font = new System.Drawing.Font("Meiryo UI", 11F);
            this.listrtf.ForeColor = System.Drawing.SystemColors.Control;
            this.listrtf.FormattingEnabled = true;
            this.listrtf.ItemHeight = 19;
            this.listrtf.Location = new System.Drawing.Point(21, 23);
            this.listrtf.Name = "listrtf";
            this.listrtf.Size = new System.Drawing.Size(200, 363);
            this.listrtf.TabIndex = 370;
            this.listrtf.SelectedIndexChanged += new System.EventHandler(this.listrtf_SelectedIndexChanged);
            // 
            // rtxtcontent
            // 
            this.rtxtcontent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxtcontent.Location = new System.Drawing.Point(242, 112);
            this.rtxtcontent.Name = "rtxtcontent";
            this.rtxtcontent.Size = new System.Drawing.Size(640, 274);
            this.rtxtcontent.TabIndex = 369;
            this.rtxtcontent.Text = "";
            // 
            // timrtf_hotkey
            // 
            this.timrtf_hotkey.Interval = 1;
            this.timrtf_hotkey.Tick += new System.EventHandler(this.timrtf_hotkey_Tick);
            // 
            // timrtf_hotkey_sleep
            // 
            this.timrtf_hotkey_sleep.Interval = 200;
            this.timrtf_hotkey_sleep.Tick += new System.EventHandler(this.timrtf_hotkey_sleep_Tick);
            // 
            // RtfEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(52)))), ((int)(((byte)(53)))));
            this.ClientSize = new System.Drawing.Size(909, 411);
            this.Controls.Add(this.numrtf_fontsize);
            this.Controls.Add(this.btnrtf_normal);
            this.Controls.Add(this.btnrtf_clear);
            this.Controls.Add(this.btninsertimage);
            this.Controls.Add(this.btnrtf_marker);
            this.Controls.Add(this.cmbrtf_fontname);
            this.Controls.Add(this.btnrtf_forecolor);
            this.Controls.Add(this.btnrtf_strikeout);
            this.Controls.Add(this.btnrtf_underline);
            this.Controls.Add(this.btnrtf_italic);
            this.Controls.Add(this.btnrtf_bold);
            this.Controls.Add(this.listrtf);
            this.Controls.Add(this.rtxtcontent);
            this.Font = new System.Drawing.Font("Meiryo UI", 10F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RtfEditor";
            this.Text = "Rtf Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RtfEditor_FormClosing);
            this.Load += new System.EventHandler(this.RtfEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numrtf_fontsize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
