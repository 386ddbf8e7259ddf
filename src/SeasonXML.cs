/*
 * Plain record for one season of a show, keyed by ShowId and SeasonNumber, with its episode count,
 * image choices, edit time and Extra flags.
 */
using System;
using System.Collections.Generic;

namespace MyDuneVideo
{
    public class SeasonXML
    {
        public int ShowId;
        public int SeasonNumber;
        public int NumberOfEpisode;
        public string ImageSeason_Selected;
        public List<string> List_Images_Saison;
        public string Image_FanartSelected;
        public DateTime LastEdit;
        public Extra_of_Show Extra;
    }
}
