using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TMDbLib.Objects.General;
using TMDbLib.Objects.Search;
using ObsaVik;

namespace MyDuneVideo
{
    public partial class FrmFindFilm : Form
    {
        /// <summary>
        /// The film being matched again; its title (or file name) fills the search box.
        /// </summary>
        public Video TheVideo { get; set; }
        /// <summary>
        /// Set by a list selection and cleared to null by Cancel or a new search; it is read after
        /// the form closes.
        /// </summary>
        public SearchMovie MovieSelected { get; set; }
        private List<SearchMovie> Result;

        public FrmFindFilm()
        {
            InitializeComponent();
        }

        private void FrmFindFilm_Load(object sender, EventArgs e)
        {
            this.Text = Dico.Trad("Find Films");
            buttonFind.Text = Dico.Trad("Find") + "...";
            buttonCancel.Text = Dico.Trad("Cancel");
            buttonSelect.Text = Dico.Trad("Select");
            if (TheVideo != null)
                textBoxNameToFind.Text = (TheVideo.Title != null) ? TheVideo.Title.Trim() : TheVideo.NameFile;
        }

        private void buttonFind_Click(object sender, EventArgs e)
        {
            FindOneTitle();
        }

        private void FindOneTitle()
        {
            if (textBoxNameToFind.Text != "")
            {
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();
                listViewPoster.Items.Clear();
                imageListPoster.Images.Clear();
                MovieSelected = null;
                buttonSelect.Visible = false;
                SearchContainer<SearchMovie> Found = TMDb.FindMoviesWithTitle(textBoxNameToFind.Text);
                Result = (Found != null) ? Found.Results : null;
                if (Result != null)
                {
                    for (int i = 0; i < Result.Count; ++i)
                    {
                        Photo PhotoDisplay = null;
                        // Affiche SD du cache (telechargee au besoin), sinon Unknown.png du template
                        if (Result[i].PosterPath != null)
                        {
                            TMDb.DownloadImageFilms_SD(Result[i].PosterPath, TMDb.TypeImageTMDb.Poster);
                            PhotoDisplay = new Photo(Init.FolderCacheFilmsSD + Result[i].PosterPath.Replace("/", "\\"));
                        }
                        else
                        {
                            PhotoDisplay = new Photo(Templates.PathTemplate + "\\Unknown.png");
                        }
                        // A film whose picture fails to load is listed without one.
                        int Num = -1;
                        if (PhotoDisplay.Image != null)
                        {
                            PhotoDisplay.Resize(imageListPoster.ImageSize.Width, imageListPoster.ImageSize.Height, true, true);
                            // A copy: the image list may read it after the photo is disposed.
                            imageListPoster.Images.Add(new System.Drawing.Bitmap(PhotoDisplay.Image));
                            Num = imageListPoster.Images.Count - 1;
                        }
                        PhotoDisplay.DisposeAndNull();

                        // Ex: "Alien ( 1979 )"
                        String Text = Result[i].Title;
                        if (Result[i].ReleaseDate.HasValue)
                            Text += " ( " + Result[i].ReleaseDate.Value.Year.ToString() + " )";
                        else
                            Text += " (  ????  )";
                        ListViewItem listViewItem = new ListViewItem(Text, Num);
                        // Tag is the index in Result, not the image index.
                        listViewItem.Tag = i;
                        listViewItem.ToolTipText = Result[i].OriginalTitle;
                        listViewPoster.Items.Add(listViewItem);
                        Application.DoEvents();
                    }
                }
                this.Cursor = Cursors.Default;
            }
        }

        private void listViewPoster_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewPoster.SelectedItems.Count > 0)
            {
                buttonSelect.Visible = true;
                MovieSelected = Result[(int)listViewPoster.SelectedItems[0].Tag];
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            MovieSelected = null;
            this.Close();
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
