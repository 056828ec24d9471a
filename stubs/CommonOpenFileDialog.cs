// Stand-in for the Windows-only Microsoft.WindowsAPICodePack.Dialogs library, which no package
// registry here serves: it hands on to Windows Forms' OpenFileDialog and FolderBrowserDialog.
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum CommonFileDialogResult
    {
        Ok,
        Cancel
    }

    public class CommonOpenFileDialog
    {
        public bool AddToMostRecentlyUsedList { get; set; }
        public bool Multiselect { get; set; }
        public bool IsFolderPicker { get; set; }
        public string[] FileNames { get; private set; }

        public string FileName
        {
            get { return FileNames[0]; }
        }

        /// <summary>
        /// A folder picker chooses one folder; otherwise one file, or several with Multiselect.
        /// </summary>
        public CommonFileDialogResult ShowDialog()
        {
            if (IsFolderPicker)
            {
                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {
                    if (dialog.ShowDialog() != DialogResult.OK)
                        return CommonFileDialogResult.Cancel;
                    FileNames = new string[] { dialog.SelectedPath };
                }
            }
            else
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.Multiselect = Multiselect;
                    if (dialog.ShowDialog() != DialogResult.OK)
                        return CommonFileDialogResult.Cancel;
                    FileNames = dialog.FileNames;
                }
            }
            return CommonFileDialogResult.Ok;
        }
    }
}
