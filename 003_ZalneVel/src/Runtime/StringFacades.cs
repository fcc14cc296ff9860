// The add-in's hidden strings are not decoded: every string façade forwards to one placeholder,
// a distinct, identifier-safe text made from the id ("S" + id).
namespace ResourceHost
{
    internal static class ResourceLookup
    {
        internal static string GetString(int id) { return "S" + id; }
        internal static string GetText(int id) { return GetString(id); }
    }
}

namespace ZalneVel
{
    /// <summary>The user-name dialog's texts (hidden): each member is the placeholder of its name.</summary>
    internal static class RES
    {
        internal static string _50 => "S50";
        internal static string _53 => "S53";
        internal static string _54 => "S54";
        internal static string _148 => "S148";
        internal static string _965 => "S965";
        internal static string _973 => "S973";
        internal static string _1020 => "S1020";
        internal static string _1425 => "S1425";
        internal static string _403_Name => "S403_Name";
        internal static string button1_Name => "Sbutton1_Name";
        internal static string label1_Name => "Slabel1_Name";
        internal static string textBox1_Name => "StextBox1_Name";
        internal static string textBox1_Font => "StextBox1_Font";
    }
}
