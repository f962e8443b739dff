using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace iTube.Tests
{
    /// <summary>Downloads, conversions and imports.</summary>
    [Collection("iTube")]
    public class DownloadTests
    {
        private const string ClipOne = "http://www.youtube.com/watch?v=ytClipOne01";

        /// <summary>Opens FormMain with the given settings and the URL typed into the URL bar.</summary>
        private static FormMain Open(string url, string settings)
        {
            Ui.Reset(settings);
            FormMain form = Ui.Open();
            Ui.Get<TextBox>(form, "txtURL").Text = url;
            return form;
        }

        /// <summary>
        /// Asserts exactly one match, so a test fails when a job wrote no file or wrote several,
        /// and returns that one path.
        /// </summary>
        private static string Only(string folder, string pattern)
        {
            string[] files = Directory.GetFiles(Path.Combine(Site.DocPath, folder), pattern);
            Assert.Single(files);
            return files[0];
        }

        /// <summary>What ToFileToolStripMenuItem_Click does once its save dialog gave a path and a type; waits till it is done.</summary>
        private static void SaveAs(FormMain form, string url, int site, string tag, int dialogType, string path)
        {
            // The tag and the dialog's file type together choose the conversion type; the tag
            // alone gives the usage, aspect and quality passed on to AddList.
            int type = (int)Ui.Call(form, "MakeID2ConvertType", tag, dialogType);
            Ui.Call(form, "AddList", url, site, type, path, Ui.Call(form, "MakeID2Usage", tag), Ui.Call(form, "MakeID2Asspect", tag), Ui.Call(form, "MakeID2Quality", tag));
            // The program runs doConvert on a worker thread, never on the window's own.
            ListView log = Ui.Get<ListView>(form, "listViewLog");
            // The count is taken before the job starts, so the wait ends on this job's own log
            // entry; a second SaveAs in the same test finds the first job's entry already there.
            int logged = log.Items.Count;
            System.Threading.ThreadPool.QueueUserWorkItem(state => Ui.Call(form, "doConvert"));
            // The wait is on the log and not on the status label, because after an earlier job the
            // label already reads finished and that wait would end at once.
            Ui.WaitFor(() => log.Items.Count > logged);
        }

        private static string Output(string name)
        {
            string dir = Path.Combine(Site.Home, "out");
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        [Fact]
        public void MovieToITunesIsConvertedAtTheDeviceSizeImportedAndLoggedWithJapaneseStatus()
        {
            Ui.Run(() =>
            {
                FormMain form = Open(ClipOne, Ui.Settings("", "", "0"));
                List<string> statuses = new List<string>();
                int offThread = 0;
                Ui.Get<Label>(form, "lblStatus").TextChanged += (s, e) =>
                {
                    lock (statuses) statuses.Add(((Label)s).Text);
                    // InvokeRequired inside the handler is true only when the label was changed
                    // from a thread other than the window's, so the count stays 0 as long as every
                    // status change is marshalled.
                    if (((Label)s).InvokeRequired) offThread++;
                };
                Ui.Click(form, "ForIPhoneStandardSizeWideToolStripMenuItem", "ToiTunesToolStripMenuItem_Click");
                Ui.WaitFor(() => Ui.Status(form) == "完了しました!");
                string movie = Only("movie", "Clip One*.mp4");
                // A movie for iTunes comes out as H.264 at 480 by 270, and its duration must begin
                // with 5.0.
                Assert.Contains("codec_name=h264|width=480|height=270", Site.Probe(movie));
                Assert.Contains("duration=5.0", Site.Probe(movie));
                Assert.Contains(movie, File.ReadAllLines(Site.LibraryList));
                // the worker changes the window through the window's own thread
                Assert.Equal(0, offThread);
                lock (statuses)
                {
                    Assert.Contains("Download リンクを取得しています...", statuses);
                    Assert.Contains("ファイルの変換を開始...", statuses);
                    Assert.Contains("iTunesへ取り込んでいます...", statuses);
                }
                string path = Path.Combine(Site.DocPath, "upod_mini.log");
                // The test waits for the file to end with a newline, since the file can exist
                // before its line is fully written; it is then read as Shift_JIS, and the line
                // holds the title and ends with the watched URL.
                Ui.WaitFor(() => File.Exists(path) && File.ReadAllText(path).EndsWith("\n"));
                string log = File.ReadAllText(path, Encoding.GetEncoding("Shift_JIS"));
                Assert.Contains(",Clip One", log);
                Assert.EndsWith("," + ClipOne, log.TrimEnd());
                Assert.Single(Ui.Get<ListView>(form, "listViewLog").Items);
                Ui.Close(form);
            });
        }

        [Fact]
        public void MusicToITunesHighQualityIsA192kMp3InTheMusicFolder()
        {
            Ui.Run(() =>
            {
                FormMain form = Open(ClipOne, Ui.Settings("", "", "0"));
                Ui.Click(form, "ToiTunesHighQualityToolStripMenuItem", "ToiTunesToolStripMenuItem_Click");
                Ui.WaitFor(() => Ui.Status(form) == "完了しました!");
                string music = Only("music", "Clip One*.mp3");
                Assert.Contains("codec_name=mp3|bit_rate=192000", Site.Probe(music));
                Assert.Contains(music, File.ReadAllLines(Site.LibraryList));
                Ui.Close(form);
            });
        }

        [Fact]
        public void MovieToFileIsMp4OrMpeg1AsTheSaveDialogTypeSays()
        {
            Ui.Run(() =>
            {
                FormMain form = Open(ClipOne, Ui.Settings("", "", "0"));
                string mp4 = Output("movie.mp4"), flv = Output("movie.flv");
                // Tag 30 with dialog type 1 gives H.264 at 480 by 320; tag 20 with type 2 gives
                // MPEG-1 at 320 by 240, even though that path ends in .flv.
                SaveAs(form, ClipOne, 0, "30", 1, mp4);
                Assert.Contains("codec_name=h264|width=480|height=320", Site.Probe(mp4));
                SaveAs(form, ClipOne, 0, "20", 2, flv);
                Assert.Contains("codec_name=mpeg1video|width=320|height=240", Site.Probe(flv));
                Assert.Equal("完了しました!", Ui.Status(form));
                Assert.Equal(2, Ui.Get<ListView>(form, "listViewLog").Items.Count);
                Ui.Close(form);
            });
        }

        [Fact]
        public void MusicToFileStandardIsA128kMp3AtTheChosenPath()
        {
            Ui.Run(() =>
            {
                FormMain form = Open(ClipOne, Ui.Settings("", "", "0"));
                string mp3 = Output("music.mp3");
                // A file already at the target path must end up replaced by the converted MP3,
                // which the codec check that follows proves.
                File.WriteAllText(mp3, "an older file of that name");
                SaveAs(form, ClipOne, 0, "80", 1, mp3);
                Assert.Contains("codec_name=mp3|bit_rate=128000", Site.Probe(mp3));
                Ui.Close(form);
            });
        }

        [Fact]
        public void NoConversionSavesTheSitesOwnFileMp4ForHighElseFlv()
        {
            Ui.Run(() =>
            {
                FormMain form = Open(ClipOne, Ui.Settings("", "", "0"));
                string media = Path.Combine(Site.Home, "media");
                // Dialog type 4 saves the site's own file byte for byte: tag 60 takes format 22
                // (MP4) and tag 50 takes format 5 (FLV). The saved name takes that file's
                // extension, so "high" becomes high.mp4 and standard.mp4 becomes standard.flv.
                SaveAs(form, ClipOne, 0, "60", 4, Output("high"));
                Assert.Equal(File.ReadAllBytes(Path.Combine(media, "ytClipOne01.22.Clip One.mp4")), File.ReadAllBytes(Output("high.mp4")));
                SaveAs(form, ClipOne, 0, "50", 4, Output("standard.mp4"));
                Assert.Equal(File.ReadAllBytes(Path.Combine(media, "ytClipOne01.5.Clip One.flv")), File.ReadAllBytes(Output("standard.flv")));
                Ui.Close(form);
            });
        }

        [Fact]
        public void NicovideoMovieIsFetchedAfterLoggingInWithTheStoredId()
        {
            Ui.Run(() =>
            {
                FormMain form = Open("http://www.nicovideo.jp/watch/sm1234", Ui.Settings(Site.NicoMail, Site.NicoPassword, "0"));
                Ui.Click(form, "ForIPodStandardSizeNomalToolStripMenuItem", "ToiTunesToolStripMenuItem_Click");
                Ui.WaitFor(() => Ui.Status(form) == "完了しました!");
                string movie = Only("movie", "ニコ動画テスト.mp4");
                Assert.Contains("codec_name=h264|width=320|height=240", Site.Probe(movie));
                Assert.Contains(movie, File.ReadAllLines(Site.LibraryList));
                Ui.Close(form);
            });
        }

        [Fact]
        public void NicovideoWithAWrongPasswordSaysItCouldNotLogIn()
        {
            Ui.Run(() =>
            {
                FormMain form = Open("http://www.nicovideo.jp/watch/sm1234", Ui.Settings(Site.NicoMail, "wrong", "0"));
                Ui.Click(form, "ToiTunesStandardQualityToolStripMenuItem", "ToiTunesToolStripMenuItem_Click");
                Ui.WaitFor(() => Ui.Status(form) == "中止しました");
                Assert.True(Ui.Said("ログインできませんでした。"));
                Assert.Empty(Directory.GetFiles(Path.Combine(Site.DocPath, "music")));
                Ui.Close(form);

                // a video file the site does not give: its error is shown and nothing is saved as the video
                Site.Tool("ln", "-sf /nonexistent \"" + Path.Combine(Site.Home, "media", "smGone.nico.Gone.flv") + "\"");
                form = Open("http://www.nicovideo.jp/watch/smGone", Ui.Settings(Site.NicoMail, Site.NicoPassword, "0"));
                Ui.Click(form, "ForIPodStandardSizeNomalToolStripMenuItem", "ToiTunesToolStripMenuItem_Click");
                Ui.WaitFor(() => Ui.Status(form) == "中止しました");
                Assert.True(Ui.Said("(404)"));
                Assert.Empty(Directory.GetFiles(Path.Combine(Site.DocPath, "movie")));
                // The library list exists only once a file is imported, so this assertion holds
                // only if neither part of this test got as far as the iTunes import.
                Assert.False(File.Exists(Site.LibraryList));
                Ui.Close(form);
            });
        }

        [Fact]
        public void AgeRestrictedYouTubeVideoIsFetchedAfterLoggingInAndConfirming()
        {
            Ui.Run(() =>
            {
                FormMain form = Open("http://www.youtube.com/watch?v=ytAdultCl03", Ui.Settings("", "", "0"));
                Ui.Click(form, "ToiTunesStandardQualityToolStripMenuItem", "ToiTunesToolStripMenuItem_Click");
                Ui.WaitFor(() => Ui.Status(form) == "完了しました!");
                Assert.Contains("codec_name=mp3|bit_rate=128000", Site.Probe(Only("music", "Adult Clip*.mp3")));
                Ui.Close(form);
            });
        }
    }
}
