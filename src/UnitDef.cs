using System.Text;
using System.Drawing;

namespace HeaderFooterEditor
{
    /// <summary>
    /// プロジェクト全体で使用する定数と変数の定義
    /// </summary>
    public static class UnitDef
    {
        /// <summary>
        /// イメージサイズ（最大）
        /// </summary>
        public const int IMAGE_MAX = 380;

        /// <summary>
        /// イメージサイズ（最小）
        /// </summary>
        public const int IMAGE_MIN = 220;

        /// <summary>
        /// 文字列の描画サイズ
        /// </summary>
        public const int FONT_SIZE = 15;

        /// <summary>
        /// 編集できるパターンの数
        /// </summary>
        public const int PATTERN_MAX = 5;

        /// <summary>
        /// 編集する画像名のフォーマット
        /// </summary>
        public const string HEADER_IMAGE = "H{0}_Image{1}";

        /// <summary>
        /// 編集する画像名のフォーマット
        /// </summary>
        public const string FOOTER_IMAGE = "F{0}_Image{1}";


        /// <summary>
        /// 単色化した画像のファイル名
        /// </summary>
        public const string HEADER_IMAGE_MONO = "H{0}_ImageP.bmp";

        /// <summary>
        /// 単色化した画像のファイル名
        /// </summary>
        public const string FOOTER_IMAGE_MONO = "F{0}_ImageP.bmp";


        /// <summary>
        /// 編集する文字列を保存するファイル名のフォーマット
        /// </summary>
        public const string HEADER_TXT = "H{0}_Text.txt";

        /// <summary>
        /// 編集する文字列を保存するファイル名のフォーマット
        /// </summary>
        public const string FOOTER_TXT = "F{0}_Text.txt";


        /// <summary>
        /// 文字列から作成した画像のファイル名
        /// </summary>
        public const string HEADER_TXT_MONO = "H{0}_TextP.bmp";

        /// <summary>
        /// 文字列から作成した画像のファイル名
        /// </summary>
        public const string FOOTER_TXT_MONO = "F{0}_TextP.bmp";


        /// <summary>
        /// 編集する文字列を保存するファイル名のフォーマット
        /// </summary>
        public const string HEADER_BC = "H{0}{1}.bmp";

        /// <summary>
        /// 編集する文字列を保存するファイル名のフォーマット
        /// </summary>
        public const string FOOTER_BC = "F{0}{1}.bmp";


        /// <summary>
        /// アプリケーション再起動フラグ
        /// </summary>
        public static bool ReStart = true;

        /// <summary>
        /// 編集中のパターン番号（1～5）
        /// </summary>
        public static int NowPattern = 1;

        /// <summary>
        /// ヘッダーのパターン名
        /// </summary>
        public static string[] PatternName = new string[PATTERN_MAX];

        /// <summary>
        /// ヘッダーのパターン名初期値
        /// </summary>
        public static string[] PatternReset = new string[PATTERN_MAX];

        /// <summary>
        /// <para>ヘッダーのパターン設定</para>
        /// <para>1：IMAGE→TEXT</para>
        /// <para>2：TEXT→IMAGE</para>
        /// </summary>
        public static int[] UpDownPttnH = new int[PATTERN_MAX];

        /// <summary>
        /// <para>フッターのパターン設定</para>
        /// <para>1：IMAGE→TEXT</para>
        /// <para>2：TEXT→IMAGE</para>
        /// </summary>
        public static int[] UpDownPttnF = new int[PATTERN_MAX];

        /// <summary>
        /// ヘッダーのフォント
        /// </summary>
        public static Font[] FontH = new Font[PATTERN_MAX];

        /// <summary>
        /// フッターのフォント
        /// </summary>
        public static Font[] FontF = new Font[PATTERN_MAX];

        /// <summary>
        /// 内容に変更があるかを調べるフラグ
        /// </summary>
        public static bool ChangedFlg = false;



        //------------------------------
        // 文字コード格納変数
        //------------------------------
        /// <summary>
        /// パターン名
        /// </summary>
        public static Encoding EncodeIni = Encoding.UTF8;

        /// <summary>
        /// 文字列
        /// </summary>
        public static Encoding EncodeTextBox = Encoding.Unicode;

        /// <summary>
        /// HFINST
        /// </summary>
        public static Encoding EncodeHfinst = Encoding.GetEncoding("Shift_JIS");
    }

}
