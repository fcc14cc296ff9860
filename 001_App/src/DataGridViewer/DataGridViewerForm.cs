/*
 * Shows a DataTable in a grid inside a form that restores its saved window position, stays on top
 * and saves its position again when closed. Every control and data field is typed object, and all
 * work on them goes through the static wrappers below, each of which casts its argument to the
 * concrete WinForms, data or IO type and makes one call. The static constructor runs once, before
 * the first instance, and the instance constructor resolves captions, builds the controls and
 * stores the table. Load then binds the table, and FormClosing saves the position under the same
 * key Load restored from.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DataGridViewer
{
    internal partial class DataGridViewerForm : Form
    {
        /// <summary>
        /// The caption strings are resolved before SetupComponents runs, so that
        /// step can read them. The table is stored last and is not read until Load.
        /// </summary>
        internal DataGridViewerForm(DataTable c)
        {
            // Runs the Bootstrap2 loader call before any caption is resolved.
            InitializeEnvironment();
            // Each number is a key passed unchanged to StringTable.GetString, and each textN keeps
            // whatever object that returns.
            text1 = LookupResource(269494);
            text2 = LookupResource(438502);
            text3 = LookupResource(438594);
            // Load copies whatever GridTag holds at that moment onto the grid's Tag, so code
            // holding the form can replace this empty default after construction and before Load.
            GridTag = "";
            text4 = LookupResource(438686);
            text5 = LookupResource(288204);
            text6 = LookupResource(233196);
            text7 = LookupResource(438754);
            text8 = LookupResource(438806);
            SetupComponents();
            // The table is not checked here, so a null reaches the grid's DataSource at Load.
            dataTable = c;
        }

        /// <summary>
        /// C# runs a static constructor once, before any instance is created or any static member
        /// is used, so EnsureInitialized has already run by the time the instance constructor calls
        /// InitializeEnvironment.
        /// </summary>
        static DataGridViewerForm()
        {
            LoadComponents();
        }

        private void DataGridViewerForm_Load(object sender, EventArgs e)
        {
            // Column auto-sizing is switched off while the table is bound and is then set to
            // AllCells, so every column is sized to its header and all its cells once the rows are
            // present.
            SetAutoSizeColumnsMode(dataGridView, DataGridViewAutoSizeColumnsMode.None);
            SetDataSource(dataGridView, dataTable);
            SetAutoSizeColumnsMode(dataGridView, DataGridViewAutoSizeColumnsMode.AllCells);
            SetTag(dataGridView, GridTag);
            // The restore here and the save in FormClosing must use the same key, or the position
            // saved at close would never be read back.
            BindValue(FindParentForm(this), LookupResource(438858));
            // Despite its name, this helper passes true to AppMonitor.SetTopMost, so the form
            // opens on top of other windows.
            SetEnabledState(FindParentForm(this), true);
        }

        private void DataGridViewerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the current position under the key Load restores from, passing false as the
            // third argument.
            SettingsPersistence.SettingsManager.SaveFormLocation(FindParentForm(this), LookupResource(438858), false);
        }

        /// <summary>
        /// Only the components container is released here, and only when disposing is true and the
        /// container exists. The base class then releases the form itself.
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
        /// All fields are typed object. Code touches them only through the cast wrappers, so a
        /// value of the wrong type fails at the point of use, not at assignment.
        /// </summary>
        private object text1;
        private object text2;
        private object text3;
        /// <summary>
        /// Holds the table from the constructor until Load binds it to the grid.
        /// </summary>
        private object dataTable;
        internal object GridTag;
        private object text4;
        private object text5;
        private object text6;
        private object text7;
        private object text8;
        /// <summary>
        /// The container released in Dispose.
        /// </summary>
        private object components;
        private object uiElement1;
        private object uiElement2;
        private object dataGridView;
        private object uiElement3;
        private object uiElement4;
        private object uiElement5;
        private object uiElement6;

        internal static void InitializeEnvironment()
        {
            Bootstrap2.Loader2.DoNothing();
        }

        /// <summary>
        /// Every caption used by the form goes through this one lookup.
        /// </summary>
        internal static object LookupResource(int c)
        {
            return StringResources.StringTable.GetString(c);
        }

        /// <summary>
        /// Returns a fixed constant and reads no state, as does AlwaysFalse.
        /// </summary>
        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// Every wrapper casts with 'as'. An argument of the wrong type becomes null, and the
        /// member access then throws NullReferenceException, not InvalidCastException.
        /// </summary>
        internal static void SetAutoSizeColumnsMode(object c, DataGridViewAutoSizeColumnsMode d)
        {
            (c as System.Windows.Forms.DataGridView).AutoSizeColumnsMode = d;
        }

        internal static void SetDataSource(object c, object d)
        {
            (c as System.Windows.Forms.DataGridView).DataSource = d;
        }

        internal static void SetTag(object c, object d)
        {
            (c as System.Windows.Forms.Control).Tag = d;
        }

        internal static object FindParentForm(object c)
        {
            return (c as System.Windows.Forms.Control).FindForm();
        }

        /// <summary>
        /// Despite its name, this restores a saved window position for the given form and key.
        /// </summary>
        internal static void BindValue(object c, object d)
        {
            SettingsPersistence.SettingsManager.RestoreWindowPosition(c, d);
        }

        internal static void SetEnabledState(object c, bool d)
        {
            ProcessMonitor.Utilities.AppMonitor.SetTopMost(c, d);
        }

        /// <summary>
        /// Makes the same SaveFormLocation call that FormClosing makes directly.
        /// </summary>
        internal static void InvokeSetting(object c, object d, bool e)
        {
            SettingsPersistence.SettingsManager.SaveFormLocation(c, d, e);
        }

        internal static object GetSetting()
        {
            return AppStorage.UserDataStore.GetDataFilePath();
        }

        /// <summary>
        /// Non-strings become null, and C# string concatenation treats null as empty, so ("a", 5)
        /// yields "a".
        /// </summary>
        internal static object ConcatStrings(object c, object d)
        {
            return ((c as String) + (d as String));
        }

        /// <summary>
        /// File.Exists returns false for a null path rather than throwing, so a non-string argument
        /// yields false.
        /// </summary>
        internal static bool FileExists(object c)
        {
            return File.Exists((c as String));
        }

        internal static object CombineValues(object c, object d)
        {
            return TextFormatting.MessageTemplates.FormatPair(c, d);
        }

        /// <summary>
        /// Despite its name, this closes nothing. It reports the object to the diagnostic logger
        /// without a stack trace.
        /// </summary>
        internal static void CloseResource(object c)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportNoStack(c);
        }

        internal static object GetGridDataSource(object c)
        {
            return (c as System.Windows.Forms.DataGridView).DataSource;
        }

        /// <summary>
        /// DataTable.Clone copies the columns and constraints but no rows. NewTableRow, SetRowValue
        /// and AddRow can then fill the copy one row at a time.
        /// </summary>
        internal static object CloneTableSchema(object c)
        {
            return (c as System.Data.DataTable).Clone();
        }

        internal static object NewTableRow(object c)
        {
            return (c as System.Data.DataTable).NewRow();
        }

        internal static void SetRowValue(object c, int d, object e)
        {
            (c as System.Data.DataRow)[d] = e;
        }

        internal static object GetColumns(object c)
        {
            return (c as System.Data.DataTable).Columns;
        }

        /// <summary>
        /// Accepts a column or a row collection, since both derive from InternalDataCollectionBase.
        /// </summary>
        internal static int GetItemCount(object c)
        {
            return (c as System.Data.InternalDataCollectionBase).Count;
        }

        internal static object GetRows(object c)
        {
            return (c as System.Data.DataTable).Rows;
        }

        /// <summary>
        /// DataRowCollection.Add throws if the row already belongs to a table, so rows should come
        /// from NewTableRow on this same table.
        /// </summary>
        internal static void AddRow(object c, object d)
        {
            (c as System.Data.DataRowCollection).Add((d as System.Data.DataRow));
        }

        /// <summary>
        /// File.Delete does nothing when the file does not exist, but throws for a null path.
        /// </summary>
        internal static void DeleteFile(object c)
        {
            File.Delete((c as String));
        }

        /// <summary>
        /// Despite its name, this returns the result of TreeExportHelper.SaveTable.
        /// </summary>
        internal static bool EqualsWithOptions(object c, object d, bool e)
        {
            return TreeXmlExport.TreeExportHelper.SaveTable(c, d, e);
        }

        internal static DialogResult ShowMessage(object c)
        {
            return MessageBox.Show((c as String));
        }

        /// <summary>
        /// A null or non-IDisposable argument throws NullReferenceException here.
        /// </summary>
        internal static void DisposeObject(object c)
        {
            (c as System.IDisposable).Dispose();
        }

        /// <summary>
        /// Pair with ResumeControlLayout and PerformControlLayout, so layout is computed once after
        /// all properties are set rather than after each one.
        /// </summary>
        internal static void SuspendControlLayout(object c)
        {
            (c as System.Windows.Forms.Control).SuspendLayout();
        }

        /// <summary>
        /// Pair with EndComponentInit, so the control applies its property changes together at
        /// EndInit.
        /// </summary>
        internal static void BeginComponentInit(object c)
        {
            (c as System.ComponentModel.ISupportInitialize).BeginInit();
        }

        internal static void SuspendToolLayout(object c)
        {
            (c as System.Windows.Forms.Control).SuspendLayout();
        }

        internal static object GetToolItems(object c)
        {
            return (c as System.Windows.Forms.ToolStrip).Items;
        }

        /// <summary>
        /// The argument must be a ToolStripItem array. Anything else becomes null before AddRange.
        /// </summary>
        internal static void AddToolItems(object c, object d)
        {
            (c as System.Windows.Forms.ToolStripItemCollection).AddRange((d as System.Windows.Forms.ToolStripItem[]));
        }

        internal static void SetLocation(object c, Point d)
        {
            (c as System.Windows.Forms.Control).Location = d;
        }

        internal static void SetControlName(object c, object d)
        {
            (c as System.Windows.Forms.Control).Name = (d as String);
        }

        internal static void SetSize(object c, Size d)
        {
            (c as System.Windows.Forms.Control).Size = d;
        }

        internal static void SetTabIndex(object c, int d)
        {
            (c as System.Windows.Forms.Control).TabIndex = d;
        }

        internal static void SetControlText(object c, object d)
        {
            (c as System.Windows.Forms.Control).Text = (d as String);
        }

        /// <summary>
        /// Returns an image from the swtoolbar project resources.
        /// </summary>
        internal static object GetHeaderIcon()
        {
            return swtoolbar.Properties.Resources.tfGbq6jqXw2();
        }

        internal static void SetItemImage(object c, object d)
        {
            (c as System.Windows.Forms.ToolStripItem).Image = (d as System.Drawing.Image);
        }

        internal static void SetItemName(object c, object d)
        {
            (c as System.Windows.Forms.ToolStripItem).Name = (d as String);
        }

        internal static void SetItemSize(object c, Size d)
        {
            (c as System.Windows.Forms.ToolStripItem).Size = d;
        }

        internal static void SetItemText(object c, object d)
        {
            (c as System.Windows.Forms.ToolStripItem).Text = (d as String);
        }

        /// <summary>
        /// The handler must be a System.EventHandler for the cast to keep it.
        /// </summary>
        internal static void AddItemClickHandler(object c, object d)
        {
            (c as System.Windows.Forms.ToolStripItem).Click += (d as System.EventHandler);
        }

        internal static object GetRefreshIcon()
        {
            return swtoolbar.Properties.Resources.pwXbpctVW1s();
        }

        internal static void SetColumnHeadersHeightMode(object c, DataGridViewColumnHeadersHeightSizeMode d)
        {
            (c as System.Windows.Forms.DataGridView).ColumnHeadersHeightSizeMode = d;
        }

        internal static void SetContextMenu(object c, object d)
        {
            (c as System.Windows.Forms.Control).ContextMenuStrip = (d as System.Windows.Forms.ContextMenuStrip);
        }

        internal static void SetDock(object c, DockStyle d)
        {
            (c as System.Windows.Forms.Control).Dock = d;
        }

        /// <summary>
        /// Setting the template row's height sets the height used for rows the grid creates
        /// afterwards.
        /// </summary>
        internal static object GetRowTemplate(object c)
        {
            return (c as System.Windows.Forms.DataGridView).RowTemplate;
        }

        internal static void SetRowHeight(object c, int d)
        {
            (c as System.Windows.Forms.DataGridViewRow).Height = d;
        }

        /// <summary>
        /// AutoScaleDimensions and AutoScaleMode together let the form rescale its controls when
        /// the system font or DPI differs.
        /// </summary>
        internal static void SetAutoScaleDimensions(object c, SizeF d)
        {
            (c as System.Windows.Forms.ContainerControl).AutoScaleDimensions = d;
        }

        internal static void SetAutoScaleMode(object c, AutoScaleMode d)
        {
            (c as System.Windows.Forms.ContainerControl).AutoScaleMode = d;
        }

        internal static void SetClientSize(object c, Size d)
        {
            (c as System.Windows.Forms.Form).ClientSize = d;
        }

        internal static object GetControls(object c)
        {
            return (c as System.Windows.Forms.Control).Controls;
        }

        internal static void AddControl(object c, object d)
        {
            (c as System.Windows.Forms.Control.ControlCollection).Add((d as System.Windows.Forms.Control));
        }

        /// <summary>
        /// Assigns the menu strip that the form treats as its main menu.
        /// </summary>
        internal static void SetMainMenu(object c, object d)
        {
            (c as System.Windows.Forms.Form).MainMenuStrip = (d as System.Windows.Forms.MenuStrip);
        }

        internal static void SetFormName(object c, object d)
        {
            (c as System.Windows.Forms.Control).Name = (d as String);
        }

        internal static void SetShowIcon(object c, bool d)
        {
            (c as System.Windows.Forms.Form).ShowIcon = d;
        }

        internal static void SetStartPosition(object c, FormStartPosition d)
        {
            (c as System.Windows.Forms.Form).StartPosition = d;
        }

        internal static void SetFormTag(object c, object d)
        {
            (c as System.Windows.Forms.Control).Tag = d;
        }

        /// <summary>
        /// The same two wrappers register DataGridViewerForm_FormClosing and
        /// DataGridViewerForm_Load, and those methods rely on being attached this way.
        /// </summary>
        internal static void AddFormClosingHandler(object c, object d)
        {
            (c as System.Windows.Forms.Form).FormClosing += (d as FormClosingEventHandler);
        }

        internal static void AddLoadHandler(object c, object d)
        {
            (c as System.Windows.Forms.Form).Load += (d as System.EventHandler);
        }

        /// <summary>
        /// With false, no layout is done here. A following PerformControlLayout lays the control
        /// out once.
        /// </summary>
        internal static void ResumeControlLayout(object c, bool d)
        {
            (c as System.Windows.Forms.Control).ResumeLayout(d);
        }

        internal static void PerformControlLayout(object c)
        {
            (c as System.Windows.Forms.Control).PerformLayout();
        }

        internal static void EndComponentInit(object c)
        {
            (c as System.ComponentModel.ISupportInitialize).EndInit();
        }

        internal static void ResumeToolLayout(object c, bool d)
        {
            (c as System.Windows.Forms.Control).ResumeLayout(d);
        }

        internal static void PerformToolLayout(object c)
        {
            (c as System.Windows.Forms.Control).PerformLayout();
        }

        /// <summary>
        /// Called only from the static constructor, so resource loading happens once, before the
        /// first form is built.
        /// </summary>
        internal static void LoadComponents()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
