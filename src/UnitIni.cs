/*
 * Holds the application's paths, display language and settings files, and locates the attached USB
 * memory. The static constructor runs once per process: it moves the current directory to the
 * executable's folder, picks "ja" or "en" from the thread culture, creates the Data, Image and
 * Save folders and empties Data\Temp. IniRead reads the language and pattern names from
 * <ProjectName>.ini in Data and then calls LanguageSet. LanguageSet sets the UI culture, resets
 * every header and footer font to the default and copies the language's sample files into Temp;
 * IniWrite writes the same keys back. EditIniRead and EditIniWrite keep each saved folder's
 * pattern names, orders and fonts in the shared UnitDef arrays.
 */
using System;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Globalization;
using System.Threading;
using System.Management;
using System.Drawing;

namespace HeaderFooterEditor
{
    /// <summary>
    /// 設定ファイルの読み書きと保存パスの管理を行う。
    /// </summary>
    public static class UnitIni
    {
        /// <summary>
        /// iniファイル名
        /// </summary>
        private const string EDIT_INI = "EDIT.ini";

        /// <summary>
        /// iniファイルのフルパス
        /// </summary>
        private static string IniFilePath = string.Empty;


        /// <summary>
        /// USBのベンダー名とプロダクト名のなかにデバイス名が含まれているかをチェック
        /// </summary>
        private static USBinfo[] usbInfo = {
            new USBinfo(){deviceName = "HCK-601FB", vid_pid = "VID_2248&PID_0601"},
            new USBinfo(){deviceName = "HCK-602FB", vid_pid = "VID_2248&PID_0602"},
            new USBinfo(){deviceName = "HCK-OSB", vid_pid = "VID_2248&PID_8550"}
        };


        /// <summary>
        /// USBのベンダー名+プロダクト名
        /// </summary>
        private static string VID_PID=string.Empty;


        /// <summary>
        /// プロジェクト名 初期値:HeaderFooterEditor
        /// </summary>
        public static string ProjectName { get; set; }


        /// <summary>
        /// バージョン名 初期値:1.00
        /// </summary>
        public static string Version { get; set; }


        /// <summary>
        /// 表示言語 ja/en
        /// </summary>
        public static string Language { get; set; }


        /// <summary>
        /// dataフォルダのパス名
        /// </summary>
        public static string PathData { get; set; }


        /// <summary>
        /// tempフォルダのパス名
        /// </summary>
        public static string PathTemp { get; set; }


        /// <summary>
        /// imageフォルダのパス名
        /// </summary>
        public static string PathImage { get; set; }


        /// <summary>
        /// 保存フォルダのパス名
        /// </summary>
        public static string PathSave { get; set; }


        /// <summary>
        /// プレビュー用サンプルフォルダのパス名
        /// </summary>
        public static string PathSample { get; set; }


        /// <summary>
        /// ヘルプフォルダのパス名
        /// </summary>
        public static string PathHelp { get; set; }




        /// <summary>
        /// USBメモリのドライブ名
        /// </summary>
        public static string DriveName { get; set; }


        /// <summary>
        /// USBメモリのシリアルNO
        /// </summary>
        public static string SerialNo { get; set; }



