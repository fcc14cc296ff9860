// The code's hidden strings are not decoded: every string façade forwards to one placeholder,
// a distinct, identifier-safe text made from the id ("S" + id).
namespace StringResources
{
    internal static class StringTable
    {
        internal static string GetString(int id) { return "S" + id; }
    }
}
namespace Resources
{
    internal static class ResourceLookup
    {
        internal static string GetString(int id) { return StringResources.StringTable.GetString(id); }
        internal static object GetValue(int id) { return StringResources.StringTable.GetString(id); }
        internal static object Lookup(int id) { return StringResources.StringTable.GetString(id); }
        internal static object GetObject(int id) { return StringResources.StringTable.GetString(id); }
        internal static object GetResourceObject(int id) { return StringResources.StringTable.GetString(id); }
    }
}
namespace ResourceProvider
{
    internal static class StringTable
    {
        internal static string GetString(int id) { return StringResources.StringTable.GetString(id); }
    }
    internal static class ResourceLoader
    {
        internal static string GetString(int id) { return StringResources.StringTable.GetString(id); }
        internal static object GetItem(int id) { return StringResources.StringTable.GetString(id); }
    }
}
namespace TextResources
{
    internal static class ResourceStrings
    {
        internal static string GetString(int id) { return StringResources.StringTable.GetString(id); }
    }
}
namespace Localization
{
    internal static class StringTable
    {
        internal static string GetString(int id) { return StringResources.StringTable.GetString(id); }
        internal static object GetObject(int id) { return StringResources.StringTable.GetString(id); }
    }
}
namespace ResourceAccess
{
    internal static class ResourceStrings
    {
        internal static string GetString(int id) { return StringResources.StringTable.GetString(id); }
    }
}
namespace StringTable
{
    internal static class ResourceStrings
    {
        internal static string GetString(int id) { return StringResources.StringTable.GetString(id); }
        internal static object GetValue(int id) { return StringResources.StringTable.GetString(id); }
        internal static string Get(int id) { return StringResources.StringTable.GetString(id); }
    }
}
namespace ResourceStrings2
{
    internal static class ResourceStringTable
    {
        internal static string DecodeStringOne(int id) { return StringResources.StringTable.GetString(id); }
        internal static string DecodeStringOne() { return StringResources.StringTable.GetString(0); }
    }
}
