/*
 * Checks the first start after Ui.Reset(null). Opening the form must show a FormConfig, create the
 * temp, music and movie folders under Site.DocPath, and load the YouTube address into both the
 * browser and the address box.
 */
using System.IO;
using System.Windows.Forms;
using AxSHDocVw;
using Xunit;

namespace iTube.Tests
{
    [Collection("iTube")]
    public class StartTests
    {
        [Fact]
        public void FirstStartMakesTheUserFolderOpensSettingsAndTheStartPage()
        {
            Ui.Run(() =>
            {
                Ui.Reset(null);
                bool settingsOpened = false;
                // Records whether the dialog shown during Ui.Open is a FormConfig and cancels it,
                // so that start-up can go on.
                Ui.OnDialog = dialog => { settingsOpened = dialog is FormConfig; dialog.DialogResult = DialogResult.Cancel; };
                FormMain form = Ui.Open();
                Assert.True(settingsOpened);
                foreach (string dir in new[] { "temp", "music", "movie" })
                {
                    // The folder name is the assertion message, so a failure names the missing
                    // folder.
                    Assert.True(Directory.Exists(Path.Combine(Site.DocPath, dir)), dir);
                }
                Assert.Equal("http://www.youtube.com/", Ui.Get<AxWebBrowser>(form, "axWebBrowserMain").LocationURL);
                Assert.Equal("http://www.youtube.com/", Ui.Get<TextBox>(form, "txtURL").Text);
                Assert.Equal(FormStartPosition.CenterScreen, form.StartPosition);
                Ui.Close(form);
            });
        }
    }
}
