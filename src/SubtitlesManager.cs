/*
 * Logs in to the XML-RPC subtitle service and keeps the session token. GetSubtitle then tries up
 * to three searches, stopping at the first that finds a match: by file hash and size, then by IMDb
 * id, then by title and year. It downloads that .srt and logs out. Call wraps every request: ToXml
 * turns each parameter into XML-RPC, the body is posted to UrlSubtitles, and FromXml turns the
 * reply into Hashtable, ArrayList or plain values. GetSubtitle always leaves Ready false, so an
 * instance serves a single search; later calls return "".
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Xml;

namespace MyDuneVideo
{
    /// <summary>
    /// Recherche et téléchargement de sous-titres par le protocole XML-RPC d'OpenSubtitles
    /// (adresse: OthersOptions UrlSubtitles). Ready est vrai quand la connexion (LogIn) a réussi.
    /// </summary>
    public class SubtitlesManager
    {
        private string Token;
        public bool Ready { get; private set; }

        public SubtitlesManager()
        {
            try
            {
                // The login sends an empty user name and password. An exception, a missing token
                // or a status not starting with "200" leaves Ready false.
                Hashtable Rep = (Hashtable)Call("LogIn", "", "", "en", "MyDuneVideo");
                Token = (string)Rep["token"];
                Ready = Token != null && ((string)Rep["status"]).StartsWith("200");
            }
            catch { Ready = false; }
        }

        /// <summary>
        /// Cherche un sous-titre .srt dans la langue (code à 3 lettres) par le hash du fichier, puis
        /// par l'id IMDb, puis par le titre et l'année; le télécharge à côté de la vidéo (.srt).
        /// Renvoie son chemin, ou "" si rien n'est trouvé.
        /// </summary>
        public string GetSubtitle(string FullPath, string Piste, string Num, string Langue, string ImdbId, string Title, string Year)
        {
            string FileSub = "";
            if (!Ready) return FileSub;
            try
            {
                // The file size is sent as a string. Each search also has to pass Find's own
                // checks on part count, part number and, for the title search only, the year.
                Hashtable Trouve = Find(new Hashtable { { "sublanguageid", Langue }, { "moviehash", Helpers.ToHexadecimal(Helpers.ComputeMovieHash(FullPath)) }, { "moviebytesize", new FileInfo(FullPath).Length.ToString() } }, Piste, Num, null);
                if (Trouve == null && !string.IsNullOrEmpty(ImdbId))
                    Trouve = Find(new Hashtable { { "sublanguageid", Langue }, { "imdbid", ImdbId.Replace("tt", "") } }, Piste, Num, null);
                if (Trouve == null && !string.IsNullOrEmpty(Title))
                    Trouve = Find(new Hashtable { { "sublanguageid", Langue }, { "query", Title } }, Piste, Num, Year);
                if (Trouve != null)
                {
                    Hashtable Rep = (Hashtable)Call("DownloadSubtitles", Token, new object[] { Trouve["IDSubtitleFile"] });
                    // The subtitle is the data field of the first entry in the reply's data array,
                    // as base64 of gzip-compressed bytes. An empty or differently shaped reply
                    // throws and ends in "".
                    string Data = (string)((Hashtable)((ArrayList)Rep["data"])[0])["data"];
                    // ChangeExtension swaps the video's extension, so "Film.avi" gives "Film.srt".
                    // File.Create overwrites a subtitle already there.
                    FileSub = Path.ChangeExtension(FullPath, ".srt");
                    using (GZipStream Gz = new GZipStream(new MemoryStream(Convert.FromBase64String(Data)), CompressionMode.Decompress))
                    using (FileStream Fs = File.Create(FileSub))
                        Gz.CopyTo(Fs);
                }
            }
            catch { FileSub = ""; }
            // Logout is tried whatever happened before, and its errors are ignored.
            try { Call("LogOut", Token); } catch { }
            Ready = false;
            return FileSub;
        }

        private Hashtable Find(Hashtable Critere, string Piste, string Num, string Year)
        {
            // The "as" cast gives null when data is missing or not an array, so a search with no
            // results returns null instead of throwing.
            ArrayList Data = ((Hashtable)Call("SearchSubtitles", Token, new object[] { Critere }))["data"] as ArrayList;
            if (Data == null) return null;
            foreach (Hashtable Sub in Data)
            {
                // Fields are compared as strings. Num "" accepts any part and a null Year skips
                // the year check. The first match in the reply's order wins.
                if ((string)Sub["SubFormat"] == "srt" && (string)Sub["SubSumCD"] == Piste && (Num == "" || (string)Sub["SubActualCD"] == Num) && (Year == null || (string)Sub["MovieYear"] == Year))
                    return Sub;
            }
            return null;
        }

        /// <summary>
        /// Appel XML-RPC: string, int, Hashtable (struct) et object[] (array) en paramètres;
        /// la réponse donne string, int, double, bool, Hashtable et ArrayList (base64 reste en texte).
        /// </summary>
        private static object Call(string Method, params object[] Params)
        {
            StringBuilder Sb = new StringBuilder("<?xml version=\"1.0\"?><methodCall><methodName>" + Method + "</methodName><params>");
            foreach (object P in Params)
                Sb.Append("<param>" + ToXml(P) + "</param>");
            Sb.Append("</params></methodCall>");
            byte[] Corps = Encoding.UTF8.GetBytes(Sb.ToString());

            HttpWebRequest Req = (HttpWebRequest)WebRequest.Create(Init.OthersOptions.GetAttributeValue("UrlSubtitles"));
            Req.Method = "POST";
            Req.ContentType = "text/xml";
            // ContentLength is the UTF-8 byte count, not the string length, because accented
            // titles take several bytes.
            Req.ContentLength = Corps.Length;
            using (Stream S = Req.GetRequestStream())
                S.Write(Corps, 0, Corps.Length);
            XmlDocument Doc = new XmlDocument();
            using (WebResponse Rep = Req.GetResponse())
                Doc.Load(Rep.GetResponseStream());
            // A fault reply becomes a WebException carrying its text, so the callers' catch blocks
            // treat it like a network failure.
            if (Doc.SelectSingleNode("/methodResponse/fault") != null)
                throw new WebException(Doc.InnerText);
            return FromXml((XmlElement)Doc.SelectSingleNode("/methodResponse/params/param/value"));
        }

        private static string ToXml(object P)
        {
            // Only int gets a typed tag. Every other value that is not a Hashtable or an object[]
            // goes through Convert.ToString and is sent as a string.
            if (P is int) return "<value><int>" + P + "</int></value>";
            if (P is Hashtable)
            {
                string S = "<value><struct>";
                foreach (DictionaryEntry E in (Hashtable)P)
                    S += "<member><name>" + E.Key + "</name>" + ToXml(E.Value) + "</member>";
                return S + "</struct></value>";
            }
            if (P is object[])
            {
                string S = "<value><array><data>";
                foreach (object O in (object[])P)
                    S += ToXml(O);
                return S + "</data></array></value>";
            }
            // Escape replaces markup characters with entities, so "Tom & Jerry" is sent as "Tom
            // &amp; Jerry".
            return "<value><string>" + System.Security.SecurityElement.Escape(Convert.ToString(P)) + "</string></value>";
        }

        private static object FromXml(XmlElement Value)
        {
            XmlElement Type = Value.FirstChild as XmlElement;
            // A value with no type element is a string in XML-RPC, so its text is returned as it
            // is.
            if (Type == null) return Value.InnerText;
            switch (Type.Name)
            {
                case "int":
                case "i4":
                    return int.Parse(Type.InnerText);
                case "double":
                    return double.Parse(Type.InnerText, CultureInfo.InvariantCulture);
                case "boolean":
                    // Only "1" gives true; any other text gives false.
                    return Type.InnerText == "1";
                case "struct":
                    Hashtable H = new Hashtable();
                    foreach (XmlElement M in Type.SelectNodes("member"))
                        H[M["name"].InnerText] = FromXml(M["value"]);
                    return H;
                case "array":
                    ArrayList A = new ArrayList();
                    foreach (XmlElement V in Type.SelectNodes("data/value"))
                        A.Add(FromXml(V));
                    return A;
                default:
                    // Types not listed here, such as string or base64, are returned as their text
                    // without decoding.
                    return Type.InnerText;
            }
        }
    }
}
