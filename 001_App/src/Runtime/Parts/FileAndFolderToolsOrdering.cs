// The member FileOrdering.FileNameSorter calls and the first commit lacks, written from its caller.
namespace TextFileTools
{
    internal partial class TextHelpers2
    {
        /// <summary>The sort key of a file name (inferred from its caller, which pads it to ten characters): the digits
        /// of the name without its extension, in order; a name without digits is its own key.</summary>
        internal static string ExtractSortKey(string fileName)
        {
            string name = System.IO.Path.GetFileNameWithoutExtension(fileName ?? "");
            System.Text.StringBuilder digits = new System.Text.StringBuilder();
            foreach (char c in name)
            {
                if (char.IsDigit(c)) digits.Append(c);
            }
            return digits.Length > 0 ? digits.ToString() : name;
        }
    }
}
