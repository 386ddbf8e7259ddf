using System;
using System.Data;
using System.Reflection;
using System.Web;
using System.Net;
using System.Windows.Forms;
using System.Text;
using MyDuneVideo;

namespace WebUpdate
{
    public static class WebUpdate
    {
        /// <summary>
        /// Structure de données des informations de mise à jour
        /// </summary>
        public struct InfoMiseAJour
        {
            public string Version;
            public string Description;
            public string Link;

        }

        /// <summary>
        /// Stockage des Infos de mise à jour en variable static
        /// </summary>
        public static InfoMiseAJour Infos_UpDate;

        /// <summary>
        /// Test si la mise à jour est dispo
        /// </summary>
        /// <returns>Vrai si mise à jour disponible</returns>
        public static bool Updateavailable()
        {
            InfoMiseAJour Infos_MaJ = ReadInfoMiseAJour();

            // Version stays null when the download fails, because the exception is swallowed and
            // the empty struct is returned.
            if (Infos_MaJ.Version != null)
            {
                string currentVersion = string.Format("Version {0}", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
                if (Infos_MaJ.Version != currentVersion)
                {
                    Infos_UpDate = Infos_MaJ;
                    return true;
                }

                return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Lecture des informations du serveur WEB
        /// </summary>
        /// <returns>Les informations de mise à jour</returns>
        private static InfoMiseAJour ReadInfoMiseAJour()
        {
            InfoMiseAJour Infos_MiseAJour;

            Infos_MiseAJour = new InfoMiseAJour();
            byte[] aV = null;

            WebClient pWebClient = new WebClient();
            IWebProxy pProxy = pWebClient.Proxy;
            if (pProxy != null)
                pProxy.Credentials = CredentialCache.DefaultCredentials;

            pWebClient.Proxy = WebRequest.DefaultWebProxy;

            try
            {

                // Télécharger les données en Array of Bytes
                aV = pWebClient.DownloadData(Init.OthersOptions.GetAttributeValue("UrlUpdate") + "//MyDuneVideo_Install/InfoLastVersion.txt");
                // Fields are split on '|'. With fewer than three fields the indexing throws after
                // earlier fields are set, so Version can be filled while Description or Link stay
                // null.
                string[] aL = Encoding.Default.GetString(aV).Split("|"[0]);
                Infos_MiseAJour.Version = aL[0];
                Infos_MiseAJour.Description = aL[1];
                Infos_MiseAJour.Link = aL[2];
            }
            catch { }
            pWebClient.CancelAsync();
            pWebClient.Dispose();

            // The usage call runs on every check, even when the download failed.
            CompteUtilisation();

            return Infos_MiseAJour;
        }

        /// <summary>
        /// Récupération des infos sur le dune pour compter les utilisateurs
        /// 
        /// Affectation de l'adresse MAC si non déjà fait
        /// </summary>
        private static void CompteUtilisation()
        {
            string mac = Init.Dune.GetAttributeValue("MAC_Address");
            string sName=Init.Dune.GetAttributeValue("Name");
            // The lookup runs only while no MAC is stored and the address answers a ping. The name
            // is saved only when it resolves.
            if (mac == null)
            {
                string sIP = Init.Dune.Value;
                if (sIP != null && sIP != "" && Tools.Ping(sIP, 20) > -1)
                {
                    mac = Tools.GetMACAddressByIP(sIP);
                    if (mac != null)
                    {
                        Init.Dune.SetAttributeValue("MAC_Address", mac);
                        sName = Tools.GetMachineNameFromIPAddress(sIP);
                        if (sName != null)
                            Init.Dune.SetAttributeValue("Name", sName);
                        Init.Dune.UpdateNode();
                    }
                }
            }
            // Dummy Call to count the user of MYDuneVideo
            WebClient pWebClient = new WebClient();
            IWebProxy pProxy = pWebClient.Proxy;
            if (pProxy != null)
                pProxy.Credentials = CredentialCache.DefaultCredentials;

            pWebClient.Proxy = WebRequest.DefaultWebProxy;

            try
            {
                string currentVersion = string.Format("Version {0}", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
                // A null MAC or name becomes an empty value in the query. The response is ignored
                // and failures are swallowed.
                string url = Init.OthersOptions.GetAttributeValue("UrlUpdate") + "/compte.php?v=" + currentVersion + "&m=" + mac + "&n=" + sName;
                pWebClient.DownloadData(url);
            }
            catch { }
        }
    }
}
