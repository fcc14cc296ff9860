/*
 * A dialog for editing a list of paths as lines of text. It is built for one of four targets: a
 * list box, a combo box, a grid cell or a text box. The user edits lines in targetControl, can
 * drop files onto the form to add their paths, and can toggle numbering on each non-blank line. OK
 * strips any numbering. When a filter is given, it blanks lines whose parsed tag is not in that
 * filter, then copies the lines into whichever target was passed in. The many small static helpers
 * each cast an object argument to one WinForms or string type and forward to a single member, so a
 * wrong type throws InvalidCastException.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace PathListApp
{
    internal partial class PathListForm : Form
    {
        /// <summary>
        /// Tag filter given to a constructor; the text box constructor leaves it as "", and
        /// OkButton_Click then skips filtering.
        /// </summary>
        private object filterText;
        /// <summary>
        /// Each constructor sets one of these four target fields, and OkButton_Click copies the
        /// edited lines to the first non-null one, checked in this order.
        /// </summary>
        private object targetListBox;
        private object targetComboBox;
        private object targetCell;
        private object targetTextBox;
        /// <summary>
        /// While true, NumberingCheckBox_CheckedChanged returns without adding or removing numbers.
        /// </summary>
        private bool isUpdating;
        /// <summary>
        /// Four resource strings loaded by each constructor before InitializeComponent runs.
        /// </summary>
        private object uiText1;
        private object uiText2;
        private object uiText3;
        private object uiText4;
        private object components;
        /// <summary>
        /// The multiline editor that AddLineNumbers, RemoveLineNumbers, the drop handler and OK all
        /// read and write; GetLines and SetLines cast it to TextBoxBase.
        /// </summary>
        internal object targetControl;
        private object okButton;
        private object cancelButton;
        /// <summary>
        /// The only control returned by GetSettingsControls, so the only one handed to the settings
        /// call on closing.
        /// </summary>
        private object numberingCheckBox;
        /// <summary>
        /// Each method carries NoInlining, which stops the JIT from inlining it into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal PathListForm(ref ListBox listBox, string filter)
        {
            filterText = "";
            // The resource lookups run before InitializeComponent, so these fields hold their text
            // while the controls are built.
            uiText1 = GetResourceString(22804);
            uiText2 = GetResourceString(22872);
            uiText3 = GetResourceString(22900);
            uiText4 = GetResourceString(22928);
            InitializeComponent();
            // Set after InitializeComponent, replacing the "" set above; a null filter also makes
            // OkButton_Click skip the tag check.
            filterText = filter;
            targetListBox = listBox;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal PathListForm(ref ComboBox comboBox, string filter)
        {
            filterText = "";
            uiText1 = GetResourceString(22804);
            uiText2 = GetResourceString(22872);
            uiText3 = GetResourceString(22900);
            uiText4 = GetResourceString(22928);
            InitializeComponent();
            filterText = filter;
            targetComboBox = comboBox;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal PathListForm(ref DataGridViewCell cell, string filter)
        {
            filterText = "";
            uiText1 = GetResourceString(22804);
            uiText2 = GetResourceString(22872);
            uiText3 = GetResourceString(22900);
            uiText4 = GetResourceString(22928);
            InitializeComponent();
            filterText = filter;
            targetCell = cell;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal PathListForm(ref TextBox textBox)
        {
            filterText = "";
            uiText1 = GetResourceString(22804);
            uiText2 = GetResourceString(22872);
            uiText3 = GetResourceString(22900);
            uiText4 = GetResourceString(22928);
            InitializeComponent();
            // This overload takes no filter, so filterText stays "", GetLength gives 0 and OK
            // copies every line unfiltered.
            targetTextBox = textBox;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Control[] GetSettingsControls()
        {
            // One-element array holding the numbering check box, in the shape the settings helpers
            // expect.
            Control[] controls = new Control[1];
            controls[0] = (Control)numberingCheckBox;
            return controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PathListForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Passes the settings controls and the key from resource 22956 to
            // SettingsManager.MatchesControlValue; the returned bool is ignored.
            AreEqual(GetSettingsControls(), GetResourceString(22956));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OkButton_Click(object sender, EventArgs e)
        {
            // Numbering is stripped first, so neither the tag parser nor any target ever sees the
            // added numbers.
            RemoveLineNumbers();
            // Filtering runs only for a non-null, non-empty filter that does not contain the text
            // of resource 19698.
            if (filterText != null && GetLength(filterText) > 0 && IndexOfText(filterText, GetResourceString(19698)) == -1)
            {
                bool tagFlag = false;
                // ParseTags turns the filter text into the list of tags a line must carry to be
                // kept.
                List<string> tags = TextUtilities.TagParser.ParseTags(filterText, ref tagFlag);
                string[] lines = (string[])GetLines(targetControl);
                for (int i = 0; i < lines.Length; i++)
                {
                    // ParseSearchPattern splits a line into parts, and the tag is read from
                    // parts[2], so an array of fewer than three parts throws
                    // IndexOutOfRangeException.
                    string[] parts = (string[])LoadValue(lines[i]);
                    // List.Contains compares exact strings, so a tag keeps a line only if it
                    // equals the lowercased third part character for character.
                    if (!tags.Contains((string)ToLowerText(parts[2])))
                    {
                        // A rejected line is blanked, not removed, so the line count stays the
                        // same and the empty string still reaches the target.
                        lines[i] = "";
                    }
                }

                // Writes the filtered lines back into the editor, and the target branches below
                // copy them from there.
                SetLines(targetControl, lines);
            }

            if (targetListBox != null)
            {
                // The list box is cleared and refilled with every editor line, blank lines
                // included, as separate items.
                ClearItems(GetListItems(targetListBox));
                AddItems(GetListItems(targetListBox), GetLines(targetControl));
                // Returns so that only one target is updated even if more than one field were set.
                return;
            }

            if (targetComboBox != null)
            {
                ClearComboItems(GetComboItems(targetComboBox));
                AddComboItems(GetComboItems(targetComboBox), GetLines(targetControl));
                return;
            }

            if (targetCell != null)
            {
                // For a cell, the lines are joined into one string, with the resource 22980 text
                // after each line, the last included.
                string text = "";
                string[] lines = (string[])GetLines(targetControl);
                for (int i = 0; i < lines.Length; i++)
                {
                    // For lines ["a","b"] with separator S, text becomes "aS" and then "aSbS".
                    text = (string)ConcatThree(text, lines[i], GetResourceString(22980));
                }

                // The cell receives the whole joined string as its Value.
                SetCellValue(targetCell, text);
                return;
            }

            if (targetTextBox != null)
            {
                // A text box target receives the editor's lines array directly through its Lines
                // property.
                SetLines(targetTextBox, GetLines(targetControl));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PathListForm_Load(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NumberingCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (isUpdating)
            {
                return;
            }

            // Checking adds numbers to the current text and unchecking strips them, so toggling
            // twice gives back the unnumbered text.
            if (IsChecked(numberingCheckBox))
            {
                AddLineNumbers();
            }
            else
            {
                RemoveLineNumbers();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddLineNumbers()
        {
            // Counts every line, blank ones included, so a number always equals the line's 1-based
            // position.
            int number = 1;
            string text = "";
            string[] lines = (string[])GetLines(targetControl);
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                // A line that already begins with the resource 3132 text and contains the resource
                // 3138 text is treated as numbered. Everything up to and including the first
                // character of the first 3138 match is cut off, so numbers are never stacked.
                if (StartsWithText(line, GetResourceString(3132)) && IndexOfText(line, GetResourceString(3138)) != -1)
                {
                    line = (string)SubstringFrom(line, IndexOfText(line, GetResourceString(3138)) + 1);
                }

                // Only lines with non-whitespace content get a prefix. For ["a","","b"], the
                // result is 3132+"1"+3138+"a", then "" unchanged, then 3132+"3"+3138+"b".
                if (GetLength(TrimText(line)) > 0)
                {
                    // Format is the 3132 text, the decimal number, the 3138 text and then the
                    // line.
                    line = (string)ConcatFour(GetResourceString(3132), number.ToString(), GetResourceString(3138), line);
                }

                // A newline follows every line except the last one.
                text = (string)ConcatThree(text, line, i < lines.Length - 1 ? GetNewLine() : "");
                // Incremented on every pass, even for a blank line that got no number.
                number++;
            }

            // Writes the text as one string rather than as Lines, which is why the newlines are
            // joined in by hand above.
            SetText(targetControl, text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveLineNumbers()
        {
            string[] lines = (string[])GetLines(targetControl);
            for (int i = 0; i < lines.Length; i++)
            {
                // Uses the same detection as AddLineNumbers; lines without both markers, and empty
                // lines, are left alone.
                if (GetLength(lines[i]) > 0 && StartsWithText(lines[i], GetResourceString(3132)) && IndexOfText(lines[i], GetResourceString(3138)) != -1)
                {
                    // Keeps the text after the first character of the first 3138 match, so a
                    // numbered line returns to its original content.
                    lines[i] = (string)SubstringFrom(lines[i], IndexOfText(lines[i], GetResourceString(3138)) + 1);
                }
            }

            // Writes the lines back even when nothing changed, which replaces the editor's text
            // with the same lines.
            SetLines(targetControl, lines);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PathListForm_DragDrop(object sender, DragEventArgs e)
        {
            // Resets the hand cursor that PathListForm_DragEnter set when a file drag came in.
            SetCursor(this, GetDefaultCursor());
            // FileDrop data is an array of full paths, one for each dropped file or folder.
            string[] files = (string[])GetDataFormat(GetDragData(e), DataFormats.FileDrop);
            for (int i = 0; i < files.Length; i++)
            {
                object target = targetControl;
                // Each path is appended after a newline, so when the editor is empty the first
                // path follows an empty first line.
                SetText(target, ConcatThree(GetText(target), GetNewLine(), files[i]));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PathListForm_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get an effect; for any other data the effect stays None and Windows
            // does not offer a drop.
            if (HasDataFormat(GetDragData(e), DataFormats.FileDrop, false))
            {
                SetDragEffect(e, DragDropEffects.All);
                SetCursor(this, GetHandCursor());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose, not when reached from a
            // finalizer.
            if (disposing && components != null)
            {
                DisposeObject(components);
            }

            // The base Form then releases the window handle and its child controls.
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static PathListForm()
        {
            // Runs StaticInitializer.Initialize once, before the first instance is created or any
            // static member is used.
            InitializeStatics();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceString(int id)
        {
            // Every UI text, key, marker and separator in this form is read through this lookup by
            // numeric id.
            return Resources.ResourceLookup.GetString(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreEqual(object controls, object key)
        {
            // Forwards to SettingsManager.MatchesControlValue with the controls array and a key.
            return SettingsStore.SettingsManager.MatchesControlValue(controls, key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareValues(object controls, object key)
        {
            // Forwards to SettingsManager.CountMatchingItems and returns its count.
            return SettingsStore.SettingsManager.CountMatchingItems(controls, key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListItems(object listBox)
        {
            return ((ListBox)listBox).Items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemsEnumerator(object items)
        {
            // Enumerator over a ListBox.ObjectCollection, read through GetCurrent and
            // MoveNextItem.
            return ((ListBox.ObjectCollection)items).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrent(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextItem(object enumerator)
        {
            // Returns false once the enumerator passes the last item; after that, Current must not
            // be read.
            return ((IEnumerator)enumerator).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object value)
        {
            ((IDisposable)value).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object comboBox)
        {
            return ((ComboBox)comboBox).Items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboEnumerator(object items)
        {
            return ((ComboBox.ObjectCollection)items).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object cell)
        {
            return ((DataGridViewCell)cell).Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
            // Platform newline, "\r\n" on Windows, used both for building text and for appending
            // dropped paths.
            return System.Environment.NewLine;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeArrayData(object array, System.RuntimeFieldHandle field)
        {
            // Fills an array from static field data identified by the runtime handle.
            RuntimeHelpers.InitializeArray((Array)array, field);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitText(object text, object separators)
        {
            // Splits on any one of the given characters, keeping empty entries between separators
            // next to each other.
            return ((string)text).Split((char[])separators);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLines(object textBox)
        {
            // TextBoxBase.Lines returns a fresh array, so changing its elements does not touch the
            // control until SetLines is called.
            return ((TextBoxBase)textBox).Lines;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetText(object control)
        {
            return ((Control)control).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatText(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCount(object list)
        {
            // Casts to List<string>, so any other list type throws InvalidCastException.
            return ((List<string>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLength(object text)
        {
            // Throws NullReferenceException for null, which is why OkButton_Click checks
            // filterText for null before calling it.
            return ((string)text).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object text, object value)
        {
            // Culture-sensitive IndexOf that returns -1 when the value is absent, the sentinel
            // checked by every caller here.
            return ((string)text).IndexOf((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadValue(object line)
        {
            // Delegates to FileTools.ParseSearchPattern, and OkButton_Click casts the result to
            // string[].
            return FileUtilities.FileTools.ParseSearchPattern(line);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
        {
            // Lowercases with the current culture before the tag lookup in OkButton_Click.
            return ((string)text).ToLower();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLines(object textBox, object lines)
        {
            ((TextBoxBase)textBox).Lines = (string[])lines;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearItems(object items)
        {
            ((ListBox.ObjectCollection)items).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddItems(object items, object values)
        {
            ((ListBox.ObjectCollection)items).AddRange((object[])values);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearComboItems(object items)
        {
            ((ComboBox.ObjectCollection)items).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboItems(object items, object values)
        {
            ((ComboBox.ObjectCollection)items).AddRange((object[])values);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellValue(object cell, object value)
        {
            ((DataGridViewCell)cell).Value = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object text, object value)
        {
            return ((string)text).StartsWith((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object text, int startIndex)
        {
            // startIndex may equal the length, which yields "", so a marker at the very end leaves
            // an empty line.
            return ((string)text).Substring(startIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object text)
        {
            // Whitespace-only lines trim to empty, which is how AddLineNumbers decides to skip
            // numbering them.
            return ((string)text).Trim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFour(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCursor(object control, object cursor)
        {
            ((Control)control).Cursor = (Cursor)cursor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDragData(object args)
        {
            return ((DragEventArgs)args).Data;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataFormat(object data, object format)
        {
            // Returns null when the data is not available in the requested format.
            return ((IDataObject)data).GetData((string)format);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasDataFormat(object data, object format, bool autoConvert)
        {
            // With autoConvert false, only data stored in exactly this format counts as present.
            return ((IDataObject)data).GetDataPresent((string)format, autoConvert);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDragEffect(object args, DragDropEffects effect)
        {
            ((DragEventArgs)args).Effect = effect;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHandCursor()
        {
            return Cursors.Hand;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowDrop(object control, bool value)
        {
            ((Control)control).AllowDrop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object control, AnchorStyles value)
        {
            ((Control)control).Anchor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHideSelection(object textBox, bool value)
        {
            ((TextBoxBase)textBox).HideSelection = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object control, Point value)
        {
            ((Control)control).Location = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMultiline(object textBox, bool value)
        {
            ((TextBoxBase)textBox).Multiline = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetScrollBars(object textBox, ScrollBars value)
        {
            ((TextBox)textBox).ScrollBars = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object control, Size value)
        {
            ((Control)control).Size = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int value)
        {
            ((Control)control).TabIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWordWrap(object textBox, bool value)
        {
            ((TextBoxBase)textBox).WordWrap = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDragDropHandler(object control, object handler)
        {
            ((Control)control).DragDrop += (DragEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDragEnterHandler(object control, object handler)
        {
            ((Control)control).DragEnter += (DragEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object control, Color value)
        {
            ((Control)control).BackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogResult(object button, DialogResult value)
        {
            ((Button)button).DialogResult = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object button, FlatStyle value)
        {
            ((ButtonBase)button).FlatStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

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
        internal static void AddCheckedChangedHandler(object checkBox, object handler)
        {
            ((CheckBox)checkBox).CheckedChanged += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object control, SizeF value)
        {
            ((ContainerControl)control).AutoScaleDimensions = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object control, AutoScaleMode value)
        {
            ((ContainerControl)control).AutoScaleMode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object form, Size value)
        {
            ((Form)form).ClientSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLabel(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowIcon(object form, bool value)
        {
            ((Form)form).ShowIcon = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object form, object handler)
        {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }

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
        internal static void InitializeStatics()
        {
            // Called only from the static constructor.
            Startup5.StaticInitializer.Initialize();
        }
    }
}
