using System;
using System.Windows.Forms;

namespace MyDuneVideo
{
    /// <summary>
    /// Asks for a Youtube link or video id. YoutubeLink_Valide gets the video id on OK and stays ""
    /// otherwise, which the caller takes as no change.
    /// </summary>
    public partial class FrmLinkYoutube : Form
    {
        public string YoutubeLink_Valide { get; set; } = "";

        public FrmLinkYoutube()
        {
            InitializeComponent();
        }

        private void FrmLinkYoutube_Load(object sender, EventArgs e)
        {
            this.Text = Dico.Trad("Edit the Youtube link for Trailer of this movie");
            labelLink.Text = Dico.Trad("Youtube link or id") + ":";
            buttonCancel.Text = Dico.Trad("Cancel");
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            string Link = textBoxLink.Text.Trim();
            // Un id seul devient le lien complet, ex: "abc123" -> "http://www.youtube.com/watch?v=abc123"
            if (Link.IndexOf("/") == -1) Link = "http://www.youtube.com/watch?v=" + Link;
            else if (Link.IndexOf("://") == -1) Link = "http://" + Link;

            string Id = null;
            Uri Url;
            if (YouTube_Downloader.Helper.isValidUrl(Link) && Uri.TryCreate(Link, UriKind.Absolute, out Url))
            {
                if (Url.Host.ToLower().EndsWith("youtu.be"))
                    Id = Url.AbsolutePath.Trim('/');
                else if (Url.Host.ToLower().EndsWith("youtube.com"))
                    Id = System.Web.HttpUtility.ParseQueryString(Url.Query)["v"];
            }
            if (string.IsNullOrEmpty(Id))
            {
                MessageBox.Show(Dico.Trad("This Youtube link is not valid"), this.Text);
                return;
            }
            YoutubeLink_Valide = Id;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
