// Stand-in for YouTube: watch?v=<id> answers a page listing the video's streams as
// <source src=".." data-quality="medium|hd720">, from youtube/<id>.mp4 and youtube/<id>_hd.mp4;
// videoplayback?id=<id>&quality=.. sends the file (with its length, for progress). Thumbnails
// (/vi/<id>/0.jpg, /vi/<id>/default.jpg) are files under youtube/vi/.
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace StandInServer
{
    public static class Youtube
    {
        public static void Watch(HttpListenerContext ctx)
        {
            string id = HttpUtility.ParseQueryString(ctx.Request.Url.Query)["v"] ?? "";
            StringBuilder page = new StringBuilder();
            foreach (string qualite in new[] { "medium", "hd720" })
                if (File.Exists(Fichier(id, qualite)))
                    page.Append("<source src=\"/videoplayback?id=" + HttpUtility.UrlEncode(id) + "&amp;quality=" + qualite + "\" type=\"video/mp4\" data-quality=\"" + qualite + "\">\n");
            if (page.Length == 0)
                Program.Send(ctx, 404, "text/html", "<html><body>Video unavailable</body></html>");
            else
                Program.Send(ctx, 200, "text/html", "<html><head><title>" + HttpUtility.HtmlEncode(id) + "</title></head><body><video controls>\n" + page + "</video></body></html>");
        }

        public static void Stream(HttpListenerContext ctx)
        {
            var q = HttpUtility.ParseQueryString(ctx.Request.Url.Query);
            Program.SendFile(ctx, Fichier(q["id"] ?? "", q["quality"]));
        }

        private static string Fichier(string id, string qualite)
        {
            return Path.Combine(Program.Data, "youtube", Path.GetFileName(id) + (qualite == "hd720" ? "_hd" : "") + ".mp4");
        }
    }
}
