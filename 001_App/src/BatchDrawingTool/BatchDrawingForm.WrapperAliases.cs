// Members of BatchDrawingForm that its pieces (ViewDisplay, DuplicateDimensions, Wrappers, FileList) call and no file
// holds. Most are the helpers of BatchDrawingForm.Wrappers.cs under the names the other pieces call them by; the rest are
// written from their callers. The form's fields are declared in its field block (BatchDrawingForm.Fields.cs).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BatchDrawingTool
{
    internal partial class BatchDrawingForm : Form
    {
        private static string GetString(int id) { return (string)ConvertToObject(id); }
        internal static object LookupString(int id) { return ConvertToObject(id); }
        internal static bool StringsEqual(object a, object b) { return AreStringsEqual(a, b); }
        internal static bool StringsDiffer(object a, object b) { return AreStringsDifferent(a, b); }
        internal static bool PathExists(object path) { return FileExists(path); }
        internal static bool PathAvailable(object path) { return DirectoryExists(path); }
        internal static object GetDirectory(object path) { return GetDirectoryPath(path); }
        internal static int ListCount(object list) { return GetListCount(list); }
        internal static int TextLength(object text) { return GetStringLength(text); }
        internal static object ToLowerText(object text) { return ToLowerCase(text); }
        internal static int LastIndexOfChar(object text, char value) { return FindLastIndexOfChar(text, value); }
        internal static object ConcatText(object a, object b) { return ConcatStrings(a, b); }
        internal static object GetItemEnumerator(object items) { return GetElementEnumerator(items); }
        internal static object CurrentItem(object enumerator) { return GetCurrentItem(enumerator); }
        internal static void SetChecked(object item, bool value) { SetMenuItemChecked(item, value); }
        internal static bool IsChecked(object item) { return item is RadioButton ? IsRadioButtonChecked(item) : ((ToolStripMenuItem)item).Checked; }
        internal static void SetItemColor(object item, Color color) { SetItemForeColor(item, color); }
        internal static Color NormalItemColor() { return GetBlackColor(); }
        internal static Color SelectedItemColor() { return GetErrorColor(); }
        internal static int ToInt(object value) { return ConvertToInt(value); }
        internal static void ShowItemDropDown(object item) { ShowDropDownMenu(item); }
        internal static object ErrorMessage(object exception) { return GetExceptionMessage(exception); }
        internal static void WriteLog(object text) { TraceObject(text); }
        internal static void StoreFolderPath(object path) { SetLastSelectedPath(path); }
        internal static object GetDefaultRoot() { return GetLastSelectedPath() ?? ""; }
        internal static void SetDialogRoot(object dialog, object path) { SetSelectedPath(dialog, path); }
        internal static DialogResult ShowFolderDialog(object dialog) { return ShowFileDialog(dialog); }
        internal static object GetBaseFolder() { return AppStorage.UserDataStore.GetExecutableFolder(); }
        internal static bool UseRecentPaths() { return GetLastSelectedPath() != null; }
        /// <summary>Display mode of a drawing view (the level menu: mode, faceted, with edges).</summary>
        internal static bool ExportView(object view, bool useParent, int mode, bool facetted, bool edges) { return SetViewDisplayMode(view, useParent, mode, facetted, edges); }
        /// <summary>Tangent-edge display of a drawing view (the stage menu: 1 visible, 0 removed, 2 with font).</summary>
        internal static void ApplyViewMode(object view, int mode) { ((SolidWorks.Interop.sldworks.IView)view).SetDisplayTangentEdges2(mode); }
        internal static bool IsLicenseCheckDue() { return IsFeatureAvailable(); }
        internal static DateTime CurrentTime() { return GetCurrentDateTime(); }
        internal static void SetStateFlag(string key, bool value) { AppStorage.UserDataStore.Write(key, value); }
        internal static void FlushState(string key) { AppStorage.UserDataStore.Write(key, AppStorage.UserDataStore.ReadFlag(key)); }
        internal static void EndSession() { ExitApplication(DebugChecker.AppHolder.SwApp); }

        internal static object ReadString(int id) { return ConvertToObject(id); }
        internal static object GetActiveConfiguration(object document) { return GetActiveConfiguration2(document); }
        internal static object GetChildren(object component) { return GetChildComponents(component); }
        internal static object GetNextFeature(object feature) { return GetNextFeature2(feature); }
        internal static object GetItems(object listBox) { return GetListItems(listBox); }
        internal static bool HasPrefix(object text, object prefix) { return StartsWithText(text, prefix); }
        internal static bool IsEnabled(object control) { return ((Control)control).Enabled; }
        internal static void SetEnabled(object control, bool value) { ((Control)control).Enabled = value; }
        internal static DialogResult ShowMessage(object text, object caption) { return ShowMessageWithTitle(text, caption); }
        internal static object GetDropTargetState() { return GetHandCursor(); }
        internal static void UpdateDropTarget(object control, object cursor) { SetControlCursor(control, cursor); }
        internal static bool SelectFeature(object feature) { return ((SolidWorks.Interop.sldworks.IFeature)feature).Select2(false, 0); }

        /// <summary>Opens a model or drawing file in the running SolidWorks (type by extension).</summary>
        internal static object OpenDocument(string path)
        {
            string ext = System.IO.Path.GetExtension(path).ToLower();
            int type = ext == ".sldasm" ? 2 : ext == ".slddrw" ? 3 : 1;
            int errors = 0, warnings = 0;
            return DebugChecker.AppHolder.SwApp.OpenDoc6(path, type, 1, "", ref errors, ref warnings);
        }

        /// <summary>Removes the selected entry from the file list.</summary>
        void OnDeleteClick(object sender, EventArgs e)
        {
            if (GetSelectedIndex(fileListBox) == -1) return;
            fileListBox.Items.RemoveAt(GetSelectedIndex(fileListBox));
        }

        /// <summary>Checks the clicked menu item (a click on a checked one unchecks it).</summary>
        void HandleMenuItem(ToolStripMenuItem item) { if (item != null) SetChecked(item, !IsChecked(item)); }

        /// <summary>Keeps the list option chosen with the radio buttons for the next run.</summary>
        void ApplyOption(string option) { AppStorage.UserDataStore.Write(nameof(BatchDrawingForm) + "." + nameof(ApplyOption), option); }

        /// <summary>Open-file dialog: title, filter (or extension), file name and start folder; "" when cancelled.</summary>
        internal static object SelectFile(object title, object filter, object fileName, object folder)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            SetMultiselect(dialog, false);
            SetDialogTitle(dialog, title);
            if (((string)filter).Contains("|")) SetDialogFilter(dialog, filter); else dialog.DefaultExt = (string)filter;
            dialog.FileName = (string)fileName;
            SetInitialDirectory(dialog, folder);
            return ShowFileDialog(dialog) == DialogResult.OK ? GetSelectedFileName(dialog) : "";
        }

        internal static object ReadSetting(object title, object filter, object fileName) { return SelectFile(title, filter, fileName, ""); }
    }
}
