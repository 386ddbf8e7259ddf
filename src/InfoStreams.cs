/*
 * Collects the video, audio and subtitle tracks of a media file, along with its overall duration
 * and format. The path constructor shows progress in the scan window when one is open, then fills
 * its lists from GetInfoStreams. GetInfoStreams reads MKV files with the MKVInfo parser and uses
 * the MediaInfo wrapper for other files, or when that parser sets its out flag. The parameterless
 * constructor gives empty lists for callers that build the data themselves. Each nested struct
 * holds one track, with durations in whole seconds, and a field that cannot be read becomes 0,
 * false or a translated "Unknown".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MediaInfoNET;
using MyDuneVideo.MKVInfo;

namespace MyDuneVideo
{
	/// <summary>
	/// Description résumée de InfoStreams.
	/// </summary>
	public class InfoStreams
	{
		//First Approach: MediaInfo .NET Class (Unmanaged Windows DLL)
		//http://www.codeproject.com/Articles/12838/MediaInfo-Net-Wrapper
		MediaFile InfosOfVideo;
		
		public List<StreamVideo> Videos;
		public List<StreamAudio> Audios;
		public List<StreamSubTitle> SubTitles;
		
		public StreamGeneral GeneralInfo;

		public InfoStreams()
		{
			// Constructeur vide			
			Videos = new List<StreamVideo>();
			Audios = new List<StreamAudio>();
			SubTitles = new List<StreamSubTitle>();
			GeneralInfo = new StreamGeneral();
		}		
		public InfoStreams(string FullPath)
		{
			if (Scanne.FenetreInfo != null)
			{
				Scanne.FenetreInfo.labelInfo1Text = Dico.Trad("Analysing the file:") + " " + System.IO.Path.GetFileName(FullPath);
				Scanne.FenetreInfo.labelInfo2Text = Dico.Trad("Wait results...");
			}
			// A second instance does the work and its lists are taken over by reference, because a
			// constructor cannot replace this with another object.
			InfoStreams InfosTmp = GetInfoStreams(FullPath);
			this.Videos = InfosTmp.Videos;
			this.Audios = InfosTmp.Audios;
			this.SubTitles = InfosTmp.SubTitles;
			
			this.GeneralInfo = InfosTmp.GeneralInfo;
		}	
		
		private InfoStreams GetInfoStreams(string FullPath)
		{
			InfoStreams MyInfosOfVideo = new InfoStreams();
			
			// Only the last four characters are compared, in any letter case, so ".mkv" and ".MKV"
			// both select the MKV parser.
			bool b3DConforme = (FullPath.Substring(FullPath.Length-4, 4).ToUpper() == ".MKV" );
			bool b3DSBS = true;
			MKVInfo.MKVInfo.StereoMode MyStereoMode = MKVInfo.MKVInfo.StereoMode.mono;
			if (b3DConforme)
			{
				MyInfosOfVideo = MKVInfo.MKVInfo.GetInfoMKV(FullPath, out b3DSBS);
				// When the parser sets b3DSBS, the stereo mode of the first video track is kept
				// and the parser's video list is emptied. MediaInfo then rebuilds the video list
				// and appends its audio and subtitle tracks to those the parser returned. Non-MKV
				// files keep b3DSBS true and go straight to MediaInfo.
				if (b3DSBS)
				{
					if (MyInfosOfVideo.Videos.Count > 0)
					{
						MyStereoMode = (MKVInfo.MKVInfo.StereoMode) MyInfosOfVideo.Videos[0].StereoMode;
					}
					MyInfosOfVideo.Videos.Clear();
				}
			}
			
			if (b3DSBS)
			{
				InfosOfVideo = new MediaFile(FullPath);
				// The cast applies before the division, so 5400500 ms becomes 5400 s, with the
				// remainder dropped.
				MyInfosOfVideo.GeneralInfo.DurationS = (int)InfosOfVideo.General.DurationMillis/1000;
				MyInfosOfVideo.GeneralInfo.Format = InfosOfVideo.General.Format;
				
				// Tracks are read only when MediaInfo reports at least one video stream;
				// otherwise, the lists keep what the MKV step left, or stay empty.
				if (InfosOfVideo.Video != null && InfosOfVideo.Video.Count > 0)
				{
					if ((InfosOfVideo.AllStreams != null) && (InfosOfVideo.AllStreams.Count > 0))
					{
						for (int Cpt = 0; Cpt < InfosOfVideo.AllStreams.Count; Cpt++)
						{
							if (InfosOfVideo.AllStreams[Cpt].StreamType == "Video")
							{
								StreamVideo MyVideo = new StreamVideo("");
								// Every MediaInfo video track gets the stereo mode of the first
								// MKV video track, or mono for files that did not go through the
								// parser.
								MyVideo.StereoMode = (int)MyStereoMode;
								
								try{MyVideo.Format = MKVInfo.MKVInfo.IdCodecToCodecImage(InfosOfVideo.AllStreams[Cpt].Properties["Format"].ToString());}
								catch{MyVideo.Format = Dico.Trad("Unknown");}

								// The unit text and spaces are stripped, so "1 920 pixels" becomes
								// 1920; a value that still fails to parse gives 0.
								try{MyVideo.Width = int.Parse(InfosOfVideo.AllStreams[Cpt].Properties["Width"].ToString().Replace(" pixels", "").Replace(" ", ""));}
								catch{MyVideo.Width = 0;}
								
								try{MyVideo.Height = int.Parse(InfosOfVideo.AllStreams[Cpt].Properties["Height"].ToString().Replace(" pixels", "").Replace(" ", ""));}
								catch{MyVideo.Height = 0;}

								// Every video track gets the duration of the first video stream,
								// and every audio track likewise gets that of the first audio
								// stream.
								try{MyVideo.DurationS = (int)InfosOfVideo.Video[0].DurationMillis/1000;}
								catch{MyVideo.DurationS = 0;}

								try{MyVideo.Language = InfosOfVideo.AllStreams[Cpt].Properties["Language"].ToString();}
								catch{MyVideo.Language = Dico.Trad("Unknown");}
								if (MyInfosOfVideo.Videos == null)
								{
									MyInfosOfVideo.Videos = new List<StreamVideo>(new StreamVideo[]{MyVideo});
								}
								else
								{
									MyInfosOfVideo.Videos.Add(MyVideo);
								}
							}
							if (InfosOfVideo.AllStreams[Cpt].StreamType == "Audio")
							{
								StreamAudio MyAudio = new StreamAudio("");
								try{MyAudio.Format = MKVInfo.MKVInfo.IdCodecToCodecImage(InfosOfVideo.AllStreams[Cpt].Properties["Format"].ToString());}
								catch{MyAudio.Format = Dico.Trad("Unknown");}

								// "channels" is removed before "channel", so "6 channels" becomes
								// 6 and not "6s"; a failed parse gives 0.
								try{MyAudio.Channels = int.Parse(InfosOfVideo.AllStreams[Cpt].Properties["Channel(s)"].ToString().Replace(" channels", "").Replace(" channel", ""));}
								catch{MyAudio.Channels = 0;}

								// Any value other than the exact text "No" counts as set, so "Yes"
								// gives true, while a failed read gives false; the subtitle flags
								// below follow the same rule.
								try{MyAudio.Default = InfosOfVideo.AllStreams[Cpt].Properties["Default"].ToString() != "No";}
								catch{MyAudio.Default = false;}
									
								try{MyAudio.Forced = InfosOfVideo.AllStreams[Cpt].Properties["Forced"].ToString() != "No";}
								catch{MyAudio.Forced = false;}				
									
								try{MyAudio.DurationS = (int)InfosOfVideo.Audio[0].DurationMillis/1000;}
								catch{MyAudio.DurationS = 0;}					
								
								try{MyAudio.Language = InfosOfVideo.AllStreams[Cpt].Properties["Language"].ToString();}
								catch{MyAudio.Language = Dico.Trad("Unknown");}

								if (MyInfosOfVideo.Audios == null)
								{
									MyInfosOfVideo.Audios = new List<StreamAudio>(new StreamAudio[]{MyAudio});
								}
								else
								{
									MyInfosOfVideo.Audios.Add(MyAudio);
								}
							}
							if (InfosOfVideo.AllStreams[Cpt].StreamType == "Text")
							{
								StreamSubTitle MySubTitle = new StreamSubTitle("");

								try{MySubTitle.Format = MKVInfo.MKVInfo.IdCodecToCodecImage(InfosOfVideo.AllStreams[Cpt].Properties["Format"].ToString());}
								catch{MySubTitle.Format = Dico.Trad("Unknown");}

								try{MySubTitle.Default = InfosOfVideo.AllStreams[Cpt].Properties["Default"].ToString() != "No";}
								catch{MySubTitle.Default = false;}
									
								try{MySubTitle.Forced = InfosOfVideo.AllStreams[Cpt].Properties["Forced"].ToString() != "No";}
								catch{MySubTitle.Forced = false;}				

								try{MySubTitle.Language = InfosOfVideo.AllStreams[Cpt].Properties["Language"].ToString();}
								catch{MySubTitle.Language = Dico.Trad("Unknown");}

								if (MyInfosOfVideo.SubTitles == null)
								{
									MyInfosOfVideo.SubTitles = new List<InfoStreams.StreamSubTitle>(new StreamSubTitle[]{MySubTitle});
								}
								else
								{
									MyInfosOfVideo.SubTitles.Add(MySubTitle);
								}
							}
						}
					}
				}
			}
			return MyInfosOfVideo;
		}

        #region Structures

		/// <summary>
		/// Description résumée de MyVideo.
		/// </summary>
		public struct StreamVideo
		{
			public string Format;			
			public string Language;
			public int DurationS;
			public int Width;
			public int Height;
			public int StereoMode;
			
            public StreamVideo(string Language)
            {
				Format ="";
				this.Language = Language;
				DurationS = 0;
				Width = 0;
				Height = 0;
				StereoMode = 0;
            }
		}
		/// <summary>
		/// Description résumée de MyAudio.
		/// </summary>
		public struct StreamAudio
		{
			public string Name;
			public string Format;
			public string Language;
			public int DurationS;
			public int Channels;
			public bool Forced;
			public bool Default;
            public StreamAudio(string Language)
            {
            	Name ="";
				Format ="";
				this.Language = Language;
				DurationS = 0;
				Channels = 0;
				Forced = false;
				Default = false;
            }
		}
		/// <summary>
		/// Description résumée de MySubTitle.
		/// </summary>
		public struct StreamSubTitle
		{
			public string Format;
			public string Language;
			public bool Forced;
			public bool Default;
            public StreamSubTitle(string Language)
            {
				Format ="";
				this.Language = Language;
				Forced = false;
				Default = false;
            }
		}

		/// <summary>
		/// Description résumée de StreamGeneral.
		/// </summary>
		public struct StreamGeneral
		{
			public int DurationS;
			public string Format;
			public StreamGeneral(string Language)
			{
				DurationS = 0;
				Format ="";
			}
		}
        #endregion
    }
}
