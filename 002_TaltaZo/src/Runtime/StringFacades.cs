// The add-in's hidden strings are not decoded: every string façade forwards to one placeholder,
// a distinct, identifier-safe text made from the id ("S" + id).
namespace ResourceHost
{
    internal static class StringTable
    {
        internal static string GetString(int id) { return "S" + id; }
    }
}

namespace Localization
{
    internal static class ResourceLookup
    {
        internal static string GetString(int id) { return ResourceHost.StringTable.GetString(id); }
    }
}

/// <summary>The third set's string façade (SolidWorksPropertyTools, UserNameDialog).</summary>
internal static class StringTable
{
    internal static string GetString(int id) { return ResourceHost.StringTable.GetString(id); }
}
