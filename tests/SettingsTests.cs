/*
 * Drives the settings dialog through the main form's menu handler and checks settings.ini
 * afterwards. Each test calls Ui.Reset, opens the form, and sets Ui.OnDialog before invoking the
 * handler so that the dialog it shows can be filled in and closed. On OK, the mail and password
 * are stored encrypted with homepage=2, and the next Ui.Open loads them back into FormMain's
 * static fields. On Cancel, the file and n_id stay unchanged.
 */
using System.IO;
using System.Windows.Forms;
using AxSHDocVw;
using Xunit;

namespace iTube.Tests
{
    /// <summary>The settings dialog and settings.ini.</summary>
    [Collection("iTube")]
    public class SettingsTests
    {
        /// <summary>
        /// Path of the settings file inside Site.DocPath, which both tests read after the form has
        /// run.
        /// </summary>
        private static string Ini
        {
            get { return Path.Combine(Site.DocPath, "settings.ini"); }
        }

        [Fact]
        public void OkWritesTheSettingsEncryptedAndTheNextStartReadsThemBack()
        {
            Ui.Run(() =>
            {
                Ui.Reset(Ui.Settings("", "", "0"));
                FormMain form = Ui.Open();
                // The asserts below expect the checked radio button to be stored as homepage=2.
                Ui.OnDialog = dialog =>
                {
                    Ui.Get<TextBox>(dialog, "textBoxMail").Text = Site.NicoMail;
                    Ui.Get<TextBox>(dialog, "textBoxPassword").Text = Site.NicoPassword;
                    Ui.Get<RadioButton>(dialog, "radioButtonNico").Checked = true;
                    Ui.Get<Button>(dialog, "buttonOK").PerformClick();
                };
                Ui.Call(form, "設定ToolStripMenuItem_Click", form, System.EventArgs.Empty);
                Ui.Close(form);
                string ini = File.ReadAllText(Ini);
                // The expected text is built with the same EncryptString call and key, so the test
                // depends on equal input always encrypting to equal output.
                Assert.Contains("n_id=" + FormMain.EncryptString(Site.NicoMail, "YOUR_ENCRYPTION_KEY"), ini);
                Assert.Contains("n_pw=" + FormMain.EncryptString(Site.NicoPassword, "YOUR_ENCRYPTION_KEY"), ini);
                Assert.Contains("homepage=2", ini);
                Assert.DoesNotContain(Site.NicoPassword, ini);

                // Clearing the static fields means the next Ui.Open can only pass if it reads the
                // values back from settings.ini, not from the first form.
                FormMain.n_id = FormMain.n_pw = FormMain.homepage = null;
                form = Ui.Open();
                Assert.Equal(Site.NicoMail, FormMain.n_id);
                Assert.Equal(Site.NicoPassword, FormMain.n_pw);
                // the nicovideo start page with a stored ID is reached by logging in
                Assert.Equal("https://secure.nicovideo.jp/secure/login.php", Ui.Get<AxWebBrowser>(form, "axWebBrowserMain").LocationURL);
                Ui.Close(form);
            });
        }

        [Fact]
        public void CancelLeavesSettingsIniAsItWas()
        {
            Ui.Run(() =>
            {
                Ui.Reset(Ui.Settings(Site.NicoMail, Site.NicoPassword, "0"));
                // The file is compared byte for byte after Cancel, so any change to its content or
                // encoding fails the test.
                byte[] before = File.ReadAllBytes(Ini);
                FormMain form = Ui.Open();
                Ui.OnDialog = dialog =>
                {
                    Ui.Get<TextBox>(dialog, "textBoxMail").Text = "someone@else.jp";
                    Ui.Get<Button>(dialog, "buttonCancel").PerformClick();
                };
                Ui.Call(form, "設定ToolStripMenuItem_Click", form, System.EventArgs.Empty);
                Assert.Equal(before, File.ReadAllBytes(Ini));
                // The mail typed before Cancel must not reach the static field either.
                Assert.Equal(Site.NicoMail, FormMain.n_id);
                Ui.Close(form);
            });
        }
    }
}
