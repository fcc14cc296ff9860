/*
 * Builds a plain-text snapshot of Windows Forms controls by appending each control's displayed
 * state to one growing string. Every Collect* overload passes its arguments to CollectControls.
 * CollectControls writes an optional label and separator, then up to three descriptions from
 * DescribeControl, then the requested number of line breaks; AppendText adds free text in the same
 * way. All calls share _collectedText, so the output order follows the call order, and
 * GetCollectedText reads the finished text.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace ControlTextExport
{
    internal class ControlTextCollector
    {
        /// <summary>
        /// Starts as null and holds only strings, even though it is typed object. string.Concat
        /// treats null as empty, so the first append needs no initialization.
        /// </summary>
        private object _collectedText;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetCollectedText()
        {
            // If nothing was ever appended, the value passed to ToLineText is null rather than an
            // empty string.
            return (string)Unwrap(_collectedText);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AppendText(string text, int newLines)
        {
            _collectedText = ConcatStrings(_collectedText, text);
            // A newLines value of zero or less appends no line break.
            AppendNewLines(newLines);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CollectControl(Control control)
        {
            // Uses two line breaks by default, which leaves a blank line between entries; for a
            // TextBox showing "abc" this appends "abc" followed by two Environment.NewLine values.
            CollectControls("", control, null, null, 2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CollectControl(Control control, int newLines)
        {
            CollectControls("", control, null, null, newLines);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CollectControlPair(Control first, Control second)
        {
            CollectControls("", first, second, null, 2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CollectControlPair(Control first, Control second, int newLines)
        {
            CollectControls("", first, second, null, newLines);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CollectControlTriple(Control first, Control second, Control third, int newLines)
        {
            CollectControls("", first, second, third, newLines);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CollectLabeledControl(string label, Control control, int newLines)
        {
            CollectControls(label, control, null, null, newLines);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CollectLabeledControlPair(string label, Control first, Control second, int newLines)
        {
            CollectControls(label, first, second, null, newLines);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CollectControls(string label, Control first, Control second, Control third, int newLines)
        {
            // The label and resource string 50 are written only when the label has at least one
            // character.
            if (GetStringLength(label) > 0)
            {
                _collectedText = ConcatThreeStrings(_collectedText, label, GetResourceString(50));
            }
            // A null control describes as "", so the unused slots of the single and pair overloads
            // add nothing. The descriptions are joined with no separator between them.
            _collectedText = ConcatStrings(_collectedText, DescribeControl(first));
            _collectedText = ConcatStrings(_collectedText, DescribeControl(second));
            _collectedText = ConcatStrings(_collectedText, DescribeControl(third));
            AppendNewLines(newLines);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AppendNewLines(int count)
        {
            // Each pass appends one Environment.NewLine, so a count of 3 adds three line breaks.
            for (int i = 0; i < count; i++)
            {
                _collectedText = ConcatStrings(_collectedText, GetNewLine());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string DescribeControl(Control control)
        {
            if (control == null)
            {
                return "";
            }

            // Compares exact runtime types, so a class derived from CheckBox or GroupBox fails
            // every test below and falls through to plain Text.
            Type type = control.GetType();

            if (type == typeof(RadioButton))
            {
                // An unchecked radio button contributes nothing, so among several radio buttons
                // only the checked option's text appears.
                if (!IsRadioButtonChecked(control as RadioButton))
                {
                    return "";
                }
                return (string)GetText(control);
            }

            if (type == typeof(CheckBox))
            {
                CheckBox checkBox = control as CheckBox;
                // The caption is followed by resource 243862 and then by one of two resource
                // strings, chosen by IsCheckBoxChecked.
                string text = (string)ConcatStrings(GetText(checkBox), GetResourceString(243862));
                if (IsCheckBoxChecked(checkBox))
                {
                    text = (string)ConcatStrings(text, GetResourceString(59444));
                }
                else
                {
                    text = (string)ConcatStrings(text, GetResourceString(59526));
                }
                return text;
            }

            if (type == typeof(GroupBox))
            {
                // The group's caption takes the same resource separator as a check box; its direct
                // children are then described by recursing into DescribeControl, so nested group
                // boxes expand as well.
                string result = (string)ConcatStrings(GetText(control), GetResourceString(243862));
                GroupBox groupBox = control as GroupBox;
                IEnumerator enumerator = (IEnumerator)GetChildEnumerator(GetChildControls(groupBox));
                try
                {
                    while (MoveNextItem(enumerator))
                    {
                        Control child = (Control)GetCurrentItem(enumerator);
                        string childText = DescribeControl(child);
                        // Empty child descriptions get no trailing separator and leave no gap. For
                        // three radio buttons with only the second checked, the result is caption,
                        // resource 243862, the second button's text, then resource 22980 once.
                        if (GetStringLength(childText) > 0)
                        {
                            childText = (string)ConcatStrings(childText, GetResourceString(22980));
                        }
                        result = (string)ConcatStrings(result, childText);
                    }
                }
                finally
                {
                    // The enumerator is disposed only when it implements IDisposable, and this
                    // happens in finally so it also runs if describing a child throws.
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                        DisposeObject(disposable);
                }
                return result;
            }

            if (type == typeof(NumericUpDown))
            {
                decimal value = GetNumericValue(control as NumericUpDown);
                // decimal.ToString() uses the current culture, so the decimal separator in the
                // output follows the machine's settings.
                return value.ToString();
            }

            if (type == typeof(TabControl))
            {
                TabControl tabControl = control as TabControl;
                // Returns the Text of the currently selected tab page, not the TabControl's own
                // Text.
                return (string)GetText(GetTabPage(GetTabPages(tabControl), GetSelectedTabIndex(tabControl)));
            }

            // Any other control type, including every subclass of the types tested above, is
            // described by its Text property alone.
            return (string)GetText(control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceString(int c)
        {
            // Every separator and state word in the output comes from this lookup by numeric id.
            return Resources.ResourceLookup.GetString(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Unwrap(object c)
        {
            return ValueComparison.TextFileHelper.ToLineText(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object c, object d)
        {
            // Casts both arguments to string, so any non-string argument throws
            // InvalidCastException, while null arguments act as empty.
            return string.Concat((string)c, (string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object c)
        {
            return ((string)c).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object c, object d, object e)
        {
            return string.Concat((string)c, (string)d, (string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRadioButtonChecked(object c)
        {
            return ((RadioButton)c).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetText(object c)
        {
            return ((Control)c).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCheckBoxChecked(object c)
        {
            return ((CheckBox)c).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildControls(object c)
        {
            return ((Control)c).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildEnumerator(object c)
        {
            // Control.Controls returns a ControlCollection, which derives from
            // ArrangedElementCollection, so this cast matches the value GetChildControls returns.
            return ((ArrangedElementCollection)c).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentItem(object c)
        {
            return ((IEnumerator)c).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextItem(object c)
        {
            return ((IEnumerator)c).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object c)
        {
            ((IDisposable)c).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetNumericValue(object c)
        {
            return ((NumericUpDown)c).Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTabPages(object c)
        {
            return ((TabControl)c).TabPages;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSelectedTabIndex(object c)
        {
            return ((TabControl)c).SelectedIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTabPage(object c, int d)
        {
            // Indexes the page collection with the index that GetSelectedTabIndex returns.
            return ((TabControl.TabPageCollection)c)[d];
        }
    }
}
