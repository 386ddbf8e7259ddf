/*
 * Backs the settings dialog: it reads every option from the Init configuration nodes into the
 * controls, lets the user edit them, and writes them back only when Ok is pressed. The constructor
 * loads values before the form is shown, and the Load event then translates all captions through
 * Dico. Some actions write to the configuration at once rather than on Ok: language choice, folder
 * check marks, folder removal and editing, cache folder moves, and database clean-up. Two flags,
 * ChargingConfig and FillLanguagesInCours, stop event handlers from writing back while the code
 * itself fills the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MyDuneVideo
{
    public partial class FrmConfig : Form
    {
        /// <summary>
        /// Loads the settings before the form is shown; captions are translated later, in
        /// FrmConfig_Load.
        /// </summary>
        public FrmConfig()
        {
            // Must run first: ChargeConfig writes into the controls this call creates.
            InitializeComponent();
            // Handlers that fire while controls are filled here run with ChargingConfig set, so
            // folder check marks are not written back during loading.
            ChargeConfig();
        }

        //Sauve la configuartion
        private void button_Ok_Click(object sender, EventArgs e)
        {
           // Writes every page back to the configuration, then ends the dialog. Close only hides
           // a modal form; Hide alone leaves the owner disabled under Mono.
           SauveConfig();
            Close();
        }

        //Ne tient pas compte des changements
        private void button_Cancel_Click(object sender, EventArgs e)
        {           
            // Nothing is saved here, but anything already written at once (language, folder check
            // marks, removed or edited folders, a moved cache folder) stays changed.
            Close();
        }

        //Applique la langue
        private void Traduction()
        {
            // The wait cursor and DoEvents let the cursor change show before the long run of
            // lookups.
            Cursor = Cursors.WaitCursor;      
            Application.DoEvents();
            //--
            button_Cancel.Text= Dico.Trad("Cancel");
            button_Ok.Text= Dico.Trad("Validate");
            tabPageTemplates.Text = Dico.Trad("Templates");

            //Films
            tabPageFilms.Text = Dico.Trad("Films");
            checkBoxFilmsGenrerateThumbnailsByVideo.Text = Dico.Trad("Generate Wallpapers by reading videos, if no Wallpapers available");
            // The language identifier from the GoogleTranslator helper is joined into the text
            // before it is passed to Dico.Trad.
            checkBoxAutoFindSubtitlesFilms.Text = Dico.Trad("Try to find subtitles, if the soundtracks or the subtitles are different, of your language (" + RavSoft.GoogleTranslator.Translator.LanguageEnumToIdentifierInverse(Dico.Language) + ")");
            checkBoxDownloadYoutubeHD.Text = Dico.Trad("Download, Trailer of films in HD") + " ( " + Dico.Trad("See in tab Page Export") + " )";
            labelNbThumbnailsFilms.Text = Dico.Trad("Numbers of Thumbnails generated");


            tabPageOther.Text = Dico.Trad("Others");
            checkBoxOthersGenrerateThumbnailsByVideo.Text = Dico.Trad("Generate Wallpapers by reading videos, if no Wallpapers available");

            //3D
            checkBox3Dif3DinParentFolderName.Text = Dico.Trad("Declare in 3D if the word \"3D\" is include in parent folder name");
            groupBoxDefaultType3D.Text =  Dico.Trad("Default Type 3D");
            radioButton3D_SBS.Text = Dico.Trad("Side by Side");
            radioButton3D_TopandBottom.Text = Dico.Trad("Top and Bottom");

            tabPageFolder.Text = Dico.Trad("Folders");
            buttonRemoveFolder.Text = Dico.Trad("Remove");
            button_Add_Folder.Text =  Dico.Trad("Add");
            labelInfoFolder.Text = Dico.Trad("The Folders, must have the checked flag, for analysis and export");
            tabPageExport.Text = Dico.Trad("Export");
            checkBoxExportAdult.Text = Dico.Trad("Export of Adult Films");
            tabPageOptonsFind.Text = Dico.Trad("Find");
            labelFileforFind.Text = Dico.Trad("Files to find");
            labelIgnoreforFind.Text = Dico.Trad("Ignored to find");
            buttonIgnoreWordAdd.Text =Dico.Trad("Add");
            buttonIgnoreWordDelete.Text = Dico.Trad("Remove");
            buttonEditFolder.Text = Dico.Trad("Edit");
            checkBoxFindAdult.Text =  Dico.Trad("Find in Adult films too...");
            
            tabPageOthers.Text = Dico.Trad("Various");
            labelLanguage.Text = Dico.Trad("Language");
            buttonFindExportFolder.Text = Dico.Trad("Browse") + "...";
            checkBoxExportOnlyPersonPicture.Text = Dico.Trad("Export only, persons with picture.");
            labelMaxPersonExport.Text = Dico.Trad("Maximun of person, for the screens, films or series.");


            checkBoxExportTrailers.Text = Dico.Trad("Export movie trailer");
            checkBoxDontCareCrews.Text = Dico.Trad("Does not take into account the staff, producers, etc...");
            checkBoxExportSwitchOffDune.Text = Dico.Trad("Switch off the Dune device, after export");
            checkBoxExportSwitchOffDuneAskMe.Text = Dico.Trad("Ask me");
            checkBoxExportSwitchOffPC.Text = Dico.Trad("Switch off the computer, after export");
            checkBoxExportSwitchOffPCAskMe.Text = Dico.Trad("Ask me");
            // Controls that keep their English text in Tag are translated from that Tag, so a
            // second call after a language change starts again from the English text and not from
            // the caption already translated.
            ShowAllThumbnailscheckBox.Text = Dico.Trad(ShowAllThumbnailscheckBox.Tag.ToString());
            labelInfoNbThumbnailsFilms.Text = Dico.Trad("Many of Thumbnails, will increase the time for generate it") + "...";
                        
            labelCacheFolder.Text = Dico.Trad("Path of Cache Folder");
            buttonCacheFolder.Text =  Dico.Trad("Change") + "...";
            labelInfoChangementCache.Text = Dico.Trad("Warning, if your cache folder is very big, this opération can take many time !");
            buttonClearExportFolder.Text = Dico.Trad("Clear data of the Export Cache Folder");
            
            //Séries
            checkBoxSuspendScreenSaver.Text =Dico.Trad("Suspend the Screen saver, during the export");
            ExportPersonsIncremental.Text = Dico.Trad("Export the persons by incremental way");

            tabPageSeries.Text = Dico.Trad("Series");
            checkBoxSeriesGenrerateThumbnailsByVideo.Text = Dico.Trad("Generate Wallpapers by reading videos, if no Wallpapers available");
            checkBoxAutoFindSubtitlesSeries.Text = Dico.Trad("Try to find subtitles, if the soundtracks or the subtitles are different, of your language (" + RavSoft.GoogleTranslator.Translator.LanguageEnumToIdentifierInverse(Dico.Language)+")");
            checkBoxPlayEpisodesFollowing.Text = Dico.Trad("Play all episodes in a series, following.");
            checkBoxShowOverviewBeforePlayNextEpisode.Text = Dico.Trad(checkBoxShowOverviewBeforePlayNextEpisode.Tag.ToString());

            groupBoxDefaultBannerSeason.Text = Dico.Trad("Preferences for seasons's banners");
            radioButtonBannerPoster.Text = Dico.Trad("Poster");
            radioButtonBannerWide.Text = Dico.Trad("Wide");
            groupBoxScreenExport.Text = Dico.Trad("Screen for export.");
            radioButtonScreenExportNoSeen.Text = Dico.Trad("Only the series with only not seen episodes.");
            radioButtonScreenExportAll.Text = Dico.Trad("All series.");
            labelPremBann.Text = Dico.Trad("The first banner give you the opportunity to search by name. Carrefull ! The series must have been exported before.");

            RememberFilterscheckBox1.Text = Dico.Trad(RememberFilterscheckBox1.Tag.ToString());

            tabPageVoyages.Text = Dico.Trad("Travels");
            labelTravel.Text = Dico.Trad(labelTravel.Tag.ToString());
            buttonTravel.Text = Dico.Trad(buttonTravel.Tag.ToString()) + "...";
            buttonRemovePersonWithoutVideo.Text = Dico.Trad(buttonRemovePersonWithoutVideo.Tag.ToString());
            // Restores the cursor once every caption is set; DoEvents repaints the new texts
            // straight away.
            Cursor = Cursors.Default;
            Application.DoEvents(); 
        }

        //Ajouter un dossier à gérer
        private void button_Add_Folder_Click(object sender, EventArgs e)
        {
            // The add dialog gets the Dune address only if a ping succeeded; otherwise IPDune is
            // still empty.
            FrmConfigAjoutDossier AjoutDossier = new FrmConfigAjoutDossier();
            // Index 0 preselects the first video type, the one that FillListViewDossier maps to
            // image 0.
            AjoutDossier.comboBoxImageTypeVideo.SelectedIndex = 0;
            AjoutDossier.IPDune = IPDune;
            AjoutDossier.ShowDialog();
            AjoutDossier.Dispose();
            // The add dialog stores the new folder itself, so the list is rebuilt from
            // Init.DossiersOptions to show it.
            FillListViewDossier();
        }

        private bool TestIfAddressIPV4(String Test)
        {
            bool valide = false;
            // The dot count is checked first, so short forms that TryParse would expand are
            // rejected before parsing.
            if (Test.Count(x => x == '.') == 3)
            {
                System.Net.IPAddress address;
                if (!System.Net.IPAddress.TryParse(Test, out address))
                    return false;
                // A text with three dots can still parse as IPv6 (an IPv4-mapped form with
                // colons), so the address family decides the result.
                switch (address.AddressFamily)
                {
                    case System.Net.Sockets.AddressFamily.InterNetwork:
                       valide = true;
                    break;
                    case System.Net.Sockets.AddressFamily.InterNetworkV6:
                        valide = false;
                        break;
                    default:
                        valide = false;
                        break;

                }
            }
            else
            {
                valide = false;
            }

            return valide ;
        }

        //Charge l'adresse IP
        String nameMachine = null;
        /// <summary>
        /// Holds an address only after a successful ping; it is cleared again when ChargeConfig
        /// cannot reach the stored address.
        /// </summary>
        String IPDune = "";//on declare pour eviter de mettre un voisin sans le savoir
        /// <summary>
        /// True only while ChargeConfig runs; listViewDossiers_ItemChecked checks it to skip
        /// writing check marks back during loading.
        /// </summary>
        bool ChargingConfig = false;
        /// <summary>
        /// Runs on every keystroke. Empty text does nothing, text that is not IPv4 shows the
        /// warning label, and a valid address is pinged, shows the MAC address and looks up the
        /// machine name.
        /// </summary>
        private void textBoxIP_TextChanged(object sender, EventArgs e)
        {
            if (textBoxIP.Text != "")
            {
                labelValideAddressIP.Visible = false;
                // On a failed test the MAC label is hidden as well, so no data from an earlier
                // valid address stays on screen.
                if (!TestIfAddressIPV4(textBoxIP.Text))
                {
                    labelValideAddressIP.Visible = true;
                    labelMacAddress.Visible = false;
                    labelValideAddressIP.Text = Dico.Trad("Your IP Address must be V4, and this is not the case !!!");
                    return;
                }
                else
                {
                    labelValideAddressIP.Visible = false;

                    // A ping result above -1 is taken as reachable; only then is IPDune updated,
                    // so the folder dialogs never get an address that did not answer.
                    if (Tools.Ping(textBoxIP.Text, 20) > -1)
                    {
                        IPDune = textBoxIP.Text;
                        labelMacAddress.Text = Dico.Trad("MAC Address") + ": " + Tools.GetMACAddressByIP(IPDune);
                        labelMacAddress.Visible = true;
                        Cursor = Cursors.WaitCursor;
                        // The name is looked up only while nameMachine is still null; once found
                        // it is kept for the life of the form and shown again for any later
                        // reachable address.
                        if (nameMachine == null) { nameMachine = Tools.GetMachineNameFromIPAddress(textBoxIP.Text); }
                        if (nameMachine != null)
                        {
                            labelNameDune.Text = (Dico.Trad("Name") + ": " + nameMachine);
                            // A name containing "DUNE" in any case turns green, for example
                            // "dune-hd" or "MyDune"; any other name stays black.
                            if (nameMachine.ToUpper().IndexOf("DUNE") > -1)
                            {
                                labelNameDune.ForeColor = Color.Green;
                            }
                            else
                            {
                                labelNameDune.ForeColor = Color.Black;
                            }
                        }
                        Cursor = Cursors.Default;
                    }
                    else
                    {
                        // A valid address that does not answer the ping leaves IPDune as it was
                        // and shows the blue prompt instead.
                        labelNameDune.Text = Dico.Trad("Please, set the IP address of your device, some options will be easier to find it") + " ;-)";
                        labelNameDune.ForeColor = Color.Blue;
                        labelMacAddress.Visible = false;
                    }
                }
            }
        }

        //Charger la configuration
        public void ChargeConfig()
        {
            // Set first so folder check marks set by FillListViewDossier are not written back;
            // cleared at the end of the method.
            ChargingConfig = true;
            // Page Dune
            if (Init.Dune.Value != null)
            {
                textBoxIP.Text = Init.Dune.Value;

                // An empty stored address skips the ping and shows the blue prompt; a null value
                // skips the whole Dune page.
                if (Init.Dune.Value != "")
                {
                    // Any failure from the ping or the lookups is swallowed, so loading goes on
                    // with the other pages.
                    try
                    {
                        if (Tools.Ping(textBoxIP.Text, 20) > -1)
                        {
                            IPDune = textBoxIP.Text;
                            labelMacAddress.Text = Dico.Trad("MAC Address") + ": " + Tools.GetMACAddressByIP(IPDune);
                            labelMacAddress.Visible = true;
                            // The MAC address and machine name found here are written back to the
                            // Dune node as attributes, then saved by UpdateNode below.
                            Init.Dune.SetAttributeValue("MAC_Address", Tools.GetMACAddressByIP(IPDune));
                            if (nameMachine == null) { nameMachine = Tools.GetMachineNameFromIPAddress(textBoxIP.Text); }
                            if (nameMachine != null)
                            {
                                labelNameDune.Text = (Dico.Trad("Name") + ": " + nameMachine);
                                labelNameDune.ForeColor = Color.Black;
                                Init.Dune.SetAttributeValue("Name", nameMachine);
                            }
                            Init.Dune.UpdateNode();
                        }
                        else
                        {
                            // The address is cleared so the folder dialogs do not receive one that
                            // did not answer.
                            IPDune = "";
                            labelMacAddress.Visible = false;
                            if (Init.Dune.Value != "")
                            {
                                labelNameDune.Text = Dico.Trad("Your device is not visible !!!");
                                labelNameDune.ForeColor = Color.Red;
                            }
                            else
                            {
                                labelNameDune.Text = Dico.Trad("Please, set the IP address of your device, some options will be easier to find it") + " ;-)";
                                labelNameDune.ForeColor = Color.Blue;

                            }
                        }
                    }
                    catch
                    {

                    }
                }
                else
                {
                    labelNameDune.Text = Dico.Trad("Please, set the IP address of your device, some options will be easier to find it") + " ;-)";
                    labelNameDune.ForeColor = Color.Blue;
                }
            }


            // Selecting the active template here fires comboBoxTemplates_SelectedIndexChanged,
            // which fills the template labels and preview.
            RempliTemplateList();

            //Page Options Films
            checkBoxFilmsGenrerateThumbnailsByVideo.Checked = Init.FilmsOptions.GetAttributeValue("GenrerateThumbnailsByVideo") == "True";
            checkBoxAutoFindSubtitlesFilms.Checked = Init.FilmsOptions.GetAttributeValue("AutoFindSubtitles") == "True";
            checkBoxDownloadYoutubeHD.Checked = Init.FilmsOptions.GetAttributeValue("DownloadYoutubeHD") == "True";
            // The HD trailer option can be changed only while trailer export is on;
            // checkBoxExportTrailers_CheckedChanged keeps this in step afterwards.
            checkBoxDownloadYoutubeHD.Enabled = Init.ExportOptions.GetAttributeValue("ExportTrailers") == "True";

            // Changing the check box above also runs its handler, which sets the combo's Enabled
            // to match.
            if (checkBoxFilmsGenrerateThumbnailsByVideo.Checked)
            {
                comboBoxNbThumbnailsFilms.Enabled = true;
                labelNbThumbnailsFilms.Enabled = true;
            }
            // The stored count is shown as text, so a value outside the list (30, 25, 20, 15, 10,
            // 5) still shows as typed.
            comboBoxNbThumbnailsFilms.Text = Init.FilmsOptions.GetAttributeValue("NbThumbnailsFilms");

            //Page Options Séries
            checkBoxSeriesGenrerateThumbnailsByVideo.Checked = Init.SeriesOptions.GetAttributeValue("GenrerateThumbnailsByVideo") == "True";
            // Only the Poster button is set; when the stored value is not "True", the Wide button
            // checked in the designer stays selected.
            radioButtonBannerPoster.Checked = Init.SeriesOptions.GetAttributeValue("SeasonsBannersPoster") == "True";
            checkBoxAutoFindSubtitlesSeries.Checked = Init.SeriesOptions.GetAttributeValue("AutoFindSubtitles") == "True";            
            // Same pattern: All is set from the stored flag, otherwise the designer default "not
            // seen" stays selected.
            radioButtonScreenExportAll.Checked = Init.SeriesOptions.GetAttributeValue("ScreenExportAll") == "True";
            checkBoxPlayEpisodesFollowing.Checked = Init.SeriesOptions.GetAttributeValue("PlayEpisodesFollowing") == "True";
            // If PlayEpisodesFollowing was set to true above, its handler has already enabled this
            // box, which the designer leaves disabled.
            checkBoxShowOverviewBeforePlayNextEpisode.Checked = Init.SeriesOptions.GetAttributeValue("ShowOverviewBeforePlayNextEpisode") == "True";

            //Page Options Autres
            checkBoxOthersGenrerateThumbnailsByVideo.Checked = Init.OthersOptions.GetAttributeValue("GenrerateThumbnailsByVideo") == "True";


            // Page 3 D
            checkBox3Dif3DinParentFolderName.Checked= (Init.Options3D.Value == "True");
            // "SBS" and "TOB" are the only values SauveConfig writes; anything else falls back to
            // Side by Side.
            switch (Init.Options3D.GetAttributeValue("DefaultType3D"))
            {
                case "SBS" :
                    radioButton3D_SBS.Checked = true;
                break;
                case "TOB" :
                    radioButton3D_TopandBottom.Checked = true;
                break;
                default:
                    radioButton3D_SBS.Checked = true;
                break;
            }

            // Runs while ChargingConfig is true, so setting check marks on the rebuilt items saves
            // nothing.
            FillListViewDossier(); //Page Dossier

            //Export
            if (Init.ExportOptions.Value != null)
            {
                FolderExport.Text = Init.ExportOptions.Value.ToString();
            }
            checkBoxExportOnlyPersonPicture.Checked = (Init.ExportOptions.GetAttributeValue("ExportOnlyPersonPicture")=="True");
            // Text that matches a list entry selects it, which runs
            // MaxPersonExport_SelectedIndexChanged and enables or disables the picture-only box.
            MaxPersonExport.Text = Init.ExportOptions.GetAttributeValue("MaxPersonExport");
            checkBoxDontCareCrews.Checked = (Init.ExportOptions.GetAttributeValue("DontCareCrews") == "True");
            checkBoxExportTrailers.Checked = (Init.ExportOptions.GetAttributeValue("ExportTrailers") == "True");
            checkBoxExportAdult.Checked = (Init.ExportOptions.GetAttributeValue("ExportAdultFilms") == "True");
            checkBoxExportSwitchOffDune.Checked = (Init.ExportOptions.GetAttributeValue("OffDuneAfterExport") == "True");
            checkBoxExportSwitchOffDuneAskMe.Checked = (Init.ExportOptions.GetAttributeValue("OffDuneAfterExportAsk") == "True");
            checkBoxExportSwitchOffPC.Checked = (Init.ExportOptions.GetAttributeValue("OffPcAfterExport") == "True");
            checkBoxExportSwitchOffPCAskMe.Checked = (Init.ExportOptions.GetAttributeValue("OffPcAfterExportAsk") == "True");
            ExportPersonsIncremental.Checked = (Init.ExportOptions.GetAttributeValue("ExportPersonsIncremental") == "True");
            checkBoxSuspendScreenSaver.Checked = (Init.ExportOptions.GetAttributeValue("SuspendScreenSaver") == "True");
            // Stored with the opposite sense: the box is checked when ShowAllThumbnails is
            // "False", and SauveConfig writes the negation back.
            ShowAllThumbnailscheckBox.Checked = (Init.ExportOptions.GetAttributeValue("ShowAllThumbnails") == "False");

            //Recherche
            if (Init.FindOptions.GetAttributeValue("Adult") != null)
            {
                // The Adult box is set only when the attribute exists, so a missing attribute
                // leaves the designer default.
                checkBoxFindAdult.Checked = (Init.FindOptions.GetAttributeValue("Adult") == "True");
            }
            Init.FindOptions.UpdateNode();
            Rempli_listBoxIgnoreRecherche();
            // The extension list is shown after passing through Scanne.TriOptionRecherche;
            // SauveConfig passes the edited text through the same call before storing it.
            textBoxExtensionFile.Text = Scanne.TriOptionRecherche(Init.FindOptions.GetAttributeValue("ExtensionFile"));


            //Others
            FillLanguages();
            // The cache path from the configuration is pushed into Init and applied before it is
            // shown.
            Init.FolderCache = Init.CacheOptions.Value;
            Init.UpdatePathCache();
            textBoxPathCache.Text = Init.CacheOptions.Value;
            // Any stored value other than "-1" checks the box; SauveConfig writes "0" for checked
            // and "-1" for unchecked.
            RememberFilterscheckBox1.Checked = Init.OthersOptions.GetAttributeValue("RememberFilters") != "-1";
            ChargingConfig = false;
        }

        //Sauver toute la  configuration
        public void SauveConfig()
        {
            //Dune
            Init.Dune.Value = textBoxIP.Text;
            // The IP text is saved as typed, whether or not it passed the IPv4 test or answered a
            // ping.
            Init.Dune.UpdateNode();

            //templates
            Init.TemplateActive.Value = comboBoxTemplates.Text;
            // The template's Path attribute is built as FolderTemplates, a backslash and the
            // template name taken from the combo text.
            Init.TemplateActive.SetAttributeValue("Path", Init.FolderTemplates + "\\" + Init.TemplateActive.Value);
            Init.TemplateActive.UpdateNode();
            // Reloading the template can fail without stopping the save; the remaining pages are
            // still written.
            try
            {
                Templates.PathTemplate = Init.FolderTemplates + "\\" + Init.TemplateActive.Value;
                Templates.FullPathTemplateFile = Init.FolderTemplates + "\\" + Init.TemplateActive.Value + "\\Template.xml";
                Templates.Charge_Template(); // On s'assure que le template est bien chargés
            }
            catch { }

            //Films
            Init.FilmsOptions.SetAttributeValue("GenrerateThumbnailsByVideo",checkBoxFilmsGenrerateThumbnailsByVideo.Checked.ToString());
            Init.FilmsOptions.SetAttributeValue("AutoFindSubtitles", checkBoxAutoFindSubtitlesFilms.Checked.ToString());
            Init.FilmsOptions.SetAttributeValue("DownloadYoutubeHD", checkBoxDownloadYoutubeHD.Checked.ToString());
            // The thumbnail count is saved only while its combo is enabled, so with generation off
            // the previous stored count is kept.
            if (comboBoxNbThumbnailsFilms.Enabled)
            {
                Init.FilmsOptions.SetAttributeValue("NbThumbnailsFilms", comboBoxNbThumbnailsFilms.Text);
            }
            Init.FilmsOptions.UpdateNode();

            //Séries
            Init.SeriesOptions.SetAttributeValue("GenrerateThumbnailsByVideo", checkBoxSeriesGenrerateThumbnailsByVideo.Checked.ToString());
            // Only the Poster and All radio states are stored; their partners are derived from
            // them on load.
            Init.SeriesOptions.SetAttributeValue("SeasonsBannersPoster", radioButtonBannerPoster.Checked.ToString());
            Init.SeriesOptions.SetAttributeValue("AutoFindSubtitles", checkBoxAutoFindSubtitlesSeries.Checked.ToString());
            Init.SeriesOptions.SetAttributeValue("ScreenExportAll", radioButtonScreenExportAll.Checked.ToString());
            Init.SeriesOptions.SetAttributeValue("PlayEpisodesFollowing", checkBoxPlayEpisodesFollowing.Checked.ToString());
            Init.SeriesOptions.SetAttributeValue("ShowOverviewBeforePlayNextEpisode", checkBoxShowOverviewBeforePlayNextEpisode.Checked.ToString());
            Init.SeriesOptions.UpdateNode();

            //Autres
            Init.OthersOptions.SetAttributeValue("GenrerateThumbnailsByVideo", checkBoxOthersGenrerateThumbnailsByVideo.Checked.ToString());
            // "0" and "-1" are the two values ChargeConfig checks against; turning the option off
            // also resets Init.RememberFiltersValue to -1 at once.
            if (RememberFilterscheckBox1.Checked)
            {
                Init.OthersOptions.SetAttributeValue("RememberFilters", "0");
            }
            else
            {
                Init.OthersOptions.SetAttributeValue("RememberFilters", "-1");
                Init.RememberFiltersValue = -1;
            }
                
            Init.OthersOptions.UpdateNode();
            
            //3D
            Init.Options3D.Value = checkBox3Dif3DinParentFolderName.Checked.ToString();
            // Writes "SBS" or "TOB", the two values ChargeConfig recognises.
            if (radioButton3D_SBS.Checked == true)
            {
                Init.Options3D.SetAttributeValue("DefaultType3D", "SBS");
            }
            else
            {
                Init.Options3D.SetAttributeValue("DefaultType3D", "TOB");
            }
            Init.Options3D.UpdateNode();

            //Dossiers ne sont pas sauvés, ils le sont dès qu'ils sont rajoutés (ou modifiés)

            //Export
            Init.ExportOptions.Value = FolderExport.Text;
            Init.ExportOptions.SetAttributeValue("ExportOnlyPersonPicture", checkBoxExportOnlyPersonPicture.Checked.ToString());
            Init.ExportOptions.SetAttributeValue("MaxPersonExport", MaxPersonExport.Text);
            Init.ExportOptions.SetAttributeValue("DontCareCrews", checkBoxDontCareCrews.Checked.ToString());
            
            Init.ExportOptions.SetAttributeValue("ExportTrailers", checkBoxExportTrailers.Checked.ToString());
            Init.ExportOptions.SetAttributeValue("ExportAdultFilms", checkBoxExportAdult.Checked.ToString());
            Init.ExportOptions.SetAttributeValue("OffDuneAfterExport", checkBoxExportSwitchOffDune.Checked.ToString());
            Init.ExportOptions.SetAttributeValue("OffDuneAfterExportAsk", checkBoxExportSwitchOffDuneAskMe.Checked.ToString());
            Init.ExportOptions.SetAttributeValue("OffPcAfterExport", checkBoxExportSwitchOffPC.Checked.ToString());
            Init.ExportOptions.SetAttributeValue("OffPcAfterExportAsk", checkBoxExportSwitchOffPCAskMe.Checked.ToString());
            Init.ExportOptions.SetAttributeValue("ExportPersonsIncremental", ExportPersonsIncremental.Checked.ToString());
            Init.ExportOptions.SetAttributeValue("SuspendScreenSaver", checkBoxSuspendScreenSaver.Checked.ToString());
            // Negated on save to match the inverted read in ChargeConfig: a checked box stores
            // "False".
            Init.ExportOptions.SetAttributeValue("ShowAllThumbnails", (!ShowAllThumbnailscheckBox.Checked).ToString());
            Init.ExportOptions.UpdateNode();
            
            //RecChercher
            Init.FindOptions.SetAttributeValue("Adult", checkBoxFindAdult.Checked.ToString());
            // Extensions and ignored words are both passed through Scanne helpers before storing,
            // in the same form Rempli_listBoxIgnoreRecherche reads back.
            Init.FindOptions.SetAttributeValue("ExtensionFile", Scanne.TriOptionRecherche(textBoxExtensionFile.Text));

            // Items are joined with a trailing ';' after each one; for example "dvd" and "x264"
            // become "dvd;x264;" before Scanne.TriparLongueur handles the string.
            String ignorefind = "";
            for (int x = 0; x < listBoxIgnoreRecherche.Items.Count; x++)
            {
                ignorefind = ignorefind + listBoxIgnoreRecherche.Items[x] + ";";
            }
            Init.FindOptions.SetAttributeValue("IgnoreFind", Scanne.TriparLongueur(ignorefind));
            Init.FindOptions.UpdateNode();
        }

        //Ouvrir la fenetre
        private void FrmConfig_Load(object sender, EventArgs e)
        {
            // Translation runs at Load, after the constructor has filled every control, so
            // captions set by the designer are replaced just before the form appears.
            Traduction();
        }

        //Remplir la Liste de ignorefind
        private void Rempli_listBoxIgnoreRecherche()
        {
            // Rebuilds the list from the stored string each time; with no IgnoreFind attribute the
            // list stays empty.
            listBoxIgnoreRecherche.Items.Clear();
            if (Init.FindOptions.GetAttributeValue("IgnoreFind") != null)
            {
                // The stored string is split on ';', the same separator SauveConfig uses to join
                // the items.
                string[] T = Scanne.TriOptionRecherche(Init.FindOptions.GetAttributeValue("IgnoreFind")).Split(';');
                foreach (string ignorefind in T)
                {
                    listBoxIgnoreRecherche.Items.Add(ignorefind);
                }
            }
        }

        //action du textBoxIgnoreWordAdd_TextChanged
        private void textBoxIgnoreWordAdd_TextChanged(object sender, EventArgs e)
        {
            // The Add button is enabled only for non-empty text that is not already in the list.
            if (textBoxIgnoreWordAdd.Text != "")
            {
                // Clearing the text after an add comes back here and disables the button again.
                buttonIgnoreWordAdd.Enabled = !IgnoreWordExist(textBoxIgnoreWordAdd.Text);
            }
            else
            {
                buttonIgnoreWordAdd.Enabled = false;
            }
        }

        //Verifie si le mot existe déjà
        private Boolean IgnoreWordExist(String Word)
        {
            // Compares trimmed, upper-cased text, so " Dvd " matches "DVD" and cannot be added
            // twice.
            for (int x = 0; x < listBoxIgnoreRecherche.Items.Count; x++)
            {
                if (listBoxIgnoreRecherche.Items[x].ToString().ToUpper().Trim() == Word.ToUpper().Trim())
                {
                    return true;
                }
            }
            return false;
        }

        //action sur la liste des mots
        private void listBoxIgnoreRecherche_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Convert.ToString of a null selection gives an empty string, so the Remove button
            // hides when nothing is selected.
            buttonIgnoreWordDelete.Visible = (Convert.ToString(listBoxIgnoreRecherche.SelectedItem) != "");
            buttonEditFolder.Visible = (Convert.ToString(listBoxIgnoreRecherche.SelectedItem) != "");
        }

        //Ajouter un mot à la reherche ignoré
        private void buttonIgnoreWordAdd_Click(object sender, EventArgs e)
        {
            // The list box is sorted, so the new word takes its alphabetical place, not the end of
            // the list.
            listBoxIgnoreRecherche.Items.Add(textBoxIgnoreWordAdd.Text);
            // Clearing the box runs textBoxIgnoreWordAdd_TextChanged, which disables Add until new
            // text is typed.
            textBoxIgnoreWordAdd.Text = "";
        }

        //Enlever un mot à la reherche ignoré
        private void buttonIgnoreWordDelete_Click(object sender, EventArgs e)
        {
            // Hidden at once because the list is rebuilt below and no item stays selected.
            buttonIgnoreWordDelete.Visible = false;
            if (listBoxIgnoreRecherche.SelectedItem != null)
            {
                String ListIgnoreWordSelected = listBoxIgnoreRecherche.SelectedItem.ToString();
                // Sized for one item fewer; for example, with "DVD", "x264" and "xvid" and "x264"
                // selected, the array gets 2 slots holding "DVD" and "xvid".
                string[] TabIgnore = new string[listBoxIgnoreRecherche.Items.Count - 1];
                int yy = 0;

                for (int x = 0; x < listBoxIgnoreRecherche.Items.Count; x++)
                {
                    // Uses the same trimmed, case-insensitive rule as IgnoreWordExist, so every
                    // item equal to the selection in that sense is left out.
                    if (listBoxIgnoreRecherche.Items[x].ToString().ToUpper().Trim() != ListIgnoreWordSelected.ToUpper().Trim())
                    {
                        TabIgnore[yy] = listBoxIgnoreRecherche.Items[x].ToString();
                        yy++;
                    }
                }
                listBoxIgnoreRecherche.Items.Clear();
                // Slots that were never filled stay null and are skipped when the list is
                // refilled.
                foreach (String Word in TabIgnore) { if (Word != null) { listBoxIgnoreRecherche.Items.Add(Word); } }
            }
        }

        //Rempli la liste des dossiers
        private void FillListViewDossier()
        {
            // ListView.Clear removes the columns as well as the items, so the columns set in the
            // designer are replaced by the three added below.
            listViewDossiers.Clear();
            listViewDossiers.Refresh();

            listViewDossiers.FullRowSelect = true;
            listViewDossiers.GridLines = true;

            // Column titles are translated here, so the list shows the current language after any
            // rebuild.
            listViewDossiers.Columns.Add(Dico.Trad("Type"), 153, HorizontalAlignment.Left);
            listViewDossiers.Columns.Add(Dico.Trad("Folder"), 299, HorizontalAlignment.Right);
            listViewDossiers.Columns.Add("Dune", 600, HorizontalAlignment.Left);

            // Any failure, such as a count that is not a number, is swallowed and leaves the items
            // added so far.
            try
            {
                // The node's Value holds the folder count; each folder's data sits in attributes
                // numbered from 1 (Type1, Path1, Dune1, Checked1 and so on).
                if (Init.DossiersOptions.Value != null)
                {
                    // With a count of "2", zz takes 1 and 2 and reads Type1..Checked1, then
                    // Type2..Checked2.
                    for (int zz = 1; zz < (int.Parse(Init.DossiersOptions.Value) + 1); zz++)
                    {
                        String stype="";
                        Int32 numImage = 0;
                        //Lit le type
                        switch ( Init.DossiersOptions.GetAttributeValue("Type" + zz.ToString()) )
                        {
                            case "Films" :
                                numImage=0;
                                stype=Dico.Trad("Films");
                            break;
                            case "Series" :
                                numImage=1;
                                stype=Dico.Trad("Series");
                            break;
                            case "Other" :
                                numImage=2;
                                stype=Dico.Trad("Others");
                            break;
                            //test  des anciennes valeurs
                            case "0":
                                 numImage=0;
                                stype=Dico.Trad("Films");
                            break;
                            case "1":
                                numImage=1;
                                stype=Dico.Trad("Series");
                            break;
                            case "2":
                                numImage=2;
                                stype=Dico.Trad("Others");
                            break;
                            // An unknown type shows the Films image with an empty type text.
                            default:
                                numImage=0;
                                break;
                            
                    }

                        ListViewItem itemX =new ListViewItem(stype,numImage);
                        itemX.SubItems.Add(Init.DossiersOptions.GetAttributeValue("Path" + zz.ToString()));
                        itemX.SubItems.Add(Init.DossiersOptions.GetAttributeValue("Dune" + zz.ToString()));
                        // Only the exact string "True" checks the item, the form that
                        // bool.ToString writes.
                        itemX.Checked = Init.DossiersOptions.GetAttributeValue("Checked" + zz.ToString()) == "True" ? true : false;
                        // The item name keeps its attribute number as text, one more than its list
                        // index.
                        itemX.Name = zz.ToString();
                        listViewDossiers.Items.Add(itemX);

                        listViewDossiers.Refresh();
                    }
                }
            }
            catch { }
        }

        //Class pour récupérer la Value
        private class ComboboxItem
        {
            public string Text { get; set; }
            public object Value { get; set; }
            /// <summary>
            /// The combo shows Text through ToString, while Value carries the data behind it: the
            /// template file path or the language code.
            /// </summary>
            public override string ToString()
            {
                return Text;
            }
        }

        //Remplir la liste des templates
        private void RempliTemplateList()
        {
            // Lists every template and selects the one whose name equals the stored active
            // template; if none matches, index 0 stays selected.
            int x = 0;
            int Index = 0;
            foreach (Templates.InfoTemplatePlus Theme in Templates.GetAllTemplates())
            {
                ComboboxItem item = new ComboboxItem();
                item.Value = Theme.Path;
                item.Text = Theme.Name;
                comboBoxTemplates.Items.Add(item);
                // Matching is on the display name, which is also what SauveConfig stores from
                // comboBoxTemplates.Text.
                if (item.Text == Init.TemplateActive.Value) { Index= x; }
                x++;
            }

            // Setting SelectedIndex fires comboBoxTemplates_SelectedIndexChanged, which loads the
            // labels and preview for this template.
            comboBoxTemplates.SelectedIndex = Index;
        }

        //Change le template
        private void comboBoxTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Value holds the template's file path, set by RempliTemplateList from Theme.Path.
            String theme = ((ComboboxItem)comboBoxTemplates.SelectedItem).Value.ToString();
            // If the file is gone, the labels and preview are left unchanged.
            if (System.IO.File.Exists(theme))
            {
                Templates.InfoTemplatePlus Info = Templates.ReadInfoTemplate(theme);
                labelTemplateAutor.Text = Info.Author;
                labelTemplateInternalName.Text = Info.Name;
                labelTemplateVersion.Text = Info.Version;

                if (Info.Preview != "")
                {
                    // The preview is looked up next to the template file: "\Template.xml" is cut
                    // from the path and the preview file name is appended.
                    Image Preview = Dessin.ImageFromFile(Info.Path.Replace("\\Template.xml", "") + "\\" + Info.Preview);
                    if (Preview != null)
                    {
                        // The old image is disposed before the new one is set, so switching
                        // templates does not keep earlier previews loaded.
                        pictureBoxTemplatePreview.BackgroundImage.DisposeAndNull();
                        pictureBoxTemplatePreview.BackgroundImage = null;
                        pictureBoxTemplatePreview.BackgroundImage = Preview;
                    }
                }
                else
                {
                    // A template without a preview clears the old one, so no earlier preview stays
                    // shown.
                    pictureBoxTemplatePreview.BackgroundImage.DisposeAndNull();
                    pictureBoxTemplatePreview.BackgroundImage = null;
                }
            }          
        }

        //Sélection dans la liste des dossiers
        private void listViewDossiers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The button is shown and painted first; its final visibility below follows whether an
            // item is selected.
            buttonRemoveFolder.Visible = true;
            buttonRemoveFolder.Refresh();
            Application.DoEvents(); 
            // Edit always follows the visibility of Remove, so both appear only with a selection.
            buttonRemoveFolder.Visible = (listViewDossiers.SelectedItems.Count > 0);
            buttonEditFolder.Visible = buttonRemoveFolder.Visible;
        }

        //Supprimer un dossier
        private void buttonRemoveFolder_Click(object sender, EventArgs e)
        {
            // MultiSelect is off in the designer, so only the first selected item is handled.
            ListView.SelectedListViewItemCollection tt = listViewDossiers.SelectedItems;
            if (tt.Count > 0)
            {
                
                // The list index plus one gives the folder's attribute number, matching the
                // numbering used by FillListViewDossier.
                int Number = tt[0].Index;
                String Path = Init.DossiersOptions.GetAttributeValue("Path" + (Number + 1).ToString());
                String TypeFolder = Init.DossiersOptions.GetAttributeValue("Type" + (Number + 1).ToString());
                String DunePath = Init.DossiersOptions.GetAttributeValue("Dune" + (Number + 1).ToString());

                DialogResult resultat = MessageBox.Show(Dico.Trad("Do you want delete all items, in database, who have this path ?"), Dico.Trad("Delete items"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                // Database entries are deleted only on Yes; the folder is removed from the
                // configuration whatever the answer.
                if (resultat == DialogResult.Yes)
                {
                    // Set before the deletions so code elsewhere reading this flag rebuilds its
                    // tree.
                    BaseDeDonnees.reloadArbo = true;
                    // Prefix match on the folder and its separator, with '*' as the wildcard, so a
                    // sibling folder whose name starts the same is left out. Single quotes in the
                    // path are doubled so the filter text stays valid.
                    String sWhere = "FullPath like '" + (Path ?? "").TrimEnd(System.IO.Path.DirectorySeparatorChar).Replace("'", "''") + System.IO.Path.DirectorySeparatorChar + "*'";
                    // Each video is loaded in full and deleted on its own; a failure on one is
                    // ignored and the loop goes on.
                    foreach (VideoBasic video in BaseDeDonnees.FindCollectionVideos(VideoBasic.LeType.All, sWhere))
                    {
                        Video uneVideo = BaseDeDonnees.FindVideo(video.num);
                        try
                        {
                            BaseDeDonnees.DeleteVideo(uneVideo);
                        }
                        catch { }
                    }
                }

                // The list is the source for the attributes rewritten below, so the item is
                // removed from it first.
                tt[0].Remove();
                listViewDossiers.Refresh();

                // All numbered attributes are cleared and rewritten from the list so the numbering
                // has no gap; with three folders, removing the second makes the old third folder
                // Path2, Type2, Dune2, Checked2.
                Init.DossiersOptions.ResetAttibutes();
                for (Int32 zz = 0; zz < listViewDossiers.Items.Count; zz++)
                {
                    ListViewItem itemX = listViewDossiers.Items[zz];
                    Init.DossiersOptions.SetAttributeValue("Path" + (zz + 1).ToString(), itemX.SubItems[1].Text.ToString());
                    // Type is written as the image index digit, a form that FillListViewDossier
                    // and the edit dialog both accept.
                    Init.DossiersOptions.SetAttributeValue("Type" + (zz + 1).ToString(), itemX.ImageIndex.ToString());
                    Init.DossiersOptions.SetAttributeValue("Dune" + (zz + 1).ToString(), itemX.SubItems[2].Text.ToString());
                    Init.DossiersOptions.SetAttributeValue("Checked" + (zz + 1).ToString(), itemX.Checked.ToString());
                }
                // The count is rewritten to match the rows left, for example "2" after removing
                // one of three.
                Init.DossiersOptions.Value = listViewDossiers.Items.Count.ToString();                
                Init.DossiersOptions.UpdateNode();
                buttonRemoveFolder.Visible = (listViewDossiers.SelectedItems.Count > 0);
                buttonEditFolder.Visible = buttonRemoveFolder.Visible;
            }
        }

        //Editer la config d'un dossier
        private void buttonEditFolder_Click(object sender, EventArgs e)
        {
            // Only the Dune path can change: the folder, its search button and the video type are
            // disabled in the editor.
            ListView.SelectedListViewItemCollection tt = listViewDossiers.SelectedItems;
            if (tt.Count > 0)
            {
                int Number = tt[0].Index;
                String Path = Init.DossiersOptions.GetAttributeValue("Path" + (Number + 1).ToString());
                String TypeFolder = Init.DossiersOptions.GetAttributeValue("Type" + (Number + 1).ToString());
                String DunePath = Init.DossiersOptions.GetAttributeValue("Dune" + (Number + 1).ToString());

                FrmConfigAjoutDossier Editor = new FrmConfigAjoutDossier();
                Application.DoEvents();
                // Edition and DunePathEdition are set before ShowDialog; after the dialog,
                // DunePathEdition holds the path the editor returns.
                Editor.Edition = true;
                Editor.textBoxDossier.Text = Path;
                Editor.textBoxDossier.Enabled = false;
                Editor.button_Cherche.Enabled = false;

                // A digit type parses directly; a name such as "Series" fails int.Parse and is
                // mapped by the switch, with unknown values falling back to index 0.
                try { Editor.comboBoxImageTypeVideo.SelectedIndex = int.Parse(TypeFolder); }
                catch
                {
                    switch (TypeFolder)
                    {
                        case "Films":
                        Editor.comboBoxImageTypeVideo.SelectedIndex = 0;
                        break;
                        case "Series":
                        Editor.comboBoxImageTypeVideo.SelectedIndex = 1;
                        break;
                        case "Other":
                        Editor.comboBoxImageTypeVideo.SelectedIndex = 2;
                        break;
                        //Test des anciens valeurs
                        case "0":
                        Editor.comboBoxImageTypeVideo.SelectedIndex = 0;
                        break;
                        case "1":
                        Editor.comboBoxImageTypeVideo.SelectedIndex = 1;
                        break;
                        case "2":
                        Editor.comboBoxImageTypeVideo.SelectedIndex = 2;
                        break;
                        default:
                        Editor.comboBoxImageTypeVideo.SelectedIndex = 0;
                        break;
                    }
                }

                Editor.comboBoxCheminDune.Text = DunePath;
                Editor.comboBoxImageTypeVideo.Enabled = false;

                Editor.button_Ok.Text = Dico.Trad("Change");
                // Ok starts disabled and relabelled, so the dialog opens with nothing to change.
                Editor.button_Ok.Enabled = false;
                Editor.DunePathEdition = DunePath;
                Editor.IPDune = IPDune;
                Editor.ShowDialog();
                // Read before Dispose, since the editor is no longer used after it.
                string DunePathUpdate = Editor.DunePathEdition;
                Editor.Dispose();

                // Nothing is written unless the Dune path really changed.
                if (DunePathUpdate != DunePath)
                {
                    Init.DossiersOptions.SetAttributeValue("Dune" + (Number + 1).ToString(),DunePathUpdate);
                    Init.DossiersOptions.UpdateNode();
                    FillListViewDossier();
                    // FillListViewDossier rebuilds the items, so the edited row is selected again
                    // by its index.
                    listViewDossiers.Items[Number].Selected = true;

                    //Changer la BD si besoin
                    String sWhere = "FullPath like '" + (Path ?? "").Replace("'", "''") + "*'";
                    // Every video whose FullPath starts with the folder has each occurrence of the
                    // old Dune path in PathDune replaced; for example "X/Films/a.mkv" becomes
                    // "X/Movies/a.mkv" when "X/Films" changes to "X/Movies". Failures on single
                    // videos are ignored.
                    foreach (VideoBasic video in BaseDeDonnees.FindCollectionVideos(VideoBasic.LeType.All, sWhere))
                    {
                        Video uneVideo = BaseDeDonnees.FindVideo(video.num);
                        try
                        {
                            uneVideo.PathDune = uneVideo.PathDune.Replace(DunePath, DunePathUpdate);
                            BaseDeDonnees.UpdateVideo(uneVideo,"","","");
                        }
                        catch { }
                    }
                }
            }
        }

        //Remplir les langues
        private void FillLanguages()
        {
            // While this flag is set, comboBoxLanguages_SelectedIndexChanged does nothing, so
            // filling the combo neither saves nor retranslates.
            FillLanguagesInCours = true;
            List<String> ld = Dico.GetLanguagesDispo();
            // Entries are sorted as whole strings, so the order follows the display name before
            // the '|'.
            ld.Sort();
            comboBoxLanguages.Items.Clear();
            
            int x = 0;
            int Index = 0;
            foreach (String Lang in ld)
            {
                // Each entry is "name|code"; for example "English|en" shows "English" and keeps
                // "en" as Value.
                String[] LeL= Lang.Split('|');
                ComboboxItem item = new ComboboxItem();
                item.Value = LeL[1];
                item.Text = LeL[0];
                comboBoxLanguages.Items.Add(item);
                // The entry whose code equals the stored language is selected; with no match, the
                // first entry is used.
                if (item.Value.ToString() == Init.OptionLanguage.Value.ToString()) { Index= x; }
                x++;
            }
            // Guarded so an empty language list does not set an index that does not exist.
            if (comboBoxLanguages.Items.Count > 0) { comboBoxLanguages.SelectedIndex = Index; }
            FillLanguagesInCours = false;
        }

        //Changer la langue
        Boolean FillLanguagesInCours = false;
        /// <summary>
        /// Outside FillLanguages, a new choice is saved to the configuration and applied to Dico at
        /// once, then every caption is translated again; Cancel does not undo it.
        /// </summary>
        private void comboBoxLanguages_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!FillLanguagesInCours)
            {
                String theme = ((ComboboxItem)comboBoxLanguages.SelectedItem).Value.ToString();
                Init.OptionLanguage.Value = theme;
                Init.OptionLanguage.UpdateNode();
                Dico.Language = Init.OptionLanguage.Value;
                // Traduction rereads the Tag-based texts, so captions switch fully to the new
                // language.
                Traduction();
            }
        }

        //Lancer la recherche du repertoire pour l'export
        private void FolderExport_MouseClick(object sender, MouseEventArgs e)
        {
            FindExportFolder();
        }

        //Button Find répertoire d'export
        private void buttonFindExportFolder_Click(object sender, EventArgs e)
        {
            FindExportFolder();
        }

        //Lancer la recherche du repertoire pour l'export
        private void FindExportFolder()
        {
            // The dialog opens on the current folder when it exists.
            if (System.IO.Directory.Exists(FolderExport.Text))
            {
                folderBrowserDialog1.SelectedPath = FolderExport.Text;
            }
           
            // The dialog result is not checked; the decision below rests only on whether
            // SelectedPath exists.
            folderBrowserDialog1.ShowDialog();

            // On Cancel, SelectedPath keeps its earlier value, so an existing folder stays; a path
            // that no longer exists clears the field.
            if (System.IO.Directory.Exists(folderBrowserDialog1.SelectedPath))
            {
                FolderExport.Text = folderBrowserDialog1.SelectedPath;
            }
            else
            {
                FolderExport.Text = "";
            }
        }

        //Changement MaxPersonExport
        private void MaxPersonExport_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty entry is replaced by "5" before parsing.
            if (MaxPersonExport.Text == "")
            {
                MaxPersonExport.Text = "5";
            }
            try
            {
                // A count of 0 disables the picture-only option; any other number enables it. Text
                // that is not a number is reset to "5".
                int Maxp = int.Parse(MaxPersonExport.Text);
                checkBoxExportOnlyPersonPicture.Enabled = Maxp != 0;
            }
            catch
            {
                MaxPersonExport.Text = "5";
            }
        }

        /// <summary>
        /// The thumbnail count can be chosen only while thumbnail generation for films is on.
        /// </summary>
        private void checkBoxFilmsGenrerateThumbnailsByVideo_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxNbThumbnailsFilms.Enabled = checkBoxFilmsGenrerateThumbnailsByVideo.Checked;
        }

        /// <summary>
        /// Writes the new check mark straight to the configuration, except during ChargeConfig.
        /// </summary>
        private void listViewDossiers_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (!ChargingConfig)
            {
                // The attribute number is the list index plus one, matching FillListViewDossier's
                // numbering.
                int Number = e.Item.Index + 1;
                if (e.Item.Checked)
                {
                    Init.DossiersOptions.SetAttributeValue("Checked" + Number.ToString(), "True");
                }
                else
                {
                    Init.DossiersOptions.SetAttributeValue("Checked" + Number.ToString(), "False");
                }
                Init.DossiersOptions.UpdateNode();
            }

        }

        /// <summary>
        /// The Ask-me option for the Dune device can be used only while its switch-off option is
        /// checked.
        /// </summary>
        private void checkBoxExportSwitchOffDune_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxExportSwitchOffDuneAskMe.Enabled = checkBoxExportSwitchOffDune.Checked;
        }

        /// <summary>
        /// The same rule applies to the computer's switch-off option.
        /// </summary>
        private void checkBoxExportSwitchOffPC_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxExportSwitchOffPCAskMe.Enabled = checkBoxExportSwitchOffPC.Checked;
        }

        //Clic sur le bouton de dossier du cache
        private void buttonCacheFolder_Click(object sender, EventArgs e)
        {
            ChangeCacheFolder();
        }

        //Changer le répertoire de cache
        private void ChangeCacheFolder()
        {
            // The browser opens on the current cache folder when it exists.
            if (System.IO.Directory.Exists(textBoxPathCache.Text))
            {
                folderBrowserDialog1.SelectedPath = textBoxPathCache.Text;
            }
            // The form stays disabled for the whole move and is re-enabled at the end on every
            // path, including Cancel and No.
            this.Enabled = false;
            // Nothing moves unless the dialog returns OK, the chosen folder exists and the user
            // confirms.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                if (System.IO.Directory.Exists(folderBrowserDialog1.SelectedPath))
                {
                    DialogResult Resultat = MessageBox.Show(Dico.Trad("Do you want change the cache folder by this one ?") + "\n" + folderBrowserDialog1.SelectedPath, Dico.Trad("Change Cache folder"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (Resultat == DialogResult.Yes)
                    {
                        //Copie des anciens dossiers
                        try
                        {
                            Scanne.FenetreInfo.Show();
                            Scanne.FenetreInfo.labelInfoGeneralText = Dico.Trad("Move Cache Folder");
                            Scanne.FenetreInfo.progressBarInfo1Visible = true;
                            Scanne.FenetreInfo.progressBarInfo1Value = 0;
                            Scanne.FenetreInfo.labelInfo1Visible = true;

                            Scanne.FenetreInfo.CancelRequette = false;
                            Scanne.FenetreInfo.labelInfo1Text = Dico.Trad("Prepare transfert...");
                            System.IO.DirectoryInfo TheFolder = new System.IO.DirectoryInfo(textBoxPathCache.Text);
                            // The file count across all subfolders sets the progress bar maximum;
                            // Fichiers.FilesInTransfert is reset to 0 before copying.
                            Fichiers.NbFilesToTransfert = TheFolder.GetFiles("*.*", System.IO.SearchOption.AllDirectories).Length;
                            Scanne.FenetreInfo.progressBarInfo1Maximum =Fichiers.NbFilesToTransfert;
                            Scanne.FenetreInfo.labelInfo1Text = Dico.Trad("Copy...");

                            Scanne.FenetreInfo.labelInfo2Visible = true;
                            Fichiers.FilesInTransfert = 0;
                            // The whole old cache is copied into the chosen folder before anything
                            // is deleted.
                            Fichiers.CopyFolder(textBoxPathCache.Text, folderBrowserDialog1.SelectedPath);

                            Scanne.FenetreInfo.labelInfo2Visible = false;

                            // The info window's cancel flag decides: without a cancel, the old
                            // folder is deleted and the configuration points to the new one.
                            if (!Scanne.FenetreInfo.CancelRequette)
                            {
                                Scanne.FenetreInfo.labelInfo1Text = Dico.Trad("Delete") + " " + textBoxPathCache.Text;
                                Fichiers.FilesInTransfert = 0;
                                // The configuration is updated only after the old folder is
                                // deleted, then the path is pushed into Init and shown.
                                Fichiers.DeleteDirectory(textBoxPathCache.Text);
                                Init.CacheOptions.Value = folderBrowserDialog1.SelectedPath;
                                Init.CacheOptions.UpdateNode();
                                Init.FolderCache = Init.CacheOptions.Value;
                                Init.UpdatePathCache();
                                textBoxPathCache.Text = folderBrowserDialog1.SelectedPath;
                            }
                            else
                            {
                                Scanne.FenetreInfo.labelInfo1Text = Dico.Trad("Delete") + " " + folderBrowserDialog1.SelectedPath;
                                // After a cancel, the chosen folder itself is deleted and the
                                // configuration keeps the old path.
                                Fichiers.DeleteDirectory(folderBrowserDialog1.SelectedPath);
                            }
                        }
                        catch { }
                        Scanne.FenetreInfo.Close();
                    }
                }
            }
            // Any failure during the move is swallowed above, so this line always runs once the
            // dialog has closed.
            this.Enabled = true;
        }

        //Clear Export Folder
        private void buttonClearExportFolder_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the question is open and the cache is cleared.
            buttonClearExportFolder.Enabled = false;
            DialogResult Resultat = MessageBox.Show(Dico.Trad("Clear data of the Export Cache Folder ?") + "\n\n" + Dico.Trad("This action, will cause the regeneration of all screens, during the next export"), Dico.Trad("Clear data of the Export Cache Folder"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (Resultat == DialogResult.Yes)
            {
                Cursor = Cursors.WaitCursor;
                // Clearing the export cache makes the next export rebuild every screen, as the
                // warning says.
                Init.DeleteCacheExport();
                Cursor = Cursors.Default;
            }
            buttonClearExportFolder.Enabled = true;           
        }

        //Trailers
        private void checkBoxExportTrailers_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the HD trailer option usable only while trailer export is checked, the same
            // rule ChargeConfig applies on load.
            checkBoxDownloadYoutubeHD.Enabled = checkBoxExportTrailers.Checked;
        }

        //Play des episode
        private void checkBoxPlayEpisodesFollowing_CheckedChanged(object sender, EventArgs e)
        {
            // The overview option applies only when episodes play one after another, so it follows
            // that box.
            checkBoxShowOverviewBeforePlayNextEpisode.Enabled = checkBoxPlayEpisodesFollowing.Checked;
        }

        //Supprimer les acteurs sans vidéos
        private void buttonRemovePersonWithoutVideo_Click(object sender, EventArgs e)
        {
            // The form is disabled and repainted before the database clean-up, which runs on the
            // UI thread.
            this.Enabled = false;
            Application.DoEvents();
            BaseDeDonnees.RemovePersonWithoutVideo();
            this.Enabled = true;
        }

        //ouvrir la fenetre pour les voyages
        private void buttonTravel_Click(object sender, EventArgs e)
        {
            // The wait cursor shows while the copy window is created.
            Cursor = Cursors.WaitCursor;
            Application.DoEvents();
            FrmCopyUnSeenVideos Travel = new FrmCopyUnSeenVideos();
            this.Enabled = false;
            // The copy window is modal; this form stays disabled until it closes, then gets focus
            // back.
            Travel.ShowDialog();
            Travel.Dispose();
            Cursor = Cursors.Default;
            this.Enabled = true;
            this.Focus();
        }
    }
}
