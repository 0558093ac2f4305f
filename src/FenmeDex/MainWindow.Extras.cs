using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using OpenCvSharp;
using OpenCvSharp.Extensions;
using FenmeDex.WindowForm;
using Message = FenmeDex.Resources.Message;

namespace FenmeDex
{
    /// <summary>
    /// ツール: テンプレートの置換、クリアチェッカー、キャリブレーション、動画ウィンドウ、色の読み取り
    /// </summary>
    public partial class MainWindow
    {
        internal ReplaceTemplateForm _ReplaceTemplateForm = new ReplaceTemplateForm();
        internal ClearCheckerListForm _ClearCheckerListForm = new ClearCheckerListForm();
        internal ClearCheckerImageForm _ClearCheckerImageForm = new ClearCheckerImageForm();
        internal RGBcolor _RGBcolor = new RGBcolor();
        /// <summary>動画ウィンドウ (WPFのMediaElementを使うので、開くときに作る)</summary>
        internal VideoplayerNoSeekForm _VideoplayerNoSeekForm;
        internal VideoplayerSeekForm _VideoplayerSeekForm;

        //----クリアチェッカーの盤面 (背景画像を列数×行数の枠に分ける)
        internal int Main_Checker_Columnnumber;
        internal int Main_Checker_Rownumber;
        internal int Main_Checker_Resize_SizeX;
        internal int Main_Checker_Resize_SizeY;
        /// <summary>まだチェックされていないテンプレート (DGtableの行番号。listchecker_unchecked と同じ順)</summary>
        private List<int> Checker_unchecked = new List<int>();

        /// <summary>
        /// テンプレートの置換ウィンドウを開く。置換を適用したら監視は置き換えた画像を使う
        /// </summary>
        private void mnutools_replace_Click(object sender, EventArgs e)
        {
            if (!_ReplaceTemplateForm.Visible)
            {
                _ReplaceTemplateForm.Dispose();
                _ReplaceTemplateForm = new ReplaceTemplateForm();
                _ReplaceTemplateForm.Controls["btnapplyreplace"].Click += (s, a) => Monitor_LoadTemplates();
                _ReplaceTemplateForm.Show(this);
            }
        }

        private void mnutools_checker_Click(object sender, EventArgs e)
        {
            Checker_Open();
        }

        /// <summary>
        /// キャリブレーション (キャプチャデバイスを使うので監視は止める)
        /// </summary>
        private void mnutools_calibration_Click(object sender, EventArgs e)
        {
            Monitor_Stop();
            new CalibrationForm().Show(this);
        }

        /// <summary>
        /// 動画ウィンドウ (計測開始で最初から再生) を開く。開いている間は設定画面の動画の設定を止める (閉じると戻る)
        /// </summary>
        private void mnutools_video_normal_Click(object sender, EventArgs e)
        {
            Video_Open(() => _VideoplayerNoSeekForm = ShowOwned(_VideoplayerNoSeekForm));
        }

        /// <summary>
        /// シーク付き動画ウィンドウ (セグメントを通過するとその行の seek (秒) から再生) を開く
        /// </summary>
        private void mnutools_video_seek_Click(object sender, EventArgs e)
        {
            Video_Open(() => _VideoplayerSeekForm = ShowOwned(_VideoplayerSeekForm));
        }

        /// <summary>
        /// WPF (ElementHost, MediaElement) のない環境 (Mono) では動画ウィンドウを作れないので、そう知らせる
        /// </summary>
        private void Video_Open(Action open)
        {
            try
            {
                open();
                _MainSettingForm.pnl_video.Enabled = false;
            }
            catch (TypeLoadException ex)
            {
                MessageBox.Show(Message.msg050 + "\r\n" + ex.Message, ASHglo.AppTitle);
            }
        }

        //動画ウィンドウの型に触れるのは開いているときだけ (WPFのないMonoでは型を読み込めない)
        private void Video_Start()
        {
            if (_VideoplayerNoSeekForm?.Visible == true)
            {
                Video_Play(_VideoplayerNoSeekForm, 0.0);
            }
        }

        private void Video_Seek(int row)
        {
            if (_VideoplayerSeekForm?.Visible == true)
            {
                Video_Play(_VideoplayerSeekForm, Convert.ToDouble(DGtable[Tnormal_seek.Index, row].Value));
            }
        }

        private void Video_Stop()
        {
            if (_VideoplayerNoSeekForm?.Visible == true)
            {
                Video_Stop(_VideoplayerNoSeekForm);
            }
            if (_VideoplayerSeekForm?.Visible == true)
            {
                Video_Stop(_VideoplayerSeekForm);
            }
        }

        private static void Video_Play(VideoplayerNoSeekForm player, double playtime)
        {
            player.playtime = playtime;
            player.videoplay();
        }

        private static void Video_Play(VideoplayerSeekForm player, double playtime)
        {
            player.playtime = playtime;
            player.videoplay();
        }

        private static void Video_Stop(VideoplayerNoSeekForm player) => player.videostop();

        private static void Video_Stop(VideoplayerSeekForm player) => player.videostop();

        /// <summary>
        /// カーソル位置の色を表示するウィンドウを開く。開いていれば閉じる
        /// </summary>
        private void mnutools_rgb_Click(object sender, EventArgs e)
        {
            if (_RGBcolor.Visible)
            {
                _RGBcolor.Close();
            }
            else
            {
                _RGBcolor = ShowOwned(_RGBcolor);
            }
        }

