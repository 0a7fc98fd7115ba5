/*
 * Edits header and footer layouts for a fixed number of patterns, one per tab, each holding an
 * optional image and an optional text block stacked in either order, and keeps the working copy as
 * files in UnitIni.PathTemp. DisplayToBox loads a pattern's temp files into the form's boxes and
 * TempFromBox writes the boxes back, so every tab switch, save, preview and transfer first flushes
 * the shown pattern to temp. Named sets are subfolders of UnitIni.PathSave: opening copies a set
 * into temp, saving copies temp out again. Preview and transfer render the boxes to monochrome
 * bitmaps through BmpFromBox, and transfer also writes an HFINST.BIN index to UnitIni.DriveName.
 * Per-pattern state lives in UnitDef arrays indexed by pattern number minus one, while static
 * fields here track the open set, the change baseline and event suppression.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Threading;
using Microsoft.VisualBasic;

namespace HeaderFooterEditor {
    public partial class FmMain : Form
    {
        /// <summary>
        /// Image extensions in the order they are tried wherever a pattern image is looked up;
        /// DisplayToBox and SaveFiles stop at the first existing file, so ".bmp" wins if several
        /// variants of one image exist.
        /// </summary>
        private static List<string> ImageExtList = new List<string>();
        /// <summary>
        /// Name of the set folder under UnitIni.PathSave that is open or was last saved; empty
        /// means none, which makes Save refuse and ChangedSave fall back to Save As.
        /// </summary>
        private static string NowFolder = string.Empty;
        /// <summary>
        /// Set to false while code changes the combo boxes itself, so the open, delete and save
        /// handlers return at once instead of acting on that change.
        /// </summary>
        private static bool EventFlg = true;
        /// <summary>
        /// Baseline taken by DisplayToBox (origSet true) and ClearAll; ChangedCheck compares the
        /// shown pattern's texts, fonts and up/down order against these fields to decide whether
        /// there are unsaved edits.
        /// </summary>
        private static Font OrigFontH;
        private static Font OrigFontF;
        private static string OrigTextH = string.Empty;
        private static string OrigTextF = string.Empty;
        /// <summary>
        /// 1 means image above text, 2 means image below, matching the values kept in
        /// UnitDef.UpDownPttnH and UpDownPttnF.
        /// </summary>
        private static int OrigUpDownH = 1;
        private static int OrigUpDownF = 1;
        /// <summary>
        /// Position each box is moved to before its screenshot is taken in BmpFromBox; taken from
        /// the header image box in the constructor, before any up/down swap has moved it.
        /// </summary>
        private static Point CapturePoint;

        /// <summary>
        /// メーカーを初期化
        /// </summary>
        public FmMain()
        {
            InitializeComponent();
            // Resets every pattern slot: blank names and reset captions, which PatternResetSet and
            // PatternNameSet below fill from the tab captions, and order 1 for header and footer.
            for (int i = 0; i < UnitDef.PATTERN_MAX; i++)
            {
                UnitDef.PatternName[i] = string.Empty;
                UnitDef.PatternReset[i] = string.Empty;
                UnitDef.UpDownPttnH[i] = 1;
                UnitDef.UpDownPttnF[i] = 1;
            }
            // The first two characters of the configured language pick the checked menu entry, and
            // the current language is disabled so it cannot be chosen again; anything other than
            // "en" counts as Japanese.
            if (UnitIni.Language.Substring(0, 2) == "en")
            {
                menuLangJa.Checked = false;
                menuLangEn.Checked = true;
                menuLangEn.Enabled = false;
            }
            else
            {
                menuLangEn.Checked = false;
                menuLangJa.Checked = true;
                menuLangJa.Enabled = false;
            }
            // Cleared first because the list is static and would otherwise gain duplicate entries
            // each time a form is constructed.
            ImageExtList.Clear();
            ImageExtList.Add(".bmp");
            ImageExtList.Add(".png");
            ImageExtList.Add(".jpg");
            ImageExtList.Add(".jpeg");
            // Lists the saved sets in both combos with no set named in the open combo.
            FileComboSet(string.Empty);
            CapturePoint = pictureBoxH.Location;
            // PatternResetSet runs first: with all reset names blank it records the designer tab
            // captions as reset names, and PatternNameSet then copies those captions into the
            // blank pattern names.
            PatternResetSet();
            PatternNameSet();
            // Shows pattern UnitDef.NowPattern from whatever is in temp and takes the change
            // baseline; ChangedFlg is then cleared so start-up counts as unchanged.
            DisplayToBox(UnitDef.NowPattern);
            UnitDef.ChangedFlg = false;
            // Only the horizontal DPI of the form is checked; at any value other than 96 Msg27 is
            // shown and start-up continues.
            Graphics newGraphics = this.CreateGraphics();
            int xDpi = (int)newGraphics.DpiX;
            if (xDpi != 96)
            {
                UnitCommon.ShowMsg(Properties.Resources.Msg27);
            }
        }
        
        /// <summary>
        /// Offers to save unsaved edits; closing is never cancelled here, and if the user declines,
        /// ChangedSave still writes the shown pattern to temp.
        /// </summary>
        private void FmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            ChangedSave(Properties.Resources.Msg12);
        }

        /// <summary>
        /// Settings are written after the form has closed, whichever path led to the close.
        /// </summary>
        private void FmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            UnitIni.IniWrite(); 
        }

        //ファイル
        //新規作成
        private void menuFileNew_Click(object sender, EventArgs e)
        {
            // With unsaved edits, a No to Msg15 keeps everything and shows Msg16; the reset runs
            // only after a Yes or when nothing changed.
            if (ChangedCheck())
            {
                if (UnitCommon.ShowMsgB(
                    Properties.Resources.Msg15, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    UnitCommon.ShowMsg(Properties.Resources.Msg16);
                    return;
                }
            }
            try
            {
                // ClearAll empties the temp folder and resets every pattern and NowFolder, so New
                // discards the whole working copy.
                ClearAll();
                // Blanks and deselects the open combo (Mono keeps the selection when only the text is
                // blanked, and then choosing the same set again loads nothing) without letting the
                // change load a folder.
                EventFlg = false;
                menuFileOpenCombo.Text = string.Empty;
                menuFileOpenCombo.SelectedIndex = -1;
                EventFlg = true;
                // DisplayToBox takes a fresh baseline from the now empty boxes before ChangedFlg
                // is cleared.
                DisplayToBox(UnitDef.NowPattern);
                UnitDef.ChangedFlg = false;
            }
            catch (Exception ex)
            {
                UnitCommon.ShowMsg(ex.Message);
            }
        }

        //開く
        private void menuFileOpenCombo_TextChanged(object sender, EventArgs e)
        {
            // Wired to SelectedIndexChanged of the open combo; skipped while FileComboSet or the
            // restore below changes the combo.
            if (!EventFlg) return;
            if (ChangedCheck())
            {
                if (UnitCommon.ShowMsgB(
                    Properties.Resources.Msg17, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    // On No the combo text goes back to the open set name with events off, so the
                    // restore does not start another load.
                    EventFlg = false;
                    menuFileOpenCombo.Text = NowFolder;
                    UnitCommon.ShowMsg(Properties.Resources.Msg16);
                    EventFlg = true;
                    return;
                }
            }
            try
            {
                // Order matters: ClearAll empties temp before the set's files are copied in, so
                // nothing of the previous set remains, and it resets NowPattern to 1, so the first
                // pattern is the one displayed; the set's ini is read and tab captions refreshed
                // before that display.
                string sourcePath = Path.Combine(UnitIni.PathSave, menuFileOpenCombo.Text);
                ClearAll();
                UnitIni.EditIniRead(menuFileOpenCombo.Text);
                PatternNameSet();
                // Each file directly inside the set folder is copied into temp, overwriting a
                // same-named file; subfolders are not copied.
                foreach (string sourceFile in Directory.GetFiles(sourcePath))
                {
                    string targetFile = Path.Combine(UnitIni.PathTemp, Path.GetFileName(sourceFile));
                    File.Copy(sourceFile, targetFile, true);
                }
                DisplayToBox(UnitDef.NowPattern);
                // NowFolder only changes after all files were copied; if any step throws, the
                // message is shown and NowFolder keeps the earlier name.
                NowFolder = menuFileOpenCombo.Text;
                UnitDef.ChangedFlg = false;
            }
            catch (Exception ex)
            {
                UnitCommon.ShowMsg(ex.Message);
            }
        }

        //上書き保存
        private void menuFileSave_Click(object sender, EventArgs e)
        {
            if (!EventFlg) return;
            // Save needs an open set name; without one Msg04 is shown and nothing is written.
            if (NowFolder == string.Empty)
            {
                UnitCommon.ShowMsg(Properties.Resources.Msg04);
                return;
            }
            // With unsaved edits the user confirms overwriting set NowFolder (Msg20); without
            // edits the set is rewritten without asking.
            if (ChangedCheck())
            {
                if (UnitCommon.ShowMsgB(
                        string.Format(Properties.Resources.Msg20, NowFolder), 
                        MessageBoxButtons.YesNo) == DialogResult.No) return;
            }
            try
            {
                // SaveFolder flushes the shown pattern, replaces the folder contents and resets
                // the change state; FileComboSet then rebuilds both combos and keeps the set name
                // in the open combo.
                SaveFolder(NowFolder);
                FileComboSet(NowFolder);
                UnitCommon.ShowMsg(string.Format(Properties.Resources.Msg14, NowFolder));
            }
            catch (Exception ex)
            {
                UnitCommon.ShowMsg(Properties.Resources.Err01 + "\r\n" + ex.Message);
            }
        }

        //名前を付けて保存
        private void menuFileSaveAs_Click(object sender, EventArgs e)
        {
            if (!EventFlg) return;
            // The prompt starts with the open set name, or TxtSaveName when none is open;
            // returning that default unchanged is refused with Msg07.
            string txt = Properties.Resources.TxtSaveName;
            if (NowFolder != string.Empty) txt = NowFolder;
            string folder = Interaction.InputBox(Properties.Resources.Msg06, UnitIni.ProjectName, txt);
            if (folder == Properties.Resources.TxtSaveName)
            {
                UnitCommon.ShowMsg(Properties.Resources.Msg07);
                return;
            }
            // An empty answer, which InputBox also returns on Cancel, ends without a message.
            if (folder == "") return;
            try
            {
                // A separator, or a name such as "." or ".." that stands for the save folder or its
                // parent, would let the name reach outside the save folder, so such a name is
                // refused and the error message is shown instead.
                if (folder.Contains("\\") || folder.Contains("/")) throw new ArgumentException(folder);
                // Example: the name "sets" gives fullPath PathSave\sets, whose parent is the full
                // save path, so it passes; ".." resolves to the parent of the save folder, whose
                // own parent differs, so it throws.
                string createPath = Path.Combine(UnitIni.PathSave, folder);
                string fullPath = Path.GetFullPath(createPath).TrimEnd(Path.DirectorySeparatorChar);
                if (Path.GetDirectoryName(fullPath) != Path.GetFullPath(UnitIni.PathSave)) throw new ArgumentException(folder);
                // An existing folder is only reused after a Yes to Msg05 and is then emptied;
                // SaveFolder empties it once more before copying.
                if (!Directory.Exists(createPath))
                {
                    Directory.CreateDirectory(createPath);
                }
                else
                {
                    if (UnitCommon.ShowMsgB(
                        string.Format(Properties.Resources.Msg05, folder), MessageBoxButtons.YesNo) == DialogResult.No) return;
                    UnitIni.ClearFolder(createPath, false);
                }
                SaveFolder(folder);
                // NowFolder switches to the new name only after the save succeeded.
                NowFolder = folder;
                FileComboSet(NowFolder);
                UnitCommon.ShowMsg(string.Format(Properties.Resources.Msg08, NowFolder));
            }
            catch (Exception ex)
            {
                UnitCommon.ShowMsg(Properties.Resources.Err01 + "\r\n" + ex.Message);
            }
        }

        //ファイルの削除
        private void menuFileDeleteCombo_TextChanged(object sender, EventArgs e)
        {
            if (!EventFlg) return;
            // The set picked in the delete combo is named in Msg18; on No the combos are rebuilt
            // so the delete combo shows nothing.
            if (UnitCommon.ShowMsgB(
                string.Format(Properties.Resources.Msg18, menuFileDeleteCombo.Text), 
                MessageBoxButtons.YesNo) == DialogResult.No)
            {
                FileComboSet(string.Empty);
                return;
            }
            try
            {
                // Captured before FileComboSet below clears the combo text, so the success message
                // can still name the deleted set.
                string folder = menuFileDeleteCombo.Text;
                UnitIni.ClearFolder(Path.Combine(UnitIni.PathSave, folder), true);
                ((ToolStripItem)sender).PerformClick();
                // Rebuilt so the deleted set disappears from both combos.
                FileComboSet(string.Empty);
                UnitCommon.ShowMsg(
                    string.Format(Properties.Resources.Msg19, folder));
            }
            catch (Exception ex)
            {
                UnitCommon.ShowMsg(
                    string.Format(Properties.Resources.Err05, menuFileDeleteCombo.Text)
                    + "\r\n" + ex.Message);
            }
        }

        //アプリケーションの終了
        private void menuFileQuit_Click(object sender, EventArgs e)
        {
            // With unsaved edits a No to Msg21 cancels quitting; otherwise Close raises
            // FmMain_FormClosing, which runs ChangedSave.
            if (ChangedCheck())
            {
                if (UnitCommon.ShowMsgB(
                    Properties.Resources.Msg21, MessageBoxButtons.YesNo) == DialogResult.No) return;
            }
            Close();
        }

        //パターン名変更
        private void menuPatternChange_Click(object sender, EventArgs e)
        {
            // After the dialog closes, PatternNameSet copies each non-empty UnitDef.PatternName
            // onto its tab caption.
            using (FmPattern work_f = new FmPattern())
            {
                work_f.ShowDialog();
                PatternNameSet();
            }
        }

        //日本語選択
        private void menuLangJa_Click(object sender, EventArgs e)
        {
            // SetRestart stores the language and sets UnitDef.ReStart before the form closes;
            // since it also ran ClearAll, the FormClosing check finds no change and does not ask
            // again.
            SetRestart("ja");
            Close();
        }

        //English 
        private void menuLangEn_Click(object sender, EventArgs e)
        {
            SetRestart("en");
            Close();
        }

        //ヘルプ
        private void menuInfoHelp_Click(object sender, EventArgs e)
        {
            UnitCommon.ShowHelp();
        }
        
        //プロパティ
        private void menuInfoProperty_Click(object sender, EventArgs e)
        {
            UnitCommon.ShowMsg(
                string.Format(Properties.Resources.TxtVersion, UnitIni.Version) 
                );
        }

        //使用許諾書
        private void menuInfoAgreement_Click(object sender, EventArgs e)
        {
            using (FmAgreement work_f = new FmAgreement())
            {
                // The agreement dialog is shown for reading: the agree and disagree buttons,
                // looked up by name among the dialog's top-level controls, are hidden and only the
                // close button is shown.
                work_f.Controls["btnAgree"].Visible = false;
                work_f.Controls["btnDisagree"].Visible = false;
                work_f.Controls["btnClose"].Visible = true;
                work_f.ShowDialog();
            }
        }

        //タブ選択
        private void tabSelected(object sender, EventArgs e)
        {
            // The pattern being left is written to temp first; SelectedIndex is zero-based and
            // NowPattern one-based, so tab index 2 becomes pattern 3, which is then loaded and
            // becomes the new baseline.
            TempFromBox(UnitDef.NowPattern);
            UnitDef.NowPattern = tabControl.SelectedIndex + 1;
            DisplayToBox(UnitDef.NowPattern);
        }

        //ヘッダーイメージ追加
        private void btnImageAddH_Click(object sender, EventArgs e)
        {
            ImageAdd(pictureBoxH, UnitDef.HEADER_IMAGE);
        }

        //フッターイメージ追加
        private void btnImageAddF_Click(object sender, EventArgs e)
        {
            ImageAdd(pictureBoxF, UnitDef.FOOTER_IMAGE);
        }

        //上下入替えH 上
        private void radioButtonHTop_Click(object sender, EventArgs e)
        {
            // The order is stored for the current pattern before the boxes move; DisplayToBox also
            // reaches these handlers through PerformClick, storing the same value again.
            UnitDef.UpDownPttnH[UnitDef.NowPattern - 1] = 1;
            UpDownH(true);
        }

        //上下入替えH 下
        private void radioButtonHBottom_Click(object sender, EventArgs e)
        {
            UnitDef.UpDownPttnH[UnitDef.NowPattern - 1] = 2;
            UpDownH(false);
        }

        //上下入替えF 上
        private void radioButtonFTop_Click(object sender, EventArgs e)
        {
            UnitDef.UpDownPttnF[UnitDef.NowPattern - 1] = 1;
            UpDownF(true);
        }

        //上下入替えF 下
        private void radioButtonFBottom_Click(object sender, EventArgs e)
        {
            UnitDef.UpDownPttnF[UnitDef.NowPattern - 1] = 2;
            UpDownF(false);
        }

        //ヘッダーフォント変更
        private void btnChgFontH_Click(object sender, EventArgs e)
        {
            // The font is stored for the current pattern even when the dialog was cancelled, in
            // which case it is the unchanged box font.
            GetFont(textBoxH);
            UnitDef.FontH[UnitDef.NowPattern - 1] = textBoxH.Font;
        }

        //フッターフォント変更
        private void btnChgFontF_Click(object sender, EventArgs e)
        {
            GetFont(textBoxF);
            UnitDef.FontF[UnitDef.NowPattern - 1] = textBoxF.Font;
        }

        //ヘッダークリア1
        private void btnClearH1_Click(object sender, EventArgs e)
        {
            // Button 1 clears whichever element is in the upper position: the image when the order
            // is 1 (image above), otherwise the text; Msg03 is filled with the area and the
            // element kind.
            if (UnitDef.UpDownPttnH[UnitDef.NowPattern - 1] == 1)
            {
                string confirmMsg
                    = string.Format(Properties.Resources.Msg03,
                        Properties.Resources.TxtTypeHeader,
                        Properties.Resources.TxtTypeImage);
                ClearBoxP(pictureBoxH, UnitDef.HEADER_IMAGE, UnitDef.HEADER_IMAGE_MONO, confirmMsg);
            }
            else
            {
                string confirmMsg
                    = string.Format(Properties.Resources.Msg03,
                        Properties.Resources.TxtTypeHeader,
                        Properties.Resources.TxtTypeText);
                ClearBoxT(textBoxH, UnitDef.HEADER_TXT, UnitDef.HEADER_TXT_MONO, confirmMsg);
            }
        }

        //ヘッダークリア2
        private void btnClearH2_Click(object sender, EventArgs e)
        {
            // Button 2 clears the lower element: the image when the order is 2 (image below),
            // otherwise the text.
            if (UnitDef.UpDownPttnH[UnitDef.NowPattern - 1] == 2)
            {
                string confirmMsg
                    = string.Format(Properties.Resources.Msg03,
                        Properties.Resources.TxtTypeHeader,
                        Properties.Resources.TxtTypeImage);
                ClearBoxP(pictureBoxH, UnitDef.HEADER_IMAGE, UnitDef.HEADER_IMAGE_MONO, confirmMsg);
            }
            else
            {
                string confirmMsg
                    = string.Format(Properties.Resources.Msg03,
                        Properties.Resources.TxtTypeHeader,
                        Properties.Resources.TxtTypeText);
                ClearBoxT(textBoxH, UnitDef.HEADER_TXT, UnitDef.HEADER_TXT_MONO, confirmMsg);
            }
        }

        //フッタークリア1
        private void btnClearF1_Click(object sender, EventArgs e)
        {
            // Same rule for the footer: with order 1 the image is the upper element.
            if (UnitDef.UpDownPttnF[UnitDef.NowPattern - 1] == 1)
            {
                string confirmMsg
                    = string.Format(Properties.Resources.Msg03,
                        Properties.Resources.TxtTypeFooter,
                        Properties.Resources.TxtTypeImage);
                ClearBoxP(pictureBoxF, UnitDef.FOOTER_IMAGE, UnitDef.FOOTER_IMAGE_MONO, confirmMsg);
            }
            else
            {
                string confirmMsg
                    = string.Format(Properties.Resources.Msg03,
                        Properties.Resources.TxtTypeFooter,
                        Properties.Resources.TxtTypeText);
                ClearBoxT(textBoxF, UnitDef.FOOTER_TXT, UnitDef.FOOTER_TXT_MONO, confirmMsg);
            }
        }

        //フッタークリア2
        private void btnClearF2_Click(object sender, EventArgs e)
        {
            // Lower footer element: the image when the order is 2, otherwise the text.
            if (UnitDef.UpDownPttnF[UnitDef.NowPattern - 1] == 2)
            {
                string confirmMsg
                    = string.Format(Properties.Resources.Msg03,
                        Properties.Resources.TxtTypeFooter,
                        Properties.Resources.TxtTypeImage);
                ClearBoxP(pictureBoxF, UnitDef.FOOTER_IMAGE, UnitDef.FOOTER_IMAGE_MONO, confirmMsg);
            }
            else
            {
                string confirmMsg
                    = string.Format(Properties.Resources.Msg03,
                        Properties.Resources.TxtTypeFooter,
                        Properties.Resources.TxtTypeText);
                ClearBoxT(textBoxF, UnitDef.FOOTER_TXT, UnitDef.FOOTER_TXT_MONO, confirmMsg);
            }
        }

        //印刷プレビュー
        private void btnPreview_Click(object sender, EventArgs e)
        {
            // The four mono files of the shown pattern are removed first, so no render from an
            // earlier run remains when the boxes now produce fewer files, for example after the
            // text was emptied.
            UnitIni.ClearFile(Path.Combine(UnitIni.PathTemp, string.Format(UnitDef.HEADER_IMAGE_MONO, UnitDef.NowPattern)));
            UnitIni.ClearFile(Path.Combine(UnitIni.PathTemp, string.Format(UnitDef.FOOTER_IMAGE_MONO, UnitDef.NowPattern)));
            UnitIni.ClearFile(Path.Combine(UnitIni.PathTemp, string.Format(UnitDef.HEADER_TXT_MONO, UnitDef.NowPattern)));
            UnitIni.ClearFile(Path.Combine(UnitIni.PathTemp, string.Format(UnitDef.FOOTER_TXT_MONO, UnitDef.NowPattern)));
            // The boxes are flushed to temp, then the form is maximized while MonoFromBox captures
            // them, and the scroll position read after maximizing is put back before the window
            // returns to normal size.
            TempFromBox(UnitDef.NowPattern);
            Point scrPos;
            this.WindowState = FormWindowState.Maximized;
            scrPos = this.AutoScrollPosition;
            MonoFromBox(UnitDef.NowPattern);
            this.AutoScrollPosition = scrPos;
            this.WindowState = FormWindowState.Normal;
            this.Refresh();
            using (FmPreview work_f = new FmPreview())
            {
                work_f.ShowDialog();
            }
        }

        //転送
        private void btnTransfer_Click(object sender, EventArgs e)
        {
            // With unsaved edits, ChangedSave either saves them or at least writes the shown
            // pattern to temp, which the rendering loop below reloads from.
            ChangedSave(Properties.Resources.Msg13);
            if (UnitCommon.ShowMsgB(
                Properties.Resources.Msg22, MessageBoxButtons.YesNo) == DialogResult.No) return;
            UnitCommon unitCommon = new UnitCommon();
            Cursor.Current = Cursors.WaitCursor;
            Thread.Sleep(500);
            // Target files go under UnitIni.DriveName; HFINST.BIN is first built in temp and
            // copied there only once it is complete.
            string driveName = UnitIni.DriveName;
            string cmInstPath = Path.Combine(driveName, "HFINST.BIN");
            string temp = UnitIni.PathTemp;
            string tempInstPath = Path.Combine(temp, "HFINST.BIN");
            try
            {
                // Stage one removes the index and all slot bitmaps (slots 1 and 2 of header and
                // footer for each pattern) in both temp and the drive; any error ends the transfer
                // with Err03 before anything is rendered.
                UnitIni.ClearFile(cmInstPath);
                UnitIni.ClearFile(tempInstPath);
                for (int i = 1; i <= UnitDef.PATTERN_MAX; i++)
                {
                    for (int ip = 1; ip < 3; ip++)
                    {
                        UnitIni.ClearFile(Path.Combine(temp, string.Format(UnitDef.HEADER_BC, i, ip)));
                        UnitIni.ClearFile(Path.Combine(temp, string.Format(UnitDef.FOOTER_BC, i, ip)));
                        UnitIni.ClearFile(Path.Combine(driveName, string.Format(UnitDef.HEADER_BC, i, ip)));
                        UnitIni.ClearFile(Path.Combine(driveName, string.Format(UnitDef.FOOTER_BC, i, ip)));
                    }
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                UnitCommon.ShowMsg(Properties.Resources.Err03 + "\r\n" + ex.Message);
                return;
            }
            try
            {
                Point scrPos;
                this.WindowState = FormWindowState.Maximized;
                scrPos = this.AutoScrollPosition;
                // Each pattern is loaded without touching the baseline or radio buttons (origSet
                // false) and captured into its HEADER_BC and FOOTER_BC slot files in temp; the
                // shown pattern is then reloaded with a fresh baseline.
                for (int i = 1; i <= UnitDef.PATTERN_MAX; i++)
                {
                    DisplayToBox(i, false);
                    MonoFromBox(i, true);
                }
                DisplayToBox(UnitDef.NowPattern);
                this.AutoScrollPosition = scrPos;
                this.WindowState = FormWindowState.Normal;
                this.Refresh();
                using (FileStream fs = new FileStream(tempInstPath, FileMode.Create))
                {
                    using (StreamWriter sw = new StreamWriter(fs, UnitDef.EncodeHfinst))
                    {
                        // Index layout: a SER line, then for each pattern H{i}1, H{i}2, F{i}1,
                        // F{i}2 with a bitmap height and NM{i} with the pattern name. Example:
                        // pattern 2 with only a header image gives H21 with the height from
                        // MakeBmpForBC and H22, F21, F22 all 0.
                        sw.WriteLine("SER=" + UnitIni.SerialNo);
                        string bmpName = string.Empty;
                        int bmpHeight = 0;
                        for (int i = 1; i <= UnitDef.PATTERN_MAX; i++)
                        {
                            for (int j = 1; j < 3; j++)
                            {
                                bmpName = string.Format(UnitDef.HEADER_BC, i, j);
                                bmpHeight = 0;
                                // A slot without a temp bitmap keeps height 0; otherwise
                                // MakeBmpForBC is given the temp file and the drive path, and its
                                // return value is recorded.
                                if (File.Exists(Path.Combine(temp, bmpName))) 
                                    bmpHeight = unitCommon.MakeBmpForBC(Path.Combine(temp, bmpName),
                                                                        Path.Combine(driveName, bmpName),
                                                                        2, true);
                                sw.WriteLine(string.Format("H{0}{1}={2}", i, j, bmpHeight));
                            }
                            for (int j = 1; j < 3; j++)
                            {
                                bmpName = string.Format(UnitDef.FOOTER_BC, i, j);
                                bmpHeight = 0;
                                if (File.Exists(Path.Combine(temp, bmpName))) 
                                    bmpHeight = unitCommon.MakeBmpForBC(Path.Combine(temp, bmpName),
                                                                        Path.Combine(driveName, bmpName),
                                                                        2, true);
                                sw.WriteLine(string.Format("F{0}{1}={2}", i, j, bmpHeight));
                            }
                            sw.WriteLine(string.Format("NM{0}={1}", i, UnitDef.PatternName[i - 1]));
                        }
                    }
                }
                // File.Copy does not overwrite here; the drive copy was removed in stage one.
                // Errors in this stage show Err04, and the cursor is reset on every exit.
                File.Copy(tempInstPath, cmInstPath);
                UnitIni.ClearFile(tempInstPath);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                UnitCommon.ShowMsg(Properties.Resources.Err04 + "\r\n" + ex.Message);
                return;
            }
            Cursor.Current = Cursors.Default;
            UnitCommon.ShowMsg(Properties.Resources.Msg11);
        }

        /// <summary>
        /// Swaps the Y positions of header image and text so the image is above (imageTop true)
        /// or below. It does nothing when they are already in that order, so calling it twice does
        /// not swap them back.
        /// </summary>
        private void UpDownH(bool imageTop)
        {
            int swPoint;
            if (imageTop)
            {
                // Only the Top values are exchanged, X positions stay. Example: image at 100 and
                // text at 40 with imageTop true puts the image at 40 and the text at 100.
                if (pictureBoxH.Location.Y > textBoxH.Location.Y)
                {
                    swPoint = textBoxH.Location.Y;
                    textBoxH.Top = pictureBoxH.Location.Y;
                    pictureBoxH.Top = swPoint;
                }
            }
            else
            {
                if (pictureBoxH.Location.Y < textBoxH.Location.Y)
                {
                    swPoint = textBoxH.Location.Y;
                    textBoxH.Top = pictureBoxH.Location.Y;
                    pictureBoxH.Top = swPoint;
                }
            }
        }

        /// <summary>
        /// Footer counterpart of UpDownH: exchanges the Top values of the footer image and text
        /// only when they are not already in the requested order, so repeated calls leave them in
        /// place.
        /// </summary>
        private void UpDownF(bool imageTop)
        {
            int swPoint;
            if (imageTop)
            {
                if (pictureBoxF.Location.Y > textBoxF.Location.Y)
                {
                    swPoint = textBoxF.Location.Y;
                    textBoxF.Top = pictureBoxF.Location.Y;
                    pictureBoxF.Top = swPoint;
                }
            }
            else
            {
                if (pictureBoxF.Location.Y < textBoxF.Location.Y)
                {
                    swPoint = textBoxF.Location.Y;
                    textBoxF.Top = pictureBoxF.Location.Y;
                    pictureBoxF.Top = swPoint;
                }
            }
        }

        /// <summary>
        /// Empties an image box and deletes the current pattern's temp image under every extension
        /// plus its mono render; imgSource takes pattern number and extension, imgTarget only the
        /// pattern number. An empty confirmMsg skips the question, as ClearAll uses; it is also
        /// skipped when the box holds no image.
        /// </summary>
        private static void ClearBoxP(PictureBox pBox, string imgSource, string imgTarget, string confirmMsg)
        {
            if (confirmMsg != string.Empty)
            {
                if (pBox.Image != null)
                {
                    if (UnitCommon.ShowMsgB(confirmMsg, MessageBoxButtons.YesNo) == DialogResult.No)
                        return;
                }
            }
            // Only removing an actual image counts as a change; images are not part of the
            // baseline ChangedCheck compares, so the flag is set here directly.
            if (pBox.Image != null) UnitDef.ChangedFlg = true;
            if (pBox.Image != null) pBox.Image.Dispose();
            pBox.Image = null;
            // Height goes back to IMAGE_MAX, the size ImageSet also starts from.
            pBox.Height = UnitDef.IMAGE_MAX;
            foreach (string iExt in ImageExtList)
            {
                string fPath = Path.Combine(UnitIni.PathTemp, string.Format(imgSource, UnitDef.NowPattern, iExt));
                UnitIni.ClearFile(fPath);
            }
            UnitIni.ClearFile(Path.Combine(UnitIni.PathTemp, string.Format(imgTarget, UnitDef.NowPattern)));
        }

        /// <summary>
        /// Text counterpart of ClearBoxP: clears the text, resets the font to TxtFontName at
        /// FONT_SIZE and deletes the current pattern's text file and mono render. ChangedFlg is not
        /// set here; ChangedCheck later sees the text or font differ from the baseline.
        /// </summary>
        private static void ClearBoxT(TextBox tBox, string txtSource, string txtTarget, string confirmMsg)
        {
            if (confirmMsg != string.Empty)
            {
                if (tBox.Text.Length > 0)
                {
                    if (UnitCommon.ShowMsgB(confirmMsg, MessageBoxButtons.YesNo) == DialogResult.No)
                        return;
                }
            }
            tBox.Clear();
            tBox.Font = new Font(Properties.Resources.TxtFontName, UnitDef.FONT_SIZE, FontStyle.Regular);
            tBox.Height = UnitDef.IMAGE_MAX;
            UnitIni.ClearFile(Path.Combine(UnitIni.PathTemp, string.Format(txtSource, UnitDef.NowPattern)));
            UnitIni.ClearFile(Path.Combine(UnitIni.PathTemp, string.Format(txtTarget, UnitDef.NowPattern)));
        }

        /// <summary>
        /// Resets the whole working state: empties temp, clears the four boxes without asking, puts
        /// both images above their text, gives every pattern order 1 and the fresh default fonts,
        /// restores the reset tab captions and makes the empty boxes the baseline. NowPattern is
        /// set before SelectedIndex, so if the tab index changes, tabSelected writes the empty
        /// boxes as pattern 1 and reloads them.
        /// </summary>
        private void ClearAll()
        {
            UnitIni.ClearFolder(UnitIni.PathTemp, false);
            ClearBoxP(pictureBoxH, UnitDef.HEADER_IMAGE, UnitDef.HEADER_IMAGE_MONO, string.Empty);
            ClearBoxP(pictureBoxF, UnitDef.FOOTER_IMAGE, UnitDef.FOOTER_IMAGE_MONO, string.Empty);
            ClearBoxT(textBoxH, UnitDef.HEADER_TXT, UnitDef.HEADER_TXT_MONO, string.Empty);
            ClearBoxT(textBoxF, UnitDef.FOOTER_TXT, UnitDef.FOOTER_TXT_MONO, string.Empty);
            // PerformClick runs the radio handlers, which store order 1 for the pattern still
            // current and move the boxes.
            radioHTop.PerformClick();
            radioFTop.PerformClick();
            for (int i = 0; i < UnitDef.PATTERN_MAX; i++)
            {
                UnitDef.UpDownPttnH[i] = 1;
                UnitDef.UpDownPttnF[i] = 1;
                UnitDef.FontH[i] = textBoxH.Font;
                UnitDef.FontF[i] = textBoxF.Font;
            }
            PatternResetSet();
            UnitDef.NowPattern = 1;
            tabControl.SelectedIndex = UnitDef.NowPattern - 1;
            UnitDef.ChangedFlg = false;
            NowFolder = string.Empty;
            EventFlg = true;
            OrigTextH = string.Empty;
            OrigTextF = string.Empty;
            OrigFontH = textBoxH.Font;
            OrigFontF = textBoxF.Font;
            OrigUpDownH = 1;
            OrigUpDownF = 1;
        }

        /// <summary>
        /// Lets the user pick an image, shows it, and makes it the only temp image of the current
        /// pattern for this area, keeping the picked file's extension. Deleting all extension
        /// variants first matters because lookups stop at the first existing one: replacing a .bmp
        /// with a .png would otherwise leave the old .bmp in front.
        /// </summary>
        private void ImageAdd(PictureBox pBox, string constImgFile)
        {
            string filepath = string.Empty;
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.InitialDirectory = UnitIni.PathImage;
                ofd.Title = Properties.Resources.TxtFileDlgTitle;
                ofd.Filter = Properties.Resources.TxtFileDlgFilter;
                ofd.FilterIndex = 1;
                if (ofd.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
                filepath = ofd.FileName;
            }
            string filename = Path.GetFileName(filepath);
            string extension = Path.GetExtension(filename);
            // Displayed before the temp files change; if the file cannot be read as an image,
            // ImageSet throws and the temp files stay as they were.
            ImageSet(pBox, filepath);
            foreach (string iExt in ImageExtList)
            {
                UnitIni.ClearFile(
                    Path.Combine(UnitIni.PathTemp,
                    string.Format(constImgFile, UnitDef.NowPattern, iExt)));
            }
            File.Copy(filepath,
                      Path.Combine(UnitIni.PathTemp,
                      string.Format(constImgFile, UnitDef.NowPattern, extension)
                      ),
                      true);
            string confirmMsg;
            // A file not picked from UnitIni.PathImage itself can be copied into that folder:
            // Msg09 asks when a same-named file would be overwritten, Msg10 when the name is new.
            if (Path.Combine(UnitIni.PathImage, filename) != filepath)
            {
                confirmMsg = string.Empty;
                if (File.Exists(Path.Combine(UnitIni.PathImage, filename)))
                {
                    confirmMsg = string.Format(Properties.Resources.Msg09, filename);
                }
                else
                {
                    confirmMsg = string.Format(Properties.Resources.Msg10, filename);
                }
                if (UnitCommon.ShowMsgB(confirmMsg, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    File.Copy(filepath, Path.Combine(UnitIni.PathImage, filename), true);
                }
            }
            // An added image always marks the set as changed, since images are outside the
            // baseline ChangedCheck compares.
            UnitDef.ChangedFlg = true;
        }

        /// <summary>
        /// Loads an image file into a box and sizes the box: it starts at IMAGE_MAX square; a
        /// landscape image wider than the limit gets a scaled height; a narrower image shorter than
        /// the limit gets its own height. Example with IMAGE_MAX at 300: 600×200 gives scale 0.5
        /// and height 100, 200×120 gives 120, and 400×500 keeps 300.
        /// </summary>
        private void ImageSet(PictureBox pBox, string path)
        {
            pBox.Height = UnitDef.IMAGE_MAX;
            pBox.Width = UnitDef.IMAGE_MAX;
            // The file is copied into memory and closed, so it can be deleted or overwritten while
            // still displayed, and the image keeps the memory copy that it is read from.
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                MemoryStream ms = new MemoryStream();
                fs.CopyTo(ms);
                Image img = Image.FromStream(ms);
                float scaleVal;
                if (img.Size.Width > UnitDef.IMAGE_MAX)
                {
                    if (img.Size.Width > img.Size.Height)
                    {
                        scaleVal = UnitDef.IMAGE_MAX / (float)img.Size.Width;
                        pBox.Height = (int)(img.Size.Height * scaleVal);
                    }
                }
                else
                {
                    if (img.Size.Height < UnitDef.IMAGE_MAX)
                    {
                        pBox.Height = img.Size.Height;
                    }
                }
                pBox.Image = img;
            }
        }

        /// <summary>
        /// Loads pattern patternNo from temp into the four boxes: the first image per area in
        /// ImageExtList order, the text files read with UnitDef.EncodeTextBox, and the stored
        /// fonts. With origSet true the order is applied through the radio buttons, which also
        /// checks them, and the result becomes the change baseline; with origSet false, as transfer
        /// uses, the boxes are moved directly and neither radios nor baseline change.
        /// </summary>
        private void DisplayToBox(int patternNo, bool origSet=true)
        {
            if (pictureBoxH.Image != null) pictureBoxH.Image.Dispose();
            if (pictureBoxF.Image != null) pictureBoxF.Image.Dispose();
            pictureBoxH.Image = null;
            pictureBoxF.Image = null;
            textBoxH.Clear();
            textBoxF.Clear();
            foreach (string iExt in ImageExtList)
            {
                string sHeader = Path.Combine(UnitIni.PathTemp, string.Format(UnitDef.HEADER_IMAGE, patternNo, iExt));
                if (File.Exists(sHeader))
                {
                    ImageSet(pictureBoxH, sHeader);
                    break;
                }
            }
            foreach (string iExt in ImageExtList)
            {
                string sFooter = Path.Combine(UnitIni.PathTemp, string.Format(UnitDef.FOOTER_IMAGE, patternNo, iExt));
                if (File.Exists(sFooter))
                {
                    ImageSet(pictureBoxF, sFooter);
                    break;
                }
            }
            string sHText = Path.Combine(UnitIni.PathTemp, string.Format(UnitDef.HEADER_TXT, patternNo));
            string sFText = Path.Combine(UnitIni.PathTemp, string.Format(UnitDef.FOOTER_TXT, patternNo));
            if (File.Exists(sHText)) 
                using (StreamReader sr = new StreamReader(sHText, UnitDef.EncodeTextBox))
                {
                    textBoxH.Text = sr.ReadToEnd();
                }
            if (File.Exists(sFText)) 
                using (StreamReader sr = new StreamReader(sFText, UnitDef.EncodeTextBox))
                {
                    textBoxF.Text = sr.ReadToEnd();
                }
            textBoxH.Font = UnitDef.FontH[patternNo - 1];
            textBoxF.Font = UnitDef.FontF[patternNo - 1];
            if (origSet)
            {
                if (UnitDef.UpDownPttnH[patternNo - 1] == 1)
                {
                    radioHTop.PerformClick();
                }
                else
                {
                    radioHBottom.PerformClick();
                }
                if (UnitDef.UpDownPttnF[patternNo - 1] == 1)
                {
                    radioFTop.PerformClick();
                }
                else
                {
                    radioFBottom.PerformClick();
                }
                OrigTextH = textBoxH.Text;
                OrigTextF = textBoxF.Text;
                OrigFontH = textBoxH.Font;
                OrigFontF = textBoxF.Font;
                OrigUpDownH = UnitDef.UpDownPttnH[patternNo - 1];
                OrigUpDownF = UnitDef.UpDownPttnF[patternNo - 1];
            }
            else
            {
                if (UnitDef.UpDownPttnH[patternNo - 1] == 1)
                {
                    UpDownH(true);
                }
                else
                {
                    UpDownH(false);
                }
                if (UnitDef.UpDownPttnF[patternNo - 1] == 1)
                {
                    UpDownF(true);
                }
                else
                {
                    UpDownF(false);
                }
            }
            this.Refresh();
        }

        /// <summary>
        /// Writes the four boxes back as pattern patternNo in temp. Images are only deleted when
        /// their box is empty, since ImageAdd already copied an added image to temp. Text files are
        /// deleted and rewritten only when non-empty, so an empty box leaves no file. Fonts and the
        /// order read from the radio buttons go into the UnitDef arrays, and ChangedCheck then
        /// updates ChangedFlg.
        /// </summary>
        private void TempFromBox(int patternNo)
        {
            if (pictureBoxH.Image == null)
            {
                foreach (string iExt in ImageExtList)
                {
                    UnitIni.ClearFile(
                        Path.Combine(UnitIni.PathTemp, string.Format(UnitDef.HEADER_IMAGE, patternNo, iExt)));
                }
            }
            if (pictureBoxF.Image == null)
            {
                foreach (string iExt in ImageExtList)
                {
                    UnitIni.ClearFile(
                        Path.Combine(UnitIni.PathTemp, string.Format(UnitDef.FOOTER_IMAGE, patternNo, iExt)));
                }
            }
            string sHText = Path.Combine(UnitIni.PathTemp, string.Format(UnitDef.HEADER_TXT, patternNo));
            string sFText = Path.Combine(UnitIni.PathTemp, string.Format(UnitDef.FOOTER_TXT, patternNo));
            UnitIni.ClearFile(sHText);
            UnitIni.ClearFile(sFText);
            if (textBoxH.TextLength != 0)
                using (StreamWriter writer = new StreamWriter(sHText, false, UnitDef.EncodeTextBox))
                {
                    writer.Write(textBoxH.Text);
                }
            if (textBoxF.TextLength != 0)
                using (StreamWriter writer = new StreamWriter(sFText, false, UnitDef.EncodeTextBox))
                {
                    writer.Write(textBoxF.Text);
                }
            UnitDef.FontH[patternNo - 1] = textBoxH.Font;
            UnitDef.FontF[patternNo - 1] = textBoxF.Font;
            if (radioHTop.Checked)
            {
                UnitDef.UpDownPttnH[patternNo - 1] = 1;
            }
            else
            {
                UnitDef.UpDownPttnH[patternNo - 1] = 2;
            }
            if (radioFTop.Checked)
            {
                UnitDef.UpDownPttnF[patternNo - 1] = 1;
            }
            else
            {
                UnitDef.UpDownPttnF[patternNo - 1] = 2;
            }

            ChangedCheck();
        }

        /// <summary>
        /// Renders the header and footer of patternNo to bitmaps through BmpFromBox: with
        /// transferFlg false to the *_MONO files used by preview, with true to the HEADER_BC and
        /// FOOTER_BC slot files used by transfer.
        /// </summary>
        private void MonoFromBox(int patternNo, bool transferFlg=false)
        {
            BmpFromBox(pictureBoxH, textBoxH,
                Path.Combine(UnitIni.PathTemp, string.Format(UnitDef.HEADER_IMAGE_MONO, patternNo)),
                Path.Combine(UnitIni.PathTemp, string.Format(UnitDef.HEADER_TXT_MONO, patternNo)),
                UnitDef.HEADER_BC, patternNo, transferFlg);
            BmpFromBox(pictureBoxF, textBoxF, 
                Path.Combine(UnitIni.PathTemp, string.Format(UnitDef.FOOTER_IMAGE_MONO, patternNo)),
                Path.Combine(UnitIni.PathTemp, string.Format(UnitDef.FOOTER_TXT_MONO, patternNo)),
                UnitDef.FOOTER_BC, patternNo, transferFlg);
            this.Refresh();
        }

        /// <summary>
        /// The slot of each element follows its vertical position: the upper one is slot 1, the
        /// lower slot 2, so an image above text gives image slot 1 and text slot 2. Slot numbers
        /// are only used in the transfer file names.
        /// </summary>
        private void BmpFromBox(PictureBox pBox, TextBox tBox,
            string pathImageM, string pathTextM, string fileBC, int patternNo, bool transferFlg=false)
        {
            int slotImg = 0;
            int slotText = 0;
            if (pBox.Location.Y < tBox.Location.Y)
            {
                slotImg = 1;
                slotText = 2;
            }
            else
            {
                slotText = 1;
                slotImg = 2;
            }
            UnitCommon unitCommon = new UnitCommon();
            // An image is captured by hiding the header boxes, showing this box, moving it to
            // CapturePoint with the form scrolled to the origin, repainting and saving the
            // control's image, then putting it back at its earlier position.
            if (pBox.Image != null)
            {
                pictureBoxH.Visible = false;
                textBoxH.Visible = false;
                pBox.Visible = true;
                this.AutoScrollPosition = new Point(0, 0);
                Point picPos = pBox.Location;
                pBox.Location = CapturePoint;
                this.AutoScrollPosition = new Point(0, 0);
                this.Refresh();
                if (transferFlg)
                    unitCommon.SaveControlImage(pBox,
                        Path.Combine(UnitIni.PathTemp,
                        string.Format(fileBC, patternNo, slotImg)), false);
                else
                    unitCommon.SaveControlImage(pBox, pathImageM, true);
                this.AutoScrollPosition = new Point(0, 0);
                pBox.Location = picPos;
            }
            // Text made only of whitespace is not captured, so no text bitmap is produced for it.
            if (tBox.Text.Trim().Length != 0)
            {
                Font tFont = tBox.Font;
                Graphics gx = this.CreateGraphics();
                // The box is shrunk to the text before capture. Lines are walked from the last one
                // up: trailing blank lines are skipped, blank lines between text become "X" to
                // count as one line. Each line takes ceil(width / usable width) rows; a 250-pixel
                // line in a 100-pixel box gives 2 rows with remainder 50, so 3. The sum plus twice
                // the vertical margin is capped at IMAGE_MAX.
                int tWidth = tBox.ClientSize.Width - tBox.Margin.Horizontal * 2;
                string[] tBoxLines = tBox.Text.Replace("\r\n", "\n").Split('\n');
                float tBoxYHeight = 0f;
                bool textFound = false;
                for (int i = tBoxLines.Count() - 1; i >= 0; i--)
                {
                    if (tBoxLines[i].Trim().Length == 0)
                    {
                        if (!textFound) continue;
                        tBoxLines[i] = "X";
                    }
                    textFound = true;
                    SizeF lenStr = gx.MeasureString(tBoxLines[i], tFont);
                    int rows = (int)(lenStr.Width / tWidth);
                    int rest = (int)(lenStr.Width % tWidth);
                    if (rest > 0) rows++;
                    tBoxYHeight = tBoxYHeight + rows * lenStr.Height;
                }
                gx.Dispose();
                tBoxYHeight = tBoxYHeight + tBox.Margin.Vertical * 2;
                if (tBoxYHeight > UnitDef.IMAGE_MAX) tBoxYHeight = UnitDef.IMAGE_MAX;
                tBox.Height = (int)tBoxYHeight;
                pictureBoxH.Visible = false;
                textBoxH.Visible = false;
                tBox.Visible = true;
                this.AutoScrollPosition = new Point(0, 0);
                Point tboxPos = tBox.Location;
                tBox.Location = CapturePoint;
                this.AutoScrollPosition = new Point(0, 0);
                this.Refresh();
                if (transferFlg)
                    unitCommon.SaveControlImage(tBox,
                        Path.Combine(UnitIni.PathTemp,
                        string.Format(fileBC, patternNo, slotText)), false);
                else
                    unitCommon.SaveControlImage(tBox, pathTextM, true);
                // Afterwards the box returns to IMAGE_MAX height and its earlier place, and the
                // header boxes are made visible again.
                tBox.Height = UnitDef.IMAGE_MAX;
                this.AutoScrollPosition = new Point(0, 0);
                tBox.Location = tboxPos;
            }
            pictureBoxH.Visible = true;
            textBoxH.Visible = true;
        }

        /// <summary>
        /// Writes the whole working copy to set folder folder under PathSave: the shown pattern is
        /// flushed, the folder emptied, every pattern's files copied, the set's ini written, and
        /// the shown pattern reloaded so its baseline matches the saved state.
        /// </summary>
        private void SaveFolder(string folder)
        {
            TempFromBox(UnitDef.NowPattern);
            string folderPath = Path.Combine(UnitIni.PathSave, folder);
            UnitIni.ClearFolder(folderPath, false);
            for (int i = 1; i <= UnitDef.PATTERN_MAX; i++)
            {
                SaveFiles(i, folderPath);
            }
            UnitIni.EditIniWrite(folder);
            DisplayToBox(UnitDef.NowPattern);
            UnitDef.ChangedFlg = false;
        }

        /// <summary>
        /// Copies one pattern's text files and the first image per area in ImageExtList order.
        /// File.Copy does not overwrite here, so the target folder must have been emptied first, as
        /// SaveFolder does.
        /// </summary>
        private void SaveFiles(int patternNo, string folderPath)
        {
            if (File.Exists(Path.Combine(UnitIni.PathTemp, string.Format(UnitDef.HEADER_TXT, patternNo))))
            {
                File.Copy(
                    Path.Combine(UnitIni.PathTemp, string.Format(UnitDef.HEADER_TXT, patternNo)),
                    Path.Combine(folderPath, string.Format(UnitDef.HEADER_TXT, patternNo))
                );
            }
            if (File.Exists(Path.Combine(UnitIni.PathTemp, string.Format(UnitDef.FOOTER_TXT, patternNo))))
            {
                File.Copy(
                    Path.Combine(UnitIni.PathTemp, string.Format(UnitDef.FOOTER_TXT, patternNo)),
                    Path.Combine(folderPath, string.Format(UnitDef.FOOTER_TXT, patternNo))
                );
            }
            foreach (string iExt in ImageExtList)
            {
                string picFilePath = Path.Combine(UnitIni.PathTemp, string.Format(UnitDef.HEADER_IMAGE, patternNo, iExt));
                if (File.Exists(picFilePath))
                {
                    File.Copy(
                        picFilePath,
                        Path.Combine(folderPath, string.Format(UnitDef.HEADER_IMAGE, patternNo, iExt))
                    );
                    break;
                }
            }
            foreach (string iExt in ImageExtList)
            {
                string picFilePath = Path.Combine(UnitIni.PathTemp, string.Format(UnitDef.FOOTER_IMAGE, patternNo, iExt));
                if (File.Exists(picFilePath))
                {
                    File.Copy(
                        picFilePath,
                        Path.Combine(folderPath, string.Format(UnitDef.FOOTER_IMAGE, patternNo, iExt))
                    );
                    break;
                }
            }
        }

        /// <summary>
        /// Rebuilds both set combos from the subfolders of UnitIni.PathSave with EventFlg off, so
        /// filling them and setting the text do not start an open or delete. Width is the widest
        /// measured name but at least 200; names measuring 150 and 240 pixels give 240 for both
        /// combos and their drop-downs.
        /// </summary>
        private void FileComboSet(string setText)
        {
            int selLength = 200;
            EventFlg = false;
            menuFileOpenCombo.Items.Clear();
            menuFileDeleteCombo.Items.Clear();
            DirectoryInfo directoryInfo = new DirectoryInfo(UnitIni.PathSave);
            int textLength;
            foreach (DirectoryInfo downDir in directoryInfo.GetDirectories())
            {
                textLength = TextRenderer.MeasureText(downDir.Name, menuFileOpenCombo.Font).Width;
                if (selLength < textLength) selLength = textLength;
                menuFileOpenCombo.Items.Add(downDir.Name);
                menuFileDeleteCombo.Items.Add(downDir.Name);
            }
            if (menuFileOpenCombo.Width != selLength)
            {
                int altHeight = menuFileOpenCombo.Size.Height;
                menuFileOpenCombo.Size = new Size(selLength, altHeight);
                menuFileOpenCombo.DropDownWidth = selLength;
                menuFileDeleteCombo.Size = new Size(selLength, altHeight);
                menuFileDeleteCombo.DropDownWidth = selLength;
            }
            menuFileOpenCombo.Text = setText;
            menuFileDeleteCombo.Text = string.Empty;
            EventFlg = true;
        }

        /// <summary>
        /// On the first call the reset names are empty and take the current tab captions; later
        /// calls put those captions back on the tabs and into PatternName, undoing renames.
        /// </summary>
        private void PatternResetSet()
        {
            for (int i = 0; i < UnitDef.PATTERN_MAX; i++)
            {
                if (UnitDef.PatternReset[i] == string.Empty)
                {
                    UnitDef.PatternReset[i] = tabControl.TabPages[i].Text;
                }
                else
                {
                    tabControl.TabPages[i].Text = UnitDef.PatternReset[i];
                    UnitDef.PatternName[i] = UnitDef.PatternReset[i];
                }
            }
        }

        /// <summary>
        /// A pattern with an empty name takes its tab caption; any other name replaces the caption.
        /// </summary>
        private void PatternNameSet()
        {
            for (int i = 0; i < UnitDef.PATTERN_MAX; i++)
            {
                if (UnitDef.PatternName[i] == string.Empty)
                {
                    UnitDef.PatternName[i] = tabControl.TabPages[i].Text;
                }
                else
                {
                    tabControl.TabPages[i].Text = UnitDef.PatternName[i];
                }
            }
        }

        /// <summary>
        /// Once ChangedFlg is set it stays true until a load, save or reset clears it. Otherwise
        /// the shown pattern's texts, fonts and order are compared with the baseline and the first
        /// difference sets the flag. Images are not compared; ImageAdd and ClearBoxP set the flag
        /// themselves. Other patterns count only through the flag, which TempFromBox refreshes on
        /// each tab change.
        /// </summary>
        private bool ChangedCheck()
        {
            if (UnitDef.ChangedFlg) return UnitDef.ChangedFlg;
            if (OrigTextH != textBoxH.Text)
            {
                UnitDef.ChangedFlg = true;
            }
            else if (OrigFontH != textBoxH.Font)
            {
                UnitDef.ChangedFlg = true;
            }
            else if (OrigUpDownH != UnitDef.UpDownPttnH[UnitDef.NowPattern - 1])
            {
                UnitDef.ChangedFlg = true;
            }
            else if (OrigTextF != textBoxF.Text)
            {
                UnitDef.ChangedFlg = true;
            }
            else if (OrigFontF != textBoxF.Font)
            {
                UnitDef.ChangedFlg = true;
            }
            else if (OrigUpDownF != UnitDef.UpDownPttnF[UnitDef.NowPattern - 1])
            {
                UnitDef.ChangedFlg = true;
            }
            return UnitDef.ChangedFlg;
        }
        
        /// <summary>
        /// With unsaved edits and a Yes, Save As runs when no set is open, otherwise Save, which
        /// may ask for confirmation again; on No the shown pattern is only written to temp, so the
        /// working copy stays complete.
        /// </summary>
        private void ChangedSave(string msgStr)
        {
            if (ChangedCheck())
            {
                if (UnitCommon.ShowMsgB(msgStr, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (NowFolder == string.Empty)
                    {
                        menuFileSaveAs.PerformClick();
                    }
                    else
                    {
                        menuFileSave.PerformClick();
                    }
                }
                else
                {
                    TempFromBox(UnitDef.NowPattern);
                }
            }
        }

        /// <summary>
        /// Changes the box's font only when the dialog returns OK; ShowEffects false leaves out
        /// effects such as underline and colour, and FontMustExist rejects names of fonts that are
        /// not installed.
        /// </summary>
        private void GetFont(TextBox tBox)
        {
            using (FontDialog fontDialog = new FontDialog())
            {
                fontDialog.ShowEffects = false;
                fontDialog.FontMustExist = true;
                fontDialog.Font = tBox.Font;
                if (fontDialog.ShowDialog() == DialogResult.OK)
                {
                    tBox.Font = fontDialog.Font;
                }
            }
        }

        /// <summary>
        /// Offers saving, then resets everything with ClearAll before UnitIni.LanguageSet and
        /// setting UnitDef.ReStart; both callers close the form right afterwards.
        /// </summary>
        private void SetRestart(string language)
        {
            ChangedSave(Properties.Resources.Msg12);
            ClearAll();
            UnitIni.LanguageSet(language);
            UnitDef.ReStart = true;
        }
    }
}
