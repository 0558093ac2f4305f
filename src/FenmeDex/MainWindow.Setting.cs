/*
 * Opens the settings window from the Setting menu, building a new one after the old one has been
 * closed and disposed, and bringing an open one to the front instead of showing it again.
 */
using System;
using FenmeDex.WindowForm;

namespace FenmeDex
{
    public partial class MainWindow
    {
        /// <summary>
        /// 設定画面 (閉じた後は作り直す)
        /// </summary>
        internal MainSettingForm _MainSettingForm = new MainSettingForm();

        private void mnusetting_Click(object sender, EventArgs e)
        {
            // Show on a disposed form throws ObjectDisposedException, so a closed window is
            // replaced first.
            if (_MainSettingForm.IsDisposed)
            {
                _MainSettingForm = new MainSettingForm();
                //動画ウィンドウが開いている間は、作り直した設定画面でも動画の設定を止めておく
                _MainSettingForm.pnl_video.Enabled = _VideoplayerNoSeekForm?.Visible != true && _VideoplayerSeekForm?.Visible != true;
            }
            if (_MainSettingForm.Visible)
            {
                _MainSettingForm.Activate();
                return;
            }
            _MainSettingForm.Show(this);
        }
    }
}
