using System;
using System.Text;
using System.Windows.Forms;
using AxSHDocVw;
using Xunit;

namespace iTube.Tests
{
    /// <summary>Browsing and the nicovideo automatic login.</summary>
    [Collection("iTube")]
    public class BrowserTests
    {
        private const string Watch = "http://www.youtube.com/watch?v=ytClipOne01";

        [Fact]
        public void UrlBarBackForwardAndHomeMenuMoveThroughTheHistory()
        {
            Ui.Run(() =>
            {
                Ui.Reset(Ui.Settings("", "", "0"));
                FormMain form = Ui.Open();
                AxWebBrowser browser = Ui.Get<AxWebBrowser>(form, "axWebBrowserMain");
                TextBox url = Ui.Get<TextBox>(form, "txtURL");
                Button back = Ui.Get<Button>(form, "BtnPrev"), forward = Ui.Get<Button>(form, "BtnNext");
                // Back starts disabled: the window's first page is the only entry in the history
                // so far, and going back later shows that it is the YouTube top page.
                Assert.False(back.Enabled);

                url.Text = Watch;
                Ui.Call(form, "txtURL_KeyPress", url, new KeyPressEventArgs((char)Keys.Enter));
                Assert.Equal(Watch, browser.LocationURL);
                Assert.True(back.Enabled);
                Assert.False(forward.Enabled);

                Ui.Call(form, "BtnPrev_Click", back, EventArgs.Empty);
                Assert.Equal("http://www.youtube.com/", url.Text);
                Assert.True(forward.Enabled);
                Ui.Call(form, "BtnNext_Click", forward, EventArgs.Empty);
                Assert.Equal(Watch, url.Text);

                Ui.Click(form, "ニコニコ動画のTOPToolStripMenuItem", "ニコニコ動画のTOPToolStripMenuItem_Click");
                Assert.Equal("http://www.nicovideo.jp/", url.Text);
                Ui.Click(form, "toolStripMenuItem1", "toolStripMenuItem1_Click");
                Assert.Equal("http://www.youtube.com/", browser.LocationURL);
                // Each menu navigation adds a new last entry to the history, so nothing lies ahead
                // and forward is disabled again.
                Assert.False(forward.Enabled);
                Assert.Equal("http://www.youtube.com/", Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel2").Text);
                Ui.Close(form);
            });
        }

        [Fact]
        public void NicovideoPagesAreReachedThroughALoginPostCarryingNextUrl()
        {
            Ui.Run(() =>
            {
                Ui.Reset(Ui.Settings(Site.NicoMail, Site.NicoPassword, "0"));
                FormMain form = Ui.Open();
                AxWebBrowser browser = Ui.Get<AxWebBrowser>(form, "axWebBrowserMain");
                string post = null;
                // The handler keeps the last body posted through BeforeNavigate2, which is the
                // login form the window builds from the stored mail and password.
                browser.BeforeNavigate2 += (s, e) => { if (e.postData != null) post = Encoding.UTF8.GetString((byte[])e.postData); };
                TextBox url = Ui.Get<TextBox>(form, "txtURL");
                url.Text = "http://www.nicovideo.jp/watch/sm1234";
                Ui.Call(form, "BtnNavigate_Click", form, EventArgs.Empty);
                Assert.Equal("site=niconico&mail=test%40example.jp&password=secret&next_url=http%3a%2f%2fwww.nicovideo.jp%2fwatch%2fsm1234", post);
                Assert.Equal("http://www.nicovideo.jp/watch/sm1234", url.Text);
                Ui.Close(form);

                // a refused login ends at the login form, and the next nicovideo page is not intercepted
                Ui.Reset(Ui.Settings(Site.NicoMail, "wrong", "0"));
                form = Ui.Open();
                browser = Ui.Get<AxWebBrowser>(form, "axWebBrowserMain");
                url = Ui.Get<TextBox>(form, "txtURL");
                url.Text = "http://www.nicovideo.jp/watch/sm1234";
                Ui.Call(form, "BtnNavigate_Click", form, EventArgs.Empty);
                // With the wrong password the site's 302 leads instead to the login form with a
                // cant_login message, and that address is where the posted navigation ends.
                Assert.StartsWith("https://secure.nicovideo.jp/", url.Text);
                Assert.Contains("cant_login", url.Text);
                browser.Navigate("http://www.nicovideo.jp/watch/sm1234");
                Assert.Equal("http://www.nicovideo.jp/watch/sm1234", url.Text);
                Ui.Close(form);
            });
        }
    }
}
