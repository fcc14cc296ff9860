namespace DocumentExport
{
    internal partial class DocumentExporter
    {
        /// <summary>Reads the segment of the name-suffix text from position to its end (BuildExportPath keeps the path
        /// when it is ""): the same read as its other version, DocumentUtilities.SolidWorksDocumentHelper.ReadNextSegment.</summary>
        internal static string ReadNameSuffix(object text, ref int position, ref string token)
        {
            return DocumentUtilities.SolidWorksDocumentHelper.ReadNextSegment(text, ref position, ref token);
        }
    }
}
