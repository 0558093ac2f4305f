/*
 * Lets the user replace the virtual video device stored in every profile with another capture
 * device. Load fills listvdr_available with DirectShow video input devices and fills listvdr_using
 * with the distinct DeviceName values read from each profile's data.ini. It then copies both lists
 * into the matching combo boxes. The replace button rewrites every profile file, asks the owning
 * MainWindow to reload its profile and updates the "using" lists. The owner must be a MainWindow,
 * whose cmbprofile items name the profile folders.
 */
#pragma warning disable CA1416

using System;
using System.Linq;
using System.Windows.Forms;

namespace FenmeDex.WindowForm
{
public class VirtualDeviceReassignmentForm : System.Windows.Forms.Form


{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel pnl_general05;
    private System.Windows.Forms.ListBox listvdr_available;
    private System.Windows.Forms.ListBox listvdr_using;
    private System.Windows.Forms.ComboBox cmbvdr_available;
    private System.Windows.Forms.ComboBox cmbvdr_using;
    private System.Windows.Forms.Button btnvdr_replace;

    public VirtualDeviceReassignmentForm()
    {
        InitializeComponent();
    }

    private void VirtualDeviceReassignmentForm_Load(object sender, EventArgs e)
    {
        listvdr_available.Items.Clear();
        listvdr_using.Items.Clear();
        cmbvdr_available.Items.Clear();
        cmbvdr_using.Items.Clear();
        

        var Devices = DirectShowLib.DsDevice.GetDevicesOfCat(DirectShowLib.FilterCategory.VideoInputDevice);

        if (Devices.Count() > 0)
        {
            Console.WriteLine("[Initialize][VirtualVideoCapture]仮想映像デバイス一覧");
            for (int N = 0; N <= Devices.Count() - 1; N++)
            {
                var devicename = Devices[N].Name;
                if (string.IsNullOrEmpty(devicename) | string.IsNullOrEmpty(devicename))
                {
                    devicename = "---Unknown device---";
                }
                Console.WriteLine(N.ToString() + ":" + devicename);
                // Each entry holds the device name, a separator and the device path, so the text
                // later written as DeviceName includes the path as well.
                listvdr_available.Items.Add(devicename + " _______ " + Devices[N].DevicePath);
            }
        }
        else
        {
            Console.WriteLine("仮想映像デバイスが存在しません。");
            MessageBox.Show(FenmeDex.Resources.Message.msg036, ASHglo.AppTitle);
            // Puts a "Nothing" entry in the list when no device is found; it is then copied into
            // the combo box and can be picked like any other item.
            listvdr_available.Items.Add("Nothing");
        }

        var profileNames=((MainWindow)(Owner)).cmbprofile.Items.OfType<string>().ToArray();
        for (int N = 0; N< profileNames.Length; N++)
        {
            IniReadWrite data = new IniReadWrite(".\\profile\\" + profileNames[N] + "\\data.ini");
            string devicename = data.GetProfileString("PARAMETER_VIRTUAL", "DeviceName", "NotSelected");
            // A profile without the key contributes "NotSelected". The IndexOf check keeps each
            // name once, even when several profiles share a device.
            if (listvdr_using.Items.IndexOf(devicename) == -1) { listvdr_using.Items.Add(devicename); }



        }
        cmbvdr_available.Items.AddRange(listvdr_available.Items.OfType<object>().ToArray());
        cmbvdr_using.Items.AddRange(listvdr_using.Items.OfType<object>().ToArray());
        // Selects the first item in both combo boxes only when both have items; otherwise the
        // replace button stops at its selection check.
        if (!(cmbvdr_available.Items.Count == 0 || cmbvdr_using.Items.Count == 0))
        {
            cmbvdr_available.SelectedIndex = 0;
            cmbvdr_using.SelectedIndex = 0;
        }
    }

