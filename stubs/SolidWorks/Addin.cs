// Stand-in for the SolidWorks add-in contract (swpublished) and the SDK's add-in attribute (SolidWorksTools):
// what a host needs to connect an add-in.
using System;

namespace SolidWorks.Interop.swpublished
{
    public partial interface ISwAddin
    {
        bool ConnectToSW(object ThisSW, int Cookie);
        bool DisconnectFromSW();
    }
}

namespace SolidWorksTools
{
    /// <summary>Title and description under which the host lists an add-in.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class SwAddinAttribute : Attribute
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public bool LoadAtStartup { get; set; }
    }
}
