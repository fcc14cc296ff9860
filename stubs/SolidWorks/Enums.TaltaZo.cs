// Stand-in for the SolidWorks constants the 002 add-in names (only enums not declared elsewhere). The code gives no
// numbers: the members it adds or ORs together are distinct bits, the others distinct values in the order the code
// names them (the selection types take the numbers the selection manager's
// GetSelectedObjectType3 answers); swPropertyManagerPage_Okay is 0 because the code starts the error code at -1 to mean "not written".
namespace SolidWorks.Interop.swconst
{
    public enum swDocTemplateTypes_e { swDocTemplateTypePART = 1, swDocTemplateTypeASSEMBLY = 2, swDocTemplateTypeDRAWING = 4, swDocTemplateTypeINPLACE = 8 }
    public enum swPropertyManagerPageOptions_e { swPropertyManagerOptions_OkayButton = 1, swPropertyManagerOptions_CancelButton = 2 }
    public enum swPropertyManagerPageStatus_e { swPropertyManagerPage_Okay = 0 }
    public enum swAddGroupBoxOptions_e { swGroupBoxOptions_Checkbox = 1, swGroupBoxOptions_Visible = 2, swGroupBoxOptions_Expanded = 4 }
    public enum swAddControlOptions_e { swControlOptions_Visible = 1, swControlOptions_Enabled = 2 }
    public enum swPropertyManagerPageControlType_e
    {
        swControlType_Textbox = 1, swControlType_Checkbox = 2, swControlType_Option = 3, swControlType_Listbox = 4,
        swControlType_Selectionbox = 5, swControlType_Numberbox = 6, swControlType_Combobox = 7
    }
    public enum swPropertyManagerPageControlLeftAlign_e { swControlAlign_LeftEdge = 1 }
    public enum swSelectType_e
    {
        swSelEDGES = 1, swSelFACES = 2, swSelVERTICES = 3, swSelSKETCHPOINTS = 11, swSelDIMENSIONS = 14, swSelNOTES = 15,
        swSelCOMPONENTS = 20
    }
    public enum swNumberboxUnitType_e { swNumberBox_UnitlessDouble = 1 }
}
