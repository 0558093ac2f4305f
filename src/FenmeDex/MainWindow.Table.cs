/*
 * Switches the table view between two grids and toggles a set of extra columns in one of them. The
 * two preview radio buttons run the same body. Each detaches the setting-page radio handlers and
 * brings the chosen grid, the row-count box and the description box to the front. It then mirrors
 * the choice onto the setting radios, selects the first row, runs that grid's click routine and
 * reattaches the handlers. The advanced checkbox hides or shows seventeen DGtable columns together
 * and records the choice in ASHBaseData_Table_IsAdvanced.
 */
using System;
using System.Windows.Forms;

namespace FenmeDex
{
    public partial class MainWindow : Form
    {
        private void rdopreview_table_split_CheckedChanged(object sender, EventArgs e)
        {
            // Removing a fresh EventHandler works because delegates compare equal by target and
            // method. Unhooking first keeps the Checked assignments below from running the setting
            // radios' own handlers.
            rdosetting_table_split.CheckedChanged -= new EventHandler(rdosetting_table_split_CheckedChanged);
            rdosetting_table_loading.CheckedChanged -= new EventHandler(rdosetting_table_loading_CheckedChanged);
            // This branches on the split radio rather than on the sender, so it decides which grid
            // goes to the front.
            if (rdopreview_table_split.Checked)
            {
                DGtable.BringToFront();
                txtrowscount.BringToFront();
                rtxt_description.BringToFront();
                rdosetting_table_split.Checked = true;
                rdosetting_table_loading.Checked = false;
                // Clearing and then selecting row 0 leaves a single known selection before
                // DGTable_CellClickEvent runs. The grid must hold at least one row, or Rows[0]
                // throws.
                DGtable.ClearSelection();
                DGtable.Rows[0].Selected = true;
                DGTable_CellClickEvent();
            }
            else
            {
                DG_loading.BringToFront();
                txtrowscount.BringToFront();
                rtxt_description.BringToFront();
                rdosetting_table_split.Checked = false;
                rdosetting_table_loading.Checked = true;
                // Same steps as the split branch, applied to DG_loading and its click routine;
                // DG_loading likewise needs at least one row.
                DG_loading.ClearSelection();
                DG_loading.Rows[0].Selected = true;
                DG_loading_CellClickEvent();
            }
            // Reattached only after both Checked values are set, so later clicks on the setting
            // radios reach their handlers again.
            rdosetting_table_split.CheckedChanged += new EventHandler(rdosetting_table_split_CheckedChanged);
            rdosetting_table_loading.CheckedChanged += new EventHandler(rdosetting_table_loading_CheckedChanged);
        }

        /// <summary>
        /// The body matches the split handler and also branches on rdopreview_table_split, so
        /// checking either preview radio runs the same switch.
        /// </summary>
        private void rdopreview_table_loading_CheckedChanged(object sender, EventArgs e)
        {
            rdosetting_table_split.CheckedChanged -= new EventHandler(rdosetting_table_split_CheckedChanged);
            rdosetting_table_loading.CheckedChanged -= new EventHandler(rdosetting_table_loading_CheckedChanged);
            if (rdopreview_table_split.Checked)
            {
                DGtable.BringToFront();
                txtrowscount.BringToFront();
                rtxt_description.BringToFront();
                rdosetting_table_split.Checked = true;
                rdosetting_table_loading.Checked = false;
                DGtable.ClearSelection();
                DGtable.Rows[0].Selected = true;
                DGTable_CellClickEvent();
            }
            else
            {
                DG_loading.BringToFront();
                txtrowscount.BringToFront();
                rtxt_description.BringToFront();
                rdosetting_table_split.Checked = false;
                rdosetting_table_loading.Checked = true;
                DG_loading.ClearSelection();
                DG_loading.Rows[0].Selected = true;
                DG_loading_CellClickEvent();
            }
            rdosetting_table_split.CheckedChanged += new EventHandler(rdosetting_table_split_CheckedChanged);
            rdosetting_table_loading.CheckedChanged += new EventHandler(rdosetting_table_loading_CheckedChanged);
        }

        private void chksetting_table_advanced_CheckedChanged(object sender, EventArgs e)
        {
            Table_Advanced_Changing();
        }

        /// <summary>
        /// The unchecked branch hides and the checked branch shows the same seventeen columns. The
        /// flag is set in the same branch, so it always matches what is shown.
        /// </summary>
        private void Table_Advanced_Changing()
        {
            if (!chksetting_table_advanced.Checked)
            {
                ASHBaseData_Table_IsAdvanced = false;
                // Each column is looked up through its column object's Index, so the right column
                // is hidden even if column positions change.
                DGtable.Columns[Tnormal_adj_table.Index].Visible = false;
                DGtable.Columns[Tnormal_adj_timer.Index].Visible = false;
                DGtable.Columns[Tnormal_seek.Index].Visible = false;
                DGtable.Columns[Tnormal_mask.Index].Visible = false;
                DGtable.Columns[Tnormal_audio.Index].Visible = false;
                DGtable.Columns[Tnormal_px.Index].Visible = false;
                DGtable.Columns[Tnormal_py.Index].Visible = false;
                DGtable.Columns[Tnormal_sx.Index].Visible = false;
                DGtable.Columns[Tnormal_sy.Index].Visible = false;
                DGtable.Columns[Tnormal_px_scene.Index].Visible = false;
                DGtable.Columns[Tnormal_py_scene.Index].Visible = false;
                DGtable.Columns[Tnormal_sx_scene.Index].Visible = false;
                DGtable.Columns[Tnormal_sy_scene.Index].Visible = false;
                DGtable.Columns[Tnormal_ltx.Index].Visible = false;
                DGtable.Columns[Tnormal_lty.Index].Visible = false;
                DGtable.Columns[Tnormal_rbx.Index].Visible = false;
                DGtable.Columns[Tnormal_rby.Index].Visible = false;
            }
            else
            {
                ASHBaseData_Table_IsAdvanced = true;
                DGtable.Columns[Tnormal_adj_table.Index].Visible = true;
                DGtable.Columns[Tnormal_adj_timer.Index].Visible = true;
                DGtable.Columns[Tnormal_seek.Index].Visible = true;
                DGtable.Columns[Tnormal_mask.Index].Visible = true;
                DGtable.Columns[Tnormal_audio.Index].Visible = true;
                DGtable.Columns[Tnormal_px.Index].Visible = true;
                DGtable.Columns[Tnormal_py.Index].Visible = true;
                DGtable.Columns[Tnormal_sx.Index].Visible = true;
                DGtable.Columns[Tnormal_sy.Index].Visible = true;
                DGtable.Columns[Tnormal_px_scene.Index].Visible = true;
                DGtable.Columns[Tnormal_py_scene.Index].Visible = true;
                DGtable.Columns[Tnormal_sx_scene.Index].Visible = true;
                DGtable.Columns[Tnormal_sy_scene.Index].Visible = true;
                DGtable.Columns[Tnormal_ltx.Index].Visible = true;
                DGtable.Columns[Tnormal_lty.Index].Visible = true;
                DGtable.Columns[Tnormal_rbx.Index].Visible = true;
                DGtable.Columns[Tnormal_rby.Index].Visible = true;
            }
        }

        /// <summary>
        /// Disposes the designer component container only when disposing is true and the container
        /// exists, then always calls the base Form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
