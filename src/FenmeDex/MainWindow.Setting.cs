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
            if (_MainSettingForm.IsDisposed)
            {
                _MainSettingForm = new MainSettingForm();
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
