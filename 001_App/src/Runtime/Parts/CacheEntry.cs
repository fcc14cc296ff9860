// Missing shared class, written from its callers (SolidWorksPropertyTools.PropertyHelper, CutListExport.CutListBuilder,
// PptSolidWorksAddIn.AuthorForm): one named custom-property value read from a document or configuration.
namespace ComboNamespace
{
    internal class CacheEntry
    {
        /// <summary>The property name.</summary>
        internal object Name;
        /// <summary>The property value.</summary>
        internal object Value;
        /// <summary>A sign flag the callers flip (CutListBuilder.SetValue negates it).</summary>
        internal int mbSLl3qBTwQ = 1;

        internal CacheEntry(string name)
        {
            Name = name;
            Value = "";
        }

        internal CacheEntry(string name, string value)
        {
            Name = name;
            Value = value;
        }
    }
}
