/*
 * Walks a SolidWorks model's feature tree and, for each feature whose type name matches a resource
 * string, writes a custom property into that component's model. When the matching options are
 * checked, it also opens subassemblies and walks them the same way. RecentSearches holds the keys
 * of subassemblies already walked, and ErrorLog holds the keys of components already handled.
 * ProcessedCount, PageSize and MaxRetries count the outcomes per component. The rest of the file
 * is static wrappers: each casts an object argument to a WinForms type and sets one property,
 * attaches one handler or returns one value. There is also a resource string lookup.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace OptionsDialog
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// Runs once, before any MainForm member is first used, so InitializeBridge has completed
        /// before these instance methods or static helpers run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static MainForm()
        {
            InitializeBridge();
        }

        /// <summary>
        /// Recursive: for a subassembly it opens the child model, walks it with this same method,
        /// then closes it before moving to the next feature. Any exception ends the walk of the
        /// current model only. The caller's loop then continues with its own next feature.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WalkComponents(SolidWorks.Interop.sldworks.ModelDoc2 model)
        {
            try
            {
                // A null model ends the call at once with nothing recorded.
                if (model == null)
                {
                    return;
                }
                // The first feature is read here; the loop then advances with GetNextFeature2
                // until that returns null.
                SolidWorks.Interop.sldworks.Feature feature = (SolidWorks.Interop.sldworks.Feature)NmytrooGciIjieySUaT(model);
                while (feature != null)
                {
                    string typeName = (string)GetFeatureTypeName(feature);
                    // Only features whose type name equals resource string 2868 are handled. Every
                    // other feature is passed over but still advances the loop.
                    if (AreStringsEqual(typeName, GetString(2868)))
                    {
                        GetFeatureName(feature);
                        string selectionType = "";
                        feature.GetNameForSelection(out selectionType);
                        SolidWorks.Interop.sldworks.Component2 component = (SolidWorks.Interop.sldworks.Component2)GetSpecificFeature(feature);
                        // Properties are collected for every matching component, whether or not
                        // recursion is enabled below.
                        CollectComponentProperties(component);
                        // Descending into subassemblies happens only when the Tooltip box is
                        // checked.
                        if (IsChecked(Tooltip))
                        {
                            string configuration = "";
                            // When UserName is checked, the configuration name becomes part of the
                            // key, so one file used in two configurations is walked once per
                            // configuration. Otherwise the configuration stays empty and each file
                            // path is walked at most once.
                            if (IsChecked(UserName))
                            {
                                configuration = (string)GetReferencedConfiguration(component);
                            }
                            // Example: path "C:\A\Sub.SLDASM" with configuration "Default" gives
                            // the lowercased path, then the separator string 2890, then "Default".
                            // The whole key is lowercased before the check and the add.
                            string key = (string)ConcatThreeStrings(ToLowerText(GetComponentPath(component)), GetString(2890), configuration);
                            // The key is added before recursing, so the same subassembly found
                            // again deeper in the tree is skipped instead of being opened and
                            // walked a second time.
                            if (!RecentSearches.Contains((string)ToLowerText(key)))
                            {
                                RecentSearches.Add((string)ToLowerText(key));
                                object[] children = (object[])GetChildComponents(component);
                                // Only components with child components are opened; a component
                                // without children gets its properties collected but is not
                                // walked.
                                if (children != null && children.Length > 0)
                                {
                                    // The child is opened by path and configuration, then
                                    // activated by its title before the recursive walk. It is
                                    // closed by the same title after the walk returns, so each
                                    // opened child is closed before the next feature is read.
                                    SolidWorks.Interop.sldworks.ModelDoc2 childModel = (SolidWorks.Interop.sldworks.ModelDoc2)InvokeMember(GetComponentPath(component), configuration);
                                    int errors = 0;
                                    ((SolidWorks.Interop.sldworks.ISldWorks)CoreUtilities.ControlEnabler.MORNViEtnie).ActivateDoc2((string)GetDocumentTitle(childModel), true, ref errors);
                                    WalkComponents(childModel);
                                    CloseDocument(CoreUtilities.ControlEnabler.MORNViEtnie, GetDocumentTitle(childModel));
                                }
                            }
                        }
                    }
                    // The advance sits outside the type check, so non-matching features also move
                    // the loop forward.
                    feature = (SolidWorks.Interop.sldworks.Feature)GetNextFeature2(feature);
                }
            }
            catch (Exception ex)
            {
                // The exception message is prefixed with resource string 2896 before being passed
                // on.
                ReleaseComObject(ConcatTwoStrings(GetString(2896), GetExceptionMessage(ex)));
            }
        }

        /// <summary>
        /// Writes one custom property into a component's model, once per key, and updates exactly
        /// one counter for each component it does not skip early. Mirrored components, filtered
        /// extensions, already-seen keys and skip-listed values return before any write.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CollectComponentProperties(SolidWorks.Interop.sldworks.Component2 component)
        {
            if (IsComponentMirrored(component))
            {
                return;
            }
            // The extension filter applies only when at least one of RowHeight or SortOrder is
            // unchecked. With both checked, every path passes.
            if (!IsChecked(RowHeight) || !IsChecked(SortOrder))
            {
                string path = (string)ToLowerText(GetComponentPath(component));
                // RowHeight unchecked drops paths ending in resource string 2920; SortOrder
                // unchecked drops paths ending in 2938.
                if (!IsChecked(RowHeight) && StringEndsWith(path, GetString(2920)))
                {
                    return;
                }
                if (!IsChecked(SortOrder) && StringEndsWith(path, GetString(2938)))
                {
                    return;
                }
            }
            // The key is built like the walk's key, except that the configuration part is
            // lowercased on its own. It is added to ErrorLog before any work, so a component that
            // later fails is still never retried.
            string key = (string)ToLowerText(GetComponentPath(component));
            if (IsChecked(UserName))
            {
                key = (string)ConcatThreeStrings(key, GetString(2890), ToLowerText(GetReferencedConfiguration(component)));
            }
            if (ErrorLog.Contains(key))
            {
                return;
            }
            ErrorLog.Add(key);
            string configuration = "";
            if (IsChecked(UserName))
            {
                configuration = (string)GetReferencedConfiguration(component);
            }
            // The suppression state is read before any change, so the original value can be put
            // back on both exit paths below.
            bool suppressed = IsComponentSuppressed(component);
            int suppression = GetComponentSuppression(component);
            // A suppressed component is set to state 3 before its model is fetched. It is restored
            // on the skip-list return and after the try block.
            if (suppressed)
            {
                SetComponentSuppression(component, 3);
            }
            SolidWorks.Interop.sldworks.ModelDoc2 model = (SolidWorks.Interop.sldworks.ModelDoc2)GetComponentModelDoc(component);
            try
            {
                // The property manager is taken for the configuration chosen above, which stays
                // empty unless UserName is checked.
                SolidWorks.Interop.sldworks.CustomPropertyManager properties = (SolidWorks.Interop.sldworks.CustomPropertyManager)GetCustomPropertyManager(GetModelExtension(model), configuration);
                // The skip check runs only when SkipPropertyBox holds text other than whitespace;
                // the trimmed length must be above zero.
                if (GetLength(TrimString(GetText(SkipPropertyBox))) > 0)
                {
                    // That text names a property; its value, read from this component, is looked
                    // up in SkippedLines.
                    string value = (string)GetMemberValue(GetText(SkipPropertyBox), properties);
                    if (SkippedLines.Contains(value))
                    {
                        // A skipped component increments MaxRetries and leaves with no write.
                        // Suppression is restored first because this return bypasses the restore
                        // at the end.
                        MaxRetries++;
                        if (suppressed)
                        {
                            SetComponentSuppression(component, suppression);
                        }
                        return;
                    }
                }
                // Uses the same suffix, resource string 2920, as the extension filter above. The
                // flag chooses the value BuildFileName returns and what AppendComponentNames
                // receives.
                bool isMatchingType = StringEndsWith(ToLowerText(GetComponentPath(component)), GetString(2920));
                // A write that succeeds adds one to ProcessedCount. A write that fails adds one to
                // PageSize. Each handled component changes exactly one of these two counters.
                if (AddCustomProperty(properties, GetText(LogWriter), BuildFileName(isMatchingType)))
                {
                    ProcessedCount++;
                }
                else
                {
                    PageSize++;
                }
                // Called after both a successful and a failed write, but not for components that
                // were skipped earlier.
                AppendComponentNames(isMatchingType);
            }
            catch (Exception ex)
            {
                // Unlike the walk, the message is passed on without a prefix. Because the
                // exception is caught here, the suppression restore below still runs.
                ReleaseComObject(GetExceptionMessage(ex));
            }
            if (suppressed)
            {
                SetComponentSuppression(component, suppression);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnHelpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Ignores the sender and the event data and forwards a fixed argument to ApplyCode.
            ApplyCode(42);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnButtonClick(object sender, EventArgs e)
        {
            // Ignores the sender and the event data and forwards fixed arguments to LookupValue.
            LookupValue(101, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SyncOptionStates(object sender, EventArgs e)
        {
            // HistoryEntries and ColumnWidths are both enabled or disabled from a single read of
            // AuthorName, so the two always match that checkbox.
            object columnWidths = this.ColumnWidths;
            bool enabled;
            MainForm.SetEnabled(this.HistoryEntries, enabled = IsChecked(this.AuthorName));
            MainForm.SetEnabled(columnWidths, enabled);
        }

        /// <summary>
        /// Each wrapper below casts its object argument directly, so passing the wrong control type
        /// throws InvalidCastException at the cast rather than being ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object form, bool disposing)
        {
            ((MainForm)form).Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnFalse()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitObject(object target)
        {
            ((ISupportInitialize)target).BeginInit();
        }

        /// <summary>
        /// SuspendLayout calls nest; layout resumes only after a matching ResumeLayout for each
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Same effect as SuspendControlLayout, and it adds another level of nesting when both are
        /// called on one control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControl(object control)
        {
            ((Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object control, Point value)
        {
            ((Control)control).Location = value;
        }

        /// <summary>
        /// Every numbered string used above, including the type name, separator, suffixes and
        /// message prefix, comes through this lookup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetString(int id)
        {
            return Resources.ResourceLookup.GetString(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetName(object control, object value)
        {
            ((Control)control).Name = (string)value;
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
        internal static void SetText(object control, object value)
        {
            ((Control)control).Text = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioChecked(object radioButton, bool value)
        {
            ((RadioButton)radioButton).Checked = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioTabStop(object radioButton, bool value)
        {
            ((RadioButton)radioButton).TabStop = value;
        }

        /// <summary>
        /// NumericUpDown needs Value within Minimum..Maximum, so setting the bounds before SetValue
        /// avoids an ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMinimum(object upDown, decimal value)
        {
            ((NumericUpDown)upDown).Minimum = value;
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException if the value is outside the control's current Minimum
        /// and Maximum.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetValue(object upDown, decimal value)
        {
            ((NumericUpDown)upDown).Value = value;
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
        internal static void SetGroupBoxTabStop(object groupBox, bool value)
        {
            ((GroupBox)groupBox).TabStop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMultiline(object textBox, bool value)
        {
            ((TextBoxBase)textBox).Multiline = value;
        }

        /// <summary>
        /// The colour is opaque (alpha 255). Each component must be 0 to 255, or Color.FromArgb
        /// throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color MakeColor(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object control, Color value)
        {
            ((Control)control).BackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object button, FlatStyle value)
        {
            ((ButtonBase)button).FlatStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolbarIcon()
        {
            // The returned object is later cast to Image by SetImage, so this resource must be an
            // image.
            return swtoolbar.Properties.Resources.DjPNXdmXWJw();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImage(object button, object value)
        {
            ((ButtonBase)button).Image = (Image)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageAlign(object button, ContentAlignment value)
        {
            ((ButtonBase)button).ImageAlign = value;
        }

        /// <summary>
        /// The handler is added with +=, so calling this twice with the same handler runs it twice
        /// per click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object control, DockStyle value)
        {
            ((Control)control).Dock = value;
        }

        /// <summary>
        /// Lowering Maximum below the current Value makes NumericUpDown move Value down to the new
        /// Maximum.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaximum(object upDown, decimal value)
        {
            ((NumericUpDown)upDown).Maximum = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVisible(object control, bool value)
        {
            ((Control)control).Visible = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelTabStop(object label, bool value)
        {
            ((Label)label).TabStop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLinkClickedHandler(object linkLabel, object handler)
        {
            ((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFont(object control, object value)
        {
            ((Control)control).Font = (Font)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color BlackColor()
        {
            return Color.Black;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object control, Color value)
        {
            ((Control)control).ForeColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object listControl, bool value)
        {
            ((ListControl)listControl).FormattingEnabled = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItems(object comboBox)
        {
            return ((ComboBox)comboBox).Items;
        }

        /// <summary>
        /// The values object must be castable to object[]; each element is added in order after any
        /// items already present.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddItems(object items, object values)
        {
            ((ComboBox.ObjectCollection)items).AddRange((object[])values);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTextChangedHandler(object control, object handler)
        {
            ((Control)control).TextChanged += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemSize(object tabControl, Size value)
        {
            ((TabControl)tabControl).ItemSize = value;
        }

        /// <summary>
        /// The index refers to tab pages already added, so it is set after the pages exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedIndex(object tabControl, int value)
        {
            ((TabControl)tabControl).SelectedIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSelectedIndexChangedHandler(object tabControl, object handler)
        {
            ((TabControl)tabControl).SelectedIndexChanged += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageLocation(object tabPage, Point value)
        {
            ((TabPage)tabPage).Location = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPadding(object control, Padding value)
        {
            ((Control)control).Padding = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageIndex(object tabPage, int value)
        {
            ((TabPage)tabPage).TabIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageUseVisualStyleBackColor(object tabPage, bool value)
        {
            ((TabPage)tabPage).UseVisualStyleBackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxChecked(object checkBox, bool value)
        {
            ((CheckBox)checkBox).Checked = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckState(object checkBox, CheckState value)
        {
            ((CheckBox)checkBox).CheckState = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderStyle(object textBox, BorderStyle value)
        {
            ((TextBoxBase)textBox).BorderStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GrayColor()
        {
            return Color.Gray;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRightToLeft(object control, RightToLeft value)
        {
            ((Control)control).RightToLeft = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color WhiteColor()
        {
            return Color.White;
        }
    }
}
