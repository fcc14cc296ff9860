using System.Collections;

namespace SolidWorksNotes
{
    internal partial class NoteItem
    {
        /// <summary>The linked texts already registered; a note whose linked text is listed is not eligible.</summary>
        internal static readonly ArrayList RegisteredItems = new ArrayList();

        internal static object GetRegisteredItems()
        {
            return RegisteredItems;
        }
    }
}
