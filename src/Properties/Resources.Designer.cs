namespace HeaderFooterEditor.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("HeaderFooterEditor.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Err01 {
            get {
                return ResourceManager.GetString("Err01", resourceCulture);
            }
        }
        
        internal static string Err02 {
            get {
                return ResourceManager.GetString("Err02", resourceCulture);
            }
        }
        
        internal static string Err03 {
            get {
                return ResourceManager.GetString("Err03", resourceCulture);
            }
        }
        
        internal static string Err04 {
            get {
                return ResourceManager.GetString("Err04", resourceCulture);
            }
        }
        
        internal static string Err05 {
            get {
                return ResourceManager.GetString("Err05", resourceCulture);
            }
        }
        
        internal static string Msg01 {
            get {
                return ResourceManager.GetString("Msg01", resourceCulture);
            }
        }
        
        internal static string Msg02 {
            get {
                return ResourceManager.GetString("Msg02", resourceCulture);
            }
        }
        
        internal static string Msg03 {
            get {
                return ResourceManager.GetString("Msg03", resourceCulture);
            }
        }
        
        internal static string Msg04 {
            get {
                return ResourceManager.GetString("Msg04", resourceCulture);
            }
        }
        
        internal static string Msg05 {
            get {
                return ResourceManager.GetString("Msg05", resourceCulture);
            }
        }
        
        internal static string Msg06 {
            get {
                return ResourceManager.GetString("Msg06", resourceCulture);
            }
        }
        
        internal static string Msg07 {
            get {
                return ResourceManager.GetString("Msg07", resourceCulture);
            }
        }
        
        internal static string Msg08 {
            get {
                return ResourceManager.GetString("Msg08", resourceCulture);
            }
        }
        
        internal static string Msg09 {
            get {
                return ResourceManager.GetString("Msg09", resourceCulture);
            }
        }
        
        internal static string Msg10 {
            get {
                return ResourceManager.GetString("Msg10", resourceCulture);
            }
        }
        
        internal static string Msg11 {
            get {
                return ResourceManager.GetString("Msg11", resourceCulture);
            }
        }
        
        internal static string Msg12 {
            get {
                return ResourceManager.GetString("Msg12", resourceCulture);
            }
        }
        
        internal static string Msg13 {
            get {
                return ResourceManager.GetString("Msg13", resourceCulture);
            }
        }
        
        internal static string Msg14 {
            get {
                return ResourceManager.GetString("Msg14", resourceCulture);
            }
        }
        
        internal static string Msg15 {
            get {
                return ResourceManager.GetString("Msg15", resourceCulture);
            }
        }
        
        internal static string Msg16 {
            get {
                return ResourceManager.GetString("Msg16", resourceCulture);
            }
        }
        
        internal static string Msg17 {
            get {
                return ResourceManager.GetString("Msg17", resourceCulture);
            }
        }
        
        internal static string Msg18 {
            get {
                return ResourceManager.GetString("Msg18", resourceCulture);
            }
        }
        
        internal static string Msg19 {
            get {
                return ResourceManager.GetString("Msg19", resourceCulture);
            }
        }
        
        internal static string Msg20 {
            get {
                return ResourceManager.GetString("Msg20", resourceCulture);
            }
        }
        
        internal static string Msg21 {
            get {
                return ResourceManager.GetString("Msg21", resourceCulture);
            }
        }
        
        internal static string Msg22 {
            get {
                return ResourceManager.GetString("Msg22", resourceCulture);
            }
        }
        
        internal static string Msg23 {
            get {
                return ResourceManager.GetString("Msg23", resourceCulture);
            }
        }
        
        internal static string Msg24 {
            get {
                return ResourceManager.GetString("Msg24", resourceCulture);
            }
        }
        
        internal static string Msg25 {
            get {
                return ResourceManager.GetString("Msg25", resourceCulture);
            }
        }
        
        internal static string Msg26 {
            get {
                return ResourceManager.GetString("Msg26", resourceCulture);
            }
        }
        
        internal static string Msg27 {
            get {
                return ResourceManager.GetString("Msg27", resourceCulture);
            }
        }
        
        internal static string TxtFileDlgFilter {
            get {
                return ResourceManager.GetString("TxtFileDlgFilter", resourceCulture);
            }
        }
        
        internal static string TxtFileDlgTitle {
            get {
                return ResourceManager.GetString("TxtFileDlgTitle", resourceCulture);
            }
        }
        
        internal static string TxtFontName {
            get {
                return ResourceManager.GetString("TxtFontName", resourceCulture);
            }
        }
        
        internal static string TxtLanguageEn {
            get {
                return ResourceManager.GetString("TxtLanguageEn", resourceCulture);
            }
        }
        
        internal static string TxtLanguageJa {
            get {
                return ResourceManager.GetString("TxtLanguageJa", resourceCulture);
            }
        }
        
        internal static string TxtSaveName {
            get {
                return ResourceManager.GetString("TxtSaveName", resourceCulture);
            }
        }
        
        internal static string TxtSizeLarge {
            get {
                return ResourceManager.GetString("TxtSizeLarge", resourceCulture);
            }
        }
        
        internal static string TxtSizeSmall {
            get {
                return ResourceManager.GetString("TxtSizeSmall", resourceCulture);
            }
        }
        
        internal static string TxtTypeFooter {
            get {
                return ResourceManager.GetString("TxtTypeFooter", resourceCulture);
            }
        }
        
        internal static string TxtTypeHeader {
            get {
                return ResourceManager.GetString("TxtTypeHeader", resourceCulture);
            }
        }
        
        internal static string TxtTypeImage {
            get {
                return ResourceManager.GetString("TxtTypeImage", resourceCulture);
            }
        }
        
        internal static string TxtTypeText {
            get {
                return ResourceManager.GetString("TxtTypeText", resourceCulture);
            }
        }
        
        internal static string TxtVersion {
            get {
                return ResourceManager.GetString("TxtVersion", resourceCulture);
            }
        }
    }
}
