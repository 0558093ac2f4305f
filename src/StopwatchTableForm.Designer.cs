namespace FenmeDex.WindowForm
{
	partial class StopwatchTableForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStripMenuItem ClearPersonalBestToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ClearBestTimeToolStripMenuItem;
		internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem InitializeToolStripMenuItem;
		internal System.Windows.Forms.ContextMenuStrip ContextMenuStrip1;
		internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
		internal System.Windows.Forms.DataGridViewTextBoxColumn dgsw_splittime;
		internal System.Windows.Forms.DataGridViewTextBoxColumn dgsw_segmenttime;
		internal System.Windows.Forms.DataGridViewTextBoxColumn dgsw_vs_pb;
		internal System.Windows.Forms.DataGridViewTextBoxColumn dgsw_delta_pb;
		internal System.Windows.Forms.DataGridViewTextBoxColumn dgsw_delta_best;
		internal System.Windows.Forms.DataGridViewTextBoxColumn dgsw_bestsplittime;
		internal System.Windows.Forms.DataGridViewTextBoxColumn dgsw_splittime_pb;
		internal System.Windows.Forms.DataGridViewTextBoxColumn dgsw_segmenttime_pb;
		internal System.Windows.Forms.DataGridViewTextBoxColumn dgsw_splittime_best;
		internal System.Windows.Forms.DataGridViewTextBoxColumn dgsw_segmenttime_best;
		internal System.Windows.Forms.DataGridViewTextBoxColumn dgsw_comment;
		internal System.Windows.Forms.DataGridViewTextBoxColumn dgsw_vs_best;
		internal System.Windows.Forms.DataGridView DGStopwatch;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ClearPersonalBestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ClearBestTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.InitializeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.dgsw_splittime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgsw_segmenttime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgsw_vs_pb = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgsw_delta_pb = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgsw_delta_best = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgsw_bestsplittime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgsw_splittime_pb = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgsw_segmenttime_pb = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgsw_splittime_best = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgsw_segmenttime_best = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgsw_comment = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgsw_vs_best = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DGStopwatch = new System.Windows.Forms.DataGridView();
			this.ContextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DGStopwatch)).BeginInit();
			this.SuspendLayout();
			// 
			// ClearPersonalBestToolStripMenuItem
			// 
			this.ClearPersonalBestToolStripMenuItem.Margin = new System.Windows.Forms.Padding(0, 8, 0, 8);
			this.ClearPersonalBestToolStripMenuItem.Name = "ClearPersonalBestToolStripMenuItem";
			this.ClearPersonalBestToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.ClearPersonalBestToolStripMenuItem.Text = "Clear Personal Best";
			this.ClearPersonalBestToolStripMenuItem.Click += new System.EventHandler(this.ClearPersonalBestToolStripMenuItem_Click);
			// 
			// ClearBestTimeToolStripMenuItem
			// 
			this.ClearBestTimeToolStripMenuItem.Margin = new System.Windows.Forms.Padding(0, 8, 0, 8);
			this.ClearBestTimeToolStripMenuItem.Name = "ClearBestTimeToolStripMenuItem";
			this.ClearBestTimeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.ClearBestTimeToolStripMenuItem.Text = "Clear Best time";
			this.ClearBestTimeToolStripMenuItem.Click += new System.EventHandler(this.ClearBestTimeToolStripMenuItem_Click);
			// 
			// ToolStripSeparator2
			// 
			this.ToolStripSeparator2.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
			this.ToolStripSeparator2.Name = "ToolStripSeparator2";
			this.ToolStripSeparator2.Size = new System.Drawing.Size(177, 6);
			// 
			// InitializeToolStripMenuItem
			// 
			this.InitializeToolStripMenuItem.Margin = new System.Windows.Forms.Padding(0, 8, 0, 8);
			this.InitializeToolStripMenuItem.Name = "InitializeToolStripMenuItem";
			this.InitializeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.InitializeToolStripMenuItem.Text = "Initialize";
			this.InitializeToolStripMenuItem.Click += new System.EventHandler(this.InitializeToolStripMenuItem_Click);
			// 
			// ContextMenuStrip1
			// 
			this.ContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.InitializeToolStripMenuItem,
			this.ToolStripSeparator2,
			this.ClearBestTimeToolStripMenuItem,
			this.ToolStripSeparator1,
			this.ClearPersonalBestToolStripMenuItem});
			this.ContextMenuStrip1.Name = "ContextMenuStrip1";
			this.ContextMenuStrip1.Size = new System.Drawing.Size(181, 156);
			// 
			// ToolStripSeparator1
			// 
			this.ToolStripSeparator1.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
			this.ToolStripSeparator1.Name = "ToolStripSeparator1";
			this.ToolStripSeparator1.Size = new System.Drawing.Size(177, 6);
			// 
			// dgsw_splittime
			// 
			this.dgsw_splittime.HeaderText = "Split time";
			this.dgsw_splittime.Name = "dgsw_splittime";
			this.dgsw_splittime.Width = 70;
			// 
			// dgsw_segmenttime
			// 
			this.dgsw_segmenttime.HeaderText = "Seg. time";
			this.dgsw_segmenttime.Name = "dgsw_segmenttime";
			this.dgsw_segmenttime.Width = 70;
			// 
			// dgsw_vs_pb
			// 
			this.dgsw_vs_pb.HeaderText = "VS PB";
			this.dgsw_vs_pb.Name = "dgsw_vs_pb";
			this.dgsw_vs_pb.Width = 70;
			// 
			// dgsw_delta_pb
			// 
			this.dgsw_delta_pb.HeaderText = "Delta PB";
			this.dgsw_delta_pb.Name = "dgsw_delta_pb";
			this.dgsw_delta_pb.Width = 70;
			// 
			// dgsw_delta_best
			// 
			this.dgsw_delta_best.HeaderText = "Delta Best";
			this.dgsw_delta_best.Name = "dgsw_delta_best";
			this.dgsw_delta_best.Width = 70;
			// 
			// dgsw_bestsplittime
			// 
			this.dgsw_bestsplittime.HeaderText = "BestSplitT.";
			this.dgsw_bestsplittime.Name = "dgsw_bestsplittime";
			this.dgsw_bestsplittime.Width = 70;
			// 
			// dgsw_splittime_pb
			// 
			this.dgsw_splittime_pb.HeaderText = "Split PB";
			this.dgsw_splittime_pb.Name = "dgsw_splittime_pb";
			this.dgsw_splittime_pb.Width = 70;
			// 
			// dgsw_segmenttime_pb
			// 
			this.dgsw_segmenttime_pb.HeaderText = "Seg. PB";
			this.dgsw_segmenttime_pb.Name = "dgsw_segmenttime_pb";
			this.dgsw_segmenttime_pb.Width = 70;
			// 
			// dgsw_splittime_best
			// 
			this.dgsw_splittime_best.HeaderText = "Split Best";
			this.dgsw_splittime_best.Name = "dgsw_splittime_best";
			this.dgsw_splittime_best.Width = 70;
			// 
			// dgsw_segmenttime_best
			// 
			this.dgsw_segmenttime_best.HeaderText = "Seg. Best";
			this.dgsw_segmenttime_best.Name = "dgsw_segmenttime_best";
			this.dgsw_segmenttime_best.Width = 70;
			// 
			// dgsw_comment
			// 
			this.dgsw_comment.HeaderText = "Comment";
			this.dgsw_comment.Name = "dgsw_comment";
			this.dgsw_comment.Width = 70;
			// 
			// dgsw_vs_best
			// 
			this.dgsw_vs_best.HeaderText = "VS Best";
			this.dgsw_vs_best.Name = "dgsw_vs_best";
			this.dgsw_vs_best.Width = 70;
			// 
			// DGStopwatch
			// 
			this.DGStopwatch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DGStopwatch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.dgsw_comment,
			this.dgsw_segmenttime_best,
			this.dgsw_splittime_best,
			this.dgsw_segmenttime_pb,
			this.dgsw_splittime_pb,
			this.dgsw_bestsplittime,
			this.dgsw_delta_best,
			this.dgsw_vs_best,
			this.dgsw_delta_pb,
			this.dgsw_vs_pb,
			this.dgsw_segmenttime,
			this.dgsw_splittime});
			this.DGStopwatch.ContextMenuStrip = this.ContextMenuStrip1;
			this.DGStopwatch.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DGStopwatch.Location = new System.Drawing.Point(0, 0);
			this.DGStopwatch.Name = "DGStopwatch";
			this.DGStopwatch.RowTemplate.Height = 21;
			this.DGStopwatch.Size = new System.Drawing.Size(902, 376);
			this.DGStopwatch.TabIndex = 1;
			this.DGStopwatch.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGStopwatch_CellValueChanged);
			this.DGStopwatch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DGStopwatch_KeyDown);
			// 
			// Stopwatch_Table
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(902, 376);
			this.ContextMenuStrip = this.ContextMenuStrip1;
			this.Controls.Add(this.DGStopwatch);
			this.Font = new System.Drawing.Font("Meiryo UI", 9F);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Stopwatch_Table";
			this.Text = "Stopwatch_Table";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Stopwatch_Table_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Stopwatch_Table_FormClosed);
			this.Load += new System.EventHandler(this.Stopwatch_Table_Load);
			this.ContextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.DGStopwatch)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
