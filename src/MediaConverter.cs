/*
 * Batch media window: the user builds a list of files and folders, then either converts every
 * entry with ffmpeg into a chosen folder or writes MP3 tags to it. Each button handler walks the
 * list in order, expands a folder entry to the files directly inside it, and calls ConvertMedia or
 * SetDefaultTags for each file. All work runs on the UI thread, so Res repaints the status label
 * at once and Wait pumps messages while it pauses. The list box is the only state the handlers
 * share, and they catch exceptions and report them as a status message.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Javi.FFmpeg;
using Microsoft.WindowsAPICodePack.Dialogs;




namespace TCT
{
    public partial class MediaConverter : Form
    {
        public MediaConverter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows a status message. Update repaints the label at once, because the conversion and
        /// tagging loops hold the UI thread and the text would otherwise appear only after they
        /// end.
        /// </summary>
        public void Res(string Result)
        {
            result.Text = Result;
            result.Update();
        }

        /// <summary>
        /// Pauses for about ms milliseconds without freezing the window by spinning on DateTime.Now
        /// and pumping pending messages on each pass. Clicks and other events can run during the
        /// pause, and the loop stays busy until the time has passed.
        /// </summary>
        public void Wait(int ms)
        {
            DateTime init = DateTime.Now;

            while ((DateTime.Now - init).TotalMilliseconds < ms)
            {
                Application.DoEvents(); // allows control to flow back to winform message queue.
            }
        }

        /// <summary>
        /// Runs ffmpeg.exe from the application's startup folder to convert source into target, and
        /// ffmpeg picks the output format from the target's extension. Returns true once Run
        /// returns and false on any exception.
        /// </summary>
        public bool ConvertMedia(string source, string target)
        {
            try
            {
                Console.WriteLine(target);
                using (FFmpeg ffmpeg = new FFmpeg(Application.StartupPath + "\\ffmpeg.exe"))
                {
                    // Both paths are wrapped in double quotes so that names with spaces reach
                    // ffmpeg as single arguments.
                    string args = "-i \"" + source + "\" \"" + target + "\"";
                    Res("Converting " + Path.GetFileNameWithoutExtension(source) + "...");
                    ffmpeg.Run(source, target, args);
                    Res("Successfully converted " + source + "!");
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Tags one audio file from a name, usually the file name without its extension. Both
        /// branches remove bracketed parts and split an "Artist - Title" name. With AdvancedTags
        /// false, it writes the title, performer, an empty album, the current year and scraped
        /// lyrics itself. Otherwise it hides this form and passes the parsed values to
        /// TCTCore.headerForm.InitLyricsPanel. The artist argument is used only when the name has
        /// no hyphen.
        /// </summary>
        public void SetDefaultTags(string fileName, string videoName, bool AdvancedTags, string artist)
        {
            if (!AdvancedTags)
            {
                Res("Adding media tags...");
                TagLib.File file = TagLib.File.Create(fileName);
                string title = videoName;
                int i = 0;
                string lyrics;
                // Removes bracket groups until none remain. For example, "Artist - Song (Official
                // Video)" has '(' at index 14 and ')' at 29, so Remove(14, 16) leaves "Artist -
                // Song ". Because i keeps the last opening bracket seen, nested groups go inner
                // first. A pass that removes nothing, as with a lone '(', breaks out of the loop.
                while (title.Contains("(") || title.Contains(")") || title.Contains("[") || title.Contains("]"))
                {
                    bool removed = false;
                    for (int j = 0; j < title.Length; j++)
                    {
                        if (title[j].Equals('(') || title[j].Equals('['))
                        {
                            i = j;
                        }
                        if (title[j].Equals(')') || title[j].Equals(']'))
                        {
                            title = title.Remove(i, j - i + 1);
                            removed = true;
                        }
                    }
                    if (!removed)
                        break;
                }

                // Splits at the first hyphen and expects a space after it. From "Artist - Song ",
                // the artist collects "Artist -" up to the hyphen, and dropping its last two
                // characters gives "Artist". Removing j + 2 = 9 characters from the title gives
                // "Song ".
                if (title.Contains('-'))
                {
                    artist = "";
                    for (int j = 0; j < title.Length; j++)
                    {
                        artist += title[j];
                        if (title[j].Equals('-'))
                        {
                            title = title.Remove(0, j + 2);
                            artist = artist.Remove(artist.Length - 2, 2);
                            break;
                        }

                    }
                }

                // \p{C} matches Unicode control, format, surrogate, private-use and unassigned
                // characters, which are removed from the tag text.
                file.Tag.Title = Regex.Replace(title, @"\p{C}+", string.Empty);
                // Drops the " - Topic" suffix from the artist name.
                artist = artist.Replace(" - Topic", "");
                file.Tag.Performers = new string[] { Regex.Replace(artist, @"\p{C}+", string.Empty) };
                file.Tag.Album = "";
                // Year is the current year at tagging time, not a value read from the media.
                file.Tag.Year = (uint)DateTime.Now.Year;

                lyrics = "";
                // The lyrics lookup is best effort: any network or parsing exception leaves lyrics
                // empty, and tagging continues.
                try
                {
                    // The search address is the LyricsSearchAddress setting followed by the
                    // cleaned "title artist" query, escaped for use in a URL.
                    string azURL = ConfigurationManager.AppSettings["LyricsSearchAddress"] + Uri.EscapeDataString(Regex.Replace(title, @"\p{C}+", string.Empty) + " " + Regex.Replace(artist, @"\p{C}+", string.Empty));
                    string azURL2 = "";
                    WebClient client = new WebClient();
                    byte[] data = client.DownloadData(azURL);
                    string html = System.Text.Encoding.UTF8.GetString(data);
                    string buffer = "";
                    bool readingLink = false;
                    // Scans the search page one character at a time. Once the buffer holds the
                    // LyricsAddress setting, the buffer is cleared and the following text is
                    // collected until it contains ".html". The first such link therefore becomes
                    // the setting plus the collected path.
                    foreach (char l in html)
                    {
                        buffer += l;
                        if (buffer.Contains(ConfigurationManager.AppSettings["LyricsAddress"]))
                        {
                            buffer = "";
                            readingLink = true;
                        }
                        if (readingLink)
                        {
                            if (buffer.Contains(".html"))
                            {
                                azURL2 = ConfigurationManager.AppSettings["LyricsAddress"] + buffer;
                                break;
                            }
                        }
                    }
                    // An empty azURL2 means no link was found, and the file is saved with no
                    // lyrics.
                    if (azURL2 != "")
                    {
                        data = client.DownloadData(azURL2);
                        html = System.Text.Encoding.UTF8.GetString(data);
                        buffer = "";
                        bool readingLyrics = false;
                        // On the lyrics page, the text after the marker "that. -->" is collected
                        // up to the first "</div>". The closing tag and invisible characters are
                        // then removed, and each <br> becomes a line break.
                        foreach (char l in html)
                        {
                            buffer += l;
                            if (buffer.Contains("that. -->"))
                            {
                                buffer = "";
                                readingLyrics = true;
                            }
                            if (readingLyrics)
                            {
                                if (buffer.Contains("</div>"))
                                {
                                    buffer = buffer.Replace("</div>", String.Empty);
                                    buffer = Regex.Replace(buffer, @"\p{C}+", string.Empty);
                                    buffer = buffer.Replace("<br>", Environment.NewLine);
                                    lyrics = buffer;
                                    break;
                                }
                            }
                        }
                    }
                    client.Dispose();
                }
                catch (Exception)
                {

                }
                // Save writes all the tag changes above to the file on disk.
                file.Tag.Lyrics = lyrics;
                file.Save();
                Res("Media tags added!");
            }
            else
            {
                TagLib.File file = TagLib.File.Create(fileName);
                string title = videoName;
                int i = 0;
                while (title.Contains("(") || title.Contains(")") || title.Contains("[") || title.Contains("]"))
                {
                    bool removed = false;
                    for (int j = 0; j < title.Length; j++)
                    {
                        if (title[j].Equals('(') || title[j].Equals('['))
                        {
                            i = j;
                        }
                        if (title[j].Equals(')') || title[j].Equals(']'))
                        {
                            title = title.Remove(i, j - i + 1);
                            removed = true;
                        }
                    }
                    if (!removed)
                        break;
                }

                if (title.Contains('-'))
                {
                    artist = "";
                    for (int j = 0; j < title.Length; j++)
                    {
                        artist += title[j];
                        if (title[j].Equals('-'))
                        {
                            title = title.Remove(0, j + 2);
                            artist = artist.Remove(artist.Length - 2, 2);
                            break;
                        }

                    }
                }

                // Only this branch removes a ".mp4" text from the title.
                title = title.Replace(".mp4", "");
                artist = artist.Replace(" - Topic", "");

                Res("Awaiting details...");
                // Hides this window while the details panel is prepared; InitLyricsPanel receives
                // this form as an argument.
                Hide();
                TCTCore.headerForm.InitLyricsPanel(new TCTCore.SongTags[] { new TCTCore.SongTags(fileName, title, artist, "", "", "") }, this, false, true, false);
                // Pauses for one second with messages pumped before returning to the caller's
                // loop.
                Wait(1000);
            }

        }

        private void MediaConverter_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Adds each chosen file path to the list as given, and the same path can be added more
        /// than once.
        /// </summary>
        private void addList_Click(object sender, EventArgs e)
        {
            CommonOpenFileDialog openFileDialog = new CommonOpenFileDialog();
            openFileDialog.AddToMostRecentlyUsedList = true;
            openFileDialog.Multiselect = true;
            if (openFileDialog.ShowDialog() == CommonFileDialogResult.Ok)
            {
                foreach (string inputFileToConvert in openFileDialog.FileNames)
                {
                    list.Items.Add(inputFileToConvert);
                }
            }
        }

        /// <summary>
        /// Removes only the single selected entry, and any exception is ignored.
        /// </summary>
        private void removeList_Click(object sender, EventArgs e)
        {
            try
            {
                list.Items.Remove(list.SelectedItem);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Asks for an output folder, then converts every list entry into it as the file name plus
        /// "." plus the format box text, so clip.avi with "mp3" becomes clip.mp3 in that folder.
        /// Cancelling the folder dialog converts nothing. A folder entry converts only the files
        /// directly inside it, and because i counts list entries, those files do not advance the
        /// (i/count) progress.
        /// </summary>
        private void convert_Click(object sender, EventArgs e)
        {
            try
            {
                CommonOpenFileDialog folderBrowserDialog = new CommonOpenFileDialog();
                folderBrowserDialog.AddToMostRecentlyUsedList = true;
                folderBrowserDialog.IsFolderPicker = true;
                if (folderBrowserDialog.ShowDialog() == CommonFileDialogResult.Ok)
                {
                    int i = 0;
                    bool failed = false;
                    foreach (string inputFileToConvert in list.Items)
                    {
                        // get the attributes for the path

                        FileAttributes attr = File.GetAttributes(inputFileToConvert);
                        i++;
                        // determine whether its a directory
                        if ((attr & FileAttributes.Directory) == FileAttributes.Directory)
                        {
                            string[] fl = Directory.GetFiles(inputFileToConvert);
                            foreach (string l in fl)
                            {
                                var targetname = folderBrowserDialog.FileName + "\\" + Path.GetFileNameWithoutExtension(l) + "." + ext.Text;
                                Console.WriteLine(Path.GetFileNameWithoutExtension(l));
                                if (ConvertMedia(l, targetname))
                                    Res("File in folder converted!");
                                else
                                    failed = true;
                            }
                        }
                        else
                        {
                            var targetname = folderBrowserDialog.FileName + "\\" + Path.GetFileNameWithoutExtension(inputFileToConvert) + "." + ext.Text;
                            Console.WriteLine(Path.GetFileNameWithoutExtension(inputFileToConvert));
                            if (ConvertMedia(inputFileToConvert, targetname))
                                Res("File converted! (" + i.ToString() + "/" + list.Items.Count.ToString() + ")");
                            else
                                failed = true;
                        }
                    }

                    // A file that ffmpeg fails to convert shows the failure text at the end. An
                    // exception on any entry, such as a missing path in File.GetAttributes, stops
                    // the rest of the list and shows the failure text instead.
                    Res(failed ? "Some files in list may have failed to convert." : "All files in list successfully converted!");
                }
            }
            catch (Exception)
            {
                Res("Some files in list may have failed to convert.");
            }
        }

        /// <summary>
        /// Adds folder paths rather than files. The handlers expand each folder to the files
        /// directly inside it only when they run, so later changes to its contents are picked up.
        /// </summary>
        private void addFolder_Click(object sender, EventArgs e)
        {
            CommonOpenFileDialog openFileDialog = new CommonOpenFileDialog();
            openFileDialog.AddToMostRecentlyUsedList = true;
            openFileDialog.IsFolderPicker = true;
            openFileDialog.Multiselect = true;
            if (openFileDialog.ShowDialog() == CommonFileDialogResult.Ok)
            {
                foreach (string filePath in openFileDialog.FileNames)
                {
                    list.Items.Add(filePath);
                }
            }
        }

        /// <summary>
        /// Manual tagging passes each file to the details panel through SetDefaultTags with
        /// AdvancedTags true. It then pauses with messages pumped, for 50 ms per file in a folder
        /// and 5000 ms per single listed file, before moving on. An exception stops the remaining
        /// entries and shows the failure text.
        /// </summary>
        private void manualTag_Click(object sender, EventArgs e)
        {
            try
            {
                int i = 0;
                foreach (string inputFileToConvert in list.Items)
                {
                    // get the attributes for the path
                    FileAttributes attr = File.GetAttributes(inputFileToConvert);

                    i++;
                    // determine whether its a directory
                    if ((attr & FileAttributes.Directory) == FileAttributes.Directory)
                    {
                        string[] fl = Directory.GetFiles(inputFileToConvert);
                        foreach (string l in fl)
                        {
                            Console.WriteLine(Path.GetFileNameWithoutExtension(l));
                            SetDefaultTags(l, Path.GetFileNameWithoutExtension(l), true, "");
                            Wait(50);
                            Res("File in folder tagged!");
                        }
                    }
                    else
                    {
                        Console.WriteLine(Path.GetFileNameWithoutExtension(inputFileToConvert));
                        SetDefaultTags(inputFileToConvert, Path.GetFileNameWithoutExtension(inputFileToConvert), true, "");
                        Wait(5000);
                        Res("File tagged! (" + i.ToString() + "/" + list.Items.Count.ToString() + ")");
                    }
                }
                Res("All files in list successfully tagged!");
            }
            catch (Exception)
            {
                Res("Some files in list may have failed to tag.");
            }
        }


        /// <summary>
        /// Smart tagging runs the automatic branch of SetDefaultTags for every file and passes an
        /// empty artist, so the artist comes only from a hyphen in the file name. Progress counts
        /// list entries, so the second of three entries shows "(2/3)". Any exception stops the loop
        /// and reports possible failures.
        /// </summary>
        private void smartTag_Click(object sender, EventArgs e)
        {
            try
            {
                int i = 0;
                foreach (string inputFileToConvert in list.Items)
                {
                    // get the attributes for the path
                    FileAttributes attr = File.GetAttributes(inputFileToConvert);
                    i++;
                    // determine whether its a directory
                    if ((attr & FileAttributes.Directory) == FileAttributes.Directory)
                    {
                        string[] fl = Directory.GetFiles(inputFileToConvert);
                        foreach (string l in fl)
                        {
                            Console.WriteLine(Path.GetFileNameWithoutExtension(l));
                            SetDefaultTags(l, Path.GetFileNameWithoutExtension(l), false, "");
                            Res("File in folder tagged!");
                        }
                    }
                    else
                    {
                        Console.WriteLine(Path.GetFileNameWithoutExtension(inputFileToConvert));
                        SetDefaultTags(inputFileToConvert, Path.GetFileNameWithoutExtension(inputFileToConvert), false, "");
                        Res("File tagged! (" + i.ToString() + "/" + list.Items.Count.ToString() + ")");
                    }
                }
                Res("All files in list successfully tagged!");
            }
            catch (Exception)
            {
                Res("Some files in list may have failed to tag.");
            }
        }
    }
}
