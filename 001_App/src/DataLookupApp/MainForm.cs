/*
 * A Windows Forms window whose text boxes drive a numeric range lookup against a table file, and
 * whose labels, text boxes and buttons react to mouse, text and click events. The instance
 * handlers reach the controls only through small static wrappers. Each wrapper casts its object
 * arguments to the WinForms, string or System.Data type it needs and performs one member access.
 * LookupRangeValues parses the name box as a number, loads a table from a path built on
 * dataFolder, and takes column values from rows whose bounds bracket that number. OnTriggerButtons
 * stamps each Button on the host form with the path box split on '/', then clicks it. The
 * mouse-enter and mouse-leave handlers share savedBackColor, so each leave restores the color
 * saved by the most recent enter.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DataLookupApp
{
    internal partial class MainForm : System.Windows.Forms.Form
    {
        object control01 = default;
        object control02 = default;
        object control03 = default;
        object control04 = default;
        object control05 = default;
        object control06 = default;
        object control07 = default;
        object control08 = default;
        object control09 = default;
        /// <summary>
        /// Released in Dispose only when non-null; it must hold an IDisposable, or the cast in
        /// DisposeObject throws InvalidCastException.
        /// </summary>
        object components = default;
        object control11 = default;
        object control12 = default;
        object control13 = default;
        object control14 = default;
        object control15 = default;
        object control16 = default;
        object control17 = default;
        object control18 = default;
        object control19 = default;
        object control20 = default;
        object control21 = default;
        object control22 = default;
        object control23 = default;
        object control24 = default;
        object control25 = default;
        object control26 = default;
        object control27 = default;
        object control28 = default;
        object control29 = default;
        object control30 = default;
        object control31 = default;
        object control32 = default;
        object control33 = default;
        object control34 = default;
        object control35 = default;
        object control36 = default;
        object control37 = default;
        object control38 = default;
        object control39 = default;
        object control40 = default;
        object control41 = default;
        object control42 = default;
        object control43 = default;
        object control44 = default;
        object control45 = default;
        object control46 = default;
        object control47 = default;
        object control48 = default;
        object control49 = default;
        object control50 = default;
        object control51 = default;
        object control52 = default;
        object control53 = default;
        object control54 = default;
        object control55 = default;
        object control56 = default;
        object control57 = default;
        object control58 = default;
        object control59 = default;
        object control60 = default;
        object control61 = default;
        /// <summary>
        /// Backing control for GetValueText and SetValueText; the wrappers cast it to Control, so
        /// it must be assigned before either accessor runs.
        /// </summary>
        object valueTextBox = default;
        /// <summary>
        /// Backing control for GetCodeText and SetCodeText; like the other text boxes it is stored
        /// as object and cast on every access.
        /// </summary>
        object codeTextBox = default;
        /// <summary>
        /// Backing control for the name accessors, and also the source of the number that
        /// LookupRangeValues parses and matches against row bounds.
        /// </summary>
        object nameTextBox = default;
        /// <summary>
        /// Backing control for the path accessors; OnTriggerButtons splits its text on '/' to build
        /// each button's Tag.
        /// </summary>
        object pathTextBox = default;
        /// <summary>
        /// OnTriggerButtons calls FindForm on this control, so its containing form decides which
        /// buttons get tagged and clicked.
        /// </summary>
        object hostControl = default;
        internal object sharedControl = default;
        object control68 = default;
        object control69 = default;
        object control70 = default;
        object control71 = default;
        object control72 = default;
        object control73 = default;
        object control74 = default;
        object control75 = default;
        object control76 = default;
        object control77 = default;
        object control78 = default;
        object control79 = default;
        object control80 = default;
        object control81 = default;
        object control82 = default;
        object control83 = default;
        object control84 = default;
        object control85 = default;
        object control86 = default;
        object control87 = default;
        object control88 = default;
        object control89 = default;
        object control90 = default;
        object control91 = default;
        object control92 = default;
        object control93 = default;
        object control94 = default;
        object control95 = default;
        object control96 = default;
        object control97 = default;
        object control98 = default;
        object control99 = default;
        object control100 = default;
        object control101 = default;
        object control102 = default;
        object control103 = default;
        object control104 = default;
        object control105 = default;
        object control106 = default;
        object control107 = default;
        object control108 = default;
        object control109 = default;
        object control110 = default;
        object control111 = default;
        object control112 = default;
        object control113 = default;
        object control114 = default;
        object control115 = default;
        object control116 = default;
        object control117 = default;
        object control118 = default;
        object control119 = default;
        /// <summary>
        /// Prefix placed before the table name when LookupRangeValues builds the file path;
        /// ConcatThreeStrings casts it to string, so it must be a string or null, and null adds
        /// nothing.
        /// </summary>
        object dataFolder = default;
        /// <summary>
        /// Written by OnLabelMouseEnter and read by OnLabelMouseLeave; one field serves all labels,
        /// so it holds the color of whichever label was entered last.
        /// </summary>
        System.Drawing.Color savedBackColor = default;
        object control122 = default;
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The disposing flag restricts releasing components to an explicit Dispose call, which
            // is not the finalizer path.
            if (disposing && components != null)
            {
                DisposeObject(components);
            }

            // Runs whether or not components was set, so the Form base still releases its own
            // resources.
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void OnFormShown(object sender, System.EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal string GetPathText()
        {
            // The text comes back as object from GetControlText and is cast to string here, as in
            // the other getters.
            return (string)GetControlText(pathTextBox);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal void SetPathText(string value)
        {
            // Assigning Text raises TextChanged on the box, so any TextChanged handler attached to
            // it runs from inside this setter.
            SetControlText(pathTextBox, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal string GetNameText()
        {
            return (string)GetControlText(nameTextBox);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal void SetNameText(string value)
        {
            SetControlText(nameTextBox, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal string GetCodeText()
        {
            return (string)GetControlText(codeTextBox);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal void SetCodeText(string value)
        {
            SetControlText(codeTextBox, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal string GetValueText()
        {
            return (string)GetControlText(valueTextBox);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal void SetValueText(string value)
        {
            SetControlText(valueTextBox, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnLabelMouseEnter(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Label label = (System.Windows.Forms.Label)sender;
            // The current color is saved before it is changed so the matching mouse-leave can put
            // it back.
            savedBackColor = GetControlBackColor(label);
            // Each channel is darkened by 50 and clamped at 0. For example, R=230, G=40, B=10
            // becomes 180, 0, 0. FromArgb with three arguments gives alpha 255, so a translucent
            // back color turns opaque while hovered.
            SetBackColor(label, MakeColorFromArgb(MaxInt(0, savedBackColor.R - 50), MaxInt(0, savedBackColor.G - 50), MaxInt(0, savedBackColor.B - 50)));
            // The red foreground is undone by OnLabelMouseLeave, which sets black rather than the
            // earlier foreground color.
            SetForeColor(label, GetRedColor());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnLabelMouseLeave(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Label label = (System.Windows.Forms.Label)sender;
            // Restores whatever was saved last; if this label did not get the matching enter
            // event, it receives another label's color.
            SetBackColor(label, savedBackColor);
            SetForeColor(label, GetBlackColor());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTextBoxTextChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.TextBox textBox = (System.Windows.Forms.TextBox)sender;
            // Empty text is left as is, so clearing the box never triggers a rewrite.
            if (AreStringsEqual(GetControlText(textBox), ""))
            {
                return;
            }

            // Text already equal to this resource string is left alone. The last step of this
            // handler writes exactly that value, and the write fires TextChanged again, so this
            // check is what ends that second pass.
            if (AreStringsEqual(GetControlText(textBox), GetResourceString(18348)))
            {
                return;
            }

            // Text that already starts with this resource string is accepted. The prefixing step
            // below relies on this check to stop the TextChanged event raised by its own write.
            if (StartsWithText(GetControlText(textBox), GetResourceString(30242)))
            {
                return;
            }

            if (StartsWithText(GetControlText(textBox), GetResourceString(9452)))
            {
                return;
            }

            // Removes every occurrence of four resource strings. If anything is left, the box
            // holds more than those markers, so the prefix is added in front of the full,
            // unstripped text.
            if (!AreStringsEqual(ReplaceText(ReplaceText(ReplaceText(ReplaceText(GetControlText(textBox), GetResourceString(18348), ""), GetResourceString(25578), ""), GetResourceString(9452), ""), GetResourceString(30242), ""), ""))
            {
                // Writing Text re-raises this handler; the new value starts with the prefix, so
                // the StartsWith check above returns on that pass.
                SetControlText(textBox, ConcatStrings(GetResourceString(30242), GetControlText(textBox)));
                return;
            }

            // Reached only when the text is non-empty but made up solely of the four removed
            // strings; it is replaced with the first resource string, which the equality check
            // above then accepts.
            SetControlText(textBox, GetResourceString(18348));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnForwardClick(object sender, System.EventArgs e)
        {
            // Passes a null sender and null event args, so the called method must not rely on
            // either.
            KiNNzGY7gJf(null, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string[] LookupRangeValues(string tableName, string columnSuffix)
        {
            // The file path is dataFolder, then tableName, then a resource-string suffix,
            // concatenated with no separator added; LoadTable receives false as its second
            // argument. The table is loaded before the number is parsed, so the load happens even
            // when parsing then fails.
            System.Data.DataTable table = (System.Data.DataTable)OpenTable(ConcatThreeStrings(dataFolder, tableName, GetResourceString(32736)), false);
            double value;
            // double.TryParse without a culture argument uses the current culture. Non-numeric
            // text makes the method return null instead of an array.
            if (!double.TryParse((string)GetControlText(nameTextBox), out value))
            {
                return null;
            }
            // A table that failed to load gives null, the same result as a bad number, so callers
            // cannot tell the two cases apart.
            if (table == null)
            {
                return null;
            }

            if (GetCount(GetRows(table)) <= 0)
            {
                return null;
            }

            // The value column's name is a resource-string prefix followed by columnSuffix; if the
            // table lacks that column, the method returns null.
            string columnName = (string)ConcatStrings(GetResourceString(25918), columnSuffix);
            if (!ContainsColumn(GetColumns(table), columnName))
            {
                return null;
            }

            // Slot 0 and slot 1 are filled independently, so either one can stay null when no
            // matching row of its kind exists.
            string[] result = new string[2];
            // The row count is read again on every iteration through the wrappers.
            for (int index = 0; index < GetCount(GetRows(table)); index++)
            {
                System.Data.DataRow row = (System.Data.DataRow)GetRowAt(GetRows(table), index);
                double lower = ToDoubleValue(GetRowValue(row, GetResourceString(32748)));
                double upper = ToDoubleValue(GetRowValue(row, GetResourceString(32754)));
                // A row matches only when lower < value <= upper. With lower 10 and upper 20, the
                // value 10 is skipped while 10.5 and 20 match. A NaN value fails both comparisons
                // and matches nothing.
                if (!(value > lower) || !(value <= upper))
                {
                    continue;
                }

                // The first column, trimmed and upper-cased with the current culture, decides
                // which slot a matching row fills.
                string kind = (string)ToUpperText(TrimText(GetRowItem(row, 0).ToString()));
                // This kind fills slot 0. The else branch compares against the same resource
                // string whose column supplies the lower bound, and that kind fills slot 1.
                if (AreStringsEqual(kind, GetResourceString(32760)))
                {
                    // A later matching row of the same kind overwrites an earlier one, so the last
                    // match in row order wins. A DBNull cell becomes an empty string through
                    // ToString.
                    result[0] = GetRowValue(row, columnName).ToString();
                }
                else if (AreStringsEqual(kind, GetResourceString(32748)))
                {
                    result[1] = GetRowValue(row, columnName).ToString();
                }
            }

            // Any row whose kind matches neither string is ignored, even when its bounds bracket
            // the value.
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTriggerButtons(object sender, System.EventArgs e)
        {
            // FindForm returns null when hostControl is not on a form; the Controls access in the
            // next call then throws NullReferenceException.
            System.Windows.Forms.Form form = (System.Windows.Forms.Form)FindParentForm(hostControl);
            // Only the form's direct children are enumerated, so buttons inside panels or other
            // containers are not reached.
            System.Collections.IEnumerator enumerator = (System.Collections.IEnumerator)GetArrangedEnumerator(GetControls(form));
            try
            {
                while (MoveNextItem(enumerator))
                {
                    System.Windows.Forms.Control control = (System.Windows.Forms.Control)GetCurrentItem(enumerator);
                    // The type comparison is exact, so controls whose type derives from Button are
                    // skipped.
                    if (!IsSameType(control.GetType(), GetTypeFromHandle(GetTypeHandle(16777317))))
                    {
                        continue;
                    }

                    System.Windows.Forms.Button button = (System.Windows.Forms.Button)(object)control;
                    // The Tag is cleared first so a button never keeps the parts from an earlier
                    // pass when the condition below fails.
                    SetControlTag(button, null);
                    // Both the setting read by CanProceed and a non-empty path box are required
                    // before any parts are attached.
                    if (CanProceed() && GetTextLength(GetControlText(pathTextBox)) > 0)
                    {
                        // Split keeps empty entries. "a/b/c" gives ["a","b","c"], while "a//b"
                        // gives ["a","","b"] and a trailing slash adds a final empty entry.
                        string[] parts = (string[])SplitText(GetControlText(pathTextBox), new char[] { '/' });
                        SetControlTag(button, parts);
                    }

                    // Every exact Button is clicked, whether its Tag holds parts or null, so each
                    // button's click handler has to handle both.
                    ClickButton(button);
                }
            }
            finally
            {
                // Disposes the enumerator the same way a foreach loop would, and only when it
                // implements IDisposable.
                System.IDisposable disposable = (object)enumerator as System.IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static MainForm()
        {
            // Runs once, before the first use of MainForm, so the static initialization is done
            // before any wrapper or handler executes.
            InitializeStaticState();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object c)
        {
            ((System.IDisposable)c).Dispose();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object c)
        {
            ((System.Windows.Forms.Control)c).SuspendLayout();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendPanelLayout(object c)
        {
            ((System.Windows.Forms.Control)c).SuspendLayout();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object c)
        {
            return ((System.Windows.Forms.Control)c).Controls;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object c, object d)
        {
            ((System.Windows.Forms.Control.ControlCollection)c).Add((System.Windows.Forms.Control)d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object c, System.Drawing.Point d)
        {
            ((System.Windows.Forms.Control)c).Location = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceString(int c)
        {
            // Every numeric string id used by the handlers resolves through this method to
            // StringTable.GetString.
            return StringResources.StringTable.GetString(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Name = (string)d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object c, System.Drawing.Size d)
        {
            ((System.Windows.Forms.Control)c).Size = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object c, int d)
        {
            ((System.Windows.Forms.Control)c).TabIndex = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object c, System.Drawing.Color d)
        {
            ((System.Windows.Forms.Control)c).BackColor = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelBorderStyle(object c, System.Windows.Forms.BorderStyle d)
        {
            ((System.Windows.Forms.Label)c).BorderStyle = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTag(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Tag = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Text = (string)d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelTextAlign(object c, System.Drawing.ContentAlignment d)
        {
            ((System.Windows.Forms.Label)c).TextAlign = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Font = (System.Drawing.Font)d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonFlatStyle(object c, System.Windows.Forms.FlatStyle d)
        {
            ((System.Windows.Forms.ButtonBase)c).FlatStyle = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonImageAlign(object c, System.Drawing.ContentAlignment d)
        {
            ((System.Windows.Forms.ButtonBase)c).ImageAlign = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonVisualStyleBackColor(object c, bool d)
        {
            ((System.Windows.Forms.ButtonBase)c).UseVisualStyleBackColor = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Click += (System.EventHandler)d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object c, bool d)
        {
            ((System.Windows.Forms.Control)c).AutoSize = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPadding(object c, System.Windows.Forms.Padding d)
        {
            ((System.Windows.Forms.Control)c).Padding = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxBorderStyle(object c, System.Windows.Forms.BorderStyle d)
        {
            ((System.Windows.Forms.TextBoxBase)c).BorderStyle = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTextChangedHandler(object c, object d)
        {
            ((System.Windows.Forms.Control)c).TextChanged += (System.EventHandler)d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetLimeColor()
        {
            return System.Drawing.Color.Lime;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object c, System.Drawing.Color d)
        {
            ((System.Windows.Forms.Control)c).ForeColor = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object c, System.Drawing.SizeF d)
        {
            ((System.Windows.Forms.ContainerControl)c).AutoScaleDimensions = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object c, System.Windows.Forms.AutoScaleMode d)
        {
            ((System.Windows.Forms.ContainerControl)c).AutoScaleMode = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object c, System.Drawing.Size d)
        {
            ((System.Windows.Forms.Form)c).ClientSize = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildControls(object c)
        {
            return ((System.Windows.Forms.Control)c).Controls;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormBorderStyle(object c, System.Windows.Forms.FormBorderStyle d)
        {
            ((System.Windows.Forms.Form)c).FormBorderStyle = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaximizeBox(object c, bool d)
        {
            ((System.Windows.Forms.Form)c).MaximizeBox = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormName(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Name = (string)d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowIcon(object c, bool d)
        {
            ((System.Windows.Forms.Form)c).ShowIcon = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object c, System.Windows.Forms.FormStartPosition d)
        {
            ((System.Windows.Forms.Form)c).StartPosition = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object c, object d)
        {
            ((System.Windows.Forms.Form)c).Load += (System.EventHandler)d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object c, bool d)
        {
            ((System.Windows.Forms.Control)c).ResumeLayout(d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object c)
        {
            ((System.Windows.Forms.Control)c).PerformLayout();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumePanelLayout(object c, bool d)
        {
            ((System.Windows.Forms.Control)c).ResumeLayout(d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeApplicationState()
        {
            Bootstrap2.Loader2.DoNothing();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetAliceBlueColor()
        {
            return System.Drawing.Color.AliceBlue;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultContext()
        {
            // Returns whatever UserDataStore.GetExecutableFolder supplies.
            return AppStorage.UserDataStore.GetExecutableFolder();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object c, object d)
        {
            // The string + operator treats null operands as empty, so ConcatStrings(null, "x")
            // returns "x".
            return (string)c + (string)d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color MakeColorFromArgb(int c, int d, int e)
        {
            return System.Drawing.Color.FromArgb(c, d, e);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetArrangedEnumerator(object c)
        {
            // Control.ControlCollection derives from ArrangedElementCollection, which is why the
            // result of GetControls can be passed here.
            return ((System.Windows.Forms.Layout.ArrangedElementCollection)c).GetEnumerator();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentItem(object c)
        {
            return ((System.Collections.IEnumerator)c).Current;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlTag(object c)
        {
            return ((System.Windows.Forms.Control)c).Tag;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseEnterHandler(object c, object d)
        {
            ((System.Windows.Forms.Control)c).MouseEnter += (System.EventHandler)d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseLeaveHandler(object c, object d)
        {
            ((System.Windows.Forms.Control)c).MouseLeave += (System.EventHandler)d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextItem(object c)
        {
            return ((System.Collections.IEnumerator)c).MoveNext();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object c)
        {
            return ((System.Windows.Forms.Control)c).Text;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetControlBackColor(object c)
        {
            return ((System.Windows.Forms.Control)c).BackColor;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int MaxInt(int c, int d)
        {
            // Used to clamp darkened color channels at 0 so FromArgb never receives a negative
            // component.
            return System.Math.Max(c, d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetRedColor()
        {
            return System.Drawing.Color.Red;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetBlackColor()
        {
            return System.Drawing.Color.Black;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object c, object d)
        {
            // The string == operator compares values ordinally and case-sensitively; two nulls
            // compare equal.
            return (string)c == (string)d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object c, object d)
        {
            // StartsWith without a comparison argument is culture-sensitive, and it throws when
            // the text is null.
            return ((string)c).StartsWith((string)d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object c, object d, object e)
        {
            return ((string)c).Replace((string)d, (string)e);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object c, object d)
        {
            return ((string)c).IndexOf((string)d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
            return System.Environment.NewLine;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object c)
        {
            return ((string)c).Trim();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTextLength(object c)
        {
            return ((string)c).Length;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FocusControl(object c)
        {
            return ((System.Windows.Forms.Control)c).Focus();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitText(object c, object d)
        {
            // The separator array is cast to char[], so callers must pass one, as OnTriggerButtons
            // does with '/'.
            return ((string)c).Split((char[])d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToUpperText(object c)
        {
            // ToUpper uses the current culture, so the kind matched in LookupRangeValues can
            // differ between cultures for some letters.
            return ((string)c).ToUpper();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object WrapValue(object c)
        {
            return TextFileTools.TextHelpers2.StripPattern(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object UnwrapValue(object c)
        {
            return TextFileTools.TextHelpers2.StripTrailingMarks(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ParseDouble(object c)
        {
            return System.Convert.ToDouble((string)c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double MaxDouble(double c, double d)
        {
            return System.Math.Max(c, d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double MinDouble(double c, double d)
        {
            return System.Math.Min(c, d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double RoundDouble(double c, int d)
        {
            // Math.Round with a digit count rounds midpoints to even. RoundDouble(2.345, 2) works
            // on the binary value, and RoundDouble(0.5, 0) gives 0.
            return System.Math.Round(c, d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CallCalculate(object c, double d, int e)
        {
            return ((TextFileTools.TextHelpers2)c).FormatDecimal(d, e);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object c)
        {
            return ((System.Exception)c).Message;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogError(object c)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportSilently(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object c, object d, object e)
        {
            return (string)c + (string)d + (string)e;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object OpenTable(object c, bool d)
        {
            return TreeXmlExport.TreeExportHelper.LoadTable(c, d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRows(object c)
        {
            return ((System.Data.DataTable)c).Rows;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCount(object c)
        {
            // DataRowCollection and DataColumnCollection both derive from
            // InternalDataCollectionBase, so this one wrapper counts either one.
            return ((System.Data.InternalDataCollectionBase)c).Count;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumns(object c)
        {
            return ((System.Data.DataTable)c).Columns;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsColumn(object c, object d)
        {
            return ((System.Data.DataColumnCollection)c).Contains((string)d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowAt(object c, int d)
        {
            // The row indexer throws IndexOutOfRangeException for indexes outside 0 to Count-1.
            return ((System.Data.DataRowCollection)c)[d];
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowValue(object c, object d)
        {
            return ((System.Data.DataRow)c)[(string)d];
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ToDoubleValue(object c)
        {
            return System.Convert.ToDouble(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowItem(object c, int d)
        {
            // Reads by column position; LookupRangeValues uses index 0 as the row's kind.
            return ((System.Data.DataRow)c)[d];
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindParentForm(object c)
        {
            return ((System.Windows.Forms.Control)c).FindForm();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.RuntimeTypeHandle GetTypeHandle(int token)
        {
            // Returns the Button type handle whatever token is passed, which makes the check in
            // OnTriggerButtons a test for Button.
            return typeof(System.Windows.Forms.Button).TypeHandle;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle c)
        {
            return System.Type.GetTypeFromHandle(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSameType(System.Type c, System.Type d)
        {
            // Type objects for the same runtime type are unique, so this reference comparison is
            // an exact-type test.
            return c == d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CanProceed()
        {
            // Gatekeeper for attaching path parts in OnTriggerButtons; the result comes from a
            // setting read by another form type.
            return SwToolbar2.MainForm.ReadShowGcdSetting();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClickButton(object c)
        {
            ((System.Windows.Forms.Button)c).PerformClick();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStaticState()
        {
            // Called from the static constructor, so it runs once per application domain before
            // MainForm is first used.
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
