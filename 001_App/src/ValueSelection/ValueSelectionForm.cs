/*
 * Builds a WinForms dialog that is opened in one of three ways: with no target, with a ListBox, or
 * with a TextBox and a starting text. Each constructor first runs a shared setup step, then fills
 * text fields from a string table looked up by integer id, then builds the controls. On Load the
 * form passes its two radio buttons and a key string to ApplicationHelper.RestoreControlStates and
 * then passes itself and the key to OpenForm. On FormClosing it passes the same buttons to
 * SaveControlStates and calls SetPropertyValue with false. Most members below are static one-line
 * wrappers that cast object arguments to WinForms, file or string types and forward a single call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ValueSelection
{
    internal partial class ValueSelectionForm : Form
    {
        /// <summary>
        /// resourceText1 to resourceText23 are typed object but each holds the value returned by
        /// LookupString. They are filled once in LoadTexts, which every constructor calls before
        /// InitializeComponent.
        /// </summary>
        private object resourceText1;
        private object resourceText2;
        private object resourceText3;
        /// <summary>
        /// Set only by the TextBox constructor, so it stays null when the form is opened any other
        /// way.
        /// </summary>
        private object targetTextBox;
        /// <summary>
        /// Set only by the ListBox constructor. The form keeps the reference the caller's variable
        /// held at construction time, so later reassignments of that variable are not seen here.
        /// </summary>
        private object targetListBox;
        /// <summary>
        /// LoadTexts resets this to an empty string. The TextBox constructor then overwrites it
        /// with the caller's text, which may be null.
        /// </summary>
        private object initialText;
        /// <summary>
        /// True only while OnFormLoad runs its two helper calls, so other code can tell those calls
        /// apart from user changes.
        /// </summary>
        private bool isLoading;
        /// <summary>
        /// Key string passed unchanged to all four ApplicationHelper calls made on load and close.
        /// It is loaded in LoadTexts, so it is set before the Load event can fire.
        /// </summary>
        private object settingsKey;
        private object resourceText4;
        private object resourceText5;
        private object resourceText6;
        private object resourceText7;
        private object resourceText8;
        private object resourceText9;
        private object resourceText10;
        private object resourceText11;
        private object resourceText12;
        private object resourceText13;
        private object resourceText14;
        private object resourceText15;
        private object resourceText16;
        private object resourceText17;
        private object resourceText18;
        private object resourceText19;
        private object resourceText20;
        private object resourceText21;
        private object resourceText22;
        private object resourceText23;
        /// <summary>
        /// Disposed in Dispose when it is non-null. It stays null if nothing registers components
        /// in it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// control1 and control2 are the form's two tab pages. tabControl is the control whose
        /// SelectedIndex the parameterless constructor sets.
        /// </summary>
        private TabPage control1;
        /// <summary>
        /// optionButton1 and optionButton2 are the only controls whose state goes through the load
        /// and close helpers. Their click handlers call SetMode with false and true respectively.
        /// </summary>
        private RadioButton optionButton1;
        private RadioButton optionButton2;
        private TabPage control2;
        private object control3;
        private object control4;
        private object control5;
        private object control6;
        private object control7;
        private object control8;
        private object control9;
        private object control10;
        private object control11;
        private TabControl tabControl;
        private object control12;
        private object control13;
        private object control14;
        private object control15;
        private object control16;
        private object control17;
        private object control18;
        private object control19;
        private object control20;
        private object control21;
        private object control22;
        private object control23;
        private object control24;
        private object control25;
        private object control26;

        /// <summary>
        /// NoInlining keeps every method here as a separate call frame. This parameterless
        /// constructor opens the form with no ListBox or TextBox target.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ValueSelectionForm()
        {
            // Runs before LoadTexts and InitializeComponent in every constructor, so shared setup
            // is done before any string lookup or control creation.
            InitializeSharedState();
            // Must come before any field assignment the constructor makes itself, because
            // LoadTexts overwrites initialText with an empty string.
            LoadTexts();
            InitializeComponent();
            // Index 1 selects the second tab. This has to follow InitializeComponent: until
            // tabControl holds a TabControl, the call fails with a NullReferenceException.
            SelectTabIndex(tabControl, 1);
        }

        /// <summary>
        /// Opens the form for a ListBox. The ref modifier lets the caller pass its variable, but
        /// only the reference it holds at this moment is stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ValueSelectionForm(ref ListBox listBox)
        {
            InitializeSharedState();
            LoadTexts();
            InitializeComponent();
            // Assigned after InitializeComponent, so code run during component setup still sees
            // targetListBox as null.
            targetListBox = listBox;
        }

        /// <summary>
        /// Opens the form for a TextBox with a starting text. Both values are stored only after the
        /// three setup steps.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ValueSelectionForm(ref TextBox textBox, string text)
        {
            InitializeSharedState();
            LoadTexts();
            InitializeComponent();
            // The order matters for initialText: if it were set before LoadTexts, that method
            // would replace it with an empty string.
            targetTextBox = textBox;
            initialText = text;
        }

        /// <summary>
        /// Each field gets the string at a fixed id through LookupString. Any id the string table
        /// lacks leaves the field with whatever GetString returns for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadTexts()
        {
            resourceText1 = LookupString(180260);
            resourceText2 = LookupString(180520);
            resourceText3 = LookupString(5010);
            // Puts initialText back to an empty string on every construction, so only the TextBox
            // constructor, which assigns it afterwards, can keep a caller's text.
            initialText = "";
            // The key shared by OnFormLoad and OnFormClosing. Both must see the same value for the
            // restore and save calls to refer to the same entry.
            settingsKey = LookupString(180868);
            resourceText4 = LookupString(8924);
            resourceText5 = LookupString(170214);
            resourceText6 = LookupString(170162);
            resourceText7 = LookupString(180904);
            resourceText8 = LookupString(180972);
            resourceText9 = LookupString(181320);
            resourceText10 = LookupString(181436);
            resourceText11 = LookupString(181528);
            resourceText12 = LookupString(181596);
            resourceText13 = LookupString(181712);
            resourceText14 = LookupString(181764);
            resourceText15 = LookupString(181816);
            resourceText16 = LookupString(181908);
            resourceText17 = LookupString(181976);
            resourceText18 = LookupString(182068);
            resourceText19 = LookupString(182160);
            resourceText20 = LookupString(182276);
            resourceText21 = LookupString(182368);
            resourceText22 = LookupString(182420);
            resourceText23 = LookupString(182472);
        }

        /// <summary>
        /// On Load, first hands the two radio buttons and the key to RestoreControlStates, then
        /// hands the containing form and the key to OpenForm. The int result of the first call is
        /// discarded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFormLoad(object sender, EventArgs e)
        {
            // isLoading is raised before the helpers run so that any handler they trigger sees it
            // set. With no try/finally, it stays true if either call throws.
            isLoading = true;
            AddToCollection(GetStateControls(), settingsKey);
            ApplySharedValue(GetParentForm(this), settingsKey);
            // Cleared only after both helper calls return normally.
            isLoading = false;
        }

        /// <summary>
        /// On FormClosing, passes the radio buttons and key to SaveControlStates, then calls
        /// SetPropertyValue on the form with the key and false. The bool result of the first call
        /// is ignored, and closing is never cancelled here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // GetStateControls builds a new array on each call. This one has the same order as the
            // one used on load, so each position refers to the same button in both calls.
            TryRestoreState(GetStateControls(), settingsKey);
            SaveState(GetParentForm(this), settingsKey, false);
        }

        /// <summary>
        /// Returns a new two-element array, with optionButton1 at index 0 and optionButton2 at
        /// index 1. Reordering it changes which button each position means for both the load and
        /// the close helpers.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Control[] GetStateControls()
        {
            Control[] array = new Control[2];
            array[0] = optionButton1;
            array[1] = optionButton2;
            return array;
        }

        /// <summary>
        /// Builds a name from the first two parts of the split input plus a suffix picked by the
        /// case of the third part. The third part itself never appears in the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string ComposeName(string text)
        {
            // The cast requires SplitPath to return a string array. An input yielding fewer than
            // three parts makes the next line throw IndexOutOfRangeException.
            string[] parts = (string[])SplitText(text);
            // Only the third part drives the suffix choice below.
            string last = parts[2];
            // A part equals its upper-case form when it has no lower-case letters: "ABC" or "123"
            // picks the first suffix, and "Abc" picks the second. ToUpper follows the current
            // culture.
            string suffix = StringEquals(last, ToUpperText(last))
                ? (string)LookupString(73080)
                : (string)LookupString(16488);
            // For parts "x", "y" and "ABC", the result is "x", then the string for id 6630, then
            // "y", then the suffix for id 73080. The cast needs the joined value to be a string.
            return (string)ConcatFour(parts[0], LookupString(6630), parts[1], suffix);
        }

        /// <summary>
        /// The two click handlers differ only in the flag they pass: false for optionButton1 and
        /// true for optionButton2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnOption1Click(object sender, EventArgs e)
        {
            SetMode(false);
        }

        /// <summary>
        /// Passes true, the opposite mode from OnOption1Click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnOption2Click(object sender, EventArgs e)
        {
            SetMode(true);
        }

        /// <summary>
        /// Releases the components container only on an explicit dispose, then always lets the base
        /// Form release its own resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // When disposing is false (finalizer path), managed objects such as components must
            // not be touched, so only the base call runs.
            if (disposing && components != null)
            {
                DisposeDisposable(components);
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs once per application domain, before the first instance is created or any static
        /// member is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ValueSelectionForm()
        {
            InitializeStatics();
        }

        /// <summary>
        /// Called at the start of each constructor, so it runs once per form instance, not just
        /// once per type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeSharedState()
        {
            BinderInitializer.Initializer.Initialize();
        }

        /// <summary>
        /// Returns the table string for an id as object; callers cast it to string where they need
        /// one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupString(int id)
        {
            return TextResources.ResourceStrings.GetString(id);
        }

        /// <summary>
        /// Sets SelectedIndex on the given TabControl; the tabControl parameter here shadows the
        /// field of the same name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SelectTabIndex(object tabControl, int index)
        {
            ((TabControl)tabControl).SelectedIndex = index;
        }

        /// <summary>
        /// The name does not match the call: it forwards to RestoreControlStates and returns that
        /// method's int result unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddToCollection(object controls, object key)
        {
            return FlagServices.ApplicationHelper.RestoreControlStates(controls, key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentForm(object control)
        {
            return ((Control)control).FindForm();
        }

        /// <summary>
        /// Forwards the form and key to ApplicationHelper.OpenForm. OnFormLoad passes the result of
        /// GetParentForm(this), which for a Form is the form itself, since FindForm returns the
        /// first control in the parent chain that is a Form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplySharedValue(object form, object key)
        {
            FlagServices.ApplicationHelper.OpenForm(form, key);
        }

        /// <summary>
        /// Forwards to SaveControlStates and returns its bool, despite the restore wording of the
        /// name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TryRestoreState(object controls, object key)
        {
            return FlagServices.ApplicationHelper.SaveControlStates(controls, key);
        }

        /// <summary>
        /// Forwards the form, key and flag to SetPropertyValue. OnFormClosing passes false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveState(object form, object key, bool flag)
        {
            FlagServices.ApplicationHelper.SetPropertyValue(form, key, flag);
        }

        /// <summary>
        /// Returns the live item collection, so changes made through it show in the ListBox at
        /// once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListBoxItems(object listBox)
        {
            return ((ListBox)listBox).Items;
        }

        /// <summary>
        /// Contains uses each item's Equals, so two distinct but equal strings count as a match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ItemsContains(object items, object item)
        {
            return ((ListBox.ObjectCollection)items).Contains(item);
        }

        /// <summary>
        /// Returns the index the new item got. ListBox.ObjectCollection.Add throws
        /// ArgumentNullException for a null item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddItem(object items, object item)
        {
            return ((ListBox.ObjectCollection)items).Add(item);
        }

        /// <summary>
        /// Copies the list into a new array; later changes to the list do not affect the array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ListToArray(object list)
        {
            return ((List<string>)list).ToArray();
        }


        /// <summary>
        /// Removes every item from the ListBox's collection in one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearItems(object items)
        {
            ((ListBox.ObjectCollection)items).Clear();
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException for an index below zero or not less than the item
        /// count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemAt(object items, int index)
        {
            return ((ListBox.ObjectCollection)items)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// Returns false rather than throwing for a null, empty or malformed path, or when the
        /// caller lacks permission to see the file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }


        /// <summary>
        /// ToLower and ToUpper use the current culture, so results for some letters differ between
        /// system locales.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToUpperText(object text)
        {
            return ((string)text).ToUpper();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetItemCount(object items)
        {
            return ((ListBox.ObjectCollection)items).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListCount(object list)
        {
            return ((List<string>)list).Count;
        }


        /// <summary>
        /// Forwards to SplitPath. ComposeName casts the result to string[] and reads indices 0, 1
        /// and 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitText(object text)
        {
            return ObjectWrapper.LookupHelper.SplitPath(text);
        }

        /// <summary>
        /// Compares by value with ordinal rules. Two nulls are equal; null and an empty string are
        /// not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object first, object second)
        {
            return (string)first == (string)second;
        }

        /// <summary>
        /// string.Concat treats a null part as empty, so only a non-string argument, which fails
        /// the cast, makes this throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFour(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        /// <summary>
        /// Reads Button from a MouseEventArgs; a plain EventArgs argument fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MouseButtons GetMouseButton(object args)
        {
            return ((MouseEventArgs)args).Button;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// Shows a modal box with the given caption and returns the button the user pressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageWithTitle(object text, object caption)
        {
            return MessageBox.Show((string)text, (string)caption);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRadioChecked(object radioButton)
        {
            return ((RadioButton)radioButton).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRows(object grid)
        {
            return ((DataGridView)grid).Rows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowAt(object rows, int index)
        {
            return ((DataGridViewRowCollection)rows)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCells(object row)
        {
            return ((DataGridViewRow)row).Cells;
        }

        /// <summary>
        /// Looks up a cell by column name. DataGridViewCellCollection throws ArgumentException when
        /// no column has that name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellByName(object cells, object columnName)
        {
            return ((DataGridViewCellCollection)cells)[(string)columnName];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object cell)
        {
            return ((DataGridViewCell)cell).Value;
        }

        /// <summary>
        /// Keeps empty entries: "a,,b" split on ',' gives "a", "", "b". A null or empty separator
        /// array splits on white space.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitByChars(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object text)
        {
            return MessageBox.Show((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogDescription(object dialog, object description)
        {
            ((FolderBrowserDialog)dialog).Description = (string)description;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowNewFolderButton(object dialog, bool value)
        {
            ((FolderBrowserDialog)dialog).ShowNewFolderButton = value;
        }

        /// <summary>
        /// Reads KY_LastSelPath from ApplicationHelper as object; any cast to string is left to the
        /// caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLastSelectedPath()
        {
            return FlagServices.ApplicationHelper.KY_LastSelPath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedPath(object dialog, object path)
        {
            ((FolderBrowserDialog)dialog).SelectedPath = (string)path;
        }

        /// <summary>
        /// Takes any CommonDialog and blocks until the user closes it. The DialogResult tells OK
        /// apart from Cancel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowDialogResult(object dialog)
        {
            return ((CommonDialog)dialog).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedPath(object dialog)
        {
            return ((FolderBrowserDialog)dialog).SelectedPath;
        }

        /// <summary>
        /// Stores whatever object is passed into KY_LastSelPath, with no cast or check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLastSelectedPath(object path)
        {
            FlagServices.ApplicationHelper.KY_LastSelPath = path;
        }

        /// <summary>
        /// Returns -1 when the character is absent. Adding one to that gives 0, so SubstringFrom
        /// then returns the whole string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LastIndexOfChar(object text, char value)
        {
            return ((string)text).LastIndexOf(value);
        }

        /// <summary>
        /// For "dir\file", LastIndexOfChar with '\\' gives 3, and SubstringFrom with 4 gives
        /// "file". A start index past the length throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object text, int startIndex)
        {
            return ((string)text).Substring(startIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatTwo(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// Uses the overload without overwrite, so File.Copy throws IOException if the destination
        /// already exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyFile(object source, object destination)
        {
            File.Copy((string)source, (string)destination);
        }


        /// <summary>
        /// The cast fails with InvalidCastException for an object that is not IDisposable, and a
        /// null argument throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeDisposable(object value)
        {
            ((IDisposable)value).Dispose();
        }


        /// <summary>
        /// Turns a runtime type handle into its Type object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Suspend calls nest: layout logic stays paused until a matching ResumeLayout call is made
        /// for each SuspendLayout call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Makes the same SuspendLayout call as SuspendControlLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendLayoutOnControl(object control)
        {
            ((Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogResult(object button, DialogResult result)
        {
            ((Button)button).DialogResult = result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object button, FlatStyle style)
        {
            ((ButtonBase)button).FlatStyle = style;
        }

        /// <summary>
        /// The cast in SetButtonImage requires this resource to be an Image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIconImage()
        {
            return swtoolbar.Properties.Resources.hH1r3P8ToF();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonImage(object button, object image)
        {
            ((ButtonBase)button).Image = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageAlign(object button, ContentAlignment alignment)
        {
            ((ButtonBase)button).ImageAlign = alignment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object control, int index)
        {
            ((Control)control).TabIndex = index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextAlign(object button, ContentAlignment alignment)
        {
            ((ButtonBase)button).TextAlign = alignment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextImageRelation(object button, TextImageRelation relation)
        {
            ((ButtonBase)button).TextImageRelation = relation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// The handler must be an EventHandler instance; a delegate of any other type fails the
        /// cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChecked(object radioButton, bool value)
        {
            ((RadioButton)radioButton).Checked = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabStop(object radioButton, bool value)
        {
            ((RadioButton)radioButton).TabStop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBackgroundImage()
        {
            return swtoolbar.Properties.Resources.UJA13kJBiH();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetImageResource()
        {
            return swtoolbar.Properties.Resources.gVQrdbtGBW();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDrawingResource()
        {
            return swtoolbar.Properties.Resources.slddrw;
        }

        /// <summary>
        /// Needs a MouseEventHandler, whose event arguments carry the button that GetMouseButton
        /// reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseUpHandler(object control, object handler)
        {
            ((Control)control).MouseUp += (MouseEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object listControl, bool value)
        {
            ((ListControl)listControl).FormattingEnabled = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemHeight(object listBox, int height)
        {
            ((ListBox)listBox).ItemHeight = height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Adding a control here makes the owner of the collection its parent, which removes it
        /// from any earlier parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemSize(object tabControl, Size size)
        {
            ((TabControl)tabControl).ItemSize = size;
        }

        /// <summary>
        /// TabControl.Padding is a Point, not a Padding value: it gives the horizontal and vertical
        /// space around each tab's text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabControlPadding(object tabControl, Point padding)
        {
            ((TabControl)tabControl).Padding = padding;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageLocation(object tabPage, Point location)
        {
            ((TabPage)tabPage).Location = location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMargin(object control, Padding margin)
        {
            ((Control)control).Margin = margin;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlPadding(object control, Padding padding)
        {
            ((Control)control).Padding = padding;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageIndex(object tabPage, int index)
        {
            ((TabPage)tabPage).TabIndex = index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageVisualStyle(object tabPage, bool value)
        {
            ((TabPage)tabPage).UseVisualStyleBackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }


        /// <summary>
        /// Returns null when the resource manager has no entry with that name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object resourceManager, object name)
        {
            return ((ResourceManager)resourceManager).GetObject((string)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderStyle(object textBox, BorderStyle style)
        {
            ((TextBoxBase)textBox).BorderStyle = style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetGrayColor()
        {
            return Color.Gray;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMultiline(object textBox, bool value)
        {
            ((TextBoxBase)textBox).Multiline = value;
        }

        /// <summary>
        /// AutoScaleDimensions works together with AutoScaleMode: the form scales its controls by
        /// the ratio between these dimensions and the current ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
        {
            ((ContainerControl)container).AutoScaleDimensions = dimensions;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
        {
            ((ContainerControl)container).AutoScaleMode = mode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildControls(object control)
        {
            return ((Control)control).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormBorderStyle(object form, FormBorderStyle style)
        {
            ((Form)form).FormBorderStyle = style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaximizeBox(object form, bool value)
        {
            ((Form)form).MaximizeBox = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNameOf(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowIcon(object form, bool value)
        {
            ((Form)form).ShowIcon = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object form, FormStartPosition position)
        {
            ((Form)form).StartPosition = position;
        }

        /// <summary>
        /// The handler must be a FormClosingEventHandler. Its arguments allow closing to be
        /// cancelled, which OnFormClosing does not do.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object form, object handler)
        {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        /// <summary>
        /// Each call undoes one SuspendLayout. performLayout true runs pending layout at once when
        /// no suspensions remain; ResumeLayoutWith makes the same call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeLayoutWith(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Called only from the static constructor, so it runs once before the type is first used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStatics()
        {
            Bootstrap3.BootstrapLoader.Initialize();
        }
    }
}
