/*
 * Holds the fixed user-facing strings, each as a static property that returns either its Japanese
 * or its English text through one selector. The selector runs on every read, so a property follows
 * whatever UI culture the calling thread has at that moment. SortImageForm sets that culture in
 * its constructor before building its controls, so its dialogs come out in the chosen language.
 */
using System.Globalization;

namespace FenmeDex.Resources
{
    /// <summary>
    /// 画面に出すメッセージ。UIの言語 (Base.ini の Language) が ja-JP なら日本語、それ以外は英語
    /// </summary>
    internal static class Message
    {
        /// <summary>
        /// Compares the full culture name exactly, so only ja-JP gives Japanese; a neutral "ja"
        /// culture, or any other name such as en-US or fr-FR, falls to English.
        /// </summary>
        private static string Text(string jp, string en)
        {
            return CultureInfo.CurrentUICulture.Name == "ja-JP" ? jp : en;
        }

        /// <summary>
        /// Both texts start with a space so they can be appended straight after a name, e.g. "Foo"
        /// + msg013 gives "Foo already exists.".
        /// </summary>
        internal static string msg013 => Text(" は既に存在します。", " already exists.");
        internal static string msg019 => Text("プロファイルの削除に失敗しました。", "Failed to delete the profile.");
        /// <summary>
        /// SortImageForm shows this as a second line after msg019, joined with CR LF, when deleting
        /// a duplicated profile fails on close.
        /// </summary>
        internal static string msg020 => Text("profileフォルダから手動で削除してください。", "Please delete it by hand from the profile folder.");
        /// <summary>
        /// SortImageForm uses this both as the error-log prefix and as the dialog text when its OK
        /// handler throws.
        /// </summary>
        internal static string msg026 => Text("プロファイルの作成に失敗しました。", "Failed to create the profile.");
        internal static string msg036 => Text("映像キャプチャデバイスが見つかりません。", "No video capture device was found.");
        internal static string msg050 => Text("動画を再生できません。動画ファイルのパスを確認してください。", "The video cannot be played. Check the path of the video file.");
        /// <summary>
        /// SortImageForm shows this after the reordered profile has been written and selected in
        /// the main window.
        /// </summary>
        internal static string msg069 => Text("新しいプロファイルを作成しました。", "The new profile has been created.");
        internal static string msg081 => Text("切り抜き範囲が入力解像度を超えています。", "The crop area is outside the input resolution.");
        internal static string msg106 => Text("プロファイル名に使えない文字が含まれています。", "The profile name holds characters that cannot be used.");
        internal static string msg107 => Text("必要なファイルが揃っていないため、インポートできません。", "Required files are missing, so the profile cannot be imported.");
        /// <summary>
        /// SortImageForm shows this on every close when the owner's template check returns false.
        /// </summary>
        internal static string msg115 => Text("テンプレート画像が不足しています。pictureフォルダを確認してください。", "Template pictures are missing. Check the picture folder.");
        internal static string msg124 => Text("バージョン1.63より前のプロファイルはインポートできません。", "Profiles older than version 1.63 cannot be imported.");
        internal static string msg125 => Text("必要なファイルが揃っていないプロファイルはインポートの対象から除きました。", "Profiles with missing files were left out of the import.");
        /// <summary>
        /// SortImageForm shows this when fewer than two pictures are queued at OK.
        /// </summary>
        internal static string msg131 => Text("画像を2枚以上選んでください。", "Select two or more pictures.");
        internal static string msg193 => Text("テンプレート画像がありません。", "There are no template pictures.");
        internal static string msg194 => Text("出力解像度が「Cropped」のときはキャリブレーションを使えません。", "Calibration cannot be used while the output resolution is \"Cropped\".");
        internal static string msg198 => Text("Base.ini または position.csv が見つからないため、基本設定はインポートしませんでした。", "Base.ini or position.csv was not found, so the base settings were not imported.");
        internal static string msg259 => Text("データの保存に失敗しました。", "Failed to save the data.");
        internal static string msg260 => Text("テンプレート画像を置き換えました。", "The template pictures have been replaced.");
        internal static string msg267 => Text("選んだ画像で置き換え (通常テーブル)", "Replace with the selected images (split table)");
        internal static string msg268 => Text("選んだ画像で置き換え (ローディングテーブル)", "Replace with the selected images (loading table)");
        internal static string msg269 => Text("ベースのプロファイルは追加できません。", "The base profile cannot be added.");
        internal static string msg270 => Text("ベースのプロファイルを選んでください。", "Select the base profile.");
        internal static string msg271 => Text("新しいプロファイル名を入力してください。", "Enter a name for the new profile.");
        internal static string msg277 => Text("置き換える前と後のデバイスを選んでください。", "Select the device to replace and the device to use.");
        internal static string msg278 => Text("映像キャプチャデバイスに接続できませんでした。", "Could not connect to the video capture device.");
        internal static string msg279 => Text("ウィンドウを取得できません。対象のウィンドウを選び直してください。", "The window cannot be captured. Select the target window again.");
        internal static string msg280 => Text("画面キャプチャ (WGC) を開始できませんでした。", "Screen capture (WGC) could not be started.");
    }
}
