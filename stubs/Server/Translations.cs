// Stand-in for the translation server (tradAdd.php: looks up, or with o stores, the translation of i
// from language f to t in translations.xml; answers <Trad TextOut="..."/>) and for the machine
// translator (Translate?text&from&to: word by word from the glossary translator/<from>-<to>.txt,
// "english<TAB>translation" lines; a whole text found there is taken at once; unknown words stay).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml.Linq;

namespace StandInServer
{
    public static class Translations
    {
        public static void TradAdd(HttpListenerContext ctx)
        {
            var q = HttpUtility.ParseQueryString(ctx.Request.Url.Query);
            string fichier = Path.Combine(Program.Data, "translations.xml");
            XElement reponse = new XElement("Trad");
            lock (Program.Verrou)
            {
                XDocument doc = File.Exists(fichier) ? XDocument.Load(fichier) : new XDocument(new XElement("Translations"));
                XElement trad = doc.Root.Elements("Trad").FirstOrDefault(e => (string)e.Attribute("f") == q["f"] && (string)e.Attribute("t") == q["t"] && (string)e.Attribute("i") == q["i"]);
                if (q["o"] != null)
                {
                    if (trad == null)
                        doc.Root.Add(trad = new XElement("Trad", new XAttribute("f", q["f"]), new XAttribute("t", q["t"]), new XAttribute("i", q["i"])));
                    trad.SetAttributeValue("o", q["o"]);
                    doc.Save(fichier);
                }
                if (trad != null)
                    reponse.SetAttributeValue("TextOut", (string)trad.Attribute("o"));
            }
            Program.Send(ctx, 200, "text/xml", "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + reponse);
        }

        public static void Translate(HttpListenerContext ctx)
        {
            var q = HttpUtility.ParseQueryString(ctx.Request.Url.Query);
            string texte = q["text"] ?? "";
            string fichier = Path.Combine(Program.Data, "translator", q["from"].ToLowerInvariant() + "-" + q["to"].ToLowerInvariant() + ".txt");
            var glossaire = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (File.Exists(fichier))
                foreach (string ligne in File.ReadAllLines(fichier))
                {
                    string[] p = ligne.Split('\t');
                    if (p.Length == 2) glossaire[p[0]] = p[1];
                }
            string traduit;
            if (glossaire.TryGetValue(texte.Trim(), out traduit))
                traduit = SameCase(texte.Trim(), traduit);
            else
                traduit = Regex.Replace(texte, @"\p{L}+", m => glossaire.TryGetValue(m.Value, out string t) ? SameCase(m.Value, t) : m.Value);
            XNamespace ns = "http://schemas.microsoft.com/2003/10/Serialization/";
            Program.Send(ctx, 200, "application/xml", new XElement(ns + "string", traduit).ToString());
        }

        private static string SameCase(string original, string traduit)
        {
            if (original.Length > 1 && original == original.ToUpper()) return traduit.ToUpper();
            if (char.IsUpper(original[0])) return char.ToUpper(traduit[0]) + traduit.Substring(1);
            return traduit;
        }
    }
}
