/*
 * Shows a dialog with two read-only grids, one for split templates and one for loading templates,
 * that set each template image on disk beside a proposed replacement and write chosen replacements
 * back to the owner's picture folder. Load sizes and styles both grids by ASHglo.DPIRate, adds one
 * row per row of the owner's DGtable or DG_loading, then calls Initialize_table to copy text from
 * the owner's grids and load each current image file. Clicking the monitor and check cells toggles
 * "☑" text. Turning monitoring back on also resets the owner's now, min and max result slots for
 * that row. The apply button saves the Mat held in storage_template_split or
 * storage_template_loading for each checked row of whichever grid the radio buttons select. Every
 * handler casts Owner to MainWindow, so the form must be shown with a MainWindow owner before Load
 * runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using OpenCvSharp;

namespace FenmeDex.WindowForm;

public class ReplaceTemplateForm : Form
{
    private IContainer components;

    private Button btnapplyreplace;

    internal DataGridView DGRtable_split;

    internal DataGridView DGRtable_loading;

    /// <summary>
    /// Replacement images for the split grid, indexed by grid row: slot 0 is written to reset.png
    /// and slot n to n.png. The form never assigns these slots itself; the apply button saves the
    /// slot of every checked row.
    /// </summary>
    internal Mat[] storage_template_split = new Mat[10000];

    /// <summary>
    /// Replacement images for the loading grid: slot r is written to loading(r+1).png, the same
    /// 1-based mapping Initialize_table uses when reading.
    /// </summary>
    internal Mat[] storage_template_loading = new Mat[10000];

    private DataGridViewTextBoxColumn dg_comment_split;

    private DataGridViewTextBoxColumn dg_no_split;

    private DataGridViewImageColumn dg_curimage_split;

    internal DataGridViewImageColumn dg_proposedimage_split;

    internal DataGridViewTextBoxColumn dg_similarity_split;

    internal DataGridViewTextBoxColumn dg_pn_split;

    /// <summary>
    /// Monitor and check cells are text cells holding "☑" or "", not checkbox cells; the click
    /// handlers compare and set that exact string.
    /// </summary>
    internal DataGridViewTextBoxColumn dg_monitor_split;

    internal DataGridViewTextBoxColumn dg_check_split;

    private DataGridViewTextBoxColumn dg_comment_loading;

    private DataGridViewTextBoxColumn dg_no_loading;

    private DataGridViewImageColumn dg_currentimage_loading;

    internal DataGridViewImageColumn dg_proposedimage_loading;

    internal DataGridViewTextBoxColumn dg_similarity_loading;

    internal DataGridViewTextBoxColumn dg_monitor_loading;

    internal DataGridViewTextBoxColumn dg_check_loading;

    private Button btninit;

    internal RadioButton rdotable_split;

    internal RadioButton rdotable_loading;

    internal Label lblcur_device_resolution;

    public ReplaceTemplateForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Layout and grid setup must finish before Initialize_table runs, because it walks the rows
    /// added here and writes by column Index.
    /// </summary>
    private void ReplaceTemplateForm_Load(object sender, EventArgs e)
    {
        IndependentClass.EnableDoubleBuffering(DGRtable_split);
        IndependentClass.EnableDoubleBuffering(DGRtable_loading);

        // Design sizes are scaled by the DPI rate; at a rate of 1.5 the grids sit at (18, 66) with
        // size 1101x591 and the form becomes 1245x855.
        DGRtable_split.Location = new System.Drawing.Point(Convert.ToInt32(12.0 * ASHglo.DPIRate), Convert.ToInt32(44.0 * ASHglo.DPIRate));
        DGRtable_loading.Location = new System.Drawing.Point(Convert.ToInt32(12.0 * ASHglo.DPIRate), Convert.ToInt32(44.0 * ASHglo.DPIRate));
        DGRtable_split.Size = new System.Drawing.Size(Convert.ToInt32(734.0 * ASHglo.DPIRate), Convert.ToInt32(394.0 * ASHglo.DPIRate));
        DGRtable_loading.Size = new System.Drawing.Size(Convert.ToInt32(734.0 * ASHglo.DPIRate), Convert.ToInt32(394.0 * ASHglo.DPIRate));
        base.Size = new System.Drawing.Size(Convert.ToInt32(830.0 * ASHglo.DPIRate), Convert.ToInt32(570.0 * ASHglo.DPIRate));


        //'グリッドの設計
        DGRtable_split.AllowUserToDeleteRows = false;
        DGRtable_split.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
        DGRtable_split.EnableHeadersVisualStyles = false;
        DGRtable_split.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        DGRtable_split.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        DGRtable_split.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(84, 86, 88);
        DGRtable_split.RowHeadersDefaultCellStyle.BackColor = Color.FromArgb(84, 86, 88);
        DGRtable_split.ColumnHeadersDefaultCellStyle.ForeColor = Color.WhiteSmoke;
        DGRtable_split.RowHeadersDefaultCellStyle.ForeColor = Color.WhiteSmoke;
        DGRtable_split.DefaultCellStyle.BackColor = Color.FromArgb(40, 42, 44);
        DGRtable_split.DefaultCellStyle.ForeColor = Color.WhiteSmoke;
        DGRtable_split.DefaultCellStyle.Font = new Font("Meiryo UI", 11f);
        DGRtable_split.ColumnHeadersDefaultCellStyle.Font = new Font("Meiryo UI", 9f);
        DGRtable_split.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        // Column 0 is the comment column (first in the designer's AddRange), so it is left-aligned
        // while every other cell stays right-aligned.
        DGRtable_split.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        DGRtable_split.RowHeadersWidth = (int)Math.Round(30.0 * ASHglo.DPIRate);
        // Later overridden per row: Initialize_table sets every row to a fixed height of 90.
        DGRtable_split.RowTemplate.Height = (int)Math.Round(23.0 * ASHglo.DPIRate);

        //'列のサイズを設定
        DGRtable_split.Columns[dg_comment_split.Index].Width = (int)Math.Round(100.0 * ASHglo.DPIRate);
        DGRtable_split.Columns[dg_no_split.Index].Width = (int)Math.Round(50.0 * ASHglo.DPIRate);
        DGRtable_split.Columns[dg_curimage_split.Index].Width = (int)Math.Round(160.0 * ASHglo.DPIRate);
        DGRtable_split.Columns[dg_proposedimage_split.Index].Width = (int)Math.Round(160.0 * ASHglo.DPIRate);
        DGRtable_split.Columns[dg_similarity_split.Index].Width = (int)Math.Round(67.0 * ASHglo.DPIRate);
        DGRtable_split.Columns[dg_pn_split.Index].Width = (int)Math.Round(40.0 * ASHglo.DPIRate);
        DGRtable_split.Columns[dg_monitor_split.Index].Width = (int)Math.Round(80.0 * ASHglo.DPIRate);
        DGRtable_split.Columns[dg_check_split.Index].Width = (int)Math.Round(80.0 * ASHglo.DPIRate);

        // Rows.Add(count) inserts that many blank rows; turning AllowUserToAddRows off afterwards
        // drops the trailing new-row placeholder, so Rows.Count ends equal to the owner's row
        // count.
        DGRtable_split.AllowUserToAddRows = true;
        // Guarded because Rows.Add(int) rejects a count below 1 with an exception, so an empty
        // owner table leaves this grid with no rows.
        if (((MainWindow)Owner).DGtable.Rows.Count > 0) DGRtable_split.Rows.Add(((MainWindow)Owner).DGtable.Rows.Count);
        DGRtable_split.AllowUserToAddRows = false;

        dg_curimage_split.ImageLayout = DataGridViewImageCellLayout.Zoom;
        dg_proposedimage_split.ImageLayout = DataGridViewImageCellLayout.Zoom;

        // Monitor and check columns get a 32-point font scaled by DPI so the "☑" mark fills the
        // tall row.
        DGRtable_split.Columns[dg_monitor_split.Index].DefaultCellStyle.Font = new Font("Meiryo UI", Convert.ToInt32(32.0 * ASHglo.DPIRate));
        DGRtable_split.Columns[dg_monitor_split.Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        DGRtable_split.Columns[dg_check_split.Index].DefaultCellStyle.Font = new Font("Meiryo UI", Convert.ToInt32(32.0 * ASHglo.DPIRate));
        DGRtable_split.Columns[dg_check_split.Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        DGRtable_split.Columns[dg_check_split.Index].DefaultCellStyle.ForeColor = Color.Yellow;
        // ReadOnly stops in-cell editing; values still change because the CellClick handlers
        // assign them in code.
        DGRtable_split.ReadOnly = true;


        //'グリッドの設計
        DGRtable_loading.AllowUserToDeleteRows = false;
        DGRtable_loading.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
        DGRtable_loading.EnableHeadersVisualStyles = false;
        DGRtable_loading.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        DGRtable_loading.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        DGRtable_loading.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(84, 86, 88);
        DGRtable_loading.RowHeadersDefaultCellStyle.BackColor = Color.FromArgb(84, 86, 88);
        DGRtable_loading.ColumnHeadersDefaultCellStyle.ForeColor = Color.WhiteSmoke;
        DGRtable_loading.RowHeadersDefaultCellStyle.ForeColor = Color.WhiteSmoke;
        DGRtable_loading.DefaultCellStyle.BackColor = Color.FromArgb(40, 42, 44);
        DGRtable_loading.DefaultCellStyle.ForeColor = Color.WhiteSmoke;
        DGRtable_loading.DefaultCellStyle.Font = new Font("Meiryo UI", 11f);
        DGRtable_loading.ColumnHeadersDefaultCellStyle.Font = new Font("Meiryo UI", 9f);
        DGRtable_loading.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        DGRtable_loading.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        DGRtable_loading.RowHeadersWidth = (int)Math.Round(30.0 * ASHglo.DPIRate);
        DGRtable_loading.RowTemplate.Height = (int)Math.Round(23.0 * ASHglo.DPIRate);

        //'列のサイズを設定
        DGRtable_loading.Columns[dg_comment_loading.Index].Width = (int)Math.Round(100.0 * ASHglo.DPIRate);
        DGRtable_loading.Columns[dg_no_loading.Index].Width = (int)Math.Round(50.0 * ASHglo.DPIRate);
        DGRtable_loading.Columns[dg_currentimage_loading.Index].Width = (int)Math.Round(160.0 * ASHglo.DPIRate);
        DGRtable_loading.Columns[dg_proposedimage_loading.Index].Width = (int)Math.Round(160.0 * ASHglo.DPIRate);
        DGRtable_loading.Columns[dg_similarity_loading.Index].Width = (int)Math.Round(67.0 * ASHglo.DPIRate);
        DGRtable_loading.Columns[dg_monitor_loading.Index].Width = (int)Math.Round(80.0 * ASHglo.DPIRate);
        DGRtable_loading.Columns[dg_check_loading.Index].Width = (int)Math.Round(80.0 * ASHglo.DPIRate);

        DGRtable_loading.AllowUserToAddRows = true;
        // Adds one row per row of the owner's DG_loading, so grid row r pairs with DG_loading row
        // r.
        DGRtable_loading.Rows.Add(((MainWindow)Owner).DG_loading.Rows.Count);
        DGRtable_loading.AllowUserToAddRows = false;

        dg_currentimage_loading.ImageLayout = DataGridViewImageCellLayout.Zoom;
        dg_proposedimage_loading.ImageLayout = DataGridViewImageCellLayout.Zoom;

        DGRtable_loading.Columns[dg_monitor_loading.Index].DefaultCellStyle.Font = new Font("Meiryo UI", Convert.ToInt32(32.0 * ASHglo.DPIRate));
        DGRtable_loading.Columns[dg_monitor_loading.Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        DGRtable_loading.Columns[dg_check_loading.Index].DefaultCellStyle.Font = new Font("Meiryo UI", Convert.ToInt32(32.0 * ASHglo.DPIRate));
        DGRtable_loading.Columns[dg_check_loading.Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        DGRtable_loading.Columns[dg_check_loading.Index].DefaultCellStyle.ForeColor = Color.Yellow;
        DGRtable_loading.ReadOnly = true;

        Initialize_table();

        // Selects the split grid; the CheckedChanged handlers then set which grid is visible and
        // the apply button text.
        rdotable_split.Checked = true;
    }

    /// <summary>
    /// Fills every row of both grids from the owner's tables and the picture folder under
    /// currenty_displayed_data_parentpass, and sets similarity to "-", monitor to "☑" and check to
    /// "". Both image columns start with a copy of the current file.
    /// </summary>
    internal void Initialize_table()
    {
        for (int row = 0; row <= DGRtable_split.Rows.Count - 1; row++)
        {
            DGRtable_split[dg_comment_split.Index, row].Value = JoiningComment(row);

            // Split row i copies the number and pn values from the same row index of the owner's
            // DGtable, so both tables must have the same row order.
            DGRtable_split[dg_no_split.Index, row].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_sync.Index, row].Value;

            DGRtable_split[dg_similarity_split.Index, row].Value = "-";

            DGRtable_split[dg_pn_split.Index, row].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_pn.Index, row].Value;

            DGRtable_split[dg_monitor_split.Index, row].Value = "☑";

            DGRtable_split[dg_check_split.Index, row].Value = "";

            // Fixed 90-pixel height, not scaled by DPI unlike the other sizes here.
            DGRtable_split.Rows[row].Height = 90;

            // Row 0 maps to reset.png, others to their index; for example row 3 reads
            // parentpass\picture\3.png. There is no existence check here, so a missing file makes
            // the FileStream constructor throw.
            var adrs_img_comp = (row == 0) 
                ? ((MainWindow)Owner).currenty_displayed_data_parentpass + @"\picture\reset.png"
                : ((MainWindow)Owner).currenty_displayed_data_parentpass + @"\picture\" + row + ".png";

            using FileStream fileStream = new FileStream(adrs_img_comp, FileMode.Open, FileAccess.Read);
            using Image image = Image.FromStream(fileStream);//'Bitmapより色々対応している
            // new Bitmap(image) copies the pixels, so the stream and Image disposed by the using
            // declarations at the end of each iteration leave no file lock. Separate copies are
            // made so the proposed cell can be replaced on its own.
            DGRtable_split[dg_curimage_split.Index, row].Value = new Bitmap(image);
            DGRtable_split[dg_proposedimage_split.Index, row].Value = new Bitmap(image);
        }

        for (int row = 0; row <= DGRtable_loading.Rows.Count - 1; row++)
        {
            // The loading number is the 1-based row position, and the comment comes from the
            // Tloading_comment column of the same DG_loading row.
            DGRtable_loading[dg_comment_loading.Index, row].Value = ((MainWindow)Owner).DG_loading[((MainWindow)Owner).Tloading_comment.Index, row].Value;

            DGRtable_loading[dg_no_loading.Index, row].Value = row + 1;

            DGRtable_loading[dg_similarity_loading.Index, row].Value = "-";

            DGRtable_loading[dg_monitor_loading.Index, row].Value = "☑";

            DGRtable_loading[dg_check_loading.Index, row].Value = "";

            DGRtable_loading.Rows[row].Height = 90;

            // Row 0 reads loading1.png, row 1 reads loading2.png, and so on.
            var adrs_img_comp = ((MainWindow)Owner).currenty_displayed_data_parentpass + @"\picture\loading" + (row + 1) + ".png";

            // A missing loading image leaves both image cells of that row empty while its text
            // cells stay filled.
            if (!File.Exists(adrs_img_comp)) continue;

            using FileStream fileStream = new FileStream(adrs_img_comp, FileMode.Open, FileAccess.Read);
            using Image image = Image.FromStream(fileStream);//'Bitmapより色々対応している
            DGRtable_loading[dg_currentimage_loading.Index, row].Value = new Bitmap(image);
            DGRtable_loading[dg_proposedimage_loading.Index, row].Value = new Bitmap(image);
        }
    }

    /// <summary>
    /// Acts only on the grid chosen by the radio buttons. SaveImage is OpenCvSharp's image writer,
    /// which picks the file format from the ".png" extension. The completion message is shown even
    /// when no row was checked.
    /// </summary>
    private void btnapplyreplace_Click(object sender, EventArgs e)
    {
        if (rdotable_split.Checked)
        {
            for (var row = 0; row <= DGRtable_split.Rows.Count - 1; row++)
            {
                // Only rows whose check cell holds exactly "☑" are overwritten; all others keep
                // their file.
                if (DGRtable_split[dg_check_split.Index, row].Value.ToString() != "☑") continue;

                {
                    System.Console.WriteLine("[Replace]画像を置換します - " + row);
                    if (row == 0)
                    {
                        // Save paths use "/" while Initialize_table reads with "\"; Windows
                        // accepts both, so the same files are meant.
                        storage_template_split[0].SaveImage(((MainWindow)Owner).currenty_displayed_data_parentpass + @"/picture/reset.png");
                    }
                    else
                    {
                        storage_template_split[row].SaveImage(((MainWindow)Owner).currenty_displayed_data_parentpass + "/picture/" + row + ".png");
                    }
                }
            }
        }
        else if (rdotable_loading.Checked)
        {
            for (var row = 0; row <= DGRtable_loading.Rows.Count - 1; row++)
            {
                if (DGRtable_loading[dg_check_loading.Index, row].Value.ToString() != "☑") continue;

                System.Console.WriteLine("[Replace]画像を置換します - loading" + row);
                // Row r writes loading(r+1).png, matching the file Initialize_table loaded for
                // that row.
                storage_template_loading[row].SaveImage(((MainWindow)Owner).currenty_displayed_data_parentpass + @"/picture/loading" + (row + 1) + ".png");
            }
        }
        MessageBox.Show(Resources.Message.msg260, ASHglo.AppTitle);
    }

    /// <summary>
    /// Both radio handlers have the same body and read only rdotable_split.Checked. Whichever one
    /// fires when the selection switches, the grid visibility and button text end up matching.
    /// </summary>
    private void rdotable_split_CheckedChanged(object sender, EventArgs e)
    {
        if (rdotable_split.Checked)
        {
            DGRtable_split.Visible = true;
            DGRtable_loading.Visible = false;
            // The apply button label comes from resources and differs for the split and loading
            // modes.
            btnapplyreplace.Text = Resources.Message.msg267;
        }
        else
        {
            DGRtable_split.Visible = false;
            DGRtable_loading.Visible = true;
            btnapplyreplace.Text = Resources.Message.msg268;
        }
    }

    private void rdotable_loading_CheckedChanged(object sender, EventArgs e)
    {
        if (rdotable_split.Checked)
        {
            DGRtable_split.Visible = true;
            DGRtable_loading.Visible = false;
            btnapplyreplace.Text = Resources.Message.msg267;
        }
        else
        {
            DGRtable_split.Visible = false;
            DGRtable_loading.Visible = true;
            btnapplyreplace.Text = Resources.Message.msg268;
        }
    }

    /// <summary>
    /// Clears similarity, check and monitor state in both grids and resets every slot of the
    /// owner's result arrays. Each now value goes to 0, each min to 9.999999999E+09 and each max to
    /// -9.999999999E+09, so the min starts above and the max starts below any value whose magnitude
    /// is under 1e10.
    /// </summary>
    private void btninit_Click(object sender, EventArgs e)
    {
        //'初期化実行ボタン
        System.Console.WriteLine("[ReplaceTemplate]類似度結果を初期化します。");
        for (var row = 0; row <= DGRtable_split.Rows.Count - 1; row++)
        {
            DGRtable_split[dg_similarity_split.Index, row].Value = "-";

            DGRtable_split[dg_monitor_split.Index, row].Value = "☑";

            DGRtable_split[dg_check_split.Index, row].Value = "";
        }
        for (var row = 0; row <= DGRtable_loading.Rows.Count - 1; row++)
        {
            DGRtable_loading[dg_similarity_loading.Index, row].Value = "-";
            DGRtable_loading[dg_monitor_loading.Index, row].Value = "☑";

            DGRtable_loading[dg_check_loading.Index, row].Value = "";
        }
        // The loop bound comes from Result_maxval_split alone, so Result_nowval_split and
        // Result_minval_split must be at least as long.
        for (var i = 0; i <= ((MainWindow)Owner).Result_maxval_split.Length - 1; i++)
        {
            ((MainWindow)Owner).Result_nowval_split[i] = 0.0;

            ((MainWindow)Owner).Result_minval_split[i] = 9.999999999E+09;

            ((MainWindow)Owner).Result_maxval_split[i] = -9.999999999E+09;
        }

        ((MainWindow)Owner).Result_nowval_split[0] = 0.0;

        ((MainWindow)Owner).Result_minval_split[0] = 9.999999999E+09;

        ((MainWindow)Owner).Result_maxval_split[0] = -9.999999999E+09;

        // The loading arrays are reset the same way, including slot 0, which the loading click
        // handler never touches.
        for (var i = 0; i <= ((MainWindow)Owner).Result_maxval_loading.Length - 1; i++)
        {
            ((MainWindow)Owner).Result_nowval_loading[i] = 0.0;

            ((MainWindow)Owner).Result_minval_loading[i] = 9.999999999E+09;

            ((MainWindow)Owner).Result_maxval_loading[i] = -9.999999999E+09;
        }
    }

    //'split制御
    private void DGRtable_split_CellClick(object sender, DataGridViewCellEventArgs e)
    {
        System.Console.WriteLine("Split_CellClick");
        // A RowIndex of -1 is a click on the column header, which is ignored.
        if (e.RowIndex < 0) return;
        // A click in the check column flips it between "☑" and "", marking the row for the apply
        // button.
        if (e.ColumnIndex == dg_check_split.Index)
        {
            System.Console.WriteLine("Split_Check_Clicked");
            if (DGRtable_split[dg_check_split.Index, e.RowIndex].Value.ToString() == "☑")
            {
                DGRtable_split[dg_check_split.Index, e.RowIndex].Value = "";
            }
            else
            {
                DGRtable_split[dg_check_split.Index, e.RowIndex].Value = "☑";
            }
        }
        // Turning monitoring off only clears the mark; turning it on also resets that row's result
        // slot and shows "-" for similarity.
        if (e.ColumnIndex == dg_monitor_split.Index)
        {
            System.Console.WriteLine("Split_Monitor_Clicked");
            if (DGRtable_split[dg_monitor_split.Index, e.RowIndex].Value.ToString() == "☑")
            {
                DGRtable_split[dg_monitor_split.Index, e.RowIndex].Value = "";
                return;
            }
            DGRtable_split[dg_monitor_split.Index, e.RowIndex].Value = "☑";
            if (e.RowIndex >= 1)
            {
                // A grid row maps to a result slot as RowIndex - Sync_initialnumber[lap_order] +
                // 1. For example, with an initial number of 5, row 7 maps to slot 3. If
                // Sync_eachcount[lap_order] is 2, slot 3 fails this check, and nothing is reset
                // besides the mark.
                if (e.RowIndex - ((MainWindow)Owner).Sync_initialnumber[((MainWindow)Owner).lap_order] + 1 <= ((MainWindow)Owner).Sync_eachcount[((MainWindow)Owner).lap_order])
                {
                    var result_index = e.RowIndex - ((MainWindow)Owner).Sync_initialnumber[((MainWindow)Owner).lap_order] + 1;
                    ((MainWindow)Owner).Result_nowval_split[result_index] = 0.0;
                    ((MainWindow)Owner).Result_minval_split[result_index] = 9.999999999E+09;
                    ((MainWindow)Owner).Result_maxval_split[result_index] = -9.999999999E+09;
                    DGRtable_split[dg_similarity_split.Index, e.RowIndex].Value = "-";
                }
            }
            else if (e.RowIndex == 0)
            {
                ((MainWindow)Owner).Result_nowval_split[0] = 0.0;
                ((MainWindow)Owner).Result_minval_split[0] = 9.999999999E+09;

                ((MainWindow)Owner).Result_maxval_split[0] = -9.999999999E+09;

                DGRtable_split[dg_similarity_split.Index, 0].Value = "-";
            }
        }
    }

    //'loading制御
    private void DGRtable_loading_CellClick(object sender, DataGridViewCellEventArgs e)
    {
        if (e.RowIndex < 0) return;
        // Clicks on a loading row have an effect only when the owner's Tloading_enable cell for
        // that row converts to 1; otherwise the check and monitor cells stay unchanged.
        if (Convert.ToInt32(((MainWindow)Owner).DG_loading[((MainWindow)Owner).Tloading_enable.Index, e.RowIndex].Value) == 1)
        {
            if (e.ColumnIndex == dg_check_loading.Index)
            {
                if (DGRtable_loading[dg_check_loading.Index, e.RowIndex].Value.ToString() == "☑")
                {
                    DGRtable_loading[dg_check_loading.Index, e.RowIndex].Value = "";
                }
                else
                {
                    DGRtable_loading[dg_check_loading.Index, e.RowIndex].Value = "☑";
                }
            }
            if (e.ColumnIndex == dg_monitor_loading.Index)
            {
                if (DGRtable_loading[dg_monitor_loading.Index, e.RowIndex].Value.ToString() == "☑")
                {
                    DGRtable_loading[dg_monitor_loading.Index, e.RowIndex].Value = "";
                    // Returning here leaves the stored result values untouched when monitoring is
                    // switched off.
                    return;
                }
                // Loading result slots are offset by one: grid row 0 resets slot 1, row 4 resets
                // slot 5.
                DGRtable_loading[dg_monitor_loading.Index, e.RowIndex].Value = "☑";
                ((MainWindow)Owner).Result_maxval_loading[e.RowIndex + 1] = -9.999999999E+09;
                ((MainWindow)Owner).Result_nowval_loading[e.RowIndex + 1] = 0.0;
                ((MainWindow)Owner).Result_minval_loading[e.RowIndex + 1] = 9.999999999E+09;
                DGRtable_loading[dg_similarity_loading.Index, e.RowIndex].Value = "-";
            }
        }
    }

    /// <summary>
    /// Builds the split comment by joining 1, 2 or 3 comment columns of the owner's DGtable row
    /// with ASHData_Other_Table_Delimiter. For example, with a count of 2, values "A" and "B" and
    /// delimiter "_" give "A_B". Convert.ToString turns a null cell into "". Any other column count
    /// returns the literal "error", which then shows in the grid.
    /// </summary>
    private string JoiningComment(int row_index)
    {
        if (((MainWindow)Owner).ASHData_Other_Table_Columnnumber == 1)
        {
            return Convert.ToString(((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_comment1.Index, row_index].Value);
        }
        if (((MainWindow)Owner).ASHData_Other_Table_Columnnumber == 2)
        {
            return Convert.ToString(((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_comment1.Index, row_index].Value) + ((MainWindow)Owner).ASHData_Other_Table_Delimiter + Convert.ToString(((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_comment2.Index, row_index].Value);
        }
        if (((MainWindow)Owner).ASHData_Other_Table_Columnnumber == 3)
        {
            return Convert.ToString(((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_comment1.Index, row_index].Value) + ((MainWindow)Owner).ASHData_Other_Table_Delimiter + Convert.ToString(((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_comment2.Index, row_index].Value) + ((MainWindow)Owner).ASHData_Other_Table_Delimiter + Convert.ToString(((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_comment3.Index, row_index].Value);
        }
        return "error";
    }

    /// <summary>
    /// The components container is disposed only on an explicit Dispose call, not from the
    /// finalizer path, before the base Form releases its controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls, applies localized resources and wires the event handlers. The order in
    /// each Columns.AddRange sets the column Index values used throughout the form, so reordering
    /// it changes which column index 0 refers to in Load. The RowTemplate height of 21 set here is
    /// replaced in Load and then per row in Initialize_table.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReplaceTemplateForm));
        DGRtable_split = new DataGridView();
        dg_comment_split = new DataGridViewTextBoxColumn();
        dg_no_split = new DataGridViewTextBoxColumn();
        dg_curimage_split = new DataGridViewImageColumn();
        dg_proposedimage_split = new DataGridViewImageColumn();
        dg_similarity_split = new DataGridViewTextBoxColumn();
        dg_pn_split = new DataGridViewTextBoxColumn();
        dg_monitor_split = new DataGridViewTextBoxColumn();
        dg_check_split = new DataGridViewTextBoxColumn();
        btnapplyreplace = new Button();
        DGRtable_loading = new DataGridView();
        dg_comment_loading = new DataGridViewTextBoxColumn();
        dg_no_loading = new DataGridViewTextBoxColumn();
        dg_currentimage_loading = new DataGridViewImageColumn();
        dg_proposedimage_loading = new DataGridViewImageColumn();
        dg_similarity_loading = new DataGridViewTextBoxColumn();
        dg_monitor_loading = new DataGridViewTextBoxColumn();
        dg_check_loading = new DataGridViewTextBoxColumn();
        btninit = new Button();
        rdotable_split = new RadioButton();
        rdotable_loading = new RadioButton();
        lblcur_device_resolution = new Label();
        ((System.ComponentModel.ISupportInitialize)DGRtable_split).BeginInit();
        ((System.ComponentModel.ISupportInitialize)DGRtable_loading).BeginInit();
        SuspendLayout();
        // 
        // DGRtable_split
        // 
        resources.ApplyResources(DGRtable_split, "DGRtable_split");
        DGRtable_split.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        DGRtable_split.Columns.AddRange(new DataGridViewColumn[] { dg_comment_split, dg_no_split, dg_curimage_split, dg_proposedimage_split, dg_similarity_split, dg_pn_split, dg_monitor_split, dg_check_split });
        DGRtable_split.Name = "DGRtable_split";
        DGRtable_split.RowTemplate.Height = 21;
        DGRtable_split.CellClick += DGRtable_split_CellClick;
        // 
        // dg_comment_split
        // 
        resources.ApplyResources(dg_comment_split, "dg_comment_split");
        dg_comment_split.Name = "dg_comment_split";
        // 
        // dg_no_split
        // 
        resources.ApplyResources(dg_no_split, "dg_no_split");
        dg_no_split.Name = "dg_no_split";
        // 
        // dg_curimage_split
        // 
        resources.ApplyResources(dg_curimage_split, "dg_curimage_split");
        dg_curimage_split.Name = "dg_curimage_split";
        dg_curimage_split.Resizable = DataGridViewTriState.True;
        dg_curimage_split.SortMode = DataGridViewColumnSortMode.Automatic;
        // 
        // dg_proposedimage_split
        // 
        resources.ApplyResources(dg_proposedimage_split, "dg_proposedimage_split");
        dg_proposedimage_split.Name = "dg_proposedimage_split";
        // 
        // dg_similarity_split
        // 
        resources.ApplyResources(dg_similarity_split, "dg_similarity_split");
        dg_similarity_split.Name = "dg_similarity_split";
        // 
        // dg_pn_split
        // 
        resources.ApplyResources(dg_pn_split, "dg_pn_split");
        dg_pn_split.Name = "dg_pn_split";
        // 
        // dg_monitor_split
        // 
        resources.ApplyResources(dg_monitor_split, "dg_monitor_split");
        dg_monitor_split.Name = "dg_monitor_split";
        // 
        // dg_check_split
        // 
        resources.ApplyResources(dg_check_split, "dg_check_split");
        dg_check_split.Name = "dg_check_split";
        dg_check_split.Resizable = DataGridViewTriState.True;
        dg_check_split.SortMode = DataGridViewColumnSortMode.NotSortable;
        // 
        // btnapplyreplace
        // 
        resources.ApplyResources(btnapplyreplace, "btnapplyreplace");
        btnapplyreplace.BackColor = Color.FromArgb(50, 52, 54);
        btnapplyreplace.ForeColor = Color.Gainsboro;
        btnapplyreplace.Name = "btnapplyreplace";
        btnapplyreplace.UseVisualStyleBackColor = false;
        btnapplyreplace.Click += btnapplyreplace_Click;
        // 
        // DGRtable_loading
        // 
        resources.ApplyResources(DGRtable_loading, "DGRtable_loading");
        DGRtable_loading.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        DGRtable_loading.Columns.AddRange(new DataGridViewColumn[] { dg_comment_loading, dg_no_loading, dg_currentimage_loading, dg_proposedimage_loading, dg_similarity_loading, dg_monitor_loading, dg_check_loading });
        DGRtable_loading.Name = "DGRtable_loading";
        DGRtable_loading.RowTemplate.Height = 21;
        DGRtable_loading.CellClick += DGRtable_loading_CellClick;
        // 
        // dg_comment_loading
        // 
        resources.ApplyResources(dg_comment_loading, "dg_comment_loading");
        dg_comment_loading.Name = "dg_comment_loading";
        // 
        // dg_no_loading
        // 
        resources.ApplyResources(dg_no_loading, "dg_no_loading");
        dg_no_loading.Name = "dg_no_loading";
        // 
        // dg_currentimage_loading
        // 
        resources.ApplyResources(dg_currentimage_loading, "dg_currentimage_loading");
        dg_currentimage_loading.Name = "dg_currentimage_loading";
        dg_currentimage_loading.Resizable = DataGridViewTriState.True;
        dg_currentimage_loading.SortMode = DataGridViewColumnSortMode.Automatic;
        // 
        // dg_proposedimage_loading
        // 
        resources.ApplyResources(dg_proposedimage_loading, "dg_proposedimage_loading");
        dg_proposedimage_loading.Name = "dg_proposedimage_loading";
        // 
        // dg_similarity_loading
        // 
        resources.ApplyResources(dg_similarity_loading, "dg_similarity_loading");
        dg_similarity_loading.Name = "dg_similarity_loading";
        // 
        // dg_monitor_loading
        // 
        resources.ApplyResources(dg_monitor_loading, "dg_monitor_loading");
        dg_monitor_loading.Name = "dg_monitor_loading";
        // 
        // dg_check_loading
        // 
        resources.ApplyResources(dg_check_loading, "dg_check_loading");
        dg_check_loading.Name = "dg_check_loading";
        dg_check_loading.Resizable = DataGridViewTriState.True;
        dg_check_loading.SortMode = DataGridViewColumnSortMode.NotSortable;
        // 
        // btninit
        // 
        resources.ApplyResources(btninit, "btninit");
        btninit.BackColor = Color.FromArgb(50, 52, 54);
        btninit.ForeColor = Color.Gainsboro;
        btninit.Name = "btninit";
        btninit.UseVisualStyleBackColor = false;
        btninit.Click += btninit_Click;
        // 
        // rdotable_split
        // 
        resources.ApplyResources(rdotable_split, "rdotable_split");
        rdotable_split.ForeColor = SystemColors.Control;
        rdotable_split.Name = "rdotable_split";
        rdotable_split.TabStop = true;
        rdotable_split.UseVisualStyleBackColor = true;
        rdotable_split.CheckedChanged += rdotable_split_CheckedChanged;
        // 
        // rdotable_loading
        // 
        resources.ApplyResources(rdotable_loading, "rdotable_loading");
        rdotable_loading.ForeColor = SystemColors.Control;
        rdotable_loading.Name = "rdotable_loading";
        rdotable_loading.TabStop = true;
        rdotable_loading.UseVisualStyleBackColor = true;
        rdotable_loading.CheckedChanged += rdotable_loading_CheckedChanged;
        // 
        // lblcur_device_resolution
        // 
        resources.ApplyResources(lblcur_device_resolution, "lblcur_device_resolution");
        lblcur_device_resolution.BackColor = Color.FromArgb(53, 52, 53);
        lblcur_device_resolution.ForeColor = SystemColors.Control;
        lblcur_device_resolution.Name = "lblcur_device_resolution";
        // 
        // ReplaceTemplateForm
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Dpi;
        BackColor = Color.FromArgb(53, 52, 53);
        Controls.Add(rdotable_loading);
        Controls.Add(rdotable_split);
        Controls.Add(btninit);
        Controls.Add(DGRtable_loading);
        Controls.Add(btnapplyreplace);
        Controls.Add(lblcur_device_resolution);
        Controls.Add(DGRtable_split);
        Name = "ReplaceTemplateForm";
        Load += ReplaceTemplateForm_Load;
        ((System.ComponentModel.ISupportInitialize)DGRtable_split).EndInit();
        ((System.ComponentModel.ISupportInitialize)DGRtable_loading).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

}
