using System.Collections.Generic;
using System.Windows.Forms;

namespace TCT
{
    /// <summary>
    /// The main (header) window: it hosts the media converter and the manual tagging panel.
    /// </summary>
    public partial class Form1 : Form
    {
        private readonly Queue<TCTCore.SongTags> pendingSongs = new Queue<TCTCore.SongTags>();
        private TCTCore.SongTags editedSong;
        private Form lyricsCaller;

        public Form1()
        {
            InitializeComponent();
            TCTCore.headerForm = this;
            MediaConverter converter = new MediaConverter();
            converter.TopLevel = false;
            Controls.Add(converter);
            converter.Show();
            // Autoscaling may have made the converter larger than its designer size.
            ClientSize = converter.Size;
        }

        /// <summary>
        /// Adds songs to the panel's pending songs and shows the panel. The fields show the first
        /// pending song, unless a song is being edited already. The converter, its only caller,
        /// passes the three flags as false, true, false.
        /// </summary>
        public void InitLyricsPanel(TCTCore.SongTags[] songs, Form caller, bool flag1, bool flag2, bool flag3)
        {
            foreach (TCTCore.SongTags song in songs)
                pendingSongs.Enqueue(song);
            lyricsCaller = caller;
            lyricsPanel.Show();
            lyricsPanel.BringToFront();
            if (editedSong == null)
                ShowNextSong();
        }

        private void ShowNextSong()
        {
            editedSong = pendingSongs.Dequeue();
            title.Text = editedSong.Title;
            artist.Text = editedSong.Artist;
            album.Text = editedSong.Album;
            year.Text = editedSong.Year;
            lyrics.Text = editedSong.Lyrics;
        }

        /// <summary>
        /// Writes the edited song's tags to its file, then shows the next pending song; after the
        /// last one the panel hides and the caller comes back. A year that is not a number clears it.
        /// </summary>
        private void save_Click(object sender, System.EventArgs e)
        {
            using (TagLib.File file = TagLib.File.Create(editedSong.FileName))
            {
                file.Tag.Title = title.Text;
                file.Tag.Performers = new string[] { artist.Text };
                file.Tag.Album = album.Text;
                uint songYear;
                file.Tag.Year = uint.TryParse(year.Text, out songYear) ? songYear : 0;
                file.Tag.Lyrics = lyrics.Text;
                file.Save();
            }
            if (pendingSongs.Count > 0)
            {
                ShowNextSong();
                return;
            }
            editedSong = null;
            lyricsPanel.Hide();
            lyricsCaller.Show();
        }
    }
}
