// Members that SheetRenaming.PanelLayoutForm calls and the first commit lacks, each written from its callers.
using System.Drawing;
using System.IO;

namespace ComponentValidation
{
    internal static class ComponentValidator
    {
        /// <summary>True when the text can stand as a document's file name: not empty, no character a file name may not hold
        /// (inferred from its one caller, which picks the panel's valid / invalid status text for the document's name).</summary>
        internal static bool IsValid(object value)
        {
            string text = value as string;
            return !string.IsNullOrEmpty(text) && text.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }
    }
}

namespace swtoolbar.Properties
{
    internal partial class Resources
    {
        // The panel's close-button image (a blank placeholder, as every image here).
        internal static Bitmap GetIcon() { return Placeholder(); }
    }
}

// App.Forms3.SettingsForm creates these two and calls only the members below.
namespace eRDdgWSAUNcv6uYJ4Si
{
    /// <summary>The form's value lookup; nothing of it is called beyond its creation.</summary>
    internal class Yg6dAjSlOcOeQsvW0pP
    {
    }
}

namespace AeG4WZYKSMS5A5TZV9e
{
    /// <summary>The form's text editor for one setting id (the form makes it with 101): it keeps the text handed to it on
    /// load (inferred: the form's one call passes settingControl6's text).</summary>
    internal class yOiEq5YJs37QNHT6WGX
    {
        internal readonly int Id;
        internal string Text = "";

        internal yOiEq5YJs37QNHT6WGX(int id)
        {
            Id = id;
        }

        internal void FgP9F8iVtLL(string text)
        {
            Text = text ?? "";
        }
    }
}
