// Members of the shared host façade that the tolerance lookup panel (ConfigBrowser) calls.
namespace AddInHost
{
    internal static partial class AppInstance
    {
        /// <summary>Whether the panels hand the fit parts to the host's buttons: the same setting the other lookup panels read.</summary>
        internal static bool na2mh6foeqT() { return SwToolbar2.MainForm.ReadShowGcdSetting(); }
    }
}
