using System;
using System.Drawing;
using System.Windows.Forms;
using FenmeDex.WindowForm;
namespace FenmeDex.WindowForm
{
	public partial class StopwatchForm: Form
	{
		[System.Diagnostics.DebuggerStepThrough()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Windows フォーム デザイナで必要です。
		private System.ComponentModel.IContainer components;

		//メモ: 以降のプロシージャは Windows フォーム デザイナで必要です。
		//Windows フォーム デザイナを使用して変更できます。  
		//コード エディタは使用しないでください。
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblsw_besttime = new System.Windows.Forms.Label();
			this.lblsw_personalbest = new System.Windows.Forms.Label();
			this.lblsw_bpt = new System.Windows.Forms.Label();
			this.lblsw_sob = new System.Windows.Forms.Label();
			this.txtsw_stopwatch = new System.Windows.Forms.TextBox();
			this.lblsw_next = new System.Windows.Forms.Label();
			this.Timer1 = new System.Windows.Forms.Timer(this.components);
			this.ContextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.CloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			//
			//lblsw_besttime
			//
			this.lblsw_besttime.AutoSize = true;
			this.lblsw_besttime.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
			this.lblsw_besttime.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold);
			this.lblsw_besttime.ForeColor = System.Drawing.Color.Silver;
			this.lblsw_besttime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblsw_besttime.Location = new System.Drawing.Point(0, 103);
			this.lblsw_besttime.Name = "lblsw_besttime";
			this.lblsw_besttime.Padding = new System.Windows.Forms.Padding(0, 3, 1214, 7);
			this.lblsw_besttime.Size = new System.Drawing.Size(1437, 26);
			this.lblsw_besttime.TabIndex = 100;
			this.lblsw_besttime.Text = "[Best time    ] 00:00.00";
			this.lblsw_besttime.MouseDown += new MouseEventHandler(this.lblsw_besttime_MouseDown);
			this.lblsw_besttime.MouseMove += new MouseEventHandler(this.lblsw_besttime_MouseMove);

			//
			//lblsw_personalbest
			//
			this.lblsw_personalbest.AutoSize = true;
			this.lblsw_personalbest.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
			this.lblsw_personalbest.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold);
			this.lblsw_personalbest.ForeColor = System.Drawing.Color.Silver;
			this.lblsw_personalbest.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblsw_personalbest.Location = new System.Drawing.Point(0, 77);
			this.lblsw_personalbest.Name = "lblsw_personalbest";
			this.lblsw_personalbest.Padding = new System.Windows.Forms.Padding(0, 3, 1214, 7);
			this.lblsw_personalbest.Size = new System.Drawing.Size(1437, 26);
			this.lblsw_personalbest.TabIndex = 99;
			this.lblsw_personalbest.Text = "[Personal Best] 00:00.00";
			this.lblsw_personalbest.MouseDown += new MouseEventHandler(this.lblsw_personalbest_MouseDown);
			this.lblsw_personalbest.MouseMove += new MouseEventHandler(this.lblsw_personalbest_MouseMove);

