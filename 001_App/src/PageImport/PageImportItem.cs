using iTextSharp.text;
using iTextSharp.text.pdf;
namespace PageImport
{
    partial class PageImportItem
    {
        internal object Name;
        internal object Value;
        internal object Document;
        internal object Writer;
        /// <summary>
        /// The first argument becomes Value and the second becomes Name, the reverse of the field
        /// order. Both are first set empty and then overwritten, so the arguments are what remain.
        /// </summary>
        internal PageImportItem(string c, string d)
        {
            WarmUpRuntime();
            Name = "";
            Value = "";
            Value = c;
            Name = d;
        }
        static PageImportItem()
        {
            CleanUpResources();
        }
        internal static void WarmUpRuntime()
        {
            Bootstrap2.Loader2.DoNothing();
        }
        internal static bool IsAvailable()
        {
            return true;
        }
        internal static bool IsUnavailable()
        {
            return false;
        }
        internal static void CleanUpResources()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
