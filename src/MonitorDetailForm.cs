/*
 * Shows a detail view of the owning MainWindow's monitoring state in two grids placed at the same
 * spot: one with a row for each row of the owner's DGtable, and one with a fixed 30 rows of
 * loading data. Every method reaches the owner by casting Owner to MainWindow, so the form must be
 * shown with a MainWindow owner before Load runs. Load styles both grids, adds their rows and
 * fills the fixed columns through ReloadNo_Comment_Thr_PN_And_Split and ReloadComment_Thr_Loading.
 * The ReloadResult methods then overwrite only the measured values, status, timer and row colors.
 * The Split and Load buttons switch which grid is visible and resize the form to fit it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FenmeDex.WindowForm
{
    public partial class MonitorDetailForm : Form
    {
        /// <summary>
        /// Only builds the controls; sizing, styling and row filling wait for Load, because Owner
        /// is set after construction.
        /// </summary>
        public MonitorDetailForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on first show. The order matters: both grids are styled and their rows added before
        /// the two fill methods run, because those methods write by row index and would throw on a
        /// grid with too few rows.
        /// </summary>
        private void Monitor_detail_Load(object sender, EventArgs e)
        {
            // COMMON：DataGridView
            IndependentClass.EnableDoubleBuffering(DGDetail_split);
            IndependentClass.EnableDoubleBuffering(DGDetail_loading);

            // Mode separate
            DGDetail_split.Visible = true;
            // Both grids sit at (0,0), so visibility alone decides which one the user sees; the
            // split grid is the starting view.
            DGDetail_loading.Visible = false;

            // Set layout
            DGDetail_split.Location = new Point(0, 0);
            DGDetail_loading.Location = new Point(0, 0);
            // Sizes are design pixels scaled by ASHglo.DPIRate and rounded by Math.Round, which by
            // default rounds halves to even. With a rate of 1.25 the form becomes 740 x 438, since
            // 437.5 rounds to 438. These values replace the designer sizes.
            Size = new Size((int)Math.Round(592 * ASHglo.DPIRate), (int)Math.Round(350 * ASHglo.DPIRate));
            DGDetail_split.Size = new Size((int)Math.Round(574 * ASHglo.DPIRate), (int)Math.Round(254 * ASHglo.DPIRate));
            DGDetail_loading.Size = new Size((int)Math.Round(570 * ASHglo.DPIRate), (int)Math.Round(300 * ASHglo.DPIRate));

            //COMMON: Table Setting
            DGDetail_split.AllowUserToResizeRows = false;
            DGDetail_split.AllowUserToAddRows = false;
            DGDetail_split.AllowUserToDeleteRows = false;
            DGDetail_split.ReadOnly = true;
            // Copies cell text without header text, which is what Ctrl+C in DGsplit_KeyDown puts
            // on the clipboard.
            DGDetail_split.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            // Turning header visual styles off is what lets the custom header back colors below
            // take effect.
            DGDetail_split.EnableHeadersVisualStyles = false;
            DGDetail_split.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            DGDetail_split.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            // COMMON: Color and CellStyle of Table
            DGDetail_split.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(84, 86, 88);
            DGDetail_split.RowHeadersDefaultCellStyle.BackColor = Color.FromArgb(84, 86, 88);
            DGDetail_split.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.WhiteSmoke;
            DGDetail_split.RowHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.WhiteSmoke;
            DGDetail_split.DefaultCellStyle.BackColor = Color.FromArgb(40, 42, 44);
            DGDetail_split.DefaultCellStyle.ForeColor = System.Drawing.Color.WhiteSmoke;
            DGDetail_split.DefaultCellStyle.Font = new Font("Meiryo UI", 11f);  // row cell
            DGDetail_split.ColumnHeadersDefaultCellStyle.Font = new Font("Meiryo UI", 9f);  // column cell
            // Every column defaults to right alignment; the next line overrides only the comment
            // column.
            DGDetail_split.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;  // Numeric, Right alignment
            DGDetail_split.Columns[Tcomment.Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;  // Comment, left alignment
            DGDetail_split.RowHeadersWidth = (int)Math.Round(30 * ASHglo.DPIRate); //大分類ボックスの横幅
            DGDetail_split.RowTemplate.Height = (int)Math.Round(23 * ASHglo.DPIRate);   // 各行の高さ
            // Change width
            DGDetail_split.Columns[Tno.Index].Width = (int)Math.Round(34 * ASHglo.DPIRate);
            // These widths replace the designer's 70-pixel widths and are scaled the same way as
            // the form size.
            DGDetail_split.Columns[Tcomment.Index].Width = (int)Math.Round(140 * ASHglo.DPIRate);
            DGDetail_split.Columns[Tnow.Index].Width = (int)Math.Round(70 * ASHglo.DPIRate);
            DGDetail_split.Columns[Tmax.Index].Width = (int)Math.Round(70 * ASHglo.DPIRate);
            DGDetail_split.Columns[Tmin.Index].Width = (int)Math.Round(70 * ASHglo.DPIRate);
            DGDetail_split.Columns[Tthr.Index].Width = (int)Math.Round(70 * ASHglo.DPIRate);
            DGDetail_split.Columns[Tpn.Index].Width = (int)Math.Round(34 * ASHglo.DPIRate);
            DGDetail_split.Columns[Tand.Index].Width = (int)Math.Round(34 * ASHglo.DPIRate);

            // The loading grid gets the same behavior and colors as the split grid; only its
            // columns differ, with wider status and timer columns.
            DGDetail_loading.AllowUserToResizeRows = false;
            DGDetail_loading.AllowUserToAddRows = false;
            DGDetail_loading.AllowUserToDeleteRows = false;
            DGDetail_loading.ReadOnly = true;
            DGDetail_loading.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            DGDetail_loading.EnableHeadersVisualStyles = false;
            DGDetail_loading.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            DGDetail_loading.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            // COMMON: Color and CellStyle of Table
            DGDetail_loading.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(84, 86, 88);
            DGDetail_loading.RowHeadersDefaultCellStyle.BackColor = Color.FromArgb(84, 86, 88);
            DGDetail_loading.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.WhiteSmoke;
            DGDetail_loading.RowHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.WhiteSmoke;
            DGDetail_loading.DefaultCellStyle.BackColor = Color.FromArgb(40, 42, 44);
            DGDetail_loading.DefaultCellStyle.ForeColor = System.Drawing.Color.WhiteSmoke;
            DGDetail_loading.DefaultCellStyle.Font = new Font("Meiryo UI", 11f);  // row cell
            DGDetail_loading.ColumnHeadersDefaultCellStyle.Font = new Font("Meiryo UI", 9f);  // column cell
            DGDetail_loading.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;  // Numeric, Right alignment
            DGDetail_loading.Columns[Tloading_comment.Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;  // Comment, left alignment
            DGDetail_loading.RowHeadersWidth = (int)Math.Round(30 * ASHglo.DPIRate); //大分類ボックスの横幅
            DGDetail_loading.RowTemplate.Height = (int)Math.Round(23 * ASHglo.DPIRate);   // 各行の高さ
            DGDetail_loading.Columns[Tloading_no.Index].Width = (int)Math.Round(34 * ASHglo.DPIRate);
            DGDetail_loading.Columns[Tloading_comment.Index].Width = (int)Math.Round(140 * ASHglo.DPIRate);
            DGDetail_loading.Columns[Tloading_now.Index].Width = (int)Math.Round(70 * ASHglo.DPIRate);
            DGDetail_loading.Columns[Tloading_max.Index].Width = (int)Math.Round(70 * ASHglo.DPIRate);
            DGDetail_loading.Columns[Tloading_min.Index].Width = (int)Math.Round(70 * ASHglo.DPIRate);
            DGDetail_loading.Columns[Tloading_thr.Index].Width = (int)Math.Round(70 * ASHglo.DPIRate);
            DGDetail_loading.Columns[Tloading_status.Index].Width = (int)Math.Round(90 * ASHglo.DPIRate);
            DGDetail_loading.Columns[Tloading_timer.Index].Width = (int)Math.Round(100 * ASHglo.DPIRate);

            // Process to show name and threshold
            if (((MainWindow)Owner).DGtable.Rows.Count > 0) DGDetail_split.Rows.Add(((MainWindow)Owner).DGtable.Rows.Count);
            // The split grid gets one row for each owner DGtable row. The guard is needed because
            // Rows.Add throws for a count below one. The loading grid always gets 30 rows,
            // matching the 1-to-30 loops in the loading methods.
            DGDetail_loading.Rows.Add(30);

            // Mode split
            ReloadNo_Comment_Thr_PN_And_Split();

            // Mode loading
            ReloadComment_Thr_Loading();
        }

        /// <summary>
        /// Restores the split layout size used in Load and hides the loading grid; cell contents
        /// are left untouched.
        /// </summary>
        private void btnshowsplit_Click(object sender, EventArgs e)
        {
            // Set size
            Size = new Size((int)Math.Round(592 * ASHglo.DPIRate), (int)Math.Round(350 * ASHglo.DPIRate));
            DGDetail_split.Size = new Size((int)Math.Round(574 * ASHglo.DPIRate), (int)Math.Round(254 * ASHglo.DPIRate));

            // Mode separate
            DGDetail_split.Visible = true;
            DGDetail_loading.Visible = false;
        }

        /// <summary>
        /// Widens the form to the 712-pixel loading layout, with a 694-pixel grid, and keeps the
        /// height of the split view. This replaces the 570 x 300 grid size set in Load.
        /// </summary>
        private void btnshowloading_Click(object sender, EventArgs e)
        {
            // Set size
            Size = new Size((int)Math.Round(712 * ASHglo.DPIRate), (int)Math.Round(350 * ASHglo.DPIRate));
            DGDetail_loading.Size = new Size((int)Math.Round(694 * ASHglo.DPIRate), (int)Math.Round(254 * ASHglo.DPIRate));

            // Mode separate
            DGDetail_split.Visible = false;
            DGDetail_loading.Visible = true;
        }

        /// <summary>
        /// Fills the fixed columns of the split grid from the owner's DGtable, row by row, and
        /// clears any highlight left by ReloadResult. The split grid must have at least as many
        /// rows as DGtable, which Load arranges. Only the scroll step is inside the try, so a
        /// DGtable that has grown since Load makes the loop throw to the caller.
        /// </summary>
        internal void ReloadNo_Comment_Thr_PN_And_Split()
        {
            for (int i = 0; i <= ((MainWindow)this.Owner).DGtable.Rows.Count - 1; i++)
            {
                // Threshold, PN and And cells are copied as objects without conversion, so the
                // grid shows whatever the owner cells hold.
                DGDetail_split[Tno.Index, i].Value = ((MainWindow)this.Owner).DGtable[((MainWindow)this.Owner).Tnormal_sync.Index, i].Value;
                DGDetail_split[Tcomment.Index, i].Value = JoiningComment(i);
                DGDetail_split[Tthr.Index, i].Value = ((MainWindow)this.Owner).DGtable[((MainWindow)this.Owner).Tnormal_thr.Index, i].Value;
                DGDetail_split[Tpn.Index, i].Value = ((MainWindow)this.Owner).DGtable[((MainWindow)this.Owner).Tnormal_pn.Index, i].Value;
                DGDetail_split[Tand.Index, i].Value = ((MainWindow)this.Owner).DGtable[((MainWindow)this.Owner).Tnormal_andor.Index, i].Value;

                // Change to default color
                DGDetail_split.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(40, 42, 44);
            }

            // Scroll up
            try
            {
                // Scrolls so that the row at Sync_initialnumber[lap_order - 1] is at the top. Any
                // failure is caught and the scroll position is kept, for example lap_order 0
                // giving index -1, or a row the grid can't scroll to.
                DGDetail_split.FirstDisplayedScrollingRowIndex = ((MainWindow)this.Owner).Sync_initialnumber[((MainWindow)this.Owner).lap_order - 1];
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fills number, comment and threshold for the 30 loading rows. The displayed numbers are 1
        /// to 30, while grid rows and owner DG_loading rows are 0 to 29, so DG_loading must have at
        /// least 30 rows.
        /// </summary>
        internal void ReloadComment_Thr_Loading()
        {
            for (int i = 1; i <= 30; i++)
            {
                DGDetail_loading[Tloading_no.Index, i - 1].Value = i;
                DGDetail_loading[Tloading_comment.Index, i - 1].Value = ((MainWindow)this.Owner).DG_loading[((MainWindow)this.Owner).Tloading_comment.Index, i - 1].Value;
                DGDetail_loading[Tloading_thr.Index, i - 1].Value = ((MainWindow)this.Owner).DG_loading[((MainWindow)this.Owner).Tloading_thr.Index, i - 1].Value;
            }
        }

        /// <summary>
        /// Combines the split, reset and loading refreshes of the three methods below under one
        /// layout suspension; each part runs only when its owner trigger flag is true. All three
        /// share one try, so an exception in the split part also skips reset and loading, and
        /// whatever was written before it stays.
        /// </summary>
        internal void ReloadResult()
        {
            try
            {
                // ResumeLayout in the finally block pairs with this call, so layout resumes even
                // when the catch swallows an error.
                this.SuspendLayout();  // To improve speed

                // Split
                if (((MainWindow)this.Owner).Trigger_Monitor_split == true)
                {
                    // The current lap covers a block of grid rows starting at
                    // Sync_initialnumber[lap_order] and spanning Sync_eachcount[lap_order] rows; a
                    // start of 4 and a count of 3 give rows 4 to 6.
                    int rowno = ((MainWindow)this.Owner).Sync_initialnumber[((MainWindow)this.Owner).lap_order];
                    // Rows in the block whose Array_matching entry is 1 turn SaddleBrown and the
                    // rest turn 60,62,64. That is a different shade from the 40,42,44 that
                    // ReloadNo_Comment_Thr_PN_And_Split restores, so rows refreshed this lap
                    // differ from rows last reset.
                    int rowno_end = rowno - 1 + ((MainWindow)this.Owner).Sync_eachcount[((MainWindow)this.Owner).lap_order];

                    for (int i = rowno; i <= rowno_end; i++)
                    {
                        // Result arrays count from 1 within the lap: grid row i reads element i -
                        // rowno + 1, so rows 4, 5 and 6 read elements 1, 2 and 3. Element 0
                        // belongs to the reset row written below.
                        DGDetail_split[Tnow.Index, i].Value = ((MainWindow)this.Owner).Result_nowval_split[i - rowno + 1].ToString("0.00");
                        DGDetail_split[Tmax.Index, i].Value = ((MainWindow)this.Owner).Result_maxval_split[i - rowno + 1].ToString("0.00");
                        DGDetail_split[Tmin.Index, i].Value = ((MainWindow)this.Owner).Result_minval_split[i - rowno + 1].ToString("0.00");

                        // Change color
                        if (((MainWindow)this.Owner).Array_matching[i - rowno + 1] == 1)
                            DGDetail_split.Rows[i].DefaultCellStyle.BackColor = Color.SaddleBrown;
                        else
                            DGDetail_split.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(60, 62, 64);
                    }
                }

                // Reset
                if (((MainWindow)this.Owner).Trigger_Monitor_reset == true)
                {
                    // Reset always writes grid row 0 from element 0 of the split result arrays,
                    // whatever lap_order is.
                    DGDetail_split[Tnow.Index, 0].Value = ((MainWindow)this.Owner).Result_nowval_split[0].ToString("0.00");
                    DGDetail_split[Tmax.Index, 0].Value = ((MainWindow)this.Owner).Result_maxval_split[0].ToString("0.00");
                    DGDetail_split[Tmin.Index, 0].Value = ((MainWindow)this.Owner).Result_minval_split[0].ToString("0.00");
                }

                // Loading
                if (((MainWindow)this.Owner).Trigger_Monitor_loading == true)
                {
                    for (int i = 1; i <= 30; i++)
                    {
                        DGDetail_loading[Tloading_now.Index, i - 1].Value = ((MainWindow)this.Owner).Result_nowval_loading[i].ToString("0.00");
                        DGDetail_loading[Tloading_max.Index, i - 1].Value = ((MainWindow)this.Owner).Result_maxval_loading[i].ToString("0.00");
                        DGDetail_loading[Tloading_min.Index, i - 1].Value = ((MainWindow)this.Owner).Result_minval_loading[i].ToString("0.00");

                        // Status 0, 1 and 2 map to display text; any other value writes nothing,
                        // so the cell keeps its previous text.
                        if (((MainWindow)this.Owner).Status_loading[i] == 0)
                            DGDetail_loading[Tloading_status.Index, i - 1].Value = "0:Yet";
                        else if (((MainWindow)this.Owner).Status_loading[i] == 1)
                            DGDetail_loading[Tloading_status.Index, i - 1].Value = "1:Positive";
                        else if (((MainWindow)this.Owner).Status_loading[i] == 2)
                            DGDetail_loading[Tloading_status.Index, i - 1].Value = "2:Negative";

                        // The elapsed milliseconds are cast to int and shown as minutes, seconds
                        // and milliseconds, so 65,432 ms shows 01:05:432. The mm field holds only
                        // the minutes part: one hour, two minutes and five seconds shows
                        // 02:05:000.
                        DGDetail_loading[Tloading_timer.Index, i - 1].Value = new TimeSpan(0, 0, 0, 0, (int)((MainWindow)this.Owner).Stopwatch_loading[i].ElapsedMilliseconds).ToString(@"mm\:ss\:fff"); // Timer

                        // Change color
                        if (Convert.ToDouble(DGDetail_loading[Tloading_now.Index, i - 1].Value) >= Convert.ToDouble(DGDetail_loading[Tloading_thr.Index, i - 1].Value))
                            DGDetail_loading.Rows[i - 1].DefaultCellStyle.BackColor = Color.SaddleBrown;
                        else
                            DGDetail_loading.Rows[i - 1].DefaultCellStyle.BackColor = Color.FromArgb(40, 42, 44);
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                this.ResumeLayout();  // To improve speed
            }
        }

        /// <summary>
        /// The split part of ReloadResult on its own, so the lap block can be refreshed without
        /// touching the reset row or the loading grid.
        /// </summary>
        internal void ReloadResult_Split()
        {
            try
            {
                this.SuspendLayout();  // To improve speed

                // Split
                if (((MainWindow)this.Owner).Trigger_Monitor_split == true)
                {
                    // Same row block and 1-based result indexing as in ReloadResult. If the block
                    // runs past the grid's last row, the write throws and the catch stops the
                    // refresh at that row.
                    int rowno = ((MainWindow)this.Owner).Sync_initialnumber[((MainWindow)this.Owner).lap_order];
                    int rowno_end = rowno - 1 + ((MainWindow)this.Owner).Sync_eachcount[((MainWindow)this.Owner).lap_order];
                    
                    for (int i = rowno; i <= rowno_end; i++)
                    {
                        DGDetail_split[Tnow.Index, i].Value = ((MainWindow)this.Owner).Result_nowval_split[i - rowno + 1].ToString("0.00");
                        DGDetail_split[Tmax.Index, i].Value = ((MainWindow)this.Owner).Result_maxval_split[i - rowno + 1].ToString("0.00");
                        DGDetail_split[Tmin.Index, i].Value = ((MainWindow)this.Owner).Result_minval_split[i - rowno + 1].ToString("0.00");

                        // Change color
                        if (((MainWindow)this.Owner).Array_matching[i - rowno + 1] == 1)
                            DGDetail_split.Rows[i].DefaultCellStyle.BackColor = Color.SaddleBrown;
                        else
                            DGDetail_split.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(60, 62, 64);
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                this.ResumeLayout();  // To improve speed
            }
        }

        /// <summary>
        /// Writes only the reset row (grid row 0, result element 0), and only when
        /// Trigger_Monitor_reset is true.
        /// </summary>
        internal void ReloadResult_Reset()
        {
            try
            {
                this.SuspendLayout();  // To improve speed

                // Reset
                if (((MainWindow)this.Owner).Trigger_Monitor_reset == true)
                {
                    DGDetail_split[Tnow.Index, 0].Value = ((MainWindow)this.Owner).Result_nowval_split[0].ToString("0.00");
                    DGDetail_split[Tmax.Index, 0].Value = ((MainWindow)this.Owner).Result_maxval_split[0].ToString("0.00");
                    DGDetail_split[Tmin.Index, 0].Value = ((MainWindow)this.Owner).Result_minval_split[0].ToString("0.00");
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                this.ResumeLayout();  // To improve speed
            }
        }

        /// <summary>
        /// The loading part of ReloadResult on its own: when Trigger_Monitor_loading is true it
        /// writes now, max, min, status, timer and highlight for all 30 rows, with the same index
        /// and parsing rules.
        /// </summary>
        internal void ReloadResult_Loading()
        {
            try
            {
                this.SuspendLayout();  // To improve speed

                // Loading
                if (((MainWindow)this.Owner).Trigger_Monitor_loading == true)
                {
                    for (int i = 1; i <= 30; i++)
                    {
                        DGDetail_loading[Tloading_now.Index, i - 1].Value = ((MainWindow)this.Owner).Result_nowval_loading[i].ToString("0.00");
                        DGDetail_loading[Tloading_max.Index, i - 1].Value = ((MainWindow)this.Owner).Result_maxval_loading[i].ToString("0.00");
                        DGDetail_loading[Tloading_min.Index, i - 1].Value = ((MainWindow)this.Owner).Result_minval_loading[i].ToString("0.00");

                        if (((MainWindow)this.Owner).Status_loading[i] == 0)
                            DGDetail_loading[Tloading_status.Index, i - 1].Value = "0:Yet";
                        else if (((MainWindow)this.Owner).Status_loading[i] == 1)
                            DGDetail_loading[Tloading_status.Index, i - 1].Value = "1:Positive";
                        else if (((MainWindow)this.Owner).Status_loading[i] == 2)
                            DGDetail_loading[Tloading_status.Index, i - 1].Value = "2:Negative";

                        DGDetail_loading[Tloading_timer.Index, i - 1].Value = new TimeSpan(0, 0, 0, 0, (int)((MainWindow)this.Owner).Stopwatch_loading[i].ElapsedMilliseconds).ToString(@"mm\:ss\:fff"); // Timer

                        // Change color
                        if (Convert.ToDouble(DGDetail_loading[Tloading_now.Index, i - 1].Value) >= Convert.ToDouble(DGDetail_loading[Tloading_thr.Index, i - 1].Value))
                            DGDetail_loading.Rows[i - 1].DefaultCellStyle.BackColor = Color.SaddleBrown;
                        else
                            DGDetail_loading.Rows[i - 1].DefaultCellStyle.BackColor = Color.FromArgb(40, 42, 44);
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                this.ResumeLayout();  // To improve speed
            }
        }

        /// <summary>
        /// Handles Ctrl+V and Ctrl+C for the split grid; other keys are ignored here. Without a
        /// current cell nothing happens, because the paste starts from that cell. Ctrl+C copies the
        /// selected cells in the header-free mode set in Load.
        /// </summary>
        private void DGsplit_KeyDown(Object sender, KeyEventArgs e)
        {
            // Not selecting individual cells
            if (DGDetail_split.CurrentCell == null)
                return;

            // Ctrl + c か、ctrl + v
            if (e.Control)
            {
                // Ctrl + v
                if (e.KeyCode == Keys.V)
                {
                    // Clipboard data
                    string s = Clipboard.GetText();

                    // When it is not copied
                    if (string.IsNullOrEmpty(s))
                        return;

                    // Unify linebreak codes
                    s = s.Replace("\r\n", "\n");
                    // CRLF is replaced first so that its CR doesn't become a second break and an
                    // empty line. All trailing breaks are trimmed next; otherwise a trailing break
                    // would paste an empty string into the next row's first cell.
                    s = s.Replace("\r", "\n");

                    // Delete the last linebreak code
                    s = s.TrimEnd(Convert.ToChar("\n"));

                    // String of clipboard data → one-dimensional array divided by linebreaks into array[]
                    string[] lines = s.Split(Convert.ToChar("\n"));

                    // Number of rows
                    Console.WriteLine("コピーした行列の行数: " + lines.Count().ToString());

                    // Number of tabs per row
                    int tabnum = MainWindow.CountChar(lines[0], Convert.ToChar("\t"));
                    Console.WriteLine("コピーした行列の1行あたりのタブの数: " + tabnum.ToString());

                    // Currently Selected Row and Column Numbers
                    int rindex = DGDetail_split.CurrentCell.RowIndex;
                    int cindex = DGDetail_split.CurrentCell.ColumnIndex;
                    // Pasting starts at this cell and moves right and down. Lines below the last
                    // grid row and words right of the last column are dropped, and grid rows
                    // beyond the pasted line count are left alone.
                    Console.WriteLine("選択中のセルの座標: (" + cindex.ToString() + ", " + rindex.ToString() + ")");

                    // Paste row by row
                    for (int i = 0; i <= DGDetail_split.Rows.Count - rindex - 1; i++)
                    {
                        // Array[] (one-dimensional array) divided by \t
                        if (lines.Count() >= i + 1)
                        {
                            string[] words = lines[i].Split(Convert.ToChar("\t"));

                            // paste
                            for (int j = 0; j <= DGDetail_split.Columns.Count - cindex - 1; j++)
                            {
                                // The tab count of the first line caps the columns for every line.
                                // With the current cell at column 1 and a first line "a\tb" (one
                                // tab), each line fills at most columns 1 and 2. A later line of
                                // just "c" fills only column 1, because j must also stay below its
                                // word count.
                                if (tabnum >= j && j < words.Length)
                                {
                                    // Values go straight into cells even though the grid is
                                    // ReadOnly, which blocks only editing by the user.
                                    DGDetail_split[cindex + j, rindex + i].Value = words[j];
                                }
                            }
                        }
                    }
                }

                // Ctrl + c
                else if (e.KeyCode == Keys.C)
                {
                    //クリップボードにコピー
                    Clipboard.SetDataObject(DGDetail_split.GetClipboardContent());
                }
            }
        }

        /// <summary>
        /// Same paste and copy handling as DGsplit_KeyDown, applied to the loading grid and its 30
        /// rows.
        /// </summary>
        private void DGloading_KeyDown(Object sender, KeyEventArgs e)
        {
            // Not selecting individual cells
            if (DGDetail_loading.CurrentCell == null)
                return;

            // Ctrl + c か、ctrl + v
            if (e.Control)
            {
                // Ctrl + v
                if (e.KeyCode == Keys.V)
                {
                    // Clipboard data
                    string s = Clipboard.GetText();

                    // When it is not copied
                    if (string.IsNullOrEmpty(s))
                        return;

                    // Unify linebreak codes
                    s = s.Replace("\r\n", "\n");
                    s = s.Replace("\r", "\n");

                    // Delete the last linebreak code
                    s = s.TrimEnd(Convert.ToChar("\n"));

                    // String of clipboard data → one-dimensional array divided by linebreaks into array[]
                    string[] lines = s.Split(Convert.ToChar("\n"));

                    // Number of rows
                    Console.WriteLine("コピーした行列の行数: " + lines.Count().ToString());

                    // Number of tabs per row
                    int tabnum = MainWindow.CountChar(lines[0], Convert.ToChar("\t"));
                    Console.WriteLine("コピーした行列の1行あたりのタブの数: " + tabnum.ToString());

                    // Currently Selected Row and Column Numbers
                    int rindex = DGDetail_loading.CurrentCell.RowIndex;
                    int cindex = DGDetail_loading.CurrentCell.ColumnIndex;
                    Console.WriteLine("選択中のセルの座標: (" + cindex.ToString() + ", " + rindex.ToString() + ")");

                    // Paste row by row
                    for (int i = 0; i <= DGDetail_loading.Rows.Count - rindex - 1; i++)
                    {
                        // Array[] (one-dimensional array) divided by \t
                        if (lines.Count() >= i + 1)
                        {
                            string[] words = lines[i].Split(Convert.ToChar("\t"));

                            // paste
                            for (int j = 0; j <= DGDetail_loading.Columns.Count - cindex - 1; j++)
                            {
                                if (tabnum >= j && j < words.Length)
                                {
                                    DGDetail_loading[cindex + j, rindex + i].Value = words[j];
                                }
                            }
                        }
                    }
                }

                // Ctrl + c
                else if (e.KeyCode == Keys.C)
                {
                    //クリップボードにコピー
                    Clipboard.SetDataObject(DGDetail_loading.GetClipboardContent());
                }
            }
        }

        /// <summary>
        /// Builds the split grid's comment text from one, two or three owner comment columns, as
        /// set by ASHData_Other_Table_Columnnumber, joined by ASHData_Other_Table_Delimiter; any
        /// other count returns the literal "error". Convert.ToString turns a null cell into an
        /// empty string, so with delimiter "/" and cells "A" and null the result is "A/".
        /// </summary>
        private string JoiningComment(int row_index)
        {
            // 1 lines
            if (((MainWindow)this.Owner).ASHData_Other_Table_Columnnumber == 1)
                return Convert.ToString(((MainWindow)this.Owner).DGtable[((MainWindow)this.Owner).Tnormal_comment1.Index, row_index].Value);

            // 2 lines
            else if (((MainWindow)this.Owner).ASHData_Other_Table_Columnnumber == 2)
                return Convert.ToString(((MainWindow)this.Owner).DGtable[((MainWindow)this.Owner).Tnormal_comment1.Index, row_index].Value) + ((MainWindow)this.Owner).ASHData_Other_Table_Delimiter + Convert.ToString(((MainWindow)this.Owner).DGtable[((MainWindow)this.Owner).Tnormal_comment2.Index, row_index].Value);

            // 3 lines
            else if (((MainWindow)this.Owner).ASHData_Other_Table_Columnnumber == 3)
                return Convert.ToString(((MainWindow)this.Owner).DGtable[((MainWindow)this.Owner).Tnormal_comment1.Index, row_index].Value) + ((MainWindow)this.Owner).ASHData_Other_Table_Delimiter + Convert.ToString(((MainWindow)this.Owner).DGtable[((MainWindow)this.Owner).Tnormal_comment2.Index, row_index].Value) + ((MainWindow)this.Owner).ASHData_Other_Table_Delimiter + Convert.ToString(((MainWindow)this.Owner).DGtable[((MainWindow)this.Owner).Tnormal_comment3.Index, row_index].Value);

            else
                return "error";
        }
    }
}
