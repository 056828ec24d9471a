namespace TCT
{
    /// <summary>
    /// What the program's forms share: the main (header) window, and the tags of one song.
    /// </summary>
    public static class TCTCore
    {
        public static Form1 headerForm;

        public class SongTags
        {
            public string FileName;
            public string Title;
            public string Artist;
            public string Album;
            public string Year;
            public string Lyrics;

            public SongTags(string fileName, string title, string artist, string album, string year, string lyrics)
            {
                FileName = fileName;
                Title = title;
                Artist = artist;
                Album = album;
                Year = year;
                Lyrics = lyrics;
            }
        }
    }
}