        /// <summary>
        /// OS、言語、パス名、フォルダ名などの初期化
        /// </summary>
        static UnitIni()
        {
            // アセンブリ情報の取得
            Assembly myassembly = Assembly.GetExecutingAssembly();

            // プロジェクト名
            ProjectName = myassembly.GetName().Name;

            // バージョン(メジャーバージョン:マイナーバージョン)
            Version = string.Format("{0}.{1:D2}",
                myassembly.GetName().Version.Major,
                myassembly.GetName().Version.Minor);

            // 実行ファイル名のパスを取得
            string appPath = Path.GetDirectoryName(myassembly.Location);

            // カレントディレクトリの変更
            Directory.SetCurrentDirectory(appPath);

            // USBメモリのドライブ名
            DriveName = string.Empty;

            // USBメモリのシリアルNO
            SerialNo = string.Empty;


            // 初回表示時の言語設定（言語によって使うファイル名を変更している）
            // OSの言語を取得
            CultureInfo ci = Thread.CurrentThread.CurrentCulture;
            // Only the first two letters of the culture name are compared, so "ja-JP" and any
            // other Japanese culture select "ja" and every other culture, the invariant culture
            // with its empty name among them, falls back to "en".
            if (ci.Name.StartsWith("ja"))
            {
                Language = "ja";
            }
            else
            {
                Language = "en";
            }


            // dataパスを作る
            PathData = Path.Combine(appPath, "Data");
            if (!Directory.Exists(PathData)) { Directory.CreateDirectory(PathData); }


            // tempパスを作る
            PathTemp = Path.Combine(PathData, "Temp");
            // ClearFolder deletes Temp with its files and recreates it empty. A static constructor
            // runs only once per process, so the restart loop in Main does not empty Temp again.
            ClearFolder(PathTemp);


            // imageパスを作る
            PathImage = Path.Combine(appPath, "Image");
            if (!Directory.Exists(PathImage)) { Directory.CreateDirectory(PathImage); }


            // saveパスを作る
            PathSave = Path.Combine(appPath, "Save");
            if (!Directory.Exists(PathSave)) { Directory.CreateDirectory(PathSave); }


            // 説明ファイルのフォルダ
            PathHelp = Path.Combine(appPath, "Help");


            // 設定ファイルのフルパス
            IniFilePath = Path.Combine(PathData, ProjectName + @".ini");
        }


