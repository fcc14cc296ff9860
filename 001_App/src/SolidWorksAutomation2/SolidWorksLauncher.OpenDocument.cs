// Members of SolidWorksLauncher that the document helpers call and that the class lacked, written from their callers.
namespace SolidWorksAutomation2
{
    internal partial class SolidWorksLauncher
    {
        /// <summary>
        /// Opens the document at path in the held application (its type by extension); silent opens it without the
        /// application's prompts. Null when it can't be opened. (The copy SolidWorksDocumentTools.DocumentHelper
        /// calls the session holder's OpenDocument at the same place.)
        /// </summary>
        internal static object GetMember(object path, bool silent)
        {
            return BinderServices.SolidWorksSessionManager.OpenDocument(path, silent);
        }
    }
}
