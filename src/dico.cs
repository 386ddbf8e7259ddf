/*
 * Holds the interface language as static state and translates text into it. Trad looks up English
 * phrases in a Dictionaire that is loaded on first use from Init.OptionLanguage and reloaded
 * whenever Language changes. TradUnePhrase sends a sentence to MicrosoftTranslate for free-form
 * translation. GetLanguagesDispo and GenerateXMLLanguage list and create the Language*.xml
 * dictionary files in Init.FolderLanguages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace MyDuneVideo
{
    public class Dico
    {
        static MicrosoftTranslate T = new MicrosoftTranslate(true);
        /// <summary>
        /// Dictionary in use; Trad replaces it whenever its Language differs from Dico.Language.
        /// </summary>
        static Dictionaire LeDico;
        /// <summary>
        /// Other code reads this value and may assign it; an assignment takes effect at the next
        /// Trad call, which then loads the matching dictionary.
        /// </summary>
        public static String Language = "EN";
        public static String LanguageInClear = "ENGLISH";
        /// <summary>
        /// Set after the first load from the options, so the option is read only once.
        /// </summary>
        public static bool Charger=false;
        /// <summary>
        /// Traduit un mot ou une phrase avec les dictionnaires de MyDuneVideo
        /// </summary>
        /// <param name="Mot">Le mot où la phrase en Anglais à traduire</param>
        /// <returns>Le mot où la phrase traduit</returns>
        public static String Trad(String Mot)
        {

            // Null or empty input is returned unchanged without loading anything, and any
            // exception during loading or lookup also returns the input as it was.
            if (Mot != null && Mot != "")
            {
                try
                {
                    if (!Charger)
                    {
                        // The stored option is upper-cased and CN is checked as ZH-CHS. A code
                        // that is not among the known keys is replaced by EN and saved with
                        // UpdateNode before the dictionary is loaded.
                        String added = Init.OptionLanguage.Value.ToUpper();
                        if (added == "CN") added = "ZH-CHS";
                        if (!T.LanguageCode_EnglishName.ContainsKey(added))
                        {
                            Init.OptionLanguage.Value = "EN";
                            Init.OptionLanguage.UpdateNode();
                        } 
                        Language = Init.OptionLanguage.Value.ToString();

                        LeDico = new Dictionaire(Init.OptionLanguage.Value.ToString());
                        LanguageInClear = LeDico.LanguageInClear;
                        Charger = true;
                    }

                    if (LeDico.Language != Dico.Language)
                    {
                        LeDico = new Dictionaire(Dico.Language);
                        LanguageInClear = LeDico.LanguageInClear;
                        Charger = true;
                    }

                    String aTranslate = LeDico.Trad(Mot);
                    
                    return aTranslate;
                }
                catch { return Mot; }
            }
            else return Mot;
        }
        /// <summary>
        /// Traduit une phrase du langage source au langage défini dans la configuration de MyDuneVideo
        /// </summary>
        /// <param name="phrase">La phrase à traduire</param>
        /// <param name="SourceLanguage">Langage de la phrase</param>
        /// <param name="TargetLanguage">Le langage où sera traduite la phrase</param>
        /// <returns></returns>
        public static String TradUnePhrase(String phrase, String SourceLanguage = "en", String TargetLanguage="")
        {
            // An empty target means the current interface language; the source defaults to
            // English.
            if (TargetLanguage == "") TargetLanguage = Dico.Language;
            try { 
                MicrosoftTranslate translator = new MicrosoftTranslate(false);
                // The verbatim patterns match the two characters backslash and n, not real
                // newlines. A literal \n\n\n or \n\n run becomes one CRLF, and the triple is
                // replaced first so it is not left as a CRLF plus a stray \n. Any failure returns
                // the phrase untranslated.
                return translator.TranslateMethod(phrase, SourceLanguage, TargetLanguage).Replace(@"\n\n\n", "\r\n").Replace(@"\n\n", "\r\n");
            }
            catch
            {
                return phrase;
            }
        }

        /// <summary>
        /// Recupere la liste des langues disponibles sur MyDuneVideo
        /// </summary>
        /// <returns></returns>
        public static List<String> GetLanguagesDispo()
        {
            List<String> aList = new List<String>();

            DirectoryInfo LesLanguageFolder = new DirectoryInfo(Init.FolderLanguages);
            // Searches subfolders too. Each file must have a Dico node with Language and
            // LanguageInClear attributes, otherwise the method throws. An entry is listed as
            // name|code, e.g. ENGLISH|EN, only when its code (with CN checked as ZH-CHS) is a
            // known key.
            FileInfo[] Languages = LesLanguageFolder.GetFiles("Language*.xml", SearchOption.AllDirectories);

            XmlDocument x = new XmlDocument();
            foreach (FileInfo aLanguage in Languages)
            {
                x.Load(aLanguage.FullName);
                XmlNode aNode = x.SelectSingleNode("//Dico");
                string LangCode = aNode.Attributes["Language"].Value;
                string LangName = aNode.Attributes["LanguageInClear"].Value; 
                string test = LangCode;
                if (test == "CN") test = "ZH-CHS";
                if (T.LanguageCode_EnglishName.ContainsKey(test))
                {
                    aList.Add(LangName + "|" + LangCode);
                }
            }
            return aList;
        }
        public static void GenerateXMLLanguage()
        {
            // Creates one empty Dico file per known language code, named with the upper-cased
            // code: fr gives LanguageFR.xml, and both Chinese keys give LanguageCN.xml. An
            // existing file is never overwritten, so any translations already in it are kept.
            List<String> aListKey = T.LanguageCode_EnglishName.Keys.ToList();
            for (int i = 0; i < aListKey.Count; i++)
            {
                String KeyLanguage=aListKey[i];
                String ValueLanguage = T.LanguageCode_EnglishName[aListKey[i]];
                if (KeyLanguage == "zh-CN") KeyLanguage = "CN";
                if (KeyLanguage == "ZH-CHS") KeyLanguage = "CN";
                if (!File.Exists(Init.FolderLanguages +"\\Language"+KeyLanguage.ToUpper()+".xml"))
                {
                    Fichiers.WriteFile("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\r\n<Dico Language=\""+KeyLanguage.ToUpper()+"\" LanguageInClear=\""+ValueLanguage+"\">\r\n</Dico>",Init.FolderLanguages+"\\Language"+KeyLanguage.ToUpper()+".xml");
                }
            }
        }
    }
}
