// The member of ResourceLoader that SolidWorksDocumentTools.MainForm calls (its template buttons), written from
// that caller: the path of the template file picked by the button's tag.
namespace SolidWorksAutomation3
{
    internal partial class ResourceLoader
    {
        internal string TitleText = "";

        /// <summary>Takes the picked template file as the title text and opens it.</summary>
        internal void SetTitleText(string path)
        {
            TitleText = path;
            Authoring.ShellHelper.OpenPath(path);
        }
    }
}
