/*
 * Edits one of three resolution lists held in combo boxes on the owning MainSettingForm; every
 * handler casts Owner to that type, so it must be one. On load, Target_Resolution decides which
 * owner combo box is copied into listresolution and which heading is shown. The add and delete
 * buttons change only that local list. OK replaces the chosen combo box's items with the list,
 * selects the first and closes, while Cancel closes and discards the edits. The constructor
 * applies the UI culture from the ini file before InitializeComponent runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using System.Globalization;

namespace FenmeDex.WindowForm
{

    public class EditResolutionForm : Form
    {
        public EditResolutionForm()
        {
            // IniファイルからCultureInfoを適用する
            IniReadWrite iniF = new IniReadWrite("./savedata/Base.ini");
            // 言語(カルチャ情報)
            CultureInfo culInfo;
            // The culture falls back to "ja-JP" when the Language key is missing;
            // CultureInfo.GetCultureInfo throws CultureNotFoundException for an unknown name, so a
            // bad ini value stops the form from being built.
            culInfo = CultureInfo.GetCultureInfo(iniF.GetProfileString("BASE", "Language", "ja-JP"));
            Thread.CurrentThread.CurrentUICulture = culInfo; //これで表示が変わる

            // The culture must be set first, because ComponentResourceManager.ApplyResources in
            // InitializeComponent reads CurrentUICulture when it picks localized text and layout.
            InitializeComponent();
        }

        /// <summary>
        /// The caller must set this before the form loads, to "Virtual_Input", "Virtual_Output" or
        /// "Screen_Output"; any other value leaves the list empty and makes OK change nothing on
        /// the owner.
        /// </summary>
        internal string Target_Resolution;

        private void EditResolutionForm_Load(object sender, EventArgs e)
        {
            // Places the dialog 30 pixels right of and below the owner's top-left corner.
            this.Location = new System.Drawing.Point(((MainSettingForm)this.Owner).Location.X + 30, ((MainSettingForm)this.Owner).Location.Y + 30);
            // Scales the 580x450 base size by ASHglo.DPIRate; a rate of 1.5 gives 870x675.
            this.Size = new Size((int)Math.Round(580 * ASHglo.DPIRate), (int)Math.Round(450 * ASHglo.DPIRate));

            listresolution.Items.Clear();

            if (Target_Resolution == "Virtual_Input")
            {
                lbltarget.Text = "Edit - Virtual Capture / Input";

                // Items are copied in order, so list positions match the combo box positions.
                for (int i = 0; i <= ((MainSettingForm)this.Owner).cmbvirtual_resolution_input.Items.Count - 1; i++)
                {
                    listresolution.Items.Add(((MainSettingForm)this.Owner).cmbvirtual_resolution_input.Items[i]);
                }
            }
            else if (Target_Resolution == "Virtual_Output")
            {
                lbltarget.Text = "Edit - Virtual Capture / Output";

                for (int i = 0; i <= ((MainSettingForm)this.Owner).cmbvirtual_resolution_output.Items.Count - 1; i++)
                {
                    listresolution.Items.Add(((MainSettingForm)this.Owner).cmbvirtual_resolution_output.Items[i]);
                }
            }
            else if (Target_Resolution == "Screen_Output")
            {
                lbltarget.Text = "Edit - Screen Capture / Output";

                for (int i = 0; i <= ((MainSettingForm)this.Owner).cmbscreencap_viewresolution.Items.Count - 1; i++)
                {
                    listresolution.Items.Add(((MainSettingForm)this.Owner).cmbscreencap_viewresolution.Items[i]);
                }

            }

        }

        private void btnadd_Click(object sender, EventArgs e)
        {
            // Each entry is "<width>x<height>", so the default inputs 320 and 180 give "320x180".
            // The designer limits width to 1920 and height to 1080, with NumericUpDown's default
            // minimum of 0. Repeated sizes are added again, not merged.
            listresolution.Items.Add(numresolution_sizex.Value.ToString() + "x" + numresolution_sizey.Value.ToString());
        }

        private void btndelete_Click(object sender, EventArgs e)
        {
            // Removes the single selected row; with nothing selected the click does nothing.
            if (listresolution.SelectedItems.Count > 0)
            {
                listresolution.Items.RemoveAt(listresolution.SelectedIndex);
            }
        }

        private void btncancel_Click(object sender, EventArgs e)
        {
            // Closes without writing to the owner, so changes in listresolution are lost.
            this.Close();

        }

        private void btnok_Click(object sender, EventArgs e)
        {

            // The owner's items are replaced as a whole rather than merged. Index 0 is selected
            // only when at least one item remains, so an emptied list leaves the combo box with
            // nothing selected.
            if (Target_Resolution == "Virtual_Input")
            {
                ((MainSettingForm)this.Owner).cmbvirtual_resolution_input.Items.Clear();

                for (int i = 0; i <= listresolution.Items.Count - 1; i++)
                {
                    ((MainSettingForm)this.Owner).cmbvirtual_resolution_input.Items.Add(listresolution.Items[i]);
                }

                if (((MainSettingForm)this.Owner).cmbvirtual_resolution_input.Items.Count > 0)
                {
                    ((MainSettingForm)this.Owner).cmbvirtual_resolution_input.SelectedIndex = 0;
                }

            }
            else if (Target_Resolution == "Virtual_Output")
            {
                ((MainSettingForm)this.Owner).cmbvirtual_resolution_output.Items.Clear();

                // Same replace-then-select-first steps for the output combo box.
                for (int i = 0; i <= listresolution.Items.Count - 1; i++)
                {
                    ((MainSettingForm)this.Owner).cmbvirtual_resolution_output.Items.Add(listresolution.Items[i]);
                }

                if (((MainSettingForm)this.Owner).cmbvirtual_resolution_output.Items.Count > 0)
                {
                    ((MainSettingForm)this.Owner).cmbvirtual_resolution_output.SelectedIndex = 0;
                }

            }
            else if (Target_Resolution == "Screen_Output")
            {
                ((MainSettingForm)this.Owner).cmbscreencap_viewresolution.Items.Clear();

                // Same steps for the screen-capture combo box.
                for (int i = 0; i <= listresolution.Items.Count - 1; i++)
                {
                    ((MainSettingForm)this.Owner).cmbscreencap_viewresolution.Items.Add(listresolution.Items[i]);
                }

                if (((MainSettingForm)this.Owner).cmbscreencap_viewresolution.Items.Count > 0)
                {
                    ((MainSettingForm)this.Owner).cmbscreencap_viewresolution.SelectedIndex = 0;
                }

            }


            // Closes whether or not Target_Resolution matched one of the cases.
            this.Close();

        }





        /// <summary>
        /// Redraws a one-pixel solid border around the panel's client area on every paint, in the
        /// same shade as the list background.
        /// </summary>
        private void Panel1_Paint(object sender, PaintEventArgs e)
        {
            //枠を付ける
            ControlPaint.DrawBorder(e.Graphics, Panel1.ClientRectangle,
                Color.FromArgb(31, 30, 31), ButtonBorderStyle.Solid);
        }


        /// <summary>
        /// Releases the designer container only on explicit disposal, not from the finalizer, then
        /// lets Form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region "Windows フォーム デザイナによって生成されたコード "

        // Windows フォーム デザイナで必要です。
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel Panel1;
        private System.Windows.Forms.Button btndelete;
        private System.Windows.Forms.Button btnadd;
        /// <summary>
        /// The width and height inputs are read only by btnadd_Click.
        /// </summary>
        internal System.Windows.Forms.NumericUpDown numresolution_sizex;
        internal System.Windows.Forms.NumericUpDown numresolution_sizey;
        /// <summary>
        /// Working copy of the resolution list; the owner's combo box changes only when OK copies
        /// from here.
        /// </summary>
        internal System.Windows.Forms.ListBox listresolution;
        internal System.Windows.Forms.Label lbltarget;
        private System.Windows.Forms.Button btnok;
        private System.Windows.Forms.Button btncancel;

        //メモ : 以下のプロシージャは Windows フォーム デザイナで必要です。
        //Windows フォーム デザイナを使用して変更してください。  
        //コード エディタは使用しないでください。
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.Panel1 = new System.Windows.Forms.Panel();
            this.btndelete = new System.Windows.Forms.Button();
            this.btnadd = new System.Windows.Forms.Button();
            this.numresolution_sizex = new System.Windows.Forms.NumericUpDown();
            this.numresolution_sizey = new System.Windows.Forms.NumericUpDown();
            this.listresolution = new System.Windows.Forms.ListBox();
            this.lbltarget = new System.Windows.Forms.Label();
            this.btnok = new System.Windows.Forms.Button();
            this.btncancel = new System.Windows.Forms.Button();
            var Label1 = new Label();
            this.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.numresolution_sizex).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.numresolution_sizey).BeginInit();
            this.SuspendLayout();
            //
            //Label1
            //
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FenmeDex.WindowForm.EditResolutionForm));
            resources.ApplyResources(Label1, "_moji056");
            Label1.BackColor = System.Drawing.Color.FromArgb(58, 57, 58);
            Label1.ForeColor = System.Drawing.SystemColors.Control;
            Label1.Name = "_moji056";
            //
            //Panel1
            //
            resources.ApplyResources(this.Panel1, "Panel1");
            this.Panel1.BackColor = System.Drawing.Color.FromArgb(58, 57, 58);
            this.Panel1.Controls.Add(this.btndelete);
            this.Panel1.Controls.Add(this.btnadd);
            this.Panel1.Controls.Add(this.numresolution_sizex);
            this.Panel1.Controls.Add(Label1);
            this.Panel1.Controls.Add(this.numresolution_sizey);
            this.Panel1.Controls.Add(this.listresolution);
            this.Panel1.Controls.Add(this.lbltarget);
            this.Panel1.Name = "Panel1";
            this.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel1_Paint);
            resources.ApplyResources(this.btndelete, "btndelete");
            this.btndelete.BackColor = System.Drawing.Color.FromArgb(43, 44, 47);
            this.btndelete.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btndelete.Name = "btndelete";
            this.btndelete.UseVisualStyleBackColor = false;
            this.btndelete.Click += new System.EventHandler(this.btndelete_Click);
            resources.ApplyResources(this.btnadd, "btnadd");
            this.btnadd.BackColor = System.Drawing.Color.FromArgb(43, 44, 47);
            this.btnadd.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnadd.Name = "btnadd";
            this.btnadd.UseVisualStyleBackColor = false;
            this.btnadd.Click += new System.EventHandler(this.btnadd_Click);
            resources.ApplyResources(this.numresolution_sizex, "numresolution_sizex");
            this.numresolution_sizex.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.numresolution_sizex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numresolution_sizex.ForeColor = System.Drawing.SystemColors.Control;
            this.numresolution_sizex.Maximum = new decimal(new int[] {
            1920,
            0,
            0,
            0});
            this.numresolution_sizex.Name = "numresolution_sizex";
            this.numresolution_sizex.Value = new decimal(new int[] {
            320,
            0,
            0,
            0});
            resources.ApplyResources(this.numresolution_sizey, "numresolution_sizey");
            this.numresolution_sizey.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.numresolution_sizey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numresolution_sizey.ForeColor = System.Drawing.SystemColors.Control;
            this.numresolution_sizey.Maximum = new decimal(new int[] {
            1080,
            0,
            0,
            0});
            this.numresolution_sizey.Name = "numresolution_sizey";
            this.numresolution_sizey.Value = new decimal(new int[] {
            180,
            0,
            0,
            0});
            resources.ApplyResources(this.listresolution, "listresolution");
            this.listresolution.BackColor = System.Drawing.Color.FromArgb(31, 30, 31);
            this.listresolution.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listresolution.ForeColor = System.Drawing.SystemColors.Control;
            this.listresolution.FormattingEnabled = true;
            this.listresolution.Name = "listresolution";
            resources.ApplyResources(this.lbltarget, "lbltarget");
            this.lbltarget.BackColor = System.Drawing.Color.FromArgb(30, 29, 30);
            this.lbltarget.ForeColor = System.Drawing.SystemColors.Control;
            this.lbltarget.Name = "lbltarget";
            //
            //btnok
            //
            resources.ApplyResources(this.btnok, "btnok");
            this.btnok.BackColor = System.Drawing.Color.FromArgb(43, 44, 47);
            this.btnok.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnok.Name = "btnok";
            this.btnok.UseVisualStyleBackColor = false;
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            //
            //btncancel
            //
            resources.ApplyResources(this.btncancel, "btncancel");
            this.btncancel.BackColor = System.Drawing.Color.FromArgb(43, 44, 47);
            this.btncancel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btncancel.Name = "btncancel";
            this.btncancel.UseVisualStyleBackColor = false;
            this.btncancel.Click += new System.EventHandler(this.btncancel_Click);
            //
            //EditResolutionForm
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(53, 52, 53);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.btnok);
            this.Controls.Add(this.btncancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditResolutionForm";
            this.Load += new System.EventHandler(this.EditResolutionForm_Load);
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.numresolution_sizex).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.numresolution_sizey).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion



    }
}
