/*
 * Reads the EBML structure of a Matroska file with NEbml and fills an InfoStreams with the
 * duration and one record per track entry of type 1, 2 or 17 (video, audio, subtitle). Each record
 * can hold the language, a codec label from IdCodecToCodecImage, a name, default and forced flags,
 * the frame size, the stereo mode and the channel count. A track whose Format is still empty can
 * get a label by matching its compression settings payload against the SyncWord table. After the
 * scan, audio tracks without a format are labelled from their Name. If one still has none, or an
 * exception escapes the per-element handler, NeedMediaFile is set and the audio list is not
 * assigned.
 */
namespace MyDuneVideo.MKVInfo
{
	using NEbml.Core;
	using NEbml.MkvTitleEdit.Matroska;
	using RavSoft.GoogleTranslator;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.IO;

	public class MKVInfo
	{
		/// <summary>
		/// Member order gives each name the integer of the Matroska StereoMode value, from mono = 0
		/// to the last entry = 14.
		/// </summary>
		public enum StereoMode
		{
			mono,
			side_by_side__left_is_first,
			top__bottom__right_is_first,
			top__bottom__left_is_first,
			checkboard__right_is_first,
			checkboard__left_is_first,
			row_interleaved__right_is_first,
			row_interleaved__left_is_first,
			column_interleaved__right_is_first,
			column_interleaved__left_is_first,
			anaglyph__cyan_red,
			side_by_side__right_is_first,
			anaglyph__green_magenta,
			both_eyes_laced_in_one_Block__left_is_first,
			both_eyes_laced_in_one_Block__right_is_first,
		}

		/// <summary>
		/// The member order must match the entries of SyncWord, because a matching list index is
		/// cast to this enum to produce the label.
		/// </summary>
		private enum SyncWordName
		{
			AC3,
			DTS,
			AAC
		}

		/// <summary>
		/// Each entry is compared with the whole compression settings payload, so the lengths must
		/// match exactly as well as the bytes.
		/// </summary>
		private static List<byte[]> SyncWord = new List<byte[]> {
				new byte[] { 0x0B, 0x77 }, // AC3
				new byte[] { 0x7F,0xFE,0x80,0x01 }, // DTS
				new byte[] { 0x0F, 0xFF }, // AAC
			};