        /// <summary>
        /// USBメモリのドライブ名とシリアルNOを取得
        /// </summary>
        public static void GetSerialNo()
        {
            bool found = false;

            try
            {
                string query = string.Empty;

                // 全ドライブの中からプロダクト名を含むUSBメモリのドライブ名を取得
                foreach (DriveInfo drive in DriveInfo.GetDrives())
                {
                    // Drives that are not ready, such as an empty card reader, are skipped,
                    // because reading VolumeLabel on them throws.
                    if (drive.IsReady)
                    {
                        foreach (USBinfo info in usbInfo)
                        {
                            // Contains is a case-sensitive substring test, so a label with extra
                            // text before or after the device name also matches.
                            if (drive.VolumeLabel.Contains(info.deviceName))
                            {
                                found = true;
                                // drive.Name has the form "E:\", and its first two characters give
                                // "E:".
                                DriveName = drive.Name.Substring(0, 2);
                                // The vendor and product ID pair of the matched entry is kept for
                                // the WMI search below.
                                VID_PID = info.vid_pid;
                                break;
                            }
                        }
                        // found ends both loops, so the first ready drive, in DriveInfo.GetDrives
                        // order, whose label contains any listed device name is the one used.
                        if (found) { break; }
                    }
                }

                // USBメモリが検出出来無い場合はエラー
                if (!found)
                {
                    // 有効なHFDメモリをセットしてください
                    UnitCommon.ShowMsg(HeaderFooterEditor.Properties.Resources.Msg01);

                    // Helpページを開く
                    UnitCommon.ShowHelp();

                    // アプリを終了させるためにreturn
                    return;
                }



                // シリアルナンバーの取得
                // WMIクエリ
                query = "SELECT * FROM Win32_USBHub WHERE Name LIKE 'USB%'";
                // 名前空間
                string scope = "root\\CIMV2";
                // 名前空間とクエリを指定してManagementObjectSearcher作成
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
                // ドライブ全てにたいして…
                foreach (ManagementObject hub in searcher.Get())
                {
                    // A Win32_USBHub DeviceID has the form USB\<ID pair>\<instance>. Splitting on
                    // the backslash gives "USB" at index 0, the ID pair at index 1 and the
                    // instance text, which is read here as the serial number, at index 2.
                    string[] sA = hub["DeviceID"].ToString().Split(@"\".ToCharArray());

                    if (sA[1] == VID_PID)
                    {
                        SerialNo = sA[2];
                        // The first hub whose ID pair matches VID_PID supplies the serial number.
                        break;
                    }
                }

                // USBメモリが検出出来無い場合はエラー
                if (SerialNo == string.Empty)
                {
                    // 有効なHFDメモリをセットしてください
                    UnitCommon.ShowMsg(HeaderFooterEditor.Properties.Resources.Msg01);
                    // With SerialNo still empty, Main leaves its loop after this call.
                    return;
                }
            }
            catch (ManagementException e)
            {
                // Only ManagementException is caught. The message is shown and SerialNo keeps
                // whatever value it had.
                UnitCommon.ShowMsg(e.Message);
            }
        }


        /// <summary>
        /// 設定ファイル（.ini）の読み込み（起動時）
        /// </summary>
        public static void IniRead()
        {
            // 初回起動時などで設定ファイルが無いときはそのままリターン
            if (!File.Exists(IniFilePath))
            {
                // Without a settings file, the culture-based Language chosen by the static
                // constructor is applied, so fonts and samples are still prepared.
                LanguageSet(Language);
                return;
            }

            try
            {
                // 設定ファイルの読み込み
                using (StreamReader sr = new StreamReader(IniFilePath, UnitDef.EncodeIni))
                {
                    string s = string.Empty;

                    // Peek returns -1 at the end of the file, which ends the loop.
                    while (sr.Peek() >= 0)
                    {
                        s = sr.ReadLine();
                        // s2[1] is the text between the first and second '='. Keys are compared
                        // exactly, so case and surrounding spaces matter.
                        string[] s2 = s.Split('=');

                        // 言語設定の例：LANGUAGE=en
                        if (s2[0] == "LANGUAGE")
                        {
                            // The value is not checked here; LanguageSet at the end tests it by
                            // building a CultureInfo from it.
                            Language = s2[1];
                        }
                        else
                        {
                            // パターン名の例：PATTERN3=パターン３
                            for (int index = 0; index < UnitDef.PATTERN_MAX; index++)
                            {
                                // Keys PATTERN1 to PATTERN5 fill indexes 0 to 4; any other key is
                                // ignored.
                                if (s2[0] == "PATTERN" + (index + 1))
                                {
                                    UnitDef.PatternName[index] = s2[1];
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // On a read error the message is shown and the method returns before LanguageSet,
                // so values read before the failing line stay in place.
                UnitCommon.ShowMsg(e.Message);
                return;
            }

            // iniファイルから読んだ言語を設定します。
            LanguageSet(Language);
        }


        /// <summary>
        /// 設定ファイル（.ini）の書き出し（終了時）
        /// </summary>
        public static void IniWrite()
        {
            try
            {
                // 設定ファイルの保存
                using (StreamWriter sw = new StreamWriter(IniFilePath, false, UnitDef.EncodeIni))
                {
                    // The two-letter Language value is written, for example "ja", because the
                    // next start passes it to LanguageSet, which copies the samples from
                    // Sample\<Language>.
                    sw.WriteLine("LANGUAGE=" + Language);
                    // パターン名の例：PATTERN3=パターン３
                    for (int index = 0; index < UnitDef.PATTERN_MAX; index++)
                    {
                        // Each name is written as stored, so a null entry produces "PATTERN1="
                        // with an empty value.
                        sw.WriteLine(string.Format("PATTERN{0}={1}", index + 1, UnitDef.PatternName[index]));
                    }
                }
            }
            catch (Exception e)
            {
                UnitCommon.ShowMsg(e.Message);
            }

        }


        /// <summary>
        /// 保存パターンごとの各種設定の読み込み
        /// </summary>
        public static void EditIniRead(string folName)
        {
            // The file is Save\<folName>\EDIT.ini, read in UnitDef.EncodeIni. If the file or
            // folder is missing, the reader throws inside the try and only the message is shown.
            try
            {
                // フルパスを作成
                string fullPath = Path.Combine(PathSave, folName, EDIT_INI);

                // 設定ファイルを読み込み
                using (StreamReader sr = new StreamReader(fullPath, UnitDef.EncodeIni))
                {
                    // 一行格納用変数
                    string s = string.Empty;


                    // 読み込みループ
                    while (sr.Peek() >= 0)
                    {
                        // 一行読み込み
                        s = sr.ReadLine();

                        // '='で分割
                        string[] s2 = s.Split('=');


                        // 各パターン連番ごとに各種設定を取り出す
                        for (int index = 0; index < UnitDef.PATTERN_MAX; index++)
                        {
                            // パターン名の例 PATTERN3=:黒背景
                            if (s2[0] == "PATTERN" + (index + 1))
                            {
                                // Each line is tested against all five indexes without a break.
                                // All keys are distinct and compared exactly, so at most one
                                // branch matches per line.
                                UnitDef.PatternName[index] = s2[1];
                            }
                            // UpDown設定の例 UPDOWN_H3=:0
                            else if (s2[0] == "UPDOWN_H" + (index + 1))
                            {
                                // The value 1 puts the image above the text in FmPreview; any
                                // other number puts the text first.
                                UnitDef.UpDownPttnH[index] = int.Parse(s2[1]);
                            }
                            // UpDown設定の例 UPDOWN_F3=:0
                            else if (s2[0] == "UPDOWN_F" + (index + 1))
                            {
                                UnitDef.UpDownPttnF[index] = int.Parse(s2[1]);
                            }
                            // フォント情報の例 FONT_H3=:ＭＳ ゴシック,9,false,false
                            else if (s2[0] == "FONT_H" + (index + 1))
                            {
                                // The font value is name,size,bold,italic; for example
                                // "<name>,9,false,false" gives a 9-point regular font. The size is
                                // parsed in the invariant culture to match FontToStr.
                                string[] param = s2[1].Split(',');
                                UnitDef.FontH[index] = StrToFont(
                                    param[0],
                                    float.Parse(param[1], CultureInfo.InvariantCulture),
                                    bool.Parse(param[2]),
                                    bool.Parse(param[3]));
                            }
                            else if (s2[0] == "FONT_F" + (index + 1))
                            {
                                string[] param = s2[1].Split(',');
                                UnitDef.FontF[index] = StrToFont(
                                    param[0],
                                    float.Parse(param[1], CultureInfo.InvariantCulture),
                                    bool.Parse(param[2]),
                                    bool.Parse(param[3]));
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A parse failure stops the read at that line: entries read before it keep their
                // new values, and later ones keep their old values.
                UnitCommon.ShowMsg(e.Message);
            }
        }


        /// <summary>
        /// 保存パターンごとの各種設定の書き出し
        /// </summary>
        public static void EditIniWrite(string folName)
        {
            // Save\<folName> must already exist; otherwise the StreamWriter constructor throws and
            // only the message is shown.
            try
            {
                // フルパスを作成
                string fullPath = Path.Combine(PathSave, folName, EDIT_INI);

                // 設定ファイルへの書き込み
                using (StreamWriter sw = new StreamWriter(fullPath, false, UnitDef.EncodeIni))
                {
                    // パターン名の例：PATTERN3=黒背景
                    for (int index = 0; index < UnitDef.PATTERN_MAX; index++)
                    {
                        // Each pattern writes five lines, 25 in all, in the key=value form that
                        // EditIniRead reads back.
                        sw.WriteLine(string.Format("PATTERN{0}={1}", index + 1, UnitDef.PatternName[index]));
                        sw.WriteLine(string.Format("UPDOWN_H{0}={1}", index + 1, UnitDef.UpDownPttnH[index]));
                        sw.WriteLine(string.Format("UPDOWN_F{0}={1}", index + 1, UnitDef.UpDownPttnF[index]));
                        // FontToStr reads fnt.Name, so each font entry must already be set, as
                        // LanguageSet does for all five indexes.
                        sw.WriteLine(string.Format("FONT_H{0}={1}", index + 1,
                            FontToStr(UnitDef.FontH[index])));
                        sw.WriteLine(string.Format("FONT_F{0}={1}", index + 1,
                            FontToStr(UnitDef.FontF[index])));
                    }
                }
            }
            catch (Exception e)
            {
                // 処理が中止された旨のメッセージを表示する
                UnitCommon.ShowMsg(e.Message);
            }
        }


        /// <summary>
        /// フォルダの初期化
        /// </summary>
        public static void ClearFolder(string path, bool delFol=false)
        {
            // フォルダが存在したら削除し
            if (Directory.Exists(path))
            {
                // フォルダ内のすべてのファイルを削除
                foreach (string s in Directory.GetFiles(path))
                {
                    // Only files directly inside the folder are deleted before Directory.Delete,
                    // which removes the emptied folder.
                    File.Delete(s);
                }

                // フォルダの削除
                Directory.Delete(path);
            }


            // フォルダの新規作成
            if (!delFol)
            {
                 // With delFol false the folder is recreated empty; with true it stays deleted.
                 Directory.CreateDirectory(path);
            }
        }


        /// <summary>
        /// ファイルの初期化
        /// </summary>
        public static void ClearFile(string filePath)
        {
            // A file that does not exist is left as it is, with no error.
            if (File.Exists(filePath)) { File.Delete(filePath); }
        }


        /// <summary>
        /// フォントの文字列をフォントデータに変換する
        /// </summary>
        public static Font StrToFont(string name, float size, bool bold, bool italic)
        {
            FontStyle style = FontStyle.Regular;

            // The flags combine, so bold and italic both true give Bold | Italic.
            if (bold) { style = style | FontStyle.Bold; }
            if (italic) { style = style | FontStyle.Italic; }

            // StrToFont("<name>", 9.75f, true, false) builds the font that FontToStr writes back
            // as "<name>,9.75,true,false".
            return new Font(name, size, style);
        }


        /// <summary>
        /// フォントデータをフォントの文字列に変換する
        /// </summary>
        public static string FontToStr(Font fnt)
        {
            // フォント名
            string str = fnt.Name;

            // フォントサイズ
            str = str + "," + fnt.Size.ToString(CultureInfo.InvariantCulture);

            // ボールド体かどうか
            if (fnt.Bold) { str = str + ",true"; } else { str = str + ",false"; }

            // イタリック体かどうか
            if (fnt.Italic) { str = str + ",true"; } else { str = str + ",false"; }

            // Size is written in the invariant culture, so a decimal comma cannot split it into two
            // fields, and EditIniRead reads it back in the same culture.
            return str;
        }


        /// <summary>
        /// 各リソースファイルを指定言語に対応したものに切り替える
        /// </summary>
        /// <param name="lang">指定言語ja/en</param>
        public static void LanguageSet(string lang)
        {
            // new CultureInfo throws for an unknown name. The message is then shown and the method
            // returns before Language, the fonts, the samples or ChangedFlg are touched.
            try
            {
                // 言語カルチャを作成
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang, false);
            }
            catch (Exception e)
            {
                UnitCommon.ShowMsg(e.Message);
                return;
            }

            // 言語フラグを保持
            Language = lang;


            // フォントの設定
            for (int index = 0; index < UnitDef.PATTERN_MAX; index++)
            {
                // TxtFontName is read after CurrentUICulture changes, so it comes from the new
                // language's resources. Every header and footer font is reset to that name at
                // FONT_SIZE (15) points, replacing any fonts EditIniRead loaded earlier.
                UnitDef.FontH[index] =
                    new Font(Properties.Resources.TxtFontName, UnitDef.FONT_SIZE, FontStyle.Regular);

                UnitDef.FontF[index] =
                    new Font(Properties.Resources.TxtFontName, UnitDef.FONT_SIZE, FontStyle.Regular);
            }

            // パスを作る
            PathSample = Path.Combine(PathData, "Sample");
            // Files are taken from Sample\<Language>, for example Sample\ja, while PathSample
            // itself is the folder FmPreview reads the title and body bitmaps from.
            if (Directory.Exists(PathSample))
            {
                // Sampleフォルダ内のファイルをTempフォルダにコピーして使用する
                foreach (string s in Directory.GetFiles(Path.Combine(PathSample, Language)))
                {
                    string fullFile = Path.Combine(PathTemp, Path.GetFileName(s));
                    // Copying overwrites files of the same name in Temp, so a language switch
                    // replaces the earlier language's samples; files that only the old language
                    // had are left in place.
                    File.Copy(s, fullFile, true);
                }
            }

            // 内容の変更を検知するためのフラグ
            UnitDef.ChangedFlg = false;
        }
    }
}
