/*
 * Shows a run's stopwatch splits in a grid, backed by a stopwatch.csv file in the folder the
 * owning MainWindow is currently displaying. On load, the form takes its position, size and
 * per-column width and visibility from settings fields on the owner, then reads the CSV. On
 * closing, it writes those settings back, fills empty cells with 0 and saves the CSV again.
 * Context-menu items reset best or personal-best columns, or rebuild every row from the owner's
 * split table between its _start_ and _stop_ markers. Cell edits set the owner's
 * DGStopwatch_changeTF flag; the form must be shown with a MainWindow as Owner, since every
 * handler casts Owner to it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DirectShowLib;
using System.Management;
using System.Linq;
using System.IO;
using Microsoft.VisualBasic;
namespace FenmeDex.WindowForm
{
	public partial class StopwatchTableForm : Form
	{
		/// <summary>
		/// The grid's column order comes from the designer's AddRange call, with the comment column
		/// first and split time last. The CSV reader and writer both rely on that order, because
		/// they map fields to columns by position.
		/// </summary>
		public StopwatchTableForm()
		{
			InitializeComponent();
		}

		private void Stopwatch_Table_Load(System.Object sender, System.EventArgs e)
		{
			// Geometry comes from fields on the owner; FormClosing writes the same fields back, so
			// the window reopens where it was closed.
			Location = new Point(((MainWindow)Owner).ASHData_Table_PosX, ((MainWindow)Owner).ASHData_Table_PosY);
			// The owner's stopwatch window is also resized here, its height set to the bottom edge
			// of its lblsw_bpt label: the label's Y position plus its height.
			Size = new Size(((MainWindow)Owner).ASHData_Table_Width, ((MainWindow)Owner).ASHData_Table_Height);

			((MainWindow)Owner)._Stopwatch_window.Size = new Size(((MainWindow)Owner)._Stopwatch_window.stopwatch_width, ((MainWindow)Owner)._Stopwatch_window.lblsw_bpt.Location.Y + ((MainWindow)Owner)._Stopwatch_window.lblsw_bpt.Height);

			// データグリッドビュー ---------------------------
			DataGridView dgsw = DGStopwatch;

			// データグリッドビューの外観
			dgsw.ScrollBars = ScrollBars.Both;
			// Rows keep the template height and cannot be deleted through the grid; Initialize and
			// the CSV reader are the only code that changes the row set.
			dgsw.AllowUserToResizeRows = false;
			dgsw.AllowUserToDeleteRows = false;
			// Ctrl+C in DGStopwatch_KeyDown uses GetClipboardContent, which follows this mode, so
			// copied blocks carry cell values only and can be pasted back cell for cell.
			dgsw.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			// Without this, the system visual style would override the custom header colours set
			// below.
			dgsw.EnableHeadersVisualStyles = false;
			// 行ヘッダー全般
			dgsw.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			dgsw.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			// 行ヘッダーごとの色
			dgsw.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(28, 30, 60);
			dgsw.RowHeadersDefaultCellStyle.BackColor = Color.FromArgb(84, 86, 88);
			// 行ヘッダーの文字列ごとの色
			dgsw.ColumnHeadersDefaultCellStyle.ForeColor = Color.Gainsboro;
			dgsw.RowHeadersDefaultCellStyle.ForeColor = Color.WhiteSmoke;
			// セルの文字の色
			dgsw.DefaultCellStyle.BackColor = Color.FromArgb(34, 36, 38);
			dgsw.DefaultCellStyle.ForeColor = Color.Gainsboro;
			// フォント（セル）
			dgsw.DefaultCellStyle.Font = new Font("MS Sans Serif", 12);
			// フォント（行ヘッダー）
			dgsw.ColumnHeadersDefaultCellStyle.Font = new Font("MS ゴシック", 9);
			// 座標の整数値を文字に含める場合は右寄せ
			dgsw.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			// Index 0 is the comment column because of the designer's column order, so comment
			// text sits on the left while the time columns stay right-aligned.
			dgsw.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			// 行ヘッダーの非表示
			dgsw.RowHeadersVisible = false;
			// 行の高さ 30x1.25
			dgsw.RowTemplate.Height = (int)System.Math.Round(30 * ASHglo.DPIRate);

			// 各列の横幅
			dgsw.Columns[dgsw_comment.Index].Width = ((MainWindow)Owner).ASHData_Table_Width_Comment;

			if (((MainWindow)Owner).ASHData_Table_IsVisible_Comment)
			{
				dgsw.Columns[dgsw_comment.Index].Visible = true;
			}
			else
			{
				dgsw.Columns[dgsw_comment.Index].Visible = false;
			}

			dgsw.Columns[dgsw_segmenttime.Index].Width = ((MainWindow)Owner).ASHData_Table_Width_SegmentTime;

			if (((MainWindow)Owner).ASHData_Table_IsVisible_SegmentTime)
			{
				dgsw.Columns[dgsw_segmenttime.Index].Visible = true;
			}
			else
			{
				dgsw.Columns[dgsw_segmenttime.Index].Visible = false;
			}

			dgsw.Columns[dgsw_vs_pb.Index].Width = ((MainWindow)Owner).ASHData_Table_Width_VS_PB;

			if (((MainWindow)Owner).ASHData_Table_IsVisible_VS_PB)
			{
				dgsw.Columns[dgsw_vs_pb.Index].Visible = true;
			}
			else
			{
				dgsw.Columns[dgsw_vs_pb.Index].Visible = false;
			}

			dgsw.Columns[dgsw_delta_pb.Index].Width = ((MainWindow)Owner).ASHData_Table_Width_Delta_PB;

			if (((MainWindow)Owner).ASHData_Table_IsVisible_Delta_PB)
			{
				dgsw.Columns[dgsw_delta_pb.Index].Visible = true;
			}
			else
			{
				dgsw.Columns[dgsw_delta_pb.Index].Visible = false;
			}

			dgsw.Columns[dgsw_delta_best.Index].Width = ((MainWindow)Owner).ASHData_Table_Width_Delta_Best;

			if (((MainWindow)Owner).ASHData_Table_IsVisible_Delta_Best)
			{
				dgsw.Columns[dgsw_delta_best.Index].Visible = true;
			}
			else
			{
				dgsw.Columns[dgsw_delta_best.Index].Visible = false;
			}

			dgsw.Columns[dgsw_vs_best.Index].Width = ((MainWindow)Owner).ASHData_Table_Width_VS_Best;

			if (((MainWindow)Owner).ASHData_Table_IsVisible_VS_Best)
			{
				dgsw.Columns[dgsw_vs_best.Index].Visible = true;
			}
			else
			{
				dgsw.Columns[dgsw_vs_best.Index].Visible = false;
			}

			dgsw.Columns[dgsw_bestsplittime.Index].Width = ((MainWindow)Owner).ASHData_Table_Width_BestSplitTime;

			if (((MainWindow)Owner).ASHData_Table_IsVisible_BestSplitTime)
			{
				dgsw.Columns[dgsw_bestsplittime.Index].Visible = true;
			}
			else
			{
				dgsw.Columns[dgsw_bestsplittime.Index].Visible = false;
			}

			dgsw.Columns[dgsw_splittime_pb.Index].Width = ((MainWindow)Owner).ASHData_Table_Width_SplitTime_PB;

			if (((MainWindow)Owner).ASHData_Table_IsVisible_SplitTime_PB)
			{
				dgsw.Columns[dgsw_splittime_pb.Index].Visible = true;
			}
			else
			{
				dgsw.Columns[dgsw_splittime_pb.Index].Visible = false;
			}

			dgsw.Columns[dgsw_segmenttime_pb.Index].Width = ((MainWindow)Owner).ASHData_Table_Width_SegmentTime_PB;

			if (((MainWindow)Owner).ASHData_Table_IsVisible_SegmentTime_PB)
			{
				dgsw.Columns[dgsw_segmenttime_pb.Index].Visible = true;
			}
			else
			{
				dgsw.Columns[dgsw_segmenttime_pb.Index].Visible = false;
			}

			dgsw.Columns[dgsw_splittime_best.Index].Width = ((MainWindow)Owner).ASHData_Table_Width_SplitTime_Best;

			if (((MainWindow)Owner).ASHData_Table_IsVisible_SplitTime_Best)
			{
				dgsw.Columns[dgsw_splittime_best.Index].Visible = true;
			}
			else
			{
				dgsw.Columns[dgsw_splittime_best.Index].Visible = false;
			}

			dgsw.Columns[dgsw_segmenttime_best.Index].Width = ((MainWindow)Owner).ASHData_Table_Width_SegmentTime_Best;

			if (((MainWindow)Owner).ASHData_Table_IsVisible_SegmentTime_Best)
			{
				dgsw.Columns[dgsw_segmenttime_best.Index].Visible = true;
			}
			else
			{
				dgsw.Columns[dgsw_segmenttime_best.Index].Visible = false;
			}

			dgsw.Columns[dgsw_splittime.Index].Width = ((MainWindow)Owner).ASHData_Table_Width_SplitTime;

			if (((MainWindow)Owner).ASHData_Table_IsVisible_SplitTime)
			{
				dgsw.Columns[dgsw_splittime.Index].Visible = true;
			}
			else
			{
				dgsw.Columns[dgsw_splittime.Index].Visible = false;
			}

			// The file must exist: TextFieldParser throws if it is missing, and nothing in this
			// handler catches the exception.
			CsvFileRead(((MainWindow)Owner).currenty_displayed_data_parentpass + "/stopwatch.csv");

			((MainWindow)Owner).DGStopwatch_changeTF = 0;
		}

		/// <summary>
		/// Replaces every grid row with the file's data rows, skips the first line as a header and
		/// leaves at least one row selected.
		/// </summary>
		private void CsvFileRead(string path)
		{
			// Allowed only while filling; turning it off again at the end also removes the blank
			// new-row placeholder the grid shows while it is on.
			DGStopwatch.AllowUserToAddRows = true;
			// ファイルの読み込み
			Microsoft.VisualBasic.FileIO.TextFieldParser tfp = new Microsoft.VisualBasic.FileIO.TextFieldParser(path, System.Text.Encoding.UTF8);

			// 各フィールドが文字で区切られていることを指定（Delimited（既定値））
			tfp.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.Delimited;

			// Only a comma separates fields; quoted fields such as those written by CsvFileSave
			// are unquoted by the parser, with doubled quotes read back as one quote.
			tfp.SetDelimiters(",");

			//dgsw_data.Rowsに読み込んだCSVデータを格納します
			this.DGStopwatch.Rows.Clear();
			// Discards the header line written by CsvFileSave; an empty file simply yields no data
			// rows.
			tfp.ReadFields();

			// CSVファイルの行が読み込めなくなるまで繰り返し
			while (!tfp.EndOfData)
			{
				// 現在の行を各フィールドごとに分割して配列に格納
				var data = tfp.ReadFields();

				// 上記配列を DataGridView に上から追加して表示
				DGStopwatch.Rows.Add(data);
			}

			// 並べ替えを禁止
			foreach (DataGridViewColumn column in DGStopwatch.Columns)
			{
				// Sorting is turned off so that row order keeps matching the order of splits in
				// the file.
				column.SortMode = DataGridViewColumnSortMode.NotSortable;
			}

			// ファイルを閉じる
			tfp.Close();

			// Must come before the empty check below: while adding rows is allowed, Rows.Count
			// also counts the placeholder row and would never be 0.
			DGStopwatch.AllowUserToAddRows = false;

			DGStopwatch.ClearSelection();

			// Guarantees that Rows[0] exists on the next line, even for a file that has only a
			// header line.
			if (DGStopwatch.Rows.Count == 0)
			{
				DGStopwatch.Rows.Add();
			}
			DGStopwatch.Rows[0].Selected = true;
		}

		/// <summary>
		/// Writes every header and cell as a double-quoted field, one grid row per line,
		/// overwriting the file. Any exception is logged through the owner and shown in a message
		/// box rather than thrown.
		/// </summary>
		private void CsvFileSave(string filepass)
		{
			try
			{
				// 書き込むファイルを開く（UTF-8、上書き）
				using (StreamWriter sr = new StreamWriter(filepass, false, System.Text.Encoding.UTF8))
				{
					// kt is a lone quote that closes the last field of a line; kn closes a quote
					// and adds the comma for every other field.
					string kt = System.Convert.ToString('"');
					string kn = "\",";
					int i;
					string data = "";
					string stBuffer = "";
					var dgsw = DGStopwatch;

					// Turning this off first keeps the placeholder new row out of RowCount, so it
					// is never saved as an empty record.
					DGStopwatch.AllowUserToAddRows = false;

					// CSVファイルに保存するデータ

					//フィールド名を保存
					for (i = 0; i <= DGStopwatch.Columns.Count - 1; i++)
					{
						stBuffer = DGStopwatch.Columns[i].HeaderText;

						// データ内にダブルクォーテーションが格納されている場合は
						// さらにダブルクォーテーションを付加してエスケープする（RFC 4180 Rule 7参照）
						if (stBuffer.IndexOf('"') > -1)
						{
							// Quotes inside a value are doubled so the field stays intact: a value
							// of He said "go" is written as "He said ""go""".
							stBuffer = stBuffer.Replace("\"", "\"\"");
						}
						if (i == DGStopwatch.Columns.Count - 1)
						{
							data = data + kt + stBuffer + kt;
						}
						else
						{
							data = data + kt + stBuffer + kn;
						}
					}

					sr.WriteLine(data);

					// レコードを保存
					int loopTo = dgsw.RowCount - 1;
					for (i = 0; i <= loopTo; i++)
					{
						data = "";
						int loopTo1 = dgsw.Columns.Count - 1;
						int j;
						for (j = 0; j <= loopTo1; j++)
						{
							// A null cell value becomes an empty string here, so an empty cell is
							// saved as "".
							stBuffer = System.Convert.ToString(DGStopwatch[j, i].Value);

							// データ内にダブルクォーテーションが格納されている場合は
							// さらにダブルクォーテーションを付加してエスケープする（RFC 4180 Rule 7参照）
							if (stBuffer.IndexOf('"') > -1)
							{
								stBuffer = stBuffer.Replace("\"", "\"\"");
							}

							if (j == dgsw.Columns.Count - 1)
							{
								data = data + kt + stBuffer + kt;
							}
							else
							{
								data = data + kt + stBuffer + kn;
							}
						}

						sr.WriteLine(data);
					}
				}

				System.Console.WriteLine("現在表示中のウィンドウポジションデータを " + filepass + " に保存しました。");

				// Row adding is turned back on in both the success and failure paths, so a failed
				// save leaves the grid in the same editing state.
				DGStopwatch.AllowUserToAddRows = true;
			}
			catch (Exception ex)
			{
				((MainWindow)Owner).WriteErrorLog("データの保存に失敗しました。\r\n" + ex.Message + "\r\n" + ex.StackTrace);

				Interaction.MsgBox(Resources.Message.msg259, MsgBoxStyle.Exclamation);

				DGStopwatch.AllowUserToAddRows = true;
			}
		}

		/// <summary>
		/// Saves settings and data every time the form closes, whatever the DGStopwatch_changeTF
		/// flag says.
		/// </summary>
		private void Stopwatch_Table_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			((MainWindow)Owner).ASHData_Table_PosX = Location.X;
			((MainWindow)Owner).ASHData_Table_PosY = Location.Y;

			((MainWindow)Owner).ASHData_Table_Width = Width;
			((MainWindow)Owner).ASHData_Table_Height = Height;

			((MainWindow)Owner).ASHData_Table_Width_Comment = DGStopwatch.Columns[dgsw_comment.Index].Width;
			((MainWindow)Owner).ASHData_Table_Width_SegmentTime = DGStopwatch.Columns[dgsw_segmenttime.Index].Width;
			((MainWindow)Owner).ASHData_Table_Width_VS_PB = DGStopwatch.Columns[dgsw_vs_pb.Index].Width;
			((MainWindow)Owner).ASHData_Table_Width_Delta_PB = DGStopwatch.Columns[dgsw_delta_pb.Index].Width;
			((MainWindow)Owner).ASHData_Table_Width_Delta_Best = DGStopwatch.Columns[dgsw_delta_best.Index].Width;
			((MainWindow)Owner).ASHData_Table_Width_VS_Best = DGStopwatch.Columns[dgsw_vs_best.Index].Width;
			((MainWindow)Owner).ASHData_Table_Width_BestSplitTime = DGStopwatch.Columns[dgsw_bestsplittime.Index].Width;
			((MainWindow)Owner).ASHData_Table_Width_SplitTime_PB = DGStopwatch.Columns[dgsw_splittime_pb.Index].Width;
			((MainWindow)Owner).ASHData_Table_Width_SegmentTime_PB = DGStopwatch.Columns[dgsw_segmenttime_pb.Index].Width;
			((MainWindow)Owner).ASHData_Table_Width_SplitTime_Best = DGStopwatch.Columns[dgsw_splittime_best.Index].Width;
			((MainWindow)Owner).ASHData_Table_Width_SegmentTime_Best = DGStopwatch.Columns[dgsw_segmenttime_best.Index].Width;
			((MainWindow)Owner).ASHData_Table_Width_SplitTime = DGStopwatch.Columns[dgsw_splittime.Index].Width;

			// Replacing null cells with 0 means every saved field is either a real value or 0,
			// never an empty string.
			for (int row = 0; row <= DGStopwatch.Rows.Count - 1; row++)
			{
				for (int column = 0; column <= DGStopwatch.Columns.Count - 1; column++)
				{
					if (Information.IsNothing(DGStopwatch[column, row].Value))
					{
						DGStopwatch[column, row].Value = 0;
					}
				}
			}

			// The same path Stopwatch_Table_Load read from, so the next load sees these edits.
			CsvFileSave(((MainWindow)Owner).currenty_displayed_data_parentpass + "/stopwatch.csv");
		}

		/// <summary>
		/// Closing the table also closes the owner's stopwatch window if it is still visible.
		/// </summary>
		private void Stopwatch_Table_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (((MainWindow)Owner)._Stopwatch_window.Visible == true)
			{
				((MainWindow)Owner)._Stopwatch_window.Close();
			}
		}

		/// <summary>
		/// The event also fires when code writes a cell's Value, so the Clear and Initialize menu
		/// items set this flag as well as user edits.
		/// </summary>
		private void DGStopwatch_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			((MainWindow)Owner).DGStopwatch_changeTF = 1;
		}

		private void DGStopwatch_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Without a current cell there is no anchor for a paste, so both shortcuts are
			// ignored.
			if (DGStopwatch.CurrentCell == null)
				return;

			if (e.Control)
			{
				//Ctrl+V
				if (e.KeyCode == System.Windows.Forms.Keys.V)
				{
					//クリップボードのデータを取得
					string pasteText = System.Windows.Forms.Clipboard.GetText();

					// An empty or non-text clipboard leaves the grid unchanged.
					if (string.IsNullOrEmpty(pasteText))
						return;

					//改行で分割する
					pasteText = pasteText.Replace("\r\n", "\n");
					// After the CRLF pass, any lone CR is turned into LF too, so text using any of
					// the three line-ending styles splits the same way.
					pasteText = pasteText.Replace("\r", "\n");
					// Removing trailing line breaks stops the final newline that spreadsheets add
					// to a copied block from becoming an extra empty row.
					pasteText = pasteText.TrimEnd(System.Convert.ToChar("\n"));
					string[] lines = pasteText.Split(System.Convert.ToChar("\n"));

					System.Console.WriteLine("コピーした行列の行数: " + lines.Count().ToString());

					//TAB区切りの配列に入れ箱
					int lines_item_count = MainWindow.CountChar(lines[0], System.Convert.ToChar("\t"));
					// The tab count of the first line fixes the paste width: a first line "a\tb"
					// has one tab, so at most two fields of each line are written.
					System.Console.WriteLine("コピーした行列の1行あたりのタブの数: " + lines_item_count.ToString());

					//貼り付け開始位置を取得
					int startRow = DGStopwatch.CurrentCell.RowIndex;
					int startColumn = DGStopwatch.CurrentCell.ColumnIndex;
					System.Console.WriteLine("選択中のセルの座標: (" + startColumn.ToString() + ", " + startRow.ToString() + ")");

					//文字配列をセルに入れる
					for (int lines_count_i = 0; lines_count_i <= (DGStopwatch.Rows.Count - startRow - 1); lines_count_i++)
					{
						if (lines.Count() >= lines_count_i + 1)
						{
							string[] items = lines[lines_count_i].Split(System.Convert.ToChar("\t"));

							for (int items_count_i = 0; items_count_i <= (DGStopwatch.Columns.Count - startColumn - 1); items_count_i++)
							{
								// A field is written only if it falls within the first line's
								// width and exists on its own line; a shorter line leaves the
								// remaining cells unchanged.
								if (lines_item_count >= items_count_i && items_count_i < items.Length)
								{
									// Each pasted value is stored as a string, which raises
									// CellValueChanged and sets the owner's change flag.
									DGStopwatch[startColumn + items_count_i, startRow + lines_count_i].Value = items[items_count_i];
								}
							}
						}
					}
				}
				//Ctrl+C
				else if (e.KeyCode == System.Windows.Forms.Keys.C)
				{
					// Copies only the selected cells, without header text, because of the copy
					// mode set in Stopwatch_Table_Load.
					System.Windows.Forms.Clipboard.SetDataObject(this.DGStopwatch.GetClipboardContent());
				}
			}
		}

		private void ClearBestTimeToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			// Uses the grid's full row count, so any placeholder new row is written to as well.
			int acr = DGStopwatch.Rows.Count;

			for (int i = 0; i <= acr - 1; i++)
			{
				//現在のすべてのベストタイムをクリア
				DGStopwatch[dgsw_segmenttime_best.Index, i].Value = "999:59.99";
				DGStopwatch[dgsw_splittime_best.Index, i].Value = "999:59.99";
				// The best-split column goes back to "-", not the time placeholder, matching what
				// Initialize writes for rows without the _bst_ marker.
				DGStopwatch[dgsw_bestsplittime.Index, i].Value = "-";
			}
		}

		private void ClearPersonalBestToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			int acr = DGStopwatch.Rows.Count;

			for (int i = 0; i <= acr - 1; i++)
			{
				//現在のすべての自己ベストをクリア
				DGStopwatch[dgsw_segmenttime_pb.Index, i].Value = "999:59.99";
				// Only the personal-best split and segment columns are reset; the best-time
				// columns and the comments are kept.
				DGStopwatch[dgsw_splittime_pb.Index, i].Value = "999:59.99";
			}
		}

		/// <summary>
		/// After a Yes confirmation, rebuilds the table from the owner's split table (DGtable).
		/// Rows are copied in order starting after the _start_ marker and ending at the first
		/// _stop_ row.
		/// </summary>
		private void InitializeToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			bool sotrue = false;
			DialogResult result = MessageBox.Show("Are you sure you want to initialize?", ASHglo.AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
			// sc is the next sync value expected; i is the index of the stopwatch row being
			// filled.
			int sc = 1;
			int i = 0;

			if (result == DialogResult.Yes)
			{
				// When several rows contain _start_, the last one wins, because each match
				// overwrites sc.
				for (int row = 0; row < ((MainWindow)Owner).DGtable.Rows.Count; row++)
				{
					if (Convert.ToString(((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_comment1.Index, row].Value).Contains("_start_") == true)
					{
						sotrue = true;
						// Example: a _start_ row with sync 4 sets sc to 5, so the first split
						// taken is the row whose sync is 5.
						sc = Convert.ToInt32(((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_sync.Index, row].Value) + 1;
					}

					if (Convert.ToString(((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_comment1.Index, row].Value).Contains("_stop_") == true)
					{
						sotrue = true;
					}
				}

				// Either marker alone is enough to continue; only when both are missing does the
				// user get this message.
				if (sotrue == false)
				{
					MessageBox.Show("Please input [_start_] [_stop_] in Split Table.", ASHglo.AppTitle);
					return;
				}

				// init.csv only supplies a starting set of rows, which the loop below overwrites
				// from index 0.
				CsvFileRead("./variousdata/init.csv");

				if (DGStopwatch.Rows.Count == 0)
				{
					DGStopwatch.Rows.Add();
				}

				DGStopwatch.AllowUserToAddRows = true;

				for (int row = 0; row < ((MainWindow)Owner).DGtable.Rows.Count; row++)
				{
					if (Convert.ToString(((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_comment1.Index, row].Value).Contains("_stop_") == false)
					{

                        Console.WriteLine("_stop_含まれていない");

                        if (Convert.ToString(((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_comment1.Index, row].Value).Contains("_start_") == false)
                        {

                            //_start_ を含む行は生成しない。
                            Console.WriteLine("_start_含まれていない");

                            // Convert.ToInt32 turns a null key or sync cell into 0, but a
                            // non-numeric text value throws.
                            if (Convert.ToInt32(((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_key.Index, row].Value) == 0)
                            {

                                Console.WriteLine("key=0");

                                // Only rows with consecutive sync values are taken. Continuing the
                                // example: after sync 5 is taken, sc is 6, so a later row with
                                // sync 7 or a second row with sync 5 is skipped.
                                if (Convert.ToInt32(((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_sync.Index, row].Value) == sc)
                                {

                                    Console.WriteLine("SyncCount: " + sc.ToString());
                                    sc++;

                                    DGStopwatch[dgsw_comment.Index, i].Value = JoiningComment(row);

                                    DGStopwatch[dgsw_segmenttime_best.Index, i].Value = "999:59.99";
                                    DGStopwatch[dgsw_splittime_best.Index, i].Value = "999:59.99";
                                    DGStopwatch[dgsw_segmenttime_pb.Index, i].Value = "999:59.99";
                                    DGStopwatch[dgsw_splittime_pb.Index, i].Value = "999:59.99";

                                    // Only rows whose first comment contains _bst_ get a
                                    // best-split placeholder to record against; all others show
                                    // "-".
                                    if (Convert.ToString(((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_comment1.Index, row].Value).Contains("_bst_"))
                                    {
                                        DGStopwatch[dgsw_bestsplittime.Index, i].Value = "999:59.99";
                                    }
                                    else
                                    {
                                        DGStopwatch[dgsw_bestsplittime.Index, i].Value = "-";
                                    }

                                    DGStopwatch[dgsw_delta_best.Index, i].Value = "-";
                                    DGStopwatch[dgsw_vs_best.Index, i].Value = "-";
                                    DGStopwatch[dgsw_delta_pb.Index, i].Value = "-";
                                    DGStopwatch[dgsw_vs_pb.Index, i].Value = "-";
                                    DGStopwatch[dgsw_segmenttime.Index, i].Value = "-";
                                    DGStopwatch[dgsw_splittime.Index, i].Value = "-";

                                    // Adds a row so that row i + 1 exists for the next split or
                                    // for the _stop_ row.
                                    DGStopwatch.Rows.Add();
                                    i++;

                                }
                            }
                        }
                    }
					else
					{
						// The _stop_ row is taken whatever its key or sync value, and it is the
						// only row written without appending another one.
						Console.WriteLine("SyncCount: " + sc.ToString());
						sc++;
						DGStopwatch[dgsw_comment.Index, i].Value = JoiningComment(row);
						DGStopwatch[dgsw_segmenttime_best.Index, i].Value = "999:59.99";
						DGStopwatch[dgsw_splittime_best.Index, i].Value = "999:59.99";
						DGStopwatch[dgsw_segmenttime_pb.Index, i].Value = "999:59.99";
						DGStopwatch[dgsw_splittime_pb.Index, i].Value = "999:59.99";

						if (Convert.ToString(((MainWindow)Owner).DGtable[((MainWindow)Owner).Tnormal_comment1.Index, row].Value).Contains("_bst_"))
						{
							DGStopwatch[dgsw_bestsplittime.Index, i].Value = "999:59.99";
						}
						else
						{
							DGStopwatch[dgsw_bestsplittime.Index, i].Value = "-";
                        }

                        DGStopwatch[dgsw_delta_best.Index, i].Value = "-";
                        DGStopwatch[dgsw_vs_best.Index, i].Value = "-";
                        DGStopwatch[dgsw_delta_pb.Index, i].Value = "-";
                        DGStopwatch[dgsw_vs_pb.Index, i].Value = "-";
                        DGStopwatch[dgsw_segmenttime.Index, i].Value = "-";
                        DGStopwatch[dgsw_splittime.Index, i].Value = "-";

                        i++;

                        // Rows after the first _stop_ row are never read; if there is no _stop_
                        // marker, the loop runs to the end of DGtable.
                        break;
					}
				}

				// Turning row adding off removes the placeholder new row that had been on since
				// before the loop.
				DGStopwatch.AllowUserToAddRows = false;
			}
		}

        //実況コメント追加
        private string JoiningComment(int row_index)
        {
            // Joins the first one, two or three comment cells of DGtable's row, using the owner's
            // delimiter. Example: a column number of 2, delimiter " / ", and comments "A" and "B"
            // give "A / B".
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
            // Any column number other than 1, 2 or 3 puts the literal text "error" into the
            // comment cell.
            return "error";
        }
    }
}