    private void btnvdr_replace_Click(object sender, EventArgs e)
    {
        

        if (cmbvdr_available.SelectedIndex == -1 | cmbvdr_using.SelectedIndex == -1)
        {
            MessageBox.Show(FenmeDex.Resources.Message.msg277, ASHglo.AppTitle);
            return;
        }
        var profileNames = ((MainWindow)(Owner)).cmbprofile.Items.OfType<string>().ToArray();
        for (int N = 0; N < profileNames.Length; N++)
        {
            var filepath = ".\\profile\\" + profileNames[N] + "\\data.ini";
            var streamReader = new System.IO.StreamReader(filepath, System.Text.Encoding.UTF8);
            string text = streamReader.ReadToEnd();
            streamReader.Close();
            //↑ファイル読込
            text = text.Replace("DeviceName=" + cmbvdr_using.SelectedItem.ToString() + "\r\n", "DeviceName=" + cmbvdr_available.SelectedItem.ToString() + "\r\n");
            //↑デバイス名を置き換え
            System.IO.File.WriteAllText(filepath, text, System.Text.Encoding.Unicode);
            //↑ファイル書込
        }

        ((MainWindow)(Owner)).Cmbprofile_Changing(true);
        //↑プロファイルを更新する。
        var selectedItem = cmbvdr_using.SelectedItem.ToString();
        // Removes the old device from both "using" controls and adds the new one only if it is not
        // already there, so each entry stays unique.
        cmbvdr_using.Items.Remove(selectedItem);
        listvdr_using.Items.Remove(selectedItem);
        if(cmbvdr_using.Items.IndexOf(cmbvdr_available.SelectedItem.ToString()) == -1)
        {
            cmbvdr_using.Items.Add(cmbvdr_available.SelectedItem.ToString());
            listvdr_using.Items.Add(cmbvdr_available.SelectedItem.ToString());
        }

        MessageBox.Show("Finish.", ASHglo.AppTitle);
    }

