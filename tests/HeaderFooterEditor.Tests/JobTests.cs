/*
 * Drives the editor end to end through its WinForms screens, either by opening FmMain or by
 * running UnitMain.Main by reflection. Init resets the temp, save, image and settings folders,
 * sets Japanese and pattern 1, and plugs the fake USB device. Dialogs instances answer each modal
 * box in the order it opens, and their Shown lists are compared with resource messages. Results
 * are checked on controls and on files under UnitIni paths and the USB drive.
 */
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
        /// <summary>
        /// Main window made by Open; Cleanup closes it only when a test has set it.
        /// </summary>
        private FmMain fm;

        [TestInitialize]
        public void Init()
        {
            UnitIni.ClearFolder(UnitIni.PathTemp);
            // Each saved set is a subfolder of PathSave, so removing them gives every test an
            // empty set list.
            foreach (string dir in Directory.GetDirectories(UnitIni.PathSave)) Directory.Delete(dir, true);
            // Mono のファイルダイアログは画像の縮小表示を作る間に閉じると止まるので、画像フォルダは空にしておく
            foreach (string file in Directory.GetFiles(UnitIni.PathImage)) File.Delete(file);
            UnitIni.ClearFile(Path.Combine(UnitIni.PathData, "HeaderFooterEditor.ini"));
            UnitIni.LanguageSet("ja");
            // Pattern 1 is the first tab, whose values sit at index 0 of the UnitDef arrays and in
            // H1_ files.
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
            // Lets the form finish showing before the tests read its controls.
            Application.DoEvents();
        }

        private T Get<T>(string name) where T : Control
        {
            return Dialogs.Find<T>(fm, name);
        }

        private static void RunMain()
        {
            // Main is non-public, so reflection calls it; tests create their Dialogs before
            // calling this.
            typeof(UnitMain).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            // Main の Application.Exit が残す終了メッセージを、次のダイアログより先に受け取る
            Application.DoEvents();
        }

        private static string MakeImage(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "hfe-images");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            // A 200 by 100 all-black PNG; the Transfer test relies on its height of 100.
            using (Bitmap b = new Bitmap(200, 100))
            {
                using (Graphics g = Graphics.FromImage(b)) { g.Clear(Color.Black); }
                b.Save(path, ImageFormat.Png);
            }
            return path;
        }

        [TestMethod]
        public void Start_AgreeOpensMainWindow_DisagreeEnds()
        {
            Form main = null;
            // The agreement form gets btnAgree; the next form to open, the main window, is
            // captured and closed by Inspect.
            using (new Dialogs(Dialogs.Press("btnAgree"), Dialogs.Inspect(f => main = f)))
            {
                RunMain();
                Assert.IsInstanceOfType(main, typeof(FmMain));
                // Startup reads the serial from the tree that Device.Plug wrote in Init.
                Assert.AreEqual(Device.Serial, UnitIni.SerialNo);
            }
            using (Dialogs d = new Dialogs(Dialogs.Press("btnDisagree"), Dialogs.Press("OK")))
            {
                RunMain();
                // Exactly two entries: the agreement form titled 注意事項 and then Msg02, with no main
                // window after them.
                CollectionAssert.AreEqual(new[] { "注意事項", Resources.Msg02 }, d.Shown);
            }
        }

        [TestMethod]
        public void Start_WithoutMemory_ShowsMsg01ThenHelpAndEnds()
        {
            Browser.Set();
            // With DriveName empty and the memory down, startup has no drive to find.
            UnitIni.DriveName = string.Empty;
            Device.Memory("down");
            try
            {
                using (Dialogs d = new Dialogs(Dialogs.Press("OK")))
                {
                    RunMain();
                    Assert.AreEqual(Resources.Msg01, d.Shown.Single());
                }
            }
            finally { Device.Memory("up"); }
            // After Msg01, startup hands the help index for the current language to the browser
            // and leaves drive and serial empty.
            Assert.AreEqual(Path.Combine(UnitIni.PathHelp, UnitIni.Language, "index.html"), Browser.Page());
            Assert.AreEqual("", UnitIni.DriveName + UnitIni.SerialNo);
        }

        [TestMethod]
        public void Tabs_EachShowsItsOwnPattern()
        {
            Open();
            TabControl tabs = Get<TabControl>("tabControl");
            // Writes a distinct footer into each of the five tabs, then reads them back in
            // reverse, so every tab must keep its own text.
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
            // Only footers were edited, so the header box still shows its default text.
            Assert.AreEqual("ヘッダーの見本", Get<TextBox>("textBoxH").Text);
        }

        [TestMethod]
        public void Edit_ImageTextFontOrderClear()
        {
            Open();
            string image = MakeImage("logo.png");
            // 利用者がコピーしたものはクリップボードに残る
            Clipboard.SetText("copied");
            // The file dialog gets the image path; Yes answers the second box, the Msg10 message
            // naming logo.png, hence Shown[1].
            using (Dialogs d = new Dialogs(Dialogs.Enter(image, "Open"), Dialogs.Press("Yes")))
            {
                Get<Button>("btnImageAddH").PerformClick();
                Assert.AreEqual(string.Format(Resources.Msg10, "logo.png"), d.Shown[1]);
            }
            Assert.AreEqual("copied", Clipboard.GetText());
            Assert.IsNotNull(Get<PictureBox>("pictureBoxH").Image);
            // The image is kept both as the pattern's temp H1_Image.png and as a copy in
            // PathImage.
            Assert.IsTrue(File.Exists(Path.Combine(UnitIni.PathTemp, "H1_Image.png")));
            Assert.IsTrue(File.Exists(Path.Combine(UnitIni.PathImage, "logo.png")));

            TextBox text = Get<TextBox>("textBoxH");
            text.Text = "ABC";
            // フォントダイアログのサイズ一覧で 20 を選ぶ
            using (new Dialogs(f =>
            {
                // The size list is the ListBox among the font dialog's direct children that holds
                // the item 20.
                ListBox sizes = f.Controls.OfType<ListBox>().First(l => l.Items.Contains("20"));
                sizes.SelectedItem = "20";
                Dialogs.Press("OK")(f);
            }))
            {
                Get<Button>("btnChgFontH").PerformClick();
            }
            Assert.AreEqual(20f, text.Font.Size);
            // AreSame shows that the text box and UnitDef.FontH[0] share one Font object.
            Assert.AreSame(text.Font, UnitDef.FontH[0]);

            Get<RadioButton>("radioHBottom").PerformClick();
            // radioHBottom stores 2 for the first pattern and moves the text box above the picture
            // box.
            Assert.AreEqual(2, UnitDef.UpDownPttnH[0]);
            Assert.IsTrue(text.Top < Get<PictureBox>("pictureBoxH").Top);

            // 上段は文字列になったので、上段クリアは文字列を消す
            using (Dialogs d = new Dialogs(Dialogs.Press("Yes")))
            {
                Get<Button>("btnClearH1").PerformClick();
                // Msg03 is formatted with the header and text type names.
                Assert.AreEqual(string.Format(Resources.Msg03, Resources.TxtTypeHeader, Resources.TxtTypeText), d.Shown.Single());
            }
            Assert.AreEqual("", text.Text);
            // The image in the other half remains.
            Assert.IsNotNull(Get<PictureBox>("pictureBoxH").Image);
        }

        [TestMethod]
        public void Sets_SaveAsOpenSaveDelete()
        {
            Open();
            TabControl tabs = Get<TabControl>("tabControl");
            Get<TextBox>("textBoxH").Text = "one";
            tabs.SelectedIndex = 2;
            Get<TextBox>("textBoxF").Text = "three";
            Get<RadioButton>("radioFBottom").PerformClick();
            // The name box gets set1; the OK after it answers the Msg08 message naming set1.
            using (Dialogs d = new Dialogs(Dialogs.Enter("set1", "OK"), Dialogs.Press("OK")))
            {
                Dialogs.MenuItem(fm, "menuFileSaveAs").PerformClick();
                Assert.AreEqual(string.Format(Resources.Msg08, "set1"), d.Shown[1]);
            }
            // A set is a PathSave subfolder holding EDIT.ini and per-pattern files.
            Assert.IsTrue(File.Exists(Path.Combine(UnitIni.PathSave, "set1", "EDIT.ini")));

            Dialogs.MenuItem(fm, "menuFileNew").PerformClick();
            Assert.AreEqual("", Get<TextBox>("textBoxH").Text);

            ((ToolStripComboBox)Dialogs.MenuItem(fm, "menuFileOpenCombo")).SelectedItem = "set1";
            Assert.AreEqual("one", Get<TextBox>("textBoxH").Text);
            tabs.SelectedIndex = 2;
            Assert.AreEqual("three", Get<TextBox>("textBoxF").Text);
            Assert.IsTrue(Get<RadioButton>("radioFBottom").Checked);

            Get<TextBox>("textBoxF").Text = "three!";
            // Save shows Msg20, answered Yes, then Msg14, answered OK, both naming set1.
            using (Dialogs d = new Dialogs(Dialogs.Press("Yes"), Dialogs.Press("OK")))
            {
                Dialogs.MenuItem(fm, "menuFileSave").PerformClick();
                CollectionAssert.AreEqual(new[] { string.Format(Resources.Msg20, "set1"), string.Format(Resources.Msg14, "set1") }, d.Shown);
            }
            // Tab index 2 is the third pattern, so its footer goes to F3_Text.txt in
            // UnitDef.EncodeTextBox.
            Assert.AreEqual("three!", File.ReadAllText(Path.Combine(UnitIni.PathSave, "set1", "F3_Text.txt"), UnitDef.EncodeTextBox));

            using (Dialogs d = new Dialogs(Dialogs.Press("Yes"), Dialogs.Press("OK")))
            {
                ((ToolStripComboBox)Dialogs.MenuItem(fm, "menuFileDeleteCombo")).SelectedItem = "set1";
                CollectionAssert.AreEqual(new[] { string.Format(Resources.Msg18, "set1"), string.Format(Resources.Msg19, "set1") }, d.Shown);
            }
            Assert.IsFalse(Directory.Exists(Path.Combine(UnitIni.PathSave, "set1")));
        }

        [TestMethod]
        public void Sets_SaveRefusesWithoutSetAndSaveAsRefusesDefaultAndSeparatorNames()
        {
            Open();
            Dialogs.MenuItem(fm, "menuFileNew").PerformClick();
            // After New no set is open, so Save only shows Msg04.
            using (Dialogs d = new Dialogs(Dialogs.Press("OK")))
            {
                Dialogs.MenuItem(fm, "menuFileSave").PerformClick();
                Assert.AreEqual(Resources.Msg04, d.Shown.Single());
            }
            // Three Save As attempts, each a name box and then a message: the first name box is
            // confirmed as it comes and refused with Msg07, while a/b and . are refused with
            // messages that start with Err01.
            using (Dialogs d = new Dialogs(Dialogs.Press("OK"), Dialogs.Press("OK"), Dialogs.Enter("a/b", "OK"), Dialogs.Press("OK"),
                Dialogs.Enter(".", "OK"), Dialogs.Press("OK")))
            {
                Dialogs.MenuItem(fm, "menuFileSaveAs").PerformClick();
                Dialogs.MenuItem(fm, "menuFileSaveAs").PerformClick();
                Dialogs.MenuItem(fm, "menuFileSaveAs").PerformClick();
                Assert.AreEqual(Resources.Msg07, d.Shown[1]);
                StringAssert.StartsWith(d.Shown[3], Resources.Err01);
                // 保存フォルダそのものを指す名前も断る
                StringAssert.StartsWith(d.Shown[5], Resources.Err01);
            }
            // No folder or file may appear in PathSave after the refusals.
            Assert.AreEqual(0, Directory.GetFileSystemEntries(UnitIni.PathSave).Length);
        }

        [TestMethod]
        public void Rename_AcceptedNamesBecomeCaptions()
        {
            Open();
            // 全角6文字は機器の文字コードで12バイト
            string[] names = { "あいうえおか", "B", "C", "D", "E" };
            using (new Dialogs(f =>
            {
                // Writes all five names in the pattern form and confirms; the names then become
                // the tab captions in order.
                for (int i = 0; i < 5; i++) f.Controls["tabName" + (i + 1)].Text = names[i];
                Dialogs.Press("btnPtnChange")(f);
            }))
            {
                Dialogs.MenuItem(fm, "menuPatternChange").PerformClick();
            }
            CollectionAssert.AreEqual(names, Get<TabControl>("tabControl").TabPages.Cast<TabPage>().Select(p => p.Text).ToArray());
        }

        [TestMethod]
        public void Rename_RefusesLongBlankUnencodableAndRepeatedNames()
        {
            string[] names = { "A", "B", "C", "D", "E" };
            // Names start as A to E, so A in the second box repeats the first pattern's name.
            names.CopyTo(UnitDef.PatternName, 0);
            // Each case puts a name in the second box and expects its message formatted with 2:
            // seven full-width characters, blanks, a Hangul character, and the repeated A.
            var cases = new[]
            {
                Tuple.Create("あいうえおかき", Resources.Msg23),
                Tuple.Create("  ", Resources.Msg24),
                Tuple.Create("한", Resources.Msg25),
                Tuple.Create("A", Resources.Msg26),
            };
            using (FmPattern fp = new FmPattern())
            {
                fp.Show();
                foreach (var c in cases)
                {
                    fp.Controls["tabName2"].Text = c.Item1;
                    using (Dialogs d = new Dialogs(Dialogs.Press("OK")))
                    {
                        ((Button)fp.Controls["btnPtnChange"]).PerformClick();
                        Assert.AreEqual(string.Format(c.Item2, 2), d.Shown.Single());
                    }
                }
            }
            // Refused names leave UnitDef.PatternName unchanged.
            CollectionAssert.AreEqual(names, UnitDef.PatternName);
        }

        [TestMethod]
        public void Language_MainWindowReopensInEnglish()
        {
            string menuText = null;
            ToolStripMenuItem en = null;
            // Agree, switch to English from the main window's menu, agree again on the reopened
            // agreement form, then inspect the new main window.
            using (new Dialogs(Dialogs.Press("btnAgree"), f => Dialogs.MenuItem(f, "menuLangEn").PerformClick(),
                Dialogs.Press("btnAgree"), Dialogs.Inspect(f =>
                {
                    menuText = Dialogs.MenuItem(f, "menuFile").Text;
                    en = (ToolStripMenuItem)Dialogs.MenuItem(f, "menuLangEn");
                })))
            {
                RunMain();
            }
            Assert.AreEqual("File", menuText);
            // The active language's menu item is checked and disabled.
            Assert.IsTrue(en.Checked && !en.Enabled);
            // The choice is saved as LANGUAGE=en in HeaderFooterEditor.ini under PathData.
            StringAssert.Contains(File.ReadAllText(Path.Combine(UnitIni.PathData, "HeaderFooterEditor.ini")), "LANGUAGE=en");
        }

        [TestMethod]
        public void Info_PropertyShowsVersionAndAgreementOnlyCloses()
        {
            Open();
            using (Dialogs d = new Dialogs(Dialogs.Press("OK")))
            {
                Dialogs.MenuItem(fm, "menuInfoProperty").PerformClick();
                Assert.AreEqual("バージョン 1.00", d.Shown.Single());
            }
            bool agreeVisible = true;
            // Reads btnAgree's visibility and leaves through btnClose.
            using (Dialogs d = new Dialogs(f => { agreeVisible = f.Controls["btnAgree"].Visible; Dialogs.Press("btnClose")(f); }))
            {
                Dialogs.MenuItem(fm, "menuInfoAgreement").PerformClick();
                // 閉じるだけなら Msg02 は出ない
                Assert.AreEqual("注意事項", d.Shown.Single());
            }
            // Opened from the menu, the agreement form hides btnAgree.
            Assert.IsFalse(agreeVisible);
        }

        [TestMethod]
        public void Info_HelpHandsPageToBrowserAndStaysOpen()
        {
            Browser.Set();
            Open();
            // Help opens the browser without blocking; the page is the Japanese index file under
            // PathHelp.
            Dialogs.MenuItem(fm, "menuInfoHelp").PerformClick();
            string page = Browser.Page();
            Assert.AreEqual(Path.Combine(UnitIni.PathHelp, "ja", "index.html"), page);
            Assert.IsTrue(File.Exists(page));
            Assert.IsTrue(fm.Visible && Application.OpenForms.Cast<Form>().Contains(fm));
        }

        [TestMethod]
        public void Preview_ShowsMonochromeBlocksAroundSample()
        {
            // Putting H1_Image.png in temp before FmMain opens gives pattern 1 a header image
            // without a file dialog.
            File.Copy(MakeImage("p.png"), Path.Combine(UnitIni.PathTemp, "H1_Image.png"));
            Open();
            // 文字列が上：画像を取り込んだ位置に文字列を動かして取り込む
            Get<RadioButton>("radioHBottom").PerformClick();
            Clipboard.SetText("copied");
            bool shown = false;
            string language = null;
            using (new Dialogs(Dialogs.Inspect(f =>
            {
                // 文字列、画像、見本のタイトルの順に並ぶ
                PictureBox text = Dialogs.Find<PictureBox>(f, "pictureBoxH1");
                PictureBox image = Dialogs.Find<PictureBox>(f, "pictureBoxH2");
                PictureBox title = Dialogs.Find<PictureBox>(f, "pictureBoxTitle");
                // Both pictures must hold an image as well as keep this order.
                shown = image.Image != null && text.Image != null && text.Top < image.Top && image.Top < title.Top;
                Dialogs.Press("btnLanguage")(f);
                language = f.Controls["btnLanguage"].Text;
            })))
            {
                Get<Button>("btnPreview").PerformClick();
            }
            Assert.IsTrue(shown);
            Assert.AreEqual(Resources.TxtLanguageJa, language);
            Assert.AreEqual("copied", Clipboard.GetText());
            // Preview leaves 1-bit copies of both blocks in temp as H1_ImageP.bmp and
            // H1_TextP.bmp.
            foreach (string file in new[] { "H1_ImageP.bmp", "H1_TextP.bmp" })
            {
                using (Bitmap b = new Bitmap(Path.Combine(UnitIni.PathTemp, file)))
                {
                    Assert.AreEqual(PixelFormat.Format1bppIndexed, b.PixelFormat);
                    // 黒い画像は半分以上が黒、見本の文字列は白地に黒い文字（画像の写り込みではない）
                    int black = 0;
                    for (int y = 0; y < b.Height; y++)
                        for (int x = 0; x < b.Width; x++)
                            if (b.GetPixel(x, y).R == 0) black++;
                    // black * 2 > area means more than half black, which must hold for the image
                    // file only.
                    Assert.AreEqual(file == "H1_ImageP.bmp", black * 2 > b.Width * b.Height, file);
                }
            }
        }

        [TestMethod]
        public void Transfer_WritesSlotBitmapsAndHfinst()
        {
            // Looks up drive and serial first, so DriveName points at the memory that Transfer
            // writes to.
            UnitIni.GetSerialNo();
            File.Copy(MakeImage("t.png"), Path.Combine(UnitIni.PathTemp, "H1_Image.png"));
            Open();
            using (Dialogs d = new Dialogs(Dialogs.Press("Yes"), Dialogs.Press("OK")))
            {
                Get<Button>("btnTransfer").PerformClick();
                // Transfer shows Msg22, answered Yes, then Msg11, answered OK.
                CollectionAssert.AreEqual(new[] { Resources.Msg22, Resources.Msg11 }, d.Shown);
            }
            string[] lines = File.ReadAllLines(Path.Combine(UnitIni.DriveName, "HFINST.BIN"), UnitDef.EncodeHfinst);
            // SER= comes first, then five lines per pattern (two header values, two footer values,
            // a name), so 1 + 5 × 5 = 26 lines and NM5 is at index 25.
            Assert.AreEqual(26, lines.Length);
            Assert.AreEqual("SER=" + Device.Serial, lines[0]);
            // 上段は画像（200x100 を幅380の箱で高さ100）、下段は見本の文字列
            using (Bitmap b = new Bitmap(Path.Combine(UnitIni.DriveName, "H11.bmp")))
            {
                Assert.AreEqual("H11=100", lines[1]);
                Assert.AreEqual(384, b.Width);
                Assert.AreEqual(PixelFormat.Format1bppIndexed, b.PixelFormat);
            }
            Assert.IsTrue(File.Exists(Path.Combine(UnitIni.DriveName, "H12.bmp")));
            StringAssert.StartsWith(lines[2], "H12=");
            // Pattern 1's empty footers give 0, and the names are the defaults パターン１ to パターン５.
            CollectionAssert.AreEqual(new[] { "F11=0", "F12=0", "NM1=パターン１" }, lines.Skip(3).Take(3).ToArray());
            Assert.AreEqual("NM5=パターン５", lines[25]);
        }
    }
}
