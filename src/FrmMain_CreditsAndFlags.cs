/*
 * Event handlers and helpers of the main form that fill the credits list views with 64x64 person
 * photos, let the user pick images, genres and flags for the selected film or season, and keep the
 * database and cached export images in step. Most film handlers work on VideoLastSelected or on
 * the video whose id is parsed from the selected tree node's Tag. They change a field, stamp
 * LastEdit, save through BaseDeDonnees.UpdateVideo or Gestion.UpdateFicheFilms, and then call
 * TreeViewSelect to redraw. Several also delete a cached export file built from the old values.
 * The four credits fillers share imageListCredits and clear it first, so only the last one called
 * keeps its images.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Resources;
using System.Runtime.InteropServices;
using System.Timers;
using System.Web;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.XPath;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using ObsaVik;
using TMDbLib.Objects.General;
using TMDbLib.Objects.Movies;
using TMDbLib.Objects.People;
using TMDbLib.Objects.Search;

namespace MyDuneVideo
{
	public partial class FrmMain : Form
	{
		/// <summary>
		/// Double-clicking a season image makes it the season's chosen image; the item's Tag holds
		/// the image reference.
		/// </summary>
		private void listViewSeasonsSeries_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (listViewSeasonsSeries.SelectedItems.Count > 0)
			{
				string text = listViewSeasonsSeries.SelectedItems[0].Tag.ToString();
				// Picking the image that is already chosen does nothing, so no episode is stamped
				// and no cache file is deleted.
				if (Season_LastSelected.ImageSeason_Selected != text)
				{
					Season_LastSelected.ImageSeason_Selected = text;
					Season_LastSelected.LastEdit = DateAndTime.Now;
					// Every caption is blanked before the clicked item is labelled, so only one
					// item shows the translated "Selected" text.
					foreach (ListViewItem item in listViewSeasonsSeries.Items)
					{
						item.Text = "";
					}
					listViewSeasonsSeries.SelectedItems[0].Text = Dico.Trad("Selected");
					ShowScreenSeasonInPreview(Season_LastSelected);
					// Each episode of the season is also given a new LastEdit; a null array (no
					// episodes) skips this.
					EpisodeXML[] array = BaseDeDonnees.Episode_GetEpisodes_From_Season(Season_LastSelected);
					if (array != null)
					{
						int num = array.Length - 1;
						for (int i = 0; i <= num; i++)
						{
							array[i].LastEdit = DateAndTime.Now;
						}
					}
					try
					{
						// The season number is padded to two digits: ShowId 1399 and season 3 give
						// "1399_S03_BaseEpisode.jpg" in the series export cache.
						string text2 = Init.FolderCacheExportSeries + "\\" + Season_LastSelected.ShowId + "_S" + Season_LastSelected.SeasonNumber.ToString("00") + "_BaseEpisode.jpg";
						if (Fichiers.Exists(text2))
						{
							File.Delete(text2);
						}
					}
					catch (Exception ex)
					{
						// Any error from the delete is recorded and cleared at once, so the new
						// selection still stands.
						ProjectData.SetProjectError(ex);
						ProjectData.ClearProjectError();
					}
				}
			}
		}

		/// <summary>
		/// Fills listViewCreditsCastsSeries with the show's actors and returns true only when a
		/// missing profile path was filled from a second person lookup. The counter num starts at
		/// -1 and goes up once per image added, so each item's image index is the position of its
		/// own photo in imageListCredits.
		/// </summary>
		private bool RempliPersonsSeries(int ShowId)
		{
			ListViewItem listViewItem2 = default(ListViewItem);
			PersonClass personClass = default(PersonClass);
			PersonClass personClass2 = default(PersonClass);
			Photo photo3 = default(Photo);
			ListViewItem listViewItem4 = default(ListViewItem);

			bool result = false;
			listViewCreditsCastsSeries.Clear();
			imageListCredits.Images.Clear();
			int num = -1;
			ShowXML showXML = BaseDeDonnees.Show_Find(ShowId);
			if (showXML != null)
			{
				if (showXML.ActorsInfos != null)
				{
					int num2 = showXML.ActorsInfos.Count - 1;
					for (int i = 0; i <= num2; i = checked(i + 1))
					{
						// An actor with an Image value takes this branch and never reaches the
						// person database path below.
						if (showXML.ActorsInfos[i].Image != null)
						{
							Photo photo;
							// An Image containing "\Import_" is read as a file under the HD people
							// cache; any other value is parsed as an absolute Uri and fetched
							// through TVTools.DownloadImageSerie.
							if (showXML.ActorsInfos[i].Image != null && showXML.ActorsInfos[i].Image.IndexOf("\\Import_") > -1)
							{
								photo = new Photo(Init.FolderCachePeopleHD + "\\" + showXML.ActorsInfos[i].Image);
							}
							else
							{
								photo = new Photo(TVTools.DownloadImageSerie(ShowId, new Uri(showXML.ActorsInfos[i].Image), TVTools.TypeImageSerie.Actor, out DummyBool));
							}
							photo.Resize(64, 64, true, true);
							num = checked(num + 1);
							imageListCredits.Images.Add(photo.Image);
							listViewItem2 = new ListViewItem(showXML.ActorsInfos[i].Name, num);
							// The Tag keeps the actor's TMDb id and the tooltip shows the role.
							listViewItem2.Tag = showXML.ActorsInfos[i].TMDbId;
							listViewItem2.ToolTipText = showXML.ActorsInfos[i].Role;
							listViewCreditsCastsSeries.Items.Add(listViewItem2);
							continue;
						}
						// Actors without an Image fall back to the stored person record; a missing
						// record or one with Id 0 is skipped and adds neither image nor item.
						personClass = BaseDeDonnees.Person_Find(showXML.ActorsInfos[i].TMDbId);
						if (personClass != null && personClass.Id != 0)
						{
							if (personClass.Person.ProfilePath != null)
							{
								// A relative profile path such as "/abc.jpg" is downloaded into
								// the SD people cache and then read from the same path with "/"
								// turned into "\".
								TMDb.DownloadImagePerson_SD(personClass.Person.ProfilePath, TMDb.TypeImageTMDb.Profile);
								photo3 = new Photo(Init.FolderCachePeopleSD + personClass.Person.ProfilePath.Replace("/", "\\"));
							}
							else
							{
								// With no profile path, the person is looked up again by
								// Person.Id; if that copy has a path, it is copied onto the first
								// record and the method's result becomes true.
								personClass2 = BaseDeDonnees.Person_Find(personClass.Person.Id);
								if (personClass2.Person.ProfilePath != null)
								{
									personClass.Person.ProfilePath = personClass2.Person.ProfilePath;
									TMDb.DownloadImagePerson_SD(personClass.Person.ProfilePath, TMDb.TypeImageTMDb.Profile);
									photo3 = new Photo(Init.FolderCachePeopleSD + personClass.Person.ProfilePath.Replace("/", "\\"));
									result = true;
								}
								else
								{
									// With no path anywhere, the template's default person image
									// is used.
									photo3 = new Photo(Templates.PathTemplate + "\\" + Templates.ScreenPerson.Image.ImageDefault);
								}
							}
							photo3.Resize(64, 64, true, true);
							num = checked(num + 1);
							imageListCredits.Images.Add(photo3.Image);
							listViewItem4 = new ListViewItem(personClass.Person.Name, num);
							listViewItem4.Tag = personClass.Person.Id;
							listViewItem4.ToolTipText = showXML.ActorsInfos[i].Role;
							listViewCreditsCastsSeries.Items.Add(listViewItem4);
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Fills the same series list view as RempliPersonsSeries, but with an episode's guest
		/// stars, and returns true under the same rule. Guest stars carry no role, so their items
		/// get no tooltip.
		/// </summary>
		private bool RempliPersonsEpisodes(int ShowId, int SeasonNumber, int EpisodeNumber)
		{
			Photo photo3 = default(Photo);
			ListViewItem listViewItem3 = default(ListViewItem);

			bool result = false;
			listViewCreditsCastsSeries.Clear();
			imageListCredits.Images.Clear();
			int num = -1;
			EpisodeXML episodeXML = BaseDeDonnees.Episode_Find(ShowId, SeasonNumber, EpisodeNumber);
			if (episodeXML != null)
			{
				if (episodeXML.GuestStarsId != null)
				{
					int num2 = episodeXML.GuestStarsId.Count - 1;
					for (int i = 0; i <= num2; i = checked(i + 1))
					{
						// Guest star ids that have no record, or whose record has Id 0, are
						// skipped.
						PersonClass personClass = BaseDeDonnees.Person_Find(episodeXML.GuestStarsId[i]);
						if (personClass != null)
						{
							if (personClass.Id != 0)
							{
								if (personClass.Person.ProfilePath != null)
								{
									TMDb.DownloadImagePerson_SD(personClass.Person.ProfilePath, TMDb.TypeImageTMDb.Profile);
									photo3 = new Photo(Init.FolderCachePeopleSD + personClass.Person.ProfilePath.Replace("/", "\\"));
								}
								else
								{
									PersonClass personClass2 = BaseDeDonnees.Person_Find(personClass.Person.Id);
									if (personClass2.Person.ProfilePath != null)
									{
										personClass.Person.ProfilePath = personClass2.Person.ProfilePath;
										TMDb.DownloadImagePerson_SD(personClass.Person.ProfilePath, TMDb.TypeImageTMDb.Profile);
										photo3 = new Photo(Init.FolderCachePeopleSD + personClass.Person.ProfilePath.Replace("/", "\\"));
										result = true;
									}
									else
									{
										photo3 = new Photo(Templates.PathTemplate + "\\" + Templates.ScreenPerson.Image.ImageDefault);
									}
								}
								photo3.Resize(64, 64, true, true);
								// A photo whose Image is null is left out entirely, so num and the
								// item order stay matched to imageListCredits.
								if (photo3.Image != null)
								{
									num = checked(num + 1);
									imageListCredits.Images.Add(photo3.Image);
									listViewItem3 = new ListViewItem(personClass.Person.Name, num);
									listViewItem3.Tag = personClass.Person.Id;
									listViewCreditsCastsSeries.Items.Add(listViewItem3);
								}
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Changing the films tab only redraws the details of the current tree selection.
		/// </summary>
		private void tabControlFilms_SelectedIndexChanged(object sender, EventArgs e)
		{
			TreeViewSelect();
		}

		/// <summary>
		/// Fills listViewCreditsCasts from the film's stored credits and returns true when a
		/// missing profile path was filled from the person database. It clears the crew list and
		/// imageListCredits as well, so calling RempliPersonsFilmCrews after it leaves only the
		/// crew.
		/// </summary>
		private bool RempliPersonsFilmActors(int ID_Film)
		{
			ListViewItem listViewItem2 = default(ListViewItem);

			bool result = false;
			int num = -1;
			MovieCreditsClass movieCreditsClass = BaseDeDonnees.FindCredits(ID_Film);
			imageListCredits.Images.Clear();
			listViewCreditsCasts.Items.Clear();
			listViewCreditsCrews.Items.Clear();
			if (movieCreditsClass.Credits != null && movieCreditsClass.Credits != null)
			{
				// Cast is read without a null check; only Credits itself is tested.
				if (movieCreditsClass.Credits.Cast.Count > 0)
				{
					int num2 = movieCreditsClass.Credits.Cast.Count - 1;
					for (int i = 0; i <= num2; i = checked(i + 1))
					{
						Photo photo;
						if (movieCreditsClass.Credits.Cast[i].ProfilePath != null)
						{
							TMDb.DownloadImagePerson_SD(movieCreditsClass.Credits.Cast[i].ProfilePath, TMDb.TypeImageTMDb.Profile);
							photo = new Photo(Init.FolderCachePeopleSD + movieCreditsClass.Credits.Cast[i].ProfilePath.Replace("/", "\\"));
						}
						else
						{
							PersonClass personClass = BaseDeDonnees.Person_Find(movieCreditsClass.Credits.Cast[i].Id);
							if (personClass.Person != null && personClass.Person.ProfilePath != null)
							{
								// The found path is written back into the in-memory credits entry,
								// so later calls on the same object go straight to the download
								// branch.
								movieCreditsClass.Credits.Cast[i].ProfilePath = personClass.Person.ProfilePath;
								TMDb.DownloadImagePerson_SD(movieCreditsClass.Credits.Cast[i].ProfilePath, TMDb.TypeImageTMDb.Profile);
								photo = new Photo(Init.FolderCachePeopleSD + movieCreditsClass.Credits.Cast[i].ProfilePath.Replace("/", "\\"));
								result = true;
							}
							else
							{
								photo = new Photo(Templates.PathTemplate + "\\" + Templates.ScreenPerson.Image.ImageDefault);
							}
						}
						photo.Resize(64, 64, true, true);
						num = checked(num + 1);
						imageListCredits.Images.Add(photo.Image);
						listViewItem2 = new ListViewItem(movieCreditsClass.Credits.Cast[i].Name, num);
						listViewItem2.Tag = movieCreditsClass.Credits.Cast[i].Id;
						// The tooltip shows the character played.
						listViewItem2.ToolTipText = movieCreditsClass.Credits.Cast[i].Character;
						listViewCreditsCasts.Items.Add(listViewItem2);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Same steps as RempliPersonsFilmActors, but for Crew into listViewCreditsCrews. It also
		/// clears the cast list and imageListCredits.
		/// </summary>
		private bool RempliPersonsFilmCrews(int ID_Film)
		{
			ListViewItem listViewItem2 = default(ListViewItem);

			bool result = false;
			int num = -1;
			MovieCreditsClass movieCreditsClass = BaseDeDonnees.FindCredits(ID_Film);
			imageListCredits.Images.Clear();
			listViewCreditsCasts.Items.Clear();
			listViewCreditsCrews.Items.Clear();
			if (movieCreditsClass.Credits != null && movieCreditsClass.Credits != null)
			{
				if (movieCreditsClass.Credits.Crew.Count > 0)
				{
					int num2 = movieCreditsClass.Credits.Crew.Count - 1;
					for (int i = 0; i <= num2; i = checked(i + 1))
					{
						Photo photo;
						if (movieCreditsClass.Credits.Crew[i].ProfilePath != null)
						{
							TMDb.DownloadImagePerson_SD(movieCreditsClass.Credits.Crew[i].ProfilePath, TMDb.TypeImageTMDb.Profile);
							photo = new Photo(Init.FolderCachePeopleSD + movieCreditsClass.Credits.Crew[i].ProfilePath.Replace("/", "\\"));
						}
						else
						{
							PersonClass personClass = BaseDeDonnees.Person_Find(movieCreditsClass.Credits.Crew[i].Id);
							// Here a missing person record also falls back to the default template
							// image instead of being read.
							if (personClass.Person != null)
							{
								if (personClass.Person.ProfilePath != null)
								{
									movieCreditsClass.Credits.Crew[i].ProfilePath = personClass.Person.ProfilePath;
									TMDb.DownloadImagePerson_SD(movieCreditsClass.Credits.Crew[i].ProfilePath, TMDb.TypeImageTMDb.Profile);
									photo = new Photo(Init.FolderCachePeopleSD + movieCreditsClass.Credits.Crew[i].ProfilePath.Replace("/", "\\"));
									result = true;
								}
								else
								{
									photo = new Photo(Templates.PathTemplate + "\\" + Templates.ScreenPerson.Image.ImageDefault);
								}
							}
							else
							{
								photo = new Photo(Templates.PathTemplate + "\\" + Templates.ScreenPerson.Image.ImageDefault);
							}
						}
						photo.Resize(64, 64, true, true);
						if (photo.Image != null)
						{
							num = checked(num + 1);
							imageListCredits.Images.Add(photo.Image);
						}
						listViewItem2 = new ListViewItem(movieCreditsClass.Credits.Crew[i].Name, num);
						listViewItem2.Tag = movieCreditsClass.Credits.Crew[i].Id;
						// The tooltip is the crew job, passed through the translation dictionary.
						listViewItem2.ToolTipText = Dico.Trad(movieCreditsClass.Credits.Crew[i].Job);
						listViewCreditsCrews.Items.Add(listViewItem2);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns true only when the export path's folder part exists. "D:\Export\films.xml"
		/// checks "D:\Export"; a null value or one with no directory separator returns false.
		/// </summary>
		private bool ValideExport()
		{
			bool result = false;
			if (Init.ExportOptions.Value != null)
			{
				if (Init.ExportOptions.Value.IndexOf(Path.DirectorySeparatorChar) > -1)
				{
					// The folder is everything before the last separator, so a trailing separator
					// gives the full folder path.
					int length = Init.ExportOptions.Value.LastIndexOf(Path.DirectorySeparatorChar);
					result = Directory.Exists(Init.ExportOptions.Value.Substring(0, length));
					Application.DoEvents();
				}
			}
			return result;
		}

		/// <summary>
		/// Lets the user pick another TMDb movie for the selected video, then reloads the movie,
		/// updates the video record and refreshes the trees.
		/// </summary>
		private void buttonFindAnotherFilm_Click(object sender, EventArgs e)
		{
			checked
			{
				// The video id is the Tag text after its first colon: a Tag "X:42" gives 42.
				// Without a colon, IndexOf gives -1 and the whole Tag is parsed.
				Video video = BaseDeDonnees.FindVideo(int.Parse(treeViewInfo.SelectedNode.Tag.ToString().Substring(treeViewInfo.SelectedNode.Tag.ToString().IndexOf(":") + 1)));
				FrmFindFilm frmFindFilm = new FrmFindFilm();
				frmFindFilm.TheVideo = video;
				frmFindFilm.ShowDialog();
				// The info window stays open while the movie is fetched and saved, and is closed
				// at the end.
				Scanne.FenetreInfo.Show();
				if (frmFindFilm.MovieSelected != null)
				{
					// The first fetch passes an empty language string.
					Movie movie = TMDb.FindFullMovie(frmFindFilm.MovieSelected.Id, "");
					// When the overview is missing, it retries with the first production country's
					// language and then with "EN", and keeps the first one found.
					if (movie.Overview == null)
					{
						if (movie.ProductionCountries != null)
						{
							if (movie.ProductionCountries.Count != 0)
							{
								if ((movie.Overview = TMDb.FindFullMovie(movie.Id, movie.ProductionCountries[0].Iso_3166_1).Overview) == null)
								{
									movie.Overview = TMDb.FindFullMovie(movie.Id, "EN").Overview;
								}
							}
						}
					}
					// Matching a different movie resets the flags: the video becomes exportable,
					// unseen and not unchecked.
					if (video.Id != frmFindFilm.MovieSelected.Id)
					{
						video.Extra.NoExport = false;
						video.Extra.NonVu = true;
						video.Extra.Unchecked = false;
					}
					// Poster and backdrop choices made for the old match are cleared.
					video.BackdropPathSelect = null;
					video.PosterPathSelect = null;
					// flag marks a title change (or a missing title); only then is the whole film
					// tree rebuilt, because the node text would be out of date.
					bool flag = false;
					if (video.Title == null)
					{
						flag = true;
					}
					else if (video.Title.Trim() != movie.Title.Trim())
					{
						flag = true;
					}
					video.LastEdit = DateAndTime.Now;
					Gestion.UpdateFicheFilms(video, movie);
					// The single & evaluates both sides. Manual-info marking is cleared and saved
					// only for a video with a nonzero id.
					if (video.Id != 0 & video.Extra._ManualInfos != 0)
					{
						video.Extra._ManualInfos = 0L;
						BaseDeDonnees.UpdateVideo(video, "", "", "");
					}
					if (flag)
					{
						// The node name is taken before the rebuild and used to select the same
						// node again afterwards.
						string name = treeViewInfo.SelectedNode.Name;
						ChargeTreeviewVideo();
						TreeNode[] array = treeViewInfo.Nodes.Find(name, true);
						if (array.Length > 0)
						{
							treeViewInfo.SelectedNode = array[0];
						}
					}
					RechargeTreeviewPerson();
				}
				if (frmFindFilm.MovieSelected != null)
				{
					TreeViewSelect();
				}
				frmFindFilm.Dispose();
				Cursor = Cursors.Default;
				Scanne.FenetreInfo.Close();
			}
		}

		/// <summary>
		/// Stores the double-clicked poster's Tag as the video's chosen poster, saves it, refreshes
		/// the view and deletes the film's cached icon.
		/// </summary>
		private void listViewPoster_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			checked
			{
				if (listViewPoster.SelectedItems != null)
				{
					if (treeViewInfo.SelectedNode != null)
					{
						Cursor = Cursors.WaitCursor;
						Video video = BaseDeDonnees.FindVideo(int.Parse(treeViewInfo.SelectedNode.Tag.ToString().Substring(treeViewInfo.SelectedNode.Tag.ToString().IndexOf(":") + 1)));
						video.PosterPathSelect = listViewPoster.SelectedItems[0].Tag.ToString();
						video.LastEdit = DateAndTime.Now;
						Gestion.UpdateFicheFilms(video);
						TreeViewSelect();
						// Id 550 with Id_Index 0 gives "Icon_550_0.png" in the films export cache.
						string text = Init.FolderCacheExportFilms + "\\Icon_" + VideoLastSelected.Id + "_" + VideoLastSelected.Id_Index + ".png";
						if (Fichiers.Exists(text))
						{
							File.Delete(text);
						}
						Cursor = Cursors.Default;
					}
				}
			}
		}

		/// <summary>
		/// Same as the poster handler but sets the chosen backdrop; no cached file is deleted here.
		/// The cursor is reset even when nothing was done.
		/// </summary>
		private void listViewFanart_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			checked
			{
				if (listViewFanart.SelectedItems != null)
				{
					if (treeViewInfo.SelectedNode != null)
					{
						Cursor = Cursors.WaitCursor;
						Video video = BaseDeDonnees.FindVideo(int.Parse(treeViewInfo.SelectedNode.Tag.ToString().Substring(treeViewInfo.SelectedNode.Tag.ToString().IndexOf(":") + 1)));
						video.BackdropPathSelect = listViewFanart.SelectedItems[0].Tag.ToString();
						video.LastEdit = DateAndTime.Now;
						Gestion.UpdateFicheFilms(video);
						TreeViewSelect();
					}
				}
				Cursor = Cursors.Default;
			}
		}

		private void linkLabelTrailer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The link opens only on a left click and only when the film has a non-empty trailer;
			// the label's text is what is started.
			if (VideoLastSelected.Trailer != null && VideoLastSelected.Trailer != "" && e.Button == MouseButtons.Left)
			{
				linkLabelTrailer.LinkVisited = false;
				Process.Start(linkLabelTrailer.Text);
			}
		}

		/// <summary>
		/// Crew and cast double-clicks both jump to the tree node whose key equals the shown person
		/// name.
		/// </summary>
		private void listViewCreditsCrew_MouseDoubleClick_1(object sender, MouseEventArgs e)
		{
			if (listViewCreditsCrews.SelectedItems.Count > 0)
			{
				FindPersonInTreeView(Conversions.ToString(listViewCreditsCrews.SelectedItems[0].Text));
			}
		}

		private void listViewCreditsCast_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (listViewCreditsCasts.SelectedItems.Count > 0)
			{
				FindPersonInTreeView(Conversions.ToString(listViewCreditsCasts.SelectedItems[0].Text));
			}
		}

		/// <summary>
		/// TreeNodeCollection.Find matches node keys (Name), not display text, and searches all
		/// levels; the first match is selected. An empty name does nothing.
		/// </summary>
		private void FindPersonInTreeView(string Name)
		{
			if (Name != "")
			{
				Cursor = Cursors.WaitCursor;
				// DoEvents and Refresh let the wait cursor and pending repaints show before the
				// search.
				Application.DoEvents();
				Refresh();
				Application.DoEvents();
				TreeNode[] array = treeViewInfo.Nodes.Find(Name, true);
				if (array != null)
				{
					if (array.Length > 0)
					{
						treeViewInfo.SelectedNode = array[0];
					}
				}
				Cursor = Cursors.Default;
			}
		}

		private void listBoxFilmsOfPerson_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (listBoxFilmsOfPerson.SelectedItem != null)
			{
				// The selected entry's Value is used as the tree node key of the film to select.
				string text = ((ComboboxItem)listBoxFilmsOfPerson.SelectedItem).Value.ToString();
				Application.DoEvents();
				Cursor = Cursors.WaitCursor;
				Application.DoEvents();
				TreeNode[] array = treeViewInfo.Nodes.Find(text, true);
				if (array != null)
				{
					if (array.Length > 0)
					{
						treeViewInfo.SelectedNode = array[0];
					}
				}
				Cursor = Cursors.Default;
			}
		}

		private void labelPersonHomepageLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			labelPersonHomepageLink.LinkVisited = true;
			Process.Start(labelPersonHomepageLink.Text);
		}

		/// <summary>
		/// Running YouTube downloads are stopped before the database is saved.
		/// </summary>
		private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
		{
			DownloadTrailer.StopAllDownloadsYoutube();
			BaseDeDonnees.Sauve_DB();
		}

		/// <summary>
		/// Toggles the unseen flag. Marking a film unseen also makes it exportable again. LastNonVu
		/// is stamped in both directions.
		/// </summary>
		private void nonVuToolStripMenuItem_Click(object sender, EventArgs e)
		{
			nonVuToolStripMenuItem.Checked = !nonVuToolStripMenuItem.Checked;
			VideoLastSelected.Extra.NonVu = nonVuToolStripMenuItem.Checked;
			if (VideoLastSelected.Extra.NonVu)
			{
				VideoLastSelected.Extra.NoExport = false;
			}
			VideoLastSelected.Extra.LastNonVu = DateAndTime.Now;
			BaseDeDonnees.UpdateVideo(VideoLastSelected, "", "", "");
			TreeViewSelect();
		}

		/// <summary>
		/// After confirmation, deletes the film's seven cached export and trailer files and its
		/// database record. Then, only after two more confirmations, it deletes the video file and
		/// its companion files. The tree node is removed even when the file deletion is declined.
		/// </summary>
		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(Dico.Trad("Are you sure to delete this film for the database ?"), Dico.Trad("Delete this Film"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				string path = Init.FolderCacheExportFilms + "\\Base_" + VideoLastSelected.Id + "_" + VideoLastSelected.Id_Index + ".jpg";
				string path2 = Init.FolderCacheExportFilms + "\\Overview_" + VideoLastSelected.Id + ".png";
				string path3 = Init.FolderCacheExportFilms + "\\Actors_" + VideoLastSelected.Id + ".png";
				string path4 = Init.FolderCacheExportFilms + "\\Crews_" + VideoLastSelected.Id + ".png";
				string path5 = Init.FolderCacheExportFilms + "\\Trailers_" + VideoLastSelected.Id + ".png";
				string path6 = Init.FolderCacheFilmsTrailers + "\\" + VideoLastSelected.Id + "_Trailers_Youtube.mp4";
				string path7 = Init.FolderCacheExportFilms + "\\Icon_" + VideoLastSelected.Id + "_" + VideoLastSelected.Id_Index + ".png";
				Fichiers.DeleteFileIfExist(path);
				Fichiers.DeleteFileIfExist(path2);
				Fichiers.DeleteFileIfExist(path3);
				Fichiers.DeleteFileIfExist(path4);
				Fichiers.DeleteFileIfExist(path5);
				Fichiers.DeleteFileIfExist(path6);
				Fichiers.DeleteFileIfExist(path7);
				BaseDeDonnees.DeleteVideo(VideoLastSelected);
				if (File.Exists(VideoLastSelected.FullPath))
				{
					if (MessageBox.Show(Dico.Trad("Do you want delete,too, the file for this film ?") + "\r\n\r\n" + Dico.Trad("Be careful !!! This can't be undone, you must have one backup of this file !!!"), Dico.Trad("Delete this Film"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes && MessageBox.Show(Dico.Trad("Are you sur, I will delete ,definitely, this file and other references, like, for example, subtitles or other, for this film.") + "\r\n\r\n" + Dico.Trad("This is your last chance before deleting...") + "\r\n\r\n" + Dico.Trad("Are you sur ?"), Dico.Trad("Delete this Film"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
					{
						try
						{
							FileInfo fileInfo = new FileInfo(VideoLastSelected.FullPath);
							DirectoryInfo directoryInfo = new DirectoryInfo(fileInfo.DirectoryName);
							checked
							{
								// The pattern is the file name without extension plus ".*",
								// searched in subfolders too: "Movie.mkv" matches Movie.mkv,
								// Movie.srt or Movie.nfo in any subfolder.
								FileInfo[] files = directoryInfo.GetFiles(Path.GetFileNameWithoutExtension(VideoLastSelected.FullPath) + ".*", SearchOption.AllDirectories);
								foreach (FileInfo fileInfo2 in files)
								{
									// A failing delete throws out of the loop, so the remaining
									// files are left and the error is discarded.
									File.Delete(fileInfo2.FullName);
								}
							}
						}
						catch (Exception ex)
						{
							ProjectData.SetProjectError(ex);
							ProjectData.ClearProjectError();
						}
					}
				}
				treeViewInfo.SelectedNode.Remove();
			}
		}

		/// <summary>
		/// Toggles the no-export flag; setting it also clears NonVu. Together with
		/// nonVuToolStripMenuItem_Click, this keeps the two flags from both being true.
		/// </summary>
		private void dontExportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			dontExportToolStripMenuItem.Checked = !dontExportToolStripMenuItem.Checked;
			VideoLastSelected.Extra.NoExport = dontExportToolStripMenuItem.Checked;
			if (VideoLastSelected.Extra.NoExport)
			{
				VideoLastSelected.Extra.NonVu = !VideoLastSelected.Extra.NoExport;
			}
			BaseDeDonnees.UpdateVideo(VideoLastSelected, "", "", "");
			TreeViewSelect();
		}

		/// <summary>
		/// Stores the 3D mode: 0 when the box is unchecked, 1 for side-by-side, 2 for the other
		/// radio choice. It then recomputes the node's icon and deletes the cached film icon, which
		/// depends on the 3D flag.
		/// </summary>
		private void checkBox3D_MouseUp(object sender, MouseEventArgs e)
		{
			if (checkBox3D.Checked)
			{
				if (radioButton3D_SBS.Checked)
				{
					VideoLastSelected._3D = 1;
				}
				else
				{
					VideoLastSelected._3D = 2;
				}
			}
			else
			{
				VideoLastSelected._3D = 0;
			}
			VideoLastSelected.LastEdit = DateAndTime.Now;
			BaseDeDonnees.UpdateVideo(VideoLastSelected, "", "", "");
			treeViewInfo.SelectedNode.ImageIndex = IndexIconTreeviewFromFilm(VideoLastSelected);
			treeViewInfo.SelectedNode.SelectedImageIndex = IndexIconTreeviewFromFilm(VideoLastSelected);
			string text = Init.FolderCacheExportFilms + "\\Icon_" + VideoLastSelected.Id + "_" + VideoLastSelected.Id_Index + ".png";
			if (Fichiers.Exists(text))
			{
				File.Delete(text);
			}
		}

		/// <summary>
		/// Same body as the checkbox handler, except that an unchecked 3D box leaves _3D as it was.
		/// </summary>
		private void radioButton3D_SBS_MouseUp(object sender, MouseEventArgs e)
		{
			if (checkBox3D.Checked)
			{
				if (radioButton3D_SBS.Checked)
				{
					VideoLastSelected._3D = 1;
				}
				else
				{
					VideoLastSelected._3D = 2;
				}
			}
			VideoLastSelected.LastEdit = DateAndTime.Now;
			BaseDeDonnees.UpdateVideo(VideoLastSelected, "", "", "");
			treeViewInfo.SelectedNode.ImageIndex = IndexIconTreeviewFromFilm(VideoLastSelected);
			treeViewInfo.SelectedNode.SelectedImageIndex = IndexIconTreeviewFromFilm(VideoLastSelected);
			string text = Init.FolderCacheExportFilms + "\\Icon_" + VideoLastSelected.Id + "_" + VideoLastSelected.Id_Index + ".png";
			if (Fichiers.Exists(text))
			{
				File.Delete(text);
			}
		}

		/// <summary>
		/// Identical to radioButton3D_SBS_MouseUp; whichever radio is checked decides between 1 and
		/// 2.
		/// </summary>
		private void radioButton3D_TopandBottom_MouseUp(object sender, MouseEventArgs e)
		{
			if (checkBox3D.Checked)
			{
				if (radioButton3D_SBS.Checked)
				{
					VideoLastSelected._3D = 1;
				}
				else
				{
					VideoLastSelected._3D = 2;
				}
			}
			VideoLastSelected.LastEdit = DateAndTime.Now;
			BaseDeDonnees.UpdateVideo(VideoLastSelected, "", "", "");
			treeViewInfo.SelectedNode.ImageIndex = IndexIconTreeviewFromFilm(VideoLastSelected);
			treeViewInfo.SelectedNode.SelectedImageIndex = IndexIconTreeviewFromFilm(VideoLastSelected);
			string text = Init.FolderCacheExportFilms + "\\Icon_" + VideoLastSelected.Id + "_" + VideoLastSelected.Id_Index + ".png";
			if (Fichiers.Exists(text))
			{
				File.Delete(text);
			}
		}

		private void textBoxInfoGenres_Click(object sender, EventArgs e)
		{
			// The genre menu opens at the mouse position in screen coordinates.
			contextMenuGenres.Show(Cursor.Position.X, Cursor.Position.Y);
		}

		/// <summary>
		/// Shows the video's TMDb genre names, then its custom genre names, each group joined with
		/// ", ".
		/// </summary>
		private void RempliTexteDesGenresFilms()
		{
			List<string> list = TMDb.GenresIdToString(VideoLastSelected.GenresId);
			if (list.Count > 0)
			{
				textBoxInfoGenres.Text = string.Join(", ", list.ToArray());
			}
			else
			{
				textBoxInfoGenres.Text = "";
			}
			list = BaseDeDonnees.GenresPersoIdToString(VideoLastSelected.GenresId);
			if (list.Count > 0)
			{
				checked
				{
					textBoxInfoGenres.Text = textBoxInfoGenres.Text + ", " + string.Join(", ", list.ToArray());
				}
			}
			TextBox textBox = textBoxInfoGenres;
			checked
			{
				textBox.Text = textBox.Text ?? "";
			}
		}

		/// <summary>
		/// Rebuilds the genre menu. Each item's Name holds the genre id as text, and an item is
		/// checked when that id is in the video's GenresId. The menu lists TMDb genres, then custom
		/// genres, then an "Add new genre" entry.
		/// </summary>
		private void RempliContextMenuGenre()
		{
			ToolStripMenuItem toolStripMenuItem = null;
			contextMenuGenres.Items.Clear();
			if (TMDb.Genres != null)
			{
				int num = TMDb.Genres.Count - 1;
				for (int i = 0; i <= num; i = checked(i + 1))
				{
					if (TMDb.Genres[i].Name == null)
					{
						// A genre with no localized name takes the translated English name at the
						// same index, which relies on Genres and GenresEN being in the same order.
						TMDb.Genres[i].Name = Dico.Trad(TMDb.GenresEN[i].Name);
					}
					toolStripMenuItem = new ToolStripMenuItem(TMDb.Genres[i].Name, null, null, TMDb.GenreStringToId(TMDb.Genres[i].Name) + "");
					if (VideoLastSelected.GenresId != null)
					{
						int num2 = VideoLastSelected.GenresId.Count - 1;
						for (int j = 0; j <= num2; j = checked(j + 1))
						{
							if (VideoLastSelected.GenresId[j] == TMDb.Genres[i].Id)
							{
								toolStripMenuItem.Checked = true;
								break;
							}
						}
					}
					contextMenuGenres.Items.Add(toolStripMenuItem);
				}
			}
			Genre[] array = BaseDeDonnees.AllGenresPerso();
			if (array != null)
			{
				int num3 = array.Length - 1;
				checked
				{
					for (int k = 0; k <= num3; k++)
					{
						toolStripMenuItem = new ToolStripMenuItem(array[k].Name, null, null, array[k].Id + "");
						if (VideoLastSelected.GenresId != null)
						{
							int num4 = VideoLastSelected.GenresId.Count - 1;
							for (int l = 0; l <= num4; l++)
							{
								if (VideoLastSelected.GenresId[l] == array[k].Id)
								{
									toolStripMenuItem.Checked = true;
									break;
								}
							}
						}
						contextMenuGenres.Items.Add(toolStripMenuItem);
					}
				}
			}
			// ">New Genre<" is the marker name that ItemGengesClicked tests for to open the
			// new-genre dialog.
			toolStripMenuItem = new ToolStripMenuItem(Dico.Trad("Add new genre"), null, null, ">New Genre<");
			contextMenuGenres.Items.Add(toolStripMenuItem);
		}

		/// <summary>
		/// Handles a click in the genre menu. The marker item opens FrmNewGenres and adds the
		/// created genre to the video. Any other item's Name is parsed as a genre id, removed if it
		/// was checked before the click and added otherwise. After a change, the video is saved and
		/// both the text and the menu are rebuilt, so the check marks match the new list.
		/// </summary>
		private void ItemGengesClicked(string name, ToolStripItem clickedItem)
		{
			FrmNewGenres frmNewGenres;
			checked
			{
				contextMenuGenres.Hide();
				if (name == ">New Genre<")
				{
					frmNewGenres = new FrmNewGenres();
					frmNewGenres.ShowDialog();
					if (frmNewGenres.NewGenre != null)
					{
						if (VideoLastSelected.GenresId == null)
						{
							VideoLastSelected.GenresId = new List<int>();
						}
						VideoLastSelected.GenresId.Add(frmNewGenres.NewGenre.Id);
						BaseDeDonnees.UpdateVideo(VideoLastSelected, "", "", "");
						RempliTexteDesGenresFilms();
						RempliContextMenuGenre();
					}
					frmNewGenres.Dispose();
				}
				else
				{
					if (((ToolStripMenuItem)clickedItem).Checked)
					{
						// List.Remove drops only the first matching id.
						VideoLastSelected.GenresId.Remove(int.Parse(name));
					}
					else
					{
						if (VideoLastSelected.GenresId == null)
						{
							VideoLastSelected.GenresId = new List<int>();
						}
						VideoLastSelected.GenresId.Add(int.Parse(name));
					}
					BaseDeDonnees.UpdateVideo(VideoLastSelected, "", "", "");
					RempliTexteDesGenresFilms();
					RempliContextMenuGenre();
				}
			}
		}

		/// <summary>
		/// Builds a bit mask: 1 for 3D, 2 for adult, 4 for unseen, 8 for unchecked, 16 for
		/// exportable, 32 for a missing file, 64 for added after the last export. It returns the
		/// index of the icon keyed "Films" plus the mask in four digits.
		/// </summary>
		private int IndexIconTreeviewFromFilm(Video LaVideo)
		{
			checked
			{
				int result = 0;
				int num = 0;
				if (LaVideo._3D > 0)
				{
					num++;
				}
				if (LaVideo.Adult)
				{
					num += 2;
				}
				if (LaVideo.Extra.NonVu)
				{
					num += 4;
				}
				if (LaVideo.Extra.Unchecked)
				{
					num += 8;
				}
				if (!LaVideo.Extra.NoExport)
				{
					num += 16;
				}
				if (!File.Exists(LaVideo.FullPath))
				{
					num += 32;
				}
				// A DateAdded still at default(DateTime) never sets bit 64.
				if (LaVideo.Extra.DateAdded > default(DateTime))
				{
					if (LaVideo.Extra.DateAdded > LaVideo.Extra.LastExport)
					{
						num += 64;
					}
				}
				// A 3D, unseen, exportable film whose file exists and has no date gives 1+4+16 =
				// 21, so the key is "Films0021"; the largest mask, 127, gives "Films0127".
				string key = "Films" + num.ToString("0000");
				result = imageListTreeview.Images.IndexOfKey(key);
				// A key missing from the image list falls back to the "Films0000" icon.
				if (result == -1)
				{
					result = imageListTreeview.Images.IndexOfKey("Films0000");
				}
				Application.DoEvents();
				return result;
			}
		}
	}
}
