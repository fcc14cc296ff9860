/*
 * Shows an editable list of lines in a text box and writes it back to one of four targets: a
 * ListBox, a ComboBox, a DataGridViewCell or a TextBox, each constructor storing just its own. The
 * user edits lines, may drop files to append their paths, and may toggle a checkbox that adds or
 * strips per-line numbers. On OK, numbers are stripped, lines whose parsed third part is not in
 * the comma-separated filter are blanked, and the lines go to whichever target is set. Most
 * members are static wrappers that cast object arguments to WinForms types and make one call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FileListEditor
{
    internal partial class ListEditorForm : Form
    {
        /// <summary>
        /// Comma-separated filter values from the caller; empty or null means no filtering in
        /// okButton_Click.
        /// </summary>
        private object filterText;
        /// <summary>
        /// Exactly one of the four target fields is set, by whichever constructor ran;
        /// okButton_Click checks them in the order ListBox, ComboBox, cell, TextBox.
        /// </summary>
        private object targetListBox;
        private object targetComboBox;
        private object targetCell;
        private object targetTextBox;
        /// <summary>
        /// While true, toggling the numbering checkbox does not change the text.
        /// </summary>
        private bool isLoading;
        private object formTitle;
        private object checkBoxText;
        private object okText;
        private object cancelText;
        /// <summary>
        /// Disposed in Dispose only when non-null.
        /// </summary>
        private object components;
        internal object textBox;
        private object okButton;
        private object cancelButton;
        private object numberingCheckBox;

        /// <summary>
        /// Each constructor runs the same steps: static setup, loading four resource strings,
        /// building the controls, then storing the filter and the target.
        /// </summary>
        internal ListEditorForm(ref ListBox sourceObj, string text)
        {
            // Runs before any GetResourceString call below.
            InitializeResources();
            filterText = "";
            formTitle = GetResourceString(327822);
            checkBoxText = GetResourceString(131254);
            okText = GetResourceString(26894);
            cancelText = GetResourceString(26866);
            InitializeComponent();
            // The filter is set after InitializeComponent, replacing the empty default; a null
            // text is allowed because okButton_Click checks for null.
            filterText = text;
            targetListBox = sourceObj;
        }

        internal ListEditorForm(ref ComboBox sourceObj, string text)
        {
            InitializeResources();
            filterText = "";
            formTitle = GetResourceString(327822);
            checkBoxText = GetResourceString(131254);
            okText = GetResourceString(26894);
            cancelText = GetResourceString(26866);
            InitializeComponent();
            filterText = text;
            targetComboBox = sourceObj;
        }

        internal ListEditorForm(ref DataGridViewCell sourceObj, string text)
        {
            InitializeResources();
            filterText = "";
            formTitle = GetResourceString(327822);
            checkBoxText = GetResourceString(131254);
            okText = GetResourceString(26894);
            cancelText = GetResourceString(26866);
            InitializeComponent();
            filterText = text;
            targetCell = sourceObj;
        }

        /// <summary>
        /// No filter is taken here, so filterText stays empty and okButton_Click skips filtering
        /// for TextBox targets.
        /// </summary>
        internal ListEditorForm(ref TextBox sourceObj)
        {
            InitializeResources();
            filterText = "";
            formTitle = GetResourceString(327822);
            checkBoxText = GetResourceString(131254);
            okText = GetResourceString(26894);
            cancelText = GetResourceString(26866);
            InitializeComponent();
            targetTextBox = sourceObj;
        }

        /// <summary>
        /// A new one-element array holding only the numbering checkbox is built on each read.
        /// </summary>
        private Control[] StateControls
        {
            get
            {
                Control[] controls = new Control[1];
                controls[0] = (Control)numberingCheckBox;
                return controls;
            }
        }

        private void ListEditorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Passes the checkbox array and a resource string to
            // ApplicationHelper.SaveControlStates through the AreEqual wrapper; the result is
            // ignored.
            AreEqual(StateControls, GetResourceString(327890));
        }

        /// <summary>
        /// Writes the edited lines back to the stored target; one branch runs and then returns.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // Strips numbers first so that neither the filter nor the target sees the number
            // prefixes added for display.
            RemoveLineNumbers();
            // Filtering runs only when the filter is non-null, non-empty and does not contain
            // resource string 6502.
            if (filterText != null && GetLength(filterText) > 0 && IndexOfText(filterText, GetResourceString(6502)) == -1)
            {
                List<string> extensions = new List<string>();
                // The filter is lowercased and split on both the ASCII comma and the full-width
                // comma, so "TXT，log" gives "txt" and "log".
                extensions.AddRange((IEnumerable<string>)SplitText(ToLowerText(filterText), new char[] { ',', '，' }));
                string[] lines = (string[])GetTextLines(textBox);
                for (int i = 0; i < lines.Length; i++)
                {
                    // Each line is parsed by FileHelper.ParseDirectorySpec, and the lowercased
                    // third element of the result must equal one filter entry exactly.
                    string[] parts = (string[])WrapValue(lines[i]);
                    if (!extensions.Contains((string)ToLowerText(parts[2])))
                    {
                        // A rejected line is set to empty text rather than removed, so the line
                        // count stays the same.
                        lines[i] = "";
                    }
                }
                SetTextLines(textBox, lines);
            }

            // ListBox and ComboBox targets have their items cleared, then get one item per text
            // box line, empty lines included.
            if (targetListBox != null)
            {
                ClearListBoxItems(GetListBoxItems(targetListBox));
                AddListBoxItems(GetListBoxItems(targetListBox), GetTextLines(textBox));
                return;
            }
            if (targetComboBox != null)
            {
                ClearComboBoxItems(GetComboBoxItems(targetComboBox));
                AddComboBoxItems(GetComboBoxItems(targetComboBox), GetTextLines(textBox));
                return;
            }
            if (targetCell != null)
            {
                // Each line is followed by resource string 178632, so lines "a" and "b" with
                // separator S give "aSbS", ending with a trailing separator.
                string value = "";
                foreach (string line in (string[])GetTextLines(textBox))
                {
                    value = (string)ConcatThree(value, line, GetResourceString(178632));
                }
                SetCellValue(targetCell, value);
                return;
            }
            // TextBox targets get the lines assigned directly.
            if (targetTextBox != null)
            {
                SetTextLines(targetTextBox, GetTextLines(textBox));
            }
        }

        private void ListEditorForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Checked adds numbers to every non-blank line; unchecked strips them.
        /// </summary>
        private void numberingCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoading)
            {
                return;
            }
            if (IsChecked(numberingCheckBox))
            {
                AddLineNumbers();
            }
            else
            {
                RemoveLineNumbers();
            }
        }

        /// <summary>
        /// Renumbers the text box; an existing number prefix is stripped first, so repeated calls
        /// do not stack prefixes.
        /// </summary>
        private void AddLineNumbers()
        {
            int number = 1;
            string text = "";
            string[] lines = (string[])GetTextLines(textBox);
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                // A line counts as numbered when it starts with resource string 30058 and contains
                // 30064; the text is cut from one character past the first occurrence of 30064.
                if (StartsWithText(line, GetResourceString(30058)) && IndexOfText(line, GetResourceString(30064)) != -1)
                {
                    line = (string)SubstringFrom(line, IndexOfText(line, GetResourceString(30064)) + 1);
                }
                // Blank or whitespace-only lines get no prefix, but the counter still advances, so
                // with lines "a", "", "b" the numbers used are 1 and 3.
                if (GetLength(TrimText(line)) > 0)
                {
                    line = (string)ConcatFour(GetResourceString(30058), number.ToString(), GetResourceString(30064), line);
                }
                // A newline follows every line except the last one.
                text = (string)ConcatThree(text, line, i < lines.Length - 1 ? GetNewLine() : "");
                // Incremented for every line, so each number equals the line's 1-based position.
                number++;
            }
            SetControlText(textBox, text);
        }

        /// <summary>
        /// Strips the number prefix from each line using the same test as AddLineNumbers; empty
        /// lines are skipped and unnumbered lines stay unchanged.
        /// </summary>
        private void RemoveLineNumbers()
        {
            string[] lines = (string[])GetTextLines(textBox);
            for (int i = 0; i < lines.Length; i++)
            {
                // The length check skips empty lines before the prefix test.
                if (GetLength(lines[i]) > 0
                    && StartsWithText(lines[i], GetResourceString(30058))
                    && IndexOfText(lines[i], GetResourceString(30064)) != -1)
                {
                    lines[i] = (string)SubstringFrom(lines[i], IndexOfText(lines[i], GetResourceString(30064)) + 1);
                }
            }
            SetTextLines(textBox, lines);
        }

        /// <summary>
        /// Appends one line per dropped file path to the text box.
        /// </summary>
        private void textBox_DragDrop(object sender, DragEventArgs e)
        {
            // Resets the cursor that textBox_DragEnter set to the hand.
            SetControlCursor(this, GetDefaultCursor());
            // FileDrop data arrives as an array of path strings.
            string[] files = (string[])GetDroppedData(GetDragData(e), DataFormats.FileDrop);
            foreach (string file in files)
            {
                object box = textBox;
                // A newline goes before each path, so dropping onto an empty box leaves an empty
                // first line.
                SetControlText(box, ConcatThree(GetControlText(box), GetNewLine(), file));
            }
        }

        /// <summary>
        /// Accepts a drag only when file-drop data is present as is, with no format conversion.
        /// </summary>
        private void textBox_DragEnter(object sender, DragEventArgs e)
        {
            if (HasDroppedData(GetDragData(e), DataFormats.FileDrop, false))
            {
                SetDragEffect(e, DragDropEffects.All);
                SetControlCursor(this, GetHandCursor());
            }
        }

        /// <summary>
        /// Disposes the component container when disposing, then lets the base Form release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs once before any static member of the form is used.
        /// </summary>
        static ListEditorForm()
        {
            InitializeStatics();
        }

        /// <summary>
        /// Called at the start of each constructor.
        /// </summary>
        internal static void InitializeResources()
        {
            global::BinderInitializer.Initializer.Initialize();
        }

        /// <summary>
        /// Looks up a string by numeric id in ResourceStrings; every label and text marker in this
        /// form comes from here.
        /// </summary>
        internal static object GetResourceString(int id)
        {
            return global::TextResources.ResourceStrings.GetString(id);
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
        /// Despite its name, this calls ApplicationHelper.SaveControlStates and returns its result.
        /// </summary>
        internal static bool AreEqual(object first, object second)
        {
            return global::FlagServices.ApplicationHelper.SaveControlStates(first, second);
        }

        /// <summary>
        /// Despite its name, this calls ApplicationHelper.RestoreControlStates and returns its
        /// result.
        /// </summary>
        internal static int CompareObjects(object first, object second)
        {
            return global::FlagServices.ApplicationHelper.RestoreControlStates(first, second);
        }

        internal static object GetListBoxItems(object listBox)
        {
            return ((ListBox)listBox).Items;
        }

        internal static object GetItemsEnumerator(object items)
        {
            return ((ListBox.ObjectCollection)items).GetEnumerator();
        }

        internal static object GetCurrent(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        internal static bool MoveNextItem(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        internal static void DisposeObject(object value)
        {
            ((IDisposable)value).Dispose();
        }

        internal static object GetComboBoxItems(object comboBox)
        {
            return ((ComboBox)comboBox).Items;
        }

        internal static object GetComboItemsEnumerator(object items)
        {
            return ((ComboBox.ObjectCollection)items).GetEnumerator();
        }

        internal static object GetCellValue(object cell)
        {
            return ((DataGridViewCell)cell).Value;
        }

        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }

        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        internal static void InitializeArrayData(object array, RuntimeFieldHandle field)
        {
            System.Runtime.CompilerServices.RuntimeHelpers.InitializeArray((Array)array, field);
        }

        internal static object SplitText(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        /// <summary>
        /// TextBoxBase.Lines splits the text at line breaks, so the returned array has one entry
        /// per line.
        /// </summary>
        internal static object GetTextLines(object textBox)
        {
            return ((TextBoxBase)textBox).Lines;
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        /// <summary>
        /// The argument must be a List&lt;string&gt;; any other type throws an
        /// InvalidCastException.
        /// </summary>
        internal static int GetListCount(object list)
        {
            return ((List<string>)list).Count;
        }

        internal static bool IsChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        internal static int GetLength(object text)
        {
            return ((string)text).Length;
        }

        internal static int IndexOfText(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }

        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        /// <summary>
        /// Returns the result of FileHelper.ParseDirectorySpec; okButton_Click casts it to a string
        /// array and reads element 2.
        /// </summary>
        internal static object WrapValue(object value)
        {
            return FileTools.FileHelper.ParseDirectorySpec(value);
        }

        internal static void SetTextLines(object textBox, object lines)
        {
            ((TextBoxBase)textBox).Lines = (string[])lines;
        }

        internal static void ClearListBoxItems(object items)
        {
            ((ListBox.ObjectCollection)items).Clear();
        }

        internal static void AddListBoxItems(object items, object values)
        {
            ((ListBox.ObjectCollection)items).AddRange((object[])values);
        }

        internal static void ClearComboBoxItems(object items)
        {
            ((ComboBox.ObjectCollection)items).Clear();
        }

        internal static void AddComboBoxItems(object items, object values)
        {
            ((ComboBox.ObjectCollection)items).AddRange((object[])values);
        }

        /// <summary>
        /// string.Concat treats a null argument as empty text.
        /// </summary>
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static void SetCellValue(object cell, object value)
        {
            ((DataGridViewCell)cell).Value = value;
        }

        internal static bool StartsWithText(object text, object value)
        {
            return ((string)text).StartsWith((string)value);
        }

        internal static object SubstringFrom(object text, int startIndex)
        {
            return ((string)text).Substring(startIndex);
        }

        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }

        internal static object ConcatFour(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        internal static void SetControlCursor(object control, object cursor)
        {
            ((Control)control).Cursor = (Cursor)cursor;
        }

        internal static object GetDragData(object args)
        {
            return ((DragEventArgs)args).Data;
        }

        internal static object GetDroppedData(object data, object format)
        {
            return ((IDataObject)data).GetData((string)format);
        }

        internal static bool HasDroppedData(object data, object format, bool autoConvert)
        {
            return ((IDataObject)data).GetDataPresent((string)format, autoConvert);
        }

        internal static void SetDragEffect(object args, DragDropEffects effect)
        {
            ((DragEventArgs)args).Effect = effect;
        }

        internal static object GetHandCursor()
        {
            return Cursors.Hand;
        }

        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SetAllowDrop(object control, bool value)
        {
            ((Control)control).AllowDrop = value;
        }

        internal static void SetAnchor(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }

        internal static void SetFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        internal static void SetHideSelection(object textBox, bool value)
        {
            ((TextBoxBase)textBox).HideSelection = value;
        }

        internal static void SetLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        internal static void SetMultiline(object textBox, bool value)
        {
            ((TextBoxBase)textBox).Multiline = value;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetScrollBars(object textBox, ScrollBars scrollBars)
        {
            ((TextBox)textBox).ScrollBars = scrollBars;
        }

        internal static void SetSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetTabIndex(object control, int index)
        {
            ((Control)control).TabIndex = index;
        }

        internal static void SetWordWrap(object textBox, bool value)
        {
            ((TextBoxBase)textBox).WordWrap = value;
        }

        internal static void AddDragDropHandler(object control, object handler)
        {
            ((Control)control).DragDrop += (DragEventHandler)handler;
        }

        internal static void AddDragEnterHandler(object control, object handler)
        {
            ((Control)control).DragEnter += (DragEventHandler)handler;
        }

        internal static void SetBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        internal static void SetDialogResult(object button, DialogResult result)
        {
            ((Button)button).DialogResult = result;
        }

        internal static void SetFlatStyle(object button, FlatStyle style)
        {
            ((ButtonBase)button).FlatStyle = style;
        }

        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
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
        /// Sets the control's Name, as SetControlName does, not its displayed text.
        /// </summary>
        internal static void SetControlTitle(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetShowIcon(object form, bool value)
        {
            ((Form)form).ShowIcon = value;
        }

        internal static void AddLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        internal static void AddFormClosingHandler(object form, object handler)
        {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }

        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// Called from the static constructor.
        /// </summary>
        internal static void InitializeStatics()
        {
            global::Bootstrap3.BootstrapLoader.Initialize();
        }
    }
}
