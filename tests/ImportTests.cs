/*
 * Runs import.exe under mono and judges it by the word it prints: ok for an existing file, which
 * must then be in the library list, and fail for an empty argument or a missing path.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace iTube.Tests
{
    [Collection("iTube")]
    public class ImportTests
    {
        /// <summary>
        /// The exit code is not checked and stderr is not captured, so the printed word is the
        /// whole answer.
        /// </summary>
        private static string Run(string args)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "import.exe " + args);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void ImportAddsAnExistingFileAndRefusesTheRest()
        {
            string file = Path.Combine(Path.GetTempPath(), "import-test.mp3");
            File.WriteAllText(file, "x");
            Assert.Equal("ok", Run("\"" + file + "\""));
            Assert.Contains(file, File.ReadAllLines(Site.LibraryList));
            Assert.Equal("fail", Run(""));
            Assert.Equal("fail", Run("\"" + file + ".missing\""));
        }
    }
}
