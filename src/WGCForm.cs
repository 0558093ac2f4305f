/*
 * Defines a borderless 120 by 53 form titled "WGC" with no controls or event handlers, only its
 * designer setup and the disposal of its components container.
 */
#pragma warning disable CA1416

using System.Drawing;
using System.Windows;
using System.Windows.Forms;

namespace FenmeDex.WindowForm
{
public class WGCForm : Form
{
    private System.ComponentModel.IContainer components;

    public WGCForm()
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
        this.SuspendLayout();
        // 
        // WGCForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(120, 53);
        this.Font = new System.Drawing.Font("Meiryo UI", 9F);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.Margin = new System.Windows.Forms.Padding(4);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "WGCWindow";
        this.Text = "WGC";
        this.ResumeLayout(false);
    }
}
}
