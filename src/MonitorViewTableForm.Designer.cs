namespace FenmeDex.WindowForm {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    
    public partial class MonitorViewTableForm {
        
        private System.ComponentModel.IContainer components = null;
        
        internal System.Windows.Forms.DataGridView DGView_split;
        
        internal System.Windows.Forms.DataGridView DGView_loading;
        
        internal System.Windows.Forms.RadioButton rdomviewtable_loading;
        
        internal System.Windows.Forms.RadioButton rdomviewtable_split;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_no;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_enable;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_comment;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_inflag_no;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_inflag_status;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_inflag_key_no;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_inflag_key_status;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_inkey;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_inflag_ls_no;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_inflag_ls_status;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_inls_no;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_inls_time;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_outflag;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_outflag_tpl;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_outflag_no;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_outflag_status;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_outflag_key_no;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_outflag_key_status;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_outkey;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_outflag_ls_no;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_outflag_ls_status;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_outls_no;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_outls_time;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_delay;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_init;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_method;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_mask;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_thr;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_thr_negative;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_pn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_coloral;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_r;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_g;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_b;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_filter;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_akaze;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_posx;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_posy;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_sizex;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_sizey;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_posx_dark;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_posy_dark;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_sizex_dark;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_sizey_dark;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_limit_ltx;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_limit_lty;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_limit_rbx;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tloading_limit_rby;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_comment;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_sync;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_loop;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_andor;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_key;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_adj_table;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_adj_timer;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_seek;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_mask;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_audio;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_method;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_thr;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_pn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_sleep;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_timing;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_delay;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_thr_negative;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_r;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_g;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_b;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_cal;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_filter;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_akaze;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_px;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_py;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_sx;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_sy;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_px_scene;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_py_scene;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_sx_scene;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_sy_scene;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_ltx;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_lty;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_rbx;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Tnormal_rby;
        
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DGView_split = new System.Windows.Forms.DataGridView();
            this.DGView_loading = new System.Windows.Forms.DataGridView();
            this.Tloading_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_enable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_comment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_inflag_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_inflag_status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_inflag_key_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_inflag_key_status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_inkey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_inflag_ls_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_inflag_ls_status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_inls_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_inls_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_outflag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_outflag_tpl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_outflag_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_outflag_status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_outflag_key_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_outflag_key_status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_outkey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_outflag_ls_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_outflag_ls_status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_outls_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_outls_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_delay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_init = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_method = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_mask = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_thr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_thr_negative = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_pn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_coloral = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_r = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_g = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_b = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_filter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_akaze = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_posx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_posy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_sizex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_sizey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_posx_dark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_posy_dark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_sizex_dark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_sizey_dark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_limit_ltx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_limit_lty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_limit_rbx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tloading_limit_rby = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rdomviewtable_loading = new System.Windows.Forms.RadioButton();
            this.rdomviewtable_split = new System.Windows.Forms.RadioButton();
            this.Tnormal_comment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_sync = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_loop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_andor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_key = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_adj_table = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_adj_timer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_seek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_mask = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_audio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_method = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_thr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_pn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_sleep = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_timing = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_delay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_thr_negative = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_r = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_g = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_b = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_cal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_filter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_akaze = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_px = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_py = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_sx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_sy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_px_scene = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_py_scene = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_sx_scene = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_sy_scene = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_ltx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_lty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_rbx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tnormal_rby = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.DGView_split)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGView_loading)).BeginInit();
            this.SuspendLayout();
            // 
            // DGView_split
            // 
            this.DGView_split.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.DGView_split.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlDark;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGView_split.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGView_split.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DGView_split.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                        this.Tnormal_comment,
                        this.Tnormal_sync,
                        this.Tnormal_loop,
                        this.Tnormal_andor,
                        this.Tnormal_key,
                        this.Tnormal_adj_table,
                        this.Tnormal_adj_timer,
                        this.Tnormal_seek,
                        this.Tnormal_mask,
                        this.Tnormal_audio,
                        this.Tnormal_method,
                        this.Tnormal_thr,
                        this.Tnormal_pn,
                        this.Tnormal_sleep,
                        this.Tnormal_timing,
                        this.Tnormal_delay,
                        this.Tnormal_thr_negative,
                        this.Tnormal_r,
                        this.Tnormal_g,
                        this.Tnormal_b,
                        this.Tnormal_cal,
                        this.Tnormal_filter,
                        this.Tnormal_akaze,
                        this.Tnormal_px,
                        this.Tnormal_py,
                        this.Tnormal_sx,
                        this.Tnormal_sy,
                        this.Tnormal_px_scene,
                        this.Tnormal_py_scene,
                        this.Tnormal_sx_scene,
                        this.Tnormal_sy_scene,
                        this.Tnormal_ltx,
                        this.Tnormal_lty,
                        this.Tnormal_rbx,
                        this.Tnormal_rby});
            this.DGView_split.Location = new System.Drawing.Point(12, 12);
            this.DGView_split.Name = "DGView_split";
            this.DGView_split.RowTemplate.Height = 21;
            this.DGView_split.Size = new System.Drawing.Size(440, 134);
            this.DGView_split.TabIndex = 296;
            this.DGView_split.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGtable_CellValueChanged);
            this.DGView_split.CurrentCellDirtyStateChanged += new System.EventHandler(this.DGtable_CurrentCellDirtyStateChanged);
            // 
            // DGView_loading
            // 
            this.DGView_loading.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.DGView_loading.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ControlDark;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGView_loading.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DGView_loading.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DGView_loading.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                        this.Tloading_no,
                        this.Tloading_enable,
                        this.Tloading_comment,
                        this.Tloading_inflag_no,
                        this.Tloading_inflag_status,
                        this.Tloading_inflag_key_no,
                        this.Tloading_inflag_key_status,
                        this.Tloading_inkey,
                        this.Tloading_inflag_ls_no,
                        this.Tloading_inflag_ls_status,
                        this.Tloading_inls_no,
                        this.Tloading_inls_time,
                        this.Tloading_outflag,
                        this.Tloading_outflag_tpl,
                        this.Tloading_outflag_no,
                        this.Tloading_outflag_status,
                        this.Tloading_outflag_key_no,
                        this.Tloading_outflag_key_status,
                        this.Tloading_outkey,
                        this.Tloading_outflag_ls_no,
                        this.Tloading_outflag_ls_status,
                        this.Tloading_outls_no,
                        this.Tloading_outls_time,
                        this.Tloading_delay,
                        this.Tloading_init,
                        this.Tloading_method,
                        this.Tloading_mask,
                        this.Tloading_thr,
                        this.Tloading_thr_negative,
                        this.Tloading_pn,
                        this.Tloading_coloral,
                        this.Tloading_r,
                        this.Tloading_g,
                        this.Tloading_b,
                        this.Tloading_filter,
                        this.Tloading_akaze,
                        this.Tloading_posx,
                        this.Tloading_posy,
                        this.Tloading_sizex,
                        this.Tloading_sizey,
                        this.Tloading_posx_dark,
                        this.Tloading_posy_dark,
                        this.Tloading_sizex_dark,
                        this.Tloading_sizey_dark,
                        this.Tloading_limit_ltx,
                        this.Tloading_limit_lty,
                        this.Tloading_limit_rbx,
                        this.Tloading_limit_rby});
            this.DGView_loading.Location = new System.Drawing.Point(12, 167);
            this.DGView_loading.Name = "DGView_loading";
            this.DGView_loading.RowTemplate.Height = 21;
            this.DGView_loading.Size = new System.Drawing.Size(440, 127);
            this.DGView_loading.TabIndex = 297;
            this.DGView_loading.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DG_loading_CellValueChanged);
            this.DGView_loading.CurrentCellDirtyStateChanged += new System.EventHandler(this.DG_loading_CurrentCellDirtyStateChanged);
            // 
            // Tloading_no
            // 
            this.Tloading_no.HeaderText = "No";
            this.Tloading_no.Name = "Tloading_no";
            this.Tloading_no.Width = 32;
            // 
            // Tloading_enable
            // 
            this.Tloading_enable.HeaderText = "Enable";
            this.Tloading_enable.Name = "Tloading_enable";
            this.Tloading_enable.Width = 32;
            // 
            // Tloading_comment
            // 
            this.Tloading_comment.HeaderText = "Comment";
            this.Tloading_comment.Name = "Tloading_comment";
            this.Tloading_comment.Width = 156;
            // 
            // Tloading_inflag_no
            // 
            this.Tloading_inflag_no.HeaderText = "InFlag_No";
            this.Tloading_inflag_no.Name = "Tloading_inflag_no";
            this.Tloading_inflag_no.Width = 70;
            // 
            // Tloading_inflag_status
            // 
            this.Tloading_inflag_status.HeaderText = "InFlag_S";
            this.Tloading_inflag_status.Name = "Tloading_inflag_status";
            // 
            // Tloading_inflag_key_no
            // 
            this.Tloading_inflag_key_no.HeaderText = "InFlag_Key_No";
            this.Tloading_inflag_key_no.Name = "Tloading_inflag_key_no";
            // 
            // Tloading_inflag_key_status
            // 
            this.Tloading_inflag_key_status.HeaderText = "InFlag_Key_S";
            this.Tloading_inflag_key_status.Name = "Tloading_inflag_key_status";
            // 
            // Tloading_inkey
            // 
            this.Tloading_inkey.HeaderText = "InKey";
            this.Tloading_inkey.Name = "Tloading_inkey";
            this.Tloading_inkey.Width = 70;
            // 
            // Tloading_inflag_ls_no
            // 
            this.Tloading_inflag_ls_no.HeaderText = "InFlag_LS_No";
            this.Tloading_inflag_ls_no.Name = "Tloading_inflag_ls_no";
            // 
            // Tloading_inflag_ls_status
            // 
            this.Tloading_inflag_ls_status.HeaderText = "InFlag_LS_S";
            this.Tloading_inflag_ls_status.Name = "Tloading_inflag_ls_status";
            // 
            // Tloading_inls_no
            // 
            this.Tloading_inls_no.HeaderText = "InLS_No";
            this.Tloading_inls_no.Name = "Tloading_inls_no";
            this.Tloading_inls_no.Width = 70;
            // 
            // Tloading_inls_time
            // 
            this.Tloading_inls_time.HeaderText = "InLS_Time";
            this.Tloading_inls_time.Name = "Tloading_inls_time";
            // 
            // Tloading_outflag
            // 
            this.Tloading_outflag.HeaderText = "OutFlag";
            this.Tloading_outflag.Name = "Tloading_outflag";
            this.Tloading_outflag.Width = 80;
            // 
            // Tloading_outflag_tpl
            // 
            this.Tloading_outflag_tpl.HeaderText = "OutFlag_Tpl";
            this.Tloading_outflag_tpl.Name = "Tloading_outflag_tpl";
            this.Tloading_outflag_tpl.Width = 80;
            // 
            // Tloading_outflag_no
            // 
            this.Tloading_outflag_no.HeaderText = "OutFlag_No";
            this.Tloading_outflag_no.Name = "Tloading_outflag_no";
            // 
            // Tloading_outflag_status
            // 
            this.Tloading_outflag_status.HeaderText = "OutFlag_S";
            this.Tloading_outflag_status.Name = "Tloading_outflag_status";
            // 
            // Tloading_outflag_key_no
            // 
            this.Tloading_outflag_key_no.HeaderText = "OutFlag_Key_No";
            this.Tloading_outflag_key_no.Name = "Tloading_outflag_key_no";
            // 
            // Tloading_outflag_key_status
            // 
            this.Tloading_outflag_key_status.HeaderText = "OutFlag_Key_S";
            this.Tloading_outflag_key_status.Name = "Tloading_outflag_key_status";
            // 
            // Tloading_outkey
            // 
            this.Tloading_outkey.HeaderText = "OutKey";
            this.Tloading_outkey.Name = "Tloading_outkey";
            this.Tloading_outkey.Width = 80;
            // 
            // Tloading_outflag_ls_no
            // 
            this.Tloading_outflag_ls_no.HeaderText = "OutFlag_LS_No";
            this.Tloading_outflag_ls_no.Name = "Tloading_outflag_ls_no";
            // 
            // Tloading_outflag_ls_status
            // 
            this.Tloading_outflag_ls_status.HeaderText = "OutFlag_LS_S";
            this.Tloading_outflag_ls_status.Name = "Tloading_outflag_ls_status";
            // 
            // Tloading_outls_no
            // 
            this.Tloading_outls_no.HeaderText = "OutLS_No";
            this.Tloading_outls_no.Name = "Tloading_outls_no";
            this.Tloading_outls_no.Width = 80;
            // 
            // Tloading_outls_time
            // 
            this.Tloading_outls_time.HeaderText = "OutLS_Time";
            this.Tloading_outls_time.Name = "Tloading_outls_time";
            // 
            // Tloading_delay
            // 
            this.Tloading_delay.HeaderText = "Delay";
            this.Tloading_delay.Name = "Tloading_delay";
            this.Tloading_delay.Width = 70;
            // 
            // Tloading_init
            // 
            this.Tloading_init.HeaderText = "Init";
            this.Tloading_init.Name = "Tloading_init";
            this.Tloading_init.Width = 50;
            // 
            // Tloading_method
            // 
            this.Tloading_method.HeaderText = "Met.";
            this.Tloading_method.Name = "Tloading_method";
            this.Tloading_method.Width = 38;
            // 
            // Tloading_mask
            // 
            this.Tloading_mask.HeaderText = "M";
            this.Tloading_mask.Name = "Tloading_mask";
            this.Tloading_mask.Width = 24;
            // 
            // Tloading_thr
            // 
            this.Tloading_thr.HeaderText = "Thr.";
            this.Tloading_thr.Name = "Tloading_thr";
            this.Tloading_thr.Width = 50;
            // 
            // Tloading_thr_negative
            // 
            this.Tloading_thr_negative.HeaderText = "ThrN";
            this.Tloading_thr_negative.Name = "Tloading_thr_negative";
            // 
            // Tloading_pn
            // 
            this.Tloading_pn.HeaderText = "PN";
            this.Tloading_pn.Name = "Tloading_pn";
            // 
            // Tloading_coloral
            // 
            this.Tloading_coloral.HeaderText = "C.Al.";
            this.Tloading_coloral.Name = "Tloading_coloral";
            this.Tloading_coloral.Width = 46;
            // 
            // Tloading_r
            // 
            this.Tloading_r.HeaderText = "R val";
            this.Tloading_r.Name = "Tloading_r";
            this.Tloading_r.Width = 48;
            // 
            // Tloading_g
            // 
            this.Tloading_g.HeaderText = "G val";
            this.Tloading_g.Name = "Tloading_g";
            this.Tloading_g.Width = 48;
            // 
            // Tloading_b
            // 
            this.Tloading_b.HeaderText = "B val";
            this.Tloading_b.Name = "Tloading_b";
            this.Tloading_b.Width = 48;
            // 
            // Tloading_filter
            // 
            this.Tloading_filter.HeaderText = "FIlter";
            this.Tloading_filter.Name = "Tloading_filter";
            // 
            // Tloading_akaze
            // 
            this.Tloading_akaze.HeaderText = "Akaze";
            this.Tloading_akaze.Name = "Tloading_akaze";
            this.Tloading_akaze.Width = 62;
            // 
            // Tloading_posx
            // 
            this.Tloading_posx.HeaderText = "PX";
            this.Tloading_posx.Name = "Tloading_posx";
            this.Tloading_posx.Width = 46;
            // 
            // Tloading_posy
            // 
            this.Tloading_posy.HeaderText = "PY";
            this.Tloading_posy.Name = "Tloading_posy";
            this.Tloading_posy.Width = 46;
            // 
            // Tloading_sizex
            // 
            this.Tloading_sizex.HeaderText = "SX";
            this.Tloading_sizex.Name = "Tloading_sizex";
            this.Tloading_sizex.Width = 46;
            // 
            // Tloading_sizey
            // 
            this.Tloading_sizey.HeaderText = "SY";
            this.Tloading_sizey.Name = "Tloading_sizey";
            this.Tloading_sizey.Width = 46;
            // 
            // Tloading_posx_dark
            // 
            this.Tloading_posx_dark.HeaderText = "PX(D)";
            this.Tloading_posx_dark.Name = "Tloading_posx_dark";
            this.Tloading_posx_dark.Width = 46;
            // 
            // Tloading_posy_dark
            // 
            this.Tloading_posy_dark.HeaderText = "PY(D)";
            this.Tloading_posy_dark.Name = "Tloading_posy_dark";
            this.Tloading_posy_dark.Width = 46;
            // 
            // Tloading_sizex_dark
            // 
            this.Tloading_sizex_dark.HeaderText = "SX(D)";
            this.Tloading_sizex_dark.Name = "Tloading_sizex_dark";
            this.Tloading_sizex_dark.Width = 44;
            // 
            // Tloading_sizey_dark
            // 
            this.Tloading_sizey_dark.HeaderText = "SY(D)";
            this.Tloading_sizey_dark.Name = "Tloading_sizey_dark";
            this.Tloading_sizey_dark.Width = 44;
            // 
            // Tloading_limit_ltx
            // 
            this.Tloading_limit_ltx.HeaderText = "LTX";
            this.Tloading_limit_ltx.Name = "Tloading_limit_ltx";
            this.Tloading_limit_ltx.Width = 46;
            // 
            // Tloading_limit_lty
            // 
            this.Tloading_limit_lty.HeaderText = "LTY";
            this.Tloading_limit_lty.Name = "Tloading_limit_lty";
            this.Tloading_limit_lty.Width = 46;
            // 
            // Tloading_limit_rbx
            // 
            this.Tloading_limit_rbx.HeaderText = "RBX";
            this.Tloading_limit_rbx.Name = "Tloading_limit_rbx";
            this.Tloading_limit_rbx.Width = 46;
            // 
            // Tloading_limit_rby
            // 
            this.Tloading_limit_rby.HeaderText = "RBY";
            this.Tloading_limit_rby.Name = "Tloading_limit_rby";
            this.Tloading_limit_rby.Width = 46;
            // 
            // rdomviewtable_loading
            // 
            this.rdomviewtable_loading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rdomviewtable_loading.AutoSize = true;
            this.rdomviewtable_loading.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdomviewtable_loading.ForeColor = System.Drawing.SystemColors.Control;
            this.rdomviewtable_loading.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdomviewtable_loading.Location = new System.Drawing.Point(115, 410);
            this.rdomviewtable_loading.Name = "rdomviewtable_loading";
            this.rdomviewtable_loading.Size = new System.Drawing.Size(70, 19);
            this.rdomviewtable_loading.TabIndex = 409;
            this.rdomviewtable_loading.TabStop = true;
            this.rdomviewtable_loading.Text = "Loading";
            this.rdomviewtable_loading.UseVisualStyleBackColor = true;
            this.rdomviewtable_loading.CheckedChanged += new System.EventHandler(this.rdomviewtable_loading_CheckedChanged);
            // 
            // rdomviewtable_split
            // 
            this.rdomviewtable_split.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rdomviewtable_split.AutoSize = true;
            this.rdomviewtable_split.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdomviewtable_split.ForeColor = System.Drawing.SystemColors.Control;
            this.rdomviewtable_split.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdomviewtable_split.Location = new System.Drawing.Point(12, 410);
            this.rdomviewtable_split.Name = "rdomviewtable_split";
            this.rdomviewtable_split.Size = new System.Drawing.Size(97, 19);
            this.rdomviewtable_split.TabIndex = 408;
            this.rdomviewtable_split.TabStop = true;
            this.rdomviewtable_split.Text = "Split / Reset";
            this.rdomviewtable_split.UseVisualStyleBackColor = true;
            this.rdomviewtable_split.CheckedChanged += new System.EventHandler(this.rdomviewtable_split_CheckedChanged);
            // 
            // Tnormal_comment
            // 
            this.Tnormal_comment.HeaderText = "Comment";
            this.Tnormal_comment.Name = "Tnormal_comment";
            this.Tnormal_comment.Width = 156;
            // 
            // Tnormal_sync
            // 
            this.Tnormal_sync.HeaderText = "Seg.";
            this.Tnormal_sync.Name = "Tnormal_sync";
            this.Tnormal_sync.Width = 32;
            // 
            // Tnormal_loop
            // 
            this.Tnormal_loop.HeaderText = "Loop";
            this.Tnormal_loop.Name = "Tnormal_loop";
            this.Tnormal_loop.Width = 50;
            // 
            // Tnormal_andor
            // 
            this.Tnormal_andor.HeaderText = "And";
            this.Tnormal_andor.Name = "Tnormal_andor";
            this.Tnormal_andor.Width = 38;
            // 
            // Tnormal_key
            // 
            this.Tnormal_key.HeaderText = "Key";
            this.Tnormal_key.Name = "Tnormal_key";
            this.Tnormal_key.Width = 38;
            // 
            // Tnormal_adj_table
            // 
            this.Tnormal_adj_table.HeaderText = "AdjTable";
            this.Tnormal_adj_table.Name = "Tnormal_adj_table";
            // 
            // Tnormal_adj_timer
            // 
            this.Tnormal_adj_timer.HeaderText = "AdjTimer";
            this.Tnormal_adj_timer.Name = "Tnormal_adj_timer";
            // 
            // Tnormal_seek
            // 
            this.Tnormal_seek.HeaderText = "Seek";
            this.Tnormal_seek.Name = "Tnormal_seek";
            this.Tnormal_seek.Width = 70;
            // 
            // Tnormal_mask
            // 
            this.Tnormal_mask.HeaderText = "M";
            this.Tnormal_mask.Name = "Tnormal_mask";
            this.Tnormal_mask.Width = 24;
            // 
            // Tnormal_audio
            // 
            this.Tnormal_audio.HeaderText = "A";
            this.Tnormal_audio.Name = "Tnormal_audio";
            this.Tnormal_audio.Width = 24;
            // 
            // Tnormal_method
            // 
            this.Tnormal_method.HeaderText = "Met.";
            this.Tnormal_method.Name = "Tnormal_method";
            this.Tnormal_method.Width = 38;
            // 
            // Tnormal_thr
            // 
            this.Tnormal_thr.HeaderText = "Thr.";
            this.Tnormal_thr.Name = "Tnormal_thr";
            this.Tnormal_thr.Width = 50;
            // 
            // Tnormal_pn
            // 
            this.Tnormal_pn.HeaderText = "PN";
            this.Tnormal_pn.Name = "Tnormal_pn";
            this.Tnormal_pn.Width = 40;
            // 
            // Tnormal_sleep
            // 
            this.Tnormal_sleep.HeaderText = "Sleep";
            this.Tnormal_sleep.Name = "Tnormal_sleep";
            this.Tnormal_sleep.Width = 62;
            // 
            // Tnormal_timing
            // 
            this.Tnormal_timing.HeaderText = "T";
            this.Tnormal_timing.Name = "Tnormal_timing";
            this.Tnormal_timing.Width = 24;
            // 
            // Tnormal_delay
            // 
            this.Tnormal_delay.HeaderText = "Delay";
            this.Tnormal_delay.Name = "Tnormal_delay";
            this.Tnormal_delay.Width = 70;
            // 
            // Tnormal_thr_negative
            // 
            this.Tnormal_thr_negative.HeaderText = "ThrN";
            this.Tnormal_thr_negative.Name = "Tnormal_thr_negative";
            // 
            // Tnormal_r
            // 
            this.Tnormal_r.HeaderText = "R val";
            this.Tnormal_r.Name = "Tnormal_r";
            this.Tnormal_r.Width = 48;
            // 
            // Tnormal_g
            // 
            this.Tnormal_g.HeaderText = "G val";
            this.Tnormal_g.Name = "Tnormal_g";
            this.Tnormal_g.Width = 48;
            // 
            // Tnormal_b
            // 
            this.Tnormal_b.HeaderText = "B val";
            this.Tnormal_b.Name = "Tnormal_b";
            this.Tnormal_b.Width = 48;
            // 
            // Tnormal_cal
            // 
            this.Tnormal_cal.HeaderText = "C.Al.";
            this.Tnormal_cal.Name = "Tnormal_cal";
            this.Tnormal_cal.Width = 48;
            // 
            // Tnormal_filter
            // 
            this.Tnormal_filter.HeaderText = "Filter";
            this.Tnormal_filter.Name = "Tnormal_filter";
            // 
            // Tnormal_akaze
            // 
            this.Tnormal_akaze.HeaderText = "Akaze";
            this.Tnormal_akaze.Name = "Tnormal_akaze";
            this.Tnormal_akaze.Width = 62;
            // 
            // Tnormal_px
            // 
            this.Tnormal_px.HeaderText = "PX";
            this.Tnormal_px.Name = "Tnormal_px";
            this.Tnormal_px.Width = 46;
            // 
            // Tnormal_py
            // 
            this.Tnormal_py.HeaderText = "PY";
            this.Tnormal_py.Name = "Tnormal_py";
            this.Tnormal_py.Width = 46;
            // 
            // Tnormal_sx
            // 
            this.Tnormal_sx.HeaderText = "SX";
            this.Tnormal_sx.Name = "Tnormal_sx";
            this.Tnormal_sx.Width = 46;
            // 
            // Tnormal_sy
            // 
            this.Tnormal_sy.HeaderText = "SY";
            this.Tnormal_sy.Name = "Tnormal_sy";
            this.Tnormal_sy.Width = 46;
            // 
            // Tnormal_px_scene
            // 
            this.Tnormal_px_scene.HeaderText = "PX(S)";
            this.Tnormal_px_scene.Name = "Tnormal_px_scene";
            this.Tnormal_px_scene.Width = 46;
            // 
            // Tnormal_py_scene
            // 
            this.Tnormal_py_scene.HeaderText = "PY(S)";
            this.Tnormal_py_scene.Name = "Tnormal_py_scene";
            this.Tnormal_py_scene.Width = 46;
            // 
            // Tnormal_sx_scene
            // 
            this.Tnormal_sx_scene.HeaderText = "SX(S)";
            this.Tnormal_sx_scene.Name = "Tnormal_sx_scene";
            this.Tnormal_sx_scene.Width = 44;
            // 
            // Tnormal_sy_scene
            // 
            this.Tnormal_sy_scene.HeaderText = "SY(S)";
            this.Tnormal_sy_scene.Name = "Tnormal_sy_scene";
            this.Tnormal_sy_scene.Width = 44;
            // 
            // Tnormal_ltx
            // 
            this.Tnormal_ltx.HeaderText = "LTX";
            this.Tnormal_ltx.Name = "Tnormal_ltx";
            this.Tnormal_ltx.Width = 46;
            // 
            // Tnormal_lty
            // 
            this.Tnormal_lty.HeaderText = "LTY";
            this.Tnormal_lty.Name = "Tnormal_lty";
            this.Tnormal_lty.Width = 46;
            // 
            // Tnormal_rbx
            // 
            this.Tnormal_rbx.HeaderText = "RBX";
            this.Tnormal_rbx.Name = "Tnormal_rbx";
            this.Tnormal_rbx.Width = 46;
            // 
            // Tnormal_rby
            // 
            this.Tnormal_rby.HeaderText = "RBY";
            this.Tnormal_rby.Name = "Tnormal_rby";
            this.Tnormal_rby.Width = 46;
            // 
            // MonitorViewTableForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(52)))), ((int)(((byte)(53)))));
            this.ClientSize = new System.Drawing.Size(464, 441);
            this.Controls.Add(this.rdomviewtable_loading);
            this.Controls.Add(this.rdomviewtable_split);
            this.Controls.Add(this.DGView_split);
            this.Controls.Add(this.DGView_loading);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MonitorViewTableForm";
            this.Text = "MonitorViewTableForm";
            this.Load += new System.EventHandler(this.MonitorViewTableForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGView_split)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGView_loading)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
