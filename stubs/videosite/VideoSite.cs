// Stand-in for the YouTube and nicovideo sites, which cannot be reached from here. One small HTTP
// proxy on 127.0.0.1 (the program reaches it through http_proxy); CONNECT to secure.nicovideo.jp is
// answered with TLS, with the certificate given at the start. The pages are built from a folder of
// media files named ID.ITAG.TITLE.EXT (YouTube; ITAG is the format: 37, 22, 35, 18, 34 or 5) or
// ID.nico.TITLE.EXT (nicovideo); an empty file ID.age marks a YouTube video as age-restricted.
//   mono videosite.exe PORT MEDIA_FOLDER CERT.pfx NICO_MAIL NICO_PASSWORD
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Web;

namespace VideoSite
{
    class Request
    {
        public string Method;
        public string Host;
        public string Path;
        public NameValueCollection Query;
        public Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public byte[] Body = new byte[0];

        public string Cookie(string name)
        {
            string all;
            if (!Headers.TryGetValue("Cookie", out all)) return null;
            foreach (string part in all.Split(';'))
            {
                string[] kv = part.Trim().Split(new[] { '=' }, 2);
                if (kv.Length == 2 && kv[0] == name) return kv[1];
            }
            return null;
        }
    }

    class Response
    {
        public int Status = 200;
        public string ContentType = "text/html; charset=utf-8";
        public List<string> Headers = new List<string>();
        public byte[] Body;
        public string FilePath;

        public static Response Text(int status, string text)
        {
            return new Response { Status = status, Body = Encoding.UTF8.GetBytes(text) };
        }
    }

    class Video
    {
        public string Id, Title;
        public Dictionary<string, string> Files = new Dictionary<string, string>();
        public bool Nico, AgeRestricted;
    }

    class Site
    {
        private readonly string folder, mail, password;
        /// <summary>
        /// Session tokens are kept only in this set: none ever expires or is removed, and all of
        /// them are lost when the process ends, unlike the real sites' login cookies, which expire.
        /// </summary>
        private readonly HashSet<string> sessions = new HashSet<string>();

        public Site(string folder, string mail, string password)
        {
            this.folder = folder;
            this.mail = mail;
            this.password = password;
        }

        /// <summary>The videos of the media folder, read anew for each request.</summary>
        private Video Find(string id, bool nico)
        {
            if (string.IsNullOrEmpty(id)) return null;
            Video video = null;
            foreach (string path in Directory.GetFiles(folder, id + ".*"))
            {
                string[] parts = System.IO.Path.GetFileName(path).Split('.');
                if (parts.Length < 4 || parts[0] != id || (parts[1] == "nico") != nico) continue;
                if (video == null) video = new Video { Id = id, Nico = nico, Title = string.Join(".", parts, 2, parts.Length - 3) };
                video.Files[parts[1]] = path;
            }
            if (video != null) video.AgeRestricted = File.Exists(System.IO.Path.Combine(folder, id + ".age"));
            return video;
        }

