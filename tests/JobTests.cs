/*
 * Tests drive the forms end to end: accepting the licence, converting with ffmpeg, editing tags by
 * hand in the main window's panel, and tagging from a song's name with lyrics served by a local
 * site. xUnit builds a new JobTests for each test, so each test gets its own temporary folder,
 * created in the constructor and deleted in Dispose. Input audio is generated by ffmpeg rather
 * than stored. Controls are reached by their Name through Find.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The forms share one display and TCTCore.headerForm, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TCT.Tests
{
    public class JobTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" format is 32 hex digits without hyphens, so parallel or leftover runs
        /// never share a folder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "tct-tests-" + Guid.NewGuid().ToString("N"));

        public JobTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // Recursive, so the generated audio, text and lyrics files go with the folder.
            Directory.Delete(folder, true);
        }

        // A second of audio made by Debian's ffmpeg, in the format that the name's extension gives.
        private string MakeAudio(string name)
        {
            string path = Path.Combine(folder, name);
            // The path is quoted so a temporary path with spaces stays one argument, and
            // WaitForExit makes sure the file is written before the caller uses it.
            Process.Start("ffmpeg", "-nostdin -loglevel error -f lavfi -i sine=duration=1 \"" + path + "\"").WaitForExit();
            return path;
        }

        private static Control Find(Control parent, string name)
        {
            // Searches all descendants and takes the first match; a name with no control throws
            // IndexOutOfRangeException.
            return parent.Controls.Find(name, true)[0];
        }

        [Fact]
        public void AgreeingWritesTheAgreementAndOpensTheMainWindowInTheFormsPlace()
        {
            // Built with a backslash exactly as agree_Click builds it, so the test reads the same
            // file the form writes.
            string agreement = Application.UserAppDataPath + "\\licenseAgreement.txt";
            // Removes any earlier agreement so the later assertion can only pass on a fresh write;
            // File.Delete does nothing when the file is absent.
            File.Delete(agreement);
            License license = new License();
            license.Show();
            ((Button)Find(license, "agree")).PerformClick();
            Assert.Contains("The user of this software has agreed to the terms and conditions for this software", File.ReadAllText(agreement));
            Assert.False(license.Visible);
            Assert.True(TCTCore.headerForm.Visible);
            // Closing the main window closes the licence form, and so ends the program.
            TCTCore.headerForm.Close();
            // Closing the main window raises its FormClosed handler, which closes the shown
            // licence form, and closing a shown non-modal form disposes it.
            Assert.True(license.IsDisposed);
            File.Delete(agreement);
        }

        [Fact]
        public void ConvertMediaWritesTheTargetAndReportsWhatFfmpegRefuses()
        {
            // ConvertMedia runs ffmpeg.exe beside the running executable: here, the test host.
            string ffmpeg = Application.StartupPath + "/ffmpeg.exe";
            // The link is made only once; later runs reuse it.
            if (!File.Exists(ffmpeg))
                Process.Start("ln", "-s /usr/bin/ffmpeg \"" + ffmpeg + "\"").WaitForExit();
            string source = MakeAudio("song.wav");
            MediaConverter converter = new MediaConverter();

            Assert.True(converter.ConvertMedia(source, folder + "\\song.mp3"));
            Assert.Equal(TagLib.MediaTypes.Audio, TagLib.File.Create(Path.Combine(folder, "song.mp3")).Properties.MediaTypes);

            File.WriteAllText(Path.Combine(folder, "notes.txt"), "not media");
            // A text file is not media, so the conversion is expected to report false rather than
            // throw.
            Assert.False(converter.ConvertMedia(Path.Combine(folder, "notes.txt"), folder + "\\notes.mp3"));

            // Convert reports a file that ffmpeg refuses, once the output folder is picked.
            converter.Show();
            ((ListBox)Find(converter, "list")).Items.Add(Path.Combine(folder, "notes.txt"));
            // ShowDialog pumps messages, so this timer still ticks while the modal folder dialog
            // is open.
            System.Windows.Forms.Timer pick = new System.Windows.Forms.Timer { Interval = 100 };
            // Stopping first keeps the tick from firing twice; the newest open form is taken to be
            // the dialog.
            pick.Tick += delegate
            {
                // The folder dialog opens over the converter; its OK button takes the folder shown.
                pick.Stop();
                ((Button)Application.OpenForms[Application.OpenForms.Count - 1].AcceptButton).PerformClick();
            };
            pick.Start();
            ((Button)Find(converter, "convert")).PerformClick();
            Assert.Equal("Some files in list may have failed to convert.", Find(converter, "result").Text);
        }

        [Fact]
        public void ManualTaggingSavesEachPendingSongInTurnThenBringsTheConverterBack()
        {
            string first = MakeAudio("first.mp3");
            string second = MakeAudio("second.mp3");
            using (Form1 main = new Form1())
            {
                main.Show();
                MediaConverter converter = (MediaConverter)Find(main, "MediaConverter");
                converter.SetDefaultTags(first, "Artist One - First Song (Official Video)", true, "");
                converter.SetDefaultTags(second, "Artist Two - Second Song", true, "");
                Assert.False(converter.Visible);
                // The second song waits while the first is edited.
                Assert.Equal("Artist One", Find(main, "artist").Text);
                // "2001" parses as a uint in save_Click and is stored as year 2001, checked below.
                Find(main, "year").Text = "2001";
                Find(main, "lyrics").Text = "line one";
                ((Button)Find(main, "save")).PerformClick();

                Assert.Equal("Second Song", Find(main, "title").Text);
                Find(main, "album").Text = "An Album";
                // This fails uint.TryParse, so save_Click stores year 0.
                Find(main, "year").Text = "not a year";
                ((Button)Find(main, "save")).PerformClick();
                // After the last pending song, save_Click hides the panel and shows the caller
                // again.
                Assert.False(Find(main, "lyricsPanel").Visible);
                Assert.True(converter.Visible);
            }
            TagLib.Tag tag = TagLib.File.Create(first).Tag;
            // "First Song (Official Video)" loses its bracketed part but keeps the space before
            // it, giving "First Song ".
            Assert.Equal(new object[] { "First Song ", "Artist One", 2001u, "line one" }, new object[] { tag.Title, tag.FirstPerformer, tag.Year, tag.Lyrics });
            tag = TagLib.File.Create(second).Tag;
            Assert.Equal(new object[] { "Second Song", "Artist Two", "An Album", 0u }, new object[] { tag.Title, tag.FirstPerformer, tag.Album, tag.Year });
        }

        [Fact]
        public void SmartTaggingTakesTagsFromTheNameAndLyricsFromTheSite()
        {
            string lyricsFolder = Path.Combine(folder, "lyrics");
            Directory.CreateDirectory(lyricsFolder);
            File.WriteAllText(Path.Combine(lyricsFolder, "Artist - Song.txt"), "First line\nSecond line\n");
            string held = MakeAudio("held.mp3");
            string unknown = MakeAudio("unknown.mp3");
            MediaConverter converter = new MediaConverter();
            // The stand-in lyrics site, on the port that the tests' App.config names.
            using (Process site = Process.Start("python3", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lyrics_site.py") + "\" 8765 \"" + lyricsFolder + "\""))
            {
                // Polls up to 50 times, 100 ms apart, about five seconds, until the port accepts a
                // connection; after that the test goes on regardless.
                for (int tries = 0; tries < 50; tries++)
                {
                    try
                    {
                        new TcpClient("127.0.0.1", 8765).Close();
                        break;
                    }
                    catch (SocketException)
                    {
                        Thread.Sleep(100);
                    }
                }
                converter.SetDefaultTags(held, "Artist - Song (Official Video)", false, "");
                converter.SetDefaultTags(unknown, "Nobody - Unknown Tune", false, "");
                // Killed only after both tagging calls have returned.
                site.Kill();
            }
            TagLib.Tag tag = TagLib.File.Create(held).Tag;
            // The expected year is the current one, and the file's "\n" line ends come back as
            // Environment.NewLine.
            Assert.Equal(new object[] { "Song ", "Artist", (uint)DateTime.Now.Year, "First line" + Environment.NewLine + "Second line" },
                new object[] { tag.Title, tag.FirstPerformer, tag.Year, tag.Lyrics });
            // No link for a song that the site doesn't hold: no lyrics, the other tags still saved.
            tag = TagLib.File.Create(unknown).Tag;
            Assert.Equal(new object[] { "Unknown Tune", "Nobody", null }, new object[] { tag.Title, tag.FirstPerformer, tag.Lyrics });
        }
    }
}
