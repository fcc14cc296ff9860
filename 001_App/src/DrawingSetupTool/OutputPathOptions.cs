namespace PathUtilities
{
    /// <summary>
    /// Where DrawingSetupForm writes its output files (class in no file; written from the form's uses): the base folder
    /// from its text box, or the document's own folder when the default-directory box is ticked or no base is set.
    /// </summary>
    internal class OutputPathOptions
    {
        internal string basePath = "";
        internal bool useDefaultDirectory;

        /// <summary>The output path for the document at documentPath with its extension replaced by extension.</summary>
        internal string BuildOutputPath(string documentPath, string extension)
        {
            string folder = useDefaultDirectory || string.IsNullOrEmpty(basePath) ? System.IO.Path.GetDirectoryName(documentPath) : basePath;
            return System.IO.Path.Combine(folder, System.IO.Path.GetFileNameWithoutExtension(documentPath) + extension);
        }
    }
}
