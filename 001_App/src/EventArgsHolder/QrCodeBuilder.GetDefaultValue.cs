/*
 * Returns the result of FileUtilities.FileTools.baSL14SCXno, typed as object.
 */
namespace EventArgsHolder
{
    internal partial class QrCodeBuilder
    {
        internal static object GetDefaultValue()
        {
            return FileUtilities.FileTools.baSL14SCXno();
        }
    }
}
