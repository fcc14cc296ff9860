/*
 * Forwards calls from the form to WinForms controls, .NET string and file members, the SolidWorks
 * interop interfaces and other classes of the application through a flat set of static methods.
 * Each method takes its operands as object, casts them to the concrete type where they are used,
 * and returns the callee's result unchanged. A wrong argument type therefore fails with an
 * InvalidCastException inside the wrapper, and a null receiver fails with a
 * NullReferenceException. The class holds no state of its own; any state lives in the wrapped
 * controls, stores and documents. Every method is marked NoInlining, so the JIT keeps each one as
 * a separate call and stack frame. The only call order that matters is the enumerator pair, where
 * AdvanceEnumerator must return true before GetEnumeratorCurrent is read.
 */
using System;
namespace DrawingLayout
{
    internal partial class DrawingLayoutForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns the boolean from UserDataStore.IsStrictModeEnabled as is. Nothing is cached
        /// here, so each call asks the store again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static bool IsSettingEnabled()
        {
            return AppStorage.UserDataStore.IsStrictModeEnabled();
        }
        /// <summary>
        /// Returns the value of UserDataStore.IsPreviewEnabled directly, with no caching or
        /// conversion.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static bool HasPendingChanges()
        {
            return AppStorage.UserDataStore.IsPreviewEnabled();
        }
        /// <summary>
        /// Returns UserDataStore.GetFlag2 unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static bool IsDebugMode()
        {
            return AppStorage.UserDataStore.GetFlag2();
        }
        /// <summary>
        /// Returns UserDataStore.GetFlag8 unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static bool IsSheetLocked()
        {
            return AppStorage.UserDataStore.GetFlag8();
        }
        /// <summary>
        /// Returns UserDataStore.GetFlag3 unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static bool IsAutoSaveOn()
        {
            return AppStorage.UserDataStore.GetFlag3();
        }
        /// <summary>
        /// Returns the integer from SwToolbarApp.ToolbarForm.GetStartupValue without any range
        /// check, so callers see whatever it yields, including zero or a negative number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static int GetDocumentCount()
        {
            return SwToolbarApp.ToolbarForm.GetStartupValue();
        }
        /// <summary>
        /// Casts the argument to FontColorForm and returns its BuildSettings result typed as
        /// object. A null argument passes the cast and then throws on the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static object UnwrapItem(object form)
        {
            return ((FontColorPicker.FontColorForm)form).BuildSettings();
        }
        /// <summary>
        /// Returns a constant true. Because the method is never inlined, a caller's test of it
        /// stays a real call and is not folded to a constant by the JIT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static bool AlwaysTrue()
        {
            return true;
        }
        /// <summary>
        /// Returns a constant false and is kept as a real call by NoInlining, the same way
        /// AlwaysTrue is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static bool AlwaysFalse()
        {
            return false;
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static object JoinStrings(object first, object second)
        {
            // Both operands must be strings or null. string.Concat treats null as empty, so
            // JoinStrings("a", null) yields "a", while any non-string operand throws
            // InvalidCastException at the cast.
            return string.Concat((string)first, (string)second);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static int CompareValues(object first, object second)
        {
            // Returns SettingsManager.IndexOfKey for the pair as the integer result. What the
            // value or its sign means is decided there, not here.
            return SettingsPersistence.SettingsManager.IndexOfKey(first, second);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static object GetParentForm(object control)
        {
            // FindForm walks up the parent chain and returns null when the control is not hosted
            // on a form, so callers must handle null.
            return ((System.Windows.Forms.Control)control).FindForm();
        }
        /// <summary>
        /// Reparents the control so that its Parent becomes the given control. Passing null as the
        /// parent detaches the control from its current container.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void AssignParentControl(object control, object parent)
        {
            ((System.Windows.Forms.Control)control).Parent = (System.Windows.Forms.Control)parent;
        }
        /// <summary>
        /// Sets Visible on the control. A control made visible this way appears on screen only if
        /// its parent containers are visible too.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void SetControlVisibility(object control, bool visible)
        {
            ((System.Windows.Forms.Control)control).Visible = visible;
        }
        /// <summary>
        /// Assigning a value that differs from the current one raises the box's CheckedChanged
        /// event, so any attached handler runs during this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void SetCheckBoxState(object checkBox, bool isChecked)
        {
            ((System.Windows.Forms.CheckBox)checkBox).Checked = isChecked;
        }
        /// <summary>
        /// Registers the text for the control with the given ToolTip component. The ToolTip, not
        /// the control, holds the text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void SetControlTooltip(object toolTip, object control, object text)
        {
            ((System.Windows.Forms.ToolTip)toolTip).SetToolTip((System.Windows.Forms.Control)control, (string)text);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static bool ValuesEqual(object first, object second)
        {
            // Returns SettingsManager.MatchesControlText for the two operands. How they are
            // compared is defined there.
            return SettingsPersistence.SettingsManager.MatchesControlText(first, second);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static bool IsValueMatch(object first, object second)
        {
            // Returns the boolean from SettingsManager.BuildValueString for the pair without
            // alteration.
            return SettingsPersistence.SettingsManager.BuildValueString(first, second);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static bool GetCheckBoxState(object checkBox)
        {
            // Checked also reads true when a three-state box is in the indeterminate state, so
            // this cannot tell checked from indeterminate.
            return ((System.Windows.Forms.CheckBox)checkBox).Checked;
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static bool IsNullValue(object value)
        {
            // Returns StartupDialogs.DialogHelper.ValidateInput for the value. The test applied is
            // decided there.
            return StartupDialogs.DialogHelper.ValidateInput(value);
        }

        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static bool IsRadioChecked(object radioButton)
        {
            // Reads the radio button's Checked property as it is at the moment of the call.
            return ((System.Windows.Forms.RadioButton)radioButton).Checked;
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static object GetExecutableFolder()
        {
            // Returns UserDataStore.GetExecutableFolder typed as object, and callers cast it back
            // to the type they need.
            return AppStorage.UserDataStore.GetExecutableFolder();
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static bool FileExists(object path)
        {
            // File.Exists never throws. It returns false for a null, empty or malformed path, for
            // a missing file, for a directory and when access is denied.
            return System.IO.File.Exists((string)path);
        }
        /// <summary>
        /// Assigns the control's Text property. On a form this is the title bar caption, and on a
        /// label or button it is the displayed text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void SetControlCaption(object control, object text)
        {
            ((System.Windows.Forms.Control)control).Text = (string)text;
        }
        /// <summary>
        /// Show has the same effect as setting Visible to true, so this matches
        /// SetControlVisibility(control, true).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void DisplayControl(object control)
        {
            ((System.Windows.Forms.Control)control).Show();
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static int GetTextLength(object text)
        {
            // Returns the number of UTF-16 characters. A null argument throws
            // NullReferenceException, unlike the Concat wrappers, which accept null.
            return ((string)text).Length;
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void LogMessage(object message)
        {
            // Passes the message unchanged to DiagnosticLogger.ReportFatal.
            DiagnosticsLogging.DiagnosticLogger.ReportFatal(message);
        }

        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static object GetTextLines(object textBox)
        {
            // Lines splits the box's text at line breaks into a new array on each read, so
            // changing that array does not change the box.
            return ((System.Windows.Forms.TextBoxBase)textBox).Lines;
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static object ToLowerText(object text)
        {
            // ToLower with no argument uses the current culture, so results can differ between
            // machines, for example for the Turkish dotted and dotless i.
            return ((string)text).ToLower();
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static int FindTextPosition(object text, object value)
        {
            // IndexOf(string) compares using the current culture. It returns -1 when the value is
            // absent and 0 for an empty value. For example, ("part.sldprt", ".") gives 4.
            return ((string)text).IndexOf((string)value);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static int GetListCount(object list)
        {
            // The argument must be exactly a List<string>. Other collections of strings fail the
            // cast.
            return ((System.Collections.Generic.List<string>)list).Count;
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static object ListToArray(object list)
        {
            // ToArray copies the items into a new array, so later edits to the list do not reach
            // it. An empty list yields a zero-length array, not null.
            return ((System.Collections.Generic.List<string>)list).ToArray();
        }
        /// <summary>
        /// Replaces the box's whole text with the given lines joined by line breaks. The argument
        /// must be a string[] or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void SetTextLines(object textBox, object lines)
        {
            ((System.Windows.Forms.TextBoxBase)textBox).Lines = (string[])lines;
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static object GetControlTag(object control)
        {
            // Returns whatever object was stored in Tag, or null if nothing was stored.
            return ((System.Windows.Forms.Control)control).Tag;
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static object GetControlCaption(object control)
        {
            // Returns the control's current Text as object.
            return ((System.Windows.Forms.Control)control).Text;
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static System.Windows.Forms.DialogResult ShowModalForm(object form)
        {
            // ShowDialog blocks until the form closes and then returns its DialogResult. It throws
            // if the form is already visible.
            return ((System.Windows.Forms.Form)form).ShowDialog();
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static bool AreStringsEqual(object first, object second)
        {
            // String == compares contents ordinally and case-sensitively. Two nulls are equal, but
            // null and "" are not.
            return (string)first == (string)second;
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static object GetDirectoryPath(object path)
        {
            // For a path such as C:\parts\a.sldprt this returns C:\parts. For a root such as C:\
            // it returns null.
            return System.IO.Path.GetDirectoryName((string)path);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static object InvokeComMember(object first, object second, object third, object fourth)
        {
            // Passes all four operands unchanged to FileHelper.ShowOpenFileDialog and returns its
            // result as is.
            return FileTools.FileHelper.ShowOpenFileDialog(first, second, third, fourth);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static int FindLastCharIndex(object text, char value)
        {
            // Returns the position of the last occurrence, or -1 when the character is absent. For
            // example, "dir/part.slddrw" with '.' gives 8.
            return ((string)text).LastIndexOf(value);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static object GetSubstringFrom(object text, int startIndex)
        {
            // Returns the text from startIndex to the end. Continuing the example above, an index
            // of 8 turns "dir/part.slddrw" into ".slddrw". An index equal to the length gives "",
            // and a larger or negative index throws ArgumentOutOfRangeException.
            return ((string)text).Substring(startIndex);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static bool AreStringsDifferent(object first, object second)
        {
            // This is the exact negation of AreStringsEqual, with the same ordinal, case-sensitive
            // rules and the same null handling.
            return (string)first != (string)second;
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static System.Windows.Forms.DialogResult ShowMessage(object text)
        {
            // Shows a box with only an OK button and no owner window, and blocks until the user
            // dismisses it.
            return System.Windows.Forms.MessageBox.Show((string)text);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static short ParseShortValue(object text)
        {
            // Convert.ToInt16 returns 0 for null. It throws FormatException for text such as "12a"
            // and OverflowException outside -32768 to 32767, so "40000" fails.
            return System.Convert.ToInt16((string)text);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static object CreateDefaultValue()
        {
            // Returns ProcessMonitor.Utilities.AppMonitor.BuildTitle unchanged. No value is built
            // in this method.
            return ProcessMonitor.Utilities.AppMonitor.BuildTitle();
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static object JoinThreeStrings(object first, object second, object third)
        {
            // A null part counts as empty, so ("a", null, "c") yields "ac".
            return string.Concat((string)first, (string)second, (string)third);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void LogWithoutStack(object message)
        {
            // Passes the message unchanged to DiagnosticLogger.ReportNoStack.
            DiagnosticsLogging.DiagnosticLogger.ReportNoStack(message);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static decimal GetNumericValue(object numericUpDown)
        {
            // The control keeps Value between its Minimum and Maximum, so the result always lies
            // in that range.
            return ((System.Windows.Forms.NumericUpDown)numericUpDown).Value;
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static double ConvertToDouble(decimal value)
        {
            // Converts to the nearest double, which can drop digits beyond about 15 significant
            // places. For example, 0.1m becomes the closest binary double rather than exactly one
            // tenth.
            return System.Convert.ToDouble(value);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static object GetComboItems(object comboBox)
        {
            // Items is the live collection, not a copy, so changes made through it show up in the
            // combo box at once.
            return ((System.Windows.Forms.ComboBox)comboBox).Items;
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static object GetComboItemEnumerator(object items)
        {
            // The new enumerator starts before the first item, so AdvanceEnumerator must return
            // true before its Current is read.
            return ((System.Windows.Forms.ComboBox.ObjectCollection)items).GetEnumerator();
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static object GetEnumeratorCurrent(object enumerator)
        {
            // Current is undefined before the first successful MoveNext and after MoveNext has
            // returned false.
            return ((System.Collections.IEnumerator)enumerator).Current;
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static bool AdvanceEnumerator(object enumerator)
        {
            // Returns true while another item is available and false once the end has been passed.
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }
        /// <summary>
        /// The object must implement IDisposable, or the cast throws InvalidCastException. A null
        /// argument throws NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void DisposeObject(object disposable)
        {
            ((System.IDisposable)disposable).Dispose();
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static object GetEnvironmentValue()
        {
            // Returns VersionUpdate.UpdateWorker.CheckForUpdate unchanged.
            return VersionUpdate.UpdateWorker.CheckForUpdate();
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static System.Type GetTypeFromHandleValue(System.RuntimeTypeHandle handle)
        {
            // Turns a RuntimeTypeHandle back into its System.Type object.
            return System.Type.GetTypeFromHandle(handle);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static object ConvertWithBinder(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags flags, System.Type type, System.Type context)
        {
            // Binder.Convert creates a call-site binder that converts a dynamic value to the given
            // type. The context type sets whose accessibility rules apply, and the flags choose
            // options such as explicit or checked conversion.
            return Microsoft.CSharp.RuntimeBinder.Binder.Convert(flags, type, context);
        }

        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static object GetExceptionMessage(object exception)
        {
            // Returns only the exception's Message, without its type, stack trace or inner
            // exceptions.
            return ((System.Exception)exception).Message;
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void ReleaseResource(object message)
        {
            // Passes the message to DiagnosticLogger.Report. No resource is touched in this
            // method.
            DiagnosticsLogging.DiagnosticLogger.Report(message);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static bool EndsWithText(object text, object suffix)
        {
            // EndsWith(string) is culture-sensitive and case-sensitive. An empty suffix always
            // matches, and a null suffix throws ArgumentNullException.
            return ((string)text).EndsWith((string)suffix);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static bool TryFocusControl(object control)
        {
            // Focus returns false when the control cannot take focus, for example while it is
            // hidden or disabled.
            return ((System.Windows.Forms.Control)control).Focus();
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void LogError(object message)
        {
            // Passes the message unchanged to DiagnosticLogger.ReportAll.
            DiagnosticsLogging.DiagnosticLogger.ReportAll(message);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static bool TryFocusWidget(object control)
        {
            // Makes the same Focus call as TryFocusControl and returns the same result.
            return ((System.Windows.Forms.Control)control).Focus();
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static int CountItems()
        {
            // Returns SolidWorksLauncher.GetMajorVersion unchanged. No items are counted in this
            // method.
            return SolidWorksAutomation2.SolidWorksLauncher.GetMajorVersion();
        }
        /// <summary>
        /// Passes the handle unchanged to WindowAutomator.ReleaseHandle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void ReleaseComHandle(object handle)
        {
            ProcessAutomation.WindowAutomator.ReleaseHandle(handle);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static object TrimText(object text)
        {
            // Trim removes only leading and trailing white space, so "  a b  " becomes "a b".
            return ((string)text).Trim();
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static bool StartsWithText(object text, object prefix)
        {
            // StartsWith(string) is culture-sensitive and case-sensitive. An empty prefix always
            // matches.
            return ((string)text).StartsWith((string)prefix);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static object ReadSheetRange(object text, object first, object second, int limit)
        {
            // Forwards the text, both operands and the limit to
            // TextHelpers2.RemoveAfterDelimiterLimited and returns its result. No sheet is
            // accessed in this method.
            return TextFileTools.TextHelpers2.RemoveAfterDelimiterLimited(text, first, second, limit);
        }
        /// <summary>
        /// Casts the five operands to ToolbarForm, SlideExporter, Button and the two ToolbarForm
        /// delegate types, then calls ConfigureButton. A delegate of any other type fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void ShowDialogButton(object toolbar, object exporter, object button, object predicate, object handler)
        {
            ((SwToolbarForms.ToolbarForm)toolbar).ConfigureButton((DrawingDocs.SlideExporter)exporter, (System.Windows.Forms.Button)button, (SwToolbarForms.ToolbarForm.MenuItemPredicate)predicate, (SwToolbarForms.ToolbarForm.ActionHandler)handler);
        }
        /// <summary>
        /// Calls Save on the model through the IModelDoc2 interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void SaveModelDocument(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).Save();
        }
        /// <summary>
        /// Close disposes a modeless form. On a form shown with ShowDialog it hides the form and
        /// ends the dialog, and a FormClosing handler can cancel it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void CloseWindow(object form)
        {
            ((System.Windows.Forms.Form)form).Close();
        }
        /// <summary>
        /// Returns the lookup result typed as object, so callers must cast it to the document type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static object ConvertResult(object value)
        {
            // The document is found by SolidWorksDocumentUtils.FindOpenDocument. Nothing is
            // wrapped here.
            return DocumentAutomation.SolidWorksDocumentUtils.FindOpenDocument(value);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static object WrapComObject(object spec)
        {
            // Returns FileHelper.ParseDirectorySpec for the spec without change.
            return FileTools.FileHelper.ParseDirectorySpec(spec);
        }

        /// <summary>
        /// Casts the exporter to SlideExporter and passes the string to its AppendRow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void ApplyFileName(object exporter, object text)
        {
            ((DrawingDocs.SlideExporter)exporter).AppendRow((string)text);
        }
        /// <summary>
        /// Casts the exporter to SlideExporter and passes the string to its WriteCountEntry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void ApplyFolderName(object exporter, object text)
        {
            ((DrawingDocs.SlideExporter)exporter).WriteCountEntry((string)text);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static object InvokeComProperty(object first, object second)
        {
            // Returns FileHelper.BuildPathFromParts for the two operands unchanged.
            return FileTools.FileHelper.BuildPathFromParts(first, second);
        }
        /// <summary>
        /// Casts the exporter to SlideExporter and passes the string to its WriteNotesEntry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void ApplyTemplateName(object exporter, object text)
        {
            ((DrawingDocs.SlideExporter)exporter).WriteNotesEntry((string)text);
        }
        /// <summary>
        /// Casts the exporter to SlideExporter and passes the string to its WriteCellLine.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void ApplyOutputPath(object exporter, object text)
        {
            ((DrawingDocs.SlideExporter)exporter).WriteCellLine((string)text);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            // Replaces every ordinal occurrence, so ("a.slddrw", ".slddrw", ".pdf") gives "a.pdf".
            // A null newValue removes the matches, and a null or empty oldValue throws.
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static bool ValidateModelDoc(object helper, object model)
        {
            // The model must be the ModelDoc2 class type; an object exposing only IModelDoc2 fails
            // the cast.
            return ((SheetMetalTools.SheetMetalHelper)helper).GetCachedPathResult((SolidWorks.Interop.sldworks.ModelDoc2)model);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static object FetchModelData(object helper, object model, object name, bool flag)
        {
            // Passes the model, the name and the flag to SheetMetalHelper.FindLastFeatureNamed and
            // returns the feature it reports.
            return ((SheetMetalTools.SheetMetalHelper)helper).FindLastFeatureNamed((SolidWorks.Interop.sldworks.ModelDoc2)model, (string)name, flag);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static bool IsFeatureSuppressed(object feature)
        {
            // Returns the feature's IsSuppressed result through the IFeature interface.
            return ((SolidWorks.Interop.sldworks.IFeature)feature).IsSuppressed();
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static bool SuppressModelDoc(object model)
        {
            // Returns EditSuppress2's boolean, which reports whether the suppression succeeded.
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).EditSuppress2();
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static bool RebuildModelDoc(object model)
        {
            // Returns EditRebuild3's boolean, which reports whether the rebuild succeeded.
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).EditRebuild3();
        }
        /// <summary>
        /// Rebuilds through the IDrawingDoc interface. This call reports no result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void RebuildDrawingDoc(object drawing)
        {
            ((SolidWorks.Interop.sldworks.IDrawingDoc)drawing).EditRebuild();
        }
        /// <summary>
        /// GraphicsRedraw2 only repaints the model's graphics. It does not rebuild the model.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void RedrawModelGraphics(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).GraphicsRedraw2();
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void StartSession()
        {
            // Runs SolidWorksSession.RunCleanup. No session object is created or returned in this
            // method.
            SessionCleanup.SolidWorksSession.RunCleanup();
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static bool ApplyDrawingOptions(object helper, object model, object drawing, int mode, bool flag, object text)
        {
            // Casts the model to ModelDoc2 and the drawing to DrawingDoc, then returns
            // DrawingViewHelper.ApplyDisplayModeToViews for the mode, flag and text.
            return ((SolidWorksDrawingTools2.DrawingViewHelper)helper).ApplyDisplayModeToViews((SolidWorks.Interop.sldworks.ModelDoc2)model, (SolidWorks.Interop.sldworks.DrawingDoc)drawing, mode, flag, (string)text);
        }

        /// <summary>
        /// Calls ViewZoomtofit2 through IModelDoc2, which fits the whole model into the active
        /// view.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void ZoomToFitView(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).ViewZoomtofit2();
        }
    }
}
