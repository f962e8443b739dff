using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace iTube.Tests
{
    [CollectionDefinition("iTube")]
    public class ITubeCollection : ICollectionFixture<Site> { }

    /// <summary>
    /// The program's surroundings for the tests: the output folder as working folder, a throw-away
    /// HOME (tests/run.sh sets it), media clips made with ffmpeg, and the video site stand-in
    /// reached through http_proxy, its certificate trusted with cert-sync --user under that HOME.
    /// </summary>
    public class Site : IDisposable
    {
        public const string NicoMail = "test@example.jp";
        public const string NicoPassword = "secret";
        public static readonly string Home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        public static readonly string DocPath = Path.Combine(Home, "upod_mini");
        public static readonly string LibraryList = Path.Combine(Path.Combine(Home, "iTunes"), "library.txt");
        private readonly Process site;

        public Site()
        {
            if (!Home.StartsWith(Path.GetTempPath().TrimEnd('/')))
            {
                throw new InvalidOperationException("Run the tests with tests/run.sh: they need a throw-away HOME.");
            }
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            string media = Path.Combine(Home, "media"), work = Path.Combine(Home, "site");
            Directory.CreateDirectory(media);
            Directory.CreateDirectory(work);
            string flv = "-c:v flv1 -c:a libmp3lame -ar 44100", mp4 = "-c:v libx264 -c:a aac";
            Clip(Path.Combine(media, "ytClipOne01.5.Clip One.flv"), flv);
            Clip(Path.Combine(media, "ytClipOne01.22.Clip One.mp4"), mp4);
            Clip(Path.Combine(media, "ytClipTwo02.5.Clip Two.flv"), flv);
            Clip(Path.Combine(media, "ytAdultCl03.5.Adult Clip.flv"), flv);
            File.WriteAllText(Path.Combine(media, "ytAdultCl03.age"), "");
            Clip(Path.Combine(media, "sm1234.nico.ニコ動画テスト.flv"), flv);
            Tool("bash", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "stubs", "videosite", "cert.sh") + "\" " + work);
            string pfx = Path.Combine(work, "cert.pfx");
            ProcessStartInfo info = new ProcessStartInfo("mono", "videosite.exe 0 \"" + media + "\" " + pfx + " " + NicoMail + " " + NicoPassword);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            site = Process.Start(info);
            string port = site.StandardOutput.ReadLine().Substring("videosite: listening on 127.0.0.1:".Length);
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
            // The connection setting of the program's own config (iTube.exe.config), which the test host does not read.
            System.Net.ServicePointManager.DefaultConnectionLimit = 1000;
            Ui.Start();
        }

        private static void Clip(string path, string codecs)
        {
            Tool("ffmpeg", "-v error -y -f lavfi -i testsrc=duration=6:size=640x360:rate=25 -f lavfi -i sine=duration=6 -shortest " + codecs + " \"" + path + "\"");
        }

        public static string Tool(string name, string args)
        {
            ProcessStartInfo info = new ProcessStartInfo(name, args);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            using (Process p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd();
                string errors = p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new InvalidOperationException(name + " failed: " + errors);
                return output;
            }
        }

        /// <summary>ffprobe's compact answer for the streams and format of a file.</summary>
        public static string Probe(string path)
        {
            return Tool("ffprobe", "-v error -show_entries stream=codec_name,width,height,bit_rate:format=duration -of compact \"" + path + "\"");
        }

        public void Dispose()
        {
            if (!site.HasExited) site.Kill();
        }
    }

    /// <summary>
    /// Runs the tests' FormMain on one thread with a message loop, as the program does, and answers
    /// the dialogs that the program opens (each message box is recorded with its text).
    /// </summary>
    public static class Ui
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        private static readonly HashSet<Form> seen = new HashSet<Form>();
        public static readonly List<string> Messages = new List<string>();
        /// <summary>Every text the status line showed, in order.</summary>
        public static readonly List<string> Statuses = new List<string>();
        private static readonly List<Form> waiting = new List<Form>();
        /// <summary>Answers a dialog other than a message box; by default it is cancelled.</summary>
        public static Action<Form> OnDialog;
        /// <summary>How message boxes are answered; None keeps them open until it is set.</summary>
        public static DialogResult MessageAnswer = DialogResult.OK;

        public static void Start()
        {
            Thread thread = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => AnswerDialogs();
                timer.Start();
                foreach (Action action in work.GetConsumingEnumerable()) action();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>Runs the action on the UI thread and waits for it.</summary>
        public static void Run(Action action)
        {
            Exception error = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                work.Add(() =>
                {
                    try { action(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                done.WaitOne();
            }
            if (error != null) throw new TargetInvocationException(error.Message, error);
        }

        private static void AnswerDialogs()
        {
            List<Form> forms = new List<Form>();
            foreach (Form open in Application.OpenForms) forms.Add(open);
            foreach (Form form in forms)
            {
                if (form == null || !form.Modal || seen.Contains(form)) continue;
                seen.Add(form);
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    lock (Messages) Messages.Add((string)text.GetValue(form));
                    waiting.Add(form);
                }
                else if (OnDialog != null)
                {
                    OnDialog(form);
                }
                else
                {
                    form.DialogResult = DialogResult.Cancel;
                }
            }
            DialogResult answer = MessageAnswer;
            if (answer == DialogResult.None) return;
            foreach (Form box in waiting) box.BeginInvoke((Action)(() => box.DialogResult = answer));
            waiting.Clear();
        }

        /// <summary>Lets the UI thread work until the condition holds.</summary>
        public static void WaitFor(Func<bool> condition, int seconds = 90)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) throw new TimeoutException("The program did not get there in time; it said: " + string.Join(" | ", Messages) + "; its status line showed: " + string.Join(" | ", Statuses));
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static bool Said(string text)
        {
            lock (Messages) return Messages.Exists(m => m.Contains(text));
        }

        /// <summary>A fresh user folder, library and dialog answers; settings.ini as given (null: none).</summary>
        public static void Reset(string settings)
        {
            if (Directory.Exists(Site.DocPath)) Directory.Delete(Site.DocPath, true);
            if (File.Exists(Site.LibraryList)) File.Delete(Site.LibraryList);
            lock (Messages) Messages.Clear();
            lock (Statuses) Statuses.Clear();
            OnDialog = null;
            MessageAnswer = DialogResult.OK;
            if (settings != null)
            {
                Directory.CreateDirectory(Site.DocPath);
                File.WriteAllText(Path.Combine(Site.DocPath, "settings.ini"), settings);
            }
        }

        /// <summary>settings.ini as the settings dialog writes it, the nicovideo ID encrypted as the program does.</summary>
        public static string Settings(string mail, string password, string homepage)
        {
            StringBuilder ini = new StringBuilder("[general]\r\nitunes_pass=" + Site.DocPath + "/\r\n");
            ini.Append("n_id=" + (mail.Length == 0 ? "" : FormMain.EncryptString(mail, "YOUR_ENCRYPTION_KEY")) + "\r\n");
            ini.Append("n_pw=" + (password.Length == 0 ? "" : FormMain.EncryptString(password, "YOUR_ENCRYPTION_KEY")) + "\r\n");
            ini.Append("homepage=" + homepage + "\r\n");
            return ini.ToString();
        }

        /// <summary>Starts FormMain as the program does (on the UI thread) and waits until its Load ran.</summary>
        public static FormMain Open()
        {
            FormMain form = new FormMain();
            Get<Label>(form, "lblStatus").TextChanged += (s, e) => { lock (Statuses) Statuses.Add(((Label)s).Text); };
            form.Show();
            WaitFor(() => form.Visible);
            return form;
        }

        /// <summary>Waits for the queue to empty and closes the window.</summary>
        public static void Close(FormMain form)
        {
            // the worker removes the finished item before it logs it and starts the next one
            ListView list = Get<ListView>(form, "listViewList");
            DateTime idle = DateTime.MaxValue;
            WaitFor(() =>
            {
                if (list.Items.Count > 0) idle = DateTime.MaxValue;
                else if (idle == DateTime.MaxValue) idle = DateTime.Now;
                return DateTime.Now - idle > TimeSpan.FromSeconds(1);
            });
            form.Close();
            form.Dispose();
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(target);
        }

        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Clicks a menu item of FormMain through its own handler.</summary>
        public static void Click(FormMain form, string item, string handler)
        {
            Call(form, handler, Get<ToolStripMenuItem>(form, item), EventArgs.Empty);
        }

        public static bool Showed(string status)
        {
            lock (Statuses) return Statuses.Contains(status);
        }

        public static string Status(FormMain form)
        {
            return Get<Label>(form, "lblStatus").Text;
        }
    }
}
