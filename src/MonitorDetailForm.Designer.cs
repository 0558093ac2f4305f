namespace FenmeDex.WindowForm
{
    partial class MonitorDetailForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.DGDetail_split = new System.Windows.Forms.DataGridView();
            this.DGDetail_loading = new System.Windows.Forms.DataGridView();
            this.btnshowsplit = new System.Windows.Forms.Button();
            this.btnshowloading = new System.Windows.Forms.Button();
            this.Tloading_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_comment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_now = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_min = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_max = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_thr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_timer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tcomment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tmin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tmax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tthr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tpn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.DGDetail_split)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGDetail_loading)).BeginInit();
            this.SuspendLayout();
            // 
            // DGDetail_split
            // 
            this.DGDetail_split.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DGDetail_split.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGDetail_split.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Tno,
            this.Tcomment,
            this.Tnow,
            this.Tmin,
            this.Tmax,
            this.Tthr,
            this.Tpn,
            this.Tand});
            this.DGDetail_split.Location = new System.Drawing.Point(0, 0);
            this.DGDetail_split.Name = "DGDetail_split";
            this.DGDetail_split.RowTemplate.Height = 21;
            this.DGDetail_split.Size = new System.Drawing.Size(324, 257);
            this.DGDetail_split.TabIndex = 32;
            this.DGDetail_split.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DGsplit_KeyDown);
            // 
            // DGDetail_loading
            // 
            this.DGDetail_loading.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DGDetail_loading.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGDetail_loading.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Tloading_no,
            this.Tloading_comment,
            this.Tloading_now,
            this.Tloading_min,
            this.Tloading_max,
            this.Tloading_thr,
            this.Tloading_status,
            this.Tloading_timer});
            this.DGDetail_loading.Location = new System.Drawing.Point(0, 0);
            this.DGDetail_loading.Name = "DGDetail_loading";
            this.DGDetail_loading.RowTemplate.Height = 21;
            this.DGDetail_loading.Size = new System.Drawing.Size(512, 126);
            this.DGDetail_loading.TabIndex = 81;
            this.DGDetail_loading.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DGloading_KeyDown);
            // 
            // btnshowsplit
            // 
            this.btnshowsplit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnshowsplit.AutoSize = true;
            this.btnshowsplit.BackColor = System.Drawing.Color.FromArgb(50, 52, 54);
            this.btnshowsplit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnshowsplit.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.btnshowsplit.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnshowsplit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnshowsplit.Location = new System.Drawing.Point(12, 339);
            this.btnshowsplit.Name = "btnshowsplit";
            this.btnshowsplit.Size = new System.Drawing.Size(58, 27);
            this.btnshowsplit.TabIndex = 324;
            this.btnshowsplit.Text = "Split";
            this.btnshowsplit.UseVisualStyleBackColor = false;
            this.btnshowsplit.Click += new System.EventHandler(this.btnshowsplit_Click);
            // 
            // btnshowloading
            // 
            this.btnshowloading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnshowloading.AutoSize = true;
            this.btnshowloading.BackColor = System.Drawing.Color.FromArgb(50, 52, 54);
            this.btnshowloading.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnshowloading.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.btnshowloading.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnshowloading.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnshowloading.Location = new System.Drawing.Point(76, 339);
            this.btnshowloading.Name = "btnshowloading";
            this.btnshowloading.Size = new System.Drawing.Size(58, 27);
            this.btnshowloading.TabIndex = 325;
            this.btnshowloading.Text = "Load";
            this.btnshowloading.UseVisualStyleBackColor = false;
            this.btnshowloading.Click += new System.EventHandler(this.btnshowloading_Click);
            // 
            // Tloading_no
            // 
            this.Tloading_no.HeaderText = "No";
            this.Tloading_no.Name = "Tloading_no";
            this.Tloading_no.Width = 70;
            // 
            // Tloading_comment
            // 
            this.Tloading_comment.HeaderText = "Comment";
            this.Tloading_comment.Name = "Tloading_comment";
            this.Tloading_comment.Width = 70;
            // 
            // Tloading_now
            // 
            this.Tloading_now.HeaderText = "Now";
            this.Tloading_now.Name = "Tloading_now";
            this.Tloading_now.Width = 70;
            // 
            // Tloading_min
            // 
            this.Tloading_min.HeaderText = "Min";
            this.Tloading_min.Name = "Tloading_min";
            this.Tloading_min.Width = 70;
            // 
            // Tloading_max
            // 
            this.Tloading_max.HeaderText = "Max";
            this.Tloading_max.Name = "Tloading_max";
            this.Tloading_max.Width = 70;
            // 
            // Tloading_thr
            // 
            this.Tloading_thr.HeaderText = "Thr.";
            this.Tloading_thr.Name = "Tloading_thr";
            this.Tloading_thr.Width = 70;
            // 
            // Tloading_status
            // 
            this.Tloading_status.HeaderText = "Status";
            this.Tloading_status.Name = "Tloading_status";
            this.Tloading_status.Width = 70;
            // 
            // Tloading_timer
            // 
            this.Tloading_timer.HeaderText = "Timer";
            this.Tloading_timer.Name = "Tloading_timer";
            this.Tloading_timer.Width = 70;
            // 
            // Tno
            // 
            this.Tno.FillWeight = 70F;
            this.Tno.HeaderText = "No";
            this.Tno.Name = "Tno";
            // 
            // Tcomment
            // 
            this.Tcomment.HeaderText = "Comment";
            this.Tcomment.Name = "Tcomment";
            this.Tcomment.Width = 70;
            // 
            // Tnow
            // 
            this.Tnow.HeaderText = "Now";
            this.Tnow.Name = "Tnow";
            this.Tnow.Width = 70;
            // 
            // Tmin
            // 
            this.Tmin.HeaderText = "Min";
            this.Tmin.Name = "Tmin";
            this.Tmin.Width = 70;
            // 
            // Tmax
            // 
            this.Tmax.HeaderText = "Max";
            this.Tmax.Name = "Tmax";
            this.Tmax.Width = 70;
            // 
            // Tthr
            // 
            this.Tthr.HeaderText = "Thr.";
            this.Tthr.Name = "Tthr";
            this.Tthr.Width = 70;
            // 
            // Tpn
            // 
            this.Tpn.HeaderText = "PN";
            this.Tpn.Name = "Tpn";
            this.Tpn.Width = 70;
            // 
            // Tand
            // 
            this.Tand.HeaderText = "And";
            this.Tand.Name = "Tand";
            this.Tand.Width = 70;
            // 
            // MonitorDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(65, 70, 75);
            this.ClientSize = new System.Drawing.Size(761, 378);
            this.Controls.Add(this.btnshowloading);
            this.Controls.Add(this.btnshowsplit);
            this.Controls.Add(this.DGDetail_loading);
            this.Controls.Add(this.DGDetail_split);
            this.Font = new System.Drawing.Font("Meiryo UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.Name = "MonitorDetailForm";
            this.Text = "Details";
            this.Load += new System.EventHandler(this.Monitor_detail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGDetail_split)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGDetail_loading)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.DataGridView DGDetail_split;
        private System.Windows.Forms.DataGridView DGDetail_loading;
        private System.Windows.Forms.Button btnshowsplit;
        private System.Windows.Forms.Button btnshowloading;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tno;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tcomment;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnow;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tmin;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tmax;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tthr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tpn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tand;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_no;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_comment;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_now;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_min;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_max;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_thr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_status;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_timer;
    }
}
