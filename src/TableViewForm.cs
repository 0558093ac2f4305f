/*
 * Lists the PNG images in the picture subfolder of the owner's current data folder as grid rows of
 * file name, comment and image. Load places the form beside the owner and styles the dark grid. It
 * then sorts the paths and names with one comparer and opens each file to add a row whose comment
 * depends on the file name. JoiningComment joins one to three comment columns of the owner's
 * DGtable. Every handler casts Owner to MainWindow, so a MainWindow must own the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Windows.Forms;




namespace FenmeDex.WindowForm
{
    public class TableViewForm : Form
    { 
        /// <summary>
        /// Owner's current data folder with a trailing "/", set in Load and used to build the
        /// picture folder path.
        /// </summary>
        string ParentPath;
        private IContainer components;
        internal DataGridView dgpic;
        internal DataGridViewTextBoxColumn nameonly;
        internal DataGridViewTextBoxColumn comment;
        internal DataGridViewImageColumn dgpicture;

        public TableViewForm()
        {
            InitializeComponent();
        }

        private void tableview_Load(object sender, EventArgs e)
        {
            // Sits to the right of the owner with a DPI-scaled gap, tops aligned; owner X 100,
            // width 800 and DPIRate 1.5 give 100 + 800 + 7.5 = 907.5, which Math.Round takes to
            // 908.
            this.Location = new Point((int)Math.Round(((MainWindow)Owner).Location.X + ((MainWindow)Owner).Width + 5 * ASHglo.DPIRate), ((MainWindow)Owner).Location.Y);

            this.Size = new Size((int)Math.Round(440 * ASHglo.DPIRate), (int)Math.Round(650 * ASHglo.DPIRate));

            dgpic.AllowUserToAddRows = false;
            dgpic.AllowUserToDeleteRows = false;
          
            // Header visual styles must be off, otherwise the header BackColor and ForeColor set
            // below are ignored.
            dgpic.EnableHeadersVisualStyles = false;
            dgpic.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dgpic.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dgpic.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(84, 86, 88);
            dgpic.RowHeadersDefaultCellStyle.BackColor = Color.FromArgb(84, 86, 88);
            dgpic.ColumnHeadersDefaultCellStyle.ForeColor = Color.WhiteSmoke;
            dgpic.RowHeadersDefaultCellStyle.ForeColor = Color.WhiteSmoke;

            dgpic.DefaultCellStyle.BackColor = Color.FromArgb(40, 42, 44);
            dgpic.DefaultCellStyle.ForeColor = Color.WhiteSmoke;


            dgpic.DefaultCellStyle.Font = new Font("Meiryo UI", 11);
            dgpic.ColumnHeadersDefaultCellStyle.Font = new Font("Meiryo UI", 9);
            dgpic.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // Row header and column widths are rescaled by DPIRate here, replacing the widths set
            // in InitializeComponent.
            dgpic.RowHeadersWidth = (int)Math.Round(30 * ASHglo.DPIRate);
            dgpic.Columns[nameonly.Index].Width = (int)Math.Round(60 * ASHglo.DPIRate);
            dgpic.Columns[comment.Index].Width = (int)Math.Round(140 * ASHglo.DPIRate);
            dgpic.Columns[dgpicture.Index].Width = (int)Math.Round(140 * ASHglo.DPIRate);

            ParentPath = ((MainWindow)Owner).currenty_displayed_data_parentpass + "/";

            var di = new System.IO.DirectoryInfo(ParentPath + "picture/");
            // Only .png files directly inside picture/ are listed; subfolders are not searched.
            System.IO.FileInfo[] fiArray = di.GetFiles("*.png", System.IO.SearchOption.TopDirectoryOnly);
            string[] fileNames = new string[fiArray.Count()];
            string[] filePaths = new string[fiArray.Count()];

            int count = 0;
            foreach (System.IO.FileInfo foundFile in fiArray)
            {
                filePaths[count] = foundFile.FullName;
                fileNames[count] = System.IO.Path.GetFileNameWithoutExtension(foundFile.FullName);
                count = count + 1;
            }

            // Paths and names are sorted separately, so row i pairs fileNames[i] with filePaths[i]
            // only because both arrays get the same ordering from this comparer.
            var comparer = new LogicalStringComparer();
            Array.Sort(filePaths, comparer);
            Array.Sort(fileNames, comparer);

            try
            {
                // Any exception in this loop ends it at once and is swallowed by the empty catch;
                // rows added before the failure stay in the grid.
                for (int i = 0; i <= filePaths.Count() - 1; i++)
                {

                    // The stream and image are disposed at the end of each pass, which is why the
                    // row receives a Bitmap copy rather than image itself.
                    using var stream = new System.IO.FileStream(filePaths[i], System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    using var image = System.Drawing.Image.FromStream(stream);

                    int imageHeight = image.Height;

                        //DataGridViewの行を追加
                        string name = fileNames[i];

                        string rowComment = "-";
                        // The name picks the comment source: "12" takes row 12 of the owner's
                        // table through JoiningComment, "loading3" takes row 2 of DG_loading
                        // because that number is 1-based, "reset" takes table row 0, and anything
                        // else keeps "-".
                        if (int.TryParse(fileNames[i], out int rowno))
                        {
                            rowComment = JoiningComment(rowno);
                        }
                        else if (fileNames[i].Contains("loading") == true)
                        {
                            rowComment = Convert.ToString(((MainWindow)Owner).DG_loading[((MainWindow)Owner).Tloading_comment.Index, Convert.ToInt32(fileNames[i].Replace("loading", "")) - 1].Value);
                        }
                        else if (fileNames[i].Contains("reset") == true)
                        {
                            rowComment = JoiningComment(0);
                        }

                    

                            dgpic.Rows.Add(name, rowComment, new System.Drawing.Bitmap(image));

                    // Row height is the image height plus 6, clamped to 20..80: a 10-pixel image
                    // gives 20, a 40-pixel one 46, a 100-pixel one 80.
                    dgpic.Rows[i].Height = imageHeight + 6;
                    if (dgpic.Rows[i].Height <= 20)
                    {
                        dgpic.Rows[i].Height = 20;
                    }
                    else if (dgpic.Rows[i].Height >= 80)
                    {
                        dgpic.Rows[i].Height = 80;
                    }

                    stream.Close();

                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Joins as many comment columns of DGtable row row_index as
        /// ASHData_Other_Table_Columnnumber says, separated by the owner's delimiter; 2 columns
        /// holding "A" and "B" with "/" give "A/B", and a count outside 1 to 3 gives "error".
        /// </summary>
        private string JoiningComment(int row_index)
        {
            if (((MainWindow)Owner).ASHData_Other_Table_Columnnumber == 1)
            {
                return Convert.ToString(((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_comment1.Index, row_index].Value);
            }
            else if (((MainWindow)Owner).ASHData_Other_Table_Columnnumber == 2)
            {
                return Convert.ToString(((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_comment1.Index, row_index].Value) + ((MainWindow)Owner).ASHData_Other_Table_Delimiter + Convert.ToString(((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_comment2.Index, row_index].Value);
            }
            else if (((MainWindow)Owner).ASHData_Other_Table_Columnnumber == 3)
            {
                return Convert.ToString(((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_comment1.Index, row_index].Value) + ((MainWindow)Owner).ASHData_Other_Table_Delimiter + Convert.ToString(((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_comment2.Index, row_index].Value) + ((MainWindow)Owner).ASHData_Other_Table_Delimiter + Convert.ToString(((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_comment3.Index, row_index].Value);
            }
            else
            {
                return "error";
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
            this.dgpic = new DataGridView();
            this.nameonly = new DataGridViewTextBoxColumn();
            this.comment = new DataGridViewTextBoxColumn();
            this.dgpicture = new DataGridViewImageColumn();
            ((ISupportInitialize)this.dgpic).BeginInit();
            this.SuspendLayout();

            this.dgpic.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgpic.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgpic.Columns.AddRange(new DataGridViewColumn[] { this.nameonly, this.comment, this.dgpicture });
            this.dgpic.Location = new Point(14, 12);
            this.dgpic.Name = "dgpic";
            this.dgpic.RowTemplate.Height = 21;
            this.dgpic.Size = new Size(394, 475);
            this.dgpic.TabIndex = 226;

            this.nameonly.HeaderText = "No.";
            this.nameonly.Name = "nameonly";
            this.nameonly.Width = 30;

            this.comment.HeaderText = "Comment";
            this.comment.Name = "comment";

            this.dgpicture.HeaderText = "Image";
            this.dgpicture.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dgpicture.Name = "dgpicture";
            this.dgpicture.Width = 200;

            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(53, 52, 53);
            this.ClientSize = new Size(424, 501);
            this.Controls.Add(this.dgpic);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "tableview";
            this.Text = "Check image";
            this.Load += new EventHandler(this.tableview_Load);
            ((ISupportInitialize)this.dgpic).EndInit();
            this.ResumeLayout(false);
        }
    }
}
