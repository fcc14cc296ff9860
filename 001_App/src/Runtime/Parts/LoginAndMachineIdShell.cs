// Members that LicenseValidation and FormsApp2 call and the first commit lacks, each written from its callers.
using System.Collections.Generic;

namespace AppHelpers
{
    internal static partial class ShellHelper
    {
        /// <summary>
        /// The startup stage LicenseValidation.LicenseVerifier picks its key suffix by (stage 1: the first suffix).
        /// Nothing in the program sets a stage, so it stays 0.
        /// </summary>
        internal static int StartupStage;

        /// <summary>The default folder of the options dialog and the file browser's first root: the program folder.</summary>
        internal static string GetExecutableFolder() { return AddInHost.AppInstance.GetExecutableFolder(); }
    }
}

namespace ValueComparison
{
    internal partial class TextFileHelper
    {
        /// <summary>The bracketed parts of a pasted licence key ("[KEY]" gives one part, KEY).</summary>
        internal static List<string> SplitKeyParts(object key) { return SplitDelimitedParts(key, '[', ']'); }
    }
}

namespace Startup2
{
    /// <summary>
    /// The custom-property entries that FormsApp2.MainForm's Apply hands on, one part of the "{...}" text at a time.
    /// The list is shared by every instance (the dialog makes a new one for each Apply).
    /// </summary>
    internal class Initializer
    {
        internal static readonly List<string> Entries = new List<string>();

        /// <summary>Adds the entry when it is not listed yet; true when added.</summary>
        internal bool NKcxOMbkKV(string entry)
        {
            if (Entries.Contains(entry))
            {
                return false;
            }
            Entries.Add(entry);
            return true;
        }
    }
}
