using System.Collections.Generic;
using SolidWorks.Interop.sldworks;

namespace SolidWorksDocumentTools2
{
  internal partial class DocumentHelpers
  {
    /// <summary>
    /// The root components of the active assembly, or (returnRoots false) its component paths filled into
    /// paths: the same job as DocumentAutomation.SolidWorksDocumentUtils.GetAllComponents.
    /// </summary>
    internal static List<Component2> GetRootComponents(bool returnRoots, ref List<string> paths)
    {
      return DocumentAutomation.SolidWorksDocumentUtils.GetAllComponents(returnRoots, ref paths);
    }
  }
}
