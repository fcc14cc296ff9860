// Missing shared class, written from its callers (SolidWorksPropertyTools.PropertyHelper, CutListExport.CutListBuilder,
// PptSolidWorksAddIn.AuthorForm): one named custom-property value read from a document or configuration.
namespace ComboNamespace
{
    internal class CacheEntry
    {
        /// <summary>The property name.</summary>
        internal object SX1LlM4myck;
        /// <summary>The property value.</summary>
        internal object wN8Llim5ydo;
        /// <summary>A sign flag the callers flip (CutListBuilder.SetValue negates it).</summary>
        internal int mbSLl3qBTwQ = 1;

        internal CacheEntry(string name)
        {
            SX1LlM4myck = name;
            wN8Llim5ydo = "";
        }

        internal CacheEntry(string name, string value)
        {
            SX1LlM4myck = name;
            wN8Llim5ydo = value;
        }
    }
}
