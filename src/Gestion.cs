/*
 * Copies the metadata of a TMDb movie onto a library Video record and derives its file name,
 * stereoscopic 3D type and default artwork selection. When stream information is passed in, it is
 * attached, with an extra entry for a sidecar .srt subtitle file if one exists, and the record is
 * then saved through BaseDeDonnees.UpdateVideo. The two shorter overloads forward null arguments.
 * The movie part or the stream part is then skipped, while the file-name and artwork defaults and
 * the final save still run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;


using TMDbLib.Objects.Search;
using TMDbLib.Objects.General;
using TMDbLib.Objects.Movies;
using TMDbLib.Objects.People;


namespace MyDuneVideo
{
	public class Gestion
	{
        #region Mises à jours des fiches Films

	    public static void UpdateFicheFilms(Video LaVideo, Movie TheMovie)
		{
			Gestion.UpdateFicheFilms(LaVideo, TheMovie, null);
		}
		public static void UpdateFicheFilms(Video LaVideo)
		{
			Gestion.UpdateFicheFilms(LaVideo, null, null);
		}
		public static void UpdateFicheFilms(Video TheVideo, Movie TheMovie, InfoStreams InfosVideo)
		{
			// An Id of 0 is handled like no movie at all: no TMDb field, artwork list, trailer or
			// 3D value is touched.
			if (TheMovie != null && TheMovie.Id != 0)
			{
				TheVideo.OriginalTitle = TheMovie.OriginalTitle;
				TheVideo.Overview = TheMovie.Overview;
				TheVideo.Tagline = TheMovie.Tagline;
			    TheVideo.Id = TheMovie.Id;
			    TheVideo.ImdbId = TheMovie.ImdbId;

                if (TheMovie.Credits != null)
				{
					TheVideo.Id_Index = 0;
				}
				else
				{
					TheVideo.Id_Index = 0;
				}
				
				TheVideo.Popularity = TheMovie.Popularity;
                if (!TheMovie.ReleaseDate.HasValue)
                {
                    // A missing release date becomes DateTime's default value, year 1, and this is
                    // also written back onto the TMDb object passed in.
                    TheMovie.ReleaseDate = new DateTime();
                }
                TheVideo.ReleaseDate = TheMovie.ReleaseDate;
				TheVideo.Title = TheMovie.Title.Trim();
				TheVideo.VoteAverage = TheMovie.VoteAverage;
				TheVideo.VoteCount = TheMovie.VoteCount;
				TheVideo.Adult = TheMovie.Adult;
								
				TheVideo.ProductionCountry = TheMovie.ProductionCountries;

				
				DownloadTrailer.DownloadTrailerOfFilm(TheVideo, false);
								
				Application.DoEvents();	
				//Backdrop
				if (TheMovie.BackdropPath != null)
				{
					// Each image list starts with the movie's main path and then appends the extra
					// images from index 1 on, so a movie with 3 backdrops gets the main path plus
					// backdrops 1 and 2.
					TheVideo.BackdropPath = new List<string>(new string[]{TheMovie.BackdropPath});
				}
				else
				{
					TheVideo.BackdropPath = new List<string>();
				}
				if (TheMovie.Images.Backdrops != null)
				{
					if (TheMovie.Images.Backdrops.Count > 0)
					{						
						for (int Cpt = 1; Cpt < TheMovie.Images.Backdrops.Count; Cpt++)
						{
							TheVideo.BackdropPath.Add(TheMovie.Images.Backdrops[Cpt].FilePath);
						}
					}
				}
			
				//Poster
				if (TheMovie.PosterPath != null)
				{
					TheVideo.PosterPath = new List<string>(new string[]{TheMovie.PosterPath});
				}
				else
				{
					TheVideo.PosterPath = new List<string>();
				}
				if (TheMovie.Images.Posters != null)
				{
					if (TheMovie.Images.Posters.Count > 0)
					{
						for (int Cpt = 1; Cpt < TheMovie.Images.Posters.Count; Cpt++)
						{
							TheVideo.PosterPath.Add(TheMovie.Images.Posters[Cpt].FilePath);
						}
					}
				}
				
				//Genres
				if (TheMovie.Genres.Count > 0)
				{
					TheVideo.Genres = new List<string>(new string[]{TheMovie.Genres[0].Name});
					TheVideo.GenresId = new List<int>(new int[]{TheMovie.Genres[0].Id});
					
					for (int Cpt =1; Cpt < TheMovie.Genres.Count; Cpt++)
					{
						TheVideo.Genres.Add(TheMovie.Genres[Cpt].Name);
						TheVideo.GenresId.Add(TheMovie.Genres[Cpt].Id);
					}

                    #region Sort

                    // Only the names are sorted; GenresId keeps the order TMDb returned.
                    TheVideo.Genres.Sort();

				    #endregion
                }
				else
				{
					TheVideo.Genres = new List<string>();
					TheVideo.GenresId = new List<int>();
				}
				
				if (TheMovie.Trailers != null)
				{
					if (TheMovie.Trailers.Youtube != null)
					{
						if (TheMovie.Trailers.Youtube.Count > 0)
						{
							// Only the first YouTube trailer's source is kept; with no YouTube
							// trailer, the previous Trailer value stays.
							TheVideo.Trailer = (TheMovie.Trailers.Youtube[0].Source);
						}
					}
				}

				#region Stéréoscopique -> Provisoire
				// Any exception in this block, for example from an unusable path, is swallowed,
				// which leaves the file name fields and _3D as they were.
				try
				{
					FileInfo fi = new FileInfo(TheVideo.FullPath);
					TheVideo.RealFileName = fi.Name;
					TheVideo.RealFileExtention = fi.Extension;
				
					// b3D here means "fall back to name-based detection". It is set for a mono MKV
					// track and for every non-MKV file. A side-by-side MKV track stores 1 in _3D
					// directly, a top-bottom one stores 2, and other modes set nothing.
					bool b3D = false;
					if (fi.Extension.ToUpper() == ".MKV")
					{
						MKVInfo.MKVInfo.StereoMode MyStereoMode = MKVInfo.MKVInfo.StereoMode.mono;
						if (TheVideo.InfosVideo.Videos != null)
						{
							MyStereoMode = (MKVInfo.MKVInfo.StereoMode) TheVideo.InfosVideo.Videos[0].StereoMode;
						}
					
						switch(MyStereoMode)
						{
							case MKVInfo.MKVInfo.StereoMode.mono:
								b3D = true;
								break;
							case MKVInfo.MKVInfo.StereoMode.side_by_side__left_is_first:
								TheVideo._3D = 1;
								break;
							case MKVInfo.MKVInfo.StereoMode.side_by_side__right_is_first:
								TheVideo._3D = 1;
								break;
							case MKVInfo.MKVInfo.StereoMode.top__bottom__left_is_first:
								TheVideo._3D = 2;
								break;
							case MKVInfo.MKVInfo.StereoMode.top__bottom__right_is_first:
								TheVideo._3D = 2;
								break;
							default:
								break;
						}
					}
					else
					{
						b3D= true;
					}
					if (b3D)
					{
						b3D = fi.Name.IndexOf("3D") > -1;
						// The search for "3D" is case-sensitive, so "film.3d.mkv" is not detected.
						// The parent folder's name is checked only when the Options3D value is
						// exactly "True", so for "Movies 3D\film.mkv" it depends on that option.
						if ((!b3D) && (Init.Options3D.Value == "True"))
						{
							b3D = new DirectoryInfo(fi.DirectoryName).Name.IndexOf("3D") > -1;
						}
						if (b3D)
						{
							// DefaultType3D picks the code for a name-detected file: "TOB" gives
							// 2, while "SBS" or any other value gives 1.
							switch (Init.Options3D.GetAttributeValue("DefaultType3D"))
							{
								case "SBS":
									TheVideo._3D = 1;
									break;
								case "TOB":
									TheVideo._3D = 2;
									break;
								default:
									TheVideo._3D = 1;
									break;
						}
						}
					}
				}
				catch{}
				#endregion
			}
			// This also runs when no movie was given, so every saved record gets its file name and
			// extension when FileInfo accepts the path.
			if (TheVideo.RealFileName == null)
			{
				try
				{
				FileInfo fi = new FileInfo(TheVideo.FullPath);
				TheVideo.RealFileName = fi.Name;
				TheVideo.RealFileExtention = fi.Extension;
				}
				catch{}
			}
			// A backdrop or poster already chosen is kept; only an empty selection takes the first
			// entry of its list.
			if (TheVideo.BackdropPathSelect == null)
			{
				if (TheVideo.BackdropPath != null)
				{
					if (TheVideo.BackdropPath.Count > 0)
					{
						TheVideo.BackdropPathSelect = TheVideo.BackdropPath[0];
					}
				}
			}
			if (TheVideo.PosterPathSelect == null)
			{
				if (TheVideo.PosterPath != null)
				{
					if (TheVideo.PosterPath.Count > 0)
					{
						TheVideo.PosterPathSelect = TheVideo.PosterPath[0];	
					}
				}
			}
			
			#region Ajouter Sous-titres si il y a un fichier srt
			if (InfosVideo != null)
			{
					FileInfo fi = new FileInfo(TheVideo.FullPath);
					// The sidecar file must share the video's base name, so "D:\Films\Movie.mkv"
					// looks for "D:\Films\Movie.srt", with the path joined by a backslash.
					if (File.Exists(fi.DirectoryName + "\\" + fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length) + ".srt"))
					{
						if (InfosVideo.SubTitles == null)
						{
							InfosVideo.SubTitles = new List<InfoStreams.StreamSubTitle>();
						}
						// Bad becomes true when an existing subtitle format already contains
						// "srt", so calling this again on the same streams does not add a second
						// SRT entry.
						bool Bad = false;
						for (int Cpt = 0; Cpt < InfosVideo.SubTitles.Count; Cpt++)
						{
							if (InfosVideo.SubTitles[Cpt].Format.ToLowerInvariant().IndexOf("srt") > -1)
							{
								Bad = true;
								break;
							}
						}
						if (!Bad)
						{
							InfoStreams.StreamSubTitle Sous_Titre = new InfoStreams.StreamSubTitle(Dico.Trad("From subtitle file") + "\r\n" + Dico.Trad("can not define the language"));
							Sous_Titre.Format = ".SRT";
							InfosVideo.SubTitles.Add(Sous_Titre);
						}
					}
					// The stored streams are replaced only when stream information is passed in;
					// otherwise the record keeps its previous InfosVideo.
					TheVideo.InfosVideo = InfosVideo;			
			}
			#endregion
			BaseDeDonnees.UpdateVideo(TheVideo, "", "", "");
		}
        #endregion
	}
}
