namespace FenmeDex.WindowForm
{
	partial class ProfileImportForm
	{
		private System.ComponentModel.IContainer components;

		internal System.Windows.Forms.TextBox txtpass_import_stopwatch;
		internal System.Windows.Forms.Label lblexist_stopwatch;
		internal System.Windows.Forms.Label lblexist_loading;
		internal System.Windows.Forms.Label Label8;
		internal System.Windows.Forms.TextBox txtpass_import_loading;
		internal System.Windows.Forms.Label lblexist_data;
		internal System.Windows.Forms.Label lblexist_text;
		internal System.Windows.Forms.Label lblexist_csv;
		internal System.Windows.Forms.Label lblexist_picture;
		internal System.Windows.Forms.TextBox txtversion;
		internal System.Windows.Forms.Label Label6;
		internal System.Windows.Forms.TextBox txtpass_import_data;
		internal System.Windows.Forms.Label Label5;
		internal System.Windows.Forms.Label Label4;
		internal System.Windows.Forms.Label Label3;
		internal System.Windows.Forms.Label Label2;
		internal System.Windows.Forms.TextBox txtpass_profile;
		private System.Windows.Forms.Button btnimport_profile;
		internal System.Windows.Forms.TextBox txtpass_import_rtf;
		internal System.Windows.Forms.TextBox txtinfo;
		internal System.Windows.Forms.Label Label1;
		private System.Windows.Forms.Button btnimport_ok;
		internal System.Windows.Forms.TextBox txtnewprofilename;
		internal System.Windows.Forms.TextBox txtpass_import_csv;
		internal System.Windows.Forms.TextBox txtpass_import_picturefolder;
		internal System.Windows.Forms.Label label7;
		internal System.Windows.Forms.Label label9;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileImportForm));
			this.txtpass_import_stopwatch = new System.Windows.Forms.TextBox();
			this.lblexist_stopwatch = new System.Windows.Forms.Label();
			this.lblexist_loading = new System.Windows.Forms.Label();
			this.Label8 = new System.Windows.Forms.Label();
			this.txtpass_import_loading = new System.Windows.Forms.TextBox();
			this.lblexist_data = new System.Windows.Forms.Label();
			this.lblexist_text = new System.Windows.Forms.Label();
			this.lblexist_csv = new System.Windows.Forms.Label();
			this.lblexist_picture = new System.Windows.Forms.Label();
			this.txtversion = new System.Windows.Forms.TextBox();
			this.Label6 = new System.Windows.Forms.Label();
			this.txtpass_import_data = new System.Windows.Forms.TextBox();
			this.Label5 = new System.Windows.Forms.Label();
			this.Label4 = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.txtpass_profile = new System.Windows.Forms.TextBox();
			this.btnimport_profile = new System.Windows.Forms.Button();
			this.txtpass_import_rtf = new System.Windows.Forms.TextBox();
			this.txtinfo = new System.Windows.Forms.TextBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.btnimport_ok = new System.Windows.Forms.Button();
			this.txtnewprofilename = new System.Windows.Forms.TextBox();
			this.txtpass_import_csv = new System.Windows.Forms.TextBox();
			this.txtpass_import_picturefolder = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// txtpass_import_stopwatch
			// 
			this.txtpass_import_stopwatch.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
			this.txtpass_import_stopwatch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtpass_import_stopwatch, "txtpass_import_stopwatch");
			this.txtpass_import_stopwatch.ForeColor = System.Drawing.SystemColors.Control;
			this.txtpass_import_stopwatch.Name = "txtpass_import_stopwatch";
			this.txtpass_import_stopwatch.ReadOnly = true;
			// 
			// lblexist_stopwatch
			// 
			resources.ApplyResources(this.lblexist_stopwatch, "lblexist_stopwatch");
			this.lblexist_stopwatch.BackColor = System.Drawing.Color.FromArgb(53, 52, 53);
			this.lblexist_stopwatch.ForeColor = System.Drawing.SystemColors.Control;
			this.lblexist_stopwatch.Name = "lblexist_stopwatch";
			// 
			// lblexist_loading
			// 
			resources.ApplyResources(this.lblexist_loading, "lblexist_loading");
			this.lblexist_loading.BackColor = System.Drawing.Color.FromArgb(53, 52, 53);
			this.lblexist_loading.ForeColor = System.Drawing.SystemColors.Control;
			this.lblexist_loading.Name = "lblexist_loading";
			// 
			// Label8
			// 
			resources.ApplyResources(this.Label8, "Label8");
			this.Label8.BackColor = System.Drawing.Color.FromArgb(54, 64, 74);
			this.Label8.ForeColor = System.Drawing.SystemColors.Control;
			this.Label8.Name = "Label8";
			// 
			// txtpass_import_loading
			// 
			this.txtpass_import_loading.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
			this.txtpass_import_loading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtpass_import_loading, "txtpass_import_loading");
			this.txtpass_import_loading.ForeColor = System.Drawing.SystemColors.Control;
			this.txtpass_import_loading.Name = "txtpass_import_loading";
			this.txtpass_import_loading.ReadOnly = true;
			// 
			// lblexist_data
			// 
			resources.ApplyResources(this.lblexist_data, "lblexist_data");
			this.lblexist_data.BackColor = System.Drawing.Color.FromArgb(53, 52, 53);
			this.lblexist_data.ForeColor = System.Drawing.SystemColors.Control;
			this.lblexist_data.Name = "lblexist_data";
			// 
			// lblexist_text
			// 
			resources.ApplyResources(this.lblexist_text, "lblexist_text");
			this.lblexist_text.BackColor = System.Drawing.Color.FromArgb(53, 52, 53);
			this.lblexist_text.ForeColor = System.Drawing.SystemColors.Control;
			this.lblexist_text.Name = "lblexist_text";
			// 
			// lblexist_csv
			// 
			resources.ApplyResources(this.lblexist_csv, "lblexist_csv");
			this.lblexist_csv.BackColor = System.Drawing.Color.FromArgb(53, 52, 53);
			this.lblexist_csv.ForeColor = System.Drawing.SystemColors.Control;
			this.lblexist_csv.Name = "lblexist_csv";
			// 
			// lblexist_picture
			// 
			resources.ApplyResources(this.lblexist_picture, "lblexist_picture");
			this.lblexist_picture.BackColor = System.Drawing.Color.FromArgb(53, 52, 53);
			this.lblexist_picture.ForeColor = System.Drawing.SystemColors.Control;
			this.lblexist_picture.Name = "lblexist_picture";
			// 
			// txtversion
			// 
			this.txtversion.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
			this.txtversion.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.txtversion, "txtversion");
			this.txtversion.ForeColor = System.Drawing.SystemColors.Control;
			this.txtversion.Name = "txtversion";
			this.txtversion.ReadOnly = true;
			// 
			// Label6
			// 
			resources.ApplyResources(this.Label6, "Label6");
			this.Label6.BackColor = System.Drawing.Color.FromArgb(54, 64, 74);
			this.Label6.ForeColor = System.Drawing.SystemColors.Control;
			this.Label6.Name = "Label6";
			// 
			// txtpass_import_data
			// 
			this.txtpass_import_data.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
			this.txtpass_import_data.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtpass_import_data, "txtpass_import_data");
			this.txtpass_import_data.ForeColor = System.Drawing.SystemColors.Control;
			this.txtpass_import_data.Name = "txtpass_import_data";
			this.txtpass_import_data.ReadOnly = true;
			// 
			// Label5
			// 
			resources.ApplyResources(this.Label5, "Label5");
			this.Label5.BackColor = System.Drawing.Color.FromArgb(54, 64, 74);
			this.Label5.ForeColor = System.Drawing.SystemColors.Control;
			this.Label5.Name = "Label5";
			// 
			// Label4
			// 
			resources.ApplyResources(this.Label4, "Label4");
			this.Label4.BackColor = System.Drawing.Color.FromArgb(54, 64, 74);
			this.Label4.ForeColor = System.Drawing.SystemColors.Control;
			this.Label4.Name = "Label4";
			// 
			// Label3
			// 
			resources.ApplyResources(this.Label3, "Label3");
			this.Label3.BackColor = System.Drawing.Color.FromArgb(54, 64, 74);
			this.Label3.ForeColor = System.Drawing.SystemColors.Control;
			this.Label3.Name = "Label3";
			// 
			// Label2
			// 
			resources.ApplyResources(this.Label2, "Label2");
			this.Label2.BackColor = System.Drawing.Color.FromArgb(54, 64, 74);
			this.Label2.ForeColor = System.Drawing.SystemColors.Control;
			this.Label2.Name = "Label2";
			// 
			// txtpass_profile
			// 
			this.txtpass_profile.BackColor = System.Drawing.Color.FromArgb(20, 20, 20);
			this.txtpass_profile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtpass_profile, "txtpass_profile");
			this.txtpass_profile.ForeColor = System.Drawing.SystemColors.Control;
			this.txtpass_profile.Name = "txtpass_profile";
			// 
			// btnimport_profile
			// 
			this.btnimport_profile.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.btnimport_profile, "btnimport_profile");
			this.btnimport_profile.Name = "btnimport_profile";
			this.btnimport_profile.UseVisualStyleBackColor = false;
			this.btnimport_profile.Click += new System.EventHandler(this.btnimport_profile_Click);
			// 
			// txtpass_import_rtf
			// 
			this.txtpass_import_rtf.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
			this.txtpass_import_rtf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtpass_import_rtf, "txtpass_import_rtf");
			this.txtpass_import_rtf.ForeColor = System.Drawing.SystemColors.Control;
			this.txtpass_import_rtf.Name = "txtpass_import_rtf";
			this.txtpass_import_rtf.ReadOnly = true;
			// 
			// txtinfo
			// 
			this.txtinfo.BackColor = System.Drawing.Color.FromArgb(20, 25, 30);
			this.txtinfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtinfo, "txtinfo");
			this.txtinfo.ForeColor = System.Drawing.SystemColors.Control;
			this.txtinfo.Name = "txtinfo";
			this.txtinfo.ReadOnly = true;
			// 
			// Label1
			// 
			resources.ApplyResources(this.Label1, "Label1");
			this.Label1.BackColor = System.Drawing.Color.FromArgb(54, 64, 74);
			this.Label1.ForeColor = System.Drawing.SystemColors.Control;
			this.Label1.Name = "Label1";
			// 
			// btnimport_ok
			// 
			this.btnimport_ok.BackColor = System.Drawing.Color.FromArgb(250, 227, 148);
			resources.ApplyResources(this.btnimport_ok, "btnimport_ok");
			this.btnimport_ok.Name = "btnimport_ok";
			this.btnimport_ok.UseVisualStyleBackColor = false;
			this.btnimport_ok.Click += new System.EventHandler(this.btnimport_ok_Click);
			// 
			// txtnewprofilename
			// 
			this.txtnewprofilename.BackColor = System.Drawing.Color.FromArgb(20, 20, 20);
			this.txtnewprofilename.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtnewprofilename, "txtnewprofilename");
			this.txtnewprofilename.ForeColor = System.Drawing.SystemColors.Control;
			this.txtnewprofilename.Name = "txtnewprofilename";
			// 
			// txtpass_import_csv
			// 
			this.txtpass_import_csv.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
			this.txtpass_import_csv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtpass_import_csv, "txtpass_import_csv");
			this.txtpass_import_csv.ForeColor = System.Drawing.SystemColors.Control;
			this.txtpass_import_csv.Name = "txtpass_import_csv";
			this.txtpass_import_csv.ReadOnly = true;
			// 
			// txtpass_import_picturefolder
			// 
			this.txtpass_import_picturefolder.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
			this.txtpass_import_picturefolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtpass_import_picturefolder, "txtpass_import_picturefolder");
			this.txtpass_import_picturefolder.ForeColor = System.Drawing.SystemColors.Control;
			this.txtpass_import_picturefolder.Name = "txtpass_import_picturefolder";
			this.txtpass_import_picturefolder.ReadOnly = true;
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.BackColor = System.Drawing.Color.FromArgb(54, 64, 74);
			this.label7.ForeColor = System.Drawing.SystemColors.Control;
			this.label7.Name = "label7";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.BackColor = System.Drawing.Color.FromArgb(54, 64, 74);
			this.label9.ForeColor = System.Drawing.SystemColors.Control;
			this.label9.Name = "label9";
			// 
			// ProfileImportForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(53, 52, 53);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.txtpass_import_stopwatch);
			this.Controls.Add(this.lblexist_stopwatch);
			this.Controls.Add(this.lblexist_loading);
			this.Controls.Add(this.Label8);
			this.Controls.Add(this.txtpass_import_loading);
			this.Controls.Add(this.lblexist_data);
			this.Controls.Add(this.lblexist_text);
			this.Controls.Add(this.lblexist_csv);
			this.Controls.Add(this.lblexist_picture);
			this.Controls.Add(this.txtversion);
			this.Controls.Add(this.Label6);
			this.Controls.Add(this.txtpass_import_data);
			this.Controls.Add(this.Label5);
			this.Controls.Add(this.Label4);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.txtpass_profile);
			this.Controls.Add(this.btnimport_profile);
			this.Controls.Add(this.txtpass_import_rtf);
			this.Controls.Add(this.txtinfo);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.btnimport_ok);
			this.Controls.Add(this.txtnewprofilename);
			this.Controls.Add(this.txtpass_import_csv);
			this.Controls.Add(this.txtpass_import_picturefolder);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProfileImportForm";
			this.Load += new System.EventHandler(this.ProfileImportForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
