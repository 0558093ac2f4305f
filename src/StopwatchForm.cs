/*
 * Shows a run timer in a borderless window and compares each lap against the records kept in the
 * owner's stopwatch table. The elapsed time comes from the owner's sw_RTAwatch plus a start
 * offset. It is redrawn either by Timer1 or, in high-accuracy mode, by the owner calling
 * Refresh_Stopwatch. The owner drives a run by calling stopwatch_start, then stopwatch_split once
 * per lap, and stopwatch_reset or stopwatch_reloadnext to refresh the next-lap text. Each split
 * writes this run's times and diffs into the grid, updates best segments and, after a finished
 * faster run, the personal best. The lap count and previous split time persist between calls.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;

using System.Windows.Forms;
using FenmeDex.WindowForm;
namespace FenmeDex.WindowForm
{
	public partial class StopwatchForm : Form
	{
		/// <summary>
		/// Owner is cast to MainWindow throughout, so the form must be shown with a MainWindow as
		/// its owner before Load or any of the internal methods run.
		/// </summary>
		public StopwatchForm()
		{
			// Builds the controls. Their final positions and sizes are recomputed in
			// Stopwatch_window_Load.
			InitializeComponent();
		}
		/// <summary>
		/// Final window width in pixels: the measured time-box width, but at least 230 ×
		/// ASHglo.DPIRate.
		/// </summary>
		internal int stopwatch_width;
		/// <summary>
		/// Offset in milliseconds added to the elapsed stopwatch time everywhere a time is shown or
		/// split.
		/// </summary>
		int sw_startat;
		string stopwatch_format;
		/// <summary>
		/// Split time of the previous lap in milliseconds. The next segment time is the new split
		/// minus this value.
		/// </summary>
		int stopwatch_splittime_temp;
		string sw_loopcount;
		/// <summary>
		/// Number of laps split since stopwatch_start. Lap n is written to grid row n − 1, and row
		/// lapcount is the next lap.
		/// </summary>
		internal int stopwatch_lapcount;
		/// <summary>
		/// Row index where the current "_bst_" group begins. It advances to BST_number_End each
		/// time a marked row is split.
		/// </summary>
		int BST_number_Begin;
		int BST_number_End;

		/// <summary>
		/// Restores the saved position, applies the font and time format, sizes and stacks the
		/// controls, then starts Timer1 unless high-accuracy mode is on.
		/// </summary>
		private void Stopwatch_window_Load(object sender, EventArgs e)
		{
			//クライアント環境に合わせて、幅を調整
			Location = new Point(((MainWindow)Owner).ASHData_Stopwatch_PosX, ((MainWindow)Owner).ASHData_Stopwatch_PosY);
			// Keeps the read-only time box out of the tab order, so keyboard focus does not land
			// in it.
			txtsw_stopwatch.TabStop = false;

			// The font must be set before the switch, because each case measures its sample string
			// with this font.
			txtsw_stopwatch.Font = new Font(((MainWindow)Owner).ASHData_Stopwatch_FontName, (float)((MainWindow)Owner).ASHData_Stopwatch_FontSize);
			// If FormatIndex is not 0 to 3, no case matches: size stays 0×0 and stopwatch_format
			// stays null, and the minimum width below still applies.
			Size size = new Size();
			// Each case sets the TimeSpan custom format used for the live display, and measures a
			// sample string to size the text box.
			switch (((MainWindow)Owner).ASHData_Stopwatch_FormatIndex)
			{
				case 0:
					//フォーマット：mm:ss
					stopwatch_format = "mm\\:ss";
					size = TextRenderer.MeasureText("00:000", txtsw_stopwatch.Font);
					break;
				case 1:
					//フォーマット：mm:ss.ff
					stopwatch_format = "mm\\:ss\\.ff";
					size = TextRenderer.MeasureText("00:00.000", txtsw_stopwatch.Font);
					break;
				case 2:
					//フォーマット：hh:mm:ss
					stopwatch_format = "hh\\:mm\\:ss";
					size = TextRenderer.MeasureText("00:00:000", txtsw_stopwatch.Font);
					break;
				case 3:
					//フォーマット：hh:mm:ss.ff
					stopwatch_format = "hh\\:mm\\:ss\\.ff";
					size = TextRenderer.MeasureText("00:00:00.000", txtsw_stopwatch.Font);
					break;
			}
			// After sizing, sw_startat is parsed with Convert_String_to_ms. A plain number such as
			// 90 is one part and becomes 90000 ms. The box then shows the current time at once,
			// before the first tick.
			txtsw_stopwatch.Size = size;

			//始める時間（秒）
			sw_startat = Convert_String_to_ms((((MainWindow)Owner)).ASHData_Stopwatch_StartAt.ToString());

			//時間表示を始める時間に初期化
			txtsw_stopwatch.Text = " " + Convert_ms_to_String((int)(((MainWindow)Owner).sw_RTAwatch.ElapsedMilliseconds + sw_startat), stopwatch_format);

			//Labelの位置を動かす
			lblsw_next.Location = new Point(0, txtsw_stopwatch.Height);
			// The labels are stacked top to bottom in this order, each placed at the bottom edge
			// of the one above: time box, next, personal best, best time, sum of best, best
			// possible.
			lblsw_personalbest.Location = new Point(0, lblsw_next.Location.Y + lblsw_next.Height);
			lblsw_besttime.Location = new Point(0, lblsw_personalbest.Location.Y + lblsw_personalbest.Height);
			lblsw_sob.Location = new Point(0, lblsw_besttime.Location.Y + lblsw_besttime.Height);
			lblsw_bpt.Location = new Point(0, lblsw_sob.Location.Y + lblsw_sob.Height);

			// Example: with DPIRate 1.5 the minimum is 345 px, so a 300 px time box is widened to
			// 345.
			if (txtsw_stopwatch.Width >= 230.0 * ASHglo.DPIRate)
			{
				stopwatch_width = txtsw_stopwatch.Width;
			}
			else
			{
				stopwatch_width = Convert.ToInt32(Math.Round(230.0 * ASHglo.DPIRate));
			}
			// Height runs from the top to the bottom of lblsw_next, so the time box and the
			// next-lap line are covered.
			Size = new Size(stopwatch_width, lblsw_next.Location.Y + lblsw_next.Height);

			// In high-accuracy mode Timer1 is never started here, and the display changes only
			// when Refresh_Stopwatch is called.
			if (!((MainWindow)Owner).ASHData_General_IsHighAccuracy)
			{
				Timer1.Start();
			}
		}

		/// <summary>
		/// Runs every 10 ms (Timer1.Interval from the designer) and redraws the elapsed time plus
		/// the offset.
		/// </summary>
		private void Timer1_Tick(object sender, EventArgs e)
		{
			// The leading space is part of every displayed time. ElapsedMilliseconds is a long and
			// is narrowed to int after the offset is added.
			txtsw_stopwatch.Text = " " + Convert_ms_to_String((int)(((MainWindow)Owner).sw_RTAwatch.ElapsedMilliseconds + sw_startat), stopwatch_format);
		}
		/// <summary>
		/// Refresh the stopwatch Form and display
		/// </summary>
		internal void Refresh_Stopwatch()
		{
			// Same redraw as Timer1_Tick, for callers driving the display themselves.
			txtsw_stopwatch.Text = " " + Convert_ms_to_String((int)(((MainWindow)Owner).sw_RTAwatch.ElapsedMilliseconds + sw_startat), stopwatch_format);
		}
		/// <summary>
		/// Start the stopwatch if the Form is visible.
		/// </summary>
		internal void stopwatch_start()
		{
			// Nothing is reset while the table is hidden, so lap state from an earlier run stays
			// as it was.
			if (((MainWindow)Owner)._Stopwatch_Table.Visible)
			{
				// Clears per-run state, and sets all six run columns of every row to "-" so the
				// coming splits fill them afresh.
				stopwatch_splittime_temp = 0;
				stopwatch_lapcount = 0;
				BST_number_Begin = 0;
				BST_number_End = 0;

				//Reload
				for (int i = 0, loopTo = ((MainWindow)Owner)._Stopwatch_Table.DGStopwatch.Rows.Count - 1; i <= loopTo; i++)
				{
					((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_delta_best.Index, i].Value = "-";
					((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_delta_pb.Index, i].Value = "-";
					((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_vs_best.Index, i].Value = "-";
					((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_vs_pb.Index, i].Value = "-";
					((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_segmenttime.Index, i].Value = "-";
					((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_splittime.Index, i].Value = "-";
				}
				// Only the four comparison columns carry ahead/behind colours, so only their
				// backgrounds return to the neutral shade.
				for (int i = 0, loopTo1 = ((MainWindow)Owner)._Stopwatch_Table.DGStopwatch.Rows.Count - 1; i <= loopTo1; i++)
				{
					((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_delta_best.Index, i].Style.BackColor = Color.FromArgb(34, 36, 38);
					((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_delta_pb.Index, i].Style.BackColor = Color.FromArgb(34, 36, 38);
					((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_vs_best.Index, i].Style.BackColor = Color.FromArgb(34, 36, 38);
					((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_vs_pb.Index, i].Style.BackColor = Color.FromArgb(34, 36, 38);
				}
				//歴代記録は上下黒なので、個別に表示系Default化する

				lblsw_personalbest.Text = "[Personal Best] -";
				// The runs of spaces line the values up with the other label prefixes.
				lblsw_besttime.Text = "[Best   time  ] -";
				// The last row's best split cell holds the running total of best segments, so it
				// shows the sum of best before any lap. This needs at least one row; with none the
				// index is −1.
				lblsw_sob.Text = "[SumofBest Seg] " + Convert.ToString(((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_splittime_best.Index, ((MainWindow)Owner)._Stopwatch_Table.DGStopwatch.Rows.Count - 1].Value);
				lblsw_bpt.Text = "[B. Poss. time] -";

				//Update Next Text
				Update_NextText();
			}
		}
		/// <summary>
		/// Split and save the Lap data in the stopwatch Table.
		/// </summary>
		internal void stopwatch_split()
		{
			// Splits are ignored while the table is hidden, and the lap count does not advance.
			if (!((MainWindow)Owner)._Stopwatch_Table.Visible)
			{
				return;
			}

			// Precondition: the lap count must stay within the row count, or the grid indexers
			// below throw.
			stopwatch_lapcount += 1; //Lap = +1;

			//Stopwatch
			//[Split Time]
			int isplittime_ms = (int)(((MainWindow)Owner).sw_RTAwatch.ElapsedMilliseconds + sw_startat);
			// Example: previous split 60000 ms, now 83450 ms, so the split is "01:23.45" and the
			// segment is 23450 ms, "00:23.45". The mm format drops whole hours.
			string ssplittime = Convert_ms_to_String(isplittime_ms, "mm\\:ss\\.ff");
			//[Segment Time]
			int isegmenttime_ms = isplittime_ms - stopwatch_splittime_temp;
			// stopwatch_splittime_temp is replaced only after this subtraction. Swapping the order
			// would make every segment zero.
			string ssegmenttime = Convert_ms_to_String(isegmenttime_ms, "mm\\:ss\\.ff");
			//書き込み
			((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_segmenttime.Index, stopwatch_lapcount - 1].Value = ssegmenttime;
			((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_splittime.Index, stopwatch_lapcount - 1].Value = ssplittime;


			//今回のタイムと、歴代のタイムを比較するために、m:s.ff形式で保存された文字列をミリ秒秒に
			//xx_ms: ミリ秒秒

			//今回との差分値の計算
			//カラムのソート順に左右されない「indexプロパティ」を使う必要あり！！ちゅうい

			//[Split Time]
			stopwatch_splittime_temp = isplittime_ms;

			//[Personal Best]
			//split
			//ミリ秒計算
			int ipb_target_ms = Convert_String_to_ms(Convert.ToString(((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_splittime_pb.Index, stopwatch_lapcount - 1].Value));
			//[前歴代記録]との差分
			int ipb_diff_ms = isplittime_ms - ipb_target_ms;
			//書くための文字列に変換。[-][+]での上下判定
			string spb_diff = Calculate_difference(ipb_diff_ms);

			//[Best]
			//best split
			//ミリ秒計算
			int ibest_target_ms = Convert_String_to_ms(Convert.ToString(((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_splittime_best.Index, stopwatch_lapcount - 1].Value));
			//[前歴代記録]との差分
			int ibest_diff_ms = isplittime_ms - ibest_target_ms;
			//書くための文字列に変換。[-][+]での上下判定
			string sbest_diff = Calculate_difference(ibest_diff_ms);


			//----------------
			//[Segment Time]
			//Personal Bestのsegment
			//ミリ秒計算
			int ispb_delta_target_ms = Convert_String_to_ms(Convert.ToString(((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_segmenttime_pb.Index, stopwatch_lapcount - 1].Value));
			//[前歴代記録]との差分
			int ipb_delta_diff_ms = isegmenttime_ms - ispb_delta_target_ms;
			//書くための文字列に変換。[-][+]での上下判定
			string spb_delta_diff = Calculate_difference(ipb_delta_diff_ms);

			//[Segment Time]
			//Best Segment
			//ミリ秒計算
			int ibest_delta_target_ms = Convert_String_to_ms(Convert.ToString(((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_segmenttime_best.Index, stopwatch_lapcount - 1].Value));
			//[前歴代記録]との差分
			int ibest_delta_diff_ms = isegmenttime_ms - ibest_delta_target_ms;
			//書くための文字列に変換。[-][+]での上下判定
			string sbest_delta_diff = Calculate_difference(ibest_delta_diff_ms);


			//----------------
			//Best Segmentの更新
			if (ibest_delta_diff_ms < 0)
			{
				//更新
				((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_segmenttime_best.Index, stopwatch_lapcount - 1].Value = ssegmenttime;
				//NewBest Check
				//New Best出ないなら、残りのタイムスプリットから考えるべきタイムスプリットに更新
				for (int k = 0, loopTo = ((MainWindow)Owner)._Stopwatch_Table.DGStopwatch.Rows.Count - 1; k <= loopTo; k++)
				{
					// A new best segment changes every later best split, so each row k is rebuilt
					// as the sum of best segments 0..k. Example: 10.00, 12.00, 9.00 becomes 10.00,
					// 22.00, 31.00.
					int smstemp = 0;
					for (int j = 0, loopTo1 = k; j <= loopTo1; j++)
					{
						// Reads the cell just written above, so the new best segment is already in
						// the sum.
						smstemp += Convert_String_to_ms(Convert.ToString(((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_segmenttime_best.Index, j].Value));
					}
					((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_splittime_best.Index, k].Value = Convert_ms_to_String(smstemp, "mm\\:ss\\.ff");
				}
			}

			//SRLv2 フォーマット
			//コメントがbst（Best Segment を含むなら、以前のBest Segmentの計算
			if (Convert.ToString(((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_comment.Index, stopwatch_lapcount - 1].Value).Contains("_bst_"))
			{
				// A comment containing "_bst_" closes a group of laps. Example: marks on laps 3
				// and 5 make groups of rows 0..2 and 3..4.
				BST_number_End = stopwatch_lapcount;
				int iBest_Segments_Counting_temp = 0;
				// Adds this run's segment times over the group's rows.
				for (int l = BST_number_Begin, loopTo2 = BST_number_End - 1; l <= loopTo2; l++)
					iBest_Segments_Counting_temp += Convert_String_to_ms(Convert.ToString(((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_segmenttime.Index, l].Value));

				// The stored best for the group is kept in the marked row's bestsplittime cell.
				int iBest_Segments_Target_ms = Convert_String_to_ms(Convert.ToString(((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_bestsplittime.Index, stopwatch_lapcount - 1].Value));
				// The cell is replaced only when this run's group total is strictly lower.
				if (iBest_Segments_Counting_temp - iBest_Segments_Target_ms < 0)
				{
					string ans = Convert_ms_to_String(iBest_Segments_Counting_temp, "mm\\:ss\\.ff");
					((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_bestsplittime.Index, stopwatch_lapcount - 1].Value = ans;
				}
				// The next group starts at the row after this marked lap.
				BST_number_Begin = BST_number_End;
			}

			//--------
			//sum of best segment pb
			int iSumOfBestMsInt = 0;
			// Sum of best segments over all rows, read after any best-segment update above, so it
			// already includes this lap's improvement.
			for (int k = 0, loopTo3 = ((MainWindow)Owner)._Stopwatch_Table.DGStopwatch.Rows.Count - 1; k <= loopTo3; k++)
				iSumOfBestMsInt += Convert_String_to_ms(Convert.ToString(((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_segmenttime_best.Index, k].Value));

			// Formatted with mm:ss.ff, so a total of an hour or more shows only its minutes and
			// seconds.
			string sSumOfBestMsStr = Convert_ms_to_String(iSumOfBestMsInt, "mm\\:ss\\.ff");

			// B. Poss. time： Bestで中弛みしないで進んだ場合の歴代〆
			// （（[Completed]か[Skipped]）の歴代+verified したコメントの残りのセグメント）
			int iBSegments_total = 0;
			//（（[Completed]か[Skipped]）の歴代
			for (int k = 0, loopTo4 = stopwatch_lapcount - 1; k <= loopTo4; k++)
				iBSegments_total += Convert_String_to_ms(Convert.ToString(((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_segmenttime.Index, k].Value));

			//+verified したコメントの残りのセグメント
			for (int k = stopwatch_lapcount, loopTo5 = ((MainWindow)Owner)._Stopwatch_Table.DGStopwatch.Rows.Count - 1; k <= loopTo5; k++)
				iBSegments_total += Convert_String_to_ms(Convert.ToString(((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_segmenttime_best.Index, k].Value));

			// Best possible time is this run's segments up to the current lap plus the best
			// segments for every row not yet split.
			string sBSegments_total = Convert_ms_to_String(iBSegments_total, "mm\\:ss\\.ff");

			//----------------
			//完走した時点で、Personal Bestを書き換える
			if (stopwatch_lapcount == ((MainWindow)Owner)._Stopwatch_Table.DGStopwatch.Rows.Count)
			{
				// Only on the last row, and only when the final split is strictly under the
				// personal-best split, are both personal-best columns replaced by this run's
				// values.
				if (isplittime_ms - Convert_String_to_ms(Convert.ToString(((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_splittime_pb.Index, stopwatch_lapcount - 1].Value)) < 0)
				{
					//新記録なら、全部の記録の更新
					for (int k = 0, loopTo6 = ((MainWindow)Owner)._Stopwatch_Table.DGStopwatch.Rows.Count - 1; k <= loopTo6; k++)
					{
						((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_splittime_pb.Index, k].Value = ((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_splittime.Index, k].Value;
						((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_segmenttime_pb.Index, k].Value = ((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_segmenttime.Index, k].Value;
					}
				}
			}

			// ------
			//新PB計算
			if (ipb_diff_ms < 0)
			{
				((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_vs_pb.Index, stopwatch_lapcount - 1].Style.BackColor = Color.FromArgb(41, 41, 102);
			}
			else if (ipb_diff_ms > 0)
			{
				((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_vs_pb.Index, stopwatch_lapcount - 1].Style.BackColor = Color.FromArgb(102, 41, 41);
			}
			// ------
			// 新Best Split計算
			if (ibest_diff_ms < 0)
			{
				((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_vs_best.Index, stopwatch_lapcount - 1].Style.BackColor = Color.FromArgb(41, 41, 102);
			}
			else if (ibest_diff_ms > 0)
			{
				((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_vs_best.Index, stopwatch_lapcount - 1].Style.BackColor = Color.FromArgb(102, 41, 41);
			}
			//---------
			//新Best DELTA計算
			//歴代記録　segment
			if (ipb_delta_diff_ms < 0)
			{
				((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_delta_pb.Index, stopwatch_lapcount - 1].Style.BackColor = Color.FromArgb(41, 41, 102);
			}
			else if (ipb_delta_diff_ms > 0)
			{
				((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_delta_pb.Index, stopwatch_lapcount - 1].Style.BackColor = Color.FromArgb(102, 41, 41);
			}

			//bestもセグメント
			if (ibest_delta_diff_ms < 0)
			{
				((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_delta_best.Index, stopwatch_lapcount - 1].Style.BackColor = Color.FromArgb(41, 41, 102);
			}
			else if (ibest_delta_diff_ms > 0)
			{
				((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_delta_best.Index, stopwatch_lapcount - 1].Style.BackColor = Color.FromArgb(102, 41, 41);
			}

			//ラップタイム差分を表示
			lblsw_personalbest.Text = "[Personal Best] " + spb_diff;
			// The diff texts were computed from records read before this split changed them, so
			// they compare against the old records. Cells with a zero diff keep their colour; the
			// others turn blue-grey when ahead and red-grey when behind.
			lblsw_besttime.Text = "[Best   time  ] " + sbest_diff;

			//テキスト化
			lblsw_sob.Text = "[SumofBest Seg] " + sSumOfBestMsStr;
			// The comparison cells are written last, after every record update.
			lblsw_bpt.Text = "[B. Poss. time] " + sBSegments_total;
			//書き込み
			((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_delta_best.Index, stopwatch_lapcount - 1].Value = sbest_delta_diff;
			((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_vs_best.Index, stopwatch_lapcount - 1].Value = sbest_diff;
			((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_delta_pb.Index, stopwatch_lapcount - 1].Value = spb_delta_diff;
			((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_vs_pb.Index, stopwatch_lapcount - 1].Value = spb_diff;

			// -----
			//Update Next Text
			Update_NextText();
		}

		/// <summary>
		/// Stop the stopwatch
		/// </summary>
		internal void stopwatch_stop()
		{
		}

		/// <summary>
		/// Resume the stopwatch.
		/// </summary>
		internal void stopwatch_resume()
		{
		}
		/// <summary>
		/// Reset the stopwatch lap count.
		/// </summary>
		internal void stopwatch_reset()
		{
			// Only the lap count is cleared here; grid values and the previous split time stay
			// until stopwatch_start.
			stopwatch_lapcount = 0;

			//reload next lap comment
			if (((MainWindow)Owner)._Stopwatch_Table.Visible)
			{
				// With lapcount 0 this shows the first row's comment.
				Update_NextText();
			}
		}

		/// <summary>
		/// Reload the next lap comment.
		/// </summary>
		internal void stopwatch_reloadnext()
		{
			//Update Next Text
			if (((MainWindow)Owner)._Stopwatch_Table.Visible)
			{
				// Refreshes the next-lap text, for example after table comments change, without
				// touching lap state.
				Update_NextText();
			}
		}

		//Private Function Area-------------------------------------------
		/// <summary>
		/// Convert the text into ms.
		/// </summary>
		/// <param name="src_string">"--:--.--" Only.</param>
		/// <returns></returns>
		int Convert_String_to_ms(string src_string)
		{
			// A "-" anywhere makes the result negative, and all dashes are removed before parsing.
			int isign = 1;
			if (src_string.Contains("-"))
			{
				src_string = src_string.Replace("-", "");
				isign = -1;
			}
			// Splits on ':' and '.'. The last part is a fraction padded to thousandths, and the
			// parts before it are seconds, minutes and hours counted from the right.
			var ss_reftime = src_string.Split(new char[] { ':', '.' });
			int ms;
			if (ss_reftime.Length == 1)
			{
				// One part is whole seconds: "90" gives 90000.
				ms = 1000 * Convert.ToInt32(ss_reftime[0]);
			}
			else if (ss_reftime.Length == 2)
			{
				// Two parts are seconds and a fraction: "12.5" gives 12000 + 500 = 12500.
				ms = 1000 * Convert.ToInt32(ss_reftime[0]) + Convert.ToInt32(addZero(ref ss_reftime[1]));
			}
			else if (ss_reftime.Length == 3)
			{
				// Three parts are minutes, seconds and a fraction: "01:23.45" gives 60000 + 23000
				// + 450 = 83450.
				ms = 60000 * Convert.ToInt32(ss_reftime[0]) + 1000 * Convert.ToInt32(ss_reftime[1]) + Convert.ToInt32(addZero(ref ss_reftime[2]));
			}
			else if (ss_reftime.Length == 4)
			{
				// Four parts add hours at 3600000 ms each.
				ms = 3600000 * Convert.ToInt32(ss_reftime[0]) + 60000 * Convert.ToInt32(ss_reftime[1]) + 1000 * Convert.ToInt32(ss_reftime[2]) + Convert.ToInt32(addZero(ref ss_reftime[3]));
			}
			else
			{
				// Five or more parts parse as zero. An empty part, as from an empty cell, makes
				// Convert.ToInt32 throw a FormatException.
				ms = 0;
			}
			return isign * ms;
		}

		/// <summary>
		/// String addZero 1 --> 100, 10 --> 100
		/// </summary>
		/// <param name="src_nonzero"></param>
		/// <returns></returns>
		string addZero(ref string src_nonzero)
		{
			// Right-pads a fraction to three digits so it reads as milliseconds: "5" becomes "500"
			// and "45" becomes "450". Longer strings are returned unchanged.
			if (src_nonzero.Length == 1)
			{
				// Because the parameter is ref, the caller's array element is padded as well.
				src_nonzero = src_nonzero + "00";
			}
			else if (src_nonzero.Length == 2)
			{
				src_nonzero = src_nonzero + "0";
			}
			return src_nonzero;
		}

		/// <summary>
		/// Convert "ms" into "[format]"Ex."mm\:ss\.ff"
		/// </summary>
		/// <param name="src_ms"></param>
		/// <param name="_format"></param>
		/// <returns></returns>
		string Convert_ms_to_String(int src_ms, string _format)
		{
			// Builds a TimeSpan from milliseconds. Example: 83450 formatted "mm\:ss\.ff" gives
			// "01:23.45". The ff specifier keeps hundredths and drops the last digit.
			TimeSpan ts = new TimeSpan(0, 0, 0, 0, src_ms);
			// TimeSpan custom formats print no sign, so a negative value shows its magnitude only.
			return ts.ToString(_format);
		}

		/// <summary>
		/// Calculate [Personalbest Diff] -- ss/.ms or [Besttime Diff] -- ss/.ms
		/// </summary>
		/// <param name="src_ms">Difference[ms]</param>
		/// <returns></returns>
		string Calculate_difference(int src_ms)
		{
			// Because TimeSpan formats omit the sign, each branch adds "-" or "+" by hand. Minutes
			// appear only when the magnitude reaches 60000 ms.
			TimeSpan ts = new TimeSpan(0, 0, 0, 0, src_ms);
			string ans = null;
			if (src_ms <= -60000)
			{
				// Example: −72000 gives "-01:12.00".
				ans = "-" + ts.ToString("mm\\:ss\\.ff");
			}
			else if (src_ms > -60000 & src_ms < 0)
			{
				// Example: −5230 gives "-05.23".
				ans = "-" + ts.ToString("ss\\.ff");
			}
			else if (src_ms >= 0 & src_ms < 60000)
			{
				// Zero counts as behind: 0 gives "+00.00".
				ans = "+" + ts.ToString("ss\\.ff");
			}
			else if (src_ms >= 60000)
			{
				ans = "+" + ts.ToString("mm\\:ss\\.ff");
			}
			// Each diff is also written to the console for tracing.
			Console.WriteLine("[Stopwatch]Time Difference: " + ans);
			return ans;
		}

		/// <summary>
		/// Update next comment
		/// </summary>
		void Update_NextText()
		{
			//Clear Checker Use
			if (!((MainWindow)Owner).ASHData_ClearChecker_IsUse)
			{
				// Row index lapcount is the next lap, because lap n lives in row n − 1. Once every
				// row has been split, "Finish." is shown.
				if (stopwatch_lapcount < ((MainWindow)Owner)._Stopwatch_Table.DGStopwatch.Rows.Count)
				{
					lblsw_next.Text = "Next:" + Convert.ToString(((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_comment.Index, stopwatch_lapcount].Value);
				}
				else
				{
					lblsw_next.Text = "Finish.";
				}
			}
			else if (stopwatch_lapcount < ((MainWindow)Owner)._Stopwatch_Table.DGStopwatch.Rows.Count)
			{
				// The same lookup as above, used when the clear-checker flag is set.
				lblsw_next.Text = "Next:" + Convert.ToString(((MainWindow)Owner)._Stopwatch_Table.DGStopwatch[((MainWindow)Owner)._Stopwatch_Table.dgsw_comment.Index, stopwatch_lapcount].Value);
			}
			else
			{
				lblsw_next.Text = "Finish.";
			}
		}

		/// <summary>
		/// Stops Timer1 before closing, so no tick redraws the text box during teardown.
		/// </summary>
		private void CloseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Timer1.Enabled = false;
			Close();
		}

		private void txtsw_stopwatch_MouseDown(object sender, MouseEventArgs e)
		{
			// Passes the text box's handle to WinApi.HideCaret on each mouse press inside the box.
			WinApi.HideCaret(txtsw_stopwatch.Handle);
		}

		/// <summary>
		/// Saves the window position into the owner's settings fields, so the next Load restores
		/// it.
		/// </summary>
		private void Stopwatch_window_FormClosing(object sender, FormClosingEventArgs e)
		{
			((MainWindow)Owner).ASHData_Stopwatch_PosX = Left;
			((MainWindow)Owner).ASHData_Stopwatch_PosY = Top;
		}

		/// <summary>
		/// Press point in label coordinates, shared by all five label drag handlers. Whichever
		/// label was pressed last sets it.
		/// </summary>
		Point mousePoint;
		/// <summary>
		/// Records where the left button went down, so MouseMove can move the form by the pointer's
		/// offset from this point.
		/// </summary>
		private void lblsw_besttime_MouseDown(object sender, MouseEventArgs e)
		{
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				mousePoint = new Point(e.X, e.Y);
			}
		}

		/// <summary>
		/// The label moves with the form, so the offset from the press point is the drag distance.
		/// Example: pressed at (10,5) and now at (14,3), the form moves 4 right and 2 up.
		/// </summary>
		private void lblsw_besttime_MouseMove(object sender, MouseEventArgs e)
		{
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				Left += e.X - mousePoint.X;
				Top += e.Y - mousePoint.Y;
			}
		}

		/// <summary>
		/// Same drag start as lblsw_besttime_MouseDown, for this label.
		/// </summary>
		private void lblsw_bpt_MouseDown(object sender, MouseEventArgs e)
		{
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				mousePoint = new Point(e.X, e.Y);
			}
		}

		/// <summary>
		/// Same drag step as lblsw_besttime_MouseMove.
		/// </summary>
		private void lblsw_bpt_MouseMove(object sender, MouseEventArgs e)
		{
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				Left += e.X - mousePoint.X;
				Top += e.Y - mousePoint.Y;
			}
		}

		/// <summary>
		/// Same drag start, for the next-lap label.
		/// </summary>
		private void lblsw_next_MouseDown(object sender, MouseEventArgs e)
		{
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				mousePoint = new Point(e.X, e.Y);
			}
		}

		/// <summary>
		/// Same drag step, for the next-lap label.
		/// </summary>
		private void lblsw_next_MouseMove(object sender, MouseEventArgs e)
		{
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				Left += e.X - mousePoint.X;
				Top += e.Y - mousePoint.Y;
			}
		}

		/// <summary>
		/// Same drag start, for the personal-best label.
		/// </summary>
		private void lblsw_personalbest_MouseDown(object sender, MouseEventArgs e)
		{
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				mousePoint = new Point(e.X, e.Y);
			}
		}

		/// <summary>
		/// Same drag step, for the personal-best label.
		/// </summary>
		private void lblsw_personalbest_MouseMove(object sender, MouseEventArgs e)
		{
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				Left += e.X - mousePoint.X;
				Top += e.Y - mousePoint.Y;
			}
		}

		/// <summary>
		/// Same drag start, for the sum-of-best label.
		/// </summary>
		private void lblsw_sob_MouseDown(object sender, MouseEventArgs e)
		{
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				mousePoint = new Point(e.X, e.Y);
			}
		}

		/// <summary>
		/// Same drag step, for the sum-of-best label.
		/// </summary>
		private void lblsw_sob_MouseMove(object sender, MouseEventArgs e)
		{
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				Left += e.X - mousePoint.X;
				Top += e.Y - mousePoint.Y;
			}
		}
	}
}
