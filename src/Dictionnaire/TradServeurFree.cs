/*
 * Looks up or submits translations on a web service whose base URL comes from the "UrlTranslation"
 * option. Both methods request tradAdd.php with the uppercased source and target language codes
 * and the URL-encoded source text; tradAdd also sends a proposed translation. The reply is loaded
 * as XML, and the method returns the value of the root element's TextOut attribute. Any exception
 * raised while building the URL, downloading or parsing is swallowed, and the result is then an
 * empty string.
 */
namespace MyDuneVideo.Dictionnaire
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Xml.Linq;
    using System.Web;

    public static class TradServeurFree
	{
		/// <summary>
		/// Sends only the source text as parameter i. With the default arguments the query carries
		/// f=EN and t=FR.
		/// </summary>
		public static string tradExist(string SourceText, string SourceLanguage = "en", string TargetLanguage = "fr")
		{
			// ToUpper runs before the try block, so a null language code throws to the caller
			// instead of returning an empty string.
			SourceLanguage = SourceLanguage.ToUpper();
			TargetLanguage = TargetLanguage.ToUpper();

			string TextOut = "";

			XDocument xDoc = null;

			WebClient myWebClient = new WebClient();
			IWebProxy iw = myWebClient.Proxy;
			if (iw != null) iw.Credentials = System.Net.CredentialCache.DefaultCredentials;
			myWebClient.Proxy = HttpWebRequest.DefaultWebProxy;
			try
			{
				// The encoded text fills the {0} placeholder. For example, text "a b" with the
				// defaults gives ".../tradAdd.php?f=EN&t=FR&i=a+b", because HttpUtility.UrlEncode
				// turns spaces into '+'.
				string str = string.Format(Init.OthersOptions.GetAttributeValue("UrlTranslation") + "/tradAdd.php?f=" + SourceLanguage + "&t=" + TargetLanguage + "&i={0}", System.Web.HttpUtility.UrlEncode(SourceText));
                using (var wc = new System.Net.WebClient())
                using (var ms = new MemoryStream(wc.DownloadData(str)))
                    xDoc = System.Xml.Linq.XDocument.Load(ms);
            }
            catch
			{
			}

			if (xDoc != null)
			{
				// XML forbids duplicate attribute names on one element, so at most one attribute
				// matches. If none matches, TextOut stays empty.
				foreach (var at in from at in xDoc.Root.Attributes() select at)
				{
					if (at.Name.ToString() == "TextOut")
					{
						TextOut = at.Value;
					}
				}
			}
			return TextOut;
		}

		/// <summary>
		/// Builds the same request as tradExist and adds the URL-encoded proposed translation as
		/// parameter o.
		/// </summary>
		public static string tradAdd(string SourceText, string TradText, string SourceLanguage = "en", string TargetLanguage = "fr")
		{
			SourceLanguage = SourceLanguage.ToUpper();
			TargetLanguage = TargetLanguage.ToUpper();

			string TextOut = "";

			XDocument xDoc = null;

			WebClient myWebClient = new WebClient();
			IWebProxy iw = myWebClient.Proxy;
			if (iw != null) iw.Credentials = System.Net.CredentialCache.DefaultCredentials;
			myWebClient.Proxy = HttpWebRequest.DefaultWebProxy;
			try
			{
				// Both texts are URL-encoded, so braces in them become %7b and %7d and cannot
				// disturb string.Format.
				string str = string.Format(Init.OthersOptions.GetAttributeValue("UrlTranslation") + "/tradAdd.php?f=" + SourceLanguage + "&t=" + TargetLanguage + "&i=" + System.Web.HttpUtility.UrlEncode(SourceText) + "&o=" + System.Web.HttpUtility.UrlEncode(TradText));

                using (var wc = new System.Net.WebClient())
                using (var ms = new MemoryStream(wc.DownloadData(str)))
                    xDoc = System.Xml.Linq.XDocument.Load(ms);
			}
			catch
			{
			}

			if (xDoc != null)
			{
				foreach (var at in from at in xDoc.Root.Attributes() select at)
				{
					if (at.Name.ToString() == "TextOut")
					{
						TextOut = at.Value;
					}
				}
			}
			// Returns an empty string when the request fails or the reply has no TextOut attribute
			// on its root.
			return TextOut;
		}
	}
}
