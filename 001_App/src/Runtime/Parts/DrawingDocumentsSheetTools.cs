// Members DrawingSheetTools.MainForm calls that no file holds: two toolbar images (blank placeholders, as
// ResourceImages.cs), the template's ignore keys its Load hands to NoteItem, and the multi-file picker.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace swtoolbar.Properties
{
    internal partial class Resources
    {
        internal static Bitmap q2ebpV8bmh4() { return Placeholder(); }
        internal static Bitmap F3NbpHcvwqY() { return Placeholder(); }
    }
}

namespace SolidWorksNotes
{
    internal partial class NoteItem
    {
        /// <summary>The report template's ignore keys (Settings.RepTemplate_IgnoreKeys), set when a sheet tool loads.</summary>
        internal static object iaKgAqgHtad;
    }
}

namespace FileTools
{
    internal partial class FileHelper
    {
        /// <summary>
        /// Lets the user pick files; returns their paths, or null when the dialog is cancelled. Without a given
        /// folder the dialog starts at the last chosen one, and with rememberFolder the chosen folder is kept.
        /// </summary>
        internal static List<string> YkabohZaggB(object title, object filter, bool multiselect, bool rememberFolder, object initialDirectory)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Multiselect = multiselect;
                dialog.Title = (string)title;
                try
                {
                    if (((string)filter).Length > 0)
                    {
                        dialog.Filter = (string)filter;
                    }
                    dialog.InitialDirectory = ((string)initialDirectory).Length > 0 ? (string)initialDirectory : Factories.SettingsStore2.KY_LastSelPath;
                }
                catch
                {
                }
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
                if (rememberFolder)
                {
                    Factories.SettingsStore2.KY_LastSelPath = Path.GetDirectoryName(dialog.FileName);
                }
                return new List<string>(dialog.FileNames);
            }
        }
    }
}
