/*
 * Dialog that searches TheTvDB by the typed name and shows one banner item per result in a list
 * view. Picking an item stores the matching Show in ShowSelected and reveals the Select button.
 * Select closes with that choice kept, while Cancel clears it first. The caller reads ShowSelected
 * after the form closes, so null means nothing was picked or the dialog was cancelled. Result
 * holds the last search so that list items can point back into it by index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TVDBSharp.Models;
using ObsaVik;

namespace MyDuneVideo
{
    public partial class FrmFindSerie : Form
    {
        public Show ShowSelected;
        private List<Show> Result;

        public FrmFindSerie()
        {
            InitializeComponent();
        }
        private void FrmFindSerie_Load(object sender, EventArgs e)
        {
            this.Text = Dico.Trad("Find Series");
            buttonFind.Text = Dico.Trad("Find") + "...";
            buttonCancel.Text = Dico.Trad("Cancel");
            buttonSelect.Text = Dico.Trad("Select");
        }

        private void buttonFind_Click(object sender, EventArgs e)
        {
            FindOneTitle();
        }


        private void FindOneTitle()
        {
            // An empty search box does nothing and leaves the previous results in place.
            if (textBoxNameToFind.Text != "")
            {
                this.Cursor = Cursors.WaitCursor;
                // The search and the image downloads run on the UI thread, so DoEvents lets the
                // wait cursor and each newly added item paint before the loop finishes.
                Application.DoEvents();
                listViewPoster.Items.Clear();
                imageListPoster.Images.Clear();
                Result = TheTvDB.SearchList(textBoxNameToFind.Text);
                int Num = -1;
                if (Result != null)
                {
                    for (int i = 0; i < Result.Count; ++i)
                    {
                        Photo PhotoDisplay = null;
                        // A banner equal to the bare banners folder address means the result has
                        // no banner of its own, so a placeholder image from the templates folder
                        // is used instead.
                        if ((Result[i].Banner.AbsoluteUri != "http://thetvdb.com/banners/"))
                        {
                            bool Exist;
                            PhotoDisplay = new Photo(TVTools.DownloadImageSerie(Result[i].Id, Result[i].Banner, TVTools.TypeImageSerie.Banner, out Exist));
                        }
                        else
                        {
                            PhotoDisplay = new Photo(Templates.PathTemplate + "\\Unknown.png");
                        }
                        if (PhotoDisplay.Image != null)
                        {
                            PhotoDisplay.Resize(imageListPoster.ImageSize.Width, imageListPoster.ImageSize.Height, true, false);
                            // Num counts only the items actually added, since results without an
                            // image are skipped, while Tag keeps the index into Result. For
                            // example, if Result[1] has no image, Result[2] gets image index 1 but
                            // Tag 2.
                            ++Num;
                            imageListPoster.Images.Add(PhotoDisplay.Image);
                            String Text = "";
                            Text += Result[i].Name;
                            if (Result[i].FirstAired.HasValue)
                            {
                                Text += "( " + Result[i].FirstAired.Value.Year.ToString() + " ) ";
                            }
                            else
                            {
                                Text += "(  ????  ) ";
                            }
                            // Trim drops the trailing space, so a show named X first aired in 2004
                            // reads X( 2004 ).
                            Text = Text.Trim();
                            ListViewItem listViewItem = new ListViewItem(Text, Num);
                            listViewItem.Tag = i;
                            if (Result[i].Language != null)
                            {
                                listViewItem.ToolTipText = Dico.Trad("Language: " + RavSoft.GoogleTranslator.Translator.LanguageEnumToIdentifierInverse(Result[i].Language));
                            }
                            listViewPoster.Items.Add(listViewItem);
                            Application.DoEvents();
                        }
                        PhotoDisplay.DisposeAndNull();
                    }
                }
                this.Cursor = Cursors.Default;
            }
        }


        private void listViewPoster_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((sender as ListView).SelectedItems.Count > 0)
            {
                buttonSelect.Visible = true;
                // The Tag is parsed back into an index into Result. Clearing the selection leaves
                // ShowSelected and the Select button unchanged.
                ShowSelected = Result[int.Parse((sender as ListView).SelectedItems[0].Tag.ToString())];
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            ShowSelected = null;
            // Closes rather than hides: under Mono only a closed dialog enables its owner again;
            // the instance and ShowSelected stay available to whoever opened the form.
            this.Close();
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            // ShowSelected already holds the choice made in the list, so closing is all that
            // remains.
            this.Close();
        }


    }
}
