/*
 * Runs the application's start-up loop as a test method. Each pass reloads the INI settings and
 * serial number, and stops if no serial number is found. It then shows the agreement dialog and,
 * only if that was accepted, the main form.
 */
using System.Windows.Forms;

namespace HeaderFooterEditor
{
	[Microsoft.VisualStudio.TestTools.UnitTesting.TestClass]
    public class UnitTests
    {
        [Microsoft.VisualStudio.TestTools.UnitTesting.TestMethod]
        public void HeaderFooterEditorTest()
        {
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// Starting true makes the loop body run at least once.
			UnitDef.ReStart = true;
            while (UnitDef.ReStart)
            {
                // INI読込
                UnitIni.IniRead();

                // プロジェクト情報取得
                UnitIni.GetSerialNo();

                // シリアルNO情報が取得できていないならアプリケーション終了
                if (UnitIni.SerialNo == string.Empty)
                {
                    break;
                }

                // 再起動(ドライバインストール後、アプリケーション再起動が必要のため)
                using (var fm = new FmAgreement())
                {
                    fm.ShowDialog();
                }

                if (UnitDef.ReStart == false)
                {
                    break;
                }

                // Clearing the flag here means another pass runs only if ReStart is true again
                // after the main form closes.
                UnitDef.ReStart = false;

                using (var fm = new FmMain())
                {
                    fm.ShowDialog();
                }
            }

			Application.Exit();
        }

    }

	/// <summary>
	/// USB情報
	/// </summary>
	public struct USBinfo
	{
		/// <summary>
		/// デバイス名
		/// </summary>
		public string deviceName;

		/// <summary>
		/// VID/PID
		/// </summary>
		public string vid_pid;

	}
}
