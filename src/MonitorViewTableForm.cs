/*
 * Shows a read-only snapshot of the owner MainWindow's two tables in two grids that sit on top of
 * each other, with radio buttons to switch between them. The Load handler styles both grids, makes
 * the rows, copies every cell from the owner's DGtable and DG_loading, then checks the split radio
 * button. Trigger_opened stays false while cells are filled, so the CellValueChanged handlers
 * colour only the cells a user edits afterwards. Edits stay in this form, because nothing here
 * writes values back to the owner. The form must be shown with a MainWindow as its Owner, because
 * every copy step casts Owner to that type.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace FenmeDex.WindowForm {

    public partial class MonitorViewTableForm : Form {

        /// <summary>
        /// False from the start of Load until all copied values are in place. Both CellValueChanged
        /// handlers return early while it is false, so the cells filled during Load are not
        /// coloured as edits.
        /// </summary>
        bool Trigger_opened;    //Load直後の再計算を防ぐスイッチ

        /// <summary>
        /// Builds only the designer controls. Styling, DPI scaling and data copying wait for the
        /// Load event, because they need Owner, and Owner is set only when the form is shown.
        /// </summary>
        public MonitorViewTableForm(){
            InitializeComponent();
        }

        /// <summary>
        /// Styles both grids and sizes them for the current DPI. It must run after
        /// InitializeComponent, because it looks up columns by their Index. It must also run before
        /// rows are added, so the scaled RowTemplate height applies to every row.
        /// </summary>
        private void Adjust_Table() {
            ///Tableの初期化//

            //ユーザーの操作に関する設定
            DGView_split.AllowUserToResizeRows = false;
            // Users cannot delete rows, so row i in this grid always matches row i of the owner
            // table it was copied from.
            DGView_split.AllowUserToDeleteRows = false;
            // Ctrl+C copies only cell values, not the header text.
            DGView_split.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            //ヘッダーとスクロールバー、セルの色合いを暗色に設定
            DGView_split.EnableHeadersVisualStyles = false;
            // The header colours set below take effect only because header visual styles were
            // turned off on the line above. With visual styles on, the system theme would paint
            // the headers instead.
            DGView_split.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            DGView_split.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            // Row and column headers get the same grey here. The loading grid below uses a
            // different colour for its column headers, so a user can tell the two grids apart.
            DGView_split.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(84, 86, 88);
            DGView_split.RowHeadersDefaultCellStyle.BackColor = Color.FromArgb(84, 86, 88);
            DGView_split.ColumnHeadersDefaultCellStyle.ForeColor = Color.WhiteSmoke;
            DGView_split.RowHeadersDefaultCellStyle.ForeColor = Color.WhiteSmoke;
            // This is the base background for every cell. A column's own DefaultCellStyle
            // overrides it, so the andor, mask, audio, pn and thr_negative columns, which are not
            // set below, keep this shade.
            DGView_split.DefaultCellStyle.BackColor = Color.FromArgb(40, 42, 44);
            // Neighbouring groups of columns alternate between two greys, (40,42,44) and
            // (56,58,60), so related fields read as bands. A cell's own Style, set later by the
            // edit highlight, overrides these column colours.
            DGView_split.Columns[Tnormal_comment.Index].DefaultCellStyle.BackColor = Color.FromArgb(40, 42, 44);
            DGView_split.Columns[Tnormal_sync.Index].DefaultCellStyle.BackColor = Color.FromArgb(56, 58, 60);
            DGView_split.Columns[Tnormal_loop.Index].DefaultCellStyle.BackColor = Color.FromArgb(56, 58, 60);
            DGView_split.Columns[Tnormal_method.Index].DefaultCellStyle.BackColor = Color.FromArgb(40, 42, 44);
            DGView_split.Columns[Tnormal_key.Index].DefaultCellStyle.BackColor = Color.FromArgb(56, 58, 60);
            DGView_split.Columns[Tnormal_adj_table.Index].DefaultCellStyle.BackColor = Color.FromArgb(56, 58, 60);
            DGView_split.Columns[Tnormal_adj_timer.Index].DefaultCellStyle.BackColor = Color.FromArgb(56, 58, 60);
            DGView_split.Columns[Tnormal_thr.Index].DefaultCellStyle.BackColor = Color.FromArgb(40, 42, 44);
            DGView_split.Columns[Tnormal_sleep.Index].DefaultCellStyle.BackColor = Color.FromArgb(56, 58, 60);
            DGView_split.Columns[Tnormal_timing.Index].DefaultCellStyle.BackColor = Color.FromArgb(40, 42, 44);
            DGView_split.Columns[Tnormal_delay.Index].DefaultCellStyle.BackColor = Color.FromArgb(56, 58, 60);
            DGView_split.Columns[Tnormal_cal.Index].DefaultCellStyle.BackColor = Color.FromArgb(40, 42, 44);
            DGView_split.Columns[Tnormal_seek.Index].DefaultCellStyle.BackColor = Color.FromArgb(56, 58, 60);
            DGView_split.Columns[Tnormal_filter.Index].DefaultCellStyle.BackColor = Color.FromArgb(56, 58, 60);
            DGView_split.Columns[Tnormal_r.Index].DefaultCellStyle.BackColor = Color.FromArgb(40, 42, 44);
            DGView_split.Columns[Tnormal_g.Index].DefaultCellStyle.BackColor = Color.FromArgb(40, 42, 44);
            DGView_split.Columns[Tnormal_b.Index].DefaultCellStyle.BackColor = Color.FromArgb(40, 42, 44);
            DGView_split.Columns[Tnormal_akaze.Index].DefaultCellStyle.BackColor = Color.FromArgb(56, 58, 60);
            DGView_split.Columns[Tnormal_px.Index].DefaultCellStyle.BackColor = Color.FromArgb(56, 58, 60);
            DGView_split.Columns[Tnormal_py.Index].DefaultCellStyle.BackColor = Color.FromArgb(56, 58, 60);
            DGView_split.Columns[Tnormal_sx.Index].DefaultCellStyle.BackColor = Color.FromArgb(56, 58, 60);
            DGView_split.Columns[Tnormal_sy.Index].DefaultCellStyle.BackColor = Color.FromArgb(56, 58, 60);
            DGView_split.Columns[Tnormal_px_scene.Index].DefaultCellStyle.BackColor = Color.FromArgb(40, 42, 44);
            DGView_split.Columns[Tnormal_py_scene.Index].DefaultCellStyle.BackColor = Color.FromArgb(40, 42, 44);
            DGView_split.Columns[Tnormal_sx_scene.Index].DefaultCellStyle.BackColor = Color.FromArgb(40, 42, 44);
            DGView_split.Columns[Tnormal_sy_scene.Index].DefaultCellStyle.BackColor = Color.FromArgb(40, 42, 44);
            DGView_split.Columns[Tnormal_ltx.Index].DefaultCellStyle.BackColor = Color.FromArgb(56, 58, 60);
            DGView_split.Columns[Tnormal_lty.Index].DefaultCellStyle.BackColor = Color.FromArgb(56, 58, 60);
            DGView_split.Columns[Tnormal_rbx.Index].DefaultCellStyle.BackColor = Color.FromArgb(56, 58, 60);
            DGView_split.Columns[Tnormal_rby.Index].DefaultCellStyle.BackColor = Color.FromArgb(56, 58, 60);
            //テキスト等の色設定
            DGView_split.DefaultCellStyle.ForeColor = Color.WhiteSmoke; //文字色
            // The cell font is 11 pt and the header font is 9 pt. The header font set here
            // replaces the one from the designer style.
            DGView_split.DefaultCellStyle.Font = new Font("Meiryo UI", 11f);  //文字フォント
            DGView_split.ColumnHeadersDefaultCellStyle.Font = new Font("Meiryo UI", 9f);     //文字フォント
            //文字の配置
            DGView_split.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Numeric cells are right-aligned through the grid default. Only the free-text comment
            // column is set back to left alignment.
            DGView_split.Columns[Tnormal_comment.Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            //ヘッダ部分の細さ
            DGView_split.RowHeadersWidth = (int)Math.Round(30 * ASHglo.DPIRate);
            // Row height and row header width are scaled by ASHglo.DPIRate. For example, at a
            // DPIRate of 1.5, 23 becomes 34.5 and Math.Round gives 34, because it rounds halves to
            // the even number. At 1.0 the sizes are unchanged.
            DGView_split.RowTemplate.Height = (int)Math.Round(23 * ASHglo.DPIRate);
            //Widthの調節
            DGView_split.Columns[Tnormal_comment.Index].Width = (int)Math.Round(140f * ASHglo.DPIRate);
            DGView_split.Columns[Tnormal_sync.Index].Width = (int)Math.Round(40f * ASHglo.DPIRate);
            DGView_split.Columns[Tnormal_loop.Index].Width = (int)Math.Round(50f * ASHglo.DPIRate);
            DGView_split.Columns[Tnormal_andor.Index].Width = (int)Math.Round(34f * ASHglo.DPIRate);
            DGView_split.Columns[Tnormal_method.Index].Width = (int)Math.Round(40f * ASHglo.DPIRate);
            DGView_split.Columns[Tnormal_key.Index].Width = (int)Math.Round(40f * ASHglo.DPIRate);
            DGView_split.Columns[Tnormal_adj_table.Index].Width = (int)Math.Round(40f * ASHglo.DPIRate);
            DGView_split.Columns[Tnormal_adj_timer.Index].Width = (int)Math.Round(40f * ASHglo.DPIRate);
            // Example of how a width is rounded: at a DPIRate of 1.25, 34 × 1.25 = 42.5.
            // Math.Round rounds this half to the even number, so the column is 42 pixels wide, not
            // 43.
            DGView_split.Columns[Tnormal_mask.Index].Width = (int)Math.Round(34f * ASHglo.DPIRate);
            DGView_split.Columns[Tnormal_audio.Index].Width = (int)Math.Round(34f * ASHglo.DPIRate);
            DGView_split.Columns[Tnormal_thr.Index].Width = (int)Math.Round(52f * ASHglo.DPIRate);
            DGView_split.Columns[Tnormal_pn.Index].Width = (int)Math.Round(34f * ASHglo.DPIRate);
            DGView_split.Columns[Tnormal_sleep.Index].Width = (int)Math.Round(64f * ASHglo.DPIRate);
            DGView_split.Columns[Tnormal_timing.Index].Width = (int)Math.Round(26f * ASHglo.DPIRate);
            DGView_split.Columns[Tnormal_delay.Index].Width = (int)Math.Round(72f * ASHglo.DPIRate);
            DGView_split.Columns[Tnormal_cal.Index].Width = (int)Math.Round(50f * ASHglo.DPIRate);
            DGView_split.Columns[Tnormal_seek.Index].Width = (int)Math.Round(72f * ASHglo.DPIRate);
            DGView_split.Columns[Tnormal_filter.Index].Width = (int)Math.Round(100f * ASHglo.DPIRate);
            DGView_split.Columns[Tnormal_r.Index].Width = (int)Math.Round(50f * ASHglo.DPIRate);
            DGView_split.Columns[Tnormal_g.Index].Width = (int)Math.Round(50f * ASHglo.DPIRate);
            DGView_split.Columns[Tnormal_b.Index].Width = (int)Math.Round(50f * ASHglo.DPIRate);
            DGView_split.Columns[Tnormal_akaze.Index].Width = (int)Math.Round(64f * ASHglo.DPIRate);
            DGView_split.Columns[Tnormal_px.Index].Width = (int)Math.Round(50f * ASHglo.DPIRate);
            DGView_split.Columns[Tnormal_py.Index].Width = (int)Math.Round(50f * ASHglo.DPIRate);
            DGView_split.Columns[Tnormal_sx.Index].Width = (int)Math.Round(50f * ASHglo.DPIRate);
            DGView_split.Columns[Tnormal_sy.Index].Width = (int)Math.Round(50f * ASHglo.DPIRate);
            DGView_split.Columns[Tnormal_px_scene.Index].Width = (int)Math.Round(50f * ASHglo.DPIRate);
            DGView_split.Columns[Tnormal_py_scene.Index].Width = (int)Math.Round(50f * ASHglo.DPIRate);
            DGView_split.Columns[Tnormal_sx_scene.Index].Width = (int)Math.Round(50f * ASHglo.DPIRate);
            DGView_split.Columns[Tnormal_sy_scene.Index].Width = (int)Math.Round(50f * ASHglo.DPIRate);
            DGView_split.Columns[Tnormal_ltx.Index].Width = (int)Math.Round(50f * ASHglo.DPIRate);
            DGView_split.Columns[Tnormal_lty.Index].Width = (int)Math.Round(50f * ASHglo.DPIRate);
            DGView_split.Columns[Tnormal_rbx.Index].Width = (int)Math.Round(50f * ASHglo.DPIRate);
            DGView_split.Columns[Tnormal_rby.Index].Width = (int)Math.Round(50f * ASHglo.DPIRate);
            // Comment is the first column in this grid, so only that column stays fixed while the
            // user scrolls sideways.
            DGView_split.Columns[Tnormal_comment.Index].Frozen = true;  //テーブル横スクロール時でも先端の列を固定


            //ユーザーの操作に関する設定
            DGView_loading.AllowUserToResizeRows = false;
            // Same user rules as the split grid: the copied rows keep their one-to-one order with
            // the owner's loading table, and copying leaves out header text.
            DGView_loading.AllowUserToDeleteRows = false;
            DGView_loading.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            //ヘッダーとスクロールバー、セルの色合いを暗色に設定
            DGView_loading.EnableHeadersVisualStyles = false;
            DGView_loading.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            DGView_loading.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            // Column headers get a dark blue instead of the split grid's grey. Row headers keep
            // the same grey as in the split grid.
            DGView_loading.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(28, 30, 60);
            DGView_loading.RowHeadersDefaultCellStyle.BackColor = Color.FromArgb(84, 86, 88);
            DGView_loading.ColumnHeadersDefaultCellStyle.ForeColor = Color.WhiteSmoke;
            DGView_loading.RowHeadersDefaultCellStyle.ForeColor = Color.WhiteSmoke;
            // This base colour applies only to columns without their own colour. Each loading
            // column gets its own colour below, so in practice the column colours are what show.
            DGView_loading.DefaultCellStyle.BackColor = Color.FromArgb(40, 40, 100);
            // Columns are coloured in bands by their group: identity columns (no, enable,
            // comment), then in-flag and in-key columns, then out-flag and out-key columns, then
            // the detection settings. Columns with the same prefix share a shade.
            DGView_loading.Columns[Tloading_no.Index].DefaultCellStyle.BackColor = Color.FromArgb(38, 46, 64);
            DGView_loading.Columns[Tloading_enable.Index].DefaultCellStyle.BackColor = Color.FromArgb(38, 46, 64);
            DGView_loading.Columns[Tloading_comment.Index].DefaultCellStyle.BackColor = Color.FromArgb(38, 46, 64);
            // In the in-side group, the flag and LS columns use the lighter blue and the key
            // columns use the darker blue (9,29,51). The out-side group further down repeats this
            // light/dark pattern in green.
            DGView_loading.Columns[Tloading_inflag_no.Index].DefaultCellStyle.BackColor = Color.FromArgb(21, 69, 119);
            DGView_loading.Columns[Tloading_inflag_status.Index].DefaultCellStyle.BackColor = Color.FromArgb(21, 69, 119);
            DGView_loading.Columns[Tloading_inflag_key_no.Index].DefaultCellStyle.BackColor = Color.FromArgb(9, 29, 51);
            DGView_loading.Columns[Tloading_inflag_key_status.Index].DefaultCellStyle.BackColor = Color.FromArgb(9, 29, 51);
            DGView_loading.Columns[Tloading_inkey.Index].DefaultCellStyle.BackColor = Color.FromArgb(9, 29, 51);
            DGView_loading.Columns[Tloading_inflag_ls_no.Index].DefaultCellStyle.BackColor = Color.FromArgb(21, 69, 119);
            DGView_loading.Columns[Tloading_inflag_ls_status.Index].DefaultCellStyle.BackColor = Color.FromArgb(21, 69, 119);
            DGView_loading.Columns[Tloading_inls_no.Index].DefaultCellStyle.BackColor = Color.FromArgb(21, 69, 119);
            DGView_loading.Columns[Tloading_inls_time.Index].DefaultCellStyle.BackColor = Color.FromArgb(21, 69, 119);
            // OutFlag, OutFlag_Tpl, delay and init share one slate colour, which sets them apart
            // from the green out-flag and out-key bands around them.
            DGView_loading.Columns[Tloading_outflag.Index].DefaultCellStyle.BackColor = Color.FromArgb(75, 95, 102);
            DGView_loading.Columns[Tloading_outflag_tpl.Index].DefaultCellStyle.BackColor = Color.FromArgb(75, 95, 102);
            DGView_loading.Columns[Tloading_outflag_no.Index].DefaultCellStyle.BackColor = Color.FromArgb(49, 85, 80);
            DGView_loading.Columns[Tloading_outflag_status.Index].DefaultCellStyle.BackColor = Color.FromArgb(49, 85, 80);
            DGView_loading.Columns[Tloading_outflag_key_no.Index].DefaultCellStyle.BackColor = Color.FromArgb(30, 51, 48);
            DGView_loading.Columns[Tloading_outflag_key_status.Index].DefaultCellStyle.BackColor = Color.FromArgb(30, 51, 48);
            DGView_loading.Columns[Tloading_outkey.Index].DefaultCellStyle.BackColor = Color.FromArgb(30, 51, 48);
            DGView_loading.Columns[Tloading_outflag_ls_no.Index].DefaultCellStyle.BackColor = Color.FromArgb(49, 85, 80);
            DGView_loading.Columns[Tloading_outflag_ls_status.Index].DefaultCellStyle.BackColor = Color.FromArgb(49, 85, 80);
            DGView_loading.Columns[Tloading_outls_no.Index].DefaultCellStyle.BackColor = Color.FromArgb(49, 85, 80);
            DGView_loading.Columns[Tloading_outls_time.Index].DefaultCellStyle.BackColor = Color.FromArgb(49, 85, 80);
            DGView_loading.Columns[Tloading_delay.Index].DefaultCellStyle.BackColor = Color.FromArgb(75, 95, 102);
            DGView_loading.Columns[Tloading_init.Index].DefaultCellStyle.BackColor = Color.FromArgb(75, 95, 102);
            // From method to the last limit column, all detection settings share one colour
            // (0,80,122), so they read as a single block.
            DGView_loading.Columns[Tloading_method.Index].DefaultCellStyle.BackColor = Color.FromArgb(0, 80, 122);
            DGView_loading.Columns[Tloading_mask.Index].DefaultCellStyle.BackColor = Color.FromArgb(0, 80, 122);
            DGView_loading.Columns[Tloading_thr.Index].DefaultCellStyle.BackColor = Color.FromArgb(0, 80, 122);
            DGView_loading.Columns[Tloading_thr_negative.Index].DefaultCellStyle.BackColor = Color.FromArgb(0, 80, 122);
            DGView_loading.Columns[Tloading_pn.Index].DefaultCellStyle.BackColor = Color.FromArgb(0, 80, 122);
            DGView_loading.Columns[Tloading_coloral.Index].DefaultCellStyle.BackColor = Color.FromArgb(0, 80, 122);
            DGView_loading.Columns[Tloading_r.Index].DefaultCellStyle.BackColor = Color.FromArgb(0, 80, 122);
            DGView_loading.Columns[Tloading_g.Index].DefaultCellStyle.BackColor = Color.FromArgb(0, 80, 122);
            DGView_loading.Columns[Tloading_b.Index].DefaultCellStyle.BackColor = Color.FromArgb(0, 80, 122);
            DGView_loading.Columns[Tloading_filter.Index].DefaultCellStyle.BackColor = Color.FromArgb(0, 80, 122);
            DGView_loading.Columns[Tloading_akaze.Index].DefaultCellStyle.BackColor = Color.FromArgb(0, 80, 122);
            DGView_loading.Columns[Tloading_posx.Index].DefaultCellStyle.BackColor = Color.FromArgb(0, 80, 122);
            DGView_loading.Columns[Tloading_posy.Index].DefaultCellStyle.BackColor = Color.FromArgb(0, 80, 122);
            DGView_loading.Columns[Tloading_sizex.Index].DefaultCellStyle.BackColor = Color.FromArgb(0, 80, 122);
            DGView_loading.Columns[Tloading_sizey.Index].DefaultCellStyle.BackColor = Color.FromArgb(0, 80, 122);
            DGView_loading.Columns[Tloading_posx_dark.Index].DefaultCellStyle.BackColor = Color.FromArgb(0, 80, 122);
            DGView_loading.Columns[Tloading_posy_dark.Index].DefaultCellStyle.BackColor = Color.FromArgb(0, 80, 122);
            DGView_loading.Columns[Tloading_sizex_dark.Index].DefaultCellStyle.BackColor = Color.FromArgb(0, 80, 122);
            DGView_loading.Columns[Tloading_sizey_dark.Index].DefaultCellStyle.BackColor = Color.FromArgb(0, 80, 122);
            DGView_loading.Columns[Tloading_limit_ltx.Index].DefaultCellStyle.BackColor = Color.FromArgb(0, 80, 122);
            DGView_loading.Columns[Tloading_limit_lty.Index].DefaultCellStyle.BackColor = Color.FromArgb(0, 80, 122);
            DGView_loading.Columns[Tloading_limit_rbx.Index].DefaultCellStyle.BackColor = Color.FromArgb(0, 80, 122);
            DGView_loading.Columns[Tloading_limit_rby.Index].DefaultCellStyle.BackColor = Color.FromArgb(0, 80, 122);
            //テキスト等の色設定
            DGView_loading.DefaultCellStyle.ForeColor = Color.WhiteSmoke; //文字色
            // Text colour, fonts and right alignment match the split grid. Only the comment column
            // is set back to left alignment below.
            DGView_loading.DefaultCellStyle.Font = new Font("Meiryo UI", 11f);  //文字フォント
            DGView_loading.ColumnHeadersDefaultCellStyle.Font = new Font("Meiryo UI", 9f);     //文字フォント
            //文字の配置
            DGView_loading.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // The comment column of the loading grid is the only left-aligned column in that grid.
            DGView_loading.Columns[Tloading_comment.Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            //ヘッダ部分の細さ
            DGView_loading.RowHeadersWidth = (int)Math.Round(30 * ASHglo.DPIRate);
            // Row height and row header width are scaled by DPIRate in the same way as the split
            // grid, and before any rows exist, so every added row uses the scaled height.
            DGView_loading.RowTemplate.Height = (int)Math.Round(23 * ASHglo.DPIRate);
            //Widthの調節
            DGView_loading.Columns[Tloading_no.Index].Width = (int)Math.Round(32f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_enable.Index].Width = (int)Math.Round(50f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_comment.Index].Width = (int)Math.Round(140f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_inflag_no.Index].Width = (int)Math.Round(70f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_inflag_status.Index].Width = (int)Math.Round(65f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_inflag_key_no.Index].Width = (int)Math.Round(100f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_inflag_key_status.Index].Width = (int)Math.Round(95f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_inkey.Index].Width = (int)Math.Round(46f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_inflag_ls_no.Index].Width = (int)Math.Round(95f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_inflag_ls_status.Index].Width = (int)Math.Round(85f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_inls_no.Index].Width = (int)Math.Round(65f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_inls_time.Index].Width = (int)Math.Round(80f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_outflag.Index].Width = (int)Math.Round(60f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_outflag_tpl.Index].Width = (int)Math.Round(80f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_outflag_no.Index].Width = (int)Math.Round(77f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_outflag_status.Index].Width = (int)Math.Round(68f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_outflag_key_no.Index].Width = (int)Math.Round(105f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_outflag_key_status.Index].Width = (int)Math.Round(98f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_outkey.Index].Width = (int)Math.Round(51f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_outflag_ls_no.Index].Width = (int)Math.Round(98f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_outflag_ls_status.Index].Width = (int)Math.Round(91f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_outls_no.Index].Width = (int)Math.Round(67f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_outls_time.Index].Width = (int)Math.Round(82f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_delay.Index].Width = (int)Math.Round(50f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_init.Index].Width = (int)Math.Round(50f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_method.Index].Width = (int)Math.Round(38f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_mask.Index].Width = (int)Math.Round(24f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_thr.Index].Width = (int)Math.Round(50f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_thr_negative.Index].Width = (int)Math.Round(50f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_pn.Index].Width = (int)Math.Round(50f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_coloral.Index].Width = (int)Math.Round(46f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_r.Index].Width = (int)Math.Round(48f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_g.Index].Width = (int)Math.Round(48f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_b.Index].Width = (int)Math.Round(48f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_filter.Index].Width = (int)Math.Round(48f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_akaze.Index].Width = (int)Math.Round(62f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_posx.Index].Width = (int)Math.Round(46f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_posy.Index].Width = (int)Math.Round(46f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_sizex.Index].Width = (int)Math.Round(46f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_sizey.Index].Width = (int)Math.Round(46f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_posx_dark.Index].Width = (int)Math.Round(46f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_posy_dark.Index].Width = (int)Math.Round(46f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_sizex_dark.Index].Width = (int)Math.Round(46f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_sizey_dark.Index].Width = (int)Math.Round(46f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_limit_ltx.Index].Width = (int)Math.Round(46f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_limit_lty.Index].Width = (int)Math.Round(46f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_limit_rbx.Index].Width = (int)Math.Round(46f * ASHglo.DPIRate);
            DGView_loading.Columns[Tloading_limit_rby.Index].Width = (int)Math.Round(46f * ASHglo.DPIRate);
            // Freezing a column also freezes every column to its left. Comment is the third column
            // here, so No, Enable and Comment all stay in place while the user scrolls sideways.
            DGView_loading.Columns[Tloading_comment.Index].Frozen = true;  //テーブル横スクロール時でも先端の列を固定
        }

        /// <summary>
        /// Runs once when the form first loads. It sets the DPI layout, styles the grids, adds rows
        /// to match the owner's tables, copies their cell values and shows the split grid. Owner
        /// must be a MainWindow: a different owner type throws InvalidCastException, and no owner
        /// throws NullReferenceException at the first table access.
        /// </summary>
        private void MonitorViewTableForm_Load(object sender, System.EventArgs e){
            // Setting this to false here means every CellValueChanged raised by the copy loops
            // below is ignored.
            Trigger_opened = false;

            //Tableのダブルバッファリング
            IndependentClass.EnableDoubleBuffering(DGView_split);
            // Both grids get double buffering before they are filled with many cells.
            IndependentClass.EnableDoubleBuffering(DGView_loading);

            //TableのDPI対応
            DGView_split.Location = new Point(Convert.ToInt32(12 * ASHglo.DPIRate), Convert.ToInt32(12 * ASHglo.DPIRate));
            // Both grids take the same position, so they overlap completely. The radio buttons
            // then pick which one is visible. This replaces the separate stacked positions from
            // the designer. For example, at a DPIRate of 1.5 the position is (18,18).
            DGView_loading.Location = new Point(Convert.ToInt32(12 * ASHglo.DPIRate), Convert.ToInt32(12 * ASHglo.DPIRate));
            //TableのSizeをここで指定しないとフォーム開いた時点でTableが縮小表示される
            DGView_split.Size = new Size(Convert.ToInt32(440 * ASHglo.DPIRate), Convert.ToInt32(380 * ASHglo.DPIRate));
            // Size scales the same way. For example, 440 × 380 becomes 660 × 570 at a DPIRate of
            // 1.5. Convert.ToInt32 also rounds halves to the even number.
            DGView_loading.Size = new Size(Convert.ToInt32(440 * ASHglo.DPIRate), Convert.ToInt32(380 * ASHglo.DPIRate));
            //DGViewのAncor指定
            DGView_split.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Anchoring on all four sides makes the visible grid stretch or shrink with the form.
            DGView_loading.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            //DGVのテーブル処理はInitializeComponent()後に行うこと
            Adjust_Table();

            //データグリッドビューで表示する量だけ行を追加
            DGView_split.AllowUserToAddRows = true;
            // User row adding is switched on only while the rows are being made. It is switched
            // off again right after, which removes the blank new-row at the bottom.
            DGView_loading.AllowUserToAddRows = true;
            // Rows.Add(count) throws if count is less than 1. That is why the split grid adds rows
            // only when the owner's DGtable has at least one row; otherwise it is left with no
            // rows.
            if (((MainWindow)Owner).DGtable.Rows.Count > 0) DGView_split.Rows.Add(((MainWindow)Owner).DGtable.Rows.Count);
            // One row is added for each row of the owner's DG_loading, so row index i lines up in
            // both tables.
            DGView_loading.Rows.Add(((MainWindow)Owner).DG_loading.Rows.Count);
            // With user row adding off, there is no trailing new-row. So Rows.Count in the copy
            // loops equals the number of rows that were added, and i never goes past the end of
            // the owner table.
            DGView_split.AllowUserToAddRows = false;
            DGView_loading.AllowUserToAddRows = false;

            //通常セグメントTable
            for (int i = 0; i < DGView_split.Rows.Count; i++){
                // The source column index comes from the owner's own column fields, not from this
                // form's. This matters because the owner's DGtable splits the comment into several
                // columns, so its column positions differ from this grid's. The assignments are in
                // alphabetical order, and because each one writes a different column, the order
                // does not matter.
                DGView_split[Tnormal_adj_table.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_adj_table.Index, i].Value;
                DGView_split[Tnormal_adj_timer.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_adj_timer.Index, i].Value;
                DGView_split[Tnormal_akaze.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_akaze.Index, i].Value;
                DGView_split[Tnormal_andor.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_andor.Index, i].Value;
                DGView_split[Tnormal_audio.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_audio.Index, i].Value;
                DGView_split[Tnormal_b.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_b.Index, i].Value;
                DGView_split[Tnormal_cal.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_cal.Index, i].Value;
                // Comment is the only column that is not copied one to one: JoiningComment builds
                // it from the owner's comment columns.
                DGView_split[Tnormal_comment.Index, i].Value = JoiningComment(i);    //コメント入力の総合処理（二列目以降も考慮して列結合する必要がある）
                DGView_split[Tnormal_delay.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_delay.Index, i].Value;
                DGView_split[Tnormal_filter.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_filter.Index, i].Value;
                DGView_split[Tnormal_thr_negative.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_thr_negative.Index, i].Value;
                DGView_split[Tnormal_g.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_g.Index, i].Value;
                DGView_split[Tnormal_key.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_key.Index, i].Value;
                DGView_split[Tnormal_loop.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_loop.Index, i].Value;
                DGView_split[Tnormal_ltx.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_ltx.Index, i].Value;
                DGView_split[Tnormal_lty.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_lty.Index, i].Value;
                DGView_split[Tnormal_mask.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_mask.Index, i].Value;
                DGView_split[Tnormal_method.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_method.Index, i].Value;
                DGView_split[Tnormal_pn.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_pn.Index, i].Value;
                DGView_split[Tnormal_px.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_px.Index, i].Value;
                DGView_split[Tnormal_px_scene.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_px_scene.Index, i].Value;
                DGView_split[Tnormal_py.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_py.Index, i].Value;
                DGView_split[Tnormal_py_scene.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_py_scene.Index, i].Value;
                DGView_split[Tnormal_r.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_r.Index, i].Value;
                DGView_split[Tnormal_rbx.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_rbx.Index, i].Value;
                DGView_split[Tnormal_rby.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_rby.Index, i].Value;
                DGView_split[Tnormal_seek.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_seek.Index, i].Value;
                DGView_split[Tnormal_sleep.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_sleep.Index, i].Value;
                DGView_split[Tnormal_sx.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_sx.Index, i].Value;
                DGView_split[Tnormal_sx_scene.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_sx_scene.Index, i].Value;
                DGView_split[Tnormal_sy.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_sy.Index, i].Value;
                DGView_split[Tnormal_sync.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_sync.Index, i].Value;
                DGView_split[Tnormal_sy_scene.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_sy_scene.Index, i].Value;
                DGView_split[Tnormal_thr.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_thr.Index, i].Value;
                DGView_split[Tnormal_timing.Index, i].Value = ((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_timing.Index, i].Value;
            }

            //ローディングTable
            for (int i = 0; i < DGView_loading.Rows.Count; i++) {
                // Unlike the split loop, this loop uses this form's Tloading column indexes to
                // read the owner's DG_loading. That is correct only while the owner's loading
                // table has the same column order as this form's.
                DGView_loading[Tloading_akaze.Index, i].Value= ((MainWindow)Owner).DG_loading[Tloading_akaze.Index, i].Value;
                DGView_loading[Tloading_b.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_b.Index, i].Value;
                DGView_loading[Tloading_coloral.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_coloral.Index, i].Value;
                DGView_loading[Tloading_comment.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_comment.Index, i].Value;
                DGView_loading[Tloading_delay.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_delay.Index, i].Value;
                DGView_loading[Tloading_enable.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_enable.Index, i].Value;
                DGView_loading[Tloading_g.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_g.Index, i].Value;
                DGView_loading[Tloading_inflag_key_no.Index, i].Value= ((MainWindow)Owner).DG_loading[Tloading_inflag_key_no.Index, i].Value;
                DGView_loading[Tloading_inflag_key_status.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_inflag_key_status.Index, i].Value;
                DGView_loading[Tloading_inflag_ls_no.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_inflag_ls_no.Index, i].Value;
                DGView_loading[Tloading_inflag_ls_status.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_inflag_ls_status.Index, i].Value;
                DGView_loading[Tloading_inflag_no.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_inflag_no.Index, i].Value;
                DGView_loading[Tloading_inflag_status.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_inflag_status.Index, i].Value;
                DGView_loading[Tloading_init.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_init.Index, i].Value;
                DGView_loading[Tloading_inkey.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_inkey.Index, i].Value;
                DGView_loading[Tloading_inls_no.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_inls_no.Index, i].Value;
                DGView_loading[Tloading_inls_time.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_inls_time.Index, i].Value;
                DGView_loading[Tloading_limit_ltx.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_limit_ltx.Index, i].Value;
                DGView_loading[Tloading_limit_lty.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_limit_lty.Index, i].Value;
                DGView_loading[Tloading_limit_rbx.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_limit_rbx.Index, i].Value;
                DGView_loading[Tloading_limit_rby.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_limit_rby.Index, i].Value;
                DGView_loading[Tloading_mask.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_mask.Index, i].Value;
                DGView_loading[Tloading_method.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_method.Index, i].Value;
                DGView_loading[Tloading_no.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_no.Index, i].Value;
                DGView_loading[Tloading_outflag.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_outflag.Index, i].Value;
                DGView_loading[Tloading_outflag_key_no.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_outflag_key_no.Index, i].Value;
                DGView_loading[Tloading_outflag_key_status.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_outflag_key_status.Index, i].Value;
                DGView_loading[Tloading_outflag_ls_no.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_outflag_ls_no.Index, i].Value;
                DGView_loading[Tloading_outflag_ls_status.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_outflag_ls_status.Index, i].Value;
                DGView_loading[Tloading_outflag_no.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_outflag_no.Index, i].Value;
                DGView_loading[Tloading_outflag_status.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_outflag_status.Index, i].Value;
                DGView_loading[Tloading_outflag_tpl.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_outflag_tpl.Index, i].Value;
                DGView_loading[Tloading_outkey.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_outkey.Index, i].Value;
                DGView_loading[Tloading_outls_no.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_outls_no.Index, i].Value;
                DGView_loading[Tloading_outls_time.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_outls_time.Index, i].Value;
                DGView_loading[Tloading_posx.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_posx.Index, i].Value;
                DGView_loading[Tloading_posx_dark.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_posx_dark.Index, i].Value;
                DGView_loading[Tloading_posy.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_posy.Index, i].Value;
                DGView_loading[Tloading_posy_dark.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_posy_dark.Index, i].Value;
                DGView_loading[Tloading_r.Index, i].Value= ((MainWindow)Owner).DG_loading[Tloading_r.Index, i].Value;
                DGView_loading[Tloading_sizex.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_sizex.Index, i].Value;
                DGView_loading[Tloading_sizex_dark.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_sizex_dark.Index, i].Value;
                DGView_loading[Tloading_sizey.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_sizey.Index, i].Value;
                DGView_loading[Tloading_sizey_dark.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_sizey_dark.Index, i].Value;
                DGView_loading[Tloading_thr.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_thr.Index, i].Value;
                DGView_loading[Tloading_thr_negative.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_thr_negative.Index, i].Value;
                DGView_loading[Tloading_pn.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_pn.Index, i].Value;
                DGView_loading[Tloading_filter.Index, i].Value = ((MainWindow)Owner).DG_loading[Tloading_filter.Index, i].Value;
            }

            // Checking this radio button fires its CheckedChanged event, so the split grid shows
            // and the loading grid, which sits in the same place, is hidden.
            rdomviewtable_split.Checked = true;

            // Set only after all copies are done. From here on, any CellValueChanged comes from
            // user edits and is highlighted.
            Trigger_opened = true;
        }

        /// <summary>
        /// This handler and the loading handler below contain the same logic. Checking one radio
        /// button unchecks its sibling, so both events can fire. Each handler reads the current
        /// state of both buttons, so whichever runs last still leaves exactly one grid visible.
        /// </summary>
        private void rdomviewtable_split_CheckedChanged(object sender, System.EventArgs e) {
            // If neither button is checked, for example while the check mark passes from one
            // button to the other, neither branch runs and the visibility stays as it was.
            if (rdomviewtable_split.Checked) {
                DGView_split.Visible = true;
                DGView_loading.Visible = false;
            }
            else if (rdomviewtable_loading.Checked) {
                DGView_loading.Visible = true;
                DGView_split.Visible = false;
            }

        }

        /// <summary>
        /// Same logic as the split handler, so the result does not depend on which button's event
        /// fires last.
        /// </summary>
        private void rdomviewtable_loading_CheckedChanged(object sender, System.EventArgs e) {
            if (rdomviewtable_split.Checked) {
                DGView_split.Visible = true;
                DGView_loading.Visible = false;
            }
            else if (rdomviewtable_loading.Checked) {
                DGView_loading.Visible = true;
                DGView_split.Visible = false;
            }
        }

        /// <summary>
        /// Shared by the split grid to push edits through at once. Each committed edit then raises
        /// CellValueChanged, which highlights the cell.
        /// </summary>
        private void DGtable_CurrentCellDirtyStateChanged(object sender, System.EventArgs e){
            DataGridView pro_Table = sender as DataGridView;

            // The dirty-state event also fires when a cell becomes clean again. The check means
            // only the change to dirty triggers a commit.
            if (pro_Table.IsCurrentCellDirty){
                pro_Table.CommitEdit(DataGridViewDataErrorContexts.Commit); //これがないとチェックボックス系列は即時反映されずCellValueChangedも遅延する
            }
        }

        /// <summary>
        /// Marks a cell as edited in the split grid. It returns early when the form is hidden, or
        /// before Load has finished copying, so only real user edits are coloured.
        /// </summary>
        private void DGtable_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
            // Cell value changes that arrive while the form is hidden are ignored and leave no
            // highlight.
            if (!Visible) {
                return;
            }

            // This makes the programmatic copies in Load, which run while the flag is false, stay
            // in their column colours.
            if (!Trigger_opened) {
                return;
            }

            //変更されたセルを強調表示
            DataGridView pro_Table = sender as DataGridView;
            // The cell's own Style takes precedence over the column colour set in Adjust_Table.
            // The red stays for the life of the form, because no code here clears it, even if the
            // user types the original value back.
            pro_Table[e.ColumnIndex,e.RowIndex].Style.BackColor = Color.Firebrick;
        }

        /// <summary>
        /// Does the same for the loading grid as DGtable_CurrentCellDirtyStateChanged does for the
        /// split grid: an edit is committed as soon as the cell becomes dirty.
        /// </summary>
        private void DG_loading_CurrentCellDirtyStateChanged(object sender, System.EventArgs e) {
            DataGridView pro_Table = sender as DataGridView;
            if (pro_Table.IsCurrentCellDirty) {
                pro_Table.CommitEdit(DataGridViewDataErrorContexts.Commit); //これがないとチェックボックス系列は即時反映されずCellValueChangedも遅延する
            }
        }

        /// <summary>
        /// Loading grid version of the edit highlight. It uses the same two guards, so the values
        /// copied during Load are not marked.
        /// </summary>
        private void DG_loading_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
            if (!Visible) {
                return;
            }

            if (!Trigger_opened) {
                return;
            }

            //変更されたセルを強調表示
            DataGridView pro_Table = sender as DataGridView;
            // Edited loading cells get the same red as edited split cells. Like the copied values,
            // the edit stays in this form.
            pro_Table[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Firebrick;

        }

        /// <summary>
        /// Builds the comment text for one owner row by joining that row's comment columns. The
        /// number of columns comes from the owner's ASHData_Other_Table_Columnnumber, and the
        /// separator is the owner's ASHData_Other_Table_Delimiter. A null cell value becomes empty
        /// text through Convert.ToString.
        /// </summary>
        private string JoiningComment(int row_index){

            // With one comment column, the text of comment1 is returned with no separator.
            if (((MainWindow)Owner).ASHData_Other_Table_Columnnumber == 1) {
                return(Convert.ToString(((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_comment1.Index, row_index].Value));
            }
            else if (((MainWindow)Owner).ASHData_Other_Table_Columnnumber == 2) {
                // With two columns, the delimiter goes between the two texts. For example,
                // comment1 "Intro", delimiter " / " and comment2 "Boss" give "Intro / Boss".
                return (Convert.ToString(((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_comment1.Index, row_index].Value) + ((MainWindow)Owner).ASHData_Other_Table_Delimiter + Convert.ToString(((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_comment2.Index, row_index].Value));
            }
            else if(((MainWindow)Owner).ASHData_Other_Table_Columnnumber == 3){
                // With three columns, the delimiter goes between each pair of neighbours, so it
                // appears twice. For example, "A", "B" and "C" with "-" give "A-B-C".
                return (Convert.ToString(((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_comment1.Index, row_index].Value) + ((MainWindow)Owner).ASHData_Other_Table_Delimiter + Convert.ToString(((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_comment2.Index, row_index].Value) + ((MainWindow)Owner).ASHData_Other_Table_Delimiter + Convert.ToString(((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_comment3.Index, row_index].Value));
            }

            // Any column count other than 1, 2 or 3, including 0, puts the literal text "error"
            // into that row's comment cell.
            return ("error");
        }

    }
}
