// Stand-in for the web servers the program reaches over HTTP: the update server (InfoLastVersion.txt,
// compte.php), the translation server (tradAdd.php), the machine translator (Translate), OpenSubtitles
// (XML-RPC) and YouTube (watch pages, video streams, thumbnails). Answers come from files under its
// data folder (stubs/data/web, copied beside it as web/).
// Usage: mono StandInServer.exe <port> [dataFolder]   (listens on http://127.0.0.1:<port>/)
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace StandInServer
{
    public static class Program
    {
        public static string Data;
        public static readonly object Verrou = new object();

        public static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            Data = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "web"));
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Stand-in server on http://127.0.0.1:" + port + "/ serving " + Data);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }

        private static void Handle(HttpListenerContext ctx)
        {
            string chemin = "/" + ctx.Request.Url.AbsolutePath.TrimStart('/');
            string bas = chemin.ToLowerInvariant();
            Console.WriteLine(ctx.Request.HttpMethod + " " + ctx.Request.Url.PathAndQuery);
            try
            {
                if (bas.EndsWith("/infolastversion.txt"))
                    Update.InfoLastVersion(ctx);
                else if (bas.EndsWith("/compte.php"))
                    Update.Compte(ctx);
                else if (bas.EndsWith("/tradadd.php"))
                    Translations.TradAdd(ctx);
                else if (bas.EndsWith("/translate"))
                    Translations.Translate(ctx);
                else if (bas.EndsWith("/xml-rpc"))
                    Subtitles.XmlRpc(ctx);
                else if (bas == "/watch")
                    Youtube.Watch(ctx);
                else if (bas == "/videoplayback")
                    Youtube.Stream(ctx);
                else
                    SendFile(ctx, Path.Combine(Data, (bas.StartsWith("/vi/") ? "youtube" + chemin : chemin).TrimStart('/')));
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                try { Send(ctx, 500, "text/plain", e.Message); } catch { }
            }
            ctx.Response.Close();
        }

        public static void Send(HttpListenerContext ctx, int status, string type, string texte)
        {
            Send(ctx, status, type, Encoding.UTF8.GetBytes(texte));
        }

        public static void Send(HttpListenerContext ctx, int status, string type, byte[] corps)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = type;
            ctx.Response.ContentLength64 = corps.Length;
            ctx.Response.OutputStream.Write(corps, 0, corps.Length);
        }

        public static void SendFile(HttpListenerContext ctx, string fichier)
        {
            if (!File.Exists(fichier) || !Path.GetFullPath(fichier).StartsWith(Data))
            {
                Send(ctx, 404, "text/plain", "Not found");
                return;
            }
            string ext = Path.GetExtension(fichier).ToLowerInvariant();
            Send(ctx, 200, ext == ".mp4" ? "video/mp4" : ext == ".jpg" ? "image/jpeg" : ext == ".xml" ? "text/xml" : "text/plain", File.ReadAllBytes(fichier));
        }

        public static string BaseUrl(HttpListenerContext ctx)
        {
            return "http://" + ctx.Request.Url.Authority;
        }
    }
}
