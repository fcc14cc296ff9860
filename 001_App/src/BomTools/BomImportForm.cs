/*
 * Builds a dialog from a host DataGridView and field text, and keeps a few of its options in the
 * shared application settings between sessions. The constructors give many object fields a string
 * from a shared string table, then run InitializeComponent and InitializeData; the overloads that
 * take a grid store it in hostGrid and fill the number and field text boxes. On closing, the form
 * writes the radInConfig state to KY_PPTInConfig and packs the number text, chkCPI state,
 * precision and field text into one separator-joined string in BomWritePPT_cfg, then saves the
 * settings. Most of the class is small static helpers that cast an object argument to a concrete
 * WinForms, settings, string or SolidWorks type and make one call on it, so the untyped fields can
 * be passed straight through. CanRun gates work on ConfirmAction and then HasValidState.
 */
namespace BomTools
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Configuration;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    internal partial class BomImportForm : Form
    {
        /// <summary>
        /// These fields are typed object and are reached only through the static cast helpers
        /// below. The default constructor assigns many of them a string-table value before
        /// InitializeComponent runs.
        /// </summary>
        private object groupBox3;
        private object cmdKateAdd;
        private object chkAutoWriteiProperty;
        private object label4;
        private object dgvLstPPTConfigKateReg;
        private object btnWritePPT;
        private object labNote2;
        private object cboMultiKateSelectBom;
        private object label10;
        private object radPPTKG;
        private object label11;
        private object radCusMaterial;
        private object cmdConfigRemove;
        private object txtCodeBase;
        private object labelYihao1;
        private object groupBox2;
        /// <summary>
        /// Holds the grid passed by ref to the grid-taking constructors. It copies the reference at
        /// construction, so a later reassignment of the caller's variable is not seen here. It
        /// stays null when only the parameterless constructor runs.
        /// </summary>
        private object hostGrid;
        /// <summary>
        /// Starts empty. The two-argument constructor replaces it with the given field name,
        /// wrapped in the table prefix and suffix when needed.
        /// </summary>
        private object fieldText;
        private object strTxtName;
        /// <summary>
        /// Numeric tolerance with a default of 0.001. Its ToString() text is the third segment of
        /// the string saved on close, for example "0.001"; the decimal separator follows the
        /// current culture.
        /// </summary>
        private double precision;
        private object txtNewConfigName;
        private object cmdAdoptCusMaterial;
        private object cmdCancelPPTWrite;
        private object cmdOpenPPT;
        private object btnGetPPT;
        private object label9;
        private object dgvUserKate;
        private object groupBox5;
        private object radPPTDDBH;
        private object txtSortPpt;
        private object labNote1;
        private object labTransferIndex;
        private object pictureBox1;
        private object label7;
        private object txtCustomMaterial;
        private object txtSort;
        private object linkCPI;
        private object label5;
        private object label3;
        private object gbKG;
        private object label8;
        private object picHBExcel;
        private object label1;
        private object radPPTCustom;
        private object grp1Config;
        private object group2;
        private object label15;
        private object label13;
        private object linkSolid;
        private object schtxtConfig;
        private object cmdAdoptKG;
        private object uyt;
        private object cmdConfigAdd;
        private object linkLabel3;
        private object cboListPPTConfigKG;
        private object linkTatePPT;
        private object cmdExit;
        /// <summary>
        /// Dispose releases this only when it is non-null and disposing is true.
        /// </summary>
        private object components;
        private object txtFieldKRKB;
        private object txtFieldBhPpt;
        private object gbCPI;
        private object dgvPPTConfigKateReg;
        private object txtNumberReg;
        private object label16;
        private object chkCPI;
        private object radInConfig;
        private object cmdConfigSave;
        private object loadMetaExcel;
        private object groupBox6;
        private object cmdAdoptSelectConfig;
        private object grbConfig;
        private object label2;
        private object reserved1;
        private object reserved2;
        private object reserved3;
        private object reserved4;

        /// <summary>
        /// Assigns the table strings, the empty texts and the default precision first, then calls
        /// InitializeComponent and InitializeData in that order. The chained constructors rely on
        /// all of this having finished before they write into txtNumberReg and txtFieldBhPpt.
        /// </summary>
        internal BomImportForm()
        {
            this.groupBox3 = LookupString(66072);
            this.cmdKateAdd = LookupString(66572);
            this.chkAutoWriteiProperty = LookupString(63892);
            this.label4 = LookupString(66624);
            this.dgvLstPPTConfigKateReg = LookupString(66716);
            this.btnWritePPT = LookupString(67232);
            this.labNote2 = LookupString(67324);
            this.cboMultiKateSelectBom = LookupString(67648);
            this.label10 = LookupString(67676);
            this.radPPTKG = LookupString(67768);
            this.label11 = LookupString(67820);
            this.radCusMaterial = LookupString(67936);
            this.cmdConfigRemove = LookupString(67964);
            this.txtCodeBase = LookupString(68056);
            this.labelYihao1 = LookupString(68124);
            this.groupBox2 = LookupString(68216);
            // Empty rather than null, because the string helpers dereference their argument after
            // the cast and would throw on null.
            this.fieldText = string.Empty;
            this.strTxtName = string.Empty;
            this.precision = 0.001;
            this.txtNewConfigName = LookupString(68308);
            this.cmdAdoptCusMaterial = LookupString(68424);
            this.cmdCancelPPTWrite = LookupString(68476);
            this.cmdOpenPPT = LookupString(68672);
            this.btnGetPPT = LookupString(24178);
            this.label9 = LookupString(68916);
            this.dgvUserKate = LookupString(68984);
            this.groupBox5 = LookupString(45342);
            this.radPPTDDBH = LookupString(45274);
            this.txtSortPpt = LookupString(69204);
            this.labNote1 = LookupString(69272);
            this.labTransferIndex = LookupString(69340);
            this.pictureBox1 = LookupString(25238);
            this.label7 = LookupString(69368);
            this.txtCustomMaterial = LookupString(29518);
            this.txtSort = LookupString(44318);
            this.linkCPI = LookupString(24446);
            this.label5 = LookupString(69396);
            this.label3 = LookupString(69464);
            this.gbKG = LookupString(69516);
            this.label8 = LookupString(69672);
            this.picHBExcel = LookupString(69804);
            this.label1 = LookupString(23116);
            this.radPPTCustom = LookupString(23064);
            this.grp1Config = LookupString(22688);
            this.group2 = LookupString(22876);
            this.label15 = LookupString(23224);
            this.label13 = LookupString(69920);
            this.linkSolid = LookupString(70100);
            this.schtxtConfig = LookupString(70168);
            this.cmdAdoptKG = LookupString(70324);
            this.uyt = LookupString(23532);
            this.cmdConfigAdd = LookupString(23464);
            this.linkLabel3 = LookupString(23396);
            this.cboListPPTConfigKG = LookupString(70392);
            this.linkTatePPT = LookupString(17192);
            this.cmdExit = LookupString(70548);
            InitializeComponent(this);
            this.InitializeData();
        }

        /// <summary>
        /// this() runs first, so the controls already exist. fieldName must not be null, because
        /// GetStringLength reads its Length. An empty name returns early and leaves txtFieldBhPpt
        /// as initialization set it.
        /// </summary>
        internal BomImportForm(ref DataGridView grid, string fieldName)
            : this()
        {
            this.hostGrid = grid;
            if (GetStringLength(fieldName) <= 0)
            {
                return;
            }
            this.fieldText = fieldName;
            // With table prefix P and suffix S, "abc" becomes P + "abc" + S. A name that already
            // starts with P is kept unchanged, and its end is not checked for S. StartsWith here
            // uses culture-sensitive comparison.
            if (!StringStartsWith(this.fieldText, LookupString(7990)))
            {
                this.fieldText = ConcatThree(LookupString(7990), this.fieldText, LookupString(7996));
            }
            SetControlText(this.txtFieldBhPpt, this.fieldText);
        }

        /// <summary>
        /// Unlike the two-argument overload, no wrapping or emptiness check is done. Both texts go
        /// straight into their boxes after the default initialization.
        /// </summary>
        internal BomImportForm(ref DataGridView grid, string numberText, string fieldName)
            : this()
        {
            this.hostGrid = grid;
            SetControlText(this.txtNumberReg, numberText);
            SetControlText(this.txtFieldBhPpt, fieldName);
        }

        /// <summary>
        /// Writes settings in a fixed order: the in-config flag, then the packed string, then Save.
        /// Save comes last, so both values persist together. An exception at any step skips the
        /// remaining steps but does not stop the form from closing.
        /// </summary>
        private void BomImportForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                SetPptInConfig(GetSettings(), IsRadioChecked(this.radInConfig));
                // With number "12", chkCPI checked, precision 0.001, field "F" and separator X,
                // the result is "12" X "True" X "0.001" X "F". Anything reading it back must split
                // on X and expect the pieces in this order.
                string value = (string)GetControlText(this.txtNumberReg);
                value = (string)ConcatThree(value, LookupString(7370), IsCheckBoxChecked(this.chkCPI).ToString());
                value = (string)ConcatThree(value, LookupString(7370), this.precision.ToString());
                value = (string)ConcatThree(value, LookupString(7370), GetControlText(this.txtFieldBhPpt));
                SetBomWritePath(GetSettings(), value);
                SaveSettings(GetSettings());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns false as soon as ConfirmAction(true) fails. Otherwise it returns true only if
        /// HasValidState succeeds. On the failing path, HasActiveDocument is still called, but its
        /// result is ignored and false is returned.
        /// </summary>
        private bool CanRun()
        {
            if (!ConfirmAction(true))
            {
                return false;
            }
            if (HasValidState())
            {
                return true;
            }
            HasActiveDocument();
            return false;
        }

        /// <summary>
        /// Delegates to the app host with help topic 48.
        /// </summary>
        private void HelpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowHelpTopic(48);
        }

        /// <summary>
        /// Disposes components before base.Dispose, and only on the explicit-dispose path
        /// (disposing true). Finalizer-driven calls skip managed cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                DisposeObject(this.components);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns the string-table entry for id as object. The cast helpers turn it back into a
        /// string where needed.
        /// </summary>
        internal static object LookupString(int id)
        {
            return ResourceProvider.StringTable.GetString(id);
        }

        /// <summary>
        /// Uses a direct cast: a non-string argument throws InvalidCastException and null throws
        /// NullReferenceException. The other cast helpers in this class behave the same way for
        /// their types.
        /// </summary>
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        internal static bool StringStartsWith(object text, object prefix)
        {
            return ((string)text).StartsWith((string)prefix);
        }

        /// <summary>
        /// string.Concat treats a null part as empty, so only a non-string argument can make this
        /// throw.
        /// </summary>
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static object GetGridColumns(object grid)
        {
            return ((DataGridView)grid).Columns;
        }

        /// <summary>
        /// BaseCollection is the WinForms base of collections such as the grid's
        /// DataGridViewColumnCollection. With GetGridColumns, MoveNextItem, GetEnumeratorCurrent
        /// and GetColumnName, this forms a loop over column names. MoveNextItem must return true
        /// before Current is read.
        /// </summary>
        internal static object GetCollectionEnumerator(object collection)
        {
            return ((BaseCollection)collection).GetEnumerator();
        }

        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        internal static object GetColumnName(object column)
        {
            return ((DataGridViewColumn)column).Name;
        }

        /// <summary>
        /// String == is ordinal and case-sensitive, and two nulls compare equal.
        /// </summary>
        internal static bool StringEquals(object left, object right)
        {
            return (string)left == (string)right;
        }

        internal static object GetComboItems(object comboBox)
        {
            return ((ComboBox)comboBox).Items;
        }

        /// <summary>
        /// Returns the index of the new item, which is also Count minus one after the add.
        /// </summary>
        internal static int AddComboItem(object items, object item)
        {
            return ((ComboBox.ObjectCollection)items).Add(item);
        }

        internal static bool MoveNextItem(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        internal static int GetControlWidth(object control)
        {
            return ((Control)control).Width;
        }

        internal static void SetControlWidth(object control, int width)
        {
            ((Control)control).Width = width;
        }

        /// <summary>
        /// Returns the shared Default instance, so every settings helper here works on the same
        /// object. SaveSettings persists changes made through any of them.
        /// </summary>
        internal static object GetSettings()
        {
            return swtoolbar.Properties.Settings.Default;
        }

        internal static bool GetPptInConfigFlag(object settings)
        {
            return ((swtoolbar.Properties.Settings)settings).KY_PPTInConfig;
        }

        internal static void SetRadioChecked(object radio, bool value)
        {
            ((RadioButton)radio).Checked = value;
        }

        internal static bool IsRadioChecked(object radio)
        {
            return ((RadioButton)radio).Checked;
        }

        /// <summary>
        /// Returns the packed string that FormClosing stores. It still needs splitting before use.
        /// </summary>
        internal static object GetBomWritePath(object settings)
        {
            return ((swtoolbar.Properties.Settings)settings).BomWritePPT_cfg;
        }

        /// <summary>
        /// Split keeps empty segments, so "a" X X "b" with separator X yields three parts, the
        /// middle one empty.
        /// </summary>
        internal static object SplitString(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// Convert.ToBoolean accepts "True" or "False" in any case, returns false for null, and
        /// throws FormatException for other text. It matches the bool.ToString text written on
        /// close.
        /// </summary>
        internal static bool ParseBool(object text)
        {
            return Convert.ToBoolean((string)text);
        }

        internal static void SetCheckBoxChecked(object checkBox, bool value)
        {
            ((CheckBox)checkBox).Checked = value;
        }

        internal static double ParseDouble(object text)
        {
            return Convert.ToDouble((string)text);
        }

        internal static object FindParentForm(object control)
        {
            return ((Control)control).FindForm();
        }

        /// <summary>
        /// Passes the control and flag to the app host's SetTopMost. Control.Enabled is not touched
        /// here.
        /// </summary>
        internal static void SetControlEnabled(object control, bool enabled)
        {
            ApplicationLocator.AppHost.SetTopMost(control, enabled);
        }

        internal static void SetPptInConfig(object settings, bool value)
        {
            ((swtoolbar.Properties.Settings)settings).KY_PPTInConfig = value;
        }

        internal static bool IsCheckBoxChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        internal static void SetBomWritePath(object settings, object value)
        {
            ((swtoolbar.Properties.Settings)settings).BomWritePPT_cfg = (string)value;
        }

        /// <summary>
        /// The setters above change only the in-memory settings. Values survive a restart only
        /// after this Save, which FormClosing calls last.
        /// </summary>
        internal static void SaveSettings(object settings)
        {
            ((SettingsBase)settings).Save();
        }

        internal static bool ConfirmAction(bool value)
        {
            return ApplicationLocator.AppHost.YxkgsNviwa(value);
        }

        internal static bool HasValidState()
        {
            return LicenseServices.LicenseChecker.UKnPmaf3ps();
        }

        internal static bool HasActiveDocument()
        {
            return SessionStatus.EnvironmentChecker.XD7RaeiitFE();
        }

        internal static object TrimString(object text)
        {
            return ((string)text).Trim();
        }

        /// <summary>
        /// Shows an ownerless message box, so it is not tied to this form's window.
        /// </summary>
        internal static DialogResult ShowMessage(object text)
        {
            return MessageBox.Show((string)text);
        }

        internal static bool FocusControl(object control)
        {
            return ((Control)control).Focus();
        }

        /// <summary>
        /// ToLower uses the current culture's casing rules.
        /// </summary>
        internal static object ToLowerString(object text)
        {
            return ((string)text).ToLower();
        }

        internal static bool EndsWithString(object text, object suffix)
        {
            return ((string)text).EndsWith((string)suffix);
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when start plus length runs past the end of the text.
        /// </summary>
        internal static object SubstringRange(object text, int start, int length)
        {
            return ((string)text).Substring(start, length);
        }

        /// <summary>
        /// Lets callers check for a column by name before using GetCellByName, which requires the
        /// column to exist.
        /// </summary>
        internal static bool ColumnsContainName(object columns, object name)
        {
            return ((DataGridViewColumnCollection)columns).Contains((string)name);
        }

        internal static DialogResult ShowMessageWithTitle(object text, object caption)
        {
            return MessageBox.Show((string)text, (string)caption);
        }

        internal static object GetRows(object grid)
        {
            return ((DataGridView)grid).Rows;
        }

        internal static int GetRowCount(object rows)
        {
            return ((DataGridViewRowCollection)rows).Count;
        }

        /// <summary>
        /// Calls ComCleanup.StartReport. SetSettingFlag calls EndReport on the same helper.
        /// </summary>
        internal static void ReleaseResources()
        {
            ComReleaseHelper.ComCleanup.StartReport();
        }

        /// <summary>
        /// The index must be in 0 to Count-1, or ArgumentOutOfRangeException is thrown.
        /// </summary>
        internal static object GetRowAt(object rows, int index)
        {
            return ((DataGridViewRowCollection)rows)[index];
        }

        internal static object GetRowCells(object row)
        {
            return ((DataGridViewRow)row).Cells;
        }

        /// <summary>
        /// Looks up a cell by column name rather than by position. An unknown name throws
        /// ArgumentException.
        /// </summary>
        internal static object GetCellByName(object cells, object columnName)
        {
            return ((DataGridViewCellCollection)cells)[(string)columnName];
        }

        internal static object GetCellValue(object cell)
        {
            return ((DataGridViewCell)cell).Value;
        }

        internal static bool StringNotEquals(object left, object right)
        {
            return (string)left != (string)right;
        }

        internal static object UnwrapValue(object value)
        {
            return Formatting2.NumberFormatter.SplitPath(value);
        }


        /// <summary>
        /// Returns -1 when the text is absent, and RemoveFromIndex with -1 throws. For "ab.cd",
        /// searching "." gives 2, and removing from 2 leaves "ab". IndexOf with a string argument
        /// is culture-sensitive.
        /// </summary>
        internal static int IndexOfString(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }

        internal static object RemoveFromIndex(object text, int start)
        {
            return ((string)text).Remove(start);
        }

        /// <summary>
        /// For "a\b\c.txt", the last backslash is at 3, and SubstringFrom with 4 gives "c.txt".
        /// When the character is absent, -1 plus 1 gives 0 and the whole string comes back.
        /// </summary>
        internal static int LastIndexOfChar(object text, char value)
        {
            return ((string)text).LastIndexOf(value);
        }

        internal static object SubstringFrom(object text, int start)
        {
            return ((string)text).Substring(start);
        }

        /// <summary>
        /// Joins a string array with no separator; null elements count as empty.
        /// </summary>
        internal static object ConcatStrings(object parts)
        {
            return string.Concat((string[])parts);
        }

        /// <summary>
        /// The argument must be a List&lt;string&gt;; other list types throw InvalidCastException.
        /// </summary>
        internal static int GetListCount(object list)
        {
            return ((List<string>)list).Count;
        }

        internal static object InvokeMethod(object first, object second, object third)
        {
            return Formatting2.NumberFormatter.RILRGPbgNRc(first, second, third);
        }

        internal static object InvokeWithArguments(object first, object second, object third, object fourth, object fifth)
        {
            return CallDispatcher.CustomPropertyHelper.ResolveBracketedValue(first, second, third, fourth, fifth);
        }

        /// <summary>
        /// Casts the helper and document to their SolidWorks types and returns the feature that
        /// FindFeatureByTypeName finds for the given type name.
        /// </summary>
        internal static object ProcessModelDocument(object helper, object document, object typeName)
        {
            return ((SolidWorksAutomation2.DrawingFeatureHelper)helper).FindFeatureByTypeName((SolidWorks.Interop.sldworks.ModelDoc2)document, (string)typeName);
        }


        internal static bool ApplySelection(object first, object second, object third, object fourth)
        {
            return CallDispatcher.CustomPropertyHelper.SetComponentProperty(first, second, third, fourth);
        }

        internal static object GetDocumentPath(object document)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)document).GetPathName();
        }


        internal static void SetSettingFlag(object target, bool value)
        {
            ComReleaseHelper.ComCleanup.EndReport(target, value);
        }

        /// <summary>
        /// IFeature.Select2 with append false replaces the current selection, while true adds to
        /// it. mark is passed through unchanged.
        /// </summary>
        internal static bool SelectFeature(object feature, bool append, int mark)
        {
            return ((SolidWorks.Interop.sldworks.IFeature)feature).Select2(append, mark);
        }


        /// <summary>
        /// Must be true before ShowFileDialog for GetFileNames to return more than one path.
        /// </summary>
        internal static void SetMultiselect(object dialog, bool value)
        {
            ((OpenFileDialog)dialog).Multiselect = value;
        }

        internal static void SetDialogTitle(object dialog, object title)
        {
            ((FileDialog)dialog).Title = (string)title;
        }

        /// <summary>
        /// The filter must be text and pattern pairs separated by bars. A malformed filter makes
        /// the setter throw ArgumentException.
        /// </summary>
        internal static void SetDialogFilter(object dialog, object filter)
        {
            ((FileDialog)dialog).Filter = (string)filter;
        }

        /// <summary>
        /// Returns the stored last-selected path, suitable as a file dialog's InitialDirectory.
        /// </summary>
        internal static object GetLastSelPath(object settings)
        {
            return ((swtoolbar.Properties.Settings)settings).KY_LastSelPath;
        }

        internal static void SetInitialDirectory(object dialog, object directory)
        {
            ((FileDialog)dialog).InitialDirectory = (string)directory;
        }

        /// <summary>
        /// Blocks until the dialog closes. FileName and FileNames are meaningful only when the
        /// result is OK.
        /// </summary>
        internal static DialogResult ShowFileDialog(object dialog)
        {
            return ((CommonDialog)dialog).ShowDialog();
        }

        internal static void ClearRows(object rows)
        {
            ((DataGridViewRowCollection)rows).Clear();
        }

        /// <summary>
        /// With Multiselect false, the array holds at most one path.
        /// </summary>
        internal static object GetFileNames(object dialog)
        {
            return ((FileDialog)dialog).FileNames;
        }

        /// <summary>
        /// Returns the index of the new row. When AllowUserToAddRows is true, the row is inserted
        /// before the trailing new-row placeholder, and Count includes that placeholder.
        /// </summary>
        internal static int AddRow(object rows)
        {
            return ((DataGridViewRowCollection)rows).Add();
        }

        /// <summary>
        /// Looks up a cell by column position; the index must be within the row's cell count.
        /// </summary>
        internal static object GetCellAt(object cells, int index)
        {
            return ((DataGridViewCellCollection)cells)[index];
        }

        internal static object ConcatPair(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static void SetCellValue(object cell, object value)
        {
            ((DataGridViewCell)cell).Value = value;
        }

        internal static object GetFileName(object dialog)
        {
            return ((FileDialog)dialog).FileName;
        }


        internal static void ShowHelpTopic(int topic)
        {
            ApplicationLocator.AppHost.ShowHelpTopic(topic);
        }

        /// <summary>
        /// Pairs with EndInitialization. Property changes between the two calls are applied as one
        /// batch.
        /// </summary>
        internal static void BeginInitialization(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }

        /// <summary>
        /// Pairs with ResumeLayoutControl. Layout is deferred until then, so size and location
        /// changes don't relayout one at a time.
        /// </summary>
        internal static void PauseLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        internal static void SetLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetTabIndex(object control, int index)
        {
            ((Control)control).TabIndex = index;
        }

        internal static void SetFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        internal static void SetFormattingEnabled(object control, bool value)
        {
            ((ListControl)control).FormattingEnabled = value;
        }

        internal static void AddRangeItems(object items, object values)
        {
            ((ComboBox.ObjectCollection)items).AddRange((object[])values);
        }

        internal static void SetMargin(object control, Padding margin)
        {
            ((Control)control).Margin = margin;
        }

        /// <summary>
        /// Alpha is fixed at 255. Each component must be 0 to 255, or ArgumentException is thrown.
        /// </summary>
        internal static Color MakeColor(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static void SetBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        internal static void SetFlatStyle(object button, FlatStyle style)
        {
            ((ButtonBase)button).FlatStyle = style;
        }

        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// The handler must already be an EventHandler; other delegate types throw
        /// InvalidCastException at the cast.
        /// </summary>
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static void SetBorderStyle(object label, BorderStyle style)
        {
            ((Label)label).BorderStyle = style;
        }

        internal static void SetPadding(object linkLabel, Padding padding)
        {
            ((LinkLabel)linkLabel).Padding = padding;
        }

        internal static void SetLabelTabStop(object label, bool value)
        {
            ((Label)label).TabStop = value;
        }

        /// <summary>
        /// Expects a LinkLabelLinkClickedEventHandler such as HelpLink_LinkClicked.
        /// </summary>
        internal static void AddLinkClickedHandler(object linkLabel, object handler)
        {
            ((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        internal static void SetRadioTabStop(object radio, bool value)
        {
            ((RadioButton)radio).TabStop = value;
        }

        internal static Color GetGrayColor()
        {
            return Color.Gray;
        }

        internal static void SetForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        internal static object GetResourceImage()
        {
            return swtoolbar.Properties.Resources.PuQE3XfhtPA();
        }

        internal static void SetPictureImage(object pictureBox, object image)
        {
            ((PictureBox)pictureBox).Image = (Image)image;
        }

        internal static void SetPictureSizeMode(object pictureBox, PictureBoxSizeMode mode)
        {
            ((PictureBox)pictureBox).SizeMode = mode;
        }

        internal static void SetPictureTabIndex(object pictureBox, int index)
        {
            ((PictureBox)pictureBox).TabIndex = index;
        }

        internal static void SetPictureTabStop(object pictureBox, bool value)
        {
            ((PictureBox)pictureBox).TabStop = value;
        }

        /// <summary>
        /// With this false, the grid shows no trailing placeholder row, so GetRowCount counts only
        /// real rows.
        /// </summary>
        internal static void SetAllowUserToAddRows(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToAddRows = value;
        }

        internal static void SetAllowUserToDeleteRows(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToDeleteRows = value;
        }

        internal static void SetAnchor(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }

        internal static void SetColumnHeadersHeightSizeMode(object grid, DataGridViewColumnHeadersHeightSizeMode mode)
        {
            ((DataGridView)grid).ColumnHeadersHeightSizeMode = mode;
        }

        /// <summary>
        /// The columns must be a DataGridViewColumn array. Null entries or columns already owned by
        /// another grid make AddRange throw.
        /// </summary>
        internal static void AddColumns(object columns, object newColumns)
        {
            ((DataGridViewColumnCollection)columns).AddRange((DataGridViewColumn[])newColumns);
        }

        /// <summary>
        /// Changes to the template, such as SetRowHeight, apply to rows added afterwards, not to
        /// existing rows.
        /// </summary>
        internal static object GetRowTemplate(object grid)
        {
            return ((DataGridView)grid).RowTemplate;
        }

        internal static void SetRowHeight(object row, int height)
        {
            ((DataGridViewRow)row).Height = height;
        }

        internal static void SetAutoSizeMode(object column, DataGridViewAutoSizeColumnMode mode)
        {
            ((DataGridViewColumn)column).AutoSizeMode = mode;
        }

        internal static void SetHeaderText(object column, object text)
        {
            ((DataGridViewColumn)column).HeaderText = (string)text;
        }

        internal static void SetColumnName(object column, object name)
        {
            ((DataGridViewColumn)column).Name = (string)name;
        }


        internal static void SetLabelImage(object label, object image)
        {
            ((Label)label).Image = (Image)image;
        }

        internal static void SetImageAlign(object label, ContentAlignment alignment)
        {
            ((Label)label).ImageAlign = alignment;
        }

        internal static void AddCheckedChangedHandler(object checkBox, object handler)
        {
            ((CheckBox)checkBox).CheckedChanged += (EventHandler)handler;
        }

        internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
        {
            ((ContainerControl)container).AutoScaleDimensions = dimensions;
        }

        internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
        {
            ((ContainerControl)container).AutoScaleMode = mode;
        }

        internal static void SetClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }

        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        /// <summary>
        /// ResourceManager.GetObject returns null when no resource has that name.
        /// </summary>
        internal static object GetResourceObjectByName(object resourceManager, object name)
        {
            return ((ResourceManager)resourceManager).GetObject((string)name);
        }

        internal static void SetIcon(object form, object icon)
        {
            ((Form)form).Icon = (Icon)icon;
        }

        internal static void SetMaximizeBox(object form, bool value)
        {
            ((Form)form).MaximizeBox = value;
        }

        internal static void SetMinimizeBox(object form, bool value)
        {
            ((Form)form).MinimizeBox = value;
        }

        /// <summary>
        /// Has the same effect as SetControlName; both set Control.Name.
        /// </summary>
        internal static void SetControlIdentifier(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetShowInTaskbar(object form, bool value)
        {
            ((Form)form).ShowInTaskbar = value;
        }

        internal static void SetStartPosition(object form, FormStartPosition position)
        {
            ((Form)form).StartPosition = position;
        }

        internal static void SetTopMost(object form, bool value)
        {
            ((Form)form).TopMost = value;
        }

        internal static void AddFormClosingHandler(object form, object handler)
        {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }

        internal static void AddLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        internal static void EndInitialization(object component)
        {
            ((ISupportInitialize)component).EndInit();
        }

        /// <summary>
        /// Passing true also lays out the control at once, rather than waiting for ApplyLayout.
        /// </summary>
        internal static void ResumeLayoutControl(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Forces an immediate layout of the control and its children.
        /// </summary>
        internal static void ApplyLayout(object control)
        {
            ((Control)control).PerformLayout();
        }
    }
}
