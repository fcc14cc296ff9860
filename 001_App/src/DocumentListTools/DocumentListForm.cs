/*
 * Builds a list of document file paths from the running SolidWorks session and shows it through
 * FillGrid. The sources are the active document alone, assembly components, components chosen by a
 * numeric filter, open documents, and documents that the active one references or is referenced
 * by. Each menu click handler only fixes flag arguments for one of a few shared builder methods.
 * Every builder first gets a model or checks for a running app, and returns without touching
 * DocumentPaths when that fails; otherwise it replaces DocumentPaths with a new list and then
 * calls FillGrid. The static helpers each wrap one framework or library call behind object-typed
 * parameters and cast inside, so a wrong argument type shows up only at runtime as an
 * InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BomExport2;
using ConfigurationDialogs;
using DocumentAutomation;
using EmbeddedResources;
using FileTools;
using ModelTools;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SolidWorksAutomation2;
using StringResources;
using TextParsing;
using System.Runtime.CompilerServices;

namespace DocumentListTools
{
    internal partial class DocumentListForm : Form
    {
        /// <summary>
        /// The text fields are filled in the constructor from the string table by numeric id,
        /// before InitializeComponent runs, and are typed as object.
        /// </summary>
        private object text01;
        private object text02;
        private object text03;
        /// <summary>
        /// The constructor first loads this from the string table and then overwrites it with the
        /// caller's key argument. SettingsButton_Click parses it with Convert.ToInt16, so it must
        /// be a decimal string in the range -32768 to 32767.
        /// </summary>
        private object settingsKey;
        /// <summary>
        /// Starts as an empty string and is then replaced by the normalized constructor path.
        /// HasPendingState casts it to string and lowercases it, so it must hold a string.
        /// </summary>
        internal object CurrentPath;
        /// <summary>
        /// Holds the text box the caller passed in. ClearButton_Click empties its text.
        /// </summary>
        internal object OutputTextBox;
        /// <summary>
        /// Starts at -1. Only the value 3 matters in the shown code, where it makes HasPendingState
        /// return true whatever CurrentPath holds.
        /// </summary>
        internal int SelectionState;
        /// <summary>
        /// ClearButton_Click casts this to DataGridView when it is non-null. A null value makes the
        /// clear step skip the grid.
        /// </summary>
        internal object GridControl;
        /// <summary>
        /// Each builder assigns a new list here instead of appending, so the previous result is
        /// discarded. The field stays at its last value whenever a builder returns early.
        /// </summary>
        internal List<string> DocumentPaths;
        /// <summary>
        /// After the settings dialog closes, this is replaced with a new BomExporter2 built from
        /// the same parsed settings key.
        /// </summary>
        internal object PickerDialog;
        private object text04;
        private object text05;
        private object text06;
        private object text07;
        private object text08;
        private object text09;
        private object text10;
        private object text11;
        private object text12;
        private object text13;
        private object text14;
        private object text15;
        private object text16;
        private object text17;
        private object text18;
        private object text19;
        private object text20;
        private object text21;
        private object text22;
        private object text23;
        private object text24;
        private object text25;
        private object text26;
        private object text27;
        private object text28;
        private object text29;
        private object text30;
        private object text31;
        private object text32;
        private object text33;
        private object text34;
        private object text35;
        private object text36;
        private object text37;
        private object text38;
        private object text39;
        private object text40;
        private object text41;
        private object text42;
        /// <summary>
        /// Disposed by Dispose(true) only when it is non-null.
        /// </summary>
        private object components;
        private ToolStripMenuItem element01;
        private ToolStripMenuItem element02;
        private ToolStripMenuItem element03;
        private ToolStripMenuItem element04;
        private ToolStripMenuItem element05;
        private ToolStripMenuItem element06;
        private ToolStripMenuItem element07;
        private ToolStripMenuItem element08;
        private ToolStripMenuItem element09;
        private ToolStripMenuItem element10;
        private ToolStripMenuItem element11;
        private ToolStripMenuItem element12;
        private ToolStripMenuItem element13;
        private ToolStripMenuItem element14;
        private ToolStripMenuItem element15;
        private ToolStripMenuItem element16;
        private ToolStripMenuItem element17;
        private ToolStripMenuItem element18;
        private ToolStripMenuItem element19;
        private ToolStripMenuItem element20;
        private ToolStripMenuItem element21;
        private ToolStripMenuItem element22;
        private ToolStripMenuItem element23;
        private ToolStripMenuItem element24;
        private ToolStripMenuItem element25;
        private ToolStripMenuItem element26;
        private ToolStripMenuItem element27;
        private ToolStripMenuItem element28;
        private ToolStripMenuItem element29;
        private ToolStripMenuItem element30;
        private ToolStripMenuItem element31;
        private ToolStripMenuItem element32;
        private ToolStripMenuItem element33;
        private ToolStripMenuItem element34;
        private object element35;
        internal object ExtraText;
        private object element36;
        private object element37;
        private object element38;
        private object element39;
        private object element40;
        private object element41;
        private object element42;
        private object element43;
        private object element44;
        private object element45;
        private object element46;
        private object element47;
        private object element48;
        private object element49;
        private object element50;
        private object element51;
        private object element52;

        /// <summary>
        /// The order matters. StartApplication runs first, then every string lookup, then
        /// InitializeComponent, and only after that are the caller's text box, path and key stored.
        /// Because textBox is passed by ref but only its current value is copied into
        /// OutputTextBox, a later reassignment of the caller's variable does not reach this form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DocumentListForm(ref TextBox textBox, string path, string key)
        {
            StartApplication();
            text01 = GetResourceString(143242);
            text02 = GetResourceString(143374);
            text03 = GetResourceString(143490);
            settingsKey = GetResourceString(18348);
            CurrentPath = "";
            SelectionState = -1;
            text04 = GetResourceString(143838);
            text05 = GetResourceString(143906);
            text06 = GetResourceString(143974);
            text07 = GetResourceString(144066);
            text08 = GetResourceString(144118);
            text09 = GetResourceString(144170);
            text10 = GetResourceString(144222);
            text11 = GetResourceString(144274);
            text12 = GetResourceString(144342);
            text13 = GetResourceString(144394);
            text14 = GetResourceString(144462);
            text15 = GetResourceString(144530);
            text16 = GetResourceString(144582);
            text17 = GetResourceString(144634);
            text18 = GetResourceString(144726);
            text19 = GetResourceString(144858);
            text20 = GetResourceString(144990);
            text21 = GetResourceString(83488);
            text22 = GetResourceString(145082);
            text23 = GetResourceString(145198);
            text24 = GetResourceString(15570);
            text25 = GetResourceString(145314);
            text26 = GetResourceString(145366);
            text27 = GetResourceString(114728);
            text28 = GetResourceString(145418);
            text29 = GetResourceString(115436);
            text30 = GetResourceString(115316);
            text31 = GetResourceString(115264);
            text32 = GetResourceString(115212);
            text33 = GetResourceString(145510);
            text34 = GetResourceString(115144);
            text35 = GetResourceString(145562);
            text36 = GetResourceString(145630);
            text37 = GetResourceString(145698);
            text38 = GetResourceString(145790);
            text39 = GetResourceString(145858);
            text40 = GetResourceString(145926);
            text41 = GetResourceString(145994);
            text42 = GetResourceString(15970);
            InitializeComponent();
            OutputTextBox = textBox;
            // The path goes through TagListParser.NormalizeInput before it is stored, so
            // HasPendingState compares the normalized form, not the raw argument.
            CurrentPath = ConvertValue(path);
            settingsKey = key;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EmptyHandler(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns true when SelectionState is exactly 3, or when the lowercased CurrentPath equals
        /// string 20510 using ordinal, case-sensitive ==. Only CurrentPath is lowercased, so the
        /// stored string must already be lowercase to ever match. The || short-circuits, so
        /// CurrentPath is read only when SelectionState is not 3. Example: SelectionState -1 and a
        /// path different from that string gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool HasPendingState()
        {
            return SelectionState == 3 || StringEquals(ToLowerString(CurrentPath), GetResourceString(20510));
        }

        /// <summary>
        /// ShowDialog blocks until SettingsForm closes, so the new BomExporter2 is always built
        /// after the user has left the settings dialog, with the same parsed key. The dialog result
        /// is ignored. A non-numeric key throws FormatException before the dialog opens.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SettingsButton_Click(object sender, EventArgs e)
        {
            SettingsForm settingsForm = new SettingsForm(ParseShort(settingsKey));
            ShowFormDialog(settingsForm);
            PickerDialog = new BomExporter2(ParseShort(settingsKey));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ActiveDocumentOnly_Click(object sender, EventArgs e)
        {
            RebuildDocumentList(true);
        }

        /// <summary>
        /// FindOpenModel fills documentType through the ref argument, which starts at -1. With no
        /// model, the method returns, leaving DocumentPaths and the grid unchanged. The active path
        /// is always at index 0. Component paths are appended only for an assembly when activeOnly
        /// is false, with no duplicate check. Example: a part document with activeOnly false yields
        /// a one-entry list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RebuildDocumentList(bool activeOnly)
        {
            int documentType = -1;
            ModelDoc2 model = ActiveDocumentAccess.SolidWorksDocumentHelper.FindOpenModel(ref documentType);
            if (model == null)
            {
                return;
            }
            DocumentPaths = new List<string>();
            DocumentPaths.Add(model.GetPathName());
            if (!activeOnly && documentType == (int)swDocumentTypes_e.swDocASSEMBLY)
            {
                List<string> componentPaths = SolidWorksDocumentUtils.GetAssemblyComponentPaths(model);
                DocumentPaths.AddRange(componentPaths);
            }
            FillGrid();
        }

        /// <summary>
        /// RefreshDocumentList replaces the list that RebuildDocumentList just built, so the grid
        /// ends with the open-document query. The rebuilt list survives only when the refresh
        /// returns early because no SolidWorks app is running.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RebuildAndRefresh_Click(object sender, EventArgs e)
        {
            RebuildDocumentList(false);
            RefreshDocumentList(true, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RebuildWithComponents_Click(object sender, EventArgs e)
        {
            RebuildDocumentList(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadComponents_Click(object sender, EventArgs e)
        {
            LoadReferencedDocuments(false, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadActiveDocument_Click(object sender, EventArgs e)
        {
            LoadReferencedDocuments(true, false);
        }

        /// <summary>
        /// When both flags are false, the result is an empty list and FillGrid still runs. The
        /// active path is inserted at index 0 only when List.Contains does not already find it,
        /// using a case-sensitive comparison. Example: components [A, B] with active C gives [C, A,
        /// B]; if C is already among the components, the order is kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void LoadReferencedDocuments(bool includeActive, bool includeComponents)
        {
            ModelDoc2 model = (ModelDoc2)GetActiveDocument(true);
            if (model == null)
            {
                return;
            }
            DocumentPaths = new List<string>();
            if (includeComponents)
            {
                AssemblyInspector inspector = new AssemblyInspector();
                DocumentPaths = inspector.GetComponentPaths(model);
            }
            if (includeActive)
            {
                string activePath = model.GetPathName();
                if (!DocumentPaths.Contains(activePath))
                {
                    DocumentPaths.Insert(0, activePath);
                }
            }
            FillGrid();
        }

        /// <summary>
        /// The level handlers pass their filter value unchanged to GetFilteredComponentPaths; only
        /// CollectLevelTwoWithActive_Click also adds the active path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CollectLevelTwo_Click(object sender, EventArgs e)
        {
            CollectDocumentPaths(2, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CollectLevelOne_Click(object sender, EventArgs e)
        {
            CollectDocumentPaths(1, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CollectLevelEleven_Click(object sender, EventArgs e)
        {
            CollectDocumentPaths(11, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CollectLevelTwoWithActive_Click(object sender, EventArgs e)
        {
            CollectDocumentPaths(2, true);
        }

        /// <summary>
        /// model.GetType() here is the SolidWorks ModelDoc2 method, which returns the document type
        /// as an int, not System.Object.GetType. Anything other than an assembly returns early. The
        /// active path is inserted at index 0 with no duplicate check, unlike
        /// LoadReferencedDocuments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CollectDocumentPaths(int filter, bool includeActive)
        {
            ModelDoc2 model = (ModelDoc2)GetActiveDocument(true);
            if (model == null || model.GetType() != (int)swDocumentTypes_e.swDocASSEMBLY)
            {
                return;
            }
            AssemblyDoc assembly = (AssemblyDoc)model;
            DocumentPaths = SolidWorksDocumentUtils.GetFilteredComponentPaths(assembly, filter);
            if (includeActive)
            {
                DocumentPaths.Insert(0, model.GetPathName());
            }
            FillGrid();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshListFirst_Click(object sender, EventArgs e)
        {
            RefreshDocumentList(true, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshListSecond_Click(object sender, EventArgs e)
        {
            RefreshDocumentList(false, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshListBoth_Click(object sender, EventArgs e)
        {
            RefreshDocumentList(true, true);
        }

        /// <summary>
        /// Requires a running SolidWorks app, checked through SolidWorksLauncher.HasActiveApp. The
        /// argument order is: first position false, second the second flag, third HasPendingState,
        /// fourth the first flag, fifth false. Example: RefreshListFirst_Click sends (false, false,
        /// pending, true, false).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RefreshDocumentList(bool first, bool second)
        {
            if (!HasActiveDocument())
            {
                return;
            }
            bool pending = HasPendingState();
            DocumentPaths = SolidWorksDocumentUtils.GetOpenDocumentPaths(false, second, pending, first, false);
            FillGrid();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadDocumentsOn_Click(object sender, EventArgs e)
        {
            LoadDocuments(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadDocumentsOff_Click(object sender, EventArgs e)
        {
            LoadDocuments(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RelatedDocuments_Click(object sender, EventArgs e)
        {
            LoadRelatedDocuments(false, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RelatedDocumentsSecond_Click(object sender, EventArgs e)
        {
            LoadRelatedDocuments(false, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RelatedDocumentsFirst_Click(object sender, EventArgs e)
        {
            LoadRelatedDocuments(true, false);
        }

        /// <summary>
        /// When referencing is true, recursive is ignored and GetReferencingPaths is always called
        /// with true. Otherwise recursive goes to GetReferencedPaths. No handler passes both flags
        /// as true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadRelatedDocuments(bool recursive, bool referencing)
        {
            ModelDoc2 model = (ModelDoc2)GetActiveDocument(true);
            if (model == null)
            {
                return;
            }
            AssemblyInspector inspector = new AssemblyInspector();
            if (referencing)
            {
                DocumentPaths = inspector.GetReferencingPaths(model, true);
            }
            else
            {
                DocumentPaths = inspector.GetReferencedPaths(model, recursive);
            }
            FillGrid();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateListFirst_Click(object sender, EventArgs e)
        {
            UpdateDocumentList(true, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateListNone_Click(object sender, EventArgs e)
        {
            UpdateDocumentList(false, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateListBoth_Click(object sender, EventArgs e)
        {
            UpdateDocumentList(true, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateListSecond_Click(object sender, EventArgs e)
        {
            UpdateDocumentList(false, true);
        }

        /// <summary>
        /// The output text is cleared before the null check, so it is emptied even when there is no
        /// grid. DocumentPaths itself is left as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearButton_Click(object sender, EventArgs e)
        {
            SetControlText(OutputTextBox, "");
            if (GridControl == null)
            {
                return;
            }
            ClearGridRows(GetGridRows(GridControl));
        }

        /// <summary>
        /// Each filter handler passes a string-table value as the first argument to
        /// FilterDocuments, or as the second with the first left empty. KeepActiveType_Click and
        /// RemoveActiveType_Click use the same string 20510 that HasPendingState compares against,
        /// in opposite positions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FilterFirstType_Click(object sender, EventArgs e)
        {
            FilterDocuments((string)GetResourceString(9458), "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FilterSecondType_Click(object sender, EventArgs e)
        {
            FilterDocuments((string)GetResourceString(23738), "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void KeepActiveType_Click(object sender, EventArgs e)
        {
            FilterDocuments((string)GetResourceString(20510), "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveActiveType_Click(object sender, EventArgs e)
        {
            FilterDocuments("", (string)GetResourceString(20510));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveSecondType_Click(object sender, EventArgs e)
        {
            FilterDocuments("", (string)GetResourceString(23634));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveTwoTypes_Click(object sender, EventArgs e)
        {
            // Two separate FilterDocuments passes run in sequence, each with an empty first
            // argument; the second works on whatever the first left.
            FilterDocuments("", (string)GetResourceString(146046));
            FilterDocuments("", (string)GetResourceString(146058));
        }

        /// <summary>
        /// The designer container is released only on an explicit dispose, not from a finalizer.
        /// The base form is disposed in both cases.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The runtime runs this before the first instance is built, so EmbeddedResourceLoader is
        /// initialized before the constructor's GetResourceString calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DocumentListForm()
        {
            InitializeStaticData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartApplication()
        {
            Bootstrap2.Loader2.DoNothing();
        }

        /// <summary>
        /// The result is typed as object. The filter handlers cast it to string before passing it
        /// on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceString(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertValue(object value)
        {
            return TagListParser.NormalizeInput(value);
        }

        /// <summary>
        /// String.ToLower uses the current culture. A null value throws NullReferenceException, and
        /// a non-string throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerString(object value)
        {
            return ((string)value).ToLower();
        }

        /// <summary>
        /// Ordinal, case-sensitive comparison. Two nulls compare equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object first, object second)
        {
            return (string)first == (string)second;
        }

        /// <summary>
        /// Convert.ToInt16(string) returns 0 for null, throws FormatException for non-numeric text,
        /// and throws OverflowException outside -32768 to 32767. Example: "40000" overflows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short ParseShort(object value)
        {
            return Convert.ToInt16((string)value);
        }

        /// <summary>
        /// Blocks the caller until the form is closed, then returns how it was closed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object form)
        {
            return ((Form)form).ShowDialog();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object value)
        {
            return ((string)value).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object UnwrapValue(object value)
        {
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocument(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActiveDocument(bool value)
        {
            return ActiveDocumentAccess.SolidWorksDocumentHelper.GetActiveDocument(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasActiveDocument()
        {
            return SolidWorksLauncher.HasActiveApp();
        }

        /// <summary>
        /// The argument must be a List&lt;string&gt;; any other list type fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListCount(object list)
        {
            return ((List<string>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageBox(object text)
        {
            return MessageBox.Show((string)text);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRows(object grid)
        {
            return ((DataGridView)grid).Rows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearGridRows(object rows)
        {
            ((DataGridViewRowCollection)rows).Clear();
        }

        /// <summary>
        /// Returns one array element per line of text; an empty box gives an empty array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextLines(object textBox)
        {
            return ((TextBoxBase)textBox).Lines;
        }

        /// <summary>
        /// File.Exists returns false instead of throwing for null, empty or invalid paths, and when
        /// the caller lacks permission.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            return System.IO.File.Exists((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComValue(object value)
        {
            return FileHelper.GetTypeOrMemberName(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeComMethod(object first, object second)
        {
            return FileHelper.BuildPathFromParts(first, second);
        }

        /// <summary>
        /// DataGridViewRowCollection.Remove throws InvalidOperationException when given the
        /// uncommitted new-record row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveGridRow(object rows, object row)
        {
            ((DataGridViewRowCollection)rows).Remove((DataGridViewRow)row);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object value)
        {
            ((IDisposable)value).Dispose();
        }

        /// <summary>
        /// Each SuspendLayout call must be matched by a ResumeLayout call, because suspensions nest
        /// and layout stays off until the count returns to zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendContainerLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object toolStrip)
        {
            return ((ToolStrip)toolStrip).Items;
        }

        /// <summary>
        /// newItems must be an actual ToolStripItem array; a list or other collection fails the
        /// cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object items, object newItems)
        {
            ((ToolStripItemCollection)items).AddRange((ToolStripItem[])newItems);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOpenIcon()
        {
            return swtoolbar.Properties.Resources.OpenIcon;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripImage(object item, object image)
        {
            ((ToolStripItem)item).Image = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripName(object item, object name)
        {
            ((ToolStripItem)item).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripSize(object item, Size size)
        {
            ((ToolStripItem)item).Size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripText(object item, object text)
        {
            ((ToolStripItem)item).Text = (string)text;
        }

        /// <summary>
        /// Uses +=, so registering the same handler twice makes it run twice per click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripClick(object item, object handler)
        {
            ((ToolStripItem)item).Click += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSaveIcon()
        {
            return swtoolbar.Properties.Resources.SaveIcon;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFolderIcon()
        {
            return swtoolbar.Properties.Resources.FolderIcon;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRefreshIcon()
        {
            return swtoolbar.Properties.Resources.RefreshIcon;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExportIcon()
        {
            return swtoolbar.Properties.Resources.ExportIcon;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDropDownItems(object item)
        {
            return ((ToolStripDropDownItem)item).DropDownItems;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHelpIcon()
        {
            return swtoolbar.Properties.Resources.HelpIcon;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWarningIcon()
        {
            return swtoolbar.Properties.Resources.WarningIcon;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripVisible(object item, bool visible)
        {
            ((ToolStripItem)item).Visible = visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCloseIcon()
        {
            return swtoolbar.Properties.Resources.CloseIcon;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetModelIcon()
        {
            return swtoolbar.Properties.Resources.slddrw;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBrowseIcon()
        {
            return swtoolbar.Properties.Resources.BrowseIcon;
        }

        /// <summary>
        /// Applies to ContainerControl, so the target must be a form or other container, not a
        /// plain control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object control, SizeF dimensions)
        {
            ((ContainerControl)control).AutoScaleDimensions = dimensions;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object control, AutoScaleMode mode)
        {
            ((ContainerControl)control).AutoScaleMode = mode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNamedControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        /// <summary>
        /// Uses +=, so each call adds another Load subscription.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        /// <summary>
        /// Passing true forces an immediate layout of pending changes once the suspension count
        /// reaches zero; false defers it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeContainerLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStaticData()
        {
            EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
