/*
 * Lets the user pick a running application by its window title and adds that application's process
 * name to a focus-target combo box on the owning MainSettingForm. At load and on the refresh
 * button, the title list is rebuilt from every process that has a main window title. Choosing a
 * title finds the window handle by that title, shows the handle, and puts the owning process's
 * name into txtprocess. The add button puts that name at the top of the combo box selected by the
 * owner's Stg_Trigger_FocusApp, then closes.
 */
using System.Windows.Forms;
using System.Drawing;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Globalization;
namespace FenmeDex.WindowForm
{
    public class GetProcessForm : Form
    {
        public GetProcessForm()
        {
            // IniファイルからCultureInfoを適用する
            IniReadWrite iniF = new IniReadWrite("./savedata/Base.ini");
            // 言語(カルチャ情報)
            CultureInfo culInfo;
            // Falls back to "ja-JP" when the ini has no Language key.
            culInfo = CultureInfo.GetCultureInfo(iniF.GetProfileString("BASE", "Language", "ja-JP"));
            Thread.CurrentThread.CurrentUICulture = culInfo; //これで表示が変わる

            // The UI culture is set before this call so that the resource lookups in
            // InitializeComponent use the chosen language.
            InitializeComponent();
        }
        private void btn2_getwindowtitle_Click(object sender, EventArgs e)
        {
            getwindowtitle();
        }

        private void btnadd_Click(object sender, EventArgs e)
        {
            // A value of 1 targets the "before" combo box and 2 the "after" one; any other value
            // adds nothing, but the form still closes.
            if (((MainSettingForm)this.Owner).Stg_Trigger_FocusApp == 1) //focus before app
            {
                // An existing entry is moved to the top instead of being added twice, so choosing
                // B from [A, B, C] gives [B, A, C]. A new name is inserted at index 0, and in both
                // cases the top item is selected.
                if (((MainSettingForm)Owner).cmbfocus_targetapp_before.Items.IndexOf(this.txtprocess.Text) != -1)
                {
                    ((MainSettingForm)this.Owner).cmbfocus_targetapp_before.Items.Remove(this.txtprocess.Text);
                    ((MainSettingForm)this.Owner).cmbfocus_targetapp_before.Items.Insert(0, this.txtprocess.Text);
                    ((MainSettingForm)this.Owner).cmbfocus_targetapp_before.SelectedIndex = 0;
                }
                else
                {
                    ((MainSettingForm)this.Owner).cmbfocus_targetapp_before.Items.Insert(0, this.txtprocess.Text);
                    ((MainSettingForm)this.Owner).cmbfocus_targetapp_before.SelectedIndex = 0;
                }
            }
            else if (((MainSettingForm)this.Owner).Stg_Trigger_FocusApp == 2)//focus after app
            {
                if (((MainSettingForm)Owner).cmbfocus_targetapp_after.Items.IndexOf(this.txtprocess.Text) != -1)
                {
                    ((MainSettingForm)this.Owner).cmbfocus_targetapp_after.Items.Remove(this.txtprocess.Text);
                    ((MainSettingForm)this.Owner).cmbfocus_targetapp_after.Items.Insert(0, this.txtprocess.Text);
                    ((MainSettingForm)this.Owner).cmbfocus_targetapp_after.SelectedIndex = 0;
                }
                else
                {
                    ((MainSettingForm)this.Owner).cmbfocus_targetapp_after.Items.Insert(0, this.txtprocess.Text);
                    ((MainSettingForm)this.Owner).cmbfocus_targetapp_after.SelectedIndex = 0;
                }
            }

            // Closes in every case, so each dialog adds at most one name.
            this.Close();
        }


        private void getprocesswindow1_Load(object sender, EventArgs e)
        {
            // Fills the title list before the form is shown, so it opens already populated.
            getwindowtitle();
            // Offsets the dialog 100 pixels from the owner's top-left corner; TopMost keeps it
            // above other windows while the user picks.
            this.Location = new System.Drawing.Point(((MainSettingForm)Owner).Location.X + 100, ((MainSettingForm)Owner).Location.Y + 100);
            TopMost = true;
        }

