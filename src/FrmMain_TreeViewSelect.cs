/*
 * Fills the main form's detail panels and preview image for whichever tree node is selected,
 * choosing the branch by a prefix in the node's Tag string ("Video:", "Persons:", "Serie:",
 * "Season:", "Episode:"). Each branch pulls its record from BaseDeDonnees, fills the matching
 * group box and records it in a *_LastSelected field that later handlers read. Film and episode
 * branches rebuild cached menu images with Dessin only when they are stale. Staleness compares the
 * image file time against the record's LastEdit and against the template file's write time, which
 * is read once at the start and kept in lastwt for those later tests. The prefix tests are
 * separate ifs rather than an else-if chain, and a node matching none of them, or having no Tag,
 * clears the preview and hides every panel.
 */
using System;
using System.IO;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;


namespace MyDuneVideo
{
	public partial class FrmMain : Form
	{

		/// <summary>
		/// Runs the whole selection refresh synchronously on the UI thread, calling
		/// Application.DoEvents between slow steps so the form can repaint while images are
		/// downloaded or drawn.
		/// </summary>
		private void TreeViewSelect()
		{
			// Everything from a previous selection is cleared first, so a branch below only has to
			// set what it shows; a node that matches no branch ends up with an empty preview and
			// hidden player trailer icon.
			this.resetPreview();
			The_Level_Selected = Level_Selected.Nothing;
			bool fs = false;
			int ft = 0;
			InfoStreams.StreamVideo fse;
			fse = new InfoStreams.StreamVideo();
			// The player is first called with false, no path and an empty stream description; the
			// film and episode branches call it again with true and a real path.
			this.ShowPlayer(fs, null, ft, fse);
			this.Player_pictureBox_Play_Trailer.Visible = false;
			this.toolStripStatusLabel_Help_Info.Text = "";

			// DateTime.Parse throws if the template's LastRead attribute is missing or not a date,
			// so that attribute must always be written when templates are loaded.
			DateTime last = DateTime.Parse(Init.TemplateActive.GetAttributeValue("LastRead"));
			// lastwt is kept beyond this test: the film and episode branches compare cached image
			// times against it to decide whether a template edit makes those images stale.
			DateTime lastwt = System.IO.File.GetLastWriteTime(Templates.FullPathTemplateFile);
			// Example: templates last read at 10:00 and the template file saved at 10:05, so the
			// file is newer and the templates are loaded again before any image is drawn.
			if (lastwt > last)
			{
				// recharge les Templates
				Templates.Charge_Template();
			}

			// The tree loses its context menu here; only the film, season and episode branches
			// assign one back, so person, series and unmatched nodes have none.
			this.treeViewInfo.ContextMenuStrip = null;
			this.Cursor = Cursors.WaitCursor;
			Application.DoEvents();
			// Any exception from the forced repaint is swallowed by the empty catch, so a repaint
			// failure never stops the selection from being processed.
			try
			{
				this.Refresh();
				Application.DoEvents();

			}
			catch
			{
			}

			// The series panel is moved onto the video panel's spot so that whichever panel is
			// made visible appears in the same place; the person branch does the same for its
			// panel.
			groupBoxInfoSeries.Location = groupBoxInfoVideo.Location;

			if (this.treeViewInfo.SelectedNode != null)
			{
				if (this.treeViewInfo.SelectedNode.Tag != null)
				{
					// Set by every branch that recognises the tag; if it is still false at the
					// end, the preview and all panels are cleared.
					bool AnyTypeFicheActivated = false;

					// IndexOf matches the prefix anywhere in the tag, and the number after the
					// first colon is taken as the film id.
					if (this.treeViewInfo.SelectedNode != null && this.treeViewInfo.SelectedNode.Tag.ToString().IndexOf("Video:") > -1)
						{
							// The level set here is read by InfoTreeviewIntoolStripStatusLabel, so
							// it must be assigned before that call.
							The_Level_Selected = Level_Selected.Films;
							InfoTreeviewIntoolStripStatusLabel();
							AnyTypeFicheActivated = true;

							groupBoxInfoPerson.Visible = false;
							groupBoxInfoVideo.Visible = true;
							groupBoxInfoSeries.Visible = false;
							buttonApplyModifications.Enabled = false;

							this.treeViewInfo.ContextMenuStrip = this.contextMenuStripFilms;

							Application.DoEvents();

							// Example: Tag "Video:42" gives IndexOf(":") = 5, so Substring(6) =
							// "42" and FindVideo(42) is called; a non-numeric remainder makes
							// int.Parse throw.
							Video zvideo = BaseDeDonnees.FindVideo(int.Parse(this.treeViewInfo.SelectedNode.Tag.ToString().Substring(this.treeViewInfo.SelectedNode.Tag.ToString().IndexOf(":") + 1)));

							// Later handlers and the checks further down read VideoLastSelected
							// instead of zvideo, so it must be set before them.
							VideoLastSelected = zvideo;

							// The icon is recomputed from the current record each time, so a
							// status change made elsewhere shows up as soon as the node is
							// selected again.
							this.treeViewInfo.SelectedNode.ImageIndex = IndexIconTreeviewFromFilm(zvideo);
							this.treeViewInfo.SelectedNode.SelectedImageIndex = IndexIconTreeviewFromFilm(zvideo);

							this.labelInfoVideoNameFile.Text = zvideo.NameFile;

							// Only the tab currently open is filled; the other tabs are filled
							// when this method runs again after a tab change.
							if (this.tabControlFilms.SelectedTab.Name == "tabPageInfos")
							{
								this.textBoxInfoTitre.Text = zvideo.Title;
								this.textBoxInfoTitreOriginal.Text = zvideo.OriginalTitle;
								// A null title falls back to the file name as node text; otherwise
								// the trimmed title is used.
								if (zvideo.Title != null)
								{
									string tit = zvideo.Title.Trim();
									if (zvideo.Id > 0)
									{
										// Example: Title " Alien ", Id 12 and Is_MultiCD "2" give
										// node text "Alien (CD2)", and the multi-CD record is
										// refreshed through Update_MultiCD; an empty Is_MultiCD
										// leaves the title alone.
										string num_cd = zvideo.Is_MultiCD;
										if (num_cd != "")
										{
											tit += " (CD" + num_cd + ")";
											BaseDeDonnees.Update_MultiCD(zvideo);
										}
									}
									this.treeViewInfo.SelectedNode.Text = tit;
								}
								else
								{
									this.treeViewInfo.SelectedNode.Text = zvideo.NameFile;
								}

								if (zvideo.Trailer != null)
								{
									this.labelTrailer.Visible = true;
									this.linkLabelTrailer.Visible = true;

									string trail = zvideo.Trailer;
									// Removing the three known watch-page and short-link prefixes
									// leaves the bare video id, and the long watch prefix is then
									// added back, so a full link, a short link or a bare id all
									// display as the same watch URL.
									trail = trail.Replace("http://www.youtube.com/watch?v=", "");
									trail = trail.Replace("https://www.youtube.com/watch?v=", "");
									trail = trail.Replace("http://youtu.be/", "");
									linkLabelTrailer.Text = "http://www.youtube.com/watch?v=" + trail;
								}
								else
								{
									// The trailer label and link stay visible even when no trailer
									// is stored; the link then shows the translated "Unknown" text
									// instead of a URL.
									this.labelTrailer.Visible = true;
									this.linkLabelTrailer.Visible = true;
									linkLabelTrailer.Text = Dico.Trad("Unknown");
								}

								// ReleaseDate is nullable, and both null and the DateTime default
								// value count as "no date", which hides the two release date
								// labels.
								if (zvideo.ReleaseDate != null && zvideo.ReleaseDate != new DateTime())
								{
									this.labelDateOfReleaseInfo.Visible = true;
									this.labelDateOfReleaseInfo.Text = Dico.Trad("Release Date") + ":";
									this.labelDateOfRelease.Visible = true;
									this.labelDateOfRelease.Text = ((DateTime) zvideo.ReleaseDate).ToShortDateString();
								}
								else
								{
									this.labelDateOfReleaseInfo.Visible = false;
									this.labelDateOfRelease.Visible = false;
								}

								// The manual-info button is offered only when _ManualInfos is 0.
								if (VideoLastSelected.Extra._ManualInfos == 0)
								{
									buttonInfoManual.Visible = true;
								}
								else
								{
									buttonInfoManual.Visible = false;
								}

								this.RempliTexteDesGenresFilms();
								this.RempliContextMenuGenre();

								this.textBoxInfoOverview.Text = zvideo.Overview;
							}

							if (this.tabControlFilms.SelectedTab.Name == "tabPagePoster")
							{
								// Poster and fan-art context menus are only attached for films
								// with a positive Id; otherwise a help message explains that
								// images cannot be added.
								if (VideoLastSelected.Id > 0)
								{
									this.listViewFanart.ContextMenuStrip = this.contextMenuStripFanArt;
									this.listViewPoster.ContextMenuStrip = this.contextMenuStripPoster;
									this.toolStripStatusLabel_Help_Info.Text = "";
								}
								else
								{
									this.listViewFanart.ContextMenuStrip = null;
									this.listViewPoster.ContextMenuStrip = null;
									this.toolStripStatusLabel_Help_Info.Text = Dico.Trad("You must add this film with manual informations, for have the possibility, to add Fan arts or Posters, and here, this is not the case...");
								}

								// The image list and the list view are cleared together so that
								// item image indexes restart from 0 along with the images.
								this.imageListPosters.Images.Clear();
								this.listViewPoster.Items.Clear();
								// index counts only images that really loaded, so each list item
								// points at its own image even when some downloads fail.
								int index = -1;
								if (zvideo.PosterPath != null)
								{
									for (int i = 0; i < zvideo.PosterPath.Count; i++)
									{
										// Each poster is fetched into the SD cache and then read
										// back from disk, with "/" in the stored path turned into
										// "\" to form the cache file path.
										TMDb.DownloadImageFilms_SD(zvideo.PosterPath[i], TMDb.TypeImageTMDb.Poster);
										ObsaVik.Photo x = new ObsaVik.Photo(Init.FolderCacheFilmsSD + zvideo.PosterPath[i].Replace("/", "\\"));
										x.Resize(this.imageListPosters.ImageSize.Width, this.imageListPosters.ImageSize.Height, true, true);
										// Example: posters p1, p2, p3 where p2 fails to load give
										// images at 0 and 1, with items p1 → 0 and p3 → 1; p2 gets
										// no item.
										if (x.Image != null)
										{
											this.imageListPosters.Images.Add(x.Image);
											index++;
											string sel = "";
											// The poster equal to PosterPathSelect is labelled
											// with the translated "Current"; all others have empty
											// text, and every item's Tag keeps its poster path for
											// the context menu actions.
											if (zvideo.PosterPathSelect != null && zvideo.PosterPathSelect == zvideo.PosterPath[i])
											{
												sel = Dico.Trad("Current");
											}

											ListViewItem lvi = new ListViewItem(sel, index);
											lvi.Tag = zvideo.PosterPath[i];
											this.listViewPoster.Items.Add(lvi);
										}
									}
								}
							}

							if (this.tabControlFilms.SelectedTab.Name == "tabPageFanArt")
							{
								if (VideoLastSelected.Id > 0)
								{
									this.listViewFanart.ContextMenuStrip = this.contextMenuStripFanArt;
									this.listViewPoster.ContextMenuStrip = this.contextMenuStripPoster;
									this.toolStripStatusLabel_Help_Info.Text = "";
								}
								else
								{
									this.listViewFanart.ContextMenuStrip = null;
									this.listViewPoster.ContextMenuStrip = null;
									this.toolStripStatusLabel_Help_Info.Text = Dico.Trad("You must add this film with manual informations, for have the possibility, to add Fan arts or Posters, and here, this is not the case...");
								}

								// Fan arts follow the same load, skip and index rules as posters.
								this.imageListFanarts.Images.Clear();
								this.listViewFanart.Items.Clear();
								int index = -1;
								if (zvideo.BackdropPath != null)
								{
									for (int i = 0; i < zvideo.BackdropPath.Count; i++)
									{
										TMDb.DownloadImageFilms_SD(zvideo.BackdropPath[i], TMDb.TypeImageTMDb.Backdrop);
										ObsaVik.Photo x = new ObsaVik.Photo(Init.FolderCacheFilmsSD + zvideo.BackdropPath[i].Replace("/", "\\"));
										x.Resize(this.imageListFanarts.ImageSize.Width, this.imageListFanarts.ImageSize.Height, true, true);
										if (x.Image != null)
										{
											this.imageListFanarts.Images.Add(x.Image);
											index++;
											string sel = "";
											if (zvideo.BackdropPathSelect != null && zvideo.BackdropPathSelect == zvideo.BackdropPath[i])
											{
												sel = Dico.Trad("Current");
											}
											// Paths containing "\Extract_" are marked as taken
											// from the video; example: a selected extracted image
											// reads "Current (From video)", an unselected one "
											// (From video)".
											if (zvideo.BackdropPath[i].IndexOf("\\Extract_") > -1)
											{
												sel += " (" + Dico.Trad("From video") + ")";
											}

											ListViewItem lvi = new ListViewItem(sel, index);
											lvi.Tag = zvideo.BackdropPath[i];
											this.listViewFanart.Items.Add(lvi);
										}
									}
								}
							}

							if (this.tabControlFilms.SelectedTab.Name == "tabPageStream")
							{
								// Stream details come from the stored InfosVideo record, so
								// nothing is read from the file itself here.
								if (zvideo.InfosVideo != null)
								{
									if (zvideo.InfosVideo.Videos != null)
									{
										this.textBoxStreamInfoVideo.Text = zvideo.InfosVideo.Videos.Count.ToString() + " " + Dico.Trad("Video(s)");
										for (int i = 0; i < zvideo.InfosVideo.Videos.Count; i++)
										{
											this.textBoxStreamInfoVideo.Text += "\r\n\r\n" + Dico.Trad("Video") + " " + (i + 1).ToString() + ":";
											// A nonzero overall duration from GeneralInfo is shown
											// for every video stream; only when it is 0 is the
											// stream's own duration used.
											if (zvideo.InfosVideo.GeneralInfo.DurationS != 0)
												this.textBoxStreamInfoVideo.Text += "\r\n  " + Dico.Trad("Duration") + ": " + ToolsVideo.SecondesToTimecode_HHMMSS(zvideo.InfosVideo.GeneralInfo.DurationS);
											else
												this.textBoxStreamInfoVideo.Text += "\r\n  " + Dico.Trad("Duration") + ": " + ToolsVideo.SecondesToTimecode_HHMMSS(zvideo.InfosVideo.Videos[i].DurationS);
											this.textBoxStreamInfoVideo.Text += "\r\n  " + Dico.Trad("Format") + ": " + zvideo.InfosVideo.Videos[i].Format;
											this.textBoxStreamInfoVideo.Text += "\r\n  " + Dico.Trad("Size") + ": " + zvideo.InfosVideo.Videos[i].Width.ToString() + " x " + zvideo.InfosVideo.Videos[i].Height.ToString();
											if (zvideo.InfosVideo.Videos[i].Language != "")
												this.textBoxStreamInfoVideo.Text += "\r\n  " + Dico.Trad("Language") + ": " + zvideo.InfosVideo.Videos[i].Language;


										}
									}

									// The audio box is visible whenever the list exists, even when
									// empty; its text is rebuilt only when there is at least one
									// audio stream.
									this.groupBoxStreamAudio.Visible = (zvideo.InfosVideo.Audios != null);
									if (zvideo.InfosVideo.Audios != null && zvideo.InfosVideo.Audios.Count > 0)
									{
										this.textBoxStreamInfoAudio.Text = zvideo.InfosVideo.Audios.Count.ToString() + " " + Dico.Trad("Audio(s)");
										for (int i = 0; i < zvideo.InfosVideo.Audios.Count; i++)
										{
											this.textBoxStreamInfoAudio.Text += "\r\n\r\n" + Dico.Trad("Audio") + " " + (i + 1).ToString() + ":";
											this.textBoxStreamInfoAudio.Text += "\r\n  " + Dico.Trad("Format") + ": " + zvideo.InfosVideo.Audios[i].Format;
											this.textBoxStreamInfoAudio.Text += "\r\n  " + Dico.Trad("Number of Channels") + ": " + zvideo.InfosVideo.Audios[i].Channels.ToString();
											if (zvideo.InfosVideo.Audios[i].Language != "")
												this.textBoxStreamInfoAudio.Text += "\r\n  " + Dico.Trad("Language") + ": " + zvideo.InfosVideo.Audios[i].Language;
											if (zvideo.InfosVideo.Audios[i].Default)
												this.textBoxStreamInfoAudio.Text += "\r\n  " + Dico.Trad("Default") + ": Yes";
											if (zvideo.InfosVideo.Audios[i].Forced)
												this.textBoxStreamInfoAudio.Text += "\r\n  " + Dico.Trad("Forced") + ": Yes";
										}
									}

									// Subtitles are stricter than audio: an existing but empty
									// list hides the box as well.
									this.groupBoxStreamSubTitle.Visible = (zvideo.InfosVideo.SubTitles != null);
									if (zvideo.InfosVideo.SubTitles != null)
									{
										if (zvideo.InfosVideo.SubTitles.Count > 0)
										{
											this.groupBoxStreamSubTitle.Visible = true;

											this.textBoxStreamInfoSubTitle.Text = zvideo.InfosVideo.SubTitles.Count.ToString() + " " + Dico.Trad("Subtitles");
											for (int i = 0; i < zvideo.InfosVideo.SubTitles.Count; i++)
											{
												this.textBoxStreamInfoSubTitle.Text += "\r\n\r\n" + Dico.Trad("Subtitle") + " " + (i + 1).ToString() + ":";
												this.textBoxStreamInfoSubTitle.Text += "\r\n  " + Dico.Trad("Format") + ": " + zvideo.InfosVideo.SubTitles[i].Format;
												if (zvideo.InfosVideo.SubTitles[i].Language != "")
													this.textBoxStreamInfoSubTitle.Text += "\r\n  " + Dico.Trad("Language") + ": " + zvideo.InfosVideo.SubTitles[i].Language;
												if (zvideo.InfosVideo.SubTitles[i].Default)
													this.textBoxStreamInfoSubTitle.Text += "\r\n  " + Dico.Trad("Default") + ": Yes";
												if (zvideo.InfosVideo.SubTitles[i].Forced)
													this.textBoxStreamInfoSubTitle.Text += "\r\n  " + Dico.Trad("Forced") + ": Yes";
											}
										}
										else
										{
											this.groupBoxStreamSubTitle.Visible = false;
										}
									}

								}


								// The stream tab shows the stored full path and starts the player
								// on that file with 3D format 0 and an empty stream description.
								labelStreamFullpath.Text = zvideo.FullPath;

								// affiche le player
								bool s = true;
								string fullpath = zvideo.FullPath;
								int format3D = 0;
								InfoStreams.StreamVideo video = new InfoStreams.StreamVideo();
								this.ShowPlayer(s, fullpath, format3D, video);

								// affiche le label de correction du nom du fichier
								if (!zvideo.Extra.Unchecked)
								{
									// The single & evaluates both sides, which is harmless here
									// because comparing a null string with "" or null does not
									// throw.
									if (zvideo.OriginalTitle != "" & zvideo.OriginalTitle != null &
										 System.IO.File.Exists(zvideo.FullPath))
									{
										string z_date = "";
										try
										{
											// Value throws when ReleaseDate is null; the catch
											// leaves z_date empty so the year is then left out of
											// the suggested name.
											z_date = zvideo.ReleaseDate.Value.Year.ToString();
										}
										catch
										{
										}
										FileInfo fi = new FileInfo(zvideo.FullPath);
										string z_n = Tools.ValideFileName(zvideo.OriginalTitle);
										// Every "CDn" for n from 1 to 9 that appears in the
										// upper-cased file name is appended as " CDn".
										if (fi.Name.ToUpper().IndexOf("CD") > -1)
										{
											for (int cdnum = 1; cdnum < 10; cdnum++)
											{
												if (fi.Name.ToUpper().IndexOf("CD" + cdnum.ToString()) > -1)
												{
													z_n += " CD" + cdnum.ToString();
												}
											}
										}
										// Example: file "movie cd2.mkv", original title "Movie",
										// 3D set, not adult, release year Y gives the suggestion
										// "Movie CD2 3D Y.mkv".
										if (zvideo._3D > 0)
										{
											z_n += " 3D";
										}
										if (zvideo.Adult != false)
										{
											z_n += " XXX";
										}
										// Year "1" comes from a DateTime default value and is
										// treated the same as no year.
										if (z_date != "" && z_date != "1")
										{
											z_n += " " + z_date;
										}

										string full = System.IO.Path.Combine(fi.DirectoryName, z_n + fi.Extension);
										// The suggestion is only shown when no file already has
										// the suggested name and the entry is a plain file rather
										// than a disc folder.
										if (!System.IO.File.Exists(full))
										{
											// voir si c'est un file ou un DVD/BlueRay folder seul

											if (zvideo.Extra.typeVideo == Extra._typeVideo.Other_File)
											{
												this.labelNameConseil.Visible = true;
												this.labelNameConseil.Text = z_n + fi.Extension;
												// The label's Tag holds the full target path, while
												// its Text shows only the new file name with its
												// extension.
												this.labelNameConseil.Tag = full;
											}
											else
											{
												this.labelNameConseil.Visible = false;
											}
										}
										else
										{
											this.labelNameConseil.Visible = false;
										}
									}
									else
									{
										this.labelNameConseil.Visible = false;
									}
								}
								else
								{
									this.labelNameConseil.Visible = false;
								}

							}

							// found is set only when actors or crews are filled from a film id,
							// and a true value forces the cached menu images to be redrawn below.
							bool found = false;
							InfoStreams.StreamVideo firstVideo = new InfoStreams.StreamVideo();
							// The player gets the first video stream when one is known, otherwise
							// an empty stream description; this call runs for every tab, after any
							// earlier stream-tab call.
							if (zvideo.InfosVideo != null && zvideo.InfosVideo.Videos != null && zvideo.InfosVideo.Videos.Count > 0)
							{
								firstVideo = zvideo.InfosVideo.Videos[0];
							}
							this.ShowPlayer(true, zvideo.FullPath, zvideo._3D, firstVideo);
							if (tabControlFilms.SelectedTab.Name == "tabPageActors")
							{
								// Cast and crew lists are loaded from the film id only when
								// _ManualInfos is 0; otherwise the lists are filled with id 0.
								if (zvideo.Extra._ManualInfos == 0)
								{
									found = RempliPersonsFilmActors((int)zvideo.Id);
								}
								else
								{
									RempliPersonsFilmActors(0); // pour remettre vide
								}
							}
							if (tabControlFilms.SelectedTab.Name == "tabPageCrews")
							{
								if (zvideo.Extra._ManualInfos == 0)
								{
									found = RempliPersonsFilmCrews((int)zvideo.Id);
								}
								else
								{
									RempliPersonsFilmCrews(0);
								}
							}

							// Example: _3D 1 checks 3D and selects side-by-side; _3D 2 checks 3D
							// and selects top-and-bottom; _3D 0 unchecks 3D but still selects
							// top-and-bottom.
							this.checkBox3D.Checked = (zvideo._3D > 0);
							if (zvideo._3D == 1)
							{
								this.radioButton3D_SBS.Checked = true;
							}
							else
							{
								this.radioButton3D_TopandBottom.Checked = true;
							}
							this.checkBoxAdult.Checked = zvideo.Adult;

							// Example: Id 550 with Id_Index 2 uses "Base_550_2.jpg" and
							// "Overview_550.png" in the films export cache.
							string fichbase = Init.FolderCacheExportFilms + "\\Base_" + zvideo.Id.ToString() + "_" + zvideo.Id_Index.ToString() + ".jpg";
							string fichoverview = Init.FolderCacheExportFilms + "\\Overview_" + zvideo.Id.ToString() + ".png";
							string fichactors = Init.FolderCacheExportFilms + "\\Actors_" + zvideo.Id.ToString() + ".png";
							string fichcrews = Init.FolderCacheExportFilms + "\\Crews_" + zvideo.Id.ToString() + ".png";
							string fichtrailers = Init.FolderCacheExportFilms + "\\Trailers_" + zvideo.Id.ToString() + ".png";

							// Films without an id are keyed by num instead, and their base image
							// goes to the general export cache; the trailers file name keeps the
							// Id-based name.
							if (zvideo.Id == 0)
							{
								fichbase = Init.FolderCacheExport + "\\Video" + zvideo.num.ToString() + ".jpg";
								fichoverview = Init.FolderCacheExportFilms + "\\Overview_" + zvideo.num.ToString() + ".png";
								fichactors = Init.FolderCacheExportFilms + "\\Actors_" + zvideo.num.ToString() + ".png";
								fichcrews = Init.FolderCacheExportFilms + "\\Crews_" + zvideo.num.ToString() + ".png";
							}

							bool regen = false;
							// test des regeneration des menus
							if (System.IO.File.Exists(fichbase) & System.IO.File.Exists(fichoverview))
							{
								DateTime lastimg = System.IO.File.GetLastWriteTime(fichbase);
								// When the templates are the same, lastwt is set to the image
								// time, so only a LastEdit newer than the image can force a
								// redraw; otherwise a template file written after the image also
								// does.
								if (Templates.IsSameTemplates())
								{
									lastwt = lastimg;
								}
								if (zvideo.LastEdit > lastimg | lastimg < lastwt) regen = true;
							}
							else
							{
								regen = true;
							}

							// A film whose cast or crew was just loaded from its id is redrawn
							// even when its images look current.
							if (!regen) regen = found;

							if (regen)
							{
								Image im = null;
								Application.DoEvents();

								Image ima = Dessin.MakeScreenVideo(zvideo); // base image
								if (System.IO.File.Exists(fichbase))
								{
									System.IO.File.Delete(fichbase);
								}
								// LastEdit is set before the pause and the save, so the saved
								// file's write time comes after it and the next selection does not
								// see this same edit as newer than the image.
								zvideo.LastEdit = DateTime.Now;
								Thread.Sleep(20);
								ima.Save(fichbase, System.Drawing.Imaging.ImageFormat.Jpeg);
								// The new LastEdit is stored with the film record so the
								// comparison above holds the next time the film is selected.
								Gestion.UpdateFicheFilms(zvideo);

								// Overview, actors, trailers and crews images form a sequence, and
								// the arrow type marks each image's place in it: Start, Middle, or
								// End for the last one.
								Dessin.MakeScreenVideoOverview(zvideo, Dessin.TypeArrow.Start).Save(fichoverview, System.Drawing.Imaging.ImageFormat.Png);

								Dessin.TypeArrow ty = Dessin.TypeArrow.Middle;
								// Example: trailers off and crews ignored make actors the last
								// image (End); any other mix leaves actors at Middle.
								if (Init.ExportOptions.GetAttributeValue("ExportTrailers") != "True" & Init.ExportOptions.GetAttributeValue("DontCareCrews") == "True")
								{
									ty = Dessin.TypeArrow.End;
								}
								if (Init.ExportOptions.GetAttributeValue("DontCareCrews") != "True")
								{
									ty = Dessin.TypeArrow.Middle;
								}
								Dessin.MakeScreenVideoActors(zvideo, ty).Save(fichactors, System.Drawing.Imaging.ImageFormat.Png);

								// Trailers are drawn only when the option is on, End when crews
								// are ignored, Middle otherwise, and saved only when drawing
								// returns an image.
								if(Init.ExportOptions.GetAttributeValue("ExportTrailers") == "True")
								{
									ty = Dessin.TypeArrow.Middle;
									if (Init.ExportOptions.GetAttributeValue("DontCareCrews") == "True")
									{
										ty = Dessin.TypeArrow.End;
									}
									im = Dessin.MakeScreenVideoTrailers(zvideo, ty);
									if (im != null)
									{
										im.Save(fichtrailers, System.Drawing.Imaging.ImageFormat.Png);
									}
								}

								// Crews, when not ignored, are always the last image and get the
								// End arrow.
								if (Init.ExportOptions.GetAttributeValue("DontCareCrews") != "True")
								{
									Dessin.MakeScreenVideoCrews(zvideo, Dessin.TypeArrow.End).Save(fichcrews, System.Drawing.Imaging.ImageFormat.Png);
								}
							}

							// The old background is disposed before being replaced so its image
							// memory is released; the base image is then loaded from the cache
							// file just checked or rewritten.
							ExtensionsMethode.DisposeAndNull(this.pictureBoxPreview.BackgroundImage);
							this.pictureBoxPreview.BackgroundImage = null;
							this.pictureBoxPreview.BackgroundImage = Dessin.ImageFromFile(fichbase);
							Application.DoEvents();

							// The foreground image follows the open tab: actors or crews images on
							// their tabs, and the overview on every other tab.
							if (this.tabControlFilms.SelectedTab.Name == "tabPageActors")
							{
								this.pictureBoxPreview.Image = Dessin.ImageFromFile(fichactors);
							}
							else if (this.tabControlFilms.SelectedTab.Name == "tabPageCrews")
							{
								this.pictureBoxPreview.Image = Dessin.ImageFromFile(fichcrews);
							}
							else
							{
								this.pictureBoxPreview.Image = Dessin.ImageFromFile(fichoverview);
							}
							Application.DoEvents();
							this.nonVuToolStripMenuItem.Checked = zvideo.Extra.NonVu;
							this.dontExportToolStripMenuItem.Checked = zvideo.Extra.NoExport;
							// Validated is the inverse of the Unchecked flag, read from
							// VideoLastSelected, which is the same record as zvideo here.
							this.validatedToolStripMenuItem.Checked = !VideoLastSelected.Extra.Unchecked;

							if (zvideo.Id > 0)
							{
								// found by api
								this.buttonFindAnotherFilm.ForeColor = Color.Black;

								// Subtitle search is enabled only for identified films that are
								// plain files, and even then EnabledFindSubtitle decides; disc
								// folders and unidentified films never get it.
								if (zvideo.Extra.typeVideo == Extra._typeVideo.Other_File)
								{
									// pour les .avi les .mkv
									this.buttonFindSubtitle.Enabled = EnabledFindSubtitle();
								}
								else
								{
									this.buttonFindSubtitle.Enabled = false;
								}
							}
							else
							{
								// non trouvé
								this.buttonFindSubtitle.Enabled = false;
								// The search-another-film button turns orange red for a film that
								// has no id.
								this.buttonFindAnotherFilm.ForeColor = Color.OrangeRed;
							}
					}
					// Person tags carry the person id after the colon, parsed the same way as film
					// ids.
					if (this.treeViewInfo.SelectedNode != null && this.treeViewInfo.SelectedNode.Tag.ToString().IndexOf("Persons:") > -1)
					{
						AnyTypeFicheActivated = true;

						// display info for persons
						groupBoxInfoPerson.Location = groupBoxInfoVideo.Location;
						groupBoxInfoPerson.Visible = true;
						groupBoxInfoVideo.Visible = false;
						groupBoxInfoSeries.Visible = false;

						Application.DoEvents();

						Int32 fi = Int32.Parse(this.treeViewInfo.SelectedNode.Tag.ToString().Substring(this.treeViewInfo.SelectedNode.Tag.ToString().IndexOf(":") + 1));
						PersonClass person = BaseDeDonnees.Person_Find(fi);

						// Person_LastSelected is what other handlers read for the current person,
						// so it is set before the panel is filled.
						Person_LastSelected = person;

						this.labelPersonName.Text = person.Person.Name;

						// The previous portrait is disposed first; if the profile image cannot be
						// loaded, the box stays empty instead of keeping the old portrait.
						ExtensionsMethode.DisposeAndNull(this.pictureBoxPerson.BackgroundImage);
						this.pictureBoxPerson.BackgroundImage = null;
						if (person.Person.ProfilePath != null)
						{
							
							
							// The profile path is appended to the HD people cache folder as
							// stored, after the download call has had a chance to place the file
							// there.
							string fichprofile = Init.FolderCachePeopleHD + person.Person.ProfilePath;
							TMDb.DownloadImagePerson_HD(person.Person.ProfilePath, TMDb.TypeImageTMDb.Profile);
							Image imgpross = Dessin.ImageFromFile(fichprofile);
							if (imgpross != null)
							{
								this.pictureBoxPerson.BackgroundImage = imgpross;
							}
						}


						// A person without a stored overview gets one built from the person record
						// by Tools.GetOverviewFromPerson.
						if (person.Overview == null)
						{
							this.textBoxInfoPerson.Text = Tools.GetOverviewFromPerson(person); ;
						}
						else
						{
							this.textBoxInfoPerson.Text = person.Overview;
						}

						// Homepage labels are shown only for a non-empty, non-null homepage.
						this.labelPersonHomepageLink.Visible = (person.Person.Homepage != "" & person.Person.Homepage != null);
						this.labelPersonHomepage.Visible = (person.Person.Homepage != "" & person.Person.Homepage != null);
						this.labelPersonHomepageLink.Text = person.Person.Homepage;

						// The list is rebuilt from four sources in order: cast credits, crew
						// credits, series where the person acts, and episodes where they guest
						// star.
						this.listBoxFilmsOfPerson.Items.Clear();
						if (person.Person.Credits != null)
						{
							if (person.Person.Credits.Cast.Count > 0)
							{
								for (int i = 0; i < person.Person.Credits.Cast.Count; i++)
								{
									// A title match is not enough: a local video is listed only
									// when its id equals the credit's id, which excludes different
									// films that share an original title.
									Video[] z = BaseDeDonnees.FindVideoByOriginalTitle(person.Person.Credits.Cast[i].OriginalTitle);
									if (z != null)
									{
										for (int j = 0; j < z.Length; j++)
										{
											if (z[j].Id == person.Person.Credits.Cast[i].Id)
											{
												bool found = false;

												// For a multi-part file, the first "CDn" found in
												// its name stops the scan, and a part is skipped
												// when it belongs to a multi-CD group and is not the
												// group's first number, so a multi-part film is
												// listed once.
												if (z[j].RealFileName.ToUpper().IndexOf("CD") > -1)
												{
													for (int cdnum = 1; cdnum < 10; cdnum++)
													{
														string x = "CD" + cdnum.ToString();
														if (z[j].RealFileName.ToUpper().IndexOf(x) > -1)
														{
															// multi CD

															MultiCD zcd = BaseDeDonnees.Find_MultiCD(z[j]);
															if (zcd != null && zcd.Nums.Contains(z[j].num) && z[j].num != zcd.Nums[0])
															{
																// not first
																found = true;
															}
															break;
														}
													}
												}
												if (!found)
												{
													ComboboxItem ic = new ComboboxItem();
													// Example: title "Alien" and character "Ripley" give
													// "Alien (Ripley)"; the item's Value is the video's
													// full path.
													ic.Text = z[j].Title.Trim() + " (" + person.Person.Credits.Cast[i].Character + ")";
													ic.Value = z[j].FullPath;
													this.listBoxFilmsOfPerson.Items.Add(ic);

													MovieCreditsClass zcred1 = BaseDeDonnees.FindCredits((int)z[j].Id);
													if (zcred1 != null)
													{
														if (zcred1.Credits != null)
														{
															if (zcred1.Credits.Cast != null)
															{
																// The film's own cast entry for this person gets the
																// person's profile path when it has none, and the
																// scan stops at the first entry with this id.
																for (int x = 0; x < zcred1.Credits.Cast.Count; x++)
																{
																	if (
																		zcred1.Credits.Cast[x].Id == person.Id)
																	{
																		if (zcred1.Credits.Cast[x].ProfilePath == null)
																		{
																			if (person.Person.ProfilePath != null)
																			{
																				// alimente le credit video
																				zcred1.Credits.Cast[x].ProfilePath = person.Person.ProfilePath;

																				// Setting LastEdit also makes that film's cached
																				// menu images older than the record, so they are
																				// redrawn the next time the film is selected.
																				z[j].LastEdit = DateTime.Now;
																				BaseDeDonnees.UpdateVideo(z[j], "", "", "");
																			}
																		}
																		break;
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}

						// Crew credits follow the same matching, multi-CD and back-filling rules
						// as cast credits, with the translated job in brackets instead of a
						// character.
						if (person.Person.Credits != null)
						{
							if (person.Person.Credits.Crew.Count > 0)
							{
								for (int i = 0; i < person.Person.Credits.Crew.Count; i++)
								{
									Video[] z = BaseDeDonnees.FindVideoByOriginalTitle(person.Person.Credits.Crew[i].OriginalTitle);
									if (z != null)
									{
										for (int j = 0; j < z.Length; j++)
										{
											if (z[j].Id == person.Person.Credits.Crew[i].Id)
											{
												bool found = false;

												if (z[j].RealFileName.ToUpper().IndexOf("CD") > -1)
												{
													for (int cdnum = 1; cdnum < 10; cdnum++)
													{
														string x = "CD" + cdnum.ToString();
														if (z[j].RealFileName.ToUpper().IndexOf(x) > -1)
														{
															// multi CD
															MultiCD zcd = BaseDeDonnees.Find_MultiCD(z[j]);
															if (zcd != null)
															{
																if (zcd.Nums.Contains(z[j].num) && z[j].num != zcd.Nums[0])
																{
																	// not first
																	found = true;
																}
															}
															break;
														}
													}
												}

												if (!found)
												{
													ComboboxItem ic = new ComboboxItem();
													ic.Text = z[j].Title.Trim() + " (" + Dico.Trad(person.Person.Credits.Crew[i].Job) + ")";
													ic.Value = z[j].FullPath;
													this.listBoxFilmsOfPerson.Items.Add(ic);

													MovieCreditsClass zcred2 = BaseDeDonnees.FindCredits((int)z[j].Id);
													if (zcred2 != null)
													{
														if (zcred2.Credits != null)
														{
															if (zcred2.Credits.Crew != null)
															{
																for (int x = 0; x < zcred2.Credits.Crew.Count; x++)
																{
																	if (zcred2.Credits.Crew[x].Id == person.Id)
																	{
																		if (zcred2.Credits.Crew[x].ProfilePath == null)
																		{
																			if (person.Person.ProfilePath != null)
																			{
																				// alimente le credit video
																				zcred2.Credits.Crew[x].ProfilePath = person.Person.ProfilePath;

																				z[j].LastEdit = DateTime.Now;
																				BaseDeDonnees.UpdateVideo(z[j], "", "", "");
																			}
																		}

																		break;
																	}
																}
															}
														}
													}

												}
											}
										}
									}
								}
							}
						}

						// Series are looked up only for a nonzero person id; each listed series
						// gets a Value of "Serie:" and its id.
						if (person.Id!= 0)
						{
							ShowXML[] z3 = BaseDeDonnees.ShowXML_WithActorId(person.Id);
							if (z3 != null)
							{
								for (int i = 0; i < z3.Length; i++)
								{
									ComboboxItem ic = new ComboboxItem();
									ic.Text = Dico.Trad("Serie:") + " " + z3[i].Name.Trim();
									ic.Value = "Serie:" + z3[i].Id.ToString(); ;
									this.listBoxFilmsOfPerson.Items.Add(ic);

									if (z3[i].ActorsInfos != null)
									{
										for (int x = 0; x < z3[i].ActorsInfos.Count; x++)
										{
											if (z3[i].ActorsInfos[x].TMDbId == person.Id)
											{
												// Only cast entries with no image are filled, and
												// the loop stops after the first one filled; entries
												// that already have an image are passed over.
												if (z3[i].ActorsInfos[x].Image == null)
												{
													if (person.Person.ProfilePath != null)
													{
														// met à jour les images des familles
														if (person.Person.ProfilePath.IndexOf("\\Import_") > -1)
														{
														z3[i].ActorsInfos[x].Image = person.Person.ProfilePath;
														}
														else
														{
															z3[i].ActorsInfos[x].Image = Init.OptionsTMDb.Value + Init.OptionsTMDb.GetAttributeValue("URLHD_Profile") + person.Person.ProfilePath;
														}
														z3[i].LastEdit = DateTime.Now;
														BaseDeDonnees.ShowXML_Update(z3[i]);
														break;
													}
												}
											}
										}
									}

								}
							}
						}


						// Unlike the series lookup, this query runs even when the person id is 0.
						EpisodeXML[] zep = BaseDeDonnees.Episode_WithGuestStarId(person.Id);
						if (zep != null)
						{
							for (int i = 0; i < zep.Length; i++)
							{
								ShowXML zserie = BaseDeDonnees.Show_Find(zep[i].ShowId);
								ComboboxItem ic = new ComboboxItem();
								// vérification que l'épisode est bien trouvé
								FileSerieTV zfc = BaseDeDonnees.FileSerieTV_Find(TVTools.ExistFileForThisEpisode(zep[i]));
								if (zfc != null)
								{
									ic.Text = zserie.Name + " S" + zep[i].SeasonNumber.ToString("00") + "E" + zep[i].EpisodeNumber.ToString("00");
									// Example: show 123, season 1, episode 2, file 7 give Value
									// "Episode:123S01E02FileNum:7", the same layout the episode
									// branch below splits back into its four numbers.
									ic.Value = "Episode:" + zep[i].ShowId.ToString() + "S" + zep[i].SeasonNumber.ToString("00") + "E" + zep[i].EpisodeNumber.ToString("00") + "FileNum:" + zfc.num.ToString();
									this.listBoxFilmsOfPerson.Items.Add(ic);
								}
							}
						}

						ExtensionsMethode.DisposeAndNull(this.pictureBoxPreview.BackgroundImage);
						this.pictureBoxPreview.BackgroundImage = null;
						Image imgp = null;
						// The person card is rendered to a file from the tag id and then loaded
						// from that file into the preview.
						string fichier = Dessin.GenereFichePersonne(fi);
						imgp = Dessin.ImageFromFile(fichier);

						this.pictureBoxPreview.BackgroundImage = imgp;

					}

					if (this.treeViewInfo.SelectedNode != null && this.treeViewInfo.SelectedNode.Tag.ToString().IndexOf("Serie:") > -1)
						{
							// A whole series still sets The_Level_Selected to Nothing; the series
							// level is tracked separately in LevelSerie_Selected.
							The_Level_Selected = Level_Selected.Nothing;
							InfoTreeviewIntoolStripStatusLabel();
							AnyTypeFicheActivated = true;
							LevelSerie_Selected = LevelSeries_Selected.Show;

							this.buttonFindSeries.Visible = true;
							this.buttonFindSubTitleSeries.Visible = false;
							groupBoxInfoPerson.Visible = false;
							groupBoxInfoVideo.Visible = false;
							groupBoxInfoSeries.Visible = true;
							this.ViewTabControlSeries(TypeTabControlSeries.Series);
							textBoxGenresSeries.Visible = true;
							labelGenresSeries.Visible = textBoxGenresSeries.Visible;
							Application.DoEvents();

							// Unlike the film and person branches, a series id that is not found
							// is checked for null and leaves the panel unfilled.
							ShowXML zserie = BaseDeDonnees.Show_Find(Int32.Parse(this.treeViewInfo.SelectedNode.Tag.ToString().Substring(this.treeViewInfo.SelectedNode.Tag.ToString().IndexOf(":") + 1)));
							if (zserie != null)
							{
								this.treeViewInfo.ContextMenuStrip = null;

								Show_LastSelected = zserie;

								// Banner data is fetched for the show when its banner list is
								// missing or empty.
								if (zserie.Images_Banners == null)
								{
									TVTools.PeupleInfosImageShow(zserie.Id);
								}
								if (zserie.Images_Banners != null)
								{
									if (zserie.Images_Banners.Count == 0)
									{
										TVTools.PeupleInfosImageShow(zserie.Id);
									}
								}
								this.textBoxInfoOverviewSerie.Text = zserie.Description;
								this.textBoxInfoTitreSerie.Text = zserie.Name;
								textBoxGenresSeries.Text = "";
								if (zserie.Genres != null)
								{
									if (zserie.Genres.Count > 0)
									{
										// Example: genres ["Drama", "Crime"] become "Drama ;
										// Crime", with no separator after the last genre.
										for (int g = 0; g < zserie.Genres.Count; g++)
										{
											textBoxGenresSeries.Text += zserie.Genres[g];
											if (g < zserie.Genres.Count - 1) textBoxGenresSeries.Text += " ; ";
										}
									}
								}

								this.ShowScreenSeriesInPreview(zserie, false);

							}
						}

					if (this.treeViewInfo.SelectedNode != null && this.treeViewInfo.SelectedNode.Tag.ToString().IndexOf("Season:") > -1)
					{
						The_Level_Selected = Level_Selected.Season;
						InfoTreeviewIntoolStripStatusLabel();
						AnyTypeFicheActivated = true;
						LevelSerie_Selected = LevelSeries_Selected.Season;
						string[] z;
						// "Season:" is listed before "S" so it is removed whole; example:
						// "Season:123S2" splits into ["123", "2"], giving show 123 and season 2.
						z = this.treeViewInfo.SelectedNode.Tag.ToString().Split(new string[] { "Season:", "S" }, StringSplitOptions.RemoveEmptyEntries);
						// A tag that does not split into exactly two parts still marks the branch
						// as handled but leaves the series panel unchanged.
						if (z.Length == 2)
						{
							int id_serie = Int32.Parse(z[0]);
							int id_season = Int32.Parse(z[1]);
							SeasonXML zseason = TVTools.Season_Find_InfoSeason(id_serie, id_season);

							this.buttonFindSeries.Visible = false;
							this.buttonFindSubTitleSeries.Visible = false;
							groupBoxInfoPerson.Visible = false;
							groupBoxInfoVideo.Visible = false;
							groupBoxInfoSeries.Visible = true;
							groupBoxInfoSeries.Refresh();
							this.ViewTabControlSeries(TypeTabControlSeries.Season);
							textBoxGenresSeries.Visible = false;
							labelGenresSeries.Visible = textBoxGenresSeries.Visible;

							// The preview is drawn before the null check, so it also runs for a
							// season that was not found.
							this.ShowScreenSeasonInPreview(zseason);

							if (zseason != null)
							{
								this.Cursor = Cursors.WaitCursor;

								Season_LastSelected = zseason;
								this.Rempli_Images_Seasons_Serie(zseason);
								this.Rempli_Images_Fanarts_Season(zseason);

								this.treeViewInfo.ContextMenuStrip = this.contextMenuStripSeason;
								this.SettoolStripMenuSeasonValidate(zseason);
								this.SettoolStripMenuSeasonNotSeen(zseason);
							}

						}
					}

					if (this.treeViewInfo.SelectedNode != null && this.treeViewInfo.SelectedNode.Tag.ToString().IndexOf("Episode:") > -1)
					{
						The_Level_Selected = Level_Selected.Episode;
						InfoTreeviewIntoolStripStatusLabel();
						AnyTypeFicheActivated = true;
						LevelSerie_Selected = LevelSeries_Selected.Episode;

						ExtensionsMethode.DisposeAndNull(this.pictureBoxPreview.BackgroundImage);
						this.pictureBoxPreview.BackgroundImage = null;

						this.buttonFindSeries.Visible = false;
						this.buttonFindSubTitleSeries.Visible = true;
						groupBoxInfoPerson.Visible = false;
						groupBoxInfoVideo.Visible = false;
						groupBoxInfoSeries.Visible = true;
						groupBoxInfoSeries.Refresh();
						this.ViewTabControlSeries(TypeTabControlSeries.Episode);
						textBoxGenresSeries.Visible = false;
						labelGenresSeries.Visible = textBoxGenresSeries.Visible;
						Application.DoEvents();

						// showid;showname;num_season;num_episode;num_video;				
						string[] z;
						// Example: "Episode:123S01E02FileNum:7" splits into ["123", "01", "02",
						// "7"]; "Episode:" is listed before "E" so its leading E is not taken as a
						// separator.
						z = this.treeViewInfo.SelectedNode.Tag.ToString().Split(new string[] { "Episode:", "S", "E", "FileNum:" }, StringSplitOptions.RemoveEmptyEntries);
						if (z.Length == 4)
						{
							int id_serie = Int32.Parse(z[0]);
							int num_season = Int32.Parse(z[1]);
							int num_episode = Int32.Parse(z[2]);
							int num_file = Int32.Parse(z[3]);
							EpisodeXML zfeps = BaseDeDonnees.Episode_Find(id_serie, num_season, num_episode);

							if (zfeps != null)
							{
								// The file number from the tag selects the exact file, since one
								// episode can have more than one file.
								this.File_LastSelected = BaseDeDonnees.FileSerieTV_Find(num_file);

								if (this.File_LastSelected != null)
								{
									this.treeViewInfo.ContextMenuStrip = this.contextMenuStripEpisodes;
									this.toolStripMenuItemEpisodeNotSeen.Checked = zfeps.Extra.NotSeen;
									this.toolStripMenuItemEpisodeValidated.Checked = !zfeps.Extra.Unchecked;

									// affiche le bouton de recherche des sous-titres pour le fichier
									if (System.IO.File.Exists(File_LastSelected.FullPath))
									{
										if (System.IO.File.Exists(System.IO.Path.GetDirectoryName(File_LastSelected.FullPath) + "\\" + System.IO.Path.GetFileNameWithoutExtension(File_LastSelected.FullPath) + ".srt"))
										{
											this.buttonFindSubTitleSeries.Enabled = false;
										}
										else
										{
											this.buttonFindSubTitleSeries.Enabled = true;
										}
									}
									else
									{
										this.buttonFindSubTitleSeries.Enabled = false;
									}


									//affiche les infos
									if (File_LastSelected.InfoStreamOfVideo != null)
									{
										if (File_LastSelected.InfoStreamOfVideo.Videos != null)
										{
											this.textBoxStreamInfoVideoSeries.Text = File_LastSelected.InfoStreamOfVideo.Videos.Count.ToString() + " " + Dico.Trad("Video(s)");
											for (int i = 0; i < File_LastSelected.InfoStreamOfVideo.Videos.Count; i++)
											{
												this.textBoxStreamInfoVideoSeries.Text += "\r\n\r\n" + Dico.Trad("Video") + " " + (i + 1).ToString() + ":";
												// Episodes always show each stream's own duration,
												// with no general-duration override as in the film
												// branch.
												this.textBoxStreamInfoVideoSeries.Text += "\r\n  " + Dico.Trad("Duration") + ": " + ToolsVideo.SecondesToTimecode_HHMMSS(File_LastSelected.InfoStreamOfVideo.Videos[i].DurationS);
												this.textBoxStreamInfoVideoSeries.Text += "\r\n  " + Dico.Trad("Format") + ": " + File_LastSelected.InfoStreamOfVideo.Videos[i].Format;
												this.textBoxStreamInfoVideoSeries.Text += "\r\n  " + Dico.Trad("Size") + ": " + File_LastSelected.InfoStreamOfVideo.Videos[i].Width.ToString() + " x " + File_LastSelected.InfoStreamOfVideo.Videos[i].Height.ToString();
												if (File_LastSelected.InfoStreamOfVideo.Videos[i].Language != "")
													this.textBoxStreamInfoVideoSeries.Text += "\r\n  " + Dico.Trad("Language") + ": " + File_LastSelected.InfoStreamOfVideo.Videos[i].Language;
											}
										}

										// Here an existing but empty audio list hides the box,
										// unlike the film stream tab.
										this.groupBoxStreamAudioSeries.Visible = (File_LastSelected.InfoStreamOfVideo.Audios != null);
										if (File_LastSelected.InfoStreamOfVideo.Audios != null)
										{
											if (File_LastSelected.InfoStreamOfVideo.Audios.Count > 0)
											{
												this.textBoxStreamInfoAudioSeries.Text = File_LastSelected.InfoStreamOfVideo.Audios.Count.ToString() + " " + Dico.Trad("Audio(s)");
												for (int i = 0; i < File_LastSelected.InfoStreamOfVideo.Audios.Count; i++)
												{
													this.textBoxStreamInfoAudioSeries.Text += "\r\n\r\n" + Dico.Trad("Audio") + " " + (i + 1).ToString() + ":";
													this.textBoxStreamInfoAudioSeries.Text += "\r\n  " + Dico.Trad("Format") + ": " + File_LastSelected.InfoStreamOfVideo.Audios[i].Format;
													this.textBoxStreamInfoAudioSeries.Text += "\r\n  " + Dico.Trad("Number of Channels") + ": " + File_LastSelected.InfoStreamOfVideo.Audios[i].Channels.ToString();
													if (File_LastSelected.InfoStreamOfVideo.Audios[i].Language != "")
														this.textBoxStreamInfoAudioSeries.Text += "\r\n  " + Dico.Trad("Language") + ": " + File_LastSelected.InfoStreamOfVideo.Audios[i].Language;
													if (File_LastSelected.InfoStreamOfVideo.Audios[i].Default)
														this.textBoxStreamInfoAudioSeries.Text += "\r\n  " + Dico.Trad("Default") + ": Yes";
													if (File_LastSelected.InfoStreamOfVideo.Audios[i].Forced)
														this.textBoxStreamInfoAudioSeries.Text += "\r\n  " + Dico.Trad("Forced") + ": Yes";
												}
											}
											else
											{
												this.groupBoxStreamAudioSeries.Visible = false;
											}
										}

										this.groupBoxStreamSubtitleSeries.Visible = (File_LastSelected.InfoStreamOfVideo.SubTitles != null);
										if (File_LastSelected.InfoStreamOfVideo.SubTitles != null)
										{
											if (File_LastSelected.InfoStreamOfVideo.SubTitles.Count > 0)
											{
												this.groupBoxStreamSubtitleSeries.Visible = true;

												this.textBoxStreamInfoSubtitleSeries.Text = File_LastSelected.InfoStreamOfVideo.SubTitles.Count.ToString() + " " + Dico.Trad("Subtitles");
												for (int i = 0; i < File_LastSelected.InfoStreamOfVideo.SubTitles.Count; i++)
												{
													this.textBoxStreamInfoSubtitleSeries.Text += "\r\n\r\n" + Dico.Trad("Subtitle") + " " + (i + 1).ToString() + ":";
													this.textBoxStreamInfoSubtitleSeries.Text += "\r\n  " + Dico.Trad("Format") + ": " + File_LastSelected.InfoStreamOfVideo.SubTitles[i].Format;
													if (File_LastSelected.InfoStreamOfVideo.SubTitles[i].Language != "")
														this.textBoxStreamInfoSubtitleSeries.Text += "\r\n  " + Dico.Trad("Language") + ": " + File_LastSelected.InfoStreamOfVideo.SubTitles[i].Language;
													if (File_LastSelected.InfoStreamOfVideo.SubTitles[i].Default)
														this.textBoxStreamInfoSubtitleSeries.Text += "\r\n  " + Dico.Trad("Default") + ": Yes";
													if (File_LastSelected.InfoStreamOfVideo.SubTitles[i].Forced)
														this.textBoxStreamInfoSubtitleSeries.Text += "\r\n  " + Dico.Trad("Forced") + ": Yes";
												}
											}
											else
											{
												this.groupBoxStreamSubtitleSeries.Visible = false;
											}
										}
									}

									this.labelPathStreamEpisode.Text = File_LastSelected.FullPath;

									// affiche le player
									bool s = true;
									string fullpath = File_LastSelected.FullPath;
									int format3D = 0;
									InfoStreams.StreamVideo video = new InfoStreams.StreamVideo();
									this.ShowPlayer(s, fullpath, format3D, video);

									// affiche le label 
									if (System.IO.File.Exists(File_LastSelected.FullPath))
									{
										ShowXML showe = BaseDeDonnees.Show_Find(File_LastSelected.ShowId);
										if (showe != null)
										{
											// Example: show "Lost", season 1, episode 2, title
											// "Pilot" give "Lost S01E02 - Pilot"; after
											// ValideFileName, any "/" or "\" becomes "-" so the
											// result stays a single file name.
											string normalname = (showe.Name + " S" + File_LastSelected.SeasonNumber.ToString("00") + "E" + File_LastSelected.EpisodeNumber.ToString("00") + " - " + zfeps.Title).ValideFileName().Replace("/", "-").Replace("\\", "-");
											if ((System.IO.Path.GetFileNameWithoutExtension(File_LastSelected.FullPath) != normalname))
											{
												this.labelPathStreamEpisodeConseil.Visible = true;
												this.labelPathStreamEpisodeConseil.Text = normalname + System.IO.Path.GetExtension(File_LastSelected.FullPath);
												// This label's Tag holds the current file path,
												// whereas the film suggestion label holds the target
												// path.
												this.labelPathStreamEpisodeConseil.Tag = File_LastSelected.FullPath;
											}
											else
											{
												this.labelPathStreamEpisodeConseil.Visible = false;
											}
										}
										else
										{
											this.labelPathStreamEpisodeConseil.Visible = false;
										}
									}
									else
									{
										this.labelPathStreamEpisodeConseil.Visible = false;
									}

									this.Rempli_Images_Fanarts_Episode(zfeps);
								}

								// The episode is recorded as selected even when its file record
								// was not found, so the text and preview below still show it.
								Episode_LastSelected = zfeps;

								this.textBoxInfoOverviewSerie.Text = zfeps.Description;
								this.textBoxInfoTitreSerie.Text = zfeps.Title;

								// Example: show 123, season 1, episode 2 use "123_S01E02.jpg", and
								// every episode of that season shares the base layer
								// "123_S01_BaseEpisode.jpg".
								string fichbase = Init.FolderCacheExportSeries + "\\" + zfeps.ShowId.ToString() + "_S" + zfeps.SeasonNumber.ToString("00") + "E" + zfeps.EpisodeNumber.ToString("00") + ".jpg";
								string fichbase2 = Init.FolderCacheExportSeries + "\\" + zfeps.ShowId.ToString() + "_S" + zfeps.SeasonNumber.ToString("00") + "_BaseEpisode.jpg";

								Image imf = null;
								bool regen = false;
								// test des regeneration des menus
								if (Fichiers.Exists(fichbase))
								{
									DateTime lastimg = System.IO.File.GetLastWriteTime(fichbase);
									if (Templates.IsSameTemplates())
									{
										lastwt = lastimg;
									}
									if (zfeps.LastEdit > lastimg | lastimg < lastwt) regen = true;
								}
								else
								{
									regen = true;
								}

								if (regen)
								{
									Image ims = null;
									Image img = null;
									Image imp = null;

									this.Cursor = Cursors.WaitCursor;
									Application.DoEvents();
									Application.DoEvents();

									bool regeb = false;
									// The season base layer is drawn only when its file is missing
									// and is reused as it is otherwise, so a template change does
									// not rebuild it.
									if (!Fichiers.Exists(fichbase2))
									{
										regeb = true;
									}

									if (regeb)
									{
										// generation nouvelle base
										img = Dessin.Series_MakeScreenEpisodeBase(zfeps);
										Application.DoEvents();
										img.Save(fichbase2, System.Drawing.Imaging.ImageFormat.Jpeg);
									}
									else
									{
										// reprendre la base
										img = Dessin.ImageFromFile(fichbase2);
									}

									// mise à jour du specific
									imp = Dessin.Series_MakeScreenEpisodeSpecific(zfeps);

									// mixage des deux
									Image imb = Dessin.AddImageToAnother(img, imp, 0, 0, 0, 0);

									// overview
									ims = Dessin.Series_MakeScreenEpisodeOverview(zfeps);

									// mixage final
									imf = Dessin.AddImageToAnother(imb, ims, 0, 0, 0, 0);

									if (Fichiers.Exists(fichbase))
									{
										System.IO.File.Delete(fichbase);
									}
									// As with films, LastEdit is set before the pause and the save
									// so the next staleness test finds the image newer than the
									// record.
									zfeps.LastEdit = DateTime.Now;
									Thread.Sleep(20);
									imf.Save(fichbase, System.Drawing.Imaging.ImageFormat.Jpeg);
									BaseDeDonnees.Episode_Update(zfeps);

									this.Cursor = Cursors.Default;

									// The intermediate images are disposed once the result is on
									// disk, because the preview is loaded back from the file
									// below.
									ExtensionsMethode.DisposeAndNull(imb);
									ExtensionsMethode.DisposeAndNull(ims);
									ims = null;
									ExtensionsMethode.DisposeAndNull(img);
									img = null;
									ExtensionsMethode.DisposeAndNull(imp);
									imp = null;
									ExtensionsMethode.DisposeAndNull(imf);
									imf = null;
									Application.DoEvents();
								}




								Application.DoEvents();
								// The image is loaded from the cache file whether or not it was
								// just redrawn, and the preview gets a Bitmap copy of it.
								imf = Dessin.ImageFromFile(fichbase);

								Application.DoEvents();
								if (imf != null)
								{
									ExtensionsMethode.DisposeAndNull(this.pictureBoxPreview.BackgroundImage);
									this.pictureBoxPreview.BackgroundImage = null;
									this.pictureBoxPreview.BackgroundImage = new Bitmap(imf);
								}
								Application.DoEvents();

							}
						}

					}

					// Reached when the tag has none of the known prefixes, or when the only match
					// was a person, series or season branch that did nothing else.
					if (!AnyTypeFicheActivated)
					{
						// rien de selectionné, ni film, ni serie, ni saison, ni episode
						this.resetPreview();

						this.groupBoxInfoPerson.Visible = false;
						this.groupBoxInfoVideo.Visible = false;
						this.groupBoxInfoSeries.Visible = false;
					}
				}
				else
				{
					// A selected node with no Tag also clears the preview and hides all three
					// panels.
					this.resetPreview();

					this.groupBoxInfoPerson.Visible = false;
					this.groupBoxInfoVideo.Visible = false;
					this.groupBoxInfoSeries.Visible = false;
				}
			}
			else
			{
				// With no node selected, the panels are hidden but the preview is kept as the
				// reset at the start left it.
				this.groupBoxInfoPerson.Visible = false;
				this.groupBoxInfoVideo.Visible = false;
				this.groupBoxInfoSeries.Visible = false;
			}

			// The wait cursor set at the start, and again by the season and episode branches, is
			// restored here once every branch has finished.
			this.Cursor = Cursors.Default;
		}

	}
}
