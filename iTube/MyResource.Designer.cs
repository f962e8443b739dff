namespace iTube {
    using System;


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
    internal class MyResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MyResource() {
        }
        
        /// <summary>
        ///  このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("iTube.MyResource", typeof(MyResource).Assembly);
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
        ///  「Done!」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Done {
            get {
                return ResourceManager.GetString("Done", resourceCulture);
            }
        }
        
        /// <summary>
        ///  「The file has been downloaded.」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Downloaded {
            get {
                return ResourceManager.GetString("Downloaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///  「Downloading...」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Downloading {
            get {
                return ResourceManager.GetString("Downloading", resourceCulture);
            }
        }
        
        /// <summary>
        ///  「Convert Error.」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorConverting {
            get {
                return ResourceManager.GetString("ErrorConverting", resourceCulture);
            }
        }
        
        /// <summary>
        ///  「Download Error.」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorFailedToDownload {
            get {
                return ResourceManager.GetString("ErrorFailedToDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///  「Failed to Import.」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorImporting {
            get {
                return ResourceManager.GetString("ErrorImporting", resourceCulture);
            }
        }
        
        /// <summary>
        ///  「Incorrect URL.」 に類似しているローカライズされた文字列を検索します。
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
        ///  「Getting Download Link...」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GettingLink {
            get {
                return ResourceManager.GetString("GettingLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///  「Importing to iTunes...」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Importing {
            get {
                return ResourceManager.GetString("Importing", resourceCulture);
            }
        }
        
        /// <summary>
        ///  「URL」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LabelUrl {
            get {
                return ResourceManager.GetString("LabelUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///  「URL of the movie on YouTube」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LabelUrlInput {
            get {
                return ResourceManager.GetString("LabelUrlInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///  「To download mature content videos, log into nicovideo.jp using the included MS Internet Explorer.&lt;li&gt;IE starts automatically, and displays the nicovideo.jp login page.
        ///&lt;li&gt;Enter your user ID and password, and then click 'Login'.
        ///&lt;li&gt;Confirm a notification ("Have successfully logged in! Thanks...").
        ///&lt;li&gt;Close the IE window.
        ///iTube will now have permission to download mature content movies.」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MatureContent {
            get {
                return ResourceManager.GetString("MatureContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///  「Age confirmation is required.
        ///Access is performed using MS IE.」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MatureContentConfirming {
            get {
                return ResourceManager.GetString("MatureContentConfirming", resourceCulture);
            }
        }
        
        /// <summary>
        ///  「Start converting...」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StartingConversion {
            get {
                return ResourceManager.GetString("StartingConversion", resourceCulture);
            }
        }
    }
}
