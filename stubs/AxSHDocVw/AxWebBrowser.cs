// Stand-in for Internet Explorer's ActiveX browser control (AxSHDocVw.AxWebBrowser, made on
// Windows from shdocvw.dll). IE is a renderer that cannot be had here, so this plain control
// keeps only what FormMain uses: it keeps a back/forward history and raises the control's events
// in IE's order, but draws no page and fetches none, except that a navigation with form data is
// posted (the site's answer decides where it ends); it shows the current address as text.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace AxSHDocVw
{
    public class AxWebBrowser : Control, ISupportInitialize
    {
        private const int CSC_NAVIGATEFORWARD = 1;
        private const int CSC_NAVIGATEBACK = 2;
        private readonly List<string> history = new List<string>();
        private int current = -1;

        public event DWebBrowserEvents2_BeforeNavigate2EventHandler BeforeNavigate2;
        public event DWebBrowserEvents2_CommandStateChangeEventHandler CommandStateChange;
        public event DWebBrowserEvents2_ProgressChangeEventHandler ProgressChange;
        public event DWebBrowserEvents2_StatusTextChangeEventHandler StatusTextChange;
        public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;

        public AxHost.State OcxState { get; set; }

        /// <summary>
        /// This stub only stores Silent, and nothing reads it; in IE it keeps the control from
        /// showing dialog boxes such as script error messages.
        /// </summary>
        public bool Silent { get; set; }

        public string LocationURL
        {
            get { return current < 0 ? "" : history[current]; }
        }

        public void BeginInit() { }

        public void EndInit() { }

        public void Navigate(string URL)
        {
            object url = URL, none = null, frame = null, post = null, headers = null;
            Navigate2(ref url, ref none, ref frame, ref post, ref headers);
        }

        public void Navigate2(ref object URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
        {
            if (!Allowed(URL, Flags, TargetFrameName, PostData, Headers))
            {
                return;
            }
            history.RemoveRange(current + 1, history.Count - current - 1);
            history.Add(PostData is byte[] ? Post(Convert.ToString(URL), (byte[])PostData, Convert.ToString(Headers)) : Convert.ToString(URL));
            Show(history.Count - 1);
        }

        /// <summary>
        /// Posts form data as IE does, through the program's proxy and with the given header lines, and
        /// returns the address the site's redirects end at; IE raises no BeforeNavigate2 for those.
        /// </summary>
        private static string Post(string url, byte[] data, string headers)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            foreach (string line in headers.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] header = line.Split(new[] { ':' }, 2);
                if (header[0].Trim().Equals("Content-Type", StringComparison.OrdinalIgnoreCase)) request.ContentType = header[1].Trim();
                else request.Headers[header[0].Trim()] = header[1].Trim();
            }
            using (Stream body = request.GetRequestStream()) body.Write(data, 0, data.Length);
            try
            {
                using (WebResponse response = request.GetResponse()) return response.ResponseUri.ToString();
            }
            catch (WebException e)
            {
                // an error page is still shown at the address the site led to
                return e.Response != null ? e.Response.ResponseUri.ToString() : url;
            }
        }

        public void GoBack()
        {
            GoTo(current - 1);
        }

        public void GoForward()
        {
            GoTo(current + 1);
        }

        /// <summary>Every page here is complete as soon as it is reached, so there is nothing to stop.</summary>
        public void Stop() { }

        private void GoTo(int index)
        {
            // An index outside the history is ignored silently, so GoBack or GoForward at either
            // end does nothing here, whereas IE's GoBack and GoForward fail with an error when
            // there is no entry to move to.
            if (index < 0 || index >= history.Count || !Allowed(history[index], null, null, null, null))
            {
                return;
            }
            Show(index);
        }

        private bool Allowed(object url, object flags, object frame, object postData, object headers)
        {
            DWebBrowserEvents2_BeforeNavigate2Event e = new DWebBrowserEvents2_BeforeNavigate2Event(url, flags, frame, postData, headers, false);
            if (BeforeNavigate2 != null)
            {
                BeforeNavigate2(this, e);
            }
            return !e.cancel;
        }

        private void Show(int index)
        {
            current = index;
            string url = history[current];
            if (CommandStateChange != null)
            {
                CommandStateChange(this, new DWebBrowserEvents2_CommandStateChangeEvent(CSC_NAVIGATEBACK, current > 0));
                CommandStateChange(this, new DWebBrowserEvents2_CommandStateChangeEvent(CSC_NAVIGATEFORWARD, current < history.Count - 1));
            }
            if (ProgressChange != null)
            {
                // A single ProgressChange of 100 out of 100 is raised for each navigation, whereas
                // IE raises this event many times while a page loads.
                ProgressChange(this, new DWebBrowserEvents2_ProgressChangeEvent(100, 100));
            }
            if (StatusTextChange != null)
            {
                StatusTextChange(this, new DWebBrowserEvents2_StatusTextChangeEvent(url));
            }
            if (DocumentComplete != null)
            {
                DocumentComplete(this, new DWebBrowserEvents2_DocumentCompleteEvent(url));
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, LocationURL, Font, new Point(8, 8), ForeColor);
        }
    }

    public delegate void DWebBrowserEvents2_BeforeNavigate2EventHandler(object sender, DWebBrowserEvents2_BeforeNavigate2Event e);
    public delegate void DWebBrowserEvents2_CommandStateChangeEventHandler(object sender, DWebBrowserEvents2_CommandStateChangeEvent e);
    public delegate void DWebBrowserEvents2_ProgressChangeEventHandler(object sender, DWebBrowserEvents2_ProgressChangeEvent e);
    public delegate void DWebBrowserEvents2_StatusTextChangeEventHandler(object sender, DWebBrowserEvents2_StatusTextChangeEvent e);
    public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);

    public class DWebBrowserEvents2_BeforeNavigate2Event
    {
        public object uRL;
        public object flags;
        public object targetFrameName;
        public object postData;
        public object headers;
        public bool cancel;

        public DWebBrowserEvents2_BeforeNavigate2Event(object uRL, object flags, object targetFrameName, object postData, object headers, bool cancel)
        {
            this.uRL = uRL;
            this.flags = flags;
            this.targetFrameName = targetFrameName;
            this.postData = postData;
            this.headers = headers;
            this.cancel = cancel;
        }
    }

    public class DWebBrowserEvents2_CommandStateChangeEvent
    {
        public int command;
        public bool enable;

        public DWebBrowserEvents2_CommandStateChangeEvent(int command, bool enable)
        {
            this.command = command;
            this.enable = enable;
        }
    }

    public class DWebBrowserEvents2_ProgressChangeEvent
    {
        public int progress;
        public int progressMax;

        public DWebBrowserEvents2_ProgressChangeEvent(int progress, int progressMax)
        {
            this.progress = progress;
            this.progressMax = progressMax;
        }
    }

    public class DWebBrowserEvents2_StatusTextChangeEvent
    {
        public string text;

        public DWebBrowserEvents2_StatusTextChangeEvent(string text)
        {
            this.text = text;
        }
    }

    public class DWebBrowserEvents2_DocumentCompleteEvent
    {
        public object uRL;

        public DWebBrowserEvents2_DocumentCompleteEvent(object uRL)
        {
            this.uRL = uRL;
        }
    }
}
