// Stand-in for the update server: MyDuneVideo_Install/InfoLastVersion.txt ("Version|Description|Link",
// "{server}" in it becomes this server's address) and compte.php (each call is appended to compte.log).
using System;
using System.IO;
using System.Net;
using System.Web;

namespace StandInServer
{
    public static class Update
    {
        public static void InfoLastVersion(HttpListenerContext ctx)
        {
            string fichier = Path.Combine(Program.Data, "MyDuneVideo_Install", "InfoLastVersion.txt");
            Program.Send(ctx, 200, "text/plain", File.ReadAllText(fichier).Trim().Replace("{server}", Program.BaseUrl(ctx)));
        }

        /// <summary>Appends "date, v, m, n" to compte.log and answers the number of calls so far.</summary>
        public static void Compte(HttpListenerContext ctx)
        {
            var q = HttpUtility.ParseQueryString(ctx.Request.Url.Query);
            string log = Path.Combine(Program.Data, "compte.log");
            int n;
            lock (Program.Verrou)
            {
                File.AppendAllText(log, DateTime.Now.ToString("s") + "\t" + q["v"] + "\t" + q["m"] + "\t" + q["n"] + Environment.NewLine);
                n = File.ReadAllLines(log).Length;
            }
            Program.Send(ctx, 200, "text/plain", n.ToString());
        }
    }
}