		/// <summary>
		/// Walks Segment, then Info and Tracks, and within Tracks each TrackEntry, one element at a
		/// time. Each value goes into the last record of the array chosen by the current track
		/// type.
		/// </summary>
		public static InfoStreams GetInfoMKV(string pathMKV, out bool NeedMediaFile)
		{
			InfoStreams infoS = new InfoStreams();
			// The arrays start empty and grow by one record per TrackEntry. Their last element is
			// always the track being parsed, which is why every write uses index Length - 1.
			InfoStreams.StreamVideo[] SV = new InfoStreams.StreamVideo[0];
			InfoStreams.StreamAudio[] SA = new InfoStreams.StreamAudio[0];
			InfoStreams.StreamSubTitle[] ST = new InfoStreams.StreamSubTitle[0];

			// Once both flags are set, the segment loop stops, so the remaining top-level elements
			// of the segment are not read.
			bool TreeTrack = false;
			bool TreeInfo = false;
			NeedMediaFile = false;
			try
			{
				using (var stream = File.OpenRead(pathMKV))
				{
					var reader = new NEbml.Core.EbmlReader(stream);
					// If no Segment is found, the lists stay empty and NeedMediaFile stays false.
					if (reader.LocateElement(MatroskaDtd.Segment))
					{
						reader.EnterContainer();
						while (reader.ReadNext())
						{
							if (reader.ElementId == MatroskaDtd.Segment.Info.Identifier)
							{
								reader.EnterContainer();
								while (reader.ReadNext())
								{
									if (reader.ElementId == MatroskaDtd.Segment.Info.Duration.Identifier)
									{
										// The float is taken as milliseconds and truncated to
										// whole seconds. For example, 5400000.0 gives DurationS =
										// 5400.
										TimeSpan ts = System.TimeSpan.FromMilliseconds(reader.ReadFloat());
										infoS.GeneralInfo.DurationS = (int)ts.TotalSeconds;
										TreeInfo = true;
									}
								}
								reader.LeaveContainer();
							}
							else if (reader.ElementId == MatroskaDtd.Tracks.Identifier)
							{
								TreeTrack = true;
								reader.EnterContainer();
								while (reader.ReadNext())
								{
									// An exception inside one Tracks child is caught here, so the
									// scan moves on to the next element instead of abandoning the
									// file.
									try
									{
										if (reader.ElementId == MatroskaDtd.Tracks.TrackEntry.Identifier)
										{
											reader.EnterContainer();
											// Stays -1 until TrackType is read. Elements placed
											// before TrackType in an entry, and entries of any
											// other type, are ignored by every switch below.
											int TypeTrack = -1;
											while (reader.ReadNext())
											{
												if (reader.ElementId == MatroskaDtd.Tracks.TrackEntry.TrackType.Identifier)
												{
													ulong Type = reader.ReadUInt();
													// Matroska track types 1, 2 and 17 map to the
													// internal codes 1 (video), 2 (audio) and 3
													// (subtitle), each adding a new record.
													if (Type == 1) { TypeTrack = 1; SV = SV.ToList().Concat(new InfoStreams.StreamVideo[] { new InfoStreams.StreamVideo("English") }).ToArray(); }
													else if (Type == 2) { TypeTrack = 2; SA = SA.ToList().Concat(new InfoStreams.StreamAudio[] { new InfoStreams.StreamAudio("English") }).ToArray(); }
													else if (Type == 17) { TypeTrack = 3; ST = ST.ToList().Concat(new InfoStreams.StreamSubTitle[] { new InfoStreams.StreamSubTitle("English") }).ToArray(); }
												}

												// Compression settings are inspected only while the
												// current record has no Format. A CodecID read
												// earlier in the entry therefore takes precedence,
												// while one read later overwrites the label found
												// here.
												bool vide = false;
												switch(TypeTrack)
												{
													case 1:
														if(SV[SV.Length-1].Format == "")
														{
															vide = true;
														}
														break;
													case 2:
														if (SA[SA.Length - 1].Format == "")
														{
															vide = true;
														}
														break;
													case 3:
														if (ST[ST.Length - 1].Format == "")
														{
															vide = true;
														}
														break;

												}

												if (vide)
												{
													// The three nested containers below are matched by
													// raw ID values rather than by MatroskaDtd
													// constants.
													if (reader.ElementId == MatroskaDtd.Tracks.TrackEntry.ContentEncodings.Identifier)
													{
														reader.EnterContainer();
														while (reader.ReadNext())
														{
															if (reader.ElementId.Value == (ulong)0x2240)
															{
																reader.EnterContainer();
																while (reader.ReadNext())
																{
																	if (reader.ElementId.Value == 0x1034)
																	{
																		reader.EnterContainer();
																		// Reset for each container at the 0x1034 level. The
																		// element with value 0x254 must come before 0x255 in
																		// it for the payload to be checked.
																		ulong encodingType = 0;
																		while (reader.ReadNext())
																		{
																			if (reader.ElementId.Value == 0x254)
																			{
																				encodingType = reader.ReadUInt();
																			}
																			if (encodingType == 3) // Компрессия
																			{
																				if (reader.ElementId.Value == 0x255)
																				{
																					// Reads at most 255 bytes; ReadBinary returns how
																					// many were actually copied into the buffer.
																					byte[] SyncCode = Enumerable.Repeat((byte)0xFF, 255).ToArray();
																					int LenSyncCode = reader.ReadBinary(SyncCode, 0, 255);
																					if (LenSyncCode > 0)
																					{
																						// b holds exactly the bytes read, so SequenceEqual
																						// succeeds only on an exact match. For example, the
																						// payload 0B 77 matches index 0 and yields "AC3",
																						// while 0B 77 00 matches nothing.
																						byte[] b = Enumerable.Repeat((byte)0xFF, LenSyncCode).ToArray();
																						Array.Copy(SyncCode, 0, b, 0, LenSyncCode);

																						string CodecAudioFormat = "";
																						for (int i = 0; i < SyncWord.Count; i++)
																						{
																							if(b.SequenceEqual(SyncWord[i]))
																							{
																								CodecAudioFormat = ((SyncWordName)i).ToString();
																								break;
																							}
																						}
																						// The label goes to whichever kind of track is
																						// current, video and subtitle included.
																						if (CodecAudioFormat != "")
																						{
																							switch (TypeTrack)
																							{
																								case 1:
																									SV[SV.Length - 1].Format = CodecAudioFormat;
																									break;
																								case 2:
																									SA[SA.Length - 1].Format = CodecAudioFormat;
																									break;
																								case 3:
																									ST[ST.Length - 1].Format = CodecAudioFormat;
																									break;

																							}
																						}
																					}
																				}
																			}
																		}
																		reader.LeaveContainer();
																	}
																}
																reader.LeaveContainer();
															}
														}
														reader.LeaveContainer();
														// Skips the remaining checks, because the current
														// element is the ContentEncodings container that has
														// just been consumed.
														continue;
													}
												}

												if (reader.ElementId == MatroskaDtd.Tracks.TrackEntry.Language.Identifier)
												{
													string Language = reader.ReadUtf();
													// The stored value is whatever the two RavSoft
													// conversions return for the file's three-letter
													// code.
													Language = RavSoft.GoogleTranslator.Translator.LanguageEnumToIdentifierInverse(RavSoft.GoogleTranslator.Translator.ConvertThreeLetterNameToTwoLetterName(Language));
													switch (TypeTrack)
													{
														case 1:
															SV[SV.Length - 1].Language = Language;
															break;
														case 2:
															SA[SA.Length - 1].Language = Language;
															break;
														case 3:
															ST[ST.Length - 1].Language = Language;
															break;

													}
												}
												if (reader.ElementId == MatroskaDtd.Tracks.TrackEntry.CodecID.Identifier)
												{
													// Overwrites any Format set earlier from the
													// compression settings of this entry.
													string CodecID = IdCodecToCodecImage(reader.ReadUtf());
													switch (TypeTrack)
													{
														case 1:
															SV[SV.Length - 1].Format = CodecID;
															break;
														case 2:
															SA[SA.Length - 1].Format = CodecID;
															break;
														case 3:
															ST[ST.Length - 1].Format = CodecID;
															break;

													}
												}
												if (reader.ElementId == MatroskaDtd.Tracks.TrackEntry.Name.Identifier)
												{
													// Kept only for audio tracks; after the scan it is
													// used to guess the format of audio tracks that
													// still have none.
													string Name = reader.ReadUtf();
													switch (TypeTrack)
													{
														case 2:
															SA[SA.Length - 1].Name = Name;
															break;

													}
												}
												if (reader.ElementId == MatroskaDtd.Tracks.TrackEntry.CodecName.Identifier && TypeTrack == 2)
												{
													// Reads and discards the value for audio tracks
													// only.
													reader.ReadUtf();
												}
												if (reader.ElementId == MatroskaDtd.Tracks.TrackEntry.FlagDefault.Identifier)
												{
													// Any non-zero value counts as true. The flag is
													// recorded only for audio and subtitle tracks.
													bool Default = reader.ReadUInt() != 0;
													switch (TypeTrack)
													{
														case 2:
															SA[SA.Length - 1].Default = Default;
															break;
														case 3:
															ST[ST.Length - 1].Default = Default;
															break;

													}
												}

												// Matched by its raw encoded ID rather than by a
												// MatroskaDtd constant, and recorded only for audio
												// and subtitle tracks.
												if (reader.ElementId.EncodedValue == 0x55AA)
												{
													bool flagForced = reader.ReadUInt() != 0;
													switch (TypeTrack)
													{
														case 2:
															SA[SA.Length - 1].Forced = flagForced;
															break;
														case 3:
															ST[ST.Length - 1].Forced = flagForced;
															break;

													}
												}

												if (reader.ElementId == MatroskaDtd.Tracks.TrackEntry.Video.Identifier)
												{
													reader.EnterContainer();
													while (reader.ReadNext())
													{
														// These sizes and the stereo mode go to the last
														// video record, which is the current track when
														// TrackType 1 came earlier in the entry.
														if (reader.ElementId == MatroskaDtd.Tracks.TrackEntry.Video.PixelHeight.Identifier)
														{
															SV[SV.Length - 1].Height = (int)reader.ReadUInt();
														}
														if (reader.ElementId == MatroskaDtd.Tracks.TrackEntry.Video.PixelWidth.Identifier)
														{
															SV[SV.Length - 1].Width = (int)reader.ReadUInt();
														}
														if (reader.ElementId == MatroskaDtd.Tracks.TrackEntry.Video.StereoMode.Identifier)
														{
															SV[SV.Length - 1].StereoMode = (int)reader.ReadUInt();
														}
													}
													reader.LeaveContainer();
												}
												else if (reader.ElementId == MatroskaDtd.Tracks.TrackEntry.Audio.Identifier)
												{
													reader.EnterContainer();
													while (reader.ReadNext())
													{
														if (reader.ElementId == MatroskaDtd.Tracks.TrackEntry.Audio.Channels.Identifier)
														{
															SA[SA.Length - 1].Channels = (int)reader.ReadUInt();
														}
														// Both checks write the same field, so the value
														// read last wins.
														if (reader.ElementId.EncodedValue == 0x9F) // вариант, если mkv не соответствует спецификации
														{
															SA[SA.Length - 1].Channels = (int)reader.ReadUInt();
														}

													}
													reader.LeaveContainer();
												}

											}
											reader.LeaveContainer();
										}
									}
									catch
									{

									}
								}
								reader.LeaveContainer();
							}
							// Checked after every top-level element, so the loop ends as soon as
							// Tracks and a Duration have both been seen.
							if (TreeTrack && TreeInfo) break;
						}
					}
				}
			}
			catch { NeedMediaFile = true; }


			if(SA != null)
			{
				for (int TrackID = 0; TrackID < SA.Length; TrackID++)
				{
					// Example: for Name "English AC3 5.1", IdCodecToCodecImage returns "AC3",
					// which differs from the uppercased name, so Format becomes "AC3".
					if (SA[TrackID].Format == "" && SA[TrackID].Name != "")
					{
						string CodecAudioFormat = IdCodecToCodecImage(SA[TrackID].Name);
						// IdCodecToCodecImage returns the uppercased input when nothing matches,
						// so equality here means no label was found. For example, "Dolby Digital"
						// leaves Format empty.
						if (SA[TrackID].Name.ToUpper() != CodecAudioFormat)
						{
							SA[TrackID].Format = CodecAudioFormat;
						}
					}
					// A single audio track without a format is enough to ask for a media file.
					if (SA[TrackID].Format == "")
					{
						NeedMediaFile = true;
				    }
				}
			}

            // Video and subtitle lists are assigned even after a failed read, so they may hold
            // only the tracks parsed before the failure.
            infoS.Videos = SV.ToList();
			// When NeedMediaFile is set, Audios is left as InfoStreams created it.
			if(!NeedMediaFile)
				infoS.Audios = SA.ToList();
            infoS.SubTitles = ST.ToList();
            return infoS;
		}