        private static double Duration(string path)
        {
            ProcessStartInfo info = new ProcessStartInfo("ffprobe", "-v error -show_entries format=duration -of csv=p=0 \"" + path + "\"");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process p = Process.Start(info))
            {
                string text = p.StandardOutput.ReadToEnd().Trim();
                p.WaitForExit();
                double seconds;
                return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) ? seconds : 0;
            }
        }

        private string NewSession()
        {
            string token = Guid.NewGuid().ToString("N");
            lock (sessions) sessions.Add(token);
            return token;
        }

        private bool HasSession(Request req, string cookie)
        {
            string token = req.Cookie(cookie);
            lock (sessions) return token != null && sessions.Contains(token);
        }

        public Response Handle(Request req)
        {
            string host = req.Host.ToLowerInvariant();
            if (host == "www.youtube.com" || host == "youtube.com" || host == "jp.youtube.com") return YouTube(req);
            if (host == "www.nicovideo.jp") return Nico(req);
            if (host == "secure.nicovideo.jp") return NicoSecure(req);
            return Response.Text(502, "This stand-in serves only the YouTube and nicovideo sites.");
        }

        private Response YouTube(Request req)
        {
            if (req.Path == "/watch")
            {
                Video video = Find(req.Query["v"], false);
                if (video == null) return Response.Text(404, "No such video.");
                if (video.AgeRestricted && !HasSession(req, "LOGIN_INFO"))
                {
                    return Response.Text(200, "<html><head><title>" + HttpUtility.HtmlEncode(video.Title) + " - YouTube</title></head><body>"
                        + "This video may be inappropriate for some users. Please confirm your age by logging in.</body></html>");
                }
                return YouTubePage(video);
            }
            // Any POST to /login signs in here, whatever the form holds, whereas the real YouTube
            // sign-in checks the account and password.
            if (req.Path == "/login" && req.Method == "POST")
            {
                Response res = Response.Text(200, "<html><body>Signed in.</body></html>");
                res.Headers.Add("Set-Cookie: LOGIN_INFO=" + NewSession() + "; path=/");
                return res;
            }
            if (req.Path == "/verify_age" && req.Method == "POST")
            {
                if (!HasSession(req, "LOGIN_INFO")) return Response.Text(403, "Not signed in.");
                string next = req.Query["next_url"] ?? HttpUtility.ParseQueryString(Encoding.ASCII.GetString(req.Body))["next_url"] ?? "";
                Video video = Find(HttpUtility.ParseQueryString(next.Contains("?") ? next.Substring(next.IndexOf('?') + 1) : "")["v"], false);
                return video == null ? Response.Text(404, "No such video.") : YouTubePage(video);
            }
            if (req.Path == "/videoplayback")
            {
                Video video = Find(req.Query["v"], false);
                string path;
                if (video == null || !video.Files.TryGetValue(req.Query["itag"] ?? "", out path)) return Response.Text(404, "No such file.");
                return new Response { ContentType = MediaType(path), FilePath = path };
            }
            return Response.Text(200, "<html><head><title>YouTube</title></head><body>YouTube (stand-in)</body></html>");
        }

        private Response YouTubePage(Video video)
        {
            StringBuilder map = new StringBuilder();
            foreach (KeyValuePair<string, string> file in video.Files)
            {
                if (map.Length > 0) map.Append(',');
                string url = "http://www.youtube.com/videoplayback?v=" + video.Id + "&itag=" + file.Key;
                map.Append("url=" + HttpUtility.UrlEncode(url) + "\\u0026type=" + HttpUtility.UrlEncode(MediaType(file.Value)) + "\\u0026itag=" + file.Key);
            }
            int seconds = (int)Math.Round(Duration(new List<string>(video.Files.Values)[0]));
            return Response.Text(200, "<!DOCTYPE html>\n<html><head><title>" + HttpUtility.HtmlEncode(video.Title) + " - YouTube</title></head>\n<body>\n"
                + "<script>var ytplayer = {\"args\": {\"video_id\": \"" + video.Id + "\", \"length_seconds\": " + seconds
                + ", \"url_encoded_fmt_stream_map\": \"" + map + "\"}};</script>\n</body></html>\n");
        }

        private Response Nico(Request req)
        {
            if (req.Path.StartsWith("/watch/"))
            {
                Video video = Find(req.Path.Substring("/watch/".Length), true);
                if (video == null) return Response.Text(404, "No such video.");
                return Response.Text(200, "<html><head><title>" + HttpUtility.HtmlEncode(video.Title) + "‐ニコニコ動画</title></head><body></body></html>");
            }
            if (req.Path == "/api/getflv")
            {
                Video video = Find(req.Query["v"], true);
                if (!HasSession(req, "user_session")) return Response.Text(200, "closed=1&done=true");
                if (video == null) return Response.Text(200, "error=invalid_v1&done=true");
                string media = "http://www.nicovideo.jp/smile?m=" + video.Id;
                long ms = (long)(Duration(video.Files["nico"]) * 1000);
                return Response.Text(200, "thread_id=1&l=" + ms + "&url=" + HttpUtility.UrlEncode(media) + "&done=true");
            }
            if (req.Path == "/smile")
            {
                Video video = Find(req.Query["m"], true);
                if (!HasSession(req, "user_session")) return Response.Text(403, "Forbidden.");
                if (video == null) return Response.Text(404, "No such file.");
                return new Response { ContentType = MediaType(video.Files["nico"]), FilePath = video.Files["nico"] };
            }
            return Response.Text(200, "<html><head><title>ニコニコ動画</title></head><body>nicovideo (stand-in)</body></html>");
        }

        private Response NicoSecure(Request req)
        {
            if (req.Path == "/secure/login.php" && req.Method == "POST")
            {
                NameValueCollection form = HttpUtility.ParseQueryString(Encoding.ASCII.GetString(req.Body));
                // Only the one mail and password given on the command line are accepted, whereas
                // the real nicovideo accepts any registered account.
                bool ok = form["mail"] == mail && form["password"] == password;
                Response res = Response.Text(200, ok ? "<html><body>Logged in.</body></html>" : "<html><body>Could not log in.</body></html>");
                if (form["next_url"] != null)
                {
                    // the browser's login: on to next_url (a path is on www.nicovideo.jp), or back to the form
                    res.Status = 302;
                    res.Headers.Add("Location: " + (ok ? new Uri(new Uri("http://www.nicovideo.jp"), form["next_url"]).ToString()
                        : "https://secure.nicovideo.jp/secure/login_form?message=cant_login"));
                }
                res.Headers.Add("x-niconico-authflag: " + (ok ? "1" : "0"));
                if (ok) res.Headers.Add("Set-Cookie: user_session=" + NewSession() + "; domain=.nicovideo.jp; path=/");
                return res;
            }
            return Response.Text(200, "<html><body>nicovideo login (stand-in)</body></html>");
        }

        private static string MediaType(string path)
        {
            switch (System.IO.Path.GetExtension(path).ToLowerInvariant())
            {
                case ".flv": return "video/x-flv";
                case ".mp4": return "video/mp4";
                case ".3gp": return "video/3gpp";
                case ".webm": return "video/webm";
                default: return "application/octet-stream";
            }
        }
    }

    static class Program
    {
        static Site site;
        static X509Certificate2 certificate;

        static int Main(string[] args)
        {
            if (args.Length < 5)
            {
                Console.Error.WriteLine("usage: videosite.exe PORT MEDIA_FOLDER CERT.pfx NICO_MAIL NICO_PASSWORD");
                return 2;
            }
            site = new Site(args[1], args[3], args[4]);
            certificate = new X509Certificate2(args[2], "");
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("videosite: listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        static void Serve(TcpClient client)
        {
            try
            {
                using (client)
                {
                    Stream stream = client.GetStream();
                    Request req = Read(stream, null);
                    if (req == null) return;
                    if (req.Method == "CONNECT")
                    {
                        if (!req.Host.StartsWith("secure.nicovideo.jp"))
                        {
                            Write(stream, Response.Text(502, "No tunnel to that host."));
                            return;
                        }
                        byte[] ok = Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n");
                        stream.Write(ok, 0, ok.Length);
                        SslStream tls = new SslStream(stream);
                        tls.AuthenticateAsServer(certificate, false, SslProtocols.Tls12, false);
                        stream = tls;
                        req = Read(stream, "secure.nicovideo.jp");
                        if (req == null) return;
                    }
                    Write(stream, site.Handle(req));
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("videosite: " + e.Message);
            }
        }

        static string ReadLine(Stream stream)
        {
            StringBuilder line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0 && b != '\n')
            {
                if (b != '\r') line.Append((char)b);
            }
            return b < 0 && line.Length == 0 ? null : line.ToString();
        }

        /// <summary>Reads one request: an absolute URL through the proxy, or a path inside a tunnel.</summary>
        static Request Read(Stream stream, string tunnelHost)
        {
            string first = ReadLine(stream);
            if (string.IsNullOrEmpty(first)) return null;
            string[] words = first.Split(' ');
            Request req = new Request { Method = words[0] };
            string line;
            while (!string.IsNullOrEmpty(line = ReadLine(stream)))
            {
                int colon = line.IndexOf(':');
                if (colon > 0) req.Headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }
            string target = words.Length > 1 ? words[1] : "/";
            if (req.Method == "CONNECT")
            {
                req.Host = target;
                return req;
            }
            Uri uri = target.StartsWith("/") ? new Uri("https://" + (tunnelHost ?? req.Headers["Host"]) + target) : new Uri(target);
            req.Host = uri.Host;
            req.Path = uri.AbsolutePath;
            req.Query = HttpUtility.ParseQueryString(uri.Query.TrimStart('?'));
            string expect, length;
            if (req.Headers.TryGetValue("Expect", out expect) && expect.ToLowerInvariant() == "100-continue")
            {
                byte[] cont = Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
                stream.Write(cont, 0, cont.Length);
            }
            if (req.Headers.TryGetValue("Content-Length", out length))
            {
                req.Body = new byte[int.Parse(length)];
                int read = 0, n;
                while (read < req.Body.Length && (n = stream.Read(req.Body, read, req.Body.Length - read)) > 0) read += n;
            }
            return req;
        }

        static void Write(Stream stream, Response res)
        {
            // a media file that cannot be opened is answered as missing, before any header is sent
            FileStream file = null;
            try
            {
                if (res.FilePath != null) file = File.OpenRead(res.FilePath);
            }
            catch (IOException)
            {
                res = Response.Text(404, "No such file.");
            }
            long length = file != null ? file.Length : res.Body.Length;
            StringBuilder head = new StringBuilder();
            // Every status other than 200 gets the reason phrase Error, whereas a real server
            // sends the standard phrase for each code, such as Not Found for 404.
            head.Append("HTTP/1.1 " + res.Status + " " + (res.Status == 200 ? "OK" : "Error") + "\r\n");
            // Mono's client reads Proxy-Connection, not Connection, from a server it reaches through a proxy
            head.Append("Content-Type: " + res.ContentType + "\r\nContent-Length: " + length + "\r\nConnection: close\r\nProxy-Connection: close\r\n");
            foreach (string h in res.Headers) head.Append(h + "\r\n");
            head.Append("\r\n");
            byte[] bytes = Encoding.UTF8.GetBytes(head.ToString());
            stream.Write(bytes, 0, bytes.Length);
            if (file != null)
            {
                using (file) file.CopyTo(stream);
            }
            else
            {
                stream.Write(res.Body, 0, res.Body.Length);
            }
            stream.Flush();
        }
    }
}
