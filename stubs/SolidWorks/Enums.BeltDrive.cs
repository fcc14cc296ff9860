// Stand-in enums for the belt-drive designer: mate types and alignment as its code passes them.
namespace SolidWorks.Interop.swconst
{
    public enum swMateType_e { swMateCOINCIDENT = 0, swMateCONCENTRIC = 1 }
    public enum swMateAlign_e { swMateAlignALIGNED = 0 }
}
