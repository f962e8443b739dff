/*
 * Exercises FormMain from inside Ui.Run, so every step runs on the one STA thread that owns the
 * window, and Ui.WaitFor keeps that thread pumping messages while it polls. Each test resets the
 * user folder, opens the form, feeds URLs through the menu handler and judges the result by
 * message boxes, status texts, the queue list, the download log and the output folders. Setting
 * Ui.MessageAnswer to None holds the running item at its message box so later items wait behind
 * it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AxSHDocVw;
using Xunit;

namespace iTube.Tests
{
    /// <summary>URL checks, the queue, cancel, the download log, exit and the second start.</summary>
    [Collection("iTube")]
    public class QueueTests
    {
        /// <summary>
        /// These video ids match clips the Site fixture puts in its media folder: ClipOne as an flv
        /// and an mp4, ClipTwo as an flv only.
        /// </summary>
        private const string ClipOne = "http://www.youtube.com/watch?v=ytClipOne01";
        private const string ClipTwo = "http://www.youtube.com/watch?v=ytClipTwo02";

        /// <summary>
        /// Every request goes through ToiTunesToolStripMenuItem_Click, with the chosen quality or
        /// size menu item passed as its sender.
        /// </summary>
        private static void Request(FormMain form, string url, string item)
        {
            Ui.Get<TextBox>(form, "txtURL").Text = url;
            Ui.Click(form, item, "ToiTunesToolStripMenuItem_Click");
        }

        private static void Select(ListView list, int index)
        {
            foreach (ListViewItem item in list.SelectedItems) item.Selected = false;
            list.Items[index].Selected = true;
        }

        /// <summary>The URLs of the waiting items (the running first one left out).</summary>
        private static string[] Urls(ListView list)
        {
            // Index 0 is skipped as the item being worked on, so the list must hold at least one
            // item; with four items the array has three.
            string[] urls = new string[list.Items.Count - 1];
            for (int i = 1; i < list.Items.Count; i++) urls[i - 1] = list.Items[i].Text;
            return urls;
        }

        private static string[] LogUrls(FormMain form)
        {
            ListView log = Ui.Get<ListView>(form, "listViewLog");
            string[] urls = new string[log.Items.Count];
            for (int i = 0; i < urls.Length; i++) urls[i] = log.Items[i].SubItems[2].Text;
            return urls;
        }

        [Fact]
        public void UrlChecksRefuseWhatIsNotAWatchPage()
        {
            Ui.Run(() =>
            {
                // Empty mail and password give settings without a nicovideo ID, so the nicovideo
                // URL below is refused before it is queued.
                Ui.Reset(Ui.Settings("", "", "0"));
                FormMain form = Ui.Open();
                ListView list = Ui.Get<ListView>(form, "listViewList");
                Request(form, "http://www.youtube.com/results?q=clip", "ToiTunesStandardQualityToolStripMenuItem");
                Ui.WaitFor(() => Ui.Said("無効なURLです。"));
                Request(form, "http://www.nicovideo.jp/watch/sm1234", "ToiTunesStandardQualityToolStripMenuItem");
                Ui.WaitFor(() => Ui.Said("ユーザーIDが設定されていません。"));
                Assert.Empty(list.Items);

                // a Google Video item ends as an invalid URL and the next item still runs
                Ui.MessageAnswer = DialogResult.None;
                Request(form, "http://video.google.com/videoplay?docid=42", "ToiTunesStandardQualityToolStripMenuItem");
                Request(form, ClipOne, "ToiTunesStandardQualityToolStripMenuItem");
                // Three messages means the two refusals plus the Google Video one, which stays
                // open, so its item still sits in the list ahead of ClipOne.
                Ui.WaitFor(() => { lock (Ui.Messages) return Ui.Messages.Count == 3; });
                Assert.Equal("無効なURLです", Ui.Messages[2]);
                Assert.Equal(2, list.Items.Count);
                Ui.MessageAnswer = DialogResult.OK;
                // Answering the held box lets the worker drop that item and run ClipOne; the
                // invalid item leaves no log line.
                Ui.WaitFor(() => list.Items.Count == 0 && LogUrls(form).Length == 1);
                Assert.Equal(new[] { ClipOne }, LogUrls(form));

                // a download that fails says so, and the next item still runs
                Request(form, "http://www.youtube.com/watch?v=ytMissing99", "ToiTunesStandardQualityToolStripMenuItem");
                Request(form, ClipTwo, "ToiTunesStandardQualityToolStripMenuItem");
                Ui.WaitFor(() => list.Items.Count == 0 && LogUrls(form).Length == 2);
                // The site has no clip ytMissing99, so its request fails with 404; the failed item
                // is left out of the log.
                Assert.True(Ui.Said("(404)"));
                Assert.True(Ui.Showed("エラー: ダウンロードに失敗しました。"));
                Assert.Equal(new[] { ClipOne, ClipTwo }, LogUrls(form));

                // the high-quality items are offered for YouTube only
                Ui.Get<TextBox>(form, "txtURL").Text = "http://www.nicovideo.jp/watch/sm1234";
                Ui.Call(form, "btnGo_Click", form, EventArgs.Empty);
                Ui.Call(form, "btnGetMusic_Click", form, EventArgs.Empty);
                Assert.False(Ui.Get<ToolStripMenuItem>(form, "ForIPadHighQualitySizeWideToolStripMenuItem").Enabled);
                Assert.False(Ui.Get<ToolStripMenuItem>(form, "ToiTunesHighQualityToolStripMenuItem").Enabled);
                Ui.Get<TextBox>(form, "txtURL").Text = ClipOne;
                Ui.Call(form, "btnGo_Click", form, EventArgs.Empty);
                Ui.Call(form, "btnGetMusic_Click", form, EventArgs.Empty);
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "ForIPadHighQualitySizeWideToolStripMenuItem").Enabled);
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "ToiTunesHighQualityToolStripMenuItem").Enabled);
                Ui.Get<ContextMenuStrip>(form, "contextMenuStripMovieGet").Close();
                Ui.Get<ContextMenuStrip>(form, "contextMenuStripMusicGet").Close();
                Ui.Close(form);
            });
        }

        [Fact]
        public void QueuedItemsRunInOrderAndOnlyWaitingOnesMove()
        {
            Ui.Run(() =>
            {
                Ui.Reset(Ui.Settings("", "", "0"));
                FormMain form = Ui.Open();
                ListView list = Ui.Get<ListView>(form, "listViewList");
                // the first item is held at its first message box, so the others wait behind it
                Ui.MessageAnswer = DialogResult.None;
                // The Google Video item goes first so it becomes the running one and blocks; the
                // other three wait, each from a different menu item.
                Request(form, "http://video.google.com/videoplay?docid=42", "ToiTunesStandardQualityToolStripMenuItem");
                Request(form, ClipOne, "ForIPodStandardSizeNomalToolStripMenuItem");
                Request(form, ClipTwo, "ToiTunesStandardQualityToolStripMenuItem");
                Request(form, ClipOne, "ToiTunesHighQualityToolStripMenuItem");
                Ui.WaitFor(() => Ui.Said("無効なURLです"));
                Ui.Call(form, "BtnTabChange_Click", form, EventArgs.Empty);
                Assert.Equal(4, list.Items.Count);

                Select(list, 3);
                // Moving the last item up swaps it with ClipTwo; its fourth column, 13, travels
                // with it to index 2.
                Ui.Call(form, "BtnUpItem_Click", form, EventArgs.Empty);
                Assert.Equal(new[] { ClipOne, ClipOne, ClipTwo }, Urls(list));
                Assert.Equal("13", list.Items[2].SubItems[3].Text);
                Select(list, 1);
                // The top waiting item cannot move above the running one, so Up at index 1 changes
                // nothing.
                Ui.Call(form, "BtnUpItem_Click", form, EventArgs.Empty);
                Assert.Equal(new[] { ClipOne, ClipOne, ClipTwo }, Urls(list));
                // Down on index 1 swaps the two ClipOne items: the URLs look the same, but the one
                // carrying 13 is now at index 1.
                Ui.Call(form, "BtnDownItem_Click", form, EventArgs.Empty);
                Assert.Equal(new[] { ClipOne, ClipOne, ClipTwo }, Urls(list));
                Assert.Equal("13", list.Items[1].SubItems[3].Text);
                Select(list, 0);
                // Neither delete nor move touches the running item at index 0, so four items
                // remain.
                Ui.Call(form, "BtnDelItem_Click", form, EventArgs.Empty);
                Ui.Call(form, "BtnUpItem_Click", form, EventArgs.Empty);
                Assert.Equal(4, list.Items.Count);
                Select(list, 2);
                Ui.Call(form, "BtnDelItem_Click", form, EventArgs.Empty);
                Assert.Equal(new[] { ClipOne, ClipTwo }, Urls(list));

                Assert.Equal(1, Ui.Get<TabControl>(form, "tabControl1").SelectedIndex);
                Assert.Equal("ブラウザを表示", Ui.Get<Button>(form, "BtnTabChange").Text);
                Ui.Call(form, "BtnTabChange_Click", form, EventArgs.Empty);
                Assert.Equal("リストを表示", Ui.Get<Button>(form, "BtnTabChange").Text);

                Ui.MessageAnswer = DialogResult.OK;
                // Releasing the message box ends the invalid item; the two waiting items then run
                // and are logged in queue order.
                Ui.WaitFor(() => list.Items.Count == 0 && LogUrls(form).Length == 2);
                Assert.Equal(new[] { ClipOne, ClipTwo }, LogUrls(form));
                // Both remaining items came from ToiTunes menu items; their two files are in music
                // and none in movie.
                Assert.Empty(Directory.GetFiles(Path.Combine(Site.DocPath, "movie")));
                Assert.Equal(2, Directory.GetFiles(Path.Combine(Site.DocPath, "music")).Length);
                Ui.Close(form);
            });
        }

        [Fact]
        public void CancelStopsTheRunningConversionAndTheNextItemStarts()
        {
            Ui.Run(() =>
            {
                Ui.Reset(Ui.Settings("", "", "0"));
                FormMain form = Ui.Open();
                // キャンセル is clicked as the first conversion starts; the worker waits while the window shows its status
                bool clicked = false;
                Ui.Get<Label>(form, "lblStatus").TextChanged += (s, e) =>
                {
                    if (!clicked && ((Label)s).Text == "Converting...") { clicked = true; Ui.Call(form, "BtnCancel_Click", form, EventArgs.Empty); }
                };
                Request(form, ClipOne, "ForIPadHighQualitySizeNomalToolStripMenuItem");
                Request(form, ClipTwo, "ToiTunesStandardQualityToolStripMenuItem");
                // The cancelled status comes first; the completed one then belongs to ClipTwo, the
                // only logged item.
                Ui.WaitFor(() => Ui.Showed("中止しました"));
                Ui.WaitFor(() => Ui.Showed("完了しました!") && LogUrls(form).Length == 1);
                Assert.Equal(new[] { ClipTwo }, LogUrls(form));
                Assert.Empty(Directory.GetFiles(Path.Combine(Site.DocPath, "movie")));
                Ui.Close(form);
            });
        }

        [Fact]
        public void DownloadLogIsLoadedSortedByColumnAndOpensItsUrl()
        {
            Ui.Run(() =>
            {
                Ui.Reset(Ui.Settings("", "", "0"));
                // Written in Shift_JIS as the program's log is: date, title, URL per line, the
                // second title quoted because it holds a comma and doubled quotes.
                File.WriteAllText(Path.Combine(Site.DocPath, "upod_mini.log"),
                    "2010/01/02 10:00:00,Bravo,http://www.youtube.com/watch?v=b\r\n" +
                    "2010/01/01 10:00:00,\"Alpha, \"\"the first\"\"\",http://www.youtube.com/watch?v=a\r\n" +
                    "2010/01/03 10:00:00,チャーリー,http://www.nicovideo.jp/watch/sm3\r\n", Encoding.GetEncoding("Shift_JIS"));
                FormMain form = Ui.Open();
                ListView log = Ui.Get<ListView>(form, "listViewLog");
                Assert.Equal(3, log.Items.Count);
                Assert.NotNull(log.FindItemWithText("Alpha, \"the first\"", true, 0));

                Ui.Call(form, "BtnTabChange_Click", form, EventArgs.Empty);
                // The first click on the URL column sorts ascending, so the nicovideo URL comes
                // before both YouTube ones.
                Ui.Call(form, "listViewLog_ColumnClick", log, new ColumnClickEventArgs(2));
                Assert.Equal("http://www.nicovideo.jp/watch/sm3", log.Items[0].SubItems[2].Text);
                Assert.Equal(Color.FromArgb(242, 248, 255), log.Items[0].SubItems[2].BackColor);
                Assert.Equal(Color.FromArgb(255, 255, 255), log.Items[0].SubItems[1].BackColor);
                // A second click on the same column reverses the order: watch?v=b now leads, ahead
                // of watch?v=a and the nicovideo URL.
                Ui.Call(form, "listViewLog_ColumnClick", log, new ColumnClickEventArgs(2));
                Assert.Equal("http://www.youtube.com/watch?v=b", log.Items[0].SubItems[2].Text);

                log.FindItemWithText("Alpha, \"the first\"", true, 0).Selected = true;
                // Double-clicking a log row loads its URL into the browser and switches to the
                // browser tab, index 0.
                Ui.Call(form, "listViewLog_MouseDoubleClick", log, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.Equal("http://www.youtube.com/watch?v=a", Ui.Get<AxWebBrowser>(form, "axWebBrowserMain").LocationURL);
                Assert.Equal(0, Ui.Get<TabControl>(form, "tabControl1").SelectedIndex);

                // a finished item is appended in Shift_JIS, a quote doubled
                Ui.Call(form, "AddLog", "Say \"hi\" ニコ", ClipTwo);
                string[] lines = File.ReadAllLines(Path.Combine(Site.DocPath, "upod_mini.log"), Encoding.GetEncoding("Shift_JIS"));
                // lines[3] is the appended fourth line; only its end is compared, leaving out the
                // leading date.
                Assert.EndsWith(",\"Say \"\"hi\"\" ニコ\"," + ClipTwo, lines[3]);
                Assert.Equal(4, log.Items.Count);
                Ui.Close(form);
            });
        }

        [Fact]
        public void ExitMenuQuits()
        {
            Ui.Run(() =>
            {
                Ui.Reset(Ui.Settings("", "", "0"));
                FormMain form = new FormMain();
                // BeginInvoke queues the click behind Load, so it runs inside the loop that
                // Application.Run has started.
                form.Load += (s, e) => form.BeginInvoke((Action)(() => Ui.Click(form, "終了XToolStripMenuItem", "終了XToolStripMenuItem_Click")));
                // as the program's Main runs it: Run returns once the window has quit
                Application.Run(form);
                Assert.False(form.Visible);
                form.Dispose();
            });
        }

        [Fact]
        public void SecondStartSaysItIsAlreadyRunningAndQuits()
        {
            Ui.Run(() =>
            {
                Ui.Reset(Ui.Settings("", "", "0"));
                Ui.Close(Ui.Open());
                // this window's thread holds the program's mutex from now on; another start is a second one
                bool quit = false;
                // A thread with its own message loop acts as a second start; once it has said so
                // and quit, Application.Run returns and sets the flag.
                Thread other = new Thread(() =>
                {
                    Application.Run(new FormMain());
                    quit = true;
                });
                other.Start();
                // WaitFor keeps pumping this thread, so Ui's timer can record the second start's
                // message box and answer it through BeginInvoke on that box's thread.
                Ui.WaitFor(() => quit);
                Assert.True(Ui.Said("既に起動しています。"));
            });
        }
    }
}
