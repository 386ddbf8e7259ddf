/*
 * Fetches a subtitle file for a film or a TV-series episode, stores it beside the video with a
 * .srt extension and rewrites it as UTF-8. Both public methods follow the same path: they show a
 * status line, turn the interface language Dico.Language into a three-letter code, and ask a
 * SubtitlesManager for a file matching the video. The result then goes through ReadSubtitleText to
 * settle its encoding. Exceptions in the lookup are swallowed, so callers see only the returned
 * bool. A not-found result shows a message box unless Automatique is true.
 */
using System;
using System.IO;

namespace MyDuneVideo
{
	public class OpenSubtitle
	{
        /// <summary>
        /// Returns true only when a subtitle was fetched and rewritten as UTF-8; false if the video
        /// file is missing, a ".srt" file already exists, or any step fails.
        /// </summary>
        public static bool DownloadSubTitleFilms(Video LaVideo, Boolean Automatique = false)
        {
            Boolean Ok=false;
            // The status text goes to the info window only when one is open; the lookup runs the
            // same way without it.
            if (Scanne.FenetreInfo != null)
            {
                Scanne.FenetreInfo.labelInfo2Text = Dico.Trad("Find subtitles in " + RavSoft.GoogleTranslator.Translator.LanguageEnumToIdentifierInverse(Dico.Language));
            }

            if (System.IO.File.Exists(LaVideo.FullPath))
            {
                // The ".srt" file beside the video marks that subtitles were already fetched, so
                // an existing one skips the download entirely.
                String fileSub = System.IO.Path.ChangeExtension(LaVideo.FullPath, ".srt");
                if (!System.IO.File.Exists(fileSub))
                {
                    // Created before the try, so an exception from its constructor is not caught
                    // here. Nothing is looked up unless its Ready flag is set; otherwise the
                    // method returns false without any message.
                    SubtitlesManager subtitles = new SubtitlesManager();
                    try
                    {
                        // CN is the program's code for Chinese and is not a culture name, so it is
                        // swapped for zh first. ThreeLetterISOLanguageName then gives ISO 639-2
                        // terminology codes such as fra or zho.
                        String Langue = new System.Globalization.CultureInfo(Dico.Language.Replace("CN", "zh")).ThreeLetterISOLanguageName;

                        // Turns terminology codes into the ISO 639-2 bibliographic codes passed to
                        // the lookup: FR gives fra and then fre, and CN gives zho and then chi.
                        // Codes with no entry, such as eng or spa, pass through unchanged.
                        Langue=Langue.Replace("fra", "fre");
                        Langue=Langue.Replace("zho", "chi");
                        Langue=Langue.Replace("nld", "dut");
                        Langue=Langue.Replace("sqi", "alb");
                        Langue=Langue.Replace("hye", "arm");
                        Langue=Langue.Replace("eus", "baq");
                        Langue=Langue.Replace("bod", "tib");
                        Langue=Langue.Replace("mya", "bur");
                        Langue=Langue.Replace("ces", "cze");
                        Langue=Langue.Replace("cym", "wel");
                        Langue=Langue.Replace("deu", "ger");
                        Langue=Langue.Replace("ell", "gre");
                        Langue=Langue.Replace("fas", "per");
                        Langue=Langue.Replace("kat", "geo");
                        Langue=Langue.Replace("isl", "ice");
                        Langue=Langue.Replace("kat", "geo");
                        Langue=Langue.Replace("mkd", "mac");
                        Langue=Langue.Replace("mri", "mao");
                        Langue=Langue.Replace("msa", "may");
                        Langue=Langue.Replace("mya", "bur");
                        Langue=Langue.Replace("ron", "rum");
                        Langue=Langue.Replace("slk", "slo");
                        Langue=Langue.Replace("sqi", "alb");
                        Langue=Langue.Replace("cym", "wel");
                    
                        if (subtitles != null && subtitles.Ready)
                        {
                            // A single video with an empty Is_MultiCD is sent as part 1 of 1. For
                            // a multi-part video, Piste becomes the number of parts in its MultiCD
                            // record (two files give "2"). Num takes the Is_MultiCD value only
                            // when this video's num is among the record's Nums; otherwise Num
                            // stays empty.
                            String Piste = LaVideo.Is_MultiCD;
                            String Num = "";
                            if (Piste == "")
                            {
                                Piste = "1";
                                Num = "1";
                            }
                            else
                            {
                                MultiCD multicd = BaseDeDonnees.Find_MultiCD(LaVideo);
                                Piste = multicd.Nums.Count.ToString();
                                for (int i = 0; i < multicd.Nums.Count; i++)
                                {                                    
                                    if (multicd.Nums[i] == LaVideo.num)
                                        Num = LaVideo.Is_MultiCD;
                                }                                   
                            }

                            // GetSubtitle returns the path of the downloaded file, or an empty
                            // string when nothing matched. ReleaseDate must have a value: reading
                            // Value on an empty date throws, and the outer catch turns that into a
                            // false result.
                            fileSub = subtitles.GetSubtitle(LaVideo.FullPath, Piste, Num, Langue, LaVideo.ImdbId, LaVideo.OriginalTitle, LaVideo.ReleaseDate.Value.Year.ToString());

                            if (fileSub != "")
                            {

                                #region removecodepage
                                /*We read the file*/
                                try
                                {
                                    // The downloaded file is read as UTF-8 when it is valid UTF-8,
                                    // otherwise in the ANSI codepage of the interface language, and
                                    // written back as UTF-8, so the player gets one fixed encoding.
                                    string text = ReadSubtitleText(fileSub);
                                    // The delete and rewrite replace the downloaded file in place
                                    // under the same name, and Application.DoEvents lets pending
                                    // window messages run between them. If reading or writing
                                    // throws, Ok is set to false; a failure after the delete
                                    // leaves no .srt file.
                                    File.Delete(fileSub);
                                    System.Windows.Forms.Application.DoEvents();
                                    File.WriteAllText(fileSub, text, System.Text.Encoding.UTF8);
                                    Ok = true;
                                }
                                catch
                                {
                                    Ok = false;
                                }
                                #endregion removecodepage
                            }
                            else
                            {
                                // Automatique suppresses the message box, so batch runs report a
                                // missing subtitle only through the false return.
                                if (!Automatique) System.Windows.Forms.MessageBox.Show(Dico.Trad("Sorry, but I can't find subtitles in " + Dico.LanguageInClear.ToLower() + " for this film") + ".", Dico.Trad("Can't find subtitles"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                    catch { }
                }
            }
            return Ok;
        }
        /// <summary>
        /// Same flow as DownloadSubTitleFilms, for one episode file. The part and the part count
        /// are always "1", and the title sent is the show name in quotes followed by the episode
        /// title, e.g. "Show" Pilot. The year comes from FirstAired, whose Value throws into the
        /// outer catch when empty.
        /// </summary>
        public static bool DownloadSubTitleSeries_Episode(EpisodeXML Episode, FileSerieTV Fichier, Boolean Automatique = false)
        {
            Boolean Ok = false;
            if (Scanne.FenetreInfo != null)
            {
                Scanne.FenetreInfo.labelInfo2Text = Dico.Trad("Find subtitles in " + RavSoft.GoogleTranslator.Translator.LanguageEnumToIdentifierInverse(Dico.Language));
            }
            // Unlike the film version, the video file is not checked for existence; only an
            // existing ".srt" file skips the work.
            String fileSub = System.IO.Path.ChangeExtension(Fichier.FullPath, ".srt");
            
                if (!System.IO.File.Exists(fileSub))
                {
                    SubtitlesManager subtitles = new SubtitlesManager();
                    try
                    {
                        String Langue = new System.Globalization.CultureInfo(Dico.Language.Replace("CN", "zh")).ThreeLetterISOLanguageName;

                        Langue=Langue.Replace("fra", "fre");
                        Langue=Langue.Replace("zho", "chi");
                        Langue=Langue.Replace("nld", "dut");
                        Langue=Langue.Replace("sqi", "alb");
                        Langue=Langue.Replace("hye", "arm");
                        Langue=Langue.Replace("eus", "baq");
                        Langue=Langue.Replace("bod", "tib");
                        Langue=Langue.Replace("mya", "bur");
                        Langue=Langue.Replace("ces", "cze");
                        Langue=Langue.Replace("cym", "wel");
                        Langue=Langue.Replace("deu", "ger");
                        Langue=Langue.Replace("ell", "gre");
                        Langue=Langue.Replace("fas", "per");
                        Langue=Langue.Replace("kat", "geo");
                        Langue=Langue.Replace("isl", "ice");
                        Langue=Langue.Replace("kat", "geo");
                        Langue=Langue.Replace("mkd", "mac");
                        Langue=Langue.Replace("mri", "mao");
                        Langue=Langue.Replace("msa", "may");
                        Langue=Langue.Replace("mya", "bur");
                        Langue=Langue.Replace("ron", "rum");
                        Langue=Langue.Replace("slk", "slo");
                        Langue=Langue.Replace("sqi", "alb");
                        Langue=Langue.Replace("cym", "wel");

                        if (subtitles != null && subtitles.Ready)
                        {
                            // Looks up the episode's show by ShowId to get the name used in the
                            // title.
                            ShowXML aShow = BaseDeDonnees.Show_Find(Episode.ShowId);
                            fileSub = subtitles.GetSubtitle(Fichier.FullPath, "1", "1", Langue, Episode.ImdbId, "\"" + aShow.Name + "\" "+Episode.Title, Episode.FirstAired.Value.Year.ToString());

                            if (fileSub != "")
                            {
                                #region removecodepage
                                /*We read the file*/
                                try
                                {
                                    // Same re-encoding as for films: the file is deleted and
                                    // rewritten as UTF-8 under its old path.
                                    string text = ReadSubtitleText(fileSub);
                                    File.Delete(fileSub);
                                    System.Windows.Forms.Application.DoEvents();
                                    File.WriteAllText(fileSub, text, System.Text.Encoding.UTF8);
                                    Ok = true;
                                }
                                catch
                                {
                                    Ok = false;
                                }
                                #endregion removecodepage
                            }
                            else
                            {
                                // As for films, only interactive calls show this message.
                                if (!Automatique) System.Windows.Forms.MessageBox.Show(Dico.Trad("Sorry, but I can't find subtitles in " + Dico.LanguageInClear.ToLower() + " for this film") + ".", Dico.Trad("Can't find subtitles"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                    catch { }
                }
            
            return Ok;
        }

        /// <summary>
        /// Reads the whole file into bytes once, so both decoding attempts work on the same data.
        /// The strict UTF8Encoding throws DecoderFallbackException on the first invalid sequence,
        /// which selects the fallback; valid UTF-8, plain ASCII included, is returned as read.
        /// Other exceptions, such as a missing file, pass to the caller's catch.
        /// </summary>
        private static string ReadSubtitleText(string fileSub)
        {
            byte[] bytes = File.ReadAllBytes(fileSub);
            try
            {
                using (StreamReader reader = new StreamReader(new MemoryStream(bytes), new System.Text.UTF8Encoding(false, true)))
                    return reader.ReadToEnd();
            }
            catch (System.Text.DecoderFallbackException)
            {
                // The fallback is the ANSI code page of the interface language, with CN mapped to
                // zh as above: FR gives 1252 and CN gives 936.
                int codePage = new System.Globalization.CultureInfo(Dico.Language.Replace("CN", "zh")).TextInfo.ANSICodePage;
                return System.Text.Encoding.GetEncoding(codePage).GetString(bytes);
            }
        }
    }
}
