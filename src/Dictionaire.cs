/*
 * Translates words into a configured language and keeps the results in a per-language XML file
 * under Init.FolderLanguages. The constructor loads that file into an in-memory map, or creates
 * and writes an empty one. Trad answers from the map; on a miss it asks a shared translation
 * server, then a Microsoft translation call, caches the result and rewrites the whole file through
 * SaveDico. The XML document, its root and a scratch node are static, so every instance shares and
 * overwrites them.
 */
namespace MyDuneVideo
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml;

    public class Dictionaire
    {
        private static XmlNode UnNode;
        private static XmlDocument Dictionnaire = new XmlDocument();
        /// <summary>
        /// Maps each English original to its translation; SaveDico replaces it with a key-sorted
        /// copy on every save.
        /// </summary>
        private Dictionary<string, string> LeDico = new Dictionary<string, string>();
        public string Language;
        public string LanguageInClear;
        private static XmlNode root;
        private XmlAttribute UnAttibute;

        /// <summary>
        /// Lang picks the file to read, but a loaded file's first root attribute then replaces
        /// Language.
        /// </summary>
        public Dictionaire(string Lang = "EN")
        {
            this.Language = Lang;
            this.ReadDico();
        }

        /// <summary>
        /// The language test and the server calls read MyDuneVideo.Dico, not this instance's
        /// Language fields.
        /// </summary>
        public string Trad(string Word)
        {
            string originalCase = Word;
            if (this.LeDico.ContainsKey(Word))
            {
                originalCase = this.LeDico[Word];
            }
            else if (MyDuneVideo.Dico.LanguageInClear != "English")
            {
                try
                {
                    // An empty reply means the server has no entry, so the Microsoft translator is
                    // tried next.
                    string str2 = MyDuneVideo.Dictionnaire.TradServeurFree.tradExist(Word, "en", MyDuneVideo.Dico.Language);
                    if (str2 != "")
                    {
                        originalCase = this.SameCase(Word, str2);
                    }
                    else
                    {
                        MicrosoftTranslate translate = new MicrosoftTranslate(false);
                        originalCase = this.SameCase(Word, translate.TranslateMethod(Word, "en", MyDuneVideo.Dico.Language));
                    }
                    // Add cannot collide here because the key was just found missing.
                    this.LeDico.Add(Word, originalCase);
                    // Only a new, non-empty translation that differs from the word is pushed to
                    // the server, so server hits and unchanged words are not sent back.
                    if (((str2 == "") && (originalCase != "")) && (Word != originalCase))
                    {
                        MyDuneVideo.Dictionnaire.TradServeurFree.tradAdd(Word, originalCase, "en", MyDuneVideo.Dico.Language);
                    }
                    if ((originalCase != null) && (originalCase != ""))
                    {
                        this.SaveDico();
                    }
                }
                catch
                {
                    // Any failure, including SameCase on an empty word, maps the word to itself so
                    // later calls skip translation.
                    this.LeDico[Word] = Word;
                    originalCase = Word;
                }
            }
            else
            {
                // For English every word translates to itself, and it is still stored and saved.
                this.LeDico.Add(Word, Word);
                originalCase = Word;
                this.SaveDico();
            }
            return originalCase;
        }

        /// <summary>
        /// Copies only the first letter's case from Original onto Trad, e.g. Original "Movie" and
        /// Trad "film" give "Film". An empty Original or Trad makes Substring throw.
        /// </summary>
        private string SameCase(string Original, string Trad)
        {
            string str;
            if (Original.Substring(0, 1) == Original.Substring(0, 1).ToUpper())
            {//la premiere lettre d'Original est en majuscule
                str = Trad.Substring(0, 1).ToUpper();
            }
            else
            {
                str = Trad.Substring(0, 1).ToLower();
            }
            str = str + Trad.Substring(1);
            return str;
        }
        private void ReadDico()
        {
            // Root attributes are read by position: index 0 is the language code and index 1 is
            // the readable language name.
            if (File.Exists(@Init.FolderLanguages + "\\Language" + this.Language + ".xml"))
            {
                Dictionnaire.Load(@Init.FolderLanguages + "\\Language" + this.Language + ".xml");
                root = Dictionnaire.SelectSingleNode("//Dico");
                this.Language = root.Attributes[0].Value;
                this.LanguageInClear = root.Attributes[1].Value;
                this.LeDico = new Dictionary<string, string>();
                for (int i = 0; i < root.ChildNodes.Count; i++)
                {
                    // Each child is fetched again by its name; this works because SaveDico gives
                    // every child a unique numbered name.
                    UnNode = Dictionnaire.SelectSingleNode("//Dico/" + root.ChildNodes[i].Name);
                    this.LeDico.Add(UnNode.Attributes[0].Value, UnNode.InnerText);
                }
            }
            else
            {
                // This placeholder root is thrown away, because SaveDico builds a new document.
                root = Dictionnaire.CreateNode(XmlNodeType.Element, "Dico", "");
                root.InnerText = this.Language;
                Dictionnaire.AppendChild(root);
                this.SaveDico();
            }
        }

        private void SaveDico()
        {
            this.LeDico = this.LeDico.OrderBy<KeyValuePair<string, string>, string>(kvp => kvp.Key).ToDictionary<KeyValuePair<string, string>, string, string>(kvp => kvp.Key, kvp => kvp.Value);
            // Keys and Values come from the same dictionary, so the same index in both arrays
            // gives one pair.
            string[] array = this.LeDico.Keys.ToArray<string>();
            string[] strArray2 = this.LeDico.Values.ToArray<string>();
            Dictionnaire = new XmlDocument();
            root = Dictionnaire.CreateNode(XmlNodeType.Element, "Dico", "");
            this.UnAttibute = Dictionnaire.CreateAttribute("Language");
            this.UnAttibute.Value = this.Language;
            root.Attributes.Append(this.UnAttibute);
            this.UnAttibute = Dictionnaire.CreateAttribute("LanguageInClear");
            try
            {
                if (this.LanguageInClear != "English")
                {
                    MicrosoftTranslate translate = new MicrosoftTranslate(false);
                    if (this.LanguageInClear != "")
                    {
                        // An all-uppercase name counts as already translated and is kept; any
                        // other name is replaced with the language's name translated from English
                        // and set in capitals.
                        if (this.LanguageInClear != this.LanguageInClear.ToUpper())
                        {
                            this.LanguageInClear = translate.TranslateMethod(RavSoft.GoogleTranslator.Translator.LanguageEnumToIdentifierInverse(MyDuneVideo.Dico.Language.ToLower()), "en", MyDuneVideo.Dico.Language.ToLower()).ToUpper();
                        }
                    }
                    else
                    {
                        this.LanguageInClear = translate.TranslateMethod(RavSoft.GoogleTranslator.Translator.LanguageEnumToIdentifierInverse(MyDuneVideo.Dico.Language.ToLower()), "en", MyDuneVideo.Dico.Language.ToLower()).ToUpper();
                    }
                }
            }
            catch
            {
            }
            if (this.LanguageInClear == "")
            {
                RavSoft.GoogleTranslator.Translator.LanguageEnumToIdentifierInverse(MyDuneVideo.Dico.Language.ToLower());
            }
            this.UnAttibute.Value = this.LanguageInClear;
            root.Attributes.Append(this.UnAttibute);
            Dictionnaire.AppendChild(root);
            for (int i = 0; i < array.Length; i++)
            {
                try
                {
                    // Children are numbered by sort position with at least three digits, e.g. i =
                    // 7 gives "Translate-007".
                    UnNode = Dictionnaire.CreateNode(XmlNodeType.Element, "Translate-" + i.ToString("000"), "");
                    UnNode.InnerText = strArray2[i];
                    this.UnAttibute = Dictionnaire.CreateAttribute("Original");
                    this.UnAttibute.Value = array[i];
                    UnNode.Attributes.Append(this.UnAttibute);
                    root.AppendChild(UnNode);
                }
                catch
                {
                }
            }
            XmlDeclaration node = Dictionnaire.CreateXmlDeclaration("1.0", null, null);
            node.Encoding = "UTF-8";
            node.Standalone = "yes";
            Dictionnaire.InsertBefore(node, root);
            // The path uses the possibly file-supplied Language, so a save rewrites the file that
            // was read.
            Dictionnaire.Save(Init.FolderLanguages + "\\Language" + this.Language + ".xml");
        }
    }
}
