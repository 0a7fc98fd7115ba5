using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HeaderFooterEditor.Properties;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace HeaderFooterEditor.Tests
{
    /// <summary>
    /// JOBS の仕事をプログラムの画面から一つずつ通す
    /// </summary>
    [TestClass]
    public class JobTests
    {
        private FmMain fm;

        [TestInitialize]
        public void Init()
        {
            UnitIni.CrearFolder(UnitIni.PathTemp);
            foreach (string dir in Directory.GetDirectories(UnitIni.PathSave)) Directory.Delete(dir, true);
            // Mono のファイルダイアログは画像の縮小表示を作る間に閉じると止まるので、画像フォルダは空にしておく
            foreach (string file in Directory.GetFiles(UnitIni.PathImage)) File.Delete(file);
            UnitIni.LanguageSet("ja");
            UnitDef.NowPattern = 1;
            Device.Plug();
        }

        [TestCleanup]
        public void Cleanup()
        {
            if (fm == null) return;
            // 変更の保存は断る
            using (new Dialogs(Dialogs.Press("No"))) { fm.Close(); }
            fm.Dispose();
        }

        private void Open()
        {
            fm = new FmMain();
            fm.Show();
            Application.DoEvents();
        }

        private T Get<T>(string name) where T : Control
        {
            return Dialogs.Find<T>(fm, name);
        }

        private static void RunMain()
        {
            typeof(UnitMain).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            // Main の Application.Exit が残す終了メッセージを、次のダイアログより先に受け取る
            Application.DoEvents();
        }

        private static string MakeImage(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "hfe-images");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            using (Bitmap b = new Bitmap(200, 100))
            {
                using (Graphics g = Graphics.FromImage(b)) { g.Clear(Color.White); g.FillRectangle(Brushes.Black, 20, 20, 100, 40); }
                b.Save(path, ImageFormat.Png);
            }
            return path;
        }

        [TestMethod]
        public void Start_AgreeOpensMainWindow_DisagreeEnds()
        {
            Form main = null;
            using (Dialogs d = new Dialogs(Dialogs.Press("btnAgree"), Dialogs.Inspect(f => main = f)))
            {
                RunMain();
                Assert.IsInstanceOfType(main, typeof(FmMain));
                Assert.AreEqual(Device.Serial, UnitIni.SerialNo);
            }
            using (Dialogs d = new Dialogs(Dialogs.Press("btnDisagree"), Dialogs.Press("OK")))
            {
                RunMain();
                CollectionAssert.AreEqual(new[] { "注意事項", Resources.Msg02 }, d.Shown);
            }
        }

        [TestMethod]
        public void Tabs_EachShowsItsOwnPattern()
        {
            Open();
            TabControl tabs = Get<TabControl>("tabControl");
            for (int i = 0; i < 5; i++)
            {
                tabs.SelectedIndex = i;
                Get<TextBox>("textBoxF").Text = "footer" + i;
            }
            for (int i = 4; i >= 0; i--)
            {
                tabs.SelectedIndex = i;
                Assert.AreEqual("footer" + i, Get<TextBox>("textBoxF").Text);
            }
            Assert.AreEqual("ヘッダーの見本", Get<TextBox>("textBoxH").Text);
        }

        [TestMethod]
        public void Edit_ImageTextFontOrderClear()
        {
            Open();
            string image = MakeImage("logo.png");
            using (Dialogs d = new Dialogs(Dialogs.Enter(image, "Open"), Dialogs.Press("Yes")))
            {
                Get<Button>("btnImageAddH").PerformClick();
                Assert.AreEqual(string.Format(Resources.Msg10, "logo.png"), d.Shown[1]);
            }
            Assert.IsNotNull(Get<PictureBox>("pictureBoxH").Image);
            Assert.IsTrue(File.Exists(Path.Combine(UnitIni.PathTemp, "H1_Image.png")));
            Assert.IsTrue(File.Exists(Path.Combine(UnitIni.PathImage, "logo.png")));

            TextBox text = Get<TextBox>("textBoxH");
            text.Text = "ABC";
            // フォントダイアログのサイズ一覧で 20 を選ぶ
            using (new Dialogs(f =>
            {
                ListBox sizes = f.Controls.OfType<ListBox>().First(l => l.Items.Contains("20"));
                sizes.SelectedItem = "20";
                Dialogs.Press("OK")(f);
            }))
            {
                Get<Button>("btnChgFontH").PerformClick();
            }
            Assert.AreEqual(20f, text.Font.Size);
            Assert.AreSame(text.Font, UnitDef.FontH[0]);

            Get<RadioButton>("radioHBottom").PerformClick();
            Assert.AreEqual(2, UnitDef.UpDownPttnH[0]);
            Assert.IsTrue(text.Top < Get<PictureBox>("pictureBoxH").Top);

            // 上段は文字列になったので、上段クリアは文字列を消す
            using (Dialogs d = new Dialogs(Dialogs.Press("Yes")))
            {
                Get<Button>("btnClearH1").PerformClick();
                Assert.AreEqual(string.Format(Resources.Msg03, Resources.TxtTypeHeader, Resources.TxtTypeText), d.Shown.Single());
            }
            Assert.AreEqual("", text.Text);
            Assert.IsNotNull(Get<PictureBox>("pictureBoxH").Image);
        }
    }
}
