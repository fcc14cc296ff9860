/*
 * A Windows Forms toolbar window that builds a list of SolidWorks document paths and shows it in a
 * grid. Each button or menu handler calls one of five loaders, and each loader replaces the shared
 * DocumentPaths list and then calls RefreshGrid. Four loaders start from the active model and
 * return early when there is none, which leaves the previous list in place. The fifth,
 * RefreshFileFilter, checks for an active session instead. The constructor resolves the display
 * strings before InitializeComponent and stores its three arguments after it. Static one-line
 * wrappers at the end cast object-typed values to their WinForms or SolidWorks types.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SolidWorksToolbar
{
    partial class ToolbarForm : Form
    {
        //Attributes
        object text01;
        object text02;
        object text03;
        /// <summary>
        /// Holds mode text that ParseShort turns into a short. The text must be numeric and within
        /// -32768..32767, or the settings click throws.
        /// </summary>
        object modeValue;
        /// <summary>
        /// Starts as "" in the constructor and is then replaced by the normalized path argument.
        /// </summary>
        internal object FilePath;
        /// <summary>
        /// Holds the TextBox the caller passed in. ClearButton_Click blanks its text.
        /// </summary>
        internal object PathLabel;
        internal int SelectedIndex;
        /// <summary>
        /// Cast to DataGridView when its rows are read. ClearButton_Click skips the grid while this
        /// is null.
        /// </summary>
        internal object ComponentGrid;
        /// <summary>
        /// Every loader swaps in a new list instead of appending, so results never mix across
        /// clicks. It stays null until a loader finds an active model.
        /// </summary>
        internal List<string> DocumentPaths;
        /// <summary>
        /// Replaced by a new BomExporter each time the settings dialog closes, built from the same
        /// parsed mode.
        /// </summary>
        internal object ComponentDialog;
        object text04;
        object text05;
        object text06;
        object text07;
        object text08;
        object text09;
        object text10;
        object text11;
        object text12;
        object text13;
        object text14;
        object text15;
        object text16;
        object text17;
        object text18;
        object text19;
        object text20;
        object text21;
        object text22;
        object text23;
        object text24;
        object text25;
        object text26;
        object text27;
        object text28;
        object text29;
        object text30;
        object text31;
        object text32;
        object text33;
        object text34;
        object text35;
        object text36;
        object text37;
        object text38;
        object text39;
        object text40;
        object text41;
        object text42;
        /// <summary>
        /// Disposed in Dispose(bool) only when disposing is true and this is not null.
        /// </summary>
        object components;
        object control01;
        object control02;
        object control03;
        object control04;
        object control05;
        object control06;
        object control07;
        object control08;
        object control09;
        object control10;
        object control11;
        object control12;
        object control13;
        object control14;
        object control15;
        object control16;
        object control17;
        object control18;
        object control19;
        object control20;
        object control21;
        object control22;
        object control23;
        object control24;
        object control25;
        object control26;
        object control27;
        object control28;
        object control29;
        object control30;
        object control31;
        object control32;
        object control33;
        object control34;
        object control35;
        internal object CurrentView;
        object control36;
        object control37;
        object control38;
        object control39;
        object control40;
        object control41;
        object control42;
        object control43;
        object control44;
        object control45;
        object control46;
        object control47;
        object control48;
        object control49;
        object control50;
        object control51;
        object control52;

        //Constructors
        internal ToolbarForm(ref TextBox c, string d, string e)
        {
            ResetSession();
            text01 = ResolveString(100702);
            text02 = ResolveString(100834);
            text03 = ResolveString(100950);
            // This resolved default is overwritten by the constructor argument at the end of the
            // constructor, so it never survives construction.
            modeValue = ResolveString(8932);
            FilePath = "";
            SelectedIndex = -1;
            text04 = ResolveString(101298);
            text05 = ResolveString(101366);
            text06 = ResolveString(101434);
            text07 = ResolveString(101526);
            text08 = ResolveString(101578);
            text09 = ResolveString(101630);
            text10 = ResolveString(101682);
            text11 = ResolveString(101734);
            text12 = ResolveString(101802);
            text13 = ResolveString(101854);
            text14 = ResolveString(101922);
            text15 = ResolveString(101990);
            text16 = ResolveString(102042);
            text17 = ResolveString(102094);
            text18 = ResolveString(102186);
            text19 = ResolveString(102318);
            text20 = ResolveString(102450);
            text21 = ResolveString(102542);
            text22 = ResolveString(102610);
            text23 = ResolveString(102726);
            text24 = ResolveString(102842);
            text25 = ResolveString(102934);
            text26 = ResolveString(102986);
            text27 = ResolveString(103038);
            text28 = ResolveString(103090);
            text29 = ResolveString(103182);
            text30 = ResolveString(103234);
            text31 = ResolveString(103286);
            text32 = ResolveString(103338);
            text33 = ResolveString(103390);
            text34 = ResolveString(103442);
            text35 = ResolveString(103510);
            text36 = ResolveString(103578);
            text37 = ResolveString(103646);
            text38 = ResolveString(103738);
            text39 = ResolveString(103806);
            text40 = ResolveString(103874);
            text41 = ResolveString(103942);
            text42 = ResolveString(103994);
            InitializeComponent();
            // c is passed by ref but only read. The caller's variable is never reassigned here.
            PathLabel = c;
            FilePath = NormalizeFilePath(d);
            modeValue = e;
        }

        //Members
        void ToolbarForm_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// ShowDialog blocks until the settings form closes, and its result is ignored. The
        /// exporter is then rebuilt unconditionally, and modeValue is parsed again for it.
        /// </summary>
        void SettingsButton_Click(object sender, EventArgs e)
        {
            ConfigurationDialogs.SettingsForm settingsForm = new ConfigurationDialogs.SettingsForm(ParseShort(modeValue));
            ShowFormDialog(settingsForm);
            ComponentDialog = new BomExport3.BomExporter(ParseShort(modeValue));
        }
        void ActiveDocumentButton_Click(object sender, EventArgs e)
        {
            // true keeps only the active document's path, even when that document is an assembly.
            LoadDocumentPaths(true);
        }
        /// <summary>
        /// The helper fills docType through ref from its -1 start. With c false and an assembly
        /// active, the component paths follow the assembly's own path. For example, an assembly
        /// whose helper returns two components gives the list [assembly, comp1, comp2].
        /// </summary>
        internal void LoadDocumentPaths(bool c)
        {
            int docType = -1;
            ModelDoc2 model = ActiveDocHost.SolidWorksDocumentHelper.GetActiveDocumentWithPath(ref docType);
            if (model == null)
            {
                // Returns before DocumentPaths or the grid is touched, so the grid keeps showing
                // the previous result.
                return;
            }
            DocumentPaths = new List<string>();
            DocumentPaths.Add(model.GetPathName());
            if (!c && docType == (int)swDocumentTypes_e.swDocASSEMBLY)
            {
                List<string> componentPaths = SolidWorksDocumentTools2.DocumentHelpers.GetAssemblyComponentPaths(model);
                DocumentPaths.AddRange(componentPaths);
            }
            RefreshGrid();
        }
        void ActiveAndOpenButton_Click(object sender, EventArgs e)
        {
            // If IsAssemblyMode returns true, the second call replaces DocumentPaths with the
            // open-document list, and the grid refreshes twice. The first result is left only when
            // there is no active session.
            LoadDocumentPaths(false);
            RefreshFileFilter(true, true);
        }
        void ActiveWithComponentsButton_Click(object sender, EventArgs e)
        {
            LoadDocumentPaths(false);
        }
        void ComponentsButton_Click(object sender, EventArgs e)
        {
            UpdateRecentList(false, true);
        }
        void ActiveOnlyButton_Click(object sender, EventArgs e)
        {
            UpdateRecentList(true, false);
        }
        /// <summary>
        /// c puts the active model's path first, and d fills the list from a dependency scan. For
        /// example, (true, false) gives just [model path]. (false, true) gives the scan result as
        /// returned.
        /// </summary>
        internal void UpdateRecentList(bool c, bool d)
        {
            ModelDoc2 model = (ModelDoc2)GetActiveModel(true);
            if (model == null)
            {
                return;
            }
            DocumentPaths = new List<string>();
            if (d)
            {
                AssemblyDependencies.DependencyScanner scanner = new AssemblyDependencies.DependencyScanner();
                // The scanner's returned list becomes DocumentPaths itself, so the Insert below
                // changes that same list.
                DocumentPaths = scanner.GetComponentPaths(model);
            }
            if (c)
            {
                string path = model.GetPathName();
                // The check keeps the model's path from appearing twice when the scan already
                // contains it. A path found there stays where the scanner put it instead of moving
                // to the front.
                if (!DocumentPaths.Contains(path))
                {
                    DocumentPaths.Insert(0, path);
                }
            }
            RefreshGrid();
        }
        void ComponentsMode2_Click(object sender, EventArgs e)
        {
            // The handlers pass modes 2, 1 and 11 with no assembly path. ComponentsWithAssembly
            // uses mode 2 with the assembly path added.
            LoadAssemblyComponents(2, false);
        }
        void ComponentsMode1_Click(object sender, EventArgs e)
        {
            LoadAssemblyComponents(1, false);
        }
        void ComponentsMode11_Click(object sender, EventArgs e)
        {
            LoadAssemblyComponents(11, false);
        }
        void ComponentsWithAssembly_Click(object sender, EventArgs e)
        {
            LoadAssemblyComponents(2, true);
        }
        /// <summary>
        /// c is passed unchanged to CollectComponentPaths as its mode. An active model that is not
        /// an assembly document leaves the list as it is. d puts the assembly's own path at
        /// index 0, ahead of its components.
        /// </summary>
        internal void LoadAssemblyComponents(int c, bool d)
        {
            ModelDoc2 model = (ModelDoc2)GetActiveModel(true);
            if (model == null)
            {
                return;
            }
            AssemblyDoc assembly = model as AssemblyDoc;
            if (assembly == null)
            {
                return;
            }
            // The helper's list is used directly, and the Insert below mutates it.
            DocumentPaths = SolidWorksDocumentTools2.DocumentHelpers.CollectComponentPaths(assembly, c);
            if (d)
            {
                DocumentPaths.Insert(0, model.GetPathName());
            }
            RefreshGrid();
        }
        void OpenDocumentsFirst_Click(object sender, EventArgs e)
        {
            RefreshFileFilter(true, false);
        }
        void OpenDocumentsSecond_Click(object sender, EventArgs e)
        {
            RefreshFileFilter(false, true);
        }
        void OpenDocumentsBoth_Click(object sender, EventArgs e)
        {
            RefreshFileFilter(true, true);
        }
        /// <summary>
        /// c is passed as the fourth flag and d as the second, while the other three flags stay
        /// false. The handlers map First to c only, Second to d only, and Both to both.
        /// </summary>
        internal void RefreshFileFilter(bool c, bool d)
        {
            // IsAssemblyMode only checks for an active session, so without one the list and grid
            // stay unchanged.
            if (!IsAssemblyMode())
            {
                return;
            }
            DocumentPaths = SolidWorksDocumentTools2.DocumentHelpers.GetOpenDocumentPaths(false, d, false, c, false);
            RefreshGrid();
        }
        void ProcessDocumentsOn_Click(object sender, EventArgs e)
        {
            ProcessDocuments(true);
        }
        void ProcessDocumentsOff_Click(object sender, EventArgs e)
        {
            ProcessDocuments(false);
        }
        void ReferencesButton_Click(object sender, EventArgs e)
        {
            LoadReferencedDocuments(false, false);
        }
        void AllReferencesButton_Click(object sender, EventArgs e)
        {
            LoadReferencedDocuments(false, true);
        }
        void ReferencesWithFlagButton_Click(object sender, EventArgs e)
        {
            LoadReferencedDocuments(true, false);
        }
        /// <summary>
        /// When d is true, the full-reference scan runs with its flag fixed at true and c is
        /// ignored. Otherwise c is forwarded to CollectReferences.
        /// </summary>
        void LoadReferencedDocuments(bool c, bool d)
        {
            ModelDoc2 model = (ModelDoc2)GetActiveModel(true);
            if (model == null)
            {
                return;
            }
            AssemblyDependencies.DependencyScanner scanner = new AssemblyDependencies.DependencyScanner();
            if (d)
            {
                DocumentPaths = scanner.CollectAllReferences(model, true);
            }
            else
            {
                DocumentPaths = scanner.CollectReferences(model, c);
            }
            RefreshGrid();
        }
        void ProcessSelection1_Click(object sender, EventArgs e)
        {
            ProcessSelection(true, false);
        }
        void ProcessSelection2_Click(object sender, EventArgs e)
        {
            ProcessSelection(false, false);
        }
        void ProcessSelection3_Click(object sender, EventArgs e)
        {
            ProcessSelection(true, true);
        }
        void ProcessSelection4_Click(object sender, EventArgs e)
        {
            ProcessSelection(false, true);
        }
        void ClearButton_Click(object sender, EventArgs e)
        {
            // Only the text box and the grid rows are cleared. DocumentPaths keeps its last list
            // until a loader replaces it.
            SetControlText(PathLabel, "");
            if (ComponentGrid != null)
            {
                ClearGridRows(GetGridRows(ComponentGrid));
            }
        }
        void FilterInclude1_Click(object sender, EventArgs e)
        {
            ApplyFilter((string)ResolveString(19726), "");
        }
        void FilterInclude2_Click(object sender, EventArgs e)
        {
            ApplyFilter((string)ResolveString(19744), "");
        }
        void FilterInclude3_Click(object sender, EventArgs e)
        {
            // This string is used as an include value here and as an exclude value in
            // FilterExclude1_Click.
            ApplyFilter((string)ResolveString(32024), "");
        }
        void FilterExclude1_Click(object sender, EventArgs e)
        {
            ApplyFilter("", (string)ResolveString(32024));
        }
        void FilterExclude2_Click(object sender, EventArgs e)
        {
            ApplyFilter("", (string)ResolveString(23558));
        }
        void FilterExclude3_Click(object sender, EventArgs e)
        {
            // Each ApplyFilter call takes a single exclude value, so the two values take two calls
            // in sequence.
            ApplyFilter("", (string)ResolveString(104046));
            ApplyFilter("", (string)ResolveString(104058));
        }
        /// <summary>
        /// base.Dispose runs whether or not disposing is true, and components is disposed only when
        /// it is true.
        /// </summary>
        protected override void Dispose(bool c)
        {
            if (c && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(c);
        }
        /// <summary>
        /// The runtime runs a static constructor once, before the first instance or static member
        /// is used. InitializeResources therefore precedes ResetSession and the string lookups in
        /// the instance constructor.
        /// </summary>
        static ToolbarForm()
        {
            InitializeResources();
        }

        //Methods
        internal static void ResetSession()
        {
            Bootstrap4.EntryStub.DoNothing();
        }
        /// <summary>
        /// Returns object, so callers cast the result to string where they need one.
        /// </summary>
        internal static object ResolveString(int c)
        {
            return Resources.ResourceLookup.GetString(c);
        }
        internal static object NormalizeFilePath(object c)
        {
            return TextUtilities.TagParser.NormalizeInput(c);
        }
        internal static bool AlwaysTrue()
        {
            return true;
        }
        internal static bool AlwaysFalse()
        {
            return false;
        }
        /// <summary>
        /// ToLower() with no culture argument uses the current culture's casing rules.
        /// </summary>
        internal static object ToLowerText(object c)
        {
            return ((string)c).ToLower();
        }
        internal static bool AreStringsEqual(object c, object d)
        {
            // String equality compares by value, and two nulls compare equal.
            return (string)c == (string)d;
        }
        internal static short ParseShort(object c)
        {
            // Convert.ToInt16 returns 0 for null, throws FormatException on non-numeric text and
            // throws OverflowException outside the short range. For example, "12" gives 12.
            return System.Convert.ToInt16((string)c);
        }
        internal static DialogResult ShowFormDialog(object c)
        {
            return ((System.Windows.Forms.Form)c).ShowDialog();
        }
        /// <summary>
        /// Forwards all three arguments to PromptForFile and returns its result.
        /// </summary>
        internal static object InvokeWithArguments(object c, object d, object e)
        {
            return FileUtilities.FileTools.PromptForFile(c, d, e);
        }
        internal static int GetStringLength(object c)
        {
            return ((string)c).Length;
        }
        internal static object UnwrapValue(object c)
        {
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocument(c);
        }
        /// <summary>
        /// Callers cast the result to ModelDoc2 directly. A null passes through as null, which the
        /// loaders check, while any other non-ModelDoc2 object throws InvalidCastException.
        /// </summary>
        internal static object GetActiveModel(bool c)
        {
            return ActiveDocHost.SolidWorksDocumentHelper.GetActiveDocument(c);
        }
        internal static bool IsAssemblyMode()
        {
            // Checks only for an active session, not the type of the active document.
            return BinderServices.SolidWorksSessionManager.HasActiveSession();
        }
        internal static int GetListCount(object c)
        {
            // A direct cast, so the argument must be a List<string>.
            return ((System.Collections.Generic.List<string>)c).Count;
        }
        internal static DialogResult ShowMessage(object c)
        {
            return System.Windows.Forms.MessageBox.Show((string)c);
        }
        internal static void LogMessage(object c)
        {
            // Forwards to OpenIfNotEmpty.
            FileUtilities.FileTools.OpenIfNotEmpty(c);
        }
        internal static void SetControlText(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Text = (string)d;
        }
        internal static object GetGridRows(object c)
        {
            return ((System.Windows.Forms.DataGridView)c).Rows;
        }
        internal static void ClearGridRows(object c)
        {
            ((System.Windows.Forms.DataGridViewRowCollection)c).Clear();
        }
        internal static object GetTextLines(object c)
        {
            // Lines returns the text split at line breaks as a new string array.
            return ((System.Windows.Forms.TextBoxBase)c).Lines;
        }
        internal static bool FileExists(object c)
        {
            // File.Exists returns false rather than throwing for null, empty or malformed paths
            // and for paths it cannot access.
            return System.IO.File.Exists((string)c);
        }
        internal static object ConvertToNative(object c)
        {
            // Forwards to GetTrailingName.
            return FileUtilities.FileTools.GetTrailingName(c);
        }
        internal static object CombineValues(object c, object d)
        {
            // Forwards both arguments to ComposeFilePath.
            return FileUtilities.FileTools.ComposeFilePath(c, d);
        }
        internal static void RemoveGridRow(object c, object d)
        {
            ((System.Windows.Forms.DataGridViewRowCollection)c).Remove((System.Windows.Forms.DataGridViewRow)d);
        }
        internal static void DisposeObject(object c)
        {
            ((System.IDisposable)c).Dispose();
        }
        internal static void DisposeForm(object c, bool d)
        {
            ((ToolbarForm)c).Dispose(d);
        }
        internal static void SuspendControlLayout(object c)
        {
            ((System.Windows.Forms.Control)c).SuspendLayout();
        }
        /// <summary>
        /// Same body as SuspendControlLayout.
        /// </summary>
        internal static void SuspendLayoutOfControl(object c)
        {
            ((System.Windows.Forms.Control)c).SuspendLayout();
        }
        internal static object GetToolStripItems(object c)
        {
            return ((System.Windows.Forms.ToolStrip)c).Items;
        }
        internal static void AddToolStripItems(object c, object d)
        {
            ((System.Windows.Forms.ToolStripItemCollection)c).AddRange((System.Windows.Forms.ToolStripItem[])d);
        }
        internal static void SetControlName(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Name = (string)d;
        }
        internal static void SetControlSize(object c, System.Drawing.Size d)
        {
            ((System.Windows.Forms.Control)c).Size = d;
        }
        internal static object GetResourceImage()
        {
            return swtoolbar.Properties.Resources.ResourceImage();
        }
        internal static void SetItemImage(object c, object d)
        {
            ((System.Windows.Forms.ToolStripItem)c).Image = (System.Drawing.Image)d;
        }
        internal static void SetItemName(object c, object d)
        {
            ((System.Windows.Forms.ToolStripItem)c).Name = (string)d;
        }
        internal static void SetItemSize(object c, System.Drawing.Size d)
        {
            ((System.Windows.Forms.ToolStripItem)c).Size = d;
        }
        internal static void SetItemText(object c, object d)
        {
            ((System.Windows.Forms.ToolStripItem)c).Text = (string)d;
        }
        internal static void AddItemClickHandler(object c, object d)
        {
            ((System.Windows.Forms.ToolStripItem)c).Click += (System.EventHandler)d;
        }
        internal static object GetIconResource()
        {
            return swtoolbar.Properties.Resources.IconImage();
        }
        internal static object GetPartIcon()
        {
            return swtoolbar.Properties.Resources.PartImage();
        }
        internal static object GetAssemblyIcon()
        {
            return swtoolbar.Properties.Resources.AssemblyImage();
        }
        internal static object GetDrawingIcon()
        {
            return swtoolbar.Properties.Resources.DrawingImage();
        }
        internal static object GetDropDownItems(object c)
        {
            return ((System.Windows.Forms.ToolStripDropDownItem)c).DropDownItems;
        }
        internal static object GetMenuIcon()
        {
            return swtoolbar.Properties.Resources.MenuImage();
        }
        internal static object GetSaveIcon()
        {
            return swtoolbar.Properties.Resources.SaveImage();
        }
        internal static void SetItemVisible(object c, bool d)
        {
            ((System.Windows.Forms.ToolStripItem)c).Visible = d;
        }
        internal static object GetOpenIcon()
        {
            return swtoolbar.Properties.Resources.OpenImage();
        }
        internal static object GetSolidWorksIcon()
        {
            // Unlike the other image getters, this reads a resource property instead of calling a
            // method.
            return swtoolbar.Properties.Resources.slddrw;
        }
        internal static object GetHelpIcon()
        {
            return swtoolbar.Properties.Resources.HelpImage();
        }
        internal static void SetAutoScaleDimensions(object c, System.Drawing.SizeF d)
        {
            ((System.Windows.Forms.ContainerControl)c).AutoScaleDimensions = d;
        }
        internal static void SetAutoScaleMode(object c, System.Windows.Forms.AutoScaleMode d)
        {
            ((System.Windows.Forms.ContainerControl)c).AutoScaleMode = d;
        }
        internal static void SetClientSize(object c, System.Drawing.Size d)
        {
            ((System.Windows.Forms.Form)c).ClientSize = d;
        }
        internal static void SetFormName(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Name = (string)d;
        }
        internal static void AddLoadHandler(object c, object d)
        {
            ((System.Windows.Forms.Form)c).Load += (System.EventHandler)d;
        }
        internal static void ResumeControlLayout(object c, bool d)
        {
            ((System.Windows.Forms.Control)c).ResumeLayout(d);
        }
        internal static void ResumeLayoutOfControl(object c, bool d)
        {
            ((System.Windows.Forms.Control)c).ResumeLayout(d);
        }
        internal static void InitializeResources()
        {
            Startup5.StaticInitializer.Initialize();
        }
    }
}