			//
			//lblsw_bpt
			//
			this.lblsw_bpt.AutoSize = true;
			this.lblsw_bpt.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
			this.lblsw_bpt.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold);
			this.lblsw_bpt.ForeColor = System.Drawing.Color.Silver;
			this.lblsw_bpt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblsw_bpt.Location = new System.Drawing.Point(0, 155);
			this.lblsw_bpt.Name = "lblsw_bpt";
			this.lblsw_bpt.Padding = new System.Windows.Forms.Padding(0, 3, 1214, 7);
			this.lblsw_bpt.Size = new System.Drawing.Size(1437, 26);
			this.lblsw_bpt.TabIndex = 98;
			this.lblsw_bpt.Text = "[B. Poss. time] 00:00.00";
			this.lblsw_bpt.MouseDown += new MouseEventHandler(this.lblsw_bpt_MouseDown);
			this.lblsw_bpt.MouseMove += new MouseEventHandler(this.lblsw_bpt_MouseMove);
			//
			//lblsw_sob
			//
			this.lblsw_sob.AutoSize = true;
			this.lblsw_sob.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
			this.lblsw_sob.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold);
			this.lblsw_sob.ForeColor = System.Drawing.Color.Silver;
			this.lblsw_sob.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblsw_sob.Location = new System.Drawing.Point(0, 129);
			this.lblsw_sob.Name = "lblsw_sob";
			this.lblsw_sob.Padding = new System.Windows.Forms.Padding(0, 3, 1214, 7);
			this.lblsw_sob.Size = new System.Drawing.Size(1437, 26);
			this.lblsw_sob.TabIndex = 97;
			this.lblsw_sob.Text = "[SumofBest Seg] 00:00.00";
			this.lblsw_sob.MouseDown += new MouseEventHandler(this.lblsw_sob_MouseDown);
			this.lblsw_sob.MouseMove += new MouseEventHandler(this.lblsw_sob_MouseMove);
			//
			//txtsw_stopwatch
			//
			this.txtsw_stopwatch.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
			this.txtsw_stopwatch.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtsw_stopwatch.Font = new System.Drawing.Font("Meiryo UI", 30F);
			this.txtsw_stopwatch.ForeColor = System.Drawing.Color.Snow;
			this.txtsw_stopwatch.Location = new System.Drawing.Point(0, 0);
			this.txtsw_stopwatch.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
			this.txtsw_stopwatch.Name = "txtsw_stopwatch";
			this.txtsw_stopwatch.ReadOnly = true;
			this.txtsw_stopwatch.Size = new System.Drawing.Size(300, 51);
			this.txtsw_stopwatch.TabIndex = 95;
			this.txtsw_stopwatch.Text = "00:00:00.00";
			this.txtsw_stopwatch.MouseDown += new MouseEventHandler(this.txtsw_stopwatch_MouseDown);
			//
			//lblsw_next
			//
			this.lblsw_next.AutoSize = true;
			this.lblsw_next.BackColor = Color.FromArgb(35, 35, 35);
			this.lblsw_next.Font = new Font("Meiryo UI", 9.75F);
			this.lblsw_next.ForeColor = SystemColors.Control;
			this.lblsw_next.ImeMode = ImeMode.NoControl;
			this.lblsw_next.Location = new Point(0, 260);
			this.lblsw_next.Name = "lblsw_next";
			this.lblsw_next.Padding = new System.Windows.Forms.Padding(0, 3, 1214, 7);
			this.lblsw_next.Size = new Size(1290, 27);
			this.lblsw_next.TabIndex = 96;
			this.lblsw_next.Text = "Stopwatch";
			this.lblsw_next.MouseDown += new MouseEventHandler(this.lblsw_next_MouseDown);
			this.lblsw_next.MouseMove += new MouseEventHandler(this.lblsw_next_MouseMove);
			//
			//Timer1
			//
			this.Timer1.Interval = 10;
			this.Timer1.Tick += new EventHandler(this.Timer1_Tick);
			//
			//ContextMenuStrip1
			//
			this.ContextMenuStrip1.Items.AddRange(new ToolStripItem[] {
				this.CloseToolStripMenuItem
			});
			this.ContextMenuStrip1.Name = "ContextMenuStrip1";
			this.ContextMenuStrip1.Size = new Size(181, 48);
			//
			//CloseToolStripMenuItem
			//
			this.CloseToolStripMenuItem.Name = "CloseToolStripMenuItem";
			this.CloseToolStripMenuItem.Size = new Size(180, 22);
			this.CloseToolStripMenuItem.Text = "Close";
			this.CloseToolStripMenuItem.Click += new EventHandler(this.CloseToolStripMenuItem_Click);
			//
			//Stopwatch_window
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(53, 52, 53);
			this.ClientSize = new System.Drawing.Size(572, 287);
			this.ContextMenuStrip = this.ContextMenuStrip1;
			this.ControlBox = false;
			this.Controls.Add(this.lblsw_besttime);
			this.Controls.Add(this.lblsw_personalbest);
			this.Controls.Add(this.lblsw_bpt);
			this.Controls.Add(this.lblsw_sob);
			this.Controls.Add(this.txtsw_stopwatch);
			this.Controls.Add(this.lblsw_next);
			this.Font = new System.Drawing.Font("Meiryo UI", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "Stopwatch_window";
			this.Text = "ASH_Stopwatch";
			this.TransparencyKey = System.Drawing.Color.Blue;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Stopwatch_window_FormClosing);
			this.Load += new System.EventHandler(this.Stopwatch_window_Load);
			this.ContextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.Label lblsw_besttime;
		private System.Windows.Forms.Label lblsw_personalbest;
		internal System.Windows.Forms.Label lblsw_bpt;
		private System.Windows.Forms.Label lblsw_sob;
		private System.Windows.Forms.TextBox txtsw_stopwatch;
		private System.Windows.Forms.Label lblsw_next;
		private System.Windows.Forms.Timer Timer1;
		internal System.Windows.Forms.ContextMenuStrip ContextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem CloseToolStripMenuItem;
	}
}
