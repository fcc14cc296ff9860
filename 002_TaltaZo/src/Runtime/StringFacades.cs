// The add-in's hidden strings are not decoded: every string façade forwards to one placeholder,
// a distinct, identifier-safe text made from the id ("S" + id).
namespace ResourceHost
{
    internal static class StringTable
    {
        internal static string GetString(int id) { return "S" + id; }
        internal static string ERdu4BqACX(int id) { return GetString(id); }
    }
}

namespace Localization
{
    internal static class ResourceLookup
    {
        internal static string GetString(int id) { return ResourceHost.StringTable.GetString(id); }
        internal static string px0R6JUSeF(int id) { return ResourceHost.StringTable.GetString(id); }
    }
}

/// <summary>The third set's string façade (SolidWorksPropertyTools, UserNameDialog).</summary>
internal static class StringTable
{
    internal static string BPpwNmKNm8(int id) { return ResourceHost.StringTable.GetString(id); }
    internal static string GetString(int id) { return ResourceHost.StringTable.GetString(id); }
}
