using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Web;
using System.Xml.Linq;

namespace MyDuneVideo
{
    /// <summary>
    /// Traduction automatique par le service web de traduction (OthersOptions UrlTranslator):
    /// GET UrlTranslator/Translate?text=..&amp;from=..&amp;to=.. répond &lt;string&gt;traduction&lt;/string&gt;.
    /// </summary>
    public class MicrosoftTranslate
    {
        /// <summary>
        /// Code de langue en majuscules ("FR", "ZH-CHS" pour le chinois) vers son nom anglais.
        /// Rempli seulement quand le constructeur reçoit true.
        /// </summary>
        public Dictionary<string, string> LanguageCode_EnglishName { get; private set; }

        public MicrosoftTranslate(bool LoadLanguages)
        {
            LanguageCode_EnglishName = new Dictionary<string, string>();
            if (!LoadLanguages) return;
            foreach (CultureInfo Culture in CultureInfo.GetCultures(CultureTypes.NeutralCultures))
            {
                if (Culture.Name.Length != 2 || Culture.Name != Culture.TwoLetterISOLanguageName) continue;
                string Code = Culture.Name == "zh" ? "ZH-CHS" : Culture.Name.ToUpper();
                LanguageCode_EnglishName[Code] = Culture.EnglishName;
            }
        }

        /// <summary>
        /// Traduit Text de la langue From vers la langue To ("CN" est envoyé comme "zh-CHS").
        /// Une erreur du service remonte à l'appelant.
        /// </summary>
        public string TranslateMethod(string Text, string From, string To)
        {
            string Url = Init.OthersOptions.GetAttributeValue("UrlTranslator") + "/Translate?text=" + HttpUtility.UrlEncode(Text) + "&from=" + Code(From) + "&to=" + Code(To);
            using (WebClient wc = new WebClient())
            {
                wc.Encoding = Encoding.UTF8;
                return XDocument.Parse(wc.DownloadString(Url)).Root.Value;
            }
        }

        private static string Code(string Language)
        {
            Language = Language.ToLower();
            return Language == "cn" || Language == "zh-chs" ? "zh-CHS" : Language;
        }
    }
}
