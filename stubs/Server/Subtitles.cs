// Stand-in for the OpenSubtitles XML-RPC service: LogIn, LogOut, SearchSubtitles (by sublanguageid with
// moviehash + moviebytesize, imdbid or query) and DownloadSubtitles (base64 of the gzipped file), from
// subtitles/index.txt (tab-separated, first line names the columns) and the .srt files beside it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;

namespace StandInServer
{
    public static class Subtitles
    {
        /// <summary>
        /// Tokens stay valid until LogOut or the end of the process, unlike OpenSubtitles, where a
        /// session expires after 15 minutes without calls.
        /// </summary>
        private static readonly HashSet<string> Tokens = new HashSet<string>();

        public static void XmlRpc(HttpListenerContext ctx)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(ctx.Request.InputStream);
            string methode = doc.SelectSingleNode("/methodCall/methodName").InnerText;
            List<object> p = doc.SelectNodes("/methodCall/params/param/value").Cast<XmlElement>().Select(FromXml).ToList();
            Hashtable rep = new Hashtable { { "status", "200 OK" }, { "seconds", 0.0 } };
            lock (Tokens)
            {
                // Any LogIn gets a fresh token, whatever its user name, password, language or user
                // agent. OpenSubtitles answers 401 for wrong credentials and 414 for an unknown
                // user agent.
                if (methode == "LogIn")
                {
                    string token = Guid.NewGuid().ToString("N").Substring(0, 26);
                    Tokens.Add(token);
                    rep["token"] = token;
                }
                else if (p.Count == 0 || !Tokens.Contains(p[0] as string ?? ""))
                    rep["status"] = "401 Unauthorized";
                else if (methode == "LogOut")
                    Tokens.Remove((string)p[0]);
                else if (methode == "SearchSubtitles")
                    rep["data"] = Search((ArrayList)p[1]);
                else if (methode == "DownloadSubtitles")
                    rep["data"] = Download((ArrayList)p[1]);
                else
                {
                    // NoOperation, which OpenSubtitles offers to keep a session alive, is not
                    // handled here and gets this fault.
                    Program.Send(ctx, 200, "text/xml", "<?xml version=\"1.0\"?><methodResponse><fault>" + ToXml(new Hashtable { { "faultCode", 1 }, { "faultString", "Unknown method " + methode } }) + "</fault></methodResponse>");
                    return;
                }
            }
            Program.Send(ctx, 200, "text/xml", "<?xml version=\"1.0\"?><methodResponse><params><param>" + ToXml(rep) + "</param></params></methodResponse>");
        }

        private static List<Hashtable> Index()
        {
            string[] lignes = File.ReadAllLines(Path.Combine(Program.Data, "subtitles", "index.txt"));
            string[] noms = lignes[0].Split('\t');
            var liste = new List<Hashtable>();
            foreach (string ligne in lignes.Skip(1).Where(l => l.Trim() != ""))
            {
                string[] v = ligne.Split('\t');
                Hashtable h = new Hashtable();
                for (int i = 0; i < noms.Length; i++) h[noms[i]] = i < v.Length ? v[i] : "";
                h["SubFormat"] = Path.GetExtension((string)h["SubFileName"]).TrimStart('.').ToLowerInvariant();
                liste.Add(h);
            }
            return liste;
        }

        private static object Search(ArrayList criteres)
        {
            var trouves = new List<Hashtable>();
            foreach (Hashtable s in Index())
                foreach (Hashtable c in criteres)
                    if (Match(s, c) && !trouves.Contains(s)) trouves.Add(s);
            return trouves.Count > 0 ? (object)new ArrayList(trouves) : false;
        }

        private static bool Match(Hashtable s, Hashtable c)
        {
            string langues = (string)c["sublanguageid"] ?? "all";
            if (langues != "all" && !langues.Split(',').Contains((string)s["SubLanguageID"])) return false;
            if (c["moviehash"] != null)
                return string.Equals((string)s["MovieHash"], (string)c["moviehash"], StringComparison.OrdinalIgnoreCase)
                    && (string)s["MovieByteSize"] == Convert.ToString(c["moviebytesize"], CultureInfo.InvariantCulture);
            if (c["imdbid"] != null)
                return int.TryParse(Convert.ToString(c["imdbid"]), out int a) && int.TryParse((string)s["IDMovieImdb"], out int b) && a == b;
            if (c["query"] != null)
            {
                string[] mots = Mots((string)s["MovieName"]);
                return Mots((string)c["query"]).All(mots.Contains);
            }
            return false;
        }

        private static string[] Mots(string texte)
        {
            return texte.ToLowerInvariant().Split(texte.Where(ch => !char.IsLetterOrDigit(ch)).Distinct().ToArray(), StringSplitOptions.RemoveEmptyEntries);
        }

        private static ArrayList Download(ArrayList ids)
        {
            ArrayList data = new ArrayList();
            foreach (Hashtable s in Index().Where(s => ids.Cast<object>().Select(Convert.ToString).Contains((string)s["IDSubtitleFile"])))
            {
                MemoryStream ms = new MemoryStream();
                using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress))
                {
                    byte[] b = File.ReadAllBytes(Path.Combine(Program.Data, "subtitles", (string)s["SubFileName"]));
                    gz.Write(b, 0, b.Length);
                }
                data.Add(new Hashtable { { "idsubtitlefile", s["IDSubtitleFile"] }, { "data", Convert.ToBase64String(ms.ToArray()) } });
            }
            return data;
        }

        private static string ToXml(object v)
        {
            if (v is int) return "<value><int>" + v + "</int></value>";
            if (v is double) return "<value><double>" + ((double)v).ToString(CultureInfo.InvariantCulture) + "</double></value>";
            if (v is bool) return "<value><boolean>" + ((bool)v ? 1 : 0) + "</boolean></value>";
            if (v is Hashtable)
            {
                StringBuilder sb = new StringBuilder("<value><struct>");
                foreach (DictionaryEntry e in (Hashtable)v)
                    sb.Append("<member><name>" + e.Key + "</name>" + ToXml(e.Value) + "</member>");
                return sb + "</struct></value>";
            }
            if (v is IList)
            {
                StringBuilder sb = new StringBuilder("<value><array><data>");
                foreach (object o in (IList)v) sb.Append(ToXml(o));
                return sb + "</data></array></value>";
            }
            return "<value><string>" + SecurityElement.Escape(Convert.ToString(v)) + "</string></value>";
        }

        private static object FromXml(XmlElement value)
        {
            XmlElement t = value.FirstChild as XmlElement;
            if (t == null) return value.InnerText;
            switch (t.Name)
            {
                case "int":
                case "i4": return int.Parse(t.InnerText);
                case "double": return double.Parse(t.InnerText, CultureInfo.InvariantCulture);
                case "boolean": return t.InnerText == "1";
                case "struct":
                    Hashtable h = new Hashtable();
                    foreach (XmlElement m in t.SelectNodes("member")) h[m["name"].InnerText] = FromXml(m["value"]);
                    return h;
                case "array": return new ArrayList(t.SelectNodes("data/value").Cast<XmlElement>().Select(FromXml).ToList());
                default: return t.InnerText;
            }
        }
    }
}
