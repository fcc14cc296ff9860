// Members that SolidWorksDocumentTools.MainForm calls and the shared classes lack, written from its callers.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace OptionsApp
{
    partial class OptionsForm
    {
        /// <summary>The tool that opened the options (1 drawing automation, 2 document tools).</summary>
        internal int Mode;

        internal OptionsForm(int mode) : this()
        {
            Mode = mode;
        }

        /// <summary>The chosen options as the opening tool shows them: the texts of the checked boxes and buttons, in order.</summary>
        internal object GetResult()
        {
            List<string> chosen = new List<string>();
            foreach (ButtonBase option in Controls.OfType<ButtonBase>().OrderBy(c => c.TabIndex))
            {
                if ((option as CheckBox)?.Checked == true || (option as RadioButton)?.Checked == true)
                {
                    chosen.Add(option.Text);
                }
            }
            return string.Join(";", chosen);
        }
    }
}

namespace SelectionHelpers
{
    internal partial class CutListHelper
    {
        /// <summary>Lets go of a COM reference to the document before its cut list is read again.</summary>
        internal static void ReleaseDocument(object document)
        {
            if (document != null && System.Runtime.InteropServices.Marshal.IsComObject(document))
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(document);
            }
        }
    }
}

namespace FileTools
{
    internal partial class FileHelper
    {
        internal static bool FolderExists(object path)
        {
            return Directory.Exists((string)path);
        }

        /// <summary>Deletes the files of a folder (and of its subfolders unless topDirectoryOnly); a missing folder is skipped.</summary>
        internal static void CleanFiles(object directory, bool topDirectoryOnly)
        {
            foreach (string file in ListFiles(directory, topDirectoryOnly, ""))
            {
                File.Delete(file);
            }
        }

        /// <summary>Deletes the subfolders of a folder (only empty ones when topDirectoryOnly); a missing folder is skipped.</summary>
        internal static void CleanFolders(object directory, bool topDirectoryOnly)
        {
            if (!Directory.Exists((string)directory))
            {
                return;
            }
            foreach (string folder in Directory.GetDirectories((string)directory))
            {
                if (!topDirectoryOnly || Directory.GetFileSystemEntries(folder).Length == 0)
                {
                    Directory.Delete(folder, true);
                }
            }
        }
    }
}
