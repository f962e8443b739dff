namespace iTube {
    /// <summary>
    ///  ローカライズされた文字列などを検索するための厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class MyResource_ja_JP {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MyResource_ja_JP() {
        }
        
        /// <summary>
        ///  このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("iTube.MyResource", typeof(MyResource_ja_JP).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///  このクラスを使用して、すべてのリソース検索に対して現在のスレッドの CurrentUICulture
        ///  プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///  「go」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonGo {
            get {
                return ResourceManager.GetString("ButtonGo", resourceCulture);
            }
        }
        
        /// <summary>
        ///  「Converting...」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Converting {
            get {
                return ResourceManager.GetString("Converting", resourceCulture);
            }
        }
        
        /// <summary>
        ///  「完了しました!」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Done {
            get {
                return ResourceManager.GetString("Done", resourceCulture);
            }
        }
        
        /// <summary>
        ///  「ファイルがダウンロードされました。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Downloaded {
            get {
                return ResourceManager.GetString("Downloaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///  「ダウンロードしています...」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Downloading {
            get {
                return ResourceManager.GetString("Downloading", resourceCulture);
            }
        }
        
        /// <summary>
        ///  「エラー: 変換に失敗しました。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorConverting {
            get {
                return ResourceManager.GetString("ErrorConverting", resourceCulture);
            }
        }
        
        /// <summary>
        ///  「エラー: ダウンロードに失敗しました。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorFailedToDownload {
            get {
                return ResourceManager.GetString("ErrorFailedToDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///  「エラー: iTunesへの取り込みに失敗しました。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorImporting {
            get {
                return ResourceManager.GetString("ErrorImporting", resourceCulture);
            }
        }
        
        /// <summary>
        ///  「エラー: URL が無効です。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorInvalidUrl {
            get {
                return ResourceManager.GetString("ErrorInvalidUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///  「iTube mini」 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormTitle {
            get {
                return ResourceManager.GetString("FormTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///  「Download リンクを取得しています...」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GettingLink {
            get {
                return ResourceManager.GetString("GettingLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///  「iTunesへ取り込んでいます...」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Importing {
            get {
                return ResourceManager.GetString("Importing", resourceCulture);
            }
        }
        
        /// <summary>
        ///  「URL:」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LabelUrl {
            get {
                return ResourceManager.GetString("LabelUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///  「YouTube に掲載されてる動画のURLを指定してください」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LabelUrlInput {
            get {
                return ResourceManager.GetString("LabelUrlInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///  「年齢認証が必要な動画の場合は、次のステップでダウンロードして下さい&lt;li&gt;起動した IE 6 に、動画が投稿されたSNS名"ニコニコ動画"のアカウント名 (IDまたは電話番号) とパスワードを入力し、ログインして下さい&lt;li&gt;「ログイン完了しました」と表示されることを確認して下さい(「ようこそ」ページは表示されません)&lt;li&gt;IE 6 を閉じて下さい」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MatureContent {
            get {
                return ResourceManager.GetString("MatureContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///  「年齢認証が必要な動画は、IE6で作業します。
        ///iTubeとはバージョンが異なるため、今までのデータがありません。
        ///アカウント情報の入力が必要となります。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MatureContentConfirming {
            get {
                return ResourceManager.GetString("MatureContentConfirming", resourceCulture);
            }
        }
        
        /// <summary>
        ///  「ファイルの変換を開始...」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StartingConversion {
            get {
                return ResourceManager.GetString("StartingConversion", resourceCulture);
            }
        }
    }
}
