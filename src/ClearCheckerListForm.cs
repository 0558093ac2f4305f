/*
 * Defines a window with two list boxes, unchecked items above and checked items below. Other code
 * fills them through the internal fields; this class adds no logic beyond layout.
 */
using System.Drawing;
using System.Windows.Forms;

namespace FenmeDex.WindowForm
{
    public class ClearCheckerListForm : Form
    {
        private System.ComponentModel.IContainer components;
        internal ListBox listchecker_checked;
        internal ListBox listchecker_unchecked;

        public ClearCheckerListForm()
        {
            InitializeComponent();
        }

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
            this.listchecker_checked = new ListBox();
            this.listchecker_unchecked = new ListBox();
            Label labelChecked = new Label();
            Label labelUnchecked = new Label();
            this.SuspendLayout();
            // 
            // Label1
            // 
            labelChecked.AutoSize = true;
            labelChecked.BackColor = Color.FromArgb(30, 29, 30);
            labelChecked.Font = new Font("Yu Gothic UI", 10f, FontStyle.Bold);
            labelChecked.ForeColor = SystemColors.Control;
            labelChecked.ImeMode = ImeMode.NoControl;
            labelChecked.Location = new Point(12, 239);
            labelChecked.Name = "Label1";
            labelChecked.Size = new Size(62, 19);
            labelChecked.TabIndex = 361;
            labelChecked.Text = "Checked";
            // 
            // Label20
            // 
            labelUnchecked.AutoSize = true;
            labelUnchecked.BackColor = Color.FromArgb(30, 29, 30);
            labelUnchecked.Font = new Font("Yu Gothic UI", 10f, FontStyle.Bold);
            labelUnchecked.ForeColor = SystemColors.Control;
            labelUnchecked.ImeMode = ImeMode.NoControl;
            labelUnchecked.Location = new Point(12, 10);
            labelUnchecked.Name = "Label20";
            labelUnchecked.Size = new Size(78, 19);
            labelUnchecked.TabIndex = 360;
            labelUnchecked.Text = "Unchecked";
            // 
            // listchecker_checked
            // 
            this.listchecker_checked.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listchecker_checked.BackColor = Color.FromArgb(31, 30, 31);
            this.listchecker_checked.BorderStyle = BorderStyle.FixedSingle;
            this.listchecker_checked.Font = new Font("Yu Gothic UI", 11f);
            this.listchecker_checked.ForeColor = SystemColors.Control;
            this.listchecker_checked.FormattingEnabled = true;
            this.listchecker_checked.ItemHeight = 20;
            this.listchecker_checked.Location = new Point(12, 261);
            this.listchecker_checked.Name = "listchecker_checked";
            this.listchecker_checked.Size = new Size(315, 122);
            this.listchecker_checked.TabIndex = 359;
            // 
            // listchecker_unchecked
            // 
            this.listchecker_unchecked.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listchecker_unchecked.BackColor = Color.FromArgb(31, 30, 31);
            this.listchecker_unchecked.BorderStyle = BorderStyle.FixedSingle;
            this.listchecker_unchecked.Font = new Font("Yu Gothic UI", 11f);
            this.listchecker_unchecked.ForeColor = SystemColors.Control;
            this.listchecker_unchecked.FormattingEnabled = true;
            this.listchecker_unchecked.ItemHeight = 20;
            this.listchecker_unchecked.Location = new Point(12, 32);
            this.listchecker_unchecked.Name = "listchecker_unchecked";
            this.listchecker_unchecked.Size = new Size(315, 182);
            this.listchecker_unchecked.TabIndex = 358;
            // 
            // ClearCheckerList
            // 
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(53, 52, 53);
            this.ClientSize = new Size(339, 410);
            this.Controls.Add(labelChecked);
            this.Controls.Add(labelUnchecked);
            this.Controls.Add(this.listchecker_checked);
            this.Controls.Add(this.listchecker_unchecked);
            this.Font = new Font("Meiryo UI", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)128);
            this.Name = "ClearCheckerList";
            this.Text = "ClearCheckerList";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
