/*
 * Plain record for one video file of a series: its names and paths, the show, season and episode
 * numbers, and its stream info.
 */
namespace MyDuneVideo
{
    public class FileSerieTV
    {
        public int num=0;
        public string NameFile;
        public string FullPath;
        public string RealFileName;
        public string RealFileExtention;
        public string PathDune;
        public string Name;
        public int ShowId;
        public int SeasonNumber;
        public int EpisodeNumber;
        public InfoStreams InfoStreamOfVideo;
    }
}
