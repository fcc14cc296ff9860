using System;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace TreeEditor
{
    /// <summary>
    /// Members MainForm's pieces call and no piece holds: the string façade, the saved control values, and the
    /// insertion of the selected text as a note into the active drawing, placed where the user clicks (the note
    /// follows the mouse through ComputeSketchPoint until the left button goes down).
    /// </summary>
    internal partial class MainForm
    {
        private DMouseEvents_Event placementMouse;

        private string LookupString(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        private void RestoreControlValues(object[] controls, string key)
        {
            SettingsPersistence.SettingsManager.IndexOfKey(controls, key);
        }

        private void StoreControlValues(object[] controls, string key)
        {
            SettingsPersistence.SettingsManager.MatchesControlText(controls, key);
        }

        private void HandleSearchTermClick(object sender, EventArgs e)
        {
            object app = LoadDefaultSettings();
            object model = app == null ? null : GetActiveDocument(app);
            string text = CurrentFilePath.SelectedText;
            if (model == null || GetDocumentType(model) != (int)SolidWorks.Interop.swconst.swDocumentTypes_e.swDocDRAWING || text.Length == 0)
            {
                MessageBox.Show(LookupString(117282), LookupString(117426));
                return;
            }
            EndPlacement();
            openFilter = AddNoteAnnotation((ModelDoc2)model, text, 0, 0);
            object view = GetActiveView(model);
            if (view == null)
            {
                return;
            }
            mathUtility = GetMathUtility2(app);
            selectedNodeKey = GetViewTransform(view);
            placementMouse = (DMouseEvents_Event)GetViewMouse(view);
            AddMouseMoveHandler(placementMouse, new DMouseEvents_MouseMoveNotifyEventHandler(ComputeSketchPoint));
            AddMouseLeftDownHandler(placementMouse, new DMouseEvents_MouseLBtnDownNotifyEventHandler(OnPlacementClick));
        }

        private int OnPlacementClick(int x, int y, int wParam)
        {
            ComputeSketchPoint(x, y, wParam);
            EndPlacement();
            return 0;
        }

        private void EndPlacement()
        {
            if (placementMouse != null)
            {
                RemoveMouseMoveHandler(placementMouse, new DMouseEvents_MouseMoveNotifyEventHandler(ComputeSketchPoint));
                RemoveMouseLeftDownHandler(placementMouse, new DMouseEvents_MouseLBtnDownNotifyEventHandler(OnPlacementClick));
                placementMouse = null;
            }
            openFilter = null;
        }
    }
}