        private void list2_alltitle_SelectedIndexChanged(object sender, EventArgs e)
        {
            string winN = Convert.ToString(list2_alltitle.SelectedItem);

            // 対象ウィンドウのウィンドウハンドルを取得する
            int W_windowHandle = WinApi.FindWindow(null, winN);

            list2_alltitle.SelectedItem = winN;

            list2_hwnd.Items.Clear();

            // The handle list holds only the handle for the current title. Selecting index 0 lets
            // the handle be read back as an int just below.
            list2_hwnd.Items.Add(W_windowHandle);



            list2_hwnd.SelectedIndex = 0;

            int hw = Convert.ToInt32(list2_hwnd.SelectedItem);


            //ウィンドウの座標を取得する
            WinApi.RECT_WinApi winSt;



            winSt = new WinApi.RECT_WinApi();
            WinApi.GetWindowRect((IntPtr)hw, ref winSt);

            // A zero handle takes the not-found branch, and no process lookup is tried.
            if ((IntPtr)hw != IntPtr.Zero)
            {
                int pid = 0;
                // pid receives the id of the process that owns the window. Process.GetProcessById
                // throws ArgumentException if that process has exited in the meantime.
                WinApi.GetWindowThreadProcessId((IntPtr)hw, ref pid);
                using Process p = Process.GetProcessById(pid);

                Console.WriteLine("プロセス名:" + p.ProcessName);
                // ProcessName has no ".exe" extension, so that bare name is what reaches the
                // owner's combo box.
                this.txtprocess.Text = p.ProcessName;
            }
            else
            {
                Console.WriteLine("見つかりませんでした。");
            }


        }



        public void getwindowtitle()
        {
            // The list is rebuilt from scratch each time. Processes with an empty main window
            // title are left out, and two processes with the same title give two identical rows.
            list2_alltitle.Items.Clear();
            //Windowタイトル
            foreach (Process p in Process.GetProcesses())

                if (p.MainWindowTitle.Length != 0)
                {

                    string winN = p.MainWindowTitle; // ウィンドウのタイトル: winN

                    list2_alltitle.Items.Add(winN);



                }

        }


        //'----------------------------------------------------------------------
        //'Dispose
        //'     描画オブジェクトを開放する
        //'
        //'Parameters  : disposing As Boolean    True = ユーザ, False = Finalize
        //'
        //'----------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on explicit disposal, then defers to Form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }




        #region "Windows フォーム デザイナによって生成されたコード "

        // Windows フォーム デザイナで必要です。
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnadd;
        internal System.Windows.Forms.TextBox txtprocess;
        /// <summary>
        /// Shows the handle found for the selected title as its only entry.
        /// </summary>
        internal System.Windows.Forms.ListBox list2_hwnd;
        private System.Windows.Forms.Button btn2_getwindowtitle;
        private System.Windows.Forms.ListBox list2_alltitle;

        //メモ : 以下のプロシージャは Windows フォーム デザイナで必要です。
        //Windows フォーム デザイナを使用して変更してください。  
        //コード エディタは使用しないでください。
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FenmeDex.WindowForm.GetProcessForm));
            this.btnadd = new System.Windows.Forms.Button();
            this.txtprocess = new System.Windows.Forms.TextBox();
            this.list2_hwnd = new System.Windows.Forms.ListBox();
            this.btn2_getwindowtitle = new System.Windows.Forms.Button();
            this.list2_alltitle = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            //
            //btnadd
            //
            resources.ApplyResources(this.btnadd, "btnadd");
            this.btnadd.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnadd.Name = "btnadd";
            this.btnadd.UseVisualStyleBackColor = false;
            this.btnadd.Click += new System.EventHandler(this.btnadd_Click);
            //
            //txtprocess
            //
            resources.ApplyResources(this.txtprocess, "txtprocess");
            this.txtprocess.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.txtprocess.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtprocess.ForeColor = System.Drawing.SystemColors.Control;
            this.txtprocess.Name = "txtprocess";
            //
            //list2_hwnd
            //
            resources.ApplyResources(this.list2_hwnd, "list2_hwnd");
            this.list2_hwnd.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.list2_hwnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.list2_hwnd.ForeColor = System.Drawing.SystemColors.Control;
            this.list2_hwnd.FormattingEnabled = true;
            this.list2_hwnd.Name = "list2_hwnd";
            //
            //btn2_getwindowtitle
            //
            resources.ApplyResources(this.btn2_getwindowtitle, "btn2_getwindowtitle");
            this.btn2_getwindowtitle.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btn2_getwindowtitle.Name = "btn2_getwindowtitle";
            this.btn2_getwindowtitle.UseVisualStyleBackColor = false;
            this.btn2_getwindowtitle.Click += new System.EventHandler(this.btn2_getwindowtitle_Click);
            //
            //list2_alltitle
            //
            resources.ApplyResources(this.list2_alltitle, "list2_alltitle");
            this.list2_alltitle.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.list2_alltitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.list2_alltitle.ForeColor = System.Drawing.SystemColors.Control;
            this.list2_alltitle.FormattingEnabled = true;
            this.list2_alltitle.Name = "list2_alltitle";
            this.list2_alltitle.SelectedIndexChanged += new System.EventHandler(this.list2_alltitle_SelectedIndexChanged);
            //
            //getprocesswindow1
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(53, 52, 53);
            this.Controls.Add(this.btnadd);
            this.Controls.Add(this.txtprocess);
            this.Controls.Add(this.list2_hwnd);
            this.Controls.Add(this.btn2_getwindowtitle);
            this.Controls.Add(this.list2_alltitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "getprocesswindow1";
            this.Load += new System.EventHandler(this.getprocesswindow1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