		/// <summary>
		/// Returns the label of the first substring match, so check order matters:
		/// "V_MPEG4/ISO/AVC" gives "AVC" because AVC is tested before MPEG4. Without a match
		/// the input comes back uppercased. A null argument throws at ToUpper.
		/// </summary>
		public static string IdCodecToCodecImage(string IdCodec)
		{
			IdCodec = IdCodec.ToUpper();

			if (IdCodec.IndexOf("AVC") > -1) return "AVC";
			// The AAC exclusion lets IDs such as "A_AAC/MPEG4/LC" fall through to the AAC check
			// further down.
			if (IdCodec.IndexOf("MPEG4") > -1 && IdCodec.IndexOf("AAC") == -1) return "MPEG-4 Visual";
			if (IdCodec.IndexOf("MPEG1") > -1) return "MPEG1Video";
			if (IdCodec.IndexOf("MPEG2") > -1 && IdCodec.IndexOf("AAC") == -1) return "MPEG2Video";
			if (IdCodec.IndexOf("REAL") > -1) return "RealVideo";

			// Reached only if no earlier video pattern matched.
			if (IdCodec.IndexOf("V_MS/VFW/FOURCC") > -1) return "MPEG-4 Visual";

			// For example, "A_MPEG/L3" gives "MP3".
			if (IdCodec.IndexOf("MPEG/L3") > -1) return "MP3";
			if (IdCodec.IndexOf("MPEG/L2") > -1) return "MP2";
			if (IdCodec.IndexOf("MPEG/L1") > -1) return "MP1";
			if (IdCodec.IndexOf("PCM") > -1) return "PCM";
			if (IdCodec.IndexOf("AC3") > -1) return "AC3";
			if (IdCodec.IndexOf("AC-3") > -1) return "AC3";
			// Patterns like this can only match free-text track names passed in by the post-scan
			// pass of GetInfoMKV, not codec IDs.
			if (IdCodec.IndexOf("3/2+1") > -1) return "AC3";
			if (IdCodec.IndexOf("3/2/1") > -1) return "AC3";
			if (IdCodec.IndexOf("ALAC") > -1) return "ALAC";
			// AC3 patterns are tested first, so a string containing both "AC3" and "DTS" yields
			// "AC3".
			if (IdCodec.IndexOf("DTS") > -1) return "DTS";
			if (IdCodec.IndexOf("VORBIS") > -1) return "Vorbis";
			if (IdCodec.IndexOf("FLAC") > -1) return "Flac";
			// Tested after every other audio pattern, so AAC IDs that also contain MPEG2 or MPEG4
			// end up here.
			if (IdCodec.IndexOf("AAC") > -1) return "AAC";
			if (IdCodec.IndexOf("UTF8") > -1) return "UTF8 subtitles";
			if (IdCodec.IndexOf("VOBSUB") > -1) return "VobSub subtitles";
			if (IdCodec.IndexOf("PGS") > -1) return "PGS";
			if (IdCodec.IndexOf("S_TEXT/ASS") > -1) return "ASS";

			return IdCodec;
		}
	}
}
