// Stand-in for the SolidWorks constants the 003 add-in names (only enums not declared elsewhere). The code gives no
// numbers for these: each member is a distinct value in the order the code names them, except
// swCustomInfoSetResult_OK, which is 0 because the code takes Set's 0 as success.
namespace SolidWorks.Interop.swconst
{
    public enum swFileSaveTypes_e { swFileSave = 0, swFileSaveAs = 1, swFileSaveAsCopy = 2, swFileSaveAsCopyAndOpen = 3 }
    public enum swOpenDocOptions_e { swOpenDocOptions_Silent = 1, swOpenDocOptions_ViewOnly = 2, swOpenDocOptions_LoadLightweight = 128 }
    public enum swSaveAsVersion_e { swSaveAsCurrentVersion = 0, swSaveAsDetachedDrawing = 1 }
    public enum swSaveAsOptions_e { swSaveAsOptions_Silent = 1, swSaveAsOptions_Copy = 2, swSaveAsOptions_DetachedDrawing = 4 }
    public enum swComponentSuppressionState_e { swComponentSuppressed = 0, swComponentFullyLightweight = 1, swComponentResolved = 2, swComponentFullyResolved = 3 }
    public enum swCustomInfoType_e { swCustomInfoText = 1 }
    public enum swCustomInfoSetResult_e { swCustomInfoSetResult_OK = 0 }
    public enum swDestroyNotifyType_e { swDestroyNotifyDestroy = 0, swDestroyNotifyHidden = 1 }
}
