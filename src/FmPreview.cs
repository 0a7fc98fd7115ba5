/*
 * Shows a preview of the pattern chosen by UnitDef.NowPattern: its header bitmaps, a sample title
 * and body, and then its footer bitmaps. They are stacked top to bottom in a scrolling panel and
 * scaled to one width. PreviewSet builds this column by passing each picture box and file path to
 * ImageSet, which loads the bitmap, sizes the box and returns the top of the next box. Header and
 * footer files come from UnitIni.PathTemp; the sample files come from UnitIni.PathSample and
 * depend on LanguageMode, which the language button toggles between "ja" and "en". ReSizeBox
 * switches the shared ImageWidth between UnitDef.IMAGE_MIN and IMAGE_MAX and resizes the form to
 * match.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace HeaderFooterEditor
{
    /// <summary>
    /// プレビュー表示
    /// </summary>
    public class FmPreview : Form
    {
        /// <summary>
        /// タイトルのサンプルファイル名
        /// </summary>
        private const string SAMPLE_TITLE = "TITLE_{0}.bmp";

        /// <summary>
        /// 本文のサンプルファイル名
        /// </summary>
        private const string SAMPLE_BODY = "BODY_{0}.bmp";


        /// <summary>
        /// 画像サイズ保持用
        /// </summary>
        private int ImageWidth;


        /// <summary>
        /// プレビューの言語モード
        /// </summary>
        private string LanguageMode = string.Empty;


        /// <summary>
        /// 必要なデザイナー変数
        /// </summary>
        private IContainer components = null;

        private Button btnLanguage;
        private Button btnSize;
        private Button btnClose;
        private Panel panelPreview;
        /// <summary>
        /// PreviewSet places these in the order H1, H2, Title, Body, F1, F2. When a box's file
        /// exists, ImageSet replaces the Top and Height that InitializeComponent gave it; when the
        /// file is missing, the box is hidden.
        /// </summary>
        private PictureBox pictureBoxH1;
        private PictureBox pictureBoxH2;
        private PictureBox pictureBoxTitle;
        private PictureBox pictureBoxBody;
        private PictureBox pictureBoxF1;
        private PictureBox pictureBoxF2;
        private Label labelLang;


        /// <summary>
        /// プレビュー画面のコンストラクタ
        /// </summary>
        public FmPreview()
        {
            // The controls must exist before the lines below set button text and before ReSizeBox
            // reads pictureBoxTitle.Width.
            InitializeComponent();


            // プレビューの言語設定
            if (UnitIni.Language == "ja")
            {
                LanguageMode = "ja";
                // The button is labelled with the language it switches to, so in "ja" mode it
                // offers the English text.
                btnLanguage.Text = HeaderFooterEditor.Properties.Resources.TxtLanguageEn;
            }
            else
            {
                LanguageMode = "en";
                btnLanguage.Text = HeaderFooterEditor.Properties.Resources.TxtLanguageJa;
            }


            // サイズの初期値220を設定
            ImageWidth = UnitDef.IMAGE_MIN;
            // ImageWidth is IMAGE_MIN (220) at this point, so ReSizeBox takes its first branch and
            // the preview opens at IMAGE_MAX (380), widening the form by 160 if the title box is
            // narrower than 380. btnSize is hidden next, and its click handler is the only other
            // caller of ReSizeBox, so the width stays at 380.
            ReSizeBox();


            //ボタンの非表示
            btnSize.Visible = false;


            // プレビュー画面の初期設定
            PreviewSet();
        }


        /// <summary>
        /// プレビュー画面の言語変更ボタン
        /// </summary>
        private void btnLanguage_Click(object sender, EventArgs e)
        {
            // After the toggle, PreviewSet lays out all six boxes again, the header and footer
            // included, because it always rebuilds the full column from boxPos 0.
            if (LanguageMode == "ja")
            {
                LanguageMode = "en";
                btnLanguage.Text = HeaderFooterEditor.Properties.Resources.TxtLanguageJa;
            }
            else
            {
                LanguageMode = "ja";
                btnLanguage.Text = HeaderFooterEditor.Properties.Resources.TxtLanguageEn;
            }

            // サンプルのタイトルと本文だけ再ロードする
            PreviewSet();
        }


        /// <summary>
        /// プレビュー画面のサイズ変更ボタン
        /// </summary>
        private void btnSize_Click(object sender, EventArgs e)
        {
            // サイズの大小を切り替える
            ReSizeBox();

            // プレビューセット
            PreviewSet();
        }


        /// <summary>
        /// プレビュー画面の閉じるボタン
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            // このフォームを閉じる
            this.Close();
        }



        /// <summary>
        /// プレビュー画面の設定
        /// </summary>
        private void PreviewSet()
        {
            // 画面に表示するボックスの位置を0にする
            int boxPos = 0;

            // プレビュー画面スクロールバーの位置を0にする
            this.panelPreview.AutoScrollPosition = new Point(0, 0);




            //
            // ヘッダ―
            //
            if (UnitDef.UpDownPttnH[UnitDef.NowPattern - 1] == 1)
            {
                // イメージ
                boxPos = ImageSet(this.pictureBoxH1,
                    Path.Combine(UnitIni.PathTemp, string.Format(UnitDef.HEADER_IMAGE_MONO, UnitDef.NowPattern)),
                    boxPos);

                // 文字列
                boxPos = ImageSet(this.pictureBoxH2,
                    Path.Combine(UnitIni.PathTemp, string.Format(UnitDef.HEADER_TXT_MONO, UnitDef.NowPattern)),
                    boxPos);
            }
            else
            {
                // 文字列
                boxPos = ImageSet(this.pictureBoxH1,
                    Path.Combine(UnitIni.PathTemp, string.Format(UnitDef.HEADER_TXT_MONO, UnitDef.NowPattern)),
                    boxPos);

                // イメージ
                boxPos = ImageSet(this.pictureBoxH2,
                    Path.Combine(UnitIni.PathTemp, string.Format(UnitDef.HEADER_IMAGE_MONO, UnitDef.NowPattern)),
                    boxPos);
            }

            

            // サンプル
            boxPos = ImageSet(this.pictureBoxTitle,
                Path.Combine(UnitIni.PathSample, string.Format(SAMPLE_TITLE, LanguageMode)),
                boxPos);

            // The body box goes directly under the title box. If either sample file is missing,
            // its box is hidden and boxPos does not advance, so the next box moves up into its
            // place.
            boxPos = ImageSet(this.pictureBoxBody,
                Path.Combine(UnitIni.PathSample, string.Format(SAMPLE_BODY, LanguageMode)),
                boxPos);




            //
            // フッダ―
            //
            if (UnitDef.UpDownPttnF[UnitDef.NowPattern - 1] == 1)
            {
                // イメージ
                boxPos = ImageSet(this.pictureBoxF1,
                    Path.Combine(UnitIni.PathTemp, string.Format(UnitDef.FOOTER_IMAGE_MONO, UnitDef.NowPattern)),
                    boxPos);

                // 文字列
                boxPos = ImageSet(this.pictureBoxF2,
                    Path.Combine(UnitIni.PathTemp, string.Format(UnitDef.FOOTER_TXT_MONO, UnitDef.NowPattern)),
                    boxPos);
            }
            else
            {
                // 文字列
                boxPos = ImageSet(this.pictureBoxF1,
                    Path.Combine(UnitIni.PathTemp, string.Format(UnitDef.FOOTER_TXT_MONO, UnitDef.NowPattern)),
                    boxPos);

                // イメージ
                boxPos = ImageSet(this.pictureBoxF2,
                    Path.Combine(UnitIni.PathTemp, string.Format(UnitDef.FOOTER_IMAGE_MONO, UnitDef.NowPattern)),
                    boxPos);
            }




            // 更新
            this.Refresh();
            // Refresh repaints the moved boxes at once. The panel then takes focus so the up and
            // down keys scroll it, as panelPreview_Scroll also does.
            panelPreview.Select();
        }


        /// <summary>
        /// 画像ボックスへの表示
        /// </summary>
        /// <param name="screen">対象のピクチャボックス</param>
        /// <param name="path">対象の画像ファイルのフルパス</param>
        /// <param name="pos">表示位置</param>
        /// <returns>次に表示する位置</returns>
        private int ImageSet(PictureBox screen, string path, int pos)
        {
            // テンプファイル読み込み時にファイルを開きっぱなしになる現象が起こるので…。
            if (screen.Image != null) screen.Image.Dispose();
            // Setting the reference to null after Dispose keeps the box from holding a disposed
            // image that it could not paint, which matters when the new file is missing.
            screen.Image = null;

            // pos is measured from the top of the panel's content, because PreviewSet resets
            // AutoScrollPosition to (0, 0) before its first call. retPos starts at pos, so a
            // missing file returns the same position with no gap added.
            int retPos = pos;


            // ファイルが存在しているかどうかを確認する
            if (File.Exists(path))
            {
                // イメージを表示する
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    // The Image is not disposed here and stays referenced by the PictureBox. It is
                    // read from a copy in memory, which it keeps after the file is closed.
                    MemoryStream memory = new MemoryStream();
                    stream.CopyTo(memory);
                    Image image = Image.FromStream(memory);

                    // The scale comes from the target width. For example, a 760 x 200 bitmap at
                    // ImageWidth 380 gives 0.5, a box height of 100 and a next position of pos +
                    // 101.
                    float aspectRate = (float)ImageWidth / image.Width;

                    // A box hidden by an earlier call with a missing file is shown again here.
                    screen.Visible = true;
                    screen.Width = ImageWidth;
                    screen.Top = pos;
                    screen.Left = 0;
                    // The cast truncates, so a scaled height of 100.8 becomes 100.
                    screen.Height = (int)(image.Height * aspectRate);

                    screen.Image = image;


                    // 次のボックスを表示する位置を宣言
                    retPos = retPos + screen.Height + 1;
                }
            }
            else
            {
                // 見えなくする
                screen.Visible = false;
            }

            // The result is the Top for the next box: pos plus this box's height plus a 1-pixel
            // gap, or pos unchanged when the file does not exist.
            return retPos;
        }


        /// <summary>
        /// ピクチャボックスのサイズ変更
        /// </summary>
        private void ReSizeBox()
        {
            // 調整用
            int reSize = 0;


            // サイズフラグの切り替え
            if (ImageWidth < UnitDef.IMAGE_MAX)
            {
                ImageWidth = UnitDef.IMAGE_MAX;
                // 160 is IMAGE_MAX minus IMAGE_MIN (380 − 220). Checking the title box width keeps
                // the form from growing a second time when the boxes are already wide; the branch
                // below uses -160 the same way for shrinking.
                if (pictureBoxTitle.Width < UnitDef.IMAGE_MAX) { reSize = 160; }
                // The size button is labelled with the size it switches to.
                btnSize.Text = HeaderFooterEditor.Properties.Resources.TxtSizeSmall;
            }
            else
            {
                ImageWidth = UnitDef.IMAGE_MIN;
                if (pictureBoxTitle.Width > UnitDef.IMAGE_MIN) { reSize = -160; }
                btnSize.Text = HeaderFooterEditor.Properties.Resources.TxtSizeLarge;
            }


            // サイズ変更
            if (reSize != 0)
            {
                // フォームの位置変更
                this.Location = new Point(this.Left - (reSize / 2), this.Top);
                // With reSize 160 the form has just moved 80 pixels left and now grows 160, so it
                // widens equally on both sides; with -160 it moves 80 right and shrinks by the
                // same amount.
                this.Size = new Size(this.Size.Width + reSize, this.Size.Height);
                // The panel changes by the same amount so boxes of the new ImageWidth fit without
                // horizontal scrolling.
                panelPreview.Width = panelPreview.Width + reSize;                

                // ボタン類の位置合わせ
                this.btnLanguage.Location = new Point(this.btnLanguage.Location.X + (reSize / 2), this.btnLanguage.Location.Y);
                // Each button moves by half of reSize, which keeps its distance from the form's
                // horizontal centre.
                this.btnSize.Location = new Point(this.btnSize.Location.X + (reSize / 2), this.btnSize.Location.Y);
                this.btnClose.Location = new Point(this.btnClose.Location.X + (reSize / 2), this.btnClose.Location.Y);
                
                // ラベルのサイズ調整
                this.labelLang.Width = this.labelLang.Width + reSize;
                // When widened, the label centres its text; when narrowed, it returns to top-left
                // alignment.
                if (reSize > 0)
                {
                    this.labelLang.TextAlign = ContentAlignment.MiddleCenter;
                }
                else
                {
                    this.labelLang.TextAlign = ContentAlignment.TopLeft;
                }
            }
        }


        /// <summary>
        /// スクロール時の上下のキー入力が効かなくなる対処
        /// </summary>
        private void panelPreview_Scroll(object sender, EventArgs e)
        {
            panelPreview.Select();
        }


        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form's dispose runs whether or not components exists, so the form and its
            // controls are still released.
            base.Dispose(disposing);
        }


        /// <summary>
        /// 画面部品の初期化
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FmPreview));
            this.btnLanguage = new Button();
            this.btnSize = new Button();
            this.btnClose = new Button();
            this.panelPreview = new Panel();
            this.pictureBoxTitle = new PictureBox();
            this.pictureBoxF2 = new PictureBox();
            this.pictureBoxF1 = new PictureBox();
            this.pictureBoxBody = new PictureBox();
            this.pictureBoxH2 = new PictureBox();
            this.pictureBoxH1 = new PictureBox();
            this.labelLang = new Label();
            this.panelPreview.SuspendLayout();
            ((ISupportInitialize)(this.pictureBoxTitle)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxF2)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxF1)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxBody)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxH2)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxH1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnLanguage
            // 
            resources.ApplyResources(this.btnLanguage, "btnLanguage");
            this.btnLanguage.Name = "btnLanguage";
            this.btnLanguage.UseVisualStyleBackColor = true;
            this.btnLanguage.Click += new EventHandler(this.btnLanguage_Click);
            // 
            // btnSize
            // 
            resources.ApplyResources(this.btnSize, "btnSize");
            this.btnSize.Name = "btnSize";
            this.btnSize.UseVisualStyleBackColor = true;
            this.btnSize.Click += new EventHandler(this.btnSize_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.BtnClose_Click);
            // 
            // panelPreview
            // 
            resources.ApplyResources(this.panelPreview, "panelPreview");
            this.panelPreview.Controls.Add(this.pictureBoxTitle);
            this.panelPreview.Controls.Add(this.pictureBoxF2);
            this.panelPreview.Controls.Add(this.pictureBoxF1);
            this.panelPreview.Controls.Add(this.pictureBoxBody);
            this.panelPreview.Controls.Add(this.pictureBoxH2);
            this.panelPreview.Controls.Add(this.pictureBoxH1);
            this.panelPreview.Name = "panelPreview";
            this.panelPreview.TabStop = true;
            this.panelPreview.Scroll += new ScrollEventHandler(this.panelPreview_Scroll);
            // 
            // pictureBoxTitle
            // 
            resources.ApplyResources(this.pictureBoxTitle, "pictureBoxTitle");
            this.pictureBoxTitle.Name = "pictureBoxTitle";
            this.pictureBoxTitle.TabStop = false;
            // 
            // pictureBoxF2
            // 
            resources.ApplyResources(this.pictureBoxF2, "pictureBoxF2");
            this.pictureBoxF2.Name = "pictureBoxF2";
            this.pictureBoxF2.TabStop = false;
            // 
            // pictureBoxF1
            // 
            resources.ApplyResources(this.pictureBoxF1, "pictureBoxF1");
            this.pictureBoxF1.Name = "pictureBoxF1";
            this.pictureBoxF1.TabStop = false;
            // 
            // pictureBoxBody
            // 
            resources.ApplyResources(this.pictureBoxBody, "pictureBoxBody");
            this.pictureBoxBody.Name = "pictureBoxBody";
            this.pictureBoxBody.TabStop = false;
            // 
            // pictureBoxH2
            // 
            resources.ApplyResources(this.pictureBoxH2, "pictureBoxH2");
            this.pictureBoxH2.Name = "pictureBoxH2";
            this.pictureBoxH2.TabStop = false;
            // 
            // pictureBoxH1
            // 
            resources.ApplyResources(this.pictureBoxH1, "pictureBoxH1");
            this.pictureBoxH1.Name = "pictureBoxH1";
            this.pictureBoxH1.TabStop = false;
            // 
            // labelLang
            // 
            resources.ApplyResources(this.labelLang, "labelLang");
            this.labelLang.Name = "labelLang";
            // 
            // FmPreview
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnLanguage);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSize);
            this.Controls.Add(this.panelPreview);
            this.Controls.Add(this.labelLang);
            this.Name = "FmPreview";
            this.panelPreview.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBoxTitle)).EndInit();
            ((ISupportInitialize)(this.pictureBoxF2)).EndInit();
            ((ISupportInitialize)(this.pictureBoxF1)).EndInit();
            ((ISupportInitialize)(this.pictureBoxBody)).EndInit();
            ((ISupportInitialize)(this.pictureBoxH2)).EndInit();
            ((ISupportInitialize)(this.pictureBoxH1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
