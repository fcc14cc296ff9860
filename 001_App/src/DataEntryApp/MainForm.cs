/*
 * Runs a Windows Forms data-entry form: four text boxes are read and written through accessor
 * pairs, hovered labels darken and turn red, and one text box keeps a prefix from the string table
 * on any meaningful input. FindRangeValues loads a table whose path is built from tablePathPrefix,
 * parses the code box as a number and picks values from rows whose bounds enclose it.
 * ClickFormButtons walks the parent form's direct children and clicks each plain Button in code,
 * first setting its Tag to the name text split on '/' or to null. Almost every step goes through
 * small static wrappers that cast object arguments to concrete control or data types, so a wrong
 * argument type fails as an InvalidCastException inside the wrapper. The static constructor runs
 * InitializeStaticResources before any member of the class is first used.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DataEntryApp
{
    internal partial class MainForm : Form
    {
        private object control1 = default(object);
        private object control2 = default(object);
        private object control3 = default(object);
        private object control4 = default(object);
        private object control5 = default(object);
        private object control6 = default(object);
        private object control7 = default(object);
        private object control8 = default(object);
        private object control9 = default(object);
        private object components = default(object);
        private object control10 = default(object);
        private object control11 = default(object);
        private object control12 = default(object);
        private object control13 = default(object);
        private object control14 = default(object);
        private object control15 = default(object);
        private object control16 = default(object);
        private object control17 = default(object);
        private object control18 = default(object);
        private object control19 = default(object);
        private object control20 = default(object);
        private object control21 = default(object);
        private object control22 = default(object);
        private object control23 = default(object);
        private object control24 = default(object);
        private object control25 = default(object);
        private object control26 = default(object);
        private object control27 = default(object);
        private object control28 = default(object);
        private object control29 = default(object);
        private object control30 = default(object);
        private object control31 = default(object);
        private object control32 = default(object);
        private object control33 = default(object);
        private object control34 = default(object);
        private object control35 = default(object);
        private object control36 = default(object);
        private object control37 = default(object);
        private object control38 = default(object);
        private object control39 = default(object);
        private object control40 = default(object);
        private object control41 = default(object);
        private object control42 = default(object);
        private object control43 = default(object);
        private object control44 = default(object);
        private object control45 = default(object);
        private object control46 = default(object);
        private object control47 = default(object);
        private object control48 = default(object);
        private object control49 = default(object);
        private object control50 = default(object);
        private object control51 = default(object);
        private object control52 = default(object);
        private object control53 = default(object);
        private object control54 = default(object);
        private object control55 = default(object);
        private object control56 = default(object);
        private object control57 = default(object);
        private object control58 = default(object);
        private object control59 = default(object);
        private object control60 = default(object);
        /// <summary>
        /// These four text boxes are reached only through the Read/Write accessor pairs below;
        /// being typed object, they must hold Control instances by the time an accessor runs.
        /// </summary>
        private object pathTextBox = default(object);
        private object titleTextBox = default(object);
        private object codeTextBox = default(object);
        private object nameTextBox = default(object);
        /// <summary>
        /// Used only to find the containing form in ClickFormButtons; if it is not placed on a
        /// form, FindForm yields null and GetControls then throws.
        /// </summary>
        private object hostControl = default(object);
        internal object SharedState = default(object);
        private object value1 = default(object);
        private object value2 = default(object);
        private object value3 = default(object);
        private object value4 = default(object);
        private object value5 = default(object);
        private object value6 = default(object);
        private object value7 = default(object);
        private object value8 = default(object);
        private object value9 = default(object);
        private object value10 = default(object);
        private object value11 = default(object);
        private object value12 = default(object);
        private object value13 = default(object);
        private object value14 = default(object);
        private object value15 = default(object);
        private object value16 = default(object);
        private object value17 = default(object);
        private object value18 = default(object);
        private object value19 = default(object);
        private object value20 = default(object);
        private object value21 = default(object);
        private object value22 = default(object);
        private object value23 = default(object);
        private object value24 = default(object);
        private object value25 = default(object);
        private object value26 = default(object);
        private object value27 = default(object);
        private object value28 = default(object);
        private object value29 = default(object);
        private object value30 = default(object);
        private object value31 = default(object);
        private object value32 = default(object);
        private object value33 = default(object);
        private object value34 = default(object);
        private object value35 = default(object);
        private object value36 = default(object);
        private object value37 = default(object);
        /// <summary>
        /// First part of the path built in FindRangeValues; string.Concat treats a null part as
        /// empty, so a null prefix leaves only table name plus suffix.
        /// </summary>
        private object tablePathPrefix = default(object);
        /// <summary>
        /// One slot shared by all hovered labels: MouseEnter stores the label's colour and
        /// MouseLeave writes it back, so this relies on each enter being followed by its matching
        /// leave before another label is entered.
        /// </summary>
        private Color savedBackColor = default(Color);
        private object auxiliaryValue = default(object);
        protected override void Dispose(bool disposing)
        {
            // components is released only on the Dispose() path (disposing true); on the finalizer
            // path managed objects are left alone, and the base form is disposed in both cases.
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }
        internal void OnPlaceholderEvent(object sender, EventArgs e)
        {
        }
        internal string ReadNameText()
        {
            string text = default(string);
            // The cast to string never fails for Control.Text, but a null nameTextBox throws
            // NullReferenceException when its Text is read.
            text = ((string)GetControlText(nameTextBox));
            return text;
        }
        internal void WriteNameText(string value)
        {
            // Setting Text raises TextChanged on the box, so any handler wired to it runs
            // synchronously before this returns.
            SetControlText(nameTextBox, value);
        }
        internal string ReadCodeText()
        {
            string text = default(string);
            text = ((string)GetControlText(codeTextBox));
            return text;
        }
        internal void WriteCodeText(string value)
        {
            SetControlText(codeTextBox, value);
        }
        internal string ReadTitleText()
        {
            string text = default(string);
            text = ((string)GetControlText(titleTextBox));
            return text;
        }
        internal void WriteTitleText(string value)
        {
            SetControlText(titleTextBox, value);
        }
        internal string ReadPathText()
        {
            string text = default(string);
            text = ((string)GetControlText(pathTextBox));
            return text;
        }
        internal void WritePathText(string value)
        {
            SetControlText(pathTextBox, value);
        }
        /// <summary>
        /// Each channel drops by 50 and is clamped at 0 so Color.FromArgb never sees a negative
        /// value; for a back colour of (120, 30, 200) the hover colour is (70, 0, 150). FromArgb
        /// with three components makes the result fully opaque.
        /// </summary>
        private void OnLabelMouseEnter(object sender, EventArgs e)
        {
            Label label = (Label)sender;
            savedBackColor = GetControlBackColor(label);
            SetControlBackColor(label, MakeColor(MaxInt(0, (savedBackColor.R - 50)), MaxInt(0, (savedBackColor.G - 50)), MaxInt(0, (savedBackColor.B - 50))));
            SetControlForeColor(label, GetRedColor());
        }
        /// <summary>
        /// Foreground is reset to black rather than to the label's colour before hovering, so
        /// labels with another fore colour come back black.
        /// </summary>
        private void OnLabelMouseLeave(object sender, EventArgs e)
        {
            Label label = (Label)sender;
            SetControlBackColor(label, savedBackColor);
            SetControlForeColor(label, GetBlackColor());
        }
        /// <summary>
        /// Keeps the box's text starting with resource 30242, or equal to resource 18348 when it
        /// holds nothing else. Setting Text here raises TextChanged again; that nested call ends at
        /// the early returns because the new text either equals resource 18348 or begins with
        /// resource 30242.
        /// </summary>
        private void OnPrefixedTextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            if (IsStringEqual(GetControlText(textBox), ""))
            {
                return;
            }
            // The exact text of resource 18348, or any text already starting with either accepted
            // prefix, is left untouched.
            if (IsStringEqual(GetControlText(textBox), GetResourceString(18348)))
            {
                return;
            }
            if (StartsWithText(GetControlText(textBox), GetResourceString(30242)))
            {
                return;
            }
            if (StartsWithText(GetControlText(textBox), GetResourceString(9452)))
            {
                return;
            }
            // All four resource strings are stripped in turn; if anything is left, the user typed
            // real content and the prefix is prepended, so text "abc" holding none of the markers
            // becomes resource 30242 followed by "abc". If nothing is left, the input was made
            // only of markers and is replaced by resource 18348.
            if (!IsStringEqual(ReplaceText(ReplaceText(ReplaceText(ReplaceText(GetControlText(textBox), GetResourceString(18348), ""), GetResourceString(25578), ""), GetResourceString(9452), ""), GetResourceString(30242), ""), ""))
            {
                SetControlText(textBox, ConcatStrings(GetResourceString(30242), GetControlText(textBox)));
            }
            else
            {
                SetControlText(textBox, GetResourceString(18348));
            }
        }
        private void OnShortcutInvoked(object sender, EventArgs e)
        {
            // The shortcut reuses ApplyChanges as its action; sender and event args arrive there
            // as null.
            ApplyChanges(null, null);
        }
        /// <summary>
        /// Returns null when the code box is not numeric, the table is missing or empty, or the
        /// column resource 25918 plus columnSuffix is absent. Otherwise returns two entries: [0]
        /// from matching rows whose first-column key is resource 32760, [1] from those whose key is
        /// resource 32748. An entry with no matching row stays null, and when several rows match
        /// the same key the last one wins.
        /// </summary>
        private string[] FindRangeValues(string tableName, string columnSuffix)
        {
            // The path is tablePathPrefix, then tableName, then resource 32736. The table is
            // loaded before the code is parsed, so it is loaded even when parsing fails.
            System.Data.DataTable table = (System.Data.DataTable)LoadTable(ConcatThreeStrings(tablePathPrefix, tableName, GetResourceString(32736)), false);
            double code;
            // double.TryParse uses the current culture, so the decimal separator in the code box
            // must follow the user's locale.
            if (!double.TryParse((string)GetControlText(codeTextBox), out code))
            {
                return null;
            }
            if (table == null)
            {
                return null;
            }
            if (GetCount(GetRows(table)) <= 0)
            {
                return null;
            }
            // Checked up front so the row indexer below cannot throw for a missing column.
            string columnName = ((string)ConcatStrings(GetResourceString(25918), columnSuffix));
            if (!ContainsColumn(GetColumns(table), columnName))
            {
                return null;
            }
            string[] result = new string[2];
            for (int index = 0; index < GetCount(GetRows(table)); index++)
            {
                System.Data.DataRow row = (System.Data.DataRow)GetRowAt(GetRows(table), index);
                double lowerBound = ToDoubleValue(GetRowValue(row, GetResourceString(32748)));
                double upperBound = ToDoubleValue(GetRowValue(row, GetResourceString(32754)));
                // The range is open at the bottom and closed at the top: with bounds 10 and 20,
                // code 10 is skipped while 15 and 20 match.
                if (!(code > lowerBound) || !(code <= upperBound))
                {
                    continue;
                }
                // The first column's value is trimmed and upper-cased before comparison, so " abc
                // " matches a key written as "ABC"; ToUpper follows the current culture.
                string key = ((string)ToUpperText(TrimText(GetRowItem(row, 0).ToString())));
                if (IsStringEqual(key, GetResourceString(32760)))
                {
                    result[0] = GetRowValue(row, columnName).ToString();
                }
                else if (IsStringEqual(key, GetResourceString(32748)))
                {
                    result[1] = GetRowValue(row, columnName).ToString();
                }
            }
            return result;
        }
        /// <summary>
        /// Only direct children of the form are visited, so buttons inside panels or group boxes
        /// are not clicked.
        /// </summary>
        private void ClickFormButtons(object sender, EventArgs e)
        {
            Form form = ((Form)GetParentForm(hostControl));
            System.Collections.IEnumerator enumerator = ((System.Collections.IEnumerator)GetLayoutEnumerator(GetControls(form)));
            try
            {
                while (MoveNextItem(enumerator))
                {
                    Control control = ((Control)GetCurrentItem(enumerator));
                    // GetTypeHandle ignores its argument and always yields Button's handle, and
                    // the comparison is exact, so subclasses of Button are skipped.
                    if (!IsSameType(control.GetType(), ResolveType(GetTypeHandle(16777317))))
                    {
                        continue;
                    }
                    Button button = (Button)control;
                    // Cleared on every pass so a button does not keep the split array from an
                    // earlier run when the condition below is false.
                    SetControlTag(button, null);
                    if (ShouldStopProcessing() && GetTextLength(GetControlText(nameTextBox)) > 0)
                    {
                        object nameText = GetControlText(nameTextBox);
                        char[] separators = new char[1];
                        separators[0] = '/';
                        // Consecutive or trailing slashes give empty entries: "a/b//c" splits into
                        // "a", "b", "" and "c".
                        string[] parts = ((string[])SplitText(nameText, separators));
                        SetControlTag(button, parts);
                    }
                    // Button.PerformClick raises Click only when the button can be selected, so
                    // hidden or disabled buttons do nothing.
                    PerformButtonClick(button);
                }
            }
            finally
            {
                // Disposes the enumerator when it supports IDisposable, as a foreach loop would,
                // even if a click handler throws.
                System.IDisposable disposable = enumerator as System.IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
        }
        static MainForm()
        {
            InitializeStaticResources();
        }
        /// <summary>
        /// Throws InvalidCastException when target is not IDisposable.
        /// </summary>
        internal static void DisposeObject(object target)
        {
            ((System.IDisposable)target).Dispose();
        }
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }
        internal static void SuspendControlLayoutAlt(object control)
        {
            ((Control)control).SuspendLayout();
        }
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }
        internal static void AddControlTo(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add(((Control)control));
        }
        internal static void SetControlLocation(object control, System.Drawing.Point location)
        {
            ((Control)control).Location = location;
        }
        /// <summary>
        /// Returns object, so callers cast or pass it on to the string wrappers, which cast it to
        /// string.
        /// </summary>
        internal static object GetResourceString(int id)
        {
            return StringResources.StringTable.GetString(id);
        }
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = ((string)name);
        }
        internal static void SetControlSize(object control, System.Drawing.Size size)
        {
            ((Control)control).Size = size;
        }
        internal static void SetTabIndex(object control, int index)
        {
            ((Control)control).TabIndex = index;
        }
        internal static void SetLabelBorderStyle(object label, BorderStyle style)
        {
            ((Label)label).BorderStyle = style;
        }
        internal static void SetControlFont(object control, object font)
        {
            ((Control)control).Font = ((System.Drawing.Font)font);
        }
        /// <summary>
        /// A non-string text throws InvalidCastException; setting Text raises TextChanged, which is
        /// how OnPrefixedTextChanged gets triggered when it is attached to a box.
        /// </summary>
        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = ((string)text);
        }
        internal static void SetLabelTextAlign(object label, ContentAlignment alignment)
        {
            ((Label)label).TextAlign = alignment;
        }
        internal static void SetControlBackColor(object control, System.Drawing.Color color)
        {
            ((Control)control).BackColor = color;
        }
        internal static void SetButtonFlatStyle(object button, FlatStyle style)
        {
            ((ButtonBase)button).FlatStyle = style;
        }
        internal static void SetButtonImageAlign(object button, ContentAlignment alignment)
        {
            ((ButtonBase)button).ImageAlign = alignment;
        }
        internal static void SetButtonVisualStyle(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += ((EventHandler)handler);
        }
        internal static void SetControlAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }
        internal static void SetControlPadding(object control, Padding padding)
        {
            ((Control)control).Padding = padding;
        }
        internal static void SetTextBoxBorderStyle(object textBox, BorderStyle style)
        {
            ((TextBoxBase)textBox).BorderStyle = style;
        }
        internal static void AddTextChangedHandler(object control, object handler)
        {
            ((Control)control).TextChanged += ((EventHandler)handler);
        }
        internal static Color GetLimeColor()
        {
            return Color.Lime;
        }
        internal static void SetControlTag(object control, object tag)
        {
            ((Control)control).Tag = tag;
        }
        internal static void SetControlForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }
        internal static void SetAutoScaleDimensions(object container, System.Drawing.SizeF dimensions)
        {
            ((ContainerControl)container).AutoScaleDimensions = dimensions;
        }
        internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
        {
            ((ContainerControl)container).AutoScaleMode = mode;
        }
        internal static void SetClientSize(object form, System.Drawing.Size size)
        {
            ((Form)form).ClientSize = size;
        }
        internal static object GetChildControls(object control)
        {
            return ((Control)control).Controls;
        }
        internal static void SetFormBorderStyle(object form, FormBorderStyle style)
        {
            ((Form)form).FormBorderStyle = style;
        }
        internal static void SetMaximizeBox(object form, bool value)
        {
            ((Form)form).MaximizeBox = value;
        }
        internal static void SetControlIdentifier(object control, object name)
        {
            ((Control)control).Name = ((string)name);
        }
        internal static void SetShowIcon(object form, bool value)
        {
            ((Form)form).ShowIcon = value;
        }
        internal static void SetStartPosition(object form, FormStartPosition position)
        {
            ((Form)form).StartPosition = position;
        }
        internal static void AddLoadHandler(object form, object handler)
        {
            ((Form)form).Load += ((EventHandler)handler);
        }
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }
        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }
        internal static void ResumeControlLayoutAlt(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }
        internal static void InitializeExternalState()
        {
            Bootstrap2.Loader2.DoNothing();
        }
        internal static Color GetAliceBlueColor()
        {
            return Color.AliceBlue;
        }
        internal static object GetExecutableFolder()
        {
            return AppStorage.UserDataStore.GetExecutableFolder();
        }
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat(((string)first), ((string)second));
        }
        /// <summary>
        /// Color.FromArgb throws ArgumentException for any component outside 0 to 255, which is why
        /// the hover handler clamps at 0.
        /// </summary>
        internal static System.Drawing.Color MakeColor(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }
        /// <summary>
        /// Control.ControlCollection derives from ArrangedElementCollection, so the result of
        /// GetControls is accepted here.
        /// </summary>
        internal static object GetLayoutEnumerator(object collection)
        {
            return ((System.Windows.Forms.Layout.ArrangedElementCollection)collection).GetEnumerator();
        }
        internal static object GetCurrentItem(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }
        internal static object GetControlTag(object control)
        {
            return ((Control)control).Tag;
        }
        internal static void AddMouseEnterHandler(object control, object handler)
        {
            ((Control)control).MouseEnter += ((EventHandler)handler);
        }
        internal static void AddMouseLeaveHandler(object control, object handler)
        {
            ((Control)control).MouseLeave += ((EventHandler)handler);
        }
        internal static bool MoveNextItem(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }
        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }
        internal static System.Drawing.Color GetControlBackColor(object control)
        {
            return ((Control)control).BackColor;
        }
        internal static int MaxInt(int first, int second)
        {
            return System.Math.Max(first, second);
        }
        internal static System.Drawing.Color GetRedColor()
        {
            return Color.Red;
        }
        internal static System.Drawing.Color GetBlackColor()
        {
            return Color.Black;
        }
        /// <summary>
        /// string == compares values ordinally; two nulls are equal, and a non-string argument
        /// fails on the cast.
        /// </summary>
        internal static bool IsStringEqual(object first, object second)
        {
            return ((string)first) == ((string)second);
        }
        /// <summary>
        /// string.StartsWith(string) compares using the current culture, not ordinally.
        /// </summary>
        internal static bool StartsWithText(object text, object prefix)
        {
            return ((string)text).StartsWith(((string)prefix));
        }
        /// <summary>
        /// string.Replace throws ArgumentNullException for a null oldValue and ArgumentException
        /// for an empty one.
        /// </summary>
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace(((string)oldValue), ((string)newValue));
        }
        internal static int IndexOfText(object text, object value)
        {
            return ((string)text).IndexOf(((string)value));
        }
        internal static object GetNewLine()
        {
            return System.Environment.NewLine;
        }
        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }
        internal static int GetTextLength(object text)
        {
            return ((string)text).Length;
        }
        internal static bool FocusControl(object control)
        {
            return ((Control)control).Focus();
        }
        internal static object SplitText(object text, object separators)
        {
            return ((string)text).Split(((char[])separators));
        }
        internal static object ToUpperText(object text)
        {
            return ((string)text).ToUpper();
        }
        internal static object ForwardToProxyA(object value)
        {
            return TextFileTools.TextHelpers2.StripPattern(value);
        }
        internal static object ForwardToProxyB(object value)
        {
            return TextFileTools.TextHelpers2.StripTrailingMarks(value);
        }
        internal static double ParseDoubleText(object text)
        {
            return System.Convert.ToDouble(((string)text));
        }
        internal static double MaxDouble(double first, double second)
        {
            return System.Math.Max(first, second);
        }
        internal static double MinDouble(double first, double second)
        {
            return System.Math.Min(first, second);
        }
        /// <summary>
        /// Math.Round rounds midpoints to the nearest even digit, so 2.5 with zero digits gives 2
        /// and 3.5 gives 4.
        /// </summary>
        internal static double RoundDouble(double value, int digits)
        {
            return System.Math.Round(value, digits);
        }
        internal static object CalculateRoundedValue(object helper, double value, int digits)
        {
            return ((TextFileTools.TextHelpers2)helper).FormatDecimal(value, digits);
        }
        internal static object GetExceptionMessage(object exception)
        {
            return ((System.Exception)exception).Message;
        }
        internal static void ReportError(object message)
        {
            DiagnosticsLogging.DiagnosticLogger.Report(message);
        }
        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return string.Concat(((string)first), ((string)second), ((string)third));
        }
        internal static object LoadTable(object path, bool flag)
        {
            return TreeXmlExport.TreeExportHelper.LoadTable(path, flag);
        }
        internal static object GetRows(object table)
        {
            return ((System.Data.DataTable)table).Rows;
        }
        /// <summary>
        /// InternalDataCollectionBase is the base of both DataRowCollection and
        /// DataColumnCollection, so this counts either kind.
        /// </summary>
        internal static int GetCount(object collection)
        {
            return ((System.Data.InternalDataCollectionBase)collection).Count;
        }
        internal static object GetColumns(object table)
        {
            return ((System.Data.DataTable)table).Columns;
        }
        /// <summary>
        /// DataColumnCollection.Contains matches names without regard to case.
        /// </summary>
        internal static bool ContainsColumn(object columns, object name)
        {
            return ((System.Data.DataColumnCollection)columns).Contains(((string)name));
        }
        internal static object GetRowAt(object rows, int index)
        {
            return ((System.Data.DataRowCollection)rows)[index];
        }
        internal static object GetRowValue(object row, object columnName)
        {
            // The DataRow string indexer throws ArgumentException when the column does not exist.
            return ((System.Data.DataRow)row)[((string)columnName)];
        }
        internal static double ToDoubleValue(object value)
        {
            return System.Convert.ToDouble(value);
        }
        /// <summary>
        /// Index 0 is the table's first column; FindRangeValues reads its key from there.
        /// </summary>
        internal static object GetRowItem(object row, int index)
        {
            return ((System.Data.DataRow)row)[index];
        }
        internal static object GetParentForm(object control)
        {
            // FindForm returns null when the control is not on a form.
            return ((Control)control).FindForm();
        }
        /// <summary>
        /// The token is not used; the handle returned is always that of Button.
        /// </summary>
        internal static System.RuntimeTypeHandle GetTypeHandle(int token)
        {
            return typeof(System.Windows.Forms.Button).TypeHandle;
        }
        internal static System.Type ResolveType(System.RuntimeTypeHandle handle)
        {
            return System.Type.GetTypeFromHandle(handle);
        }
        internal static bool IsSameType(System.Type first, System.Type second)
        {
            return first == second;
        }
        /// <summary>
        /// ClickFormButtons attaches the split name text to each button only when this returns
        /// true.
        /// </summary>
        internal static bool ShouldStopProcessing()
        {
            return SwToolbar2.MainForm.ReadShowGcdSetting();
        }
        internal static void PerformButtonClick(object button)
        {
            ((Button)button).PerformClick();
        }
        internal static void InitializeStaticResources()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