    private void listvdr_using_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Copies a list click into the combo box only when the same text exists there.
        if (listvdr_using.SelectedIndex != -1 && cmbvdr_using.Items.IndexOf(listvdr_using.SelectedItem.ToString()) != -1) 
        {
            cmbvdr_using.SelectedItem = listvdr_using.SelectedItem;
        }
    }
    private void listvdr_available_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (listvdr_available.SelectedIndex != -1 && cmbvdr_available.Items.IndexOf(listvdr_available.SelectedItem.ToString()) != -1)
        {
            cmbvdr_available.SelectedItem = listvdr_available.SelectedItem;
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VirtualDeviceReassignmentForm));
        this.pnl_general05 = new System.Windows.Forms.Panel();
        this.btnvdr_replace = new System.Windows.Forms.Button();
        this.cmbvdr_available = new System.Windows.Forms.ComboBox();
        this.cmbvdr_using = new System.Windows.Forms.ComboBox();
        this.listvdr_available = new System.Windows.Forms.ListBox();
        this.listvdr_using = new System.Windows.Forms.ListBox();
        System.Windows.Forms.Label label42 = new System.Windows.Forms.Label();
        System.Windows.Forms.Label moji012 = new System.Windows.Forms.Label();
        System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
        System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
        this.pnl_general05.SuspendLayout();
        this.SuspendLayout();
        // 
        // label42
        // 
        resources.ApplyResources(label42, "label42");
        label42.BackColor = System.Drawing.Color.FromArgb(30, 29, 30);
        label42.ForeColor = System.Drawing.SystemColors.Control;
        label42.Name = "label42";
        // 
        // _moji012
        // 
        resources.ApplyResources(moji012, "_moji012");
        moji012.BackColor = System.Drawing.Color.FromArgb(58, 57, 58);
        moji012.ForeColor = System.Drawing.SystemColors.Control;
        moji012.Name = "_moji012";
        // 
        // label1
        // 
        resources.ApplyResources(label1, "label1");
        label1.BackColor = System.Drawing.Color.FromArgb(58, 57, 58);
        label1.ForeColor = System.Drawing.SystemColors.Control;
        label1.Name = "label1";
        // 
        // label2
        // 
        resources.ApplyResources(label2, "label2");
        label2.BackColor = System.Drawing.Color.FromArgb(58, 57, 58);
        label2.ForeColor = System.Drawing.SystemColors.Control;
        label2.Name = "label2";
        // 
        // pnl_general05
        // 
        resources.ApplyResources(this.pnl_general05, "pnl_general05");
        this.pnl_general05.BackColor = System.Drawing.Color.FromArgb(58, 57, 58);
        this.pnl_general05.Controls.Add(label2);
        this.pnl_general05.Controls.Add(label1);
        this.pnl_general05.Controls.Add(this.btnvdr_replace);
        this.pnl_general05.Controls.Add(this.cmbvdr_available);
        this.pnl_general05.Controls.Add(this.cmbvdr_using);
        this.pnl_general05.Controls.Add(moji012);
        this.pnl_general05.Controls.Add(this.listvdr_available);
        this.pnl_general05.Controls.Add(this.listvdr_using);
        this.pnl_general05.Controls.Add(label42);
        this.pnl_general05.Name = "pnl_general05";
        // 
        // btnvdr_replace
        // 
        resources.ApplyResources(this.btnvdr_replace, "btnvdr_replace");
        this.btnvdr_replace.BackColor = System.Drawing.Color.FromArgb(43, 44, 47);
        this.btnvdr_replace.ForeColor = System.Drawing.Color.WhiteSmoke;
        this.btnvdr_replace.Name = "btnvdr_replace";
        this.btnvdr_replace.UseVisualStyleBackColor = false;
        this.btnvdr_replace.Click += new System.EventHandler(this.btnvdr_replace_Click);
        // 
        // cmbvdr_available
        // 
        this.cmbvdr_available.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
        this.cmbvdr_available.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbvdr_available.DropDownWidth = 300;
        resources.ApplyResources(this.cmbvdr_available, "cmbvdr_available");
        this.cmbvdr_available.ForeColor = System.Drawing.SystemColors.Control;
        this.cmbvdr_available.FormattingEnabled = true;
        this.cmbvdr_available.Name = "cmbvdr_available";
        // 
        // cmbvdr_using
        // 
        this.cmbvdr_using.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
        this.cmbvdr_using.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbvdr_using.DropDownWidth = 300;
        resources.ApplyResources(this.cmbvdr_using, "cmbvdr_using");
        this.cmbvdr_using.ForeColor = System.Drawing.SystemColors.Control;
        this.cmbvdr_using.FormattingEnabled = true;
        this.cmbvdr_using.Name = "cmbvdr_using";
        // 
        // listvdr_available
        // 
        this.listvdr_available.BackColor = System.Drawing.Color.FromArgb(31, 30, 31);
        this.listvdr_available.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        resources.ApplyResources(this.listvdr_available, "listvdr_available");
        this.listvdr_available.ForeColor = System.Drawing.SystemColors.Control;
        this.listvdr_available.FormattingEnabled = true;
        this.listvdr_available.Name = "listvdr_available";
        this.listvdr_available.SelectedIndexChanged += new System.EventHandler(this.listvdr_available_SelectedIndexChanged);
        // 
        // listvdr_using
        // 
        this.listvdr_using.BackColor = System.Drawing.Color.FromArgb(31, 30, 31);
        this.listvdr_using.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        resources.ApplyResources(this.listvdr_using, "listvdr_using");
        this.listvdr_using.ForeColor = System.Drawing.SystemColors.Control;
        this.listvdr_using.FormattingEnabled = true;
        this.listvdr_using.Name = "listvdr_using";
        this.listvdr_using.SelectedIndexChanged += new System.EventHandler(this.listvdr_using_SelectedIndexChanged);
        // 
        // VirtualDeviceReassignmentForm
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.BackColor = System.Drawing.Color.FromArgb(53, 52, 53);
        this.Controls.Add(this.pnl_general05);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "VirtualDeviceReassignmentForm";
        this.Load += new System.EventHandler(this.VirtualDeviceReassignmentForm_Load);
        this.pnl_general05.ResumeLayout(false);
        this.pnl_general05.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
}