        /// <summary>
        /// DGtableの行 row を照合する (類似度は Result_*_split[k])。置換ウィンドウが開いていれば、その監視列が ☑ の行だけを照合し、
        /// 類似度が最も高かったフレームを置換候補にする
        /// </summary>
        private bool Match_Split(Mat frame, int row, int k)
        {
            ReplaceTemplateForm r = _ReplaceTemplateForm;
            if (r.Visible && Convert.ToString(r.DGRtable_split[r.dg_monitor_split.Index, row].Value) != "☑")
            {
                return false;
            }
            bool matched = Matching(frame, Monitor_template_split[row], DGtable, row, k, Result_nowval_split, Result_minval_split, Result_maxval_split, Tnormal_px, Tnormal_py, Tnormal_sx, Tnormal_sy, Tnormal_thr);
            if (r.Visible)
            {
                Propose(frame, r.DGRtable_split, r.storage_template_split, row, Result_nowval_split[k], r.dg_proposedimage_split, r.dg_similarity_split);
            }
            return matched;
        }

        /// <summary>
        /// ローディング判定 k (DG_loadingの行 k-1) を照合する。置換ウィンドウについては Match_Split と同じ
        /// </summary>
        private bool Match_Loading(Mat frame, int k)
        {
            ReplaceTemplateForm r = _ReplaceTemplateForm;
            if (r.Visible && Convert.ToString(r.DGRtable_loading[r.dg_monitor_loading.Index, k - 1].Value) != "☑")
            {
                return false;
            }
            bool matched = Matching(frame, Monitor_template_loading[k], DG_loading, k - 1, k, Result_nowval_loading, Result_minval_loading, Result_maxval_loading, Tloading_posx, Tloading_posy, Tloading_sizex, Tloading_sizey, Tloading_thr);
            if (r.Visible)
            {
                Propose(frame, r.DGRtable_loading, r.storage_template_loading, k - 1, Result_nowval_loading[k], r.dg_proposedimage_loading, r.dg_similarity_loading);
            }
            return matched;
        }

        /// <summary>
        /// 類似度がその行のこれまでの候補 ("-" はまだない) より高ければ、フレームを候補にする
        /// </summary>
        private static void Propose(Mat frame, DataGridView dg, Mat[] storage, int row, double similarity, DataGridViewColumn image, DataGridViewColumn value)
        {
            if (double.TryParse(Convert.ToString(dg[value.Index, row].Value), out double best) && best >= similarity)
            {
                return;
            }
            storage[row]?.Dispose();
            storage[row] = frame.Clone();
            dg[image.Index, row].Value = frame.ToBitmap();
            dg[value.Index, row].Value = similarity.ToString("0.00");
        }

        /// <summary>
        /// クリアチェッカーを初めから開く: 全テンプレートを未チェックの一覧に入れ、盤面の枠 (背景画像を、テンプレート数が収まる
        /// ほぼ正方形の格子に分けた大きさ) を求めて、背景だけの盤面を表示する
        /// </summary>
        internal void Checker_Open()
        {
            Checker_unchecked = Enumerable.Range(1, DGtable.Rows.Count - 1).ToList();
            _ClearCheckerListForm = ShowOwned(_ClearCheckerListForm);
            _ClearCheckerListForm.listchecker_checked.Items.Clear();
            _ClearCheckerListForm.listchecker_unchecked.Items.Clear();
            _ClearCheckerListForm.listchecker_unchecked.Items.AddRange(Checker_unchecked.Select(row => (object)(row + " " + DGtable[Tnormal_comment1.Index, row].Value)).ToArray());
            int count = Math.Max(1, Checker_unchecked.Count);
            Main_Checker_Columnnumber = (int)Math.Ceiling(Math.Sqrt(count));
            Main_Checker_Rownumber = (count + Main_Checker_Columnnumber - 1) / Main_Checker_Columnnumber;
            using (Mat background = Cv2.ImRead(ASHData_ClearChecker_Path + "/background.png", ImreadModes.AnyColor))
            {
                Main_Checker_Resize_SizeX = background.Width / Main_Checker_Columnnumber;
                Main_Checker_Resize_SizeY = background.Height / Main_Checker_Rownumber;
            }
            _ClearCheckerImageForm.Dispose();
            _ClearCheckerImageForm = ShowOwned(_ClearCheckerImageForm);
        }

        /// <summary>
        /// クリアチェッカー: 未チェックのテンプレートをすべて照合し、一致したものをチェック済みの一覧に移して盤面に貼る
        /// </summary>
        private void Checker_Frame(Mat frame)
        {
            foreach (int row in Checker_unchecked.ToArray())
            {
                if (Match_Split(frame, row, row))
                {
                    int i = Checker_unchecked.IndexOf(row);
                    Checker_unchecked.RemoveAt(i);
                    _ClearCheckerListForm.listchecker_checked.Items.Add(_ClearCheckerListForm.listchecker_unchecked.Items[i]);
                    _ClearCheckerListForm.listchecker_unchecked.Items.RemoveAt(i);
                    _ClearCheckerImageForm.AddImage(row);
                }
            }
        }
    }
}
