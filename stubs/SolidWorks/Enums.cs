// Stand-in for the SolidWorks constants: only the members the code names, valued as the code's own numbers imply.
namespace SolidWorks.Interop.swconst
{
    public enum swDocumentTypes_e { swDocNONE = 0, swDocPART = 1, swDocASSEMBLY = 2, swDocDRAWING = 3, swDocSDM = 4 }
    public enum swBodyType_e { swSolidBody = 0 }
    public enum swInConfigurationOpts_e { swThisConfiguration = 1 }
}
