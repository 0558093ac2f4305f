/*
 * Shows a help window. Its one button clears rtxt_description and asks the owning MainWindow to
 * read a template-help resource text, choosing the resource by the owner's ASHBaseData_Language.
 */
using System.Windows.Forms;
using System.Drawing;
using System;
using System.ComponentModel;

namespace FenmeDex.WindowForm
{
    public class HelpForm : Form
    {
        public HelpForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 【Help】テンプレート取得の説明を表示するボタン
        /// </summary>
        private void btnview_gettpl_Click(object sender, EventArgs e)
        {
            // Only "ja-JP" and "en" select a resource; any other language leaves the box cleared
            // and loads nothing. Owner must be a MainWindow for these casts to succeed.
            rtxt_description.Clear();
            if (((MainWindow)Owner).ASHBaseData_Language == "ja-JP")
            {
                ((MainWindow)Owner).ReadResoucetextfile("FenmeDex.Resources.Description.Help_01_Gettemplate_jp.txt", "help");
            }
            else if (((MainWindow)Owner).ASHBaseData_Language == "en")
            {
                ((MainWindow)Owner).ReadResoucetextfile("FenmeDex.Resources.Description.Help_01_Gettemplate_en.txt", "help");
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
        internal System.Windows.Forms.Label Label14;
        private System.Windows.Forms.Button btnview_gettpl;
        /// <summary>
        /// Read-only text area that the button clears before each load.
        /// </summary>
        internal System.Windows.Forms.RichTextBox rtxt_description;

        //メモ : 以下のプロシージャは Windows フォーム デザイナで必要です。
        //Windows フォーム デザイナを使用して変更してください。  
        //コード エディタは使用しないでください。
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FenmeDex.WindowForm.HelpForm));
            this.Label14 = new System.Windows.Forms.Label();
            this.btnview_gettpl = new System.Windows.Forms.Button();
            this.rtxt_description = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            //
            //Label14
            //
            resources.ApplyResources(this.Label14, "Label14");
            this.Label14.BackColor = System.Drawing.Color.FromArgb(65, 70, 75);
            this.Label14.ForeColor = System.Drawing.SystemColors.Control;
            this.Label14.Name = "Label14";
            //
            //btnview_gettpl
            //
            resources.ApplyResources(this.btnview_gettpl, "btnview_gettpl");
            this.btnview_gettpl.BackColor = System.Drawing.Color.FromArgb(50, 52, 54);
            this.btnview_gettpl.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnview_gettpl.Name = "btnview_gettpl";
            this.btnview_gettpl.UseVisualStyleBackColor = false;
            this.btnview_gettpl.Click += new System.EventHandler(this.btnview_gettpl_Click);
            //
            //rtxt_description
            //
            resources.ApplyResources(this.rtxt_description, "rtxt_description");
            this.rtxt_description.BackColor = System.Drawing.Color.FromArgb(40, 40, 50);
            this.rtxt_description.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxt_description.ForeColor = System.Drawing.Color.Snow;
            this.rtxt_description.Name = "rtxt_description";
            this.rtxt_description.ReadOnly = true;
            //
            //HelpWindow
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(53, 52, 53);
            this.Controls.Add(this.Label14);
            this.Controls.Add(this.btnview_gettpl);
            this.Controls.Add(this.rtxt_description);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "HelpWindow";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
