/*
 * Runs the application as a loop. Each pass reads the settings, looks for the USB memory, then
 * shows the agreement dialog and the main form. The loop ends when no serial number is found, when
 * ReStart is false after the agreement dialog, or when FmMain closes with ReStart still false.
 */
using System;
using System.Windows.Forms;

namespace HeaderFooterEditor
{
    public class UnitMain
    {
        /// <summary>
        /// アプリケーションのメインフォームを呼び出す
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);


            // アプリ再起動フラグを有効化
            UnitDef.ReStart = true;


            // 再起動フラグが立っている間、ループ
            while (UnitDef.ReStart)
            {
                // 設定ファイルの読み込み
                UnitIni.IniRead();

                // USBドライブのドライブ名、プロダクトIDの取得
                UnitIni.GetSerialNo();

                // 該当USBメモリが無いとき
                if (UnitIni.SerialNo == string.Empty) { break; }


                // 注意事項の表示
                using (FmAgreement fmAgreement = new FmAgreement())
                {
                    fmAgreement.ShowDialog();
                }


                // 再起動フラグが立っていなかったら、標準フォームを表示しない。
                if (!UnitDef.ReStart) { break; }



                //再起動フラグを降ろす
                UnitDef.ReStart = false;

                // 標準フォームを表示する
                using (FmMain fmMain = new FmMain())
                {
                    // ReStart was cleared just before this form opens, so another pass happens
                    // only if FmMain sets it again.
                    fmMain.ShowDialog();
                }
            }

            // アプリケーション終了
            Application.Exit();
        }
    }
}
