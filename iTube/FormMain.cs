/*
 * Runs a Windows Forms browser window that queues video pages for download, converts each with an
 * external transcoder process, and delivers the result to a library folder or to a file the user
 * picks. Menu handlers check the address in the URL box, decode the clicked menu item's Tag code
 * into device, aspect, quality and conversion type, and append a row to listViewList; adding the
 * first row starts doConvert on a pool thread. doConvert works on row 0: it downloads to a temp
 * file through getFLVRequest or getSFLVRequest, runs the transcoder while readStdOut reports
 * progress, moves the output, logs it, removes the row and starts itself again while rows remain.
 * The volatile running flag is shared between the cancel button and the worker loops, and settings
 * and encrypted credentials live in settings.ini under the user's documents folder.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.Web;
using System.IO;
using System.Diagnostics;
using System.Text;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions; 
using System.Collections.Specialized;
using System.Drawing.Drawing2D;
using System.Resources;
using Microsoft.VisualBasic.FileIO; 
using System.Threading;
using System.Security.Cryptography;
using System.Reflection;

namespace iTube
{
	/// <summary>
	/// Main window holding the whole pipeline: browser navigation handlers, the download queue in
	/// listViewList, the worker doConvert with its download and progress helpers, the download log,
	/// and INI-based settings.
	/// </summary>
	public class FormMain : System.Windows.Forms.Form
	{
        /// <summary>
        /// Looks up status strings by key; FormMain_Load switches the UI culture to ja-JP before
        /// any lookup, so the Japanese resource set is chosen.
        /// </summary>
        ResourceManager m_ResourceManager =
            new ResourceManager("iTube.MyResource", Assembly.GetExecutingAssembly());
        /// <summary>
        /// Aspect codes stored as text in queue column 6; MakeID2Asspect maps an even Tag code to
        /// 4:3 and an odd one to 16:9.
        /// </summary>
        private const int ASSPECT_4_3 = 0;
        private const int ASSPECT_16_9 = 1;
        /// <summary>
        /// Usage codes stored in queue column 5; doConvert combines them with the aspect to choose
        /// the transcoder's -s frame size.
        /// </summary>
        private const int MOV_FOR_IPOD = 0;
        private const int MOV_FOR_IPHONE = 1;
        private const int MOV_FOR_IPAD = 2;
        private const int MOV_FOR_PC = 3;
        /// <summary>
        /// Quality codes stored in queue column 7; high quality widens the list of stream formats
        /// getFLVRequest tries.
        /// </summary>
        private const int MOV_QUALITY_STANDARD = 0;
        private const int MOV_QUALITY_HIGH = 1;
        /// <summary>
        /// Conversion types stored in queue column 3. Values 1 and 2 equal saveFileDialog1's
        /// 1-based FilterIndex, which MakeID2ConvertType passes through unchanged: the mp4 filter
        /// (1) gives MP4_TO_FILE and the flv filter (2) gives MP1.
        /// </summary>
        private const int MOV_CONVERT_TYPE_MP4_TO_ITUNES = 0;
        private const int MOV_CONVERT_TYPE_MP4_TO_FILE = 1;
        private const int MOV_CONVERT_TYPE_MP1 = 2;
        /// <summary>
        /// Chosen by the no-resize save menu; doConvert then skips the transcoder and moves the
        /// downloaded file as it is.
        /// </summary>
        private const int MOV_CONVERT_TYPE_NO_CONVERT = 4;
        /// <summary>
        /// Audio types: 10 and 13 go to the music library folder, 11 and 12 to a user-chosen file;
        /// 10 and 11 encode at 128k, 12 and 13 at 192k.
        /// </summary>
        private const int MOV_CONVERT_TYPE_MP3_TO_ITUNES = 10;
        private const int MOV_CONVERT_TYPE_MP3_TO_ITUNES2 = 13;
        private const int MOV_CONVERT_TYPE_MP3_TO_FILE = 11;
        private const int MOV_CONVERT_TYPE_MP3_TO_FILE2 = 12;
        /// <summary>
        /// Site of the address being queued: 0 YouTube watch page, 1 Google video page, 2 nicovideo
        /// watch page, -1 rejected. AddList also uses it as the row's image index, so it selects
        /// the matching icon in imageListListIcon.
        /// </summary>
        private int DLSite = 0;

        /// <summary>
        /// nicovideo login mail and password, held in plain text while running and written to
        /// settings.ini only after EncryptString; while n_id is empty the browser login
        /// interception and nicovideo queuing are skipped or refused.
        /// </summary>
        public static String n_id;
        public static String n_pw;
        /// <summary>
        /// Folder that receives library imports; FormMain_Load makes it end in a directory
        /// separator so MovDir or MusicDir can be appended directly.
        /// </summary>
        public static String itunes_path;
        /// <summary>
        /// Start page choice read from settings.ini: "0" YouTube, "1" Google video, "2" nicovideo,
        /// other numbers fall back to YouTube.
        /// </summary>
        public static String homepage;

        /// <summary>
        /// Settings dialog, created anew each time the menu item is clicked.
        /// </summary>
        public FormConfig formConfig;
        /// <summary>
        /// Cancel flag shared with the worker thread: doConvert sets it true per item,
        /// BtnCancel_Click and getSFLVRequest failures clear it, and the download and progress
        /// loops poll it; volatile makes each poll read the latest write.
        /// </summary>
        volatile Boolean running = false;
        /// <summary>
        /// Named mutex held for the life of the process; a static field keeps it reachable, so it
        /// is not collected and released while this instance runs.
        /// </summary>
        static System.Threading.Mutex mutex;
        /// <summary>
        /// Lets doConvert be started with BeginInvoke, which runs each queued item on a pool thread
        /// instead of the UI thread.
        /// </summary>
        private delegate void doConvertDelegate();

        /// <summary>
        /// Temp file of the current download; converted output is written next to it with .mp4,
        /// .mp3 or .flv appended, and the no-convert case moves this file itself.
        /// </summary>
        private string FLVPath;
        /// <summary>
        /// True only when format 37 or 22 answered in getFLVRequest; the no-convert save then gets
        /// an .mp4 extension instead of .flv.
        /// </summary>
        private bool bDownloadFmt22;
        /// <summary>
        /// Subfolders below itunes_path for video and audio imports; each literal ends in a
        /// backslash so a file name can follow directly.
        /// </summary>
        private string MovDir;
        private string MusicDir;
        private string DestinationPath;
        /// <summary>
        /// Application folder under the user's documents folder, ending in a separator; it holds
        /// settings.ini, the download log and the temp, music and movie subfolders.
        /// </summary>
        private string DocPath;
        /// <summary>
        /// Length of the current video in seconds, or 0 when it could not be read; readStdOut uses
        /// it as the progress maximum until the transcoder reports a duration.
        /// </summary>
        private int mv_time;
        /// <summary>
        /// Sorter attached to listViewLog; its Column setter flips the direction when the same
        /// column is clicked twice.
        /// </summary>
        private ListViewItemComparer listViewItemSorter;

        /// <summary>
        /// Container for components created with it (tooltip, image list, context menus), so
        /// Dispose releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtURL;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnGo;
        private System.Windows.Forms.ProgressBar progressBar;
        /// <summary>
        /// Transcoder process reused for every item; doConvert replaces its Arguments before each
        /// Start and readStdOut reads its redirected standard error.
        /// </summary>
        private System.Diagnostics.Process process;
        /// <summary>
        /// Import helper process; doConvert counts an import as successful only when the helper's
        /// standard output is exactly "ok".
        /// </summary>
        private System.Diagnostics.Process import;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button BtnNavigate;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Button BtnNext;
        private System.Windows.Forms.Button BtnReload;
        private System.Windows.Forms.Button BtnPrev;
        private System.Windows.Forms.Button BtnHome;
        private System.Windows.Forms.Button BtnStop;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.WebBrowser webBrowser2;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.Button btnGetMusic;
        private System.Windows.Forms.Button BtnTabChange;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panel3;
        private AxSHDocVw.AxWebBrowser axWebBrowserMain;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button BtnDelItem;
        private System.Windows.Forms.Button BtnDownItem;
        private System.Windows.Forms.Button BtnUpItem;
        private System.Windows.Forms.ListView listViewList;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.ListView listViewLog;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ファイルFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 終了XToolStripMenuItem;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripMusicGet;
        private System.Windows.Forms.ToolStripMenuItem iTunesへインポートToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToiTunesHighQualityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToiTunesStandardQualityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ファイルに保存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileHighQualityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileStandardQualityToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog2;
        private System.Windows.Forms.SaveFileDialog saveFileDialog3;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripMovieGet;
        private System.Windows.Forms.ToolStripMenuItem ForIPodToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ForIPodHighQualitySizeNomalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ForIPodHighQualitySizeWideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ForIPodStandardSizeNomalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ForIPodStandardSizeWideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ForIPhoneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ForIPhoneHighQualitySizeNomalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ForIPhoneHighQualitySizeWideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ForIPhoneStandardSizeNomalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ForIPhoneStandardSizeWideToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripHome;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem ニコニコ動画のTOPToolStripMenuItem;
        private System.Windows.Forms.ImageList imageListListIcon;
        private System.Windows.Forms.ToolStripMenuItem ToFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileSizeiPodToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileSizeiPodHighQualitySizeWideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileSizeiPodNomalQualitySizeStandardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileSizeiPodNomalQualitySizeWideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileiPhoneiPodTouchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileSizeiPhoneHighQualitySizeStandardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileSizeiPhoneHighQualitySizeWideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileSizeiPhoneNomalQualitySizeStandardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileSizeiPhoneNomalQualitySizeWideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileNoChangeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileNoChangeHighQualityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileNoChangeStandardQualityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ForIPadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ForIPadHighQualitySizeNomalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ForIPadHighQualitySizeWideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ForIPadStandardSizeNomalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ForIPadStandardSizeWideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem ToFileSizeiPadHighQualitySizeStandardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileSizeiPadHighQualitySizeWideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileSizeiPadNomalQualitySizeStandardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileSizeiPadNomalQualitySizeWideToolStripMenuItem;

        public FormMain()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is false when called from the finalizer, where other managed objects may
			// already be finalized and must not be touched.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the layout. Both Process components redirect all three streams with
		/// UseShellExecute off, which redirection requires, and use this form as
		/// SynchronizingObject; each save or import menu item carries its device and quality code
		/// in Tag; tabControl1 uses one-pixel tab headers, so pages are switched through
		/// BtnTabChange.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.btnGo = new System.Windows.Forms.Button();
            this.txtURL = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.process = new System.Diagnostics.Process();
            this.import = new System.Diagnostics.Process();
            this.panel2 = new System.Windows.Forms.Panel();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.panel8 = new System.Windows.Forms.Panel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.終了XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BtnTabChange = new System.Windows.Forms.Button();
            this.btnGetMusic = new System.Windows.Forms.Button();
            this.webBrowser2 = new System.Windows.Forms.WebBrowser();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BtnHome = new System.Windows.Forms.Button();
            this.BtnStop = new System.Windows.Forms.Button();
            this.BtnPrev = new System.Windows.Forms.Button();
            this.BtnNext = new System.Windows.Forms.Button();
            this.BtnReload = new System.Windows.Forms.Button();
            this.BtnNavigate = new System.Windows.Forms.Button();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.BtnDelItem = new System.Windows.Forms.Button();
            this.BtnDownItem = new System.Windows.Forms.Button();
            this.BtnUpItem = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.axWebBrowserMain = new AxSHDocVw.AxWebBrowser();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.listViewList = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.imageListListIcon = new System.Windows.Forms.ImageList(this.components);
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel7 = new System.Windows.Forms.Panel();
            this.listViewLog = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripMusicGet = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.iTunesへインポートToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToiTunesHighQualityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToiTunesStandardQualityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ファイルに保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToFileHighQualityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToFileStandardQualityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialog3 = new System.Windows.Forms.SaveFileDialog();
            this.contextMenuStripMovieGet = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ForIPodToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ForIPodHighQualitySizeNomalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ForIPodHighQualitySizeWideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ForIPodStandardSizeNomalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ForIPodStandardSizeWideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ForIPhoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ForIPhoneHighQualitySizeNomalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ForIPhoneHighQualitySizeWideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ForIPhoneStandardSizeNomalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ForIPhoneStandardSizeWideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ForIPadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ForIPadHighQualitySizeNomalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ForIPadHighQualitySizeWideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ForIPadStandardSizeNomalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ForIPadStandardSizeWideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToFileSizeiPodToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToFileSizeiPodHighQualitySizeWideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToFileSizeiPodNomalQualitySizeStandardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToFileSizeiPodNomalQualitySizeWideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToFileiPhoneiPodTouchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToFileSizeiPhoneHighQualitySizeStandardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToFileSizeiPhoneHighQualitySizeWideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToFileSizeiPhoneNomalQualitySizeStandardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToFileSizeiPhoneNomalQualitySizeWideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToFileSizeiPadHighQualitySizeStandardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToFileSizeiPadHighQualitySizeWideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToFileSizeiPadNomalQualitySizeStandardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToFileSizeiPadNomalQualitySizeWideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToFileNoChangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToFileNoChangeHighQualityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToFileNoChangeStandardQualityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripHome = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ニコニコ動画のTOPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axWebBrowserMain)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.contextMenuStripMusicGet.SuspendLayout();
            this.contextMenuStripMovieGet.SuspendLayout();
            this.contextMenuStripHome.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnGo
            // 
            this.btnGo.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGo.Image = ((System.Drawing.Image)(resources.GetObject("btnGo.Image")));
            this.btnGo.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnGo.Location = new System.Drawing.Point(12, 69);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(57, 40);
            this.btnGo.TabIndex = 1;
            this.btnGo.TabStop = false;
            this.btnGo.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnGo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.btnGo, "現在のページの動画を取得します。");
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // txtURL
            // 
            this.txtURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtURL.Location = new System.Drawing.Point(285, 36);
            this.txtURL.Name = "txtURL";
            this.txtURL.Size = new System.Drawing.Size(649, 19);
            this.txtURL.TabIndex = 0;
            this.txtURL.Text = "http://www.youtube.com/";
            this.txtURL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtURL_KeyPress);
            // 
            // label1
            // 
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Location = new System.Drawing.Point(258, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "URL:";
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(141, 68);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(844, 10);
            this.progressBar.TabIndex = 3;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(233, 84);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(462, 15);
            this.lblStatus.TabIndex = 4;
            // 
            // process
            // 
            this.process.EnableRaisingEvents = true;
            this.process.StartInfo.Arguments = "-y  -maxfr 30 -i \"tmp.flv\" -title \"test\" -timestamp \"2006-08-30 08:53:59\" -bitex" +
                "act -vol 256 -vcodec xvid -s 320x240 -b 768 -acodec aac -ac 2 -ab 64 -f mp4 \"tmp" +
                ".mp4\"";
            this.process.StartInfo.CreateNoWindow = true;
            this.process.StartInfo.Domain = MyResource_ja_JP.LabelUrl;
            this.process.StartInfo.FileName = "transcoder/ffmpeg.exe";
            this.process.StartInfo.LoadUserProfile = false;
            this.process.StartInfo.Password = null;
            this.process.StartInfo.RedirectStandardError = true;
            this.process.StartInfo.RedirectStandardInput = true;
            this.process.StartInfo.RedirectStandardOutput = true;
            this.process.StartInfo.StandardErrorEncoding = null;
            this.process.StartInfo.StandardOutputEncoding = null;
            this.process.StartInfo.UserName = MyResource_ja_JP.LabelUrl;
            this.process.StartInfo.UseShellExecute = false;
            this.process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            this.process.SynchronizingObject = this;
            // 
            // import
            // 
            this.import.EnableRaisingEvents = true;
            this.import.StartInfo.CreateNoWindow = true;
            this.import.StartInfo.Domain = MyResource_ja_JP.LabelUrl;
            this.import.StartInfo.FileName = "import.exe";
            this.import.StartInfo.LoadUserProfile = false;
            this.import.StartInfo.Password = null;
            this.import.StartInfo.RedirectStandardError = true;
            this.import.StartInfo.RedirectStandardInput = true;
            this.import.StartInfo.RedirectStandardOutput = true;
            this.import.StartInfo.StandardErrorEncoding = null;
            this.import.StartInfo.StandardOutputEncoding = null;
            this.import.StartInfo.UserName = MyResource_ja_JP.LabelUrl;
            this.import.StartInfo.UseShellExecute = false;
            this.import.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            this.import.SynchronizingObject = this;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.BtnCancel);
            this.panel2.Controls.Add(this.panel8);
            this.panel2.Controls.Add(this.menuStrip1);
            this.panel2.Controls.Add(this.BtnTabChange);
            this.panel2.Controls.Add(this.btnGetMusic);
            this.panel2.Controls.Add(this.webBrowser2);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.BtnHome);
            this.panel2.Controls.Add(this.BtnStop);
            this.panel2.Controls.Add(this.BtnPrev);
            this.panel2.Controls.Add(this.BtnNext);
            this.panel2.Controls.Add(this.BtnReload);
            this.panel2.Controls.Add(this.BtnNavigate);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.btnGo);
            this.panel2.Controls.Add(this.txtURL);
            this.panel2.Controls.Add(this.lblStatus);
            this.panel2.Controls.Add(this.progressBar);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(992, 144);
            this.panel2.TabIndex = 6;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Image = ((System.Drawing.Image)(resources.GetObject("BtnCancel.Image")));
            this.BtnCancel.Location = new System.Drawing.Point(141, 84);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(86, 23);
            this.BtnCancel.TabIndex = 22;
            this.BtnCancel.TabStop = false;
            this.BtnCancel.Text = " キャンセル";
            this.BtnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.BtnCancel, "現在実行中のダウンロード・変換を中止します");
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // panel8
            // 
            this.panel8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel8.BackColor = System.Drawing.Color.DarkGray;
            this.panel8.Location = new System.Drawing.Point(0, 27);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(992, 1);
            this.panel8.TabIndex = 21;
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルFToolStripMenuItem});
            this.menuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(992, 24);
            this.menuStrip1.TabIndex = 20;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ファイルFToolStripMenuItem
            // 
            this.ファイルFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.設定ToolStripMenuItem,
            this.終了XToolStripMenuItem});
            this.ファイルFToolStripMenuItem.Name = "ファイルFToolStripMenuItem";
            this.ファイルFToolStripMenuItem.Size = new System.Drawing.Size(66, 20);
            this.ファイルFToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // 設定ToolStripMenuItem
            // 
            this.設定ToolStripMenuItem.Name = "設定ToolStripMenuItem";
            this.設定ToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.設定ToolStripMenuItem.Text = "設定(&O)";
            this.設定ToolStripMenuItem.Click += new System.EventHandler(this.設定ToolStripMenuItem_Click);
            // 
            // 終了XToolStripMenuItem
            // 
            this.終了XToolStripMenuItem.Name = "終了XToolStripMenuItem";
            this.終了XToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.終了XToolStripMenuItem.Text = "終了(&X)";
            this.終了XToolStripMenuItem.Click += new System.EventHandler(this.終了XToolStripMenuItem_Click);
            // 
            // BtnTabChange
            // 
            this.BtnTabChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnTabChange.Location = new System.Drawing.Point(879, 84);
            this.BtnTabChange.Name = "BtnTabChange";
            this.BtnTabChange.Size = new System.Drawing.Size(106, 23);
            this.BtnTabChange.TabIndex = 18;
            this.BtnTabChange.TabStop = false;
            this.BtnTabChange.Text = "リストを表示";
            this.toolTip1.SetToolTip(this.BtnTabChange, "ブラウザとリストの画面表示を切り替えます");
            this.BtnTabChange.UseVisualStyleBackColor = true;
            this.BtnTabChange.Click += new System.EventHandler(this.BtnTabChange_Click);
            // 
            // btnGetMusic
            // 
            this.btnGetMusic.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGetMusic.Image = ((System.Drawing.Image)(resources.GetObject("btnGetMusic.Image")));
            this.btnGetMusic.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnGetMusic.Location = new System.Drawing.Point(75, 69);
            this.btnGetMusic.Name = "btnGetMusic";
            this.btnGetMusic.Size = new System.Drawing.Size(57, 40);
            this.btnGetMusic.TabIndex = 17;
            this.btnGetMusic.TabStop = false;
            this.btnGetMusic.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnGetMusic.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.btnGetMusic, "現在のページの動画から音楽を取得します。");
            this.btnGetMusic.Click += new System.EventHandler(this.btnGetMusic_Click);
            // 
            // webBrowser2
            // 
            this.webBrowser2.AllowNavigation = false;
            this.webBrowser2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.webBrowser2.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser2.Location = new System.Drawing.Point(6, 122);
            this.webBrowser2.MinimumSize = new System.Drawing.Size(20, 10);
            this.webBrowser2.Name = "webBrowser2";
            this.webBrowser2.ScrollBarsEnabled = false;
            this.webBrowser2.Size = new System.Drawing.Size(974, 17);
            this.webBrowser2.TabIndex = 14;
            this.webBrowser2.TabStop = false;
            this.webBrowser2.Url = new System.Uri("http://www.vendor.example/liveupdate/uPod/uPod_mini/info_trial.html", System.UriKind.Absolute);
            this.webBrowser2.WebBrowserShortcutsEnabled = false;
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.BackColor = System.Drawing.Color.DarkGray;
            this.panel4.Location = new System.Drawing.Point(0, 115);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(992, 1);
            this.panel4.TabIndex = 16;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.DarkGray;
            this.panel1.Location = new System.Drawing.Point(0, 62);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(992, 1);
            this.panel1.TabIndex = 15;
            // 
            // BtnHome
            // 
            this.BtnHome.Image = ((System.Drawing.Image)(resources.GetObject("BtnHome.Image")));
            this.BtnHome.Location = new System.Drawing.Point(210, 33);
            this.BtnHome.Name = "BtnHome";
            this.BtnHome.Size = new System.Drawing.Size(30, 26);
            this.BtnHome.TabIndex = 14;
            this.BtnHome.TabStop = false;
            this.toolTip1.SetToolTip(this.BtnHome, "トップページに戻ります。");
            this.BtnHome.UseVisualStyleBackColor = true;
            this.BtnHome.Click += new System.EventHandler(this.BtnHome_Click);
            // 
            // BtnStop
            // 
            this.BtnStop.Image = ((System.Drawing.Image)(resources.GetObject("BtnStop.Image")));
            this.BtnStop.Location = new System.Drawing.Point(138, 33);
            this.BtnStop.Name = "BtnStop";
            this.BtnStop.Size = new System.Drawing.Size(30, 26);
            this.BtnStop.TabIndex = 13;
            this.BtnStop.TabStop = false;
            this.toolTip1.SetToolTip(this.BtnStop, "ページの読み込みを中止します。");
            this.BtnStop.UseVisualStyleBackColor = true;
            this.BtnStop.Click += new System.EventHandler(this.BtnStop_Click);
            // 
            // BtnPrev
            // 
            this.BtnPrev.AccessibleDescription = MyResource_ja_JP.LabelUrl;
            this.BtnPrev.Enabled = false;
            this.BtnPrev.Image = ((System.Drawing.Image)(resources.GetObject("BtnPrev.Image")));
            this.BtnPrev.Location = new System.Drawing.Point(12, 32);
            this.BtnPrev.Name = "BtnPrev";
            this.BtnPrev.Size = new System.Drawing.Size(57, 26);
            this.BtnPrev.TabIndex = 12;
            this.BtnPrev.TabStop = false;
            this.BtnPrev.Text = " 戻る";
            this.BtnPrev.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnPrev.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.BtnPrev, "ひとつ前のページに戻ります。");
            this.BtnPrev.UseVisualStyleBackColor = true;
            this.BtnPrev.Click += new System.EventHandler(this.BtnPrev_Click);
            // 
            // BtnNext
            // 
            this.BtnNext.Enabled = false;
            this.BtnNext.Image = ((System.Drawing.Image)(resources.GetObject("BtnNext.Image")));
            this.BtnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnNext.Location = new System.Drawing.Point(75, 32);
            this.BtnNext.Name = "BtnNext";
            this.BtnNext.Size = new System.Drawing.Size(57, 26);
            this.BtnNext.TabIndex = 10;
            this.BtnNext.TabStop = false;
            this.BtnNext.Text = "進む";
            this.BtnNext.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnNext.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.BtnNext, "ひとつ先のページに進みます。");
            this.BtnNext.UseVisualStyleBackColor = true;
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // BtnReload
            // 
            this.BtnReload.Image = ((System.Drawing.Image)(resources.GetObject("BtnReload.Image")));
            this.BtnReload.Location = new System.Drawing.Point(174, 33);
            this.BtnReload.Name = "BtnReload";
            this.BtnReload.Size = new System.Drawing.Size(30, 26);
            this.BtnReload.TabIndex = 9;
            this.BtnReload.TabStop = false;
            this.toolTip1.SetToolTip(this.BtnReload, "現在のページを読み込みなおします。");
            this.BtnReload.UseVisualStyleBackColor = true;
            this.BtnReload.Click += new System.EventHandler(this.BtnReload_Click);
            // 
            // BtnNavigate
            // 
            this.BtnNavigate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnNavigate.Image = ((System.Drawing.Image)(resources.GetObject("BtnNavigate.Image")));
            this.BtnNavigate.Location = new System.Drawing.Point(937, 35);
            this.BtnNavigate.Name = "BtnNavigate";
            this.BtnNavigate.Size = new System.Drawing.Size(49, 20);
            this.BtnNavigate.TabIndex = 6;
            this.BtnNavigate.TabStop = false;
            this.BtnNavigate.Text = "移動";
            this.BtnNavigate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.BtnNavigate, "入力されているURLへ移動します。");
            this.BtnNavigate.UseVisualStyleBackColor = true;
            this.BtnNavigate.Click += new System.EventHandler(this.BtnNavigate_Click);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(114, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // BtnDelItem
            // 
            this.BtnDelItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtnDelItem.Location = new System.Drawing.Point(181, 276);
            this.BtnDelItem.Name = "BtnDelItem";
            this.BtnDelItem.Size = new System.Drawing.Size(75, 23);
            this.BtnDelItem.TabIndex = 3;
            this.BtnDelItem.Text = "削除";
            this.toolTip1.SetToolTip(this.BtnDelItem, "選択されているダウンロード待ちアイテムを削除します");
            this.BtnDelItem.UseVisualStyleBackColor = true;
            this.BtnDelItem.Click += new System.EventHandler(this.BtnDelItem_Click);
            // 
            // BtnDownItem
            // 
            this.BtnDownItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtnDownItem.Location = new System.Drawing.Point(89, 276);
            this.BtnDownItem.Name = "BtnDownItem";
            this.BtnDownItem.Size = new System.Drawing.Size(75, 23);
            this.BtnDownItem.TabIndex = 2;
            this.BtnDownItem.Text = "↓";
            this.toolTip1.SetToolTip(this.BtnDownItem, "選択されているダウンロード待ちアイテムの順番を繰り下げます");
            this.BtnDownItem.UseVisualStyleBackColor = true;
            this.BtnDownItem.Click += new System.EventHandler(this.BtnDownItem_Click);
            // 
            // BtnUpItem
            // 
            this.BtnUpItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtnUpItem.Location = new System.Drawing.Point(8, 276);
            this.BtnUpItem.Name = "BtnUpItem";
            this.BtnUpItem.Size = new System.Drawing.Size(75, 23);
            this.BtnUpItem.TabIndex = 1;
            this.BtnUpItem.Text = "↑";
            this.toolTip1.SetToolTip(this.BtnUpItem, "選択されているダウンロード待ちアイテムの順番を繰り上げます");
            this.BtnUpItem.UseVisualStyleBackColor = true;
            this.BtnUpItem.Click += new System.EventHandler(this.BtnUpItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel2,
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 650);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(992, 22);
            this.statusStrip1.TabIndex = 11;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.statusStrip1_ItemClicked);
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.AutoSize = false;
            this.toolStripStatusLabel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusLabel2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(680, 17);
            this.toolStripStatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            // 
            // tabControl1
            // 
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ItemSize = new System.Drawing.Size(0, 1);
            this.tabControl1.Location = new System.Drawing.Point(0, 144);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point(0, 0);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(992, 506);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 13;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel3);
            this.tabPage1.Location = new System.Drawing.Point(4, 5);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(984, 497);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "ブラウザ";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.axWebBrowserMain);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(984, 497);
            this.panel3.TabIndex = 12;
            // 
            // axWebBrowserMain
            // 
            this.axWebBrowserMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axWebBrowserMain.Enabled = true;
            this.axWebBrowserMain.Location = new System.Drawing.Point(0, 0);
            this.axWebBrowserMain.Margin = new System.Windows.Forms.Padding(0);
            this.axWebBrowserMain.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowserMain.OcxState")));
            this.axWebBrowserMain.Size = new System.Drawing.Size(984, 497);
            this.axWebBrowserMain.TabIndex = 11;
            this.axWebBrowserMain.TabStop = false;
            this.axWebBrowserMain.CommandStateChange += new AxSHDocVw.DWebBrowserEvents2_CommandStateChangeEventHandler(this.axWebBrowserMain_CommandStateChange);
            this.axWebBrowserMain.BeforeNavigate2 += new AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler(this.axWebBrowserMain_BeforeNavigate2);
            this.axWebBrowserMain.ProgressChange += new AxSHDocVw.DWebBrowserEvents2_ProgressChangeEventHandler(this.axWebBrowserMain_ProgressChange);
            this.axWebBrowserMain.StatusTextChange += new AxSHDocVw.DWebBrowserEvents2_StatusTextChangeEventHandler(this.axWebBrowserMain_StatusTextChange);
            this.axWebBrowserMain.DocumentComplete += new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(this.axWebBrowserMain_DocumentComplete);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panel6);
            this.tabPage2.Controls.Add(this.splitter1);
            this.tabPage2.Controls.Add(this.panel7);
            this.tabPage2.Location = new System.Drawing.Point(4, 5);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(984, 497);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "リスト";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.BtnDelItem);
            this.panel6.Controls.Add(this.BtnDownItem);
            this.panel6.Controls.Add(this.BtnUpItem);
            this.panel6.Controls.Add(this.listViewList);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.MinimumSize = new System.Drawing.Size(0, 200);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(984, 312);
            this.panel6.TabIndex = 2;
            // 
            // listViewList
            // 
            this.listViewList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
            this.listViewList.FullRowSelect = true;
            this.listViewList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewList.HideSelection = false;
            this.listViewList.Location = new System.Drawing.Point(0, 0);
            this.listViewList.MultiSelect = false;
            this.listViewList.Name = "listViewList";
            this.listViewList.Size = new System.Drawing.Size(984, 273);
            this.listViewList.SmallImageList = this.imageListListIcon;
            this.listViewList.TabIndex = 0;
            this.listViewList.UseCompatibleStateImageBehavior = false;
            this.listViewList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "URL";
            this.columnHeader5.Width = 400;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "保存先";
            this.columnHeader6.Width = 150;
            // 
            // imageListListIcon
            // 
            this.imageListListIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListListIcon.ImageStream")));
            this.imageListListIcon.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListListIcon.Images.SetKeyName(0, "youtube16x32.png");
            this.imageListListIcon.Images.SetKeyName(1, "google16x32-2.png");
            this.imageListListIcon.Images.SetKeyName(2, "ニコニコ16ｘ32.png");
            this.imageListListIcon.Images.SetKeyName(3, "取得中32.png");
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.DarkGray;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 312);
            this.splitter1.Margin = new System.Windows.Forms.Padding(0);
            this.splitter1.MinExtra = 200;
            this.splitter1.MinimumSize = new System.Drawing.Size(0, 5);
            this.splitter1.MinSize = 180;
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(984, 5);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.listViewLog);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(0, 317);
            this.panel7.MinimumSize = new System.Drawing.Size(0, 180);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(984, 180);
            this.panel7.TabIndex = 0;
            // 
            // listViewLog
            // 
            this.listViewLog.AllowColumnReorder = true;
            this.listViewLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader3,
            this.columnHeader2});
            this.listViewLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewLog.FullRowSelect = true;
            this.listViewLog.GridLines = true;
            this.listViewLog.Location = new System.Drawing.Point(0, 0);
            this.listViewLog.Name = "listViewLog";
            this.listViewLog.Size = new System.Drawing.Size(984, 180);
            this.listViewLog.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewLog.TabIndex = 0;
            this.listViewLog.UseCompatibleStateImageBehavior = false;
            this.listViewLog.View = System.Windows.Forms.View.Details;
            this.listViewLog.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewLog_MouseDoubleClick);
            this.listViewLog.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewLog_ColumnClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "DataTime";
            this.columnHeader1.Width = 115;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "タイトル";
            this.columnHeader3.Width = 282;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "URL";
            this.columnHeader2.Width = 363;
            // 
            // contextMenuStripMusicGet
            // 
            this.contextMenuStripMusicGet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iTunesへインポートToolStripMenuItem,
            this.ファイルに保存ToolStripMenuItem});
            this.contextMenuStripMusicGet.Name = "contextMenuStripMusicGet";
            this.contextMenuStripMusicGet.Size = new System.Drawing.Size(165, 48);
            // 
            // iTunesへインポートToolStripMenuItem
            // 
            this.iTunesへインポートToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToiTunesHighQualityToolStripMenuItem,
            this.ToiTunesStandardQualityToolStripMenuItem});
            this.iTunesへインポートToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("iTunesへインポートToolStripMenuItem.Image")));
            this.iTunesへインポートToolStripMenuItem.Name = "iTunesへインポートToolStripMenuItem";
            this.iTunesへインポートToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.iTunesへインポートToolStripMenuItem.Tag = "70";
            this.iTunesへインポートToolStripMenuItem.Text = "iTunes へインポート";
            // 
            // ToiTunesHighQualityToolStripMenuItem
            // 
            this.ToiTunesHighQualityToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ToiTunesHighQualityToolStripMenuItem.Image")));
            this.ToiTunesHighQualityToolStripMenuItem.Name = "ToiTunesHighQualityToolStripMenuItem";
            this.ToiTunesHighQualityToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.ToiTunesHighQualityToolStripMenuItem.Tag = "71";
            this.ToiTunesHighQualityToolStripMenuItem.Text = "高音質";
            this.ToiTunesHighQualityToolStripMenuItem.Click += new System.EventHandler(this.ToiTunesToolStripMenuItem_Click);
            // 
            // ToiTunesStandardQualityToolStripMenuItem
            // 
            this.ToiTunesStandardQualityToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ToiTunesStandardQualityToolStripMenuItem.Image")));
            this.ToiTunesStandardQualityToolStripMenuItem.Name = "ToiTunesStandardQualityToolStripMenuItem";
            this.ToiTunesStandardQualityToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.ToiTunesStandardQualityToolStripMenuItem.Tag = "70";
            this.ToiTunesStandardQualityToolStripMenuItem.Text = "標準音質";
            this.ToiTunesStandardQualityToolStripMenuItem.Click += new System.EventHandler(this.ToiTunesToolStripMenuItem_Click);
            // 
            // ファイルに保存ToolStripMenuItem
            // 
            this.ファイルに保存ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToFileHighQualityToolStripMenuItem,
            this.ToFileStandardQualityToolStripMenuItem});
            this.ファイルに保存ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ファイルに保存ToolStripMenuItem.Image")));
            this.ファイルに保存ToolStripMenuItem.Name = "ファイルに保存ToolStripMenuItem";
            this.ファイルに保存ToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.ファイルに保存ToolStripMenuItem.Tag = "80";
            this.ファイルに保存ToolStripMenuItem.Text = "ファイルに保存";
            // 
            // ToFileHighQualityToolStripMenuItem
            // 
            this.ToFileHighQualityToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ToFileHighQualityToolStripMenuItem.Image")));
            this.ToFileHighQualityToolStripMenuItem.Name = "ToFileHighQualityToolStripMenuItem";
            this.ToFileHighQualityToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.ToFileHighQualityToolStripMenuItem.Tag = "81";
            this.ToFileHighQualityToolStripMenuItem.Text = "高音質";
            this.ToFileHighQualityToolStripMenuItem.Click += new System.EventHandler(this.ToFileToolStripMenuItem_Click);
            // 
            // ToFileStandardQualityToolStripMenuItem
            // 
            this.ToFileStandardQualityToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ToFileStandardQualityToolStripMenuItem.Image")));
            this.ToFileStandardQualityToolStripMenuItem.Name = "ToFileStandardQualityToolStripMenuItem";
            this.ToFileStandardQualityToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.ToFileStandardQualityToolStripMenuItem.Tag = "80";
            this.ToFileStandardQualityToolStripMenuItem.Text = "標準音質";
            this.ToFileStandardQualityToolStripMenuItem.Click += new System.EventHandler(this.ToFileToolStripMenuItem_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "mp4";
            this.saveFileDialog1.Filter = "mp4ファイル(*.mp4)|*.mp4|FLVファイル(*.flv)|*.flv";
            // 
            // saveFileDialog2
            // 
            this.saveFileDialog2.DefaultExt = "mp3";
            this.saveFileDialog2.Filter = "mp3ファイル(*.mp3)|*.mp3";
            // 
            // saveFileDialog3
            // 
            this.saveFileDialog3.Filter = "変換なし（サーバー上のファイルを保存）|*.mp4;*.flv";
            // 
            // contextMenuStripMovieGet
            // 
            this.contextMenuStripMovieGet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ForIPodToolStripMenuItem,
            this.ForIPhoneToolStripMenuItem,
            this.ForIPadToolStripMenuItem,
            this.ToFileToolStripMenuItem});
            this.contextMenuStripMovieGet.Name = "contextMenuStripGet";
            this.contextMenuStripMovieGet.Size = new System.Drawing.Size(177, 114);
            // 
            // ForIPodToolStripMenuItem
            // 
            this.ForIPodToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ForIPodHighQualitySizeNomalToolStripMenuItem,
            this.ForIPodHighQualitySizeWideToolStripMenuItem,
            this.ForIPodStandardSizeNomalToolStripMenuItem,
            this.ForIPodStandardSizeWideToolStripMenuItem});
            this.ForIPodToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ForIPodToolStripMenuItem.Image")));
            this.ForIPodToolStripMenuItem.Name = "ForIPodToolStripMenuItem";
            this.ForIPodToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.ForIPodToolStripMenuItem.Text = "iPod用";
            // 
            // ForIPodHighQualitySizeNomalToolStripMenuItem
            // 
            this.ForIPodHighQualitySizeNomalToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ForIPodHighQualitySizeNomalToolStripMenuItem.Image")));
            this.ForIPodHighQualitySizeNomalToolStripMenuItem.Name = "ForIPodHighQualitySizeNomalToolStripMenuItem";
            this.ForIPodHighQualitySizeNomalToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.ForIPodHighQualitySizeNomalToolStripMenuItem.Tag = "20";
            this.ForIPodHighQualitySizeNomalToolStripMenuItem.Text = "高画質";
            this.ForIPodHighQualitySizeNomalToolStripMenuItem.Click += new System.EventHandler(this.ToiTunesToolStripMenuItem_Click);
            // 
            // ForIPodHighQualitySizeWideToolStripMenuItem
            // 
            this.ForIPodHighQualitySizeWideToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ForIPodHighQualitySizeWideToolStripMenuItem.Image")));
            this.ForIPodHighQualitySizeWideToolStripMenuItem.Name = "ForIPodHighQualitySizeWideToolStripMenuItem";
            this.ForIPodHighQualitySizeWideToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.ForIPodHighQualitySizeWideToolStripMenuItem.Tag = "21";
            this.ForIPodHighQualitySizeWideToolStripMenuItem.Text = "高画質ワイド";
            this.ForIPodHighQualitySizeWideToolStripMenuItem.Click += new System.EventHandler(this.ToiTunesToolStripMenuItem_Click);
            // 
            // ForIPodStandardSizeNomalToolStripMenuItem
            // 
            this.ForIPodStandardSizeNomalToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ForIPodStandardSizeNomalToolStripMenuItem.Image")));
            this.ForIPodStandardSizeNomalToolStripMenuItem.Name = "ForIPodStandardSizeNomalToolStripMenuItem";
            this.ForIPodStandardSizeNomalToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.ForIPodStandardSizeNomalToolStripMenuItem.Tag = "10";
            this.ForIPodStandardSizeNomalToolStripMenuItem.Text = "標準画質";
            this.ForIPodStandardSizeNomalToolStripMenuItem.Click += new System.EventHandler(this.ToiTunesToolStripMenuItem_Click);
            // 
            // ForIPodStandardSizeWideToolStripMenuItem
            // 
            this.ForIPodStandardSizeWideToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ForIPodStandardSizeWideToolStripMenuItem.Image")));
            this.ForIPodStandardSizeWideToolStripMenuItem.Name = "ForIPodStandardSizeWideToolStripMenuItem";
            this.ForIPodStandardSizeWideToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.ForIPodStandardSizeWideToolStripMenuItem.Tag = "11";
            this.ForIPodStandardSizeWideToolStripMenuItem.Text = "標準画質ワイド";
            this.ForIPodStandardSizeWideToolStripMenuItem.Click += new System.EventHandler(this.ToiTunesToolStripMenuItem_Click);
            // 
            // ForIPhoneToolStripMenuItem
            // 
            this.ForIPhoneToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ForIPhoneHighQualitySizeNomalToolStripMenuItem,
            this.ForIPhoneHighQualitySizeWideToolStripMenuItem,
            this.ForIPhoneStandardSizeNomalToolStripMenuItem,
            this.ForIPhoneStandardSizeWideToolStripMenuItem});
            this.ForIPhoneToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ForIPhoneToolStripMenuItem.Image")));
            this.ForIPhoneToolStripMenuItem.Name = "ForIPhoneToolStripMenuItem";
            this.ForIPhoneToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.ForIPhoneToolStripMenuItem.Text = "iPhone/iPod touch用";
            // 
            // ForIPhoneHighQualitySizeNomalToolStripMenuItem
            // 
            this.ForIPhoneHighQualitySizeNomalToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ForIPhoneHighQualitySizeNomalToolStripMenuItem.Image")));
            this.ForIPhoneHighQualitySizeNomalToolStripMenuItem.Name = "ForIPhoneHighQualitySizeNomalToolStripMenuItem";
            this.ForIPhoneHighQualitySizeNomalToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.ForIPhoneHighQualitySizeNomalToolStripMenuItem.Tag = "40";
            this.ForIPhoneHighQualitySizeNomalToolStripMenuItem.Text = "高画質";
            this.ForIPhoneHighQualitySizeNomalToolStripMenuItem.Click += new System.EventHandler(this.ToiTunesToolStripMenuItem_Click);
            // 
            // ForIPhoneHighQualitySizeWideToolStripMenuItem
            // 
            this.ForIPhoneHighQualitySizeWideToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ForIPhoneHighQualitySizeWideToolStripMenuItem.Image")));
            this.ForIPhoneHighQualitySizeWideToolStripMenuItem.Name = "ForIPhoneHighQualitySizeWideToolStripMenuItem";
            this.ForIPhoneHighQualitySizeWideToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.ForIPhoneHighQualitySizeWideToolStripMenuItem.Tag = "41";
            this.ForIPhoneHighQualitySizeWideToolStripMenuItem.Text = "高画質ワイド";
            this.ForIPhoneHighQualitySizeWideToolStripMenuItem.Click += new System.EventHandler(this.ToiTunesToolStripMenuItem_Click);
            // 
            // ForIPhoneStandardSizeNomalToolStripMenuItem
            // 
            this.ForIPhoneStandardSizeNomalToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ForIPhoneStandardSizeNomalToolStripMenuItem.Image")));
            this.ForIPhoneStandardSizeNomalToolStripMenuItem.Name = "ForIPhoneStandardSizeNomalToolStripMenuItem";
            this.ForIPhoneStandardSizeNomalToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.ForIPhoneStandardSizeNomalToolStripMenuItem.Tag = "30";
            this.ForIPhoneStandardSizeNomalToolStripMenuItem.Text = "標準画質";
            this.ForIPhoneStandardSizeNomalToolStripMenuItem.Click += new System.EventHandler(this.ToiTunesToolStripMenuItem_Click);
            // 
            // ForIPhoneStandardSizeWideToolStripMenuItem
            // 
            this.ForIPhoneStandardSizeWideToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ForIPhoneStandardSizeWideToolStripMenuItem.Image")));
            this.ForIPhoneStandardSizeWideToolStripMenuItem.Name = "ForIPhoneStandardSizeWideToolStripMenuItem";
            this.ForIPhoneStandardSizeWideToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.ForIPhoneStandardSizeWideToolStripMenuItem.Tag = "31";
            this.ForIPhoneStandardSizeWideToolStripMenuItem.Text = "標準画質ワイド";
            this.ForIPhoneStandardSizeWideToolStripMenuItem.Click += new System.EventHandler(this.ToiTunesToolStripMenuItem_Click);
            // 
            // ForIPadToolStripMenuItem
            // 
            this.ForIPadToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ForIPadHighQualitySizeNomalToolStripMenuItem,
            this.ForIPadHighQualitySizeWideToolStripMenuItem,
            this.ForIPadStandardSizeNomalToolStripMenuItem,
            this.ForIPadStandardSizeWideToolStripMenuItem});
            this.ForIPadToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ForIPadToolStripMenuItem.Image")));
            this.ForIPadToolStripMenuItem.Name = "ForIPadToolStripMenuItem";
            this.ForIPadToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.ForIPadToolStripMenuItem.Text = "iPad用";
            // 
            // ForIPadHighQualitySizeNomalToolStripMenuItem
            // 
            this.ForIPadHighQualitySizeNomalToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ForIPadHighQualitySizeNomalToolStripMenuItem.Image")));
            this.ForIPadHighQualitySizeNomalToolStripMenuItem.Name = "ForIPadHighQualitySizeNomalToolStripMenuItem";
            this.ForIPadHighQualitySizeNomalToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.ForIPadHighQualitySizeNomalToolStripMenuItem.Tag = "110";
            this.ForIPadHighQualitySizeNomalToolStripMenuItem.Text = "高画質";
            this.ForIPadHighQualitySizeNomalToolStripMenuItem.Click += new System.EventHandler(this.ToiTunesToolStripMenuItem_Click);
            // 
            // ForIPadHighQualitySizeWideToolStripMenuItem
            // 
            this.ForIPadHighQualitySizeWideToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ForIPadHighQualitySizeWideToolStripMenuItem.Image")));
            this.ForIPadHighQualitySizeWideToolStripMenuItem.Name = "ForIPadHighQualitySizeWideToolStripMenuItem";
            this.ForIPadHighQualitySizeWideToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.ForIPadHighQualitySizeWideToolStripMenuItem.Tag = "111";
            this.ForIPadHighQualitySizeWideToolStripMenuItem.Text = "高画質ワイド";
            this.ForIPadHighQualitySizeWideToolStripMenuItem.Click += new System.EventHandler(this.ToiTunesToolStripMenuItem_Click);
            // 
            // ForIPadStandardSizeNomalToolStripMenuItem
            // 
            this.ForIPadStandardSizeNomalToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ForIPadStandardSizeNomalToolStripMenuItem.Image")));
            this.ForIPadStandardSizeNomalToolStripMenuItem.Name = "ForIPadStandardSizeNomalToolStripMenuItem";
            this.ForIPadStandardSizeNomalToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.ForIPadStandardSizeNomalToolStripMenuItem.Tag = "100";
            this.ForIPadStandardSizeNomalToolStripMenuItem.Text = "標準画質";
            this.ForIPadStandardSizeNomalToolStripMenuItem.Click += new System.EventHandler(this.ToiTunesToolStripMenuItem_Click);
            // 
            // ForIPadStandardSizeWideToolStripMenuItem
            // 
            this.ForIPadStandardSizeWideToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ForIPadStandardSizeWideToolStripMenuItem.Image")));
            this.ForIPadStandardSizeWideToolStripMenuItem.Name = "ForIPadStandardSizeWideToolStripMenuItem";
            this.ForIPadStandardSizeWideToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.ForIPadStandardSizeWideToolStripMenuItem.Tag = "101";
            this.ForIPadStandardSizeWideToolStripMenuItem.Text = "標準画質ワイド";
            this.ForIPadStandardSizeWideToolStripMenuItem.Click += new System.EventHandler(this.ToiTunesToolStripMenuItem_Click);
            // 
            // ToFileToolStripMenuItem
            // 
            this.ToFileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToFileSizeiPodToolStripMenuItem,
            this.ToFileiPhoneiPodTouchToolStripMenuItem,
            this.toolStripMenuItem2,
            this.ToFileNoChangeToolStripMenuItem});
            this.ToFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ToFileToolStripMenuItem.Image")));
            this.ToFileToolStripMenuItem.Name = "ToFileToolStripMenuItem";
            this.ToFileToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.ToFileToolStripMenuItem.Tag = "30";
            this.ToFileToolStripMenuItem.Text = "PC用";
            // 
            // ToFileSizeiPodToolStripMenuItem
            // 
            this.ToFileSizeiPodToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem,
            this.ToFileSizeiPodHighQualitySizeWideToolStripMenuItem,
            this.ToFileSizeiPodNomalQualitySizeStandardToolStripMenuItem,
            this.ToFileSizeiPodNomalQualitySizeWideToolStripMenuItem});
            this.ToFileSizeiPodToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ToFileSizeiPodToolStripMenuItem.Image")));
            this.ToFileSizeiPodToolStripMenuItem.Name = "ToFileSizeiPodToolStripMenuItem";
            this.ToFileSizeiPodToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.ToFileSizeiPodToolStripMenuItem.Text = "iPodサイズ";
            // 
            // ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem
            // 
            this.ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem.Image")));
            this.ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem.Name = "ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem";
            this.ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem.Tag = "20";
            this.ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem.Text = "高画質";
            this.ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem.Click += new System.EventHandler(this.ToFileToolStripMenuItem_Click);
            // 
            // ToFileSizeiPodHighQualitySizeWideToolStripMenuItem
            // 
            this.ToFileSizeiPodHighQualitySizeWideToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ToFileSizeiPodHighQualitySizeWideToolStripMenuItem.Image")));
            this.ToFileSizeiPodHighQualitySizeWideToolStripMenuItem.Name = "ToFileSizeiPodHighQualitySizeWideToolStripMenuItem";
            this.ToFileSizeiPodHighQualitySizeWideToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.ToFileSizeiPodHighQualitySizeWideToolStripMenuItem.Tag = "21";
            this.ToFileSizeiPodHighQualitySizeWideToolStripMenuItem.Text = "高画質ワイド";
            this.ToFileSizeiPodHighQualitySizeWideToolStripMenuItem.Click += new System.EventHandler(this.ToFileToolStripMenuItem_Click);
            // 
            // ToFileSizeiPodNomalQualitySizeStandardToolStripMenuItem
            // 
            this.ToFileSizeiPodNomalQualitySizeStandardToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ToFileSizeiPodNomalQualitySizeStandardToolStripMenuItem.Image")));
            this.ToFileSizeiPodNomalQualitySizeStandardToolStripMenuItem.Name = "ToFileSizeiPodNomalQualitySizeStandardToolStripMenuItem";
            this.ToFileSizeiPodNomalQualitySizeStandardToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.ToFileSizeiPodNomalQualitySizeStandardToolStripMenuItem.Tag = "10";
            this.ToFileSizeiPodNomalQualitySizeStandardToolStripMenuItem.Text = "標準画質";
            this.ToFileSizeiPodNomalQualitySizeStandardToolStripMenuItem.Click += new System.EventHandler(this.ToFileToolStripMenuItem_Click);
            // 
            // ToFileSizeiPodNomalQualitySizeWideToolStripMenuItem
            // 
            this.ToFileSizeiPodNomalQualitySizeWideToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ToFileSizeiPodNomalQualitySizeWideToolStripMenuItem.Image")));
            this.ToFileSizeiPodNomalQualitySizeWideToolStripMenuItem.Name = "ToFileSizeiPodNomalQualitySizeWideToolStripMenuItem";
            this.ToFileSizeiPodNomalQualitySizeWideToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.ToFileSizeiPodNomalQualitySizeWideToolStripMenuItem.Tag = "11";
            this.ToFileSizeiPodNomalQualitySizeWideToolStripMenuItem.Text = "標準画質ワイド";
            this.ToFileSizeiPodNomalQualitySizeWideToolStripMenuItem.Click += new System.EventHandler(this.ToFileToolStripMenuItem_Click);
            // 
            // ToFileiPhoneiPodTouchToolStripMenuItem
            // 
            this.ToFileiPhoneiPodTouchToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToFileSizeiPhoneHighQualitySizeStandardToolStripMenuItem,
            this.ToFileSizeiPhoneHighQualitySizeWideToolStripMenuItem,
            this.ToFileSizeiPhoneNomalQualitySizeStandardToolStripMenuItem,
            this.ToFileSizeiPhoneNomalQualitySizeWideToolStripMenuItem});
            this.ToFileiPhoneiPodTouchToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ToFileiPhoneiPodTouchToolStripMenuItem.Image")));
            this.ToFileiPhoneiPodTouchToolStripMenuItem.Name = "ToFileiPhoneiPodTouchToolStripMenuItem";
            this.ToFileiPhoneiPodTouchToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.ToFileiPhoneiPodTouchToolStripMenuItem.Text = "iPhone/iPod touchサイズ";
            // 
            // ToFileSizeiPhoneHighQualitySizeStandardToolStripMenuItem
            // 
            this.ToFileSizeiPhoneHighQualitySizeStandardToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ToFileSizeiPhoneHighQualitySizeStandardToolStripMenuItem.Image")));
            this.ToFileSizeiPhoneHighQualitySizeStandardToolStripMenuItem.Name = "ToFileSizeiPhoneHighQualitySizeStandardToolStripMenuItem";
            this.ToFileSizeiPhoneHighQualitySizeStandardToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.ToFileSizeiPhoneHighQualitySizeStandardToolStripMenuItem.Tag = "40";
            this.ToFileSizeiPhoneHighQualitySizeStandardToolStripMenuItem.Text = "高画質";
            this.ToFileSizeiPhoneHighQualitySizeStandardToolStripMenuItem.Click += new System.EventHandler(this.ToFileToolStripMenuItem_Click);
            // 
            // ToFileSizeiPhoneHighQualitySizeWideToolStripMenuItem
            // 
            this.ToFileSizeiPhoneHighQualitySizeWideToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ToFileSizeiPhoneHighQualitySizeWideToolStripMenuItem.Image")));
            this.ToFileSizeiPhoneHighQualitySizeWideToolStripMenuItem.Name = "ToFileSizeiPhoneHighQualitySizeWideToolStripMenuItem";
            this.ToFileSizeiPhoneHighQualitySizeWideToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.ToFileSizeiPhoneHighQualitySizeWideToolStripMenuItem.Tag = "41";
            this.ToFileSizeiPhoneHighQualitySizeWideToolStripMenuItem.Text = "高画質ワイド";
            this.ToFileSizeiPhoneHighQualitySizeWideToolStripMenuItem.Click += new System.EventHandler(this.ToFileToolStripMenuItem_Click);
            // 
            // ToFileSizeiPhoneNomalQualitySizeStandardToolStripMenuItem
            // 
            this.ToFileSizeiPhoneNomalQualitySizeStandardToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ToFileSizeiPhoneNomalQualitySizeStandardToolStripMenuItem.Image")));
            this.ToFileSizeiPhoneNomalQualitySizeStandardToolStripMenuItem.Name = "ToFileSizeiPhoneNomalQualitySizeStandardToolStripMenuItem";
            this.ToFileSizeiPhoneNomalQualitySizeStandardToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.ToFileSizeiPhoneNomalQualitySizeStandardToolStripMenuItem.Tag = "30";
            this.ToFileSizeiPhoneNomalQualitySizeStandardToolStripMenuItem.Text = "標準画質";
            this.ToFileSizeiPhoneNomalQualitySizeStandardToolStripMenuItem.Click += new System.EventHandler(this.ToFileToolStripMenuItem_Click);
            // 
            // ToFileSizeiPhoneNomalQualitySizeWideToolStripMenuItem
            // 
            this.ToFileSizeiPhoneNomalQualitySizeWideToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ToFileSizeiPhoneNomalQualitySizeWideToolStripMenuItem.Image")));
            this.ToFileSizeiPhoneNomalQualitySizeWideToolStripMenuItem.Name = "ToFileSizeiPhoneNomalQualitySizeWideToolStripMenuItem";
            this.ToFileSizeiPhoneNomalQualitySizeWideToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.ToFileSizeiPhoneNomalQualitySizeWideToolStripMenuItem.Tag = "31";
            this.ToFileSizeiPhoneNomalQualitySizeWideToolStripMenuItem.Text = "標準画質ワイド";
            this.ToFileSizeiPhoneNomalQualitySizeWideToolStripMenuItem.Click += new System.EventHandler(this.ToFileToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToFileSizeiPadHighQualitySizeStandardToolStripMenuItem,
            this.ToFileSizeiPadHighQualitySizeWideToolStripMenuItem,
            this.ToFileSizeiPadNomalQualitySizeStandardToolStripMenuItem,
            this.ToFileSizeiPadNomalQualitySizeWideToolStripMenuItem});
            this.toolStripMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem2.Image")));
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(193, 22);
            this.toolStripMenuItem2.Text = "iPadサイズ";
            // 
            // ToFileSizeiPadHighQualitySizeStandardToolStripMenuItem
            // 
            this.ToFileSizeiPadHighQualitySizeStandardToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ToFileSizeiPadHighQualitySizeStandardToolStripMenuItem.Image")));
            this.ToFileSizeiPadHighQualitySizeStandardToolStripMenuItem.Name = "ToFileSizeiPadHighQualitySizeStandardToolStripMenuItem";
            this.ToFileSizeiPadHighQualitySizeStandardToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.ToFileSizeiPadHighQualitySizeStandardToolStripMenuItem.Tag = "110";
            this.ToFileSizeiPadHighQualitySizeStandardToolStripMenuItem.Text = "高画質";
            this.ToFileSizeiPadHighQualitySizeStandardToolStripMenuItem.Click += new System.EventHandler(this.ToFileToolStripMenuItem_Click);
            // 
            // ToFileSizeiPadHighQualitySizeWideToolStripMenuItem
            // 
            this.ToFileSizeiPadHighQualitySizeWideToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ToFileSizeiPadHighQualitySizeWideToolStripMenuItem.Image")));
            this.ToFileSizeiPadHighQualitySizeWideToolStripMenuItem.Name = "ToFileSizeiPadHighQualitySizeWideToolStripMenuItem";
            this.ToFileSizeiPadHighQualitySizeWideToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.ToFileSizeiPadHighQualitySizeWideToolStripMenuItem.Tag = "111";
            this.ToFileSizeiPadHighQualitySizeWideToolStripMenuItem.Text = "高画質ワイド";
            this.ToFileSizeiPadHighQualitySizeWideToolStripMenuItem.Click += new System.EventHandler(this.ToFileToolStripMenuItem_Click);
            // 
            // ToFileSizeiPadNomalQualitySizeStandardToolStripMenuItem
            // 
            this.ToFileSizeiPadNomalQualitySizeStandardToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ToFileSizeiPadNomalQualitySizeStandardToolStripMenuItem.Image")));
            this.ToFileSizeiPadNomalQualitySizeStandardToolStripMenuItem.Name = "ToFileSizeiPadNomalQualitySizeStandardToolStripMenuItem";
            this.ToFileSizeiPadNomalQualitySizeStandardToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.ToFileSizeiPadNomalQualitySizeStandardToolStripMenuItem.Tag = "100";
            this.ToFileSizeiPadNomalQualitySizeStandardToolStripMenuItem.Text = "標準画質";
            this.ToFileSizeiPadNomalQualitySizeStandardToolStripMenuItem.Click += new System.EventHandler(this.ToFileToolStripMenuItem_Click);
            // 
            // ToFileSizeiPadNomalQualitySizeWideToolStripMenuItem
            // 
            this.ToFileSizeiPadNomalQualitySizeWideToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ToFileSizeiPadNomalQualitySizeWideToolStripMenuItem.Image")));
            this.ToFileSizeiPadNomalQualitySizeWideToolStripMenuItem.Name = "ToFileSizeiPadNomalQualitySizeWideToolStripMenuItem";
            this.ToFileSizeiPadNomalQualitySizeWideToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.ToFileSizeiPadNomalQualitySizeWideToolStripMenuItem.Tag = "101";
            this.ToFileSizeiPadNomalQualitySizeWideToolStripMenuItem.Text = "標準画質ワイド";
            this.ToFileSizeiPadNomalQualitySizeWideToolStripMenuItem.Click += new System.EventHandler(this.ToFileToolStripMenuItem_Click);
            // 
            // ToFileNoChangeToolStripMenuItem
            // 
            this.ToFileNoChangeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToFileNoChangeHighQualityToolStripMenuItem,
            this.ToFileNoChangeStandardQualityToolStripMenuItem});
            this.ToFileNoChangeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ToFileNoChangeToolStripMenuItem.Image")));
            this.ToFileNoChangeToolStripMenuItem.Name = "ToFileNoChangeToolStripMenuItem";
            this.ToFileNoChangeToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.ToFileNoChangeToolStripMenuItem.Tag = MyResource_ja_JP.LabelUrl;
            this.ToFileNoChangeToolStripMenuItem.Text = "サイズ変更なし";
            this.ToFileNoChangeToolStripMenuItem.Visible = false;
            // 
            // ToFileNoChangeHighQualityToolStripMenuItem
            // 
            this.ToFileNoChangeHighQualityToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ToFileNoChangeHighQualityToolStripMenuItem.Image")));
            this.ToFileNoChangeHighQualityToolStripMenuItem.Name = "ToFileNoChangeHighQualityToolStripMenuItem";
            this.ToFileNoChangeHighQualityToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.ToFileNoChangeHighQualityToolStripMenuItem.Tag = "60";
            this.ToFileNoChangeHighQualityToolStripMenuItem.Text = "高画質";
            this.ToFileNoChangeHighQualityToolStripMenuItem.Click += new System.EventHandler(this.ToFileToolStripMenuItem_Click);
            // 
            // ToFileNoChangeStandardQualityToolStripMenuItem
            // 
            this.ToFileNoChangeStandardQualityToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ToFileNoChangeStandardQualityToolStripMenuItem.Image")));
            this.ToFileNoChangeStandardQualityToolStripMenuItem.Name = "ToFileNoChangeStandardQualityToolStripMenuItem";
            this.ToFileNoChangeStandardQualityToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.ToFileNoChangeStandardQualityToolStripMenuItem.Tag = "50";
            this.ToFileNoChangeStandardQualityToolStripMenuItem.Text = "標準画質";
            this.ToFileNoChangeStandardQualityToolStripMenuItem.Click += new System.EventHandler(this.ToFileToolStripMenuItem_Click);
            // 
            // contextMenuStripHome
            // 
            this.contextMenuStripHome.ImageScalingSize = new System.Drawing.Size(32, 16);
            this.contextMenuStripHome.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.ニコニコ動画のTOPToolStripMenuItem});
            this.contextMenuStripHome.Name = "contextMenuStrip1";
            this.contextMenuStripHome.Size = new System.Drawing.Size(185, 48);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem1.Image")));
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(184, 22);
            this.toolStripMenuItem1.Text = "YouTube の TOP";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // ニコニコ動画のTOPToolStripMenuItem
            // 
            this.ニコニコ動画のTOPToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ニコニコ動画のTOPToolStripMenuItem.Image")));
            this.ニコニコ動画のTOPToolStripMenuItem.Name = "ニコニコ動画のTOPToolStripMenuItem";
            this.ニコニコ動画のTOPToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.ニコニコ動画のTOPToolStripMenuItem.Text = "ニコニコ動画 の TOP";
            this.ニコニコ動画のTOPToolStripMenuItem.Click += new System.EventHandler(this.ニコニコ動画のTOPToolStripMenuItem_Click);
            // 
            // FormMain
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(992, 672);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(802, 602);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "uPod mini 体験版";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axWebBrowserMain)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.contextMenuStripMusicGet.ResumeLayout(false);
            this.contextMenuStripMovieGet.ResumeLayout(false);
            this.contextMenuStripHome.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		/// <summary>
		/// The browser is an ActiveX control, which needs the UI thread to run in a single-threaded
		/// apartment.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Turns on themed drawing; it has to run before the first window is created.
			Application.EnableVisualStyles();
			Application.Run(new FormMain());
		}

        /// <summary>
        /// Encrypts a string with DES and returns Base64. The key string's UTF-8 bytes are fitted
        /// to the provider's key size by ResizeBytesArray and the same bytes serve as both key and
        /// IV, so DecryptString with the same key string reverses it.
        /// </summary>
        public static string EncryptString(string str, string key)
        {
            System.Text.Encoding enc = System.Text.Encoding.UTF8;
            byte[] TDESkey = enc.GetBytes(key);
            byte[] strBytes = enc.GetBytes(str);

            DESCryptoServiceProvider desp = new DESCryptoServiceProvider();
            // desp.Key.Length and desp.IV.Length come from the provider's generated values, 8
            // bytes each for DES, before these assignments replace them.
            desp.Key = ResizeBytesArray(TDESkey, desp.Key.Length);
            desp.IV = ResizeBytesArray(TDESkey, desp.IV.Length);

            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            ICryptoTransform encryptor = desp.CreateEncryptor();
            CryptoStream cs = new CryptoStream(ms, encryptor,
                CryptoStreamMode.Write);
            cs.Write(strBytes, 0, strBytes.Length);
            // Writes the padded final block into ms; without it ToArray would miss the last block
            // and decryption would fail.
            cs.FlushFinalBlock();
            byte[] encrypted = ms.ToArray();
            cs.Close();
            ms.Close();
            return System.Convert.ToBase64String(encrypted);
        }

        /// <summary>
        /// Reverses EncryptString: Base64-decodes, decrypts with the same derived key and IV, and
        /// reads the bytes back as UTF-8 text. A different key or damaged text makes the padding
        /// check throw.
        /// </summary>
        public static string DecryptString(string str, string key)
        {
            System.Text.Encoding enc = System.Text.Encoding.UTF8;
            byte[] TDESkey = enc.GetBytes(key);

            DESCryptoServiceProvider desp = new DESCryptoServiceProvider();
            desp.Key = ResizeBytesArray(TDESkey, desp.Key.Length);
            desp.IV = ResizeBytesArray(TDESkey, desp.IV.Length);

            // FromBase64String throws on text that is not Base64, such as a hand-edited settings
            // value.
            byte[] bytes = System.Convert.FromBase64String(str);
            System.IO.MemoryStream ms = new System.IO.MemoryStream(bytes);
            ICryptoTransform decryptor = desp.CreateDecryptor();
            CryptoStream cs = new CryptoStream(ms, decryptor,
                CryptoStreamMode.Read);
            System.IO.StreamReader sr = new System.IO.StreamReader(
                cs, System.Text.Encoding.UTF8);
            string result = sr.ReadToEnd();
            sr.Close();
            cs.Close();
            ms.Close();
            return result;
        }

        /// <summary>
        /// Fits a byte array to newSize. A shorter or equal input is copied and the rest left zero;
        /// a longer one is XOR-folded round the target, so with 10 bytes and newSize 8, bytes 8 and
        /// 9 are XORed into positions 0 and 1.
        /// </summary>
        private static byte[] ResizeBytesArray(byte[] bytes, int newSize)
        {
            byte[] newBytes = new byte[newSize];
            if (bytes.Length <= newSize)
            {
                for (int i = 0; i < bytes.Length; i++)
                    newBytes[i] = bytes[i];
            }
            else
            {
                int pos = 0;
                for (int i = 0; i < bytes.Length; i++)
                {
                    // newBytes starts zeroed, so the first pass simply stores each byte and later
                    // passes XOR onto it.
                    newBytes[pos++] ^= bytes[i];
                    if (pos >= newBytes.Length)
                        pos = 0;
                }
            }
            return newBytes;
        }

        /// <summary>
        /// Replaces each character the file system forbids in names with '-', so "a:b?" becomes
        /// "a-b-".
        /// </summary>
        public static string ValidFileName(string s)
        {
            string result = s;
            char[] InvalidChar = Path.GetInvalidFileNameChars();
            foreach (char c in InvalidChar)
            {
                result = result.Replace(c, '-');
            }

            return result;
        }

		/// <summary>
		/// Downloads a YouTube watch page's video into a new temp file named in FLVPath and returns
		/// the title cleaned for use as a file name. pageURL is the path after the host, such as
		/// "/watch?v=abc". The page is fetched, fetched again after login if it asks for one, title
		/// and length are scraped, the stream map is split into per-format URLs, and formats are
		/// tried in a fixed order until one answers. Runs on the worker thread, so every UI update
		/// goes through Invoke.
		/// </summary>
		private string getFLVRequest(string pageURL,int movQuality){
            Invoke((MethodInvoker)delegate { lblStatus.Text = m_ResourceManager.GetString("GettingLink"); });

            CookieCollection AccessCookie;


            System.Net.HttpWebRequest req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create("http://www.youtube.com" + pageURL);
            req.Method = "GET";

            // GetResponse throws on an HTTP error status; the exception leaves this method and
            // doConvert reports a download failure.
            System.Net.HttpWebResponse res = (System.Net.HttpWebResponse)req.GetResponse();

            System.IO.StreamReader streamReader = new System.IO.StreamReader(res.GetResponseStream());
            string result = streamReader.ReadToEnd();

            #region Youtubeのログインとページ再取得
            // A page containing "logging in" is treated as restricted: the code logs in, posts the
            // age confirmation with the cookies from the login response, and replaces result with
            // the page returned after confirming.
            if (result.IndexOf("logging in") > -1)
            {
                Invoke((MethodInvoker)delegate { lblStatus.Text = m_ResourceManager.GetString("MatureContent"); });

                /* ログインページへPOST
                      * Set-Cookie:SID、LOGIN_INFO */


                req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create("http://www.youtube.com/login");
                //リダイレクトしないように
                req.AllowAutoRedirect = false;
                // A fresh container makes the response's Set-Cookie values appear in res.Cookies
                // for reuse below.
                req.CookieContainer = new CookieContainer();
                req.ContentType = "application/x-www-form-urlencoded";
                req.Method = "POST";
                /* 認証ページへのポストデータ*/
                byte[] PostDataBytes = System.Text.Encoding.ASCII.GetBytes("current_form=loginForm&next_url="
                                     + System.Web.HttpUtility.UrlEncode(pageURL)
                                     + "&username=YOUR_USERNAME&password=YOUR_PASSWORD&action_login=Log%20In");

                System.IO.Stream PostStream = req.GetRequestStream();
                PostStream.Write(PostDataBytes, 0, PostDataBytes.Length);
                PostStream.Close();

                /* レスポンスを操作*/
                res = (System.Net.HttpWebResponse)req.GetResponse();

                /* 認証に必要なCookieをメンバに保存*/
                AccessCookie = res.Cookies;

                /* 認証ページ取得*/
                streamReader = new System.IO.StreamReader(res.GetResponseStream());
                result = streamReader.ReadToEnd();

                Invoke((MethodInvoker)delegate { lblStatus.Text = m_ResourceManager.GetString("MatureContentConfirming"); });
                // 年齢制限確認 ページのPOST
                req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create("http://www.youtube.com/verify_age?next_url=" + System.Web.HttpUtility.UrlEncode(pageURL));

                // Redirects are followed here, so result ends as the page next_url points to.
                req.AllowAutoRedirect = true;

                /* ヘッダに認証が入っているCookieを挿入*/
                req.CookieContainer = new CookieContainer();
                // Sends the cookies from the login response with the confirmation post.
                req.CookieContainer.Add(AccessCookie);
                req.ContentType = "application/x-www-form-urlencoded";
                req.Method = "POST";
                //ボディ
                PostDataBytes = System.Text.Encoding.ASCII.GetBytes("action_confirm=Confirm&next_url=" + System.Web.HttpUtility.UrlEncode(pageURL));

                PostStream = req.GetRequestStream();
                PostStream.Write(PostDataBytes, 0, PostDataBytes.Length);
                PostStream.Close();

                /* レスポンスを操作*/
                res = (System.Net.HttpWebResponse)req.GetResponse();

                // Adds cookies set by the confirmation to the same collection.
                AccessCookie.Add(res.Cookies);

                streamReader = new System.IO.StreamReader(res.GetResponseStream());
                result = streamReader.ReadToEnd();
            }
            #endregion

			// Newlines and tabs are removed so the title regex can match a title split over lines,
			// since '.' does not cross a newline.
			string remResult = result;
			remResult = remResult.Replace("\n","");
			remResult = remResult.Replace("\t","");
            
			// Group 2 holds the text before the final "-" ahead of "YouTube"; "<title>  Song  -
			// YouTube</title>" gives "Song  " after TrimStart. A page without such a title yields
			// an empty name.
			Match m = Regex.Match(remResult, @"<title>( *)(.*)( *)\-( *)YouTube( *)</title>", RegexOptions.Compiled);
			//ファイル名にできない文字列を置換
			string FLV_Name=m.Groups[2].ToString().TrimStart();
            // Removes the directional embedding entities and the right-to-left mark entity from
            // the title text.
            FLV_Name = FLV_Name.Replace("&#x202a;", "");
            FLV_Name = FLV_Name.Replace("&#x202c;", "");
            FLV_Name = FLV_Name.Replace("&rlm;", "");
            // Reserved characters become '_' here, so ';' is gone afterwards; that is why the
            // "&amp;" entity is matched later as "&amp_". ValidFileName covers whatever the system
            // still forbids.
            FLV_Name = Regex.Replace(FLV_Name, @"[\\/:,;*?""<>|]", "_");
			FLV_Name = FLV_Name.Replace('\\','-');
			FLV_Name = FLV_Name.Replace('¥','-');
			FLV_Name = FLV_Name.Replace('/','-');
			FLV_Name = FLV_Name.Replace('*','-');
			FLV_Name = FLV_Name.Replace('?','-');
			FLV_Name = FLV_Name.Replace("&quot;","-");
			FLV_Name = FLV_Name.Replace('<','-');
			FLV_Name = FLV_Name.Replace('>','-');
			FLV_Name = FLV_Name.Replace('|','-');
            // Restores '&' from the "&amp;" entity whose ';' was turned into '_' above.
            FLV_Name = FLV_Name.Replace("&amp_", "&");
            FLV_Name = ValidFileName(FLV_Name);

            //再生時間の取得
			try{
				// Reads the length from the unflattened page, "length_seconds": 213 giving 213;
				// when the key is missing the group is empty, int.Parse throws and mv_time becomes
				// 0.
				m = Regex.Match(result,"\"length_seconds\":( *)([0-9]*)", RegexOptions.Compiled);
                string mv_t = m.Groups[2].ToString();
                mv_t = mv_t.Trim();
                mv_time = int.Parse(mv_t);
			}catch(System.Exception){
				mv_time = 0;
			}
			Invoke((MethodInvoker)delegate { lblStatus.Text = m_ResourceManager.GetString("Downloading"); });

            //URLエンコードされたデータはurl_encoded_fmt_stream_mapにある 
            m = Regex.Match(result, "url_encoded_fmt_stream_map.*itag=[0-9][0-9]?", RegexOptions.Compiled);
            string s = m.Groups[0].ToString();
            s = s.Replace("url_encoded_fmt_stream_map\": \"", "");
            s = s.Replace("\\u0026", "&");
				
            // Entries are comma-separated, each describing one format and naming it with itag=N.
            string[] fmt_list = s.Split(',');

            // Each URL stays empty until an entry for its format is found; creating a request for
            // an empty address throws, which moves the fallbacks below to the next format.
            string fmt_url18 = "";
            string fmt_url22 = "";
            string fmt_url35 = "";
            string fmt_url37 = "";
            string fmt_url34 = "";
            string fmt_url5 = "";
            
            for (int i = 0; i < fmt_list.Length;i++ )
			{
                // Dropping "url=" puts the encoded stream address at the front, so after decoding,
                // the text before "&type=" is used as the request address.
                fmt_list[i] = fmt_list[i].Replace("url=","");
                // Checks run 37, 22, 18, 35, 34, 5 and the first one found in an entry wins for
                // that entry; a later entry with the same itag overwrites the earlier URL.
                if (fmt_list[i].Contains("itag=37"))
                {
                    fmt_url37 = System.Web.HttpUtility.UrlDecode(fmt_list[i]);
                    // IndexOf greater than 0 means "&type=" occurs after the start; everything
                    // from it on is cut off.
                    if (fmt_url37.IndexOf("&type=") > 0)
                    {
                        fmt_url37 = fmt_url37.Substring(0, fmt_url37.IndexOf("&type="));
                    }
                }
                else if (fmt_list[i].Contains("itag=22"))
                {
                    fmt_url22 = System.Web.HttpUtility.UrlDecode(fmt_list[i]);
                    if (fmt_url22.IndexOf("&type=") > 0)
                    {
                        fmt_url22 = fmt_url22.Substring(0, fmt_url22.IndexOf("&type="));
                    }
                }
                else if (fmt_list[i].Contains("itag=18"))
                {
                    fmt_url18 = System.Web.HttpUtility.UrlDecode(fmt_list[i]);
                    if (fmt_url18.IndexOf("&type=") > 0)
                    {
                        fmt_url18 = fmt_url18.Substring(0, fmt_url18.IndexOf("&type="));
                    }
                }
                else if (fmt_list[i].Contains("itag=35"))
                {
                    fmt_url35 = System.Web.HttpUtility.UrlDecode(fmt_list[i]);
                    if (fmt_url35.IndexOf("&type=") > 0)
                    {
                        fmt_url35 = fmt_url35.Substring(0, fmt_url35.IndexOf("&type="));
                    }
                }
                else if (fmt_list[i].Contains("itag=34"))
                {
                    fmt_url34 = System.Web.HttpUtility.UrlDecode(fmt_list[i]);
                    if (fmt_url34.IndexOf("&type=") > 0)
                    {
                        fmt_url34 = fmt_url34.Substring(0, fmt_url34.IndexOf("&type="));
                    }
                }
                else if (fmt_list[i].Contains("itag=5"))
                {
                    fmt_url5 = System.Web.HttpUtility.UrlDecode(fmt_list[i]);
                    if (fmt_url5.IndexOf("&type=") > 0)
                    {
                        fmt_url5 = fmt_url5.Substring(0, fmt_url5.IndexOf("&type="));
                    }
                }

			};

            // High quality tries 37, 22, 35, 18, 34, then 5, each only when the previous request
            // threw; standard quality tries 34 then 5. If the last attempt throws, the exception
            // leaves this method and doConvert reports a download failure.
            if (movQuality == MOV_QUALITY_HIGH)
            {
                bDownloadFmt22 = true;

                try
                {
                    req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(fmt_url37);
                    res = (System.Net.HttpWebResponse)req.GetResponse();
                }
                catch (Exception)
                {
                    try
                    {
                        req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(fmt_url22);
                        res = (System.Net.HttpWebResponse)req.GetResponse();
                    }
                    catch (Exception)
                    {
                        // From this point the file is not one of the 37/22 formats, so a
                        // no-convert save gets the .flv extension.
                        bDownloadFmt22 = false;
                        try
                        {
                            req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(fmt_url35);
                            res = (System.Net.HttpWebResponse)req.GetResponse();
                        }
                        catch (Exception)
                        {
                            try
                            {
                                req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(fmt_url18);
                                res = (System.Net.HttpWebResponse)req.GetResponse();
                            }
                            catch (Exception)
                            {
                                try
                                {
                                    req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(fmt_url34);
                                    res = (System.Net.HttpWebResponse)req.GetResponse();

                                }
                                catch (Exception)
                                {
                                    req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(fmt_url5);
                                    res = (System.Net.HttpWebResponse)req.GetResponse();
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                try
                {
                    req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(fmt_url34);
                    res = (System.Net.HttpWebResponse)req.GetResponse();
                }
                catch (Exception)
                {
                    req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(fmt_url5);
                    res = (System.Net.HttpWebResponse)req.GetResponse();
                }
            }

			// Path.GetTempFileName creates an empty file, so OpenWrite writes from the start with
			// nothing left over to truncate.
			Stream fileST = res.GetResponseStream();
			FLVPath = Path.GetTempFileName();
			Stream stFile = File.OpenWrite(FLVPath);
			try {
				// ContentLength is -1 when the server sends no length, and a negative Maximum
				// throws; the finally block still closes both streams.
				Invoke((MethodInvoker)delegate { progressBar.Maximum=(int)res.ContentLength; });
				int size;
				byte[] b = new byte[8192];
				// Copies in 8192-byte chunks until Read returns 0 or running is cleared by cancel;
				// doConvert checks running right after this returns.
				while (running)
				{
					size = fileST.Read( b, 0, b.Length );
					// Invoke blocks until the UI thread has added size, so the captured variable
					// cannot change before it is used.
					Invoke((MethodInvoker)delegate { progressBar.Value += size; });
					if( size > 0 ){
						stFile.Write( b, 0, size );
					}else{
						break;
					}
				}
			} finally {
				stFile.Close();
				fileST.Close();
			}
			Invoke((MethodInvoker)delegate { lblStatus.Text = m_ResourceManager.GetString("Downloaded"); });
			return FLV_Name;
		}
		/// <summary>
		/// Enables or disables the two get buttons and the URL box together.
		/// </summary>
		private void setGUI(bool enabled){
			btnGo.Enabled = enabled;
			txtURL.Enabled = enabled;
            btnGetMusic.Enabled = enabled;
		}


        /// <summary>
        /// 標準出力を読み取る
        /// </summary>
        private void readStdOut()
        {
            // Reads the transcoder's output line by line, sets the progress maximum from the first
            // reported duration and the value from each reported time, and shows the percentage.
            // Returns on cancel, after the stream ends and the process exits, or silently on any
            // exception.
            String s;
            Match m,m2;
            bool getDuration = true;

            try
            {
                /*標準出力をキャプチャ*/
                Invoke((MethodInvoker)delegate { lblStatus.Text = m_ResourceManager.GetString("Converting"); });
                // The transcoder writes its progress lines to standard error, so that stream is
                // read rather than standard output.
                StreamReader srStdOut = process.StandardError;

                // Starts from the scraped length; the first Duration line replaces it.
                Invoke((MethodInvoker)delegate { progressBar.Maximum = mv_time; });

                int t = 0;

                // The non-short-circuit '|' runs ReadLine on every pass, and the loop ends only
                // when the stream is exhausted and the process has exited.
                while (((s = srStdOut.ReadLine()) != null) | !(process.HasExited))
                {
                    // Cancel returns at once without stopping the process; doConvert kills it
                    // after this method returns.
                    if (!running)
                    {
                        return;
                    }
                    // stderr has ended but the transcoder is still finishing its output file
                    if (s == null)
                    {
                        process.WaitForExit();
                        continue;
                    }

                    if (getDuration)
                    {
                        // Only the first Duration line sets the maximum: "Duration: 00:03:25"
                        // gives 0*3600 + 3*60 + 25 = 205 seconds.
                        m = Regex.Match(s, @"Duration:\s*(\d\d):(\d\d):(\d\d)", RegexOptions.Compiled);

                        if (m.Success)
                        {
                            Invoke((MethodInvoker)delegate { progressBar.Maximum = int.Parse(m.Groups[1].Value) * 3600
                                + int.Parse(m.Groups[2].Value) * 60
                                + int.Parse(m.Groups[3].Value); });
                            getDuration = false;
                        }
                    }

                    // Takes the leading digits after "time=", so "time=102.40" gives 102.
                    m2 = Regex.Match(s, @"time=\s*(\d+)", RegexOptions.Compiled);
                    if (m2.Success)
                    {
                        Invoke((MethodInvoker)delegate { progressBar.Value = int.Parse(m2.Groups[1].Value); });
                    }
                    Invoke((MethodInvoker)delegate
                    {
                        // Integer percent: 102 * 100 / 205 gives 49; while either value is 0, t
                        // keeps its previous value. An exception from any Invoke, such as Value
                        // above Maximum, ends reading through the catch below.
                        if (progressBar.Value > 0 && progressBar.Maximum > 0)
                            t = progressBar.Value * 100 / progressBar.Maximum;
                        lblStatus.Text = t.ToString() + " % 完了";
                    });
                }
            }
            catch (System.Exception)
            {
                /* なにもしない */
            }
        }

        /// <summary>
        /// Processes queue row 0 from download to delivery on a pool thread, then removes that row
        /// and starts itself again while rows remain, so the queue drains one item at a time. Row
        /// columns: 0 URL, 1 destination label, 2 site, 3 conversion type, 4 target file, 5 usage,
        /// 6 aspect, 7 quality, as laid out by AddList. Each handled outcome (invalid site, cancel,
        /// download or conversion error, declined overwrite, success) removes row 0 and restarts
        /// the chain.
        /// </summary>
        private void doConvert()
        {
            String FLV_Name;
            string surl = listViewList.Items[0].Text;
            int mvqual = int.Parse(listViewList.Items[0].SubItems[7].Text);
            // Frame size: MOV_FOR_IPOD 320x240 or 320x180, MOV_FOR_IPHONE 480x320 or 480x270,
            // MOV_FOR_IPAD 1024x768 or 1024x576 for 4:3 and 16:9, and a single space for
            // MOV_FOR_PC so no size is forced.
            string size = "";
            if (int.Parse(listViewList.Items[0].SubItems[5].Text) == MOV_FOR_IPOD)
            {
                if (int.Parse(listViewList.Items[0].SubItems[6].Text) == ASSPECT_4_3)
                {
                    size = " -s 320x240 ";
                }
                else if (int.Parse(listViewList.Items[0].SubItems[6].Text) == ASSPECT_16_9)
                {
                    size = " -s 320x180 ";
                }
            }
            else if (int.Parse(listViewList.Items[0].SubItems[5].Text) == MOV_FOR_IPHONE)
            {
                if (int.Parse(listViewList.Items[0].SubItems[6].Text) == ASSPECT_4_3)
                {
                    size = " -s 480x320 ";
                }
                else if (int.Parse(listViewList.Items[0].SubItems[6].Text) == ASSPECT_16_9)
                {
                    size = " -s 480x270 ";
                }
            }
            else if (int.Parse(listViewList.Items[0].SubItems[5].Text) == MOV_FOR_IPAD)
            {
                if (int.Parse(listViewList.Items[0].SubItems[6].Text) == ASSPECT_4_3)
                {
                    size = " -s 1024x768 ";
                }
                else if (int.Parse(listViewList.Items[0].SubItems[6].Text) == ASSPECT_16_9)
                {
                    size = " -s 1024x576 ";
                }
            }
            else if (int.Parse(listViewList.Items[0].SubItems[5].Text) == MOV_FOR_PC)
            {
                size = " ";
            }
            // Cleared only by cancel or a failed nicovideo login; checked after the download and
            // again after conversion.
            this.running = true;
            bDownloadFmt22 = false;
            // Marks the active row with a light blue background and the in-progress icon at image
            // index 3.
            Invoke((MethodInvoker)delegate
            {
                listViewList.BeginUpdate();
                listViewList.Items[0].BackColor = Color.FromArgb(223, 237, 255);
                listViewList.Items[0].ImageIndex = 3;
                listViewList.EndUpdate();
            });
            try
            {
                string[] urlParts = surl.Split('/');
                switch (Int32.Parse(listViewList.Items[0].SubItems[2].Text))
                {
                    case 0:
                        FLV_Name = getFLVRequest("/" + urlParts[urlParts.Length - 1], mvqual);
                        break;
                    // Site 1 has no downloader; the marker name routes it to the invalid URL
                    // branch below.
                    case 1:
                        FLV_Name = "googlevideo";
                        break;
                    case 2:
                        FLV_Name = getSFLVRequest(surl);
                        break;
                    default:
                        FLV_Name = getFLVRequest("/" + urlParts[urlParts.Length - 1], mvqual);
                        break;
                }


                if (FLV_Name == "googlevideo")
                {
                    // The message box runs on the worker thread, which waits for OK before the row
                    // is removed.
                    MessageBox.Show("無効なURLです");
                    Invoke((MethodInvoker)delegate { progressBar.Value = 0; });
                    Invoke((MethodInvoker)delegate { this.setGUI(true); });

                    Invoke((MethodInvoker)delegate
                    {
                        listViewList.BeginUpdate();
                        listViewList.Items[0].Remove();
                        listViewList.EndUpdate();
                        if (listViewList.Items.Count >= 1)
                        {
                            doConvertDelegate doConvertDg = new doConvertDelegate(doConvert);
                            doConvertDg.BeginInvoke(null, null);
                        }
                    });
                    FLV_Name = "";
				    return;
                }
                // Covers both a cancel during the download and a failed nicovideo login, which
                // clears running and returns "error".
                if (!running)
                {
                    Invoke((MethodInvoker)delegate { progressBar.Value = 0; });
                    Invoke((MethodInvoker)delegate { lblStatus.Text = "中止しました"; });
                    Invoke((MethodInvoker)delegate { this.setGUI(true); });
                    Invoke((MethodInvoker)delegate
                    {
                        listViewList.BeginUpdate();
                        listViewList.Items[0].Remove();
                        listViewList.EndUpdate();
                        if (listViewList.Items.Count >= 1)
                        {
                            doConvertDelegate doConvertDg = new doConvertDelegate(doConvert);
                            doConvertDg.BeginInvoke(null, null);
                        }
                    });
                    return;
                }

            }
            catch (Exception e)
            {
                // Any exception from the download, including the last format request failing,
                // shows its full text and drops the row.
                MessageBox.Show(e.ToString());
                Invoke((MethodInvoker)delegate { lblStatus.Text = m_ResourceManager.GetString("ErrorFailedToDownload"); });
                Invoke((MethodInvoker)delegate { this.setGUI(true); });
                Invoke((MethodInvoker)delegate
                {
                    listViewList.BeginUpdate();
                    listViewList.Items[0].Remove();
                    listViewList.EndUpdate();
                    if (listViewList.Items.Count >= 1)
                    {
                        doConvertDelegate doConvertDg = new doConvertDelegate(doConvert);
                        doConvertDg.BeginInvoke(null, null);
                    }
                });
                return;
            }

			try{
				Invoke((MethodInvoker)delegate { lblStatus.Text = m_ResourceManager.GetString("StartingConversion"); });
				// The maximum is the temp file size only until readStdOut resets it to seconds.
				Invoke((MethodInvoker)delegate { progressBar.Maximum = (int)(new System.IO.FileInfo(this.FLVPath).Length); });
				Invoke((MethodInvoker)delegate { progressBar.Value = 0; });
				// Picks transcoder arguments by conversion type: 0, 1 and unknown types make an
				// ipod-format mp4, 2 an mpeg1 video written with .flv appended, 10 and 11 a 128k
				// mp3, 12 and 13 a 192k mp3. Output sits next to FLVPath, and -y lets the
				// transcoder overwrite an existing output.
				switch (int.Parse(listViewList.Items[0].SubItems[3].Text)){
					case MOV_CONVERT_TYPE_MP4_TO_ITUNES:
					case MOV_CONVERT_TYPE_MP4_TO_FILE:
						process.StartInfo.Arguments=" -y -i \"" + FLVPath + "\"" +
				        " -flags bitexact -vol 256  -vcodec libx264 " + size + " -r 30 -acodec libfaac -b 1500kb -t 5 -ac 2 -ar 48000 -ab 256k -vlevel 13 -coder 0 -f ipod \"" + FLVPath + ".mp4\"";
					break;
					case MOV_CONVERT_TYPE_MP1:
                        process.StartInfo.Arguments = " -y -i \"" + FLVPath + "\" -title \"" + FLV_Name +
				        "\" -flags bitexact -vol 256  -r 30 " + size + "  -b 1500kb -t 5 -f mpeg1video \"" + FLVPath + ".flv\"";
						break;
					case MOV_CONVERT_TYPE_MP3_TO_ITUNES:
					case MOV_CONVERT_TYPE_MP3_TO_FILE:
						process.StartInfo.Arguments=" -y -i \"" + FLVPath + "\" -ab 128k -t 5 -vol 256 -ar 44100 -f mp3 \"" + FLVPath + ".mp3\"";
						break;
					case MOV_CONVERT_TYPE_MP3_TO_FILE2 :
					case MOV_CONVERT_TYPE_MP3_TO_ITUNES2 :
                        process.StartInfo.Arguments = " -y -i \"" + FLVPath + "\" -ab 192k -t 5 -vol 256 -ar 44100 -f mp3 \"" + FLVPath + ".mp3\"";
						break;
                    case MOV_CONVERT_TYPE_NO_CONVERT:
						//なにもしない
						break;
					default:
                        process.StartInfo.Arguments = " -y -i \"" + FLVPath + "\"" +
				        " -flags bitexact -vol 256  -vcodec libx264 " + size + " -r 30 -acodec libfaac -b 1500kb -t 5 -ac 2 -ar 48000 -ab 256k -vlevel 13 -coder 0 -f ipod \"" + FLVPath + ".mp4\"";
						break;
				}
                // No-convert starts no process; the downloaded temp file itself is moved later.
                if (int.Parse(listViewList.Items[0].SubItems[3].Text) != MOV_CONVERT_TYPE_NO_CONVERT)
                {
                    // readStdOut blocks until the output ends and the process exits, or until
                    // cancel.
                    process.Start();
                    readStdOut();
                    if (!running)
                    {
                        if (process != null)
                        {
                            if (!process.HasExited)
                            {
                                // Kill is needed because readStdOut returns on cancel without
                                // waiting for the process.
                                process.Kill();
                            }
                        }
                        Invoke((MethodInvoker)delegate { progressBar.Value = 0; });
                        Invoke((MethodInvoker)delegate { this.setGUI(true); });
                        Invoke((MethodInvoker)delegate { lblStatus.Text = "中止しました"; });
                        Invoke((MethodInvoker)delegate
                        {
                            listViewList.BeginUpdate();
                            listViewList.Items[0].Remove();
                            listViewList.EndUpdate();
                            if (listViewList.Items.Count >= 1)
                            {
                                doConvertDelegate doConvertDg = new doConvertDelegate(doConvert);
                                doConvertDg.BeginInvoke(null, null);
                            }
                        });
                        return;
                    }
                }
			}catch(System.Exception)
            {
				Invoke((MethodInvoker)delegate { lblStatus.Text = m_ResourceManager.GetString("ErrorConverting"); });
				Invoke((MethodInvoker)delegate { progressBar.Value = 0; });
				Invoke((MethodInvoker)delegate { this.setGUI(true); });
				Invoke((MethodInvoker)delegate
				{
					listViewList.BeginUpdate();
					listViewList.Items[0].Remove();
					listViewList.EndUpdate();
					if (listViewList.Items.Count >= 1)
					{
						doConvertDelegate doConvertDg = new doConvertDelegate(doConvert);
						doConvertDg.BeginInvoke(null, null);
					}
				});
				return;
			}
			// Library targets get their subfolder created on demand before the move.
			switch (int.Parse(listViewList.Items[0].SubItems[3].Text))
            {
                case MOV_CONVERT_TYPE_MP4_TO_ITUNES :
					if(!Directory.Exists(itunes_path + MovDir)){
						Directory.CreateDirectory(itunes_path + MovDir);
					}
					break;
				case MOV_CONVERT_TYPE_MP3_TO_ITUNES :
				case MOV_CONVERT_TYPE_MP3_TO_ITUNES2 :
					if(!Directory.Exists(itunes_path + MusicDir)){
						Directory.CreateDirectory(itunes_path + MusicDir);
					}
					break;
			}
			switch (int.Parse(listViewList.Items[0].SubItems[3].Text)){
				case MOV_CONVERT_TYPE_MP4_TO_ITUNES :
		            // Appends '_' until the name is free: with "Song.mp4" taken the file becomes
		            // "Song_.mp4", then "Song__.mp4".
		            while(true){
                        if (!File.Exists(itunes_path + MovDir + FLV_Name + ".mp4"))
                        {
							break;
		                }else{
		                    FLV_Name = FLV_Name + "_";
		                }
		            }
		            // File.Move throws when the target exists, which the loop above avoids.
		            File.Move(FLVPath + ".mp4",itunes_path + MovDir + FLV_Name + ".mp4");
		            Invoke((MethodInvoker)delegate { lblStatus.Text = m_ResourceManager.GetString("Importing"); });

                    import.StartInfo.Arguments = "\"" + itunes_path + MovDir + FLV_Name + ".mp4" + "\"";
					import.Start();
					// ReadToEnd blocks until the helper closes its standard output; only exactly
					// "ok" counts as success.
					if(import.StandardOutput.ReadToEnd().Equals("ok")){
						Invoke((MethodInvoker)delegate { lblStatus.Text = m_ResourceManager.GetString("Done"); });
						import.Close();
                    }
                    else
                    {
                        Invoke((MethodInvoker)delegate { lblStatus.Text = m_ResourceManager.GetString("ErrorImporting"); });
						import.Close();
					}
                    // Brings focus back to the main window once the import helper has run.
                    Invoke((MethodInvoker)delegate { this.Focus(); });
                    break;
                // Same rename, move and import as the video case, into MusicDir with .mp3.
                case MOV_CONVERT_TYPE_MP3_TO_ITUNES :
		            while(true){
                        if (!File.Exists(itunes_path + MusicDir + FLV_Name + ".mp3"))
                        {
							break;
		                }else{
		                    FLV_Name = FLV_Name + "_";
		                }
		            }
		            File.Move(FLVPath + ".mp3",itunes_path + MusicDir + FLV_Name + ".mp3");
		            Invoke((MethodInvoker)delegate { lblStatus.Text = m_ResourceManager.GetString("Importing"); });
                    import.StartInfo.Arguments = "\"" + itunes_path + MusicDir + FLV_Name + ".mp3" + "\"";
					import.Start();
					if(import.StandardOutput.ReadToEnd().Equals("ok")){
						Invoke((MethodInvoker)delegate { lblStatus.Text = m_ResourceManager.GetString("Done"); });
						import.Close();
                    }
                    else
                    {
                        Invoke((MethodInvoker)delegate { lblStatus.Text = m_ResourceManager.GetString("ErrorImporting"); });
						import.Close();
					}
                    Invoke((MethodInvoker)delegate { this.Focus(); });
                    break;
                // 192k variant of the case above with identical handling.
                case MOV_CONVERT_TYPE_MP3_TO_ITUNES2 :
		            while(true){
                        if (!File.Exists(itunes_path + MusicDir + FLV_Name + ".mp3"))
                        {
							break;
		                }else{
		                    FLV_Name = FLV_Name + "_";
		                }
		            }
		            File.Move(FLVPath + ".mp3",itunes_path + MusicDir + FLV_Name + ".mp3");
		            Invoke((MethodInvoker)delegate { lblStatus.Text = m_ResourceManager.GetString("Importing"); });
                    import.StartInfo.Arguments = "\"" + itunes_path + MusicDir + FLV_Name + ".mp3" + "\"";
					import.Start();
					if(import.StandardOutput.ReadToEnd().Equals("ok")){
						Invoke((MethodInvoker)delegate { lblStatus.Text = m_ResourceManager.GetString("Done"); });
						import.Close();
                    }
                    else
                    {
                        Invoke((MethodInvoker)delegate { lblStatus.Text = m_ResourceManager.GetString("ErrorImporting"); });
						import.Close();
					}
                    Invoke((MethodInvoker)delegate { this.Focus(); });
                    break;
                // File targets: an existing file at the chosen path is deleted first, and if
                // DelFile returns "NG" because the user declined a retry, the row is dropped
                // without saving. The mpeg1 output was written with .flv appended and is moved to
                // the chosen name.
                case MOV_CONVERT_TYPE_MP1:
                    if (File.Exists(listViewList.Items[0].SubItems[4].Text))
                    {
                        if (DelFile(listViewList.Items[0].SubItems[4].Text) == "NG")
                        {
                            Invoke((MethodInvoker)delegate { lblStatus.Text = m_ResourceManager.GetString("Done"); });
                            Invoke((MethodInvoker)delegate { progressBar.Value = 0; });
                            Invoke((MethodInvoker)delegate { this.setGUI(true); });

                            Invoke((MethodInvoker)delegate
                            {
                                listViewList.BeginUpdate();
                                listViewList.Items[0].Remove();
                                listViewList.EndUpdate();
                                if (listViewList.Items.Count >= 1)
                                {
                                    doConvertDelegate doConvertDg = new doConvertDelegate(doConvert);
                                    doConvertDg.BeginInvoke(null, null);
                                }
                            });
                            return;
                        }
                        else
                        { }
                    }
                    // Deletion comes first because File.Move throws when the target already
                    // exists.
                    File.Move(FLVPath + ".flv", listViewList.Items[0].SubItems[4].Text);
                    Invoke((MethodInvoker)delegate { lblStatus.Text = m_ResourceManager.GetString("Done"); });
                    break;
                // Same overwrite check, then the 128k mp3 is moved to the chosen path.
                case MOV_CONVERT_TYPE_MP3_TO_FILE :
                    if (File.Exists(listViewList.Items[0].SubItems[4].Text))
                    {
                        if (DelFile(listViewList.Items[0].SubItems[4].Text) == "NG")
                        {
                            Invoke((MethodInvoker)delegate { lblStatus.Text = m_ResourceManager.GetString("Done"); });
                            Invoke((MethodInvoker)delegate { progressBar.Value = 0; });
                            Invoke((MethodInvoker)delegate { this.setGUI(true); });

                            Invoke((MethodInvoker)delegate
                            {
                                listViewList.BeginUpdate();
                                listViewList.Items[0].Remove();
                                listViewList.EndUpdate();
                                if (listViewList.Items.Count >= 1)
                                {
                                    doConvertDelegate doConvertDg = new doConvertDelegate(doConvert);
                                    doConvertDg.BeginInvoke(null, null);
                                }
                            });
                            return;
                        }
                        else
                        { }
                    }
					File.Move(FLVPath + ".mp3",listViewList.Items[0].SubItems[4].Text);
                    Invoke((MethodInvoker)delegate { lblStatus.Text = m_ResourceManager.GetString("Done"); });
                    break;
				// Same as above for the 192k mp3.
				case MOV_CONVERT_TYPE_MP3_TO_FILE2 :
                    if (File.Exists(listViewList.Items[0].SubItems[4].Text))
                    {
                        if (DelFile(listViewList.Items[0].SubItems[4].Text) == "NG")
                        {
                            Invoke((MethodInvoker)delegate { lblStatus.Text = m_ResourceManager.GetString("Done"); });
                            Invoke((MethodInvoker)delegate { progressBar.Value = 0; });
                            Invoke((MethodInvoker)delegate { this.setGUI(true); });

                            Invoke((MethodInvoker)delegate
                            {
                                listViewList.BeginUpdate();
                                listViewList.Items[0].Remove();
                                listViewList.EndUpdate();
                                if (listViewList.Items.Count >= 1)
                                {
                                    doConvertDelegate doConvertDg = new doConvertDelegate(doConvert);
                                    doConvertDg.BeginInvoke(null, null);
                                }
                            });
                            return;
                        }
                        else
                        { }
                    }
					File.Move(FLVPath + ".mp3",listViewList.Items[0].SubItems[4].Text);
                    Invoke((MethodInvoker)delegate { lblStatus.Text = m_ResourceManager.GetString("Done"); });
					break;
                // Same overwrite check, then the ipod-format mp4 is moved to the chosen path.
                case MOV_CONVERT_TYPE_MP4_TO_FILE:
                    if (File.Exists(listViewList.Items[0].SubItems[4].Text))
                    {
                        if (DelFile(listViewList.Items[0].SubItems[4].Text) == "NG")
                        {
                            Invoke((MethodInvoker)delegate { lblStatus.Text = m_ResourceManager.GetString("Done"); });
                            Invoke((MethodInvoker)delegate { progressBar.Value = 0; });
                            Invoke((MethodInvoker)delegate { this.setGUI(true); });

                            Invoke((MethodInvoker)delegate
                            {
                                listViewList.BeginUpdate();
                                listViewList.Items[0].Remove();
                                listViewList.EndUpdate();
                                if (listViewList.Items.Count >= 1)
                                {
                                    doConvertDelegate doConvertDg = new doConvertDelegate(doConvert);
                                    doConvertDg.BeginInvoke(null, null);
                                }
                            });
                            return;
                        }
                        else
                        { }
                    }
					File.Move(FLVPath + ".mp4",listViewList.Items[0].SubItems[4].Text);
					Invoke((MethodInvoker)delegate { lblStatus.Text = m_ResourceManager.GetString("Done"); });
					break;
                // No-convert: the raw download is moved and its extension set by bDownloadFmt22,
                // so a chosen "clip.mp4" is saved as "clip.flv" when neither format 37 nor 22 was
                // fetched.
                case MOV_CONVERT_TYPE_NO_CONVERT:
                    if (File.Exists(listViewList.Items[0].SubItems[4].Text))
                    {
                        if (DelFile(listViewList.Items[0].SubItems[4].Text) == "NG")
                        {
                            Invoke((MethodInvoker)delegate { lblStatus.Text = m_ResourceManager.GetString("Done"); });
                            Invoke((MethodInvoker)delegate { progressBar.Value = 0; });
                            Invoke((MethodInvoker)delegate { this.setGUI(true); });

                            Invoke((MethodInvoker)delegate
                            {
                                listViewList.BeginUpdate();
                                listViewList.Items[0].Remove();
                                listViewList.EndUpdate();
                                if (listViewList.Items.Count >= 1)
                                {
                                    doConvertDelegate doConvertDg = new doConvertDelegate(doConvert);
                                    doConvertDg.BeginInvoke(null, null);
                                }
                            });
                            return;
                        }
                        else
                        { }
                    }
                    if (bDownloadFmt22)
                    {
                        File.Move(FLVPath, Path.ChangeExtension(listViewList.Items[0].SubItems[4].Text, ".mp4"));
                    }
                    else
                    {
                        File.Move(FLVPath, Path.ChangeExtension(listViewList.Items[0].SubItems[4].Text, ".flv"));
                    }
					Invoke((MethodInvoker)delegate { lblStatus.Text = m_ResourceManager.GetString("Done"); });
					break;
				default:
					break;
			}
					
			// Success path: reset progress, re-enable the controls, then on the UI thread drop row
			// 0, log the title and URL, and start the next row.
			Invoke((MethodInvoker)delegate { progressBar.Value = 0; });
			Invoke((MethodInvoker)delegate { this.setGUI(true); });
            Invoke((MethodInvoker)delegate
            {
                listViewList.BeginUpdate();
                listViewList.Items[0].Remove();
                listViewList.EndUpdate();
                // AddLog touches listViewLog, so it runs inside this Invoke on the UI thread.
                AddLog(FLV_Name, surl);
                if (listViewList.Items.Count >= 1)
                {
                    doConvertDelegate doConvertDg = new doConvertDelegate(doConvert);
                    doConvertDg.BeginInvoke(null, null);
                }
            });
		}

        /// <summary>
        /// ダウンロードボタンをクリック
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント</param>
        private void btnGo_Click(object sender, System.EventArgs e)
		{
            // Opens the video menu at the cursor. High-quality items are enabled only when the URL
            // box holds a YouTube address, since getFLVRequest is the only downloader that reads
            // the quality.
            axWebBrowserMain.Focus();
            string validURL = txtURL.Text;

            if (Regex.IsMatch(validURL, @"http://(www\.){0,1}youtube.com", RegexOptions.Compiled) || Regex.IsMatch(validURL, @"http://(jp\.){0,1}youtube.com", RegexOptions.Compiled))
            {
                ForIPodHighQualitySizeNomalToolStripMenuItem.Enabled = true;
                ForIPodHighQualitySizeWideToolStripMenuItem.Enabled = true;
                ForIPhoneHighQualitySizeNomalToolStripMenuItem.Enabled = true;
                ForIPhoneHighQualitySizeWideToolStripMenuItem.Enabled = true;
                ForIPadHighQualitySizeNomalToolStripMenuItem.Enabled = true;
                ForIPadHighQualitySizeWideToolStripMenuItem.Enabled = true;
                ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem.Enabled = true;
                ToFileSizeiPodHighQualitySizeWideToolStripMenuItem.Enabled = true;
                ToFileSizeiPhoneHighQualitySizeWideToolStripMenuItem.Enabled = true;
                ToFileSizeiPhoneHighQualitySizeStandardToolStripMenuItem.Enabled = true;
                ToFileSizeiPadHighQualitySizeStandardToolStripMenuItem.Enabled = true;
                ToFileSizeiPadHighQualitySizeWideToolStripMenuItem.Enabled = true;
                ToFileNoChangeHighQualityToolStripMenuItem.Enabled = true;
            }
            else
            {
                ForIPodHighQualitySizeNomalToolStripMenuItem.Enabled = false;
                ForIPodHighQualitySizeWideToolStripMenuItem.Enabled = false;
                ForIPhoneHighQualitySizeNomalToolStripMenuItem.Enabled = false;
                ForIPhoneHighQualitySizeWideToolStripMenuItem.Enabled = false;
                ForIPadHighQualitySizeNomalToolStripMenuItem.Enabled = false;
                ForIPadHighQualitySizeWideToolStripMenuItem.Enabled = false;
                ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem.Enabled = false;
                ToFileSizeiPodHighQualitySizeWideToolStripMenuItem.Enabled = false;
                ToFileSizeiPhoneHighQualitySizeStandardToolStripMenuItem.Enabled = false;
                ToFileSizeiPhoneHighQualitySizeWideToolStripMenuItem.Enabled = false;
                ToFileSizeiPadHighQualitySizeStandardToolStripMenuItem.Enabled = false;
                ToFileSizeiPadHighQualitySizeWideToolStripMenuItem.Enabled = false;
                ToFileNoChangeHighQualityToolStripMenuItem.Enabled = false;
            }
            contextMenuStripMovieGet.Show(Cursor.Position.X, Cursor.Position.Y);
		}

        /// <summary>
        /// Startup: enforces one running instance, fixes the UI culture, prepares the application
        /// folders, loads settings and the download log, then opens the start page.
        /// </summary>
        private void FormMain_Load(object sender, System.EventArgs e)
        {
            //画面を中央へ表示
            Rectangle r = Screen.PrimaryScreen.WorkingArea;
            // Centers on the primary screen's working area; a 1280-pixel-wide area and a
            // 992-pixel-wide form give Left = (1280 - 992) / 2 = 144.
            this.Left = (r.Width - this.Width) / 2;
            this.Top = (r.Height - this.Height) / 2;

            //起動チェック
            mutex = new System.Threading.Mutex(false, "uPod_mini");
            // WaitOne(0) returns at once; false means another process already holds the named
            // mutex, so this one exits.
            if (!mutex.WaitOne(0, false))
            {
                MessageBox.Show("既に起動しています。");
                Application.Exit();
            }

            // ja-JP makes m_ResourceManager return the Japanese strings; setting the default UI
            // culture as well covers threads that have not set their own, such as the worker
            // threads.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ja-JP");
            System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            // Under Mono a message box shown from the download worker leaves a WinForms synchronization context on
            // that pool thread, and network completions that later run there wait for ever; Windows leaves none.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            //ファイルのダウンロードパスを取得			
            DestinationPath = Directory.GetCurrentDirectory();
            // Personal is the user's documents folder; a separator is ensured before the
            // application folder name is appended.
            DocPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);//ユーザのドキュメントフォルダー
            MovDir = @"movie\";
            MusicDir = @"music\";
            if (!DocPath.EndsWith(Path.DirectorySeparatorChar + ""))
            {
                DocPath = DocPath + Path.DirectorySeparatorChar;
            }
            DocPath = DocPath + @"upod_mini\";
            if (!DestinationPath.EndsWith(Path.DirectorySeparatorChar + ""))
            {
                DestinationPath = DestinationPath + Path.DirectorySeparatorChar;
            }
            //ユーザーディレクトリにアプリケーションディレクトリ作成
            if (!Directory.Exists(DocPath))
            {
                Directory.CreateDirectory(DocPath);
            }
            //ユーザーディレクトリにアプリケーションディレクトリ作成
            if (!Directory.Exists(DocPath + @"temp\"))
            {
                Directory.CreateDirectory(DocPath + @"temp\");
            }
            // Local music and movie folders match MusicDir and MovDir, which are used when
            // itunes_path falls back to DocPath.
            if (!Directory.Exists(DocPath + MusicDir))
            {
                Directory.CreateDirectory(DocPath + MusicDir);
            }
            if (!Directory.Exists(DocPath + MovDir))
            {
                Directory.CreateDirectory(DocPath + MovDir);
            }

            //設定の読み込み
            StringBuilder sb = new StringBuilder(1024);
            // A 1024-character buffer is reused across calls, each read overwriting it.
            // itunes_pass defaults to DocPath and homepage to "0" when the file or key is missing.
            IniFileHandler.GetPrivateProfileString("general", "itunes_pass", DocPath, sb, (uint)(sb.Capacity), DocPath + "settings.ini");
            itunes_path = sb.ToString();
            IniFileHandler.GetPrivateProfileString("general", "homepage", "0", sb, (uint)(sb.Capacity), DocPath + "settings.ini");
            homepage = sb.ToString();

            IniFileHandler.GetPrivateProfileString("general", "n_id", "", sb, (uint)(sb.Capacity), DocPath + "settings.ini");
            // Stored credentials are decrypted with the same key string that
            // 設定ToolStripMenuItem_Click encrypts with; empty values stay empty without decrypting.
            if (sb.ToString().Length != 0)
            {
                n_id = DecryptString(sb.ToString(), "YOUR_ENCRYPTION_KEY");
            }
            else
            {
                n_id = "";
            }
            IniFileHandler.GetPrivateProfileString("general", "n_pw", "", sb, (uint)(sb.Capacity), DocPath + "settings.ini");
            if (sb.ToString().Length != 0)
            {
                n_pw = DecryptString(sb.ToString(), "YOUR_ENCRYPTION_KEY");
            }
            else
            {
                n_pw = "";
            }
            // A configured folder that no longer exists falls back to DocPath.
            if (!Directory.Exists(itunes_path))
            {
                itunes_path = DocPath;
            }
            // Without a settings file the settings dialog opens at once; confirming it writes
            // settings.ini.
            if (!File.Exists(DocPath + "settings.ini"))
            {
                設定ToolStripMenuItem_Click(this, e);
            }
            // Adds the trailing separator so MovDir and MusicDir can be appended directly.
            if (!itunes_path.EndsWith(Path.DirectorySeparatorChar + ""))
            {
                itunes_path = itunes_path + Path.DirectorySeparatorChar;
            }

            //リストの作成
            listViewItemSorter = new ListViewItemComparer();
            // All three log columns (time, title, URL) compare as strings, so times sort by their
            // text.
            ListViewItemComparer.ComparerMode[] columnModes ={
                    ListViewItemComparer.ComparerMode.String,
                    ListViewItemComparer.ComparerMode.String,
                    ListViewItemComparer.ComparerMode.String
                };
            listViewItemSorter.ColumnModes = columnModes;
            listViewLog.ListViewItemSorter = listViewItemSorter;
            load_log();

            //ホーム
            string dialogURL = "";
            // A non-numeric homepage value makes int.Parse throw here.
            switch (int.Parse(homepage))
            {
                case 0:
                    dialogURL = "http://www.youtube.com/";
                    break;
                case 1:
                    dialogURL = "http://video.google.com/";
                    break;
                // With a stored id the browser goes straight through niconicoLogin and the method
                // returns early; without one the public top page opens.
                case 2:
                    
                    if (n_id.Length != 0)
                    {
                        dialogURL = "https://secure.nicovideo.jp/secure/login?site=niconico&mail=" + n_id + "&password="+n_pw;
                        niconicoLogin(n_id, n_pw, "");
                        DLSite = 0;
                        return;
                    }
                    else
                    {
                        dialogURL = "http://www.nicovideo.jp/";
                    }
                    break;
                default:
                    dialogURL = "http://www.youtube.com/";
                    break;
            }
            axWebBrowserMain.Navigate(dialogURL);
            DLSite = 0;
  
           
        }

		/// <summary>
        /// [←]ボタンをクリック
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント</param>
        private void BtnPrev_Click(object sender, System.EventArgs e)
		{
            axWebBrowserMain.Focus();
            axWebBrowserMain.GoBack();
		}

		/// <summary>
        /// 移動をクリック
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント</param>
        private void BtnNavigate_Click(object sender, System.EventArgs e)
		{
            // Strips the "cant_login" marker, which makes axWebBrowserMain_BeforeNavigate2 skip
            // its automatic login, and navigates only when the address differs from the current
            // one.
            txtURL.Text = txtURL.Text.Replace("cant_login", "");
            if (txtURL.Text != axWebBrowserMain.LocationURL)
            {
                axWebBrowserMain.Navigate(txtURL.Text);
            }
		}

		/// <summary>
        /// 更新をクリック
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント</param>
        private void BtnReload_Click(object sender, System.EventArgs e)
		{
            axWebBrowserMain.Focus();
            axWebBrowserMain.Navigate(txtURL.Text);
		}

		/// <summary>
        /// [→]ボタンをクリック
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント</param>
        private void BtnNext_Click(object sender, System.EventArgs e)
		{
            axWebBrowserMain.Focus();
            axWebBrowserMain.GoForward();
		}

		/// <summary>
        /// ホームをクリック
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント</param>
        private void BtnHome_Click(object sender, System.EventArgs e)
		{
            axWebBrowserMain.Focus();
            contextMenuStripHome.Show(Cursor.Position.X, Cursor.Position.Y);
		}

		/// <summary>
        /// アドレスバーでキーイベント
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント</param>
        private void txtURL_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter presses the navigate button; setting KeyChar to 0 stops the text box from
			// handling the key itself.
			if(e.KeyChar == (char)Keys.Enter)
			{
				BtnNavigate.PerformClick();
				
				e.KeyChar=(char)0;
			}
		}

        /// <summary>
        /// Opens the music menu; as in btnGo_Click, high-quality items are enabled only for YouTube
        /// addresses.
        /// </summary>
        private void btnGetMusic_Click(object sender, EventArgs e)
        {
            axWebBrowserMain.Focus();
            string validURL = txtURL.Text;

            if (Regex.IsMatch(validURL, @"http://(www\.){0,1}youtube.com", RegexOptions.Compiled) || Regex.IsMatch(validURL, @"http://(jp\.){0,1}youtube.com", RegexOptions.Compiled))
            {
                ToiTunesHighQualityToolStripMenuItem.Enabled = true;
                ToFileHighQualityToolStripMenuItem.Enabled = true;
                
            }
            else
            {
                ToiTunesHighQualityToolStripMenuItem.Enabled = false;
                ToFileHighQualityToolStripMenuItem.Enabled = false;
            }
            contextMenuStripMusicGet.Show(Cursor.Position.X, Cursor.Position.Y);
        }

        /// <summary>
        /// Maps a menu Tag code to quality: 20, 21, 40, 41, 60, 71, 81, 110 and 111 give HIGH;
        /// every other code, listed or not, gives STANDARD.
        /// </summary>
        private int MakeID2Quality(string makeid)
        {
            if (makeid.Equals("20") || makeid.Equals("21") || makeid.Equals("40") || makeid.Equals("41") || makeid.Equals("60") || makeid.Equals("71") || makeid.Equals("81") || makeid.Equals("110") || makeid.Equals("111"))
            {
                return MOV_QUALITY_HIGH;
            }
            else if (makeid.Equals("10") || makeid.Equals("11") || makeid.Equals("30") || makeid.Equals("31") || makeid.Equals("50") || makeid.Equals("70") || makeid.Equals("80") || makeid.Equals("100") || makeid.Equals("101"))
            {
                return MOV_QUALITY_STANDARD;
            }
            else
            {
                return MOV_QUALITY_STANDARD;
            }
        }

        /// <summary>
        /// Even codes mean 4:3 and odd codes 16:9: "110" gives 4:3, "21" gives 16:9. Int16.Parse
        /// throws on a non-numeric Tag.
        /// </summary>
        private int MakeID2Asspect(string makeid)
        {
            int id = Int16.Parse(makeid);
            if (id % 2 == 0)
            {
                return ASSPECT_4_3;
            }
            return ASSPECT_16_9;
        }

        /// <summary>
        /// Maps a Tag code to device: 10, 11, 20, 21 MOV_FOR_IPOD; 30, 31, 40, 41 MOV_FOR_IPHONE;
        /// 100, 101, 110, 111 MOV_FOR_IPAD; 50 and 60 MOV_FOR_PC; anything else, including the
        /// audio codes 70 to 81, MOV_FOR_IPOD.
        /// </summary>
        private int MakeID2Usage(string makeid)
        {
            if (makeid.Equals("10") || makeid.Equals("11") || makeid.Equals("20") || makeid.Equals("21"))
            {
                return MOV_FOR_IPOD;
            }
            else if (makeid.Equals("30") || makeid.Equals("31") || makeid.Equals("40") || makeid.Equals("41"))
            {
                return MOV_FOR_IPHONE;
            }
            else if (makeid.Equals("100") || makeid.Equals("101") || makeid.Equals("110") || makeid.Equals("111"))
            {
                return MOV_FOR_IPAD;
            }
            else if (makeid.Equals("50") || makeid.Equals("60"))
            {
                return MOV_FOR_PC;
            }
            else
            {
                return MOV_FOR_IPOD;
            }
        }

        /// <summary>
        /// A negative dialogIndex marks the library path: 70 gives MP3_TO_ITUNES, 71
        /// MP3_TO_ITUNES2, video codes MP4_TO_ITUNES. Otherwise 80 gives MP3_TO_FILE, 81
        /// MP3_TO_FILE2, and other codes return the save dialog's value unchanged: FilterIndex 1
        /// (mp4) gives MP4_TO_FILE, 2 (flv) gives MP1, and the no-convert dialog passes 4.
        /// </summary>
        private int MakeID2ConvertType(string makeid, int dialogIndex)
        {
            if (dialogIndex < 0)
            {
                if (makeid.Equals("70"))
                {
                    return MOV_CONVERT_TYPE_MP3_TO_ITUNES;
                }
                else if (makeid.Equals("71"))
                {
                    return MOV_CONVERT_TYPE_MP3_TO_ITUNES2;
                }
                return MOV_CONVERT_TYPE_MP4_TO_ITUNES;
            }
            else
            {
                if (makeid.Equals("80"))
                {
                    return MOV_CONVERT_TYPE_MP3_TO_FILE;
                }
                else if (makeid.Equals("81"))
                {
                    return MOV_CONVERT_TYPE_MP3_TO_FILE2;
                }
                else
                {
                    return dialogIndex;
                }
            }
        }

        /// <summary>
        /// ブラウザ/リスト切り替えボタンをクリック
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント</param>
        private void BtnTabChange_Click(object sender, EventArgs e)
		{
            // Toggles between the browser page (0) and the queue page (1);
            // tabControl1_SelectedIndexChanged then updates the button text.
            axWebBrowserMain.Focus();
            if (tabControl1.SelectedIndex == 0)
            {
                tabControl1.SelectedIndex = 1;
			}else{
                tabControl1.SelectedIndex = 0;
			}
		}
		/// <summary>
        /// タブの選択が変化
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント</param>
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // The button text names the page a click will switch to.
            if (tabControl1.SelectedIndex == 0)
            {
				BtnTabChange.Text = "リストを表示";
			}else{
				BtnTabChange.Text = "ブラウザを表示";
			}
		}
        private void statusStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        #region メニュー
        /// <summary>
        /// 設定をクリック
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント</param>
        private void 設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks, and only OK writes settings. The static itunes_path, n_id, n_pw
            // and homepage are written as they stand after the dialog closes; credentials are
            // encrypted first, and an empty one writes an empty key, which FormMain_Load reads
            // back as empty.
            formConfig = new FormConfig();
            if (formConfig.ShowDialog() == DialogResult.OK)
            {
                IniFileHandler.WritePrivateProfileString("general", "itunes_pass", itunes_path, DocPath + "settings.ini");
                if (n_id.Length != 0)
                {
                    IniFileHandler.WritePrivateProfileString("general", "n_id", EncryptString(n_id,"YOUR_ENCRYPTION_KEY"), DocPath + "settings.ini");
                }
                else
                {
                    IniFileHandler.WritePrivateProfileString("general", "n_id", "", DocPath + "settings.ini");
                }
                if (n_pw.Length != 0)
                {
                    IniFileHandler.WritePrivateProfileString("general", "n_pw", EncryptString(n_pw, "YOUR_ENCRYPTION_KEY"), DocPath + "settings.ini");
                }
                else
                {
                    IniFileHandler.WritePrivateProfileString("general", "n_pw", "", DocPath + "settings.ini");
                }
                IniFileHandler.WritePrivateProfileString("general", "homepage", homepage, DocPath + "settings.ini");
            }
        }

        #endregion

        #region ムービーダウンロードログ

        /// <summary>
        /// Loads the comma-separated log written by AddLog, read as Shift_JIS, into listViewLog; a
        /// row with fewer than three fields makes the indexing throw.
        /// </summary>
        private void load_log()
        {
            if (!File.Exists(DocPath + "upod_mini.log"))
            {
                return;
            }
            TextFieldParser parser = new TextFieldParser(DocPath + "upod_mini.log",System.Text.Encoding.GetEncoding("Shift_JIS"));
            parser.TextFieldType = FieldType.Delimited;
            parser.SetDelimiters(",");

            // BeginUpdate and EndUpdate suspend repainting while rows are added.
            listViewLog.BeginUpdate();
            while (!parser.EndOfData)
            {
                // 行を読み込んで配列に格納
                string[] row = parser.ReadFields();
                // 文字列型配列をListViewItem型配列に変換
                // ここで ListView の列数分の要素を作る
                System.Windows.Forms.ListViewItem item = new ListViewItem(row[0]);
                item.SubItems.Add(row[1]);
                item.SubItems.Add(row[2]);

                // ListViewItem型配列を ListView に割り当て
                listViewLog.Items.Add(item);
            }
            listViewLog.EndUpdate();
            // ファイルを閉じる
            parser.Close();
        }
        #endregion

        #region ニコ動へのログイン
        /// <summary>
        /// Logs in to nicovideo inside the browser by posting the login form with Navigate2.
        /// etcword is appended to the body unchanged, so callers pass it already encoded, such as
        /// "&amp;next_url=" followed by an encoded address.
        /// </summary>
        private void niconicoLogin(string mail,string password,string etcword)
        {
            string postData = "site=niconico&mail=" + HttpUtility.UrlEncode(mail) + "&password=" + HttpUtility.UrlEncode(password);
            if (!etcword.Equals(""))
            {
                postData += etcword;
            }
            // The header block ends with CRLF, as the browser control expects for additional
            // headers.
            object Headers = "Content-Type: application/x-www-form-urlencoded\r\n";
            object PostData = System.Text.Encoding.UTF8.GetBytes(postData);

            object Flags = "";
            object targetFrameName = "";
            object PostURL = "https://secure.nicovideo.jp/secure/login.php";

            axWebBrowserMain.Navigate2(ref PostURL, ref Flags, ref targetFrameName, ref PostData, ref Headers);
        }
        #endregion

        #region リストに登録
        /// <summary>
        /// ダウンロード/リストにアイテムを加える
        /// </summary>
        /// <param name="url">アドレス</param>
        private void AddList(String url, int site, int mode, String filepath,int usage,int asspect,int quality)
        {
            // The site number doubles as image index, so the row shows that site's icon.
            ListViewItem item = new ListViewItem(url,site);
            // Column 1 shows where the result goes; an unknown mode shows a message and adds no
            // row.
            switch(mode){
                case MOV_CONVERT_TYPE_MP4_TO_ITUNES:
                case MOV_CONVERT_TYPE_MP3_TO_ITUNES:
                    item.SubItems.Add("iTunes へインポート");
					break;
				case MOV_CONVERT_TYPE_MP3_TO_ITUNES2 :
                    item.SubItems.Add("iTunes へインポート");
					break;
				case MOV_CONVERT_TYPE_MP4_TO_FILE:
				case MOV_CONVERT_TYPE_MP1:
                case MOV_CONVERT_TYPE_NO_CONVERT:
				case MOV_CONVERT_TYPE_MP3_TO_FILE:
					item.SubItems.Add("ファイルに保存");
					break;
                case MOV_CONVERT_TYPE_MP3_TO_FILE2 :
					item.SubItems.Add("ファイルに保存");
					break;
                default:
                    MessageBox.Show("リストの追加に失敗しました");
                    return;
            }
            // Further columns read back by doConvert, all as text: 2 site, 3 mode, 4 target path,
            // 5 usage, 6 aspect, 7 quality.
            item.SubItems.Add(site.ToString());
            item.SubItems.Add(mode.ToString());
            item.SubItems.Add(filepath);
            item.SubItems.Add(usage.ToString());
            item.SubItems.Add(asspect.ToString());
            item.SubItems.Add(quality.ToString());
			listViewList.BeginUpdate();
			listViewList.Items.Add(item);
			listViewList.EndUpdate();
		}
		#endregion

        /// <summary>
        /// Exits the message loop, closing every open form.
        /// </summary>
        private void 終了XToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }


        /// <summary>
        /// nicovideo counterpart of getFLVRequest: logs in with n_id and n_pw through
        /// HttpWebRequest, apart from the browser session, reads the title from the watch page,
        /// asks the getflv API for the stream address and length, and downloads to FLVPath.
        /// Failures caught here clear running and return "error", which doConvert handles like a
        /// cancel.
        /// </summary>
        private string getSFLVRequest(string pageURL)
        {
            Invoke((MethodInvoker)delegate { lblStatus.Text = m_ResourceManager.GetString("GettingLink"); });
            // cookie

            System.Net.CookieContainer container;
            byte[] postDataBytes;

            container = new System.Net.CookieContainer();
            // Both fields are URL-encoded, which leaves only ASCII, so ASCII bytes carry them
            // unchanged.
            string sPostData = "site=niconico&mail=" + HttpUtility.UrlEncode(n_id) + "&password=" + HttpUtility.UrlEncode(n_pw);

            postDataBytes = System.Text.Encoding.ASCII.GetBytes(sPostData);
            System.Net.HttpWebRequest req;
            System.Net.HttpWebResponse res;

            req = (System.Net.HttpWebRequest)
                (System.Net.HttpWebRequest.Create("https://secure.nicovideo.jp/secure/login.php"));
            req.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 2.0.50727)";
            // One cookie container is shared by every request here, so the session cookies from
            // login go with the page, API and video requests.
            req.CookieContainer = container;

            req.Method = "POST";
            req.ContentType = "application/x-www-form-urlencoded";
            req.ContentLength = postDataBytes.Length;
            Stream reqStream = req.GetRequestStream();
            reqStream.Write(postDataBytes, 0, postDataBytes.Length);
            reqStream.Close();

            res = (System.Net.HttpWebResponse)req.GetResponse();

            NameValueCollection headerCollection = res.Headers;
            // An authflag of "0" means the login failed. Without the header GetValues returns
            // null, the indexing throws, and doConvert reports a download failure.
            string[] returnHeader = headerCollection.GetValues("x-niconico-authflag");
            if (returnHeader[0] == "0")
            {
                MessageBox.Show("ログインできませんでした。\nユーザーIDの設定が間違っているか、メンテナンス中の可能性があります。");
                running = false;
                return "error";
            }

            StreamReader reader;
            reader = new StreamReader(res.GetResponseStream());
            string result;
            result = reader.ReadToEnd();


            req = (System.Net.HttpWebRequest)
                System.Net.HttpWebRequest.Create(pageURL);
            req.CookieContainer = container;
            req.Method = "GET";
            res = (System.Net.HttpWebResponse)req.GetResponse();

            reader = new StreamReader(res.GetResponseStream());
            result = reader.ReadToEnd();
            // Group 1 is the title text up to the first hyphen character in the pattern, then
            // trimmed.
            Match m = Regex.Match(result, @"<title>(.+?)‐(.+?)</title>", RegexOptions.Compiled);
            string FLV_Name = m.Groups[1].ToString().Trim();
            // Same clean-up as getFLVRequest, plus the apostrophe entity, whose ';' has become
            // '_', restored to "'".
            FLV_Name = Regex.Replace(FLV_Name, @"[\\/:,;*?""<>|]", "_");
            FLV_Name = FLV_Name.Replace('\\', '-');
            FLV_Name = FLV_Name.Replace('¥', '-');
            FLV_Name = FLV_Name.Replace('/', '-');
            FLV_Name = FLV_Name.Replace('*', '-');
            FLV_Name = FLV_Name.Replace('?', '-');
            FLV_Name = FLV_Name.Replace("&quot;", "-");
            FLV_Name = FLV_Name.Replace('<', '-');
            FLV_Name = FLV_Name.Replace('>', '-');
            FLV_Name = FLV_Name.Replace('|', '-');
            FLV_Name = FLV_Name.Replace("&amp_", "&");
            FLV_Name = FLV_Name.Replace("&#39_", "'");
            FLV_Name = ValidFileName(FLV_Name);
            Invoke((MethodInvoker)delegate { lblStatus.Text = m_ResourceManager.GetString("Downloading"); });

            //レスポンスデータを解析
            m = Regex.Match(pageURL, @"watch/(.+?)$", RegexOptions.Compiled);
            string sm_no = m.Groups[1].ToString();
            string[] idParts = sm_no.Split('?');
            sm_no = idParts[0];
            req = (System.Net.HttpWebRequest)
                System.Net.HttpWebRequest.Create("http://www.nicovideo.jp/api/getflv?v=" + sm_no);
            req.CookieContainer = container;
            req.Method = "GET";

            res = (System.Net.HttpWebResponse)req.GetResponse();
            reader = new StreamReader(res.GetResponseStream());
            result = reader.ReadToEnd();
            System.Text.Encoding get_encode = System.Text.Encoding.GetEncoding("shift_jis");
            // The API answer is a query string, decoded as Shift_JIS and split on '&'; the code
            // reads the length from field 1 and the video address from field 2, by position.
            result = System.Web.HttpUtility.UrlDecode(result, get_encode);
            string[] getResponseData = result.Split('&');
            try
            {
                // The last three digits are dropped: 125400 gives (125400 - 400) / 1000 = 125. A
                // missing or malformed value sets 0.
                m = Regex.Match(getResponseData[1], @"l=(\d+?)$", RegexOptions.Compiled);
                mv_time = Int32.Parse(m.Groups[1].ToString());
                mv_time = (mv_time - (mv_time % 1000)) / 1000;

            }
            catch (System.Exception)
            {
                mv_time = 0;
            }
            m = Regex.Match(getResponseData[2], @"url=(.+?)$");
            // The address is decoded once more, since it was encoded inside the already decoded
            // answer.
            string niconicoURL = System.Web.HttpUtility.UrlDecode(m.Groups[1].ToString(), get_encode);

            try
            {
                req = (System.Net.HttpWebRequest)
                    HttpWebRequest.Create(niconicoURL);
                req.CookieContainer = container;

            }
            catch (System.Exception egetFLV)
            {
                System.Windows.Forms.MessageBox.Show(egetFLV.ToString());
                running = false;
                return "error";
            }

            try
            {
                res = (System.Net.HttpWebResponse)req.GetResponse();

            }
            catch (System.Exception egetFLV)
            {
                System.Windows.Forms.MessageBox.Show(egetFLV.ToString());
                running = false;
                return "error";
            }
            // Same chunked copy as getFLVRequest, ending at end of stream or on cancel.
            Stream fileST = res.GetResponseStream();
            FLVPath = Path.GetTempFileName();
            Stream stFile = File.OpenWrite(FLVPath);
            try
            {
                Invoke((MethodInvoker)delegate { progressBar.Maximum = (int)res.ContentLength; });
                int size;
                byte[] b = new byte[8192];
                while (running)
                {
                    size = fileST.Read(b, 0, b.Length);

                    Invoke((MethodInvoker)delegate { progressBar.Value += size; });
                    if (size > 0)
                    {
                        stFile.Write(b, 0, size);
                    }
                    else
                    {
                        break;
                    }
                }
            }
            finally
            {
                stFile.Close();
                fileST.Close();
            }
            Invoke((MethodInvoker)delegate { lblStatus.Text = m_ResourceManager.GetString("Downloaded"); });
          
            return FLV_Name;
        }
        /// <summary>
        /// Deletes a file and returns "OK"; on failure it asks whether to retry, and Yes retries
        /// recursively until the delete succeeds or the user answers No, which returns "NG".
        /// </summary>
        private String DelFile(String path)
        {
            string ret;
            try
            {
                ret = "OK";
                File.Delete(path);
            }
            catch (Exception)
            {
                ret = "NG";
                if (System.Windows.Forms.MessageBox.Show(
                 this,
                   "ファイルが使用中のため、保存できません。\nファイルを使用しているプログラムを終了し、再度保存を行いますか？",
                   "ファイルが使用中です",
                   System.Windows.Forms.MessageBoxButtons.YesNo,
                   System.Windows.Forms.MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    ret = DelFile(path);
                }
                else
                { }

            }
            return ret;

        }
        /// <summary>
        /// Adds a log row with the current time, title and URL and appends the same row to the log
        /// file in Shift_JIS, creating the file on first use. Must run on the UI thread because it
        /// touches listViewLog.
        /// </summary>
        private void AddLog(String title,String url)
        {
            
            ListViewItem item;
            StreamWriter sw;
            DateTime dtNow = DateTime.Now;
            item = new ListViewItem(dtNow.ToString());
            item.SubItems.Add(title);
            item.SubItems.Add(url);

            listViewLog.BeginUpdate();
            listViewLog.Items.Add(item);
            listViewLog.EndUpdate();
            //存在しない場合は新規作成、存在する場合は追記
            sw = new StreamWriter(DocPath + "upod_mini.log", true, System.Text.Encoding.GetEncoding("Shift_JIS"));
            sw.WriteLine(MakeCell(item.Text) + "," + MakeCell(title) + "," + MakeCell(url));
            sw.Close();
        }

        /// <summary>
        /// Doubles embedded quotes and wraps the cell in quotes when it had any: say "hi" becomes
        /// "say ""hi""".
        /// </summary>
        private string MakeCell(string s)
        {
            s = s.Replace("\"", "\"\"");
            if (Regex.IsMatch(s, "\""))
            {
                s = "\"" + s + "\"";
            }
            return s;
        }

        /// <summary>
        /// Turns browser navigation to nicovideo pages, while an id is stored, into a login post
        /// whose next_url leads back to the requested page, cancelling the original navigation.
        /// Addresses containing secure, google, search/ or blog, thumbnail, twitter.com and
        /// rd.nicovideo links, and any navigation while the URL box contains "cant_login" pass
        /// unchanged. Since secure addresses pass, the login post itself is not intercepted.
        /// </summary>
        private void axWebBrowserMain_BeforeNavigate2(object sender, AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event e)
        {
            if (e.uRL.ToString().IndexOf("javascript") >= 0)
            {
                return;
            }

            ShowDebugMessage("1");
            // IndexOf greater than 0 requires something, such as the scheme, before the host name.
            if (e.uRL.ToString().IndexOf("www.nicovideo.jp") > 0)
            {
                if (n_id.Length != 0)
                {
                    ShowDebugMessage("2");
                    if (e.uRL.ToString().IndexOf("secure") == -1)
                    {
                        ShowDebugMessage("3");
                        if (e.uRL.ToString().IndexOf("google") == -1)
                        {
                            ShowDebugMessage("4");
                            if (e.uRL.ToString().IndexOf("search/") == -1)
                            {
                                ShowDebugMessage("5");
                                if (e.uRL.ToString().IndexOf("tag/") == -1)
                                {
                                    ShowDebugMessage("6");
                                    if (e.uRL.ToString().IndexOf("blog") == -1)
                                    {
                                        if (e.uRL.ToString().IndexOf("/thumb/") != -1)
                                        {
                                            return;
                                        }

                                        if (e.uRL.ToString().IndexOf("twitter.com") != -1)
                                        {
                                            return;
                                        }
                                        

                                        if (txtURL.Text.IndexOf("cant_login") > 0)
                                        {
                                            return;
                                        }
                                        // The top page is sent as next_url with a trailing '?'
                                        // added.
                                        if (e.uRL.ToString() == "http://www.nicovideo.jp/")
                                        {
                                            e.cancel = true;

                                            niconicoLogin(n_id, n_pw, "&next_url=http://www.nicovideo.jp/?");
                                        }
                                        else if (e.uRL.ToString().IndexOf("search?ref=top") != -1)
                                        {

                                            e.cancel = true;

                                            // A top-bar search is rewritten to the search/ path,
                                            // then unescaped and encoded again as next_url:
                                            // ".../search?ref=top&s=cat" becomes ".../search/cat".
                                            niconicoLogin(n_id, n_pw, "&next_url=" + HttpUtility.UrlEncode(Uri.UnescapeDataString(e.uRL.ToString().Replace("search?ref=top&s=", "search/"))));

                                        }
                                        else if (e.uRL.ToString().IndexOf("?mypage_history") != -1)
                                        {

                                            // The mypage markers are stripped from the address
                                            // that becomes next_url.
                                            e.cancel = true;
                                            niconicoLogin(n_id, n_pw, "&next_url=" + HttpUtility.UrlEncode(e.uRL.ToString().Replace("?mypage_history", "")));

                                        }
                                        else if (e.uRL.ToString().IndexOf("?mypage_newarrival") != -1)
                                        {

                                            e.cancel = true;
                                            niconicoLogin(n_id, n_pw, "&next_url=" + HttpUtility.UrlEncode(e.uRL.ToString().Replace("?mypage_newarrival", "")));

                                        }
                                        else if (e.uRL.ToString().IndexOf("?mypage_nicorepo") != -1)
                                        {

                                            e.cancel = true;
                                            niconicoLogin(n_id, n_pw, "&next_url=" + HttpUtility.UrlEncode(e.uRL.ToString().Replace("?mypage_nicorepo", "")));

                                        }
                                        else if (e.uRL.ToString().IndexOf("?top_flog") != -1)
                                        {

                                            e.cancel = true;
                                            // Removes the marker and the redirect prefix so
                                            // next_url is the bare target address.
                                            string newUrl = e.uRL.ToString().Replace("?top_flog", "");
                                            newUrl = newUrl.Replace("http://www.flog.jp/w.php/", "");

                                            niconicoLogin(n_id, n_pw, "&next_url=" + HttpUtility.UrlEncode(newUrl));

                                        }
                                        else if (e.uRL.ToString().IndexOf("/cc/logo/top") != -1)
                                        {
                                            // The logo link logs in without next_url.
                                            e.cancel = true;
                                            niconicoLogin(n_id, n_pw, "");

                                        }
                                        else if (e.uRL.ToString().IndexOf("http://rd.nicovideo.jp") != -1)
                                        {
                                            // Redirect links go through as they are.
                                            return;
                                        }
                                        else
                                        {
                                            ShowDebugMessage("9");
                                            // Any other page is reached through login with its own
                                            // address as next_url.
                                            e.cancel = true;


                                            niconicoLogin(n_id, n_pw, "&next_url=" + HttpUtility.UrlEncode(e.uRL.ToString()));
                                        }
                                    }


                                }
                                else
                                {
                                    ShowDebugMessage("5.5");
                                    // tag/ addresses are unescaped before being encoded, so an
                                    // already escaped tag is not encoded twice.
                                    e.cancel = true;

                                    niconicoLogin(n_id, n_pw, "&next_url=" + HttpUtility.UrlEncode(Uri.UnescapeDataString(e.uRL.ToString())));

                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Empty, so the numbered calls in axWebBrowserMain_BeforeNavigate2 have no effect.
        /// </summary>
        public void ShowDebugMessage(string str)
        {
        }
        /// <summary>
        /// Enables back and forward as the browser reports them; on every command state change the
        /// URL box is also synced to the current location.
        /// </summary>
        private void axWebBrowserMain_CommandStateChange(object sender, AxSHDocVw.DWebBrowserEvents2_CommandStateChangeEvent e)
        {
            
                switch (e.command)
                {
                    case CSC_NAVIGATEFORWARD:
                        BtnNext.Enabled = e.enable;

                        break;
                    case CSC_NAVIGATEBACK:
                        BtnPrev.Enabled = e.enable;

                        break;
                }
                
                txtURL.Text = axWebBrowserMain.LocationURL;


           
        }

        private void axWebBrowserMain_DocumentComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
        {
            // Hides the page-load progress bar once a document has finished.
            toolStripProgressBar1.Visible = false;
        }
        private void BtnCancel_Click(object sender, System.EventArgs e)
        {
            this.axWebBrowserMain.Focus();
            // Only sets the flag; the worker stops at its next poll of running.
            this.running = false;
        }
        private void BtnStop_Click(object sender, System.EventArgs e)
        {
            axWebBrowserMain.Focus();
            axWebBrowserMain.Stop();
           
        }

        /// <summary>
        /// Moves the selected queued row up by swapping text, icon and subitems with the row above.
        /// Row 0 is being processed and row 1 may not take its place, so both are refused. The
        /// selection follows the moved content.
        /// </summary>
        private void BtnUpItem_Click(object sender, System.EventArgs e)
        {
            if (listViewList.SelectedItems.Count == 0)
            {
                return;
            }
            if (listViewList.SelectedItems[0].Index <= 1)
            {
                return;
            }
            
            
            
            int sel_ind = listViewList.SelectedItems[0].Index;
            int sel_ici = listViewList.SelectedItems[0].ImageIndex;
            string sel_t = listViewList.SelectedItems[0].Text;
            string sel_st0 = listViewList.SelectedItems[0].SubItems[0].Text;
            string sel_st1 = listViewList.SelectedItems[0].SubItems[1].Text;
            string sel_st2 = listViewList.SelectedItems[0].SubItems[2].Text;
            string sel_st3 = listViewList.SelectedItems[0].SubItems[3].Text;

            listViewList.BeginUpdate();
            // SelectedItems[0].Index is read again each time; the selection has not changed yet,
            // so every read equals sel_ind.
            listViewList.Items[listViewList.SelectedItems[0].Index].ImageIndex = listViewList.Items[listViewList.SelectedItems[0].Index - 1].ImageIndex;
            listViewList.Items[listViewList.SelectedItems[0].Index].Text = listViewList.Items[listViewList.SelectedItems[0].Index - 1].Text;
            listViewList.Items[listViewList.SelectedItems[0].Index].SubItems[0].Text = listViewList.Items[listViewList.SelectedItems[0].Index - 1].SubItems[0].Text;
            listViewList.Items[listViewList.SelectedItems[0].Index].SubItems[1].Text = listViewList.Items[listViewList.SelectedItems[0].Index - 1].SubItems[1].Text;
            listViewList.Items[listViewList.SelectedItems[0].Index].SubItems[2].Text = listViewList.Items[listViewList.SelectedItems[0].Index - 1].SubItems[2].Text;
            listViewList.Items[listViewList.SelectedItems[0].Index].SubItems[3].Text = listViewList.Items[listViewList.SelectedItems[0].Index - 1].SubItems[3].Text;

            listViewList.Items[listViewList.SelectedItems[0].Index - 1].ImageIndex = sel_ici;
            listViewList.Items[listViewList.SelectedItems[0].Index - 1].Text = sel_t;
            listViewList.Items[listViewList.SelectedItems[0].Index - 1].SubItems[0].Text = sel_st0;
            listViewList.Items[listViewList.SelectedItems[0].Index - 1].SubItems[1].Text = sel_st1;
            listViewList.Items[listViewList.SelectedItems[0].Index - 1].SubItems[2].Text = sel_st2;
            listViewList.Items[listViewList.SelectedItems[0].Index - 1].SubItems[3].Text = sel_st3;
            // Columns from 4 on are swapped too, so the target path, usage, aspect and quality
            // travel with the URL.
            for (int i = 4; i < listViewList.Items[sel_ind].SubItems.Count; i++)
            {
                string sel_st = listViewList.Items[sel_ind].SubItems[i].Text;
                listViewList.Items[sel_ind].SubItems[i].Text = listViewList.Items[sel_ind - 1].SubItems[i].Text;
                listViewList.Items[sel_ind - 1].SubItems[i].Text = sel_st;
            }
            listViewList.Items[sel_ind - 1].Selected = true;
            listViewList.EndUpdate();
        }

        /// <summary>
        /// Moves the selected row down the same way; row 0, which is in progress, and the last row
        /// are refused.
        /// </summary>
        private void BtnDownItem_Click(object sender, System.EventArgs e)
        {
            if (listViewList.SelectedItems.Count == 0)
            {
                return;
            }
            if (listViewList.SelectedItems[0].Index == 0)
            {
                return;
            }
            if (listViewList.SelectedItems[0].Index >= listViewList.Items.Count - 1)
            {
                return;
            }

            int sel_ind = listViewList.SelectedItems[0].Index;
            int sel_ici = listViewList.SelectedItems[0].ImageIndex;
            string sel_t = listViewList.SelectedItems[0].Text;
            string sel_st0 = listViewList.SelectedItems[0].SubItems[0].Text;
            string sel_st1 = listViewList.SelectedItems[0].SubItems[1].Text;
            string sel_st2 = listViewList.SelectedItems[0].SubItems[2].Text;
            string sel_st3 = listViewList.SelectedItems[0].SubItems[3].Text;

            listViewList.BeginUpdate();
            listViewList.Items[listViewList.SelectedItems[0].Index].ImageIndex = listViewList.Items[listViewList.SelectedItems[0].Index + 1].ImageIndex;
            listViewList.Items[listViewList.SelectedItems[0].Index].Text = listViewList.Items[listViewList.SelectedItems[0].Index + 1].Text;
            listViewList.Items[listViewList.SelectedItems[0].Index].SubItems[0].Text = listViewList.Items[listViewList.SelectedItems[0].Index + 1].SubItems[0].Text;
            listViewList.Items[listViewList.SelectedItems[0].Index].SubItems[1].Text = listViewList.Items[listViewList.SelectedItems[0].Index + 1].SubItems[1].Text;
            listViewList.Items[listViewList.SelectedItems[0].Index].SubItems[2].Text = listViewList.Items[listViewList.SelectedItems[0].Index + 1].SubItems[2].Text;
            listViewList.Items[listViewList.SelectedItems[0].Index].SubItems[3].Text = listViewList.Items[listViewList.SelectedItems[0].Index + 1].SubItems[3].Text;

            listViewList.Items[listViewList.SelectedItems[0].Index + 1].ImageIndex = sel_ici;
            listViewList.Items[listViewList.SelectedItems[0].Index + 1].Text = sel_t;
            listViewList.Items[listViewList.SelectedItems[0].Index + 1].SubItems[0].Text = sel_st0;
            listViewList.Items[listViewList.SelectedItems[0].Index + 1].SubItems[1].Text = sel_st1;
            listViewList.Items[listViewList.SelectedItems[0].Index + 1].SubItems[2].Text = sel_st2;
            listViewList.Items[listViewList.SelectedItems[0].Index + 1].SubItems[3].Text = sel_st3;
            for (int i = 4; i < listViewList.Items[sel_ind].SubItems.Count; i++)
            {
                string sel_st = listViewList.Items[sel_ind].SubItems[i].Text;
                listViewList.Items[sel_ind].SubItems[i].Text = listViewList.Items[sel_ind + 1].SubItems[i].Text;
                listViewList.Items[sel_ind + 1].SubItems[i].Text = sel_st;
            }
            listViewList.Items[sel_ind + 1].Selected = true;
            listViewList.EndUpdate();
        }

        /// <summary>
        /// Removes the selected queued row other than row 0 and selects the row now at that index,
        /// or the new last row: deleting index 2 of 3 rows selects index 1. Row 0 can't be deleted,
        /// so a row to select exists.
        /// </summary>
        private void BtnDelItem_Click(object sender, System.EventArgs e)
        {

            if (listViewList.SelectedItems.Count == 0)
            {
                return;
            }
            if (listViewList.SelectedItems[0].Index == 0)
            {
                return;
            }
            int sel_ind = listViewList.SelectedItems[0].Index;
            listViewList.BeginUpdate();
            listViewList.Items[sel_ind].Remove();
            if (sel_ind > listViewList.Items.Count - 1)
            {
                sel_ind = listViewList.Items.Count - 1;
            }
            listViewList.Items[sel_ind].Selected = true;
            listViewList.EndUpdate();

        }

        /// <summary>
        /// Home menu item: navigates and switches back to the browser page if the queue page is
        /// showing.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            axWebBrowserMain.Navigate("http://www.youtube.com/");
            if (tabControl1.SelectedIndex == 1)
            {
                tabControl1.SelectedIndex = 0;
            }
        }

        private void ニコニコ動画のTOPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            axWebBrowserMain.Navigate("http://www.nicovideo.jp/");
            if (tabControl1.SelectedIndex == 1)
            {
                tabControl1.SelectedIndex = 0;
            }
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Silent suppresses browser dialogs, such as script errors, while the form shuts down.
            axWebBrowserMain.Silent = true;
        }

        private void axWebBrowserMain_ProgressChange(object sender, AxSHDocVw.DWebBrowserEvents2_ProgressChangeEvent e)
        {
                // Shows page-load progress; a progress of 0 hides the bar again.
                toolStripProgressBar1.Visible = true;

                toolStripProgressBar1.Maximum = e.progressMax;
                toolStripProgressBar1.Value = e.progress;
                if (toolStripProgressBar1.Value == 0)
                {
                    toolStripProgressBar1.Visible = false;
                }
            
        }

        private void axWebBrowserMain_StatusTextChange(object sender, AxSHDocVw.DWebBrowserEvents2_StatusTextChangeEvent e)
        {
                // Mirrors the browser's status text in the status strip and hides an idle progress
                // bar.
                toolStripStatusLabel2.Text = e.text;

                if (toolStripProgressBar1.Value == 0)
                {
                    toolStripProgressBar1.Visible = false;
                }
            
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Sorts the log by the clicked column, the sorter's Column setter flipping direction on a
        /// repeat click, and tints that column. UseItemStyleForSubItems must be false for
        /// per-subitem colours to show.
        /// </summary>
        private void listViewLog_ColumnClick(object sender, ColumnClickEventArgs e)
        {

            listViewItemSorter.Column = e.Column;
            listViewLog.BeginUpdate();
            listViewLog.Sort();
            for (int i = 0; i < listViewLog.Items.Count; i++)
            {
                listViewLog.Items[i].UseItemStyleForSubItems = false;
                for (int j = 0; j < listViewLog.Items[i].SubItems.Count; j++)
                {
                    if (j == e.Column)
                    {
                        listViewLog.Items[i].SubItems[j].BackColor = Color.FromArgb(242, 248, 255);
                    }
                    else
                    {
                        listViewLog.Items[i].SubItems[j].BackColor = Color.FromArgb(255, 255, 255);
                    }

                }
            }
            listViewLog.EndUpdate();
        }

        /// <summary>
        /// A double-click opens the logged URL (column 2) on the browser page.
        /// </summary>
        private void listViewLog_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (listViewLog.SelectedItems.Count == 0 || listViewLog.SelectedItems[0].Index < 0)
            {
                return;
            }
            axWebBrowserMain.Navigate(listViewLog.SelectedItems[0].SubItems[2].Text);
            tabControl1.SelectedIndex = 0;
        }
        /// <summary>
        /// ファイルへ保存ボタンクリックイベント
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント</param>
        private void ToFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Queues the current address for saving to a file. The address sets DLSite, the menu
            // item's Tag chooses one of three save dialogs, and Tag plus dialog choice are decoded
            // into usage, quality, aspect and conversion type. Cancelling a dialog queues nothing.
            // The worker starts only when this row is the first in the queue; otherwise the
            // running chain reaches it.
            string URL = txtURL.Text;
            string model_No = "";
            string converted_fname = "";
            int usage = 0;
            int asspect = 0;
            int quality = 0;
            int selected = 0; 
            if (!URL.ToLower().StartsWith("http://"))
            {
                URL = "http://" + URL;
            }
            this.DLSite = 0;
            // YouTube watch pages keep 0, Google video pages get 1, nicovideo watch pages get 2
            // and need a stored id; anything else is rejected with -1.
            if (Regex.IsMatch(URL, @"http://(www\.){0,1}youtube.com/watch\?v=", RegexOptions.Compiled) || Regex.IsMatch(URL, @"http://(jp\.){0,1}youtube.com/watch\?v=", RegexOptions.Compiled))
            {

            }
            else
            {
                DLSite = 1;
                if (Regex.IsMatch(URL, @"http://(video\.){0,1}google.com/videoplay\?docid=", RegexOptions.Compiled) || Regex.IsMatch(URL, @"http://(video\.){0,1}google.co.jp/videoplay\?docid=", RegexOptions.Compiled))
                {

                }
                else
                {
                    DLSite = 2;
                    if (Regex.IsMatch(URL, @"http://www.nicovideo.jp/watch/", RegexOptions.Compiled))
                    {
                        if (n_id.Length == 0)
                        {
                            DLSite = -1;
                            MessageBox.Show("ユーザーIDが設定されていません。\n「ファイル」→「設定」から設定を行ってください。");
                            return;
                        }

                    }
                    else
                    {
                        DLSite = -1;
                        MessageBox.Show("無効なURLです。");
                        return;
                    }
                   

                }

            }


            model_No = ((System.Windows.Forms.ToolStripMenuItem)sender).Tag.ToString();
                    // 80 and 81 use the mp3 dialog, 50 and 60 the no-convert dialog, and all
                    // others the mp4/flv dialog, whose FilterIndex becomes the conversion type.
                    if (model_No.Equals("80") || model_No.Equals("81"))
                    {
                        if (this.saveFileDialog2.ShowDialog() != DialogResult.Cancel)
                        {
                            converted_fname = this.saveFileDialog2.FileName;
                            selected = saveFileDialog2.FilterIndex;
                        }
                        else
                        {
                            this.DLSite = -1;
                            return;
                        }
                    }
                    else if (model_No.Equals("50") || model_No.Equals("60"))
                    {
                        if (this.saveFileDialog3.ShowDialog() != DialogResult.Cancel)
                        {
                            converted_fname = this.saveFileDialog3.FileName;
                            selected = MOV_CONVERT_TYPE_NO_CONVERT;
                        }
                        else
                        {
                            this.DLSite = -1;
                            return;
                        }

                    }
                    else
                    {
                        if (this.saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                        {
                            converted_fname = this.saveFileDialog1.FileName;
                            selected = saveFileDialog1.FilterIndex;
                        }
                        else
                        {
                            this.DLSite = -1;
                            return;
                        }
                    }
                    usage = MakeID2Usage(model_No);
                    quality = MakeID2Quality(model_No);
                    asspect = MakeID2Asspect(model_No);
                    selected = MakeID2ConvertType(model_No,selected);
                    AddList(URL, DLSite,selected,converted_fname,  usage, asspect, quality);
            if (listViewList.Items.Count == 1)
            {
                doConvertDelegate doConvertDg = new doConvertDelegate(doConvert);
                doConvertDg.BeginInvoke(null, null);
            }
        }
        /// <summary>
        /// iTunesへインポートボタンクリックイベント
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント</param>

        private void ToiTunesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Queues the current address for import into the library folder. Site checks match
            // ToFileToolStripMenuItem_Click; passing -1 makes the conversion type depend on the
            // Tag alone, and the target path column stays empty because doConvert builds the path
            // from the title.
            string URL = txtURL.Text;
            string model_No = "";
            int usage = 0;
            int asspect = 0;
            int quality = 0;
            int selected = 0;
            if (!URL.ToLower().StartsWith("http://"))
            {
                URL = "http://" + URL;
            }
            this.DLSite = 0;

			if(Regex.IsMatch(URL, @"http://(www\.){0,1}youtube.com/watch\?v=", RegexOptions.Compiled) || Regex.IsMatch(URL, @"http://(jp\.){0,1}youtube.com/watch\?v=", RegexOptions.Compiled)){
            
            }else
            {
                DLSite = 1;
                if (Regex.IsMatch(URL, @"http://(video\.){0,1}google.com/videoplay\?docid=", RegexOptions.Compiled) || Regex.IsMatch(URL, @"http://(video\.){0,1}google.co.jp/videoplay\?docid=", RegexOptions.Compiled))
                {

                }
                else
                {
                    DLSite = 2;
                    if (Regex.IsMatch(URL, @"http://www.nicovideo.jp/watch/", RegexOptions.Compiled))
                    {
                        if (n_id.Length == 0)
                        {
                            DLSite = -1;
                            MessageBox.Show("ユーザーIDが設定されていません。\n「ファイル」→「設定」から設定を行ってください。");
                            return;
                        }

                    }
                    else
                    {
                        DLSite = -1;
                        MessageBox.Show("無効なURLです。");
                        return;
                    }


                }

            }

            model_No = ((System.Windows.Forms.ToolStripMenuItem)sender).Tag.ToString();
            usage = MakeID2Usage(model_No);
            quality = MakeID2Quality(model_No);
            asspect = MakeID2Asspect(model_No);
            // -1 selects the library branch of MakeID2ConvertType.
            selected = MakeID2ConvertType(model_No,-1);
            //転送
            AddList(URL, DLSite,selected,"", usage, asspect, quality);
            if (listViewList.Items.Count == 1)
            {
                doConvertDelegate doConvertDg = new doConvertDelegate(doConvert);
                doConvertDg.BeginInvoke(null, null);
            }
        }
        #region ini操作用クラス

        /// <summary>
        /// Win32 profile-file functions used to read and write settings.ini;
        /// GetPrivateProfileString copies the value, or lpDefault when the key is missing, into
        /// lpReturnedString, truncated to nSize characters.
        /// </summary>
        private class IniFileHandler
        {
            [DllImport("KERNEL32.DLL")]
            public static extern uint GetPrivateProfileString(
                string lpAppName,
                string lpKeyName,
                string lpDefault,
                StringBuilder lpReturnedString,
                uint nSize,
                string lpFileName
            );

            /// <summary>
            /// Binds the ANSI export by name and returns raw bytes instead of a string.
            /// </summary>
            [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringA")]
            public static extern uint GetPrivateProfileStringByByteArray(
                string lpAppName,
                string lpKeyName,
                string lpDefault,
                byte[] lpReturnedString,
                uint nSize,
                string lpFileName
            );

            [DllImport("KERNEL32.DLL")]
            public static extern uint GetPrivateProfileInt(
                string lpAppName,
                string lpKeyName,
                int nDefault,
                string lpFileName
            );
            [DllImport("KERNEL32.DLL")]
            public static extern uint WritePrivateProfileString(
                string lpAppName,
                string lpKeyName,
                string lpString,
                string lpFileName
            );
        }

        #endregion


        #region ブラウザコマンド定数

        /// <summary>
        /// Command codes reported by the browser's CommandStateChange event for the forward and
        /// back buttons.
        /// </summary>
        private const int CSC_NAVIGATEBACK = 0x00000002;
        private const int CSC_NAVIGATEFORWARD = 0x00000001;

        #endregion

        #region ListViewカラムソート処理用

        /// <summary>
        /// Sort rule for listViewLog. Setting Column to the current column flips ascending and
        /// descending; a new column keeps the current direction. Compare uses the ColumnModes entry
        /// for the column when one exists, otherwise Mode.
        /// </summary>
        public class ListViewItemComparer : System.Collections.IComparer
        {
            public enum ComparerMode
            {
                String,
                Integer,
                DateTime
            }
            //ソート対象のカラム番号
            private int _column;
            //ソート順
            private SortOrder _order;
            //比較方法
            private ComparerMode _mode;
            //列ごとのソート方法
            private ComparerMode[] _columnModes;

            //ソートする列番号
			public int Column
            {
                get { return _column; }
                set{
                    //ソートする列が同じなら、ソート順を反対にする
                    if(this._column==value){
                        // A repeat click swaps only the two directions; None stays None.
                        if(this._order==SortOrder.Ascending)
                            this._order=SortOrder.Descending;
                        else if(this._order==SortOrder.Descending)
                            this._order=SortOrder.Ascending;
                        }
                        this._column=value;
                }
            }
            //昇順か降順か
            public SortOrder Order
            {
                get { return _order; }
                set { _order = value; }
            }
            //比較方法
            public ComparerMode Mode
            {
                get { return _mode; }
                set { _mode = value; }
            }
            public ComparerMode[] ColumnModes
            {
                set { _columnModes = value; }
            }

            //初期化
            
			public ListViewItemComparer(int col, SortOrder ord, ComparerMode cmod)
            {
                _column = col;
                _order = ord;
                _mode = cmod;
            }

            //初期化
            
			public ListViewItemComparer()
            {
                _column = 0;
                _order = SortOrder.Ascending;
                _mode = ComparerMode.String;
            }

            //xとyを比較して、その大小に基づいて、負の数か0か正の数を返す

			public int Compare(object x, object y)
            {
                // The chosen mode is stored back into _mode, so it is also what Mode reports
                // afterwards.
                int result = 0;
                ListViewItem itemx = (ListViewItem)x;
                ListViewItem itemy = (ListViewItem)y;
                //ColumnModesがnullでなく、列数以上の要素数があるか調べる
                if (_columnModes != null && _columnModes.Length > _column)
                    _mode = _columnModes[_column];

                switch (_mode)
                {
                    case ComparerMode.String:
                        result = string.Compare(itemx.SubItems[_column].Text, itemy.SubItems[_column].Text);
                        break;
                    case ComparerMode.Integer:
                        // Integer mode subtracts the parsed values so the sign gives the order;
                        // int.Parse throws on a non-numeric cell.
                        result = int.Parse(itemx.SubItems[_column].Text) - int.Parse(itemy.SubItems[_column].Text);
                        break;
                    case ComparerMode.DateTime:
                        result = DateTime.Compare(
                            DateTime.Parse(itemx.SubItems[_column].Text),
                            DateTime.Parse(itemy.SubItems[_column].Text));
                        break;
                }

				// Descending negates the result and None reports every pair equal.
				if(_order==SortOrder.Descending)
                    result = -result;
                else if(_order==SortOrder.None)
                    result = 0;

				return result;
                }   
            }
        #endregion
    }
}
