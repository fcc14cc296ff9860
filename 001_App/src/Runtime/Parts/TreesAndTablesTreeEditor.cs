// Members the outline editor (TreeEditor.MainForm) calls under these names.
using System.Collections.Generic;
using System.Text;

namespace CoreUtilities
{
    internal static partial class ControlEnabler
    {
        /// <summary>The running SolidWorks (null when there is none).</summary>
        internal static object MORNViEtnie => BinderServices.SolidWorksSessionManager.GetSldWorksInstance();
    }
}

namespace ComHelpers
{
    /// <summary>The text file helpers of TextFileTools.TextHelpers2, under the names the outline editor calls.</summary>
    internal partial class ComObjectReleaser
    {
        internal List<string> ReadAllLines(string path, Encoding encoding, bool keepEmptyLines) { return TextFileTools.TextHelpers2.ReadAllLines(path, encoding, keepEmptyLines); }
        internal bool WriteAllText(string path, string text, Encoding encoding) { return TextFileTools.TextHelpers2.WriteTextWithEncoding(path, text, encoding); }
        /// <summary>The text's width in character cells (a wide character counts 2).</summary>
        internal int GetDisplayWidth(string text) { return TextFileTools.TextHelpers2.GetDisplayWidth(text); }
    }
}
