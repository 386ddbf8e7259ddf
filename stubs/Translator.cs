// Stand-in for RavSoft.GoogleTranslator.Translator: its three language-code conversions, computed from the
// neutral cultures of CultureInfo. Input that names no known language comes back unchanged.
using System;
using System.Globalization;

namespace RavSoft.GoogleTranslator
{
    public class Translator
    {
        // ISO 639-2 bibliographic codes (used by Matroska) and their terminology codes (used by CultureInfo).
        const string BtoT = "alb=sqi arm=hye baq=eus bur=mya chi=zho cze=ces dut=nld fre=fra geo=kat ger=deu gre=ell ice=isl mac=mkd mao=mri may=msa per=fas rum=ron slo=slk tib=bod wel=cym";

        static string EnglishName(CultureInfo c)
        {
            int i = c.EnglishName.IndexOf(" (");
            return i < 0 ? c.EnglishName : c.EnglishName.Substring(0, i);
        }

        /// <summary>English language name, e.g. "French", to its identifier "fr" (Chinese gives "zh-CN").</summary>
        public static string LanguageEnumToIdentifier(string language)
        {
            foreach (CultureInfo c in CultureInfo.GetCultures(CultureTypes.NeutralCultures))
                if (c.Name != "" && string.Equals(EnglishName(c), language, StringComparison.OrdinalIgnoreCase))
                    return c.TwoLetterISOLanguageName == "zh" ? "zh-CN" : c.TwoLetterISOLanguageName;
            return language;
        }

        /// <summary>Identifier, e.g. "fr" or "FR" ("CN" and "zh-CN" for Chinese), to the English name "French".</summary>
        public static string LanguageEnumToIdentifierInverse(string language)
        {
            string code = language.ToLower();
            if (code == "cn" || code.StartsWith("zh-")) code = "zh";
            if (code.Length != 2) return language;
            try { return EnglishName(CultureInfo.GetCultureInfo(code)); }
            catch (CultureNotFoundException) { return language; }
        }

        /// <summary>ISO 639-2 code, e.g. "fre" or "fra", to the two-letter code "fr".</summary>
        public static string ConvertThreeLetterNameToTwoLetterName(string language)
        {
            string code = language.ToLower();
            int i = BtoT.IndexOf(code + "=");
            if (i >= 0 && i % 8 == 0) code = BtoT.Substring(i + 4, 3);
            foreach (CultureInfo c in CultureInfo.GetCultures(CultureTypes.NeutralCultures))
                if (c.Name != "" && c.ThreeLetterISOLanguageName == code)
                    return c.TwoLetterISOLanguageName;
            return language;
        }
    }
}
