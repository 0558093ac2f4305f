/*
 * Shows a borderless, translucent rectangle that the user stretches from the cursor to pick a
 * region over the owning VirtualCapturePreviewForm's preview image. Load records the start point
 * relative to that picture box in txt11/txt12 and starts Timer1. Activated confines the cursor so
 * the region cannot pass the owner's crop size. Each tick writes the current point to txt21/txt22
 * and resizes the form to span both points. Every handler casts Owner to
 * VirtualCapturePreviewForm, so the form must be shown with such an owner.
 */
#pragma warning disable CA1416

using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenmeDex.WindowForm
{
public class VirtualCapturePreviewGetRectForm : Form


{
    private System.ComponentModel.IContainer components;
    internal System.Windows.Forms.TextBox txt22;
    internal System.Windows.Forms.TextBox txt21;
    internal System.Windows.Forms.TextBox txt12;
    internal System.Windows.Forms.TextBox txt11;
    private System.Windows.Forms.Timer Timer1;

    public VirtualCapturePreviewGetRectForm()
    {
        InitializeComponent();
        
    }


    private void VirtualCapture_Preview_GetRectForm_Load(object sender, EventArgs e)
    {
        // The form starts at zero size at the cursor, so it grows outward from the start point as
        // the timer resizes it.
        this.Size = new System.Drawing.Size(0, 0);
        this.Location = new System.Drawing.Point(Cursor.Position.X, Cursor.Position.Y);
        this.Opacity = 0.6D;
        
        
        // Converts the screen cursor into picture-box coordinates by subtracting the owner's
        // position plus the box's offset; for example, an owner at X 100, a box at X 10 and a
        // cursor at 150 give 40.
        txt11.Text = (Cursor.Position.X - (((VirtualCapturePreviewForm)(Owner)).Location.X + ((VirtualCapturePreviewForm)(Owner)).picvirtualcrop_preview.Location.X)).ToString();
        txt12.Text = (Cursor.Position.Y - (((VirtualCapturePreviewForm)(Owner)).Location.Y + ((VirtualCapturePreviewForm)(Owner)).picvirtualcrop_preview.Location.Y)).ToString();
        



        Timer1.Start();
        

    }

    private void VirtualCapture_Preview_GetRectForm_Activated(object sender, EventArgs e)
    {
        int mX = Cursor.Position.X;
        int mY = Cursor.Position.Y;
        // The clip width is the crop width left after the start offset; with
        // numcroppingpreview_sizex 320 and txt11 at 40, the cursor can move 280 pixels right. This
        // relies on Load having filled txt11/txt12 first.
        int clipWidth = ((int)Math.Round((double)((VirtualCapturePreviewForm)(Owner)).numcroppingpreview_sizex.Value - Convert.ToDouble(txt11.Text)));
        int clipHeight = ((int)Math.Round((double)((VirtualCapturePreviewForm)(Owner)).numcroppingpreview_sizey.Value - Convert.ToDouble(txt12.Text)));

        
        Cursor.Clip = new System.Drawing.Rectangle(mX, mY, clipWidth, clipHeight);


    }

    private void Timer1_Tick(object sender, EventArgs e)
    {

        if (((VirtualCapturePreviewForm)(Owner)) != null)
        {
            
            txt21.Text = (Cursor.Position.X - (((VirtualCapturePreviewForm)(Owner)).Location.X + ((VirtualCapturePreviewForm)(Owner)).picvirtualcrop_preview.Location.X)).ToString();
            txt22.Text = (Cursor.Position.Y - (((VirtualCapturePreviewForm)(Owner)).Location.Y + ((VirtualCapturePreviewForm)(Owner)).picvirtualcrop_preview.Location.Y)).ToString();

            


            // The size is the end point minus the start point, and MaximumSize caps it at the same
            // remaining crop area that the cursor clip allows.
            this.Size = new System.Drawing.Size((int)Math.Round(Convert.ToDouble(txt21.Text) - Convert.ToDouble(txt11.Text)), (int)Math.Round(Convert.ToDouble(txt22.Text) - Convert.ToDouble(txt12.Text)));
            this.MaximumSize = new Size((int)Math.Round((double)((VirtualCapturePreviewForm)(Owner)).numcroppingpreview_sizex.Value - Convert.ToDouble(txt11.Text)), (int)Math.Round((double)((VirtualCapturePreviewForm)(Owner)).numcroppingpreview_sizey.Value - Convert.ToDouble(txt12.Text)));
        }
        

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
        this.components = new System.ComponentModel.Container();
        this.txt22 = new System.Windows.Forms.TextBox();
        this.txt21 = new System.Windows.Forms.TextBox();
        this.txt12 = new System.Windows.Forms.TextBox();
        this.txt11 = new System.Windows.Forms.TextBox();
        this.Timer1 = new System.Windows.Forms.Timer(this.components);
        this.SuspendLayout();
        // 
        // txt22
        // 
        this.txt22.BackColor = System.Drawing.SystemColors.ButtonFace;
        this.txt22.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txt22.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.txt22.Location = new System.Drawing.Point(61, 55);
        this.txt22.Name = "txt22";
        this.txt22.ReadOnly = true;
        this.txt22.Size = new System.Drawing.Size(29, 24);
        this.txt22.TabIndex = 237;
        this.txt22.Text = "0";
        this.txt22.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // txt21
        // 
        this.txt21.BackColor = System.Drawing.SystemColors.ButtonFace;
        this.txt21.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txt21.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.txt21.Location = new System.Drawing.Point(26, 55);
        this.txt21.Name = "txt21";
        this.txt21.ReadOnly = true;
        this.txt21.Size = new System.Drawing.Size(29, 24);
        this.txt21.TabIndex = 236;
        this.txt21.Text = "0";
        this.txt21.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // txt12
        // 
        this.txt12.BackColor = System.Drawing.SystemColors.ButtonFace;
        this.txt12.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txt12.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.txt12.Location = new System.Drawing.Point(61, 25);
        this.txt12.Name = "txt12";
        this.txt12.ReadOnly = true;
        this.txt12.Size = new System.Drawing.Size(29, 24);
        this.txt12.TabIndex = 235;
        this.txt12.Text = "0";
        this.txt12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // txt11
        // 
        this.txt11.BackColor = System.Drawing.SystemColors.ButtonFace;
        this.txt11.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txt11.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.txt11.Location = new System.Drawing.Point(26, 25);
        this.txt11.Name = "txt11";
        this.txt11.ReadOnly = true;
        this.txt11.Size = new System.Drawing.Size(29, 24);
        this.txt11.TabIndex = 234;
        this.txt11.Text = "0";
        this.txt11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // Timer1
        // 
        this.Timer1.Interval = 10;
        this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
        // 
        // VirtualCapturePreviewGetRectForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.CadetBlue;
        this.ClientSize = new System.Drawing.Size(279, 147);
        this.Controls.Add(this.txt22);
        this.Controls.Add(this.txt21);
        this.Controls.Add(this.txt12);
        this.Controls.Add(this.txt11);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.Name = "VirtualCapture_Preview_GetRectForm";
        this.ShowInTaskbar = false;
        this.Text = "VirtualCapture_Preview_GetRectForm";
        this.Activated += new System.EventHandler(this.VirtualCapture_Preview_GetRectForm_Activated);
        this.Load += new System.EventHandler(this.VirtualCapture_Preview_GetRectForm_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
}
