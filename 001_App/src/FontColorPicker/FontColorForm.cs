/*
 * Backs a settings window that collects a font name, two numeric values, a count, one of three
 * options, a show-on-sheet flag, a tag and an RGB text color, and turns them into a
 * DrawingAnnotations.AnnotationBuilder in BuildSettings. Each instance carries a number that is
 * appended both to the window title and to the settings key, so instances with different numbers
 * use different keys. The constructor and the save handler pass the same ordered control array and
 * key to SettingsManager. OnColorTextChanged parses the color text into the box's fore color and
 * the preview's back color, and BuildSettings reads that fore color back. Most control access goes
 * through small static wrappers that cast object arguments to WinForms types.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace FontColorPicker
{
    internal partial class FontColorForm : Form
    {
        /// <summary>
        /// Set from the constructor argument and never changed afterwards; SettingsKey and the
        /// window title both depend on it.
        /// </summary>
        private int instanceNumber;
        /// <summary>
        /// Filled with resource strings in the constructor before InitializeComponent runs.
        /// </summary>
        private object caption01;
        private object caption02;
        private object caption03;
        private object caption04;
        private object caption05;
        private object caption06;
        private object caption07;
        private object caption08;
        private object caption09;
        private object caption10;
        private object caption11;
        private object caption12;
        private object caption13;
        private object caption14;
        private object caption15;
        private object caption16;
        private object caption17;
        private object caption18;
        private object caption19;
        private object caption20;
        private object caption21;
        private object caption22;
        private object caption23;
        /// <summary>
        /// Disposed in Dispose only when non-null; it must implement IDisposable, because
        /// DisposeObject casts it.
        /// </summary>
        private object components;
        private object control01;
        private object fontButton;
        private object countTextBox;
        private object secondaryValueTextBox;
        private object colorButton;
        private object control04;
        private object control05;
        private object fontNameTextBox;
        private object control06;
        private object control07;
        private object control08;
        private object option3RadioButton;
        private object option2RadioButton;
        private object option1RadioButton;
        private object primaryValueTextBox;
        private object control09;
        private object showOnSheetCheckBox;
        private object colorPreview;
        private object colorTextBox;
        private object control10;
        private object tagTextBox;
        private object cancelButton;

        /// <summary>
        /// The order of steps matters: SettingsKey reads instanceNumber, so the number must be
        /// stored before CompareValues is called, and CompareValues receives the control fields,
        /// which are only filled by InitializeComponent. The integer result of CompareValues is
        /// discarded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal FontColorForm(int c)
        {
            caption01 = GetResource(13066);
            caption02 = GetResource(13134);
            caption03 = GetResource(13186);
            caption04 = GetResource(13214);
            caption05 = GetResource(13266);
            caption06 = GetResource(13334);
            caption07 = GetResource(13386);
            caption08 = GetResource(13438);
            caption09 = GetResource(13490);
            caption10 = GetResource(13542);
            caption11 = GetResource(13634);
            caption12 = GetResource(13686);
            caption13 = GetResource(13714);
            caption14 = GetResource(13766);
            caption15 = GetResource(13794);
            caption16 = GetResource(13822);
            caption17 = GetResource(13874);
            caption18 = GetResource(13902);
            caption19 = GetResource(13954);
            caption20 = GetResource(14006);
            caption21 = GetResource(14058);
            caption22 = GetResource(14110);
            caption23 = GetResource(14138);
            InitializeComponent();
            instanceNumber = c;
            CompareValues(SettingsControls, SettingsKey);
        }

        /// <summary>
        /// The key is resource 14166 followed by the instance number as decimal text; for instance
        /// 3 it is that resource string with "3" appended.
        /// </summary>
        private string SettingsKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string)ConcatStrings(GetResource(14166), instanceNumber.ToString());
            }
        }

        /// <summary>
        /// Runs OnColorTextChanged first, so the preview and the text color match whatever text the
        /// color box holds at load time. FindForm on a form yields the form itself, so SetTopMost
        /// receives this window with false. The title then gets the number appended; a title "X"
        /// with instance 3 becomes "X3".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFormLoad(object sender, EventArgs e)
        {
            OnColorTextChanged(null, null);
            SetControlVisible(GetParentForm(this), false);
            SetText(this, ConcatStrings(GetText(this), instanceNumber.ToString()));
        }

        /// <summary>
        /// The bool result of TrySaveSettings is ignored, so the window gives no feedback on its
        /// outcome.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSaveClick(object sender, EventArgs e)
        {
            TrySaveSettings(SettingsControls, SettingsKey);
        }

        /// <summary>
        /// A new array is built on each read. The constructor and OnSaveClick both use this getter,
        /// so SettingsManager sees the same ten controls at the same positions in both calls;
        /// reordering or inserting entries shifts every later position for both.
        /// </summary>
        private object[] SettingsControls
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var c = new object[10];
                c[0] = primaryValueTextBox;
                c[1] = secondaryValueTextBox;
                c[2] = countTextBox;
                c[3] = fontNameTextBox;
                c[4] = option1RadioButton;
                c[5] = option2RadioButton;
                c[6] = option3RadioButton;
                c[7] = showOnSheetCheckBox;
                c[8] = tagTextBox;
                c[9] = colorTextBox;
                return c;
            }
        }

        /// <summary>
        /// Only the font name is kept; the size and style chosen in the dialog are dropped. On
        /// Cancel the text box is left unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFontButtonClick(object c, EventArgs d)
        {
            var e = new FontDialog();
            if (ShowDialogResult(e) != DialogResult.OK)
                return;
            SetText(fontNameTextBox, GetFontName(GetFont(e)));
        }

        /// <summary>
        /// Does nothing, so any event routed here is accepted and dropped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void IgnoreEvent(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Collects the current field values into a new builder on each call; the form itself is
        /// not changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DrawingAnnotations.AnnotationBuilder BuildSettings()
        {
            // The option index is 0 when no radio button is checked, otherwise 1 to 3 in order of
            // the first checked button.
            int c = 0;
            double d, e;
            DrawingAnnotations.AnnotationBuilder o;
            if (IsChecked(option1RadioButton))
                c = 1;
            else if (IsChecked(option2RadioButton))
                c = 2;
            else if (IsChecked(option3RadioButton))
                c = 3;
            // Defaults used when parsing fails. Both parses share one try, so if the primary value
            // parses but the secondary throws, d keeps the parsed number and e stays 3; if the
            // primary throws, both keep 7 and 3.
            d = 7d;
            e = 3d;
            try
            {
                d = ParseDouble(GetText(primaryValueTextBox));
                e = ParseDouble(GetText(secondaryValueTextBox));
            }
            catch
            {
            }

            o = new DrawingAnnotations.AnnotationBuilder((string)GetText(fontNameTextBox), c, d, e);
            try
            {
                // If the count text is empty, non-numeric or out of Int32 range, the exception is
                // swallowed and FlagCount keeps whatever the builder already set.
                o.FlagCount = ParseInt(GetText(countTextBox));
            }
            catch
            {
            }

            // When the check box is clear, the builder is returned without ShowOnSheet, Tag or
            // TextColor being set.
            if (!IsCheckBoxChecked(showOnSheetCheckBox))
                return o;
            o.ShowOnSheet = true;
            o.Tag = GetText(tagTextBox);
            // Reads the color box's fore color, which only reflects the typed RGB after
            // OnColorTextChanged has parsed it successfully; otherwise it is the previous or
            // designer color.
            o.TextColor = GetForeColor(colorTextBox);
            return o;
        }


        /// <summary>
        /// The text is split on both the ASCII comma and the full-width comma. For "255,128,0"
        /// there are three parts, giving the color (255,128,0). Text with any other number of parts
        /// returns early and leaves both colors as they were. An empty part, non-numeric text, or a
        /// channel outside 0–255 (which makes Color.FromArgb throw ArgumentException) is caught, so
        /// the last valid color stays shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnColorTextChanged(object sender, EventArgs e)
        {
            try
            {
                var text = GetText(colorTextBox);
                var parts = (string[])SplitString(text, new[] { ',', '，' });
                if (parts.Length != 3)
                    return;
                var red = ParseInt(parts[0]);
                var green = ParseInt(parts[1]);
                var blue = ParseInt(parts[2]);
                var color = MakeColor(red, green, blue);
                SetForeColor(colorTextBox, color);
                SetBackColor(colorPreview, color);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes R, G and B of the picked color as decimal text, with the resource 9686 string
        /// between each pair. OnColorTextChanged only turns that text back into a color when the
        /// separator splits it into exactly three parts. Cancel leaves the text untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnColorButtonClick(object c, EventArgs d)
        {
            var e = new ColorDialog();
            if (ShowDialogResult(e) != DialogResult.OK)
                return;
            var tn = colorTextBox;
            var o = new[]
            {
                GetPickedColor(e).R.ToString(), (string)GetResource(9686),
                GetPickedColor(e).G.ToString(), (string)GetResource(9686),
                GetPickedColor(e).B.ToString()
            };
            SetText(tn, JoinStrings(o));
        }

        /// <summary>
        /// Disposes components only on an explicit dispose (c is true), then lets the base form
        /// release its controls and handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool c)
        {
            if (c && components != null)
                DisposeObject(components);
            base.Dispose(c);
        }

        /// <summary>
        /// Runs once before the first instance is created or any static member is used, so the
        /// embedded resources are set up before GetResource is first called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static FontColorForm()
        {
            InitializeStatics();
        }
        /// <summary>
        /// Fetches a string from StringResources.StringTable by its integer id; every caption, the
        /// key prefix and the color separator come from here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResource(int c)
        {
            return StringResources.StringTable.GetString(c);
        }
        /// <summary>
        /// Passes the control array and key to SettingsManager.IndexOfKey and returns its integer
        /// result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareValues(object c, object d)
        {
            return SettingsPersistence.SettingsManager.IndexOfKey(c, d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object c, object d)
        {
            return string.Concat((string)c, (string)d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentForm(object c)
        {
            return ((Control)c).FindForm();
        }
        /// <summary>
        /// Forwards to AppMonitor.SetTopMost with the given form and flag; the control's Visible
        /// property is not touched here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object c, bool d)
        {
            ProcessMonitor.Utilities.AppMonitor.SetTopMost(c, d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetText(object c)
        {
            return ((Control)c).Text;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object c, object d)
        {
            ((Control)c).Text = (string)d;
        }
        /// <summary>
        /// Forwards to SettingsManager.MatchesControlText with the control array and key and
        /// returns its bool result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TrySaveSettings(object c, object d)
        {
            return SettingsPersistence.SettingsManager.MatchesControlText(c, d);
        }
        /// <summary>
        /// Shows the dialog modally, so the caller blocks until the user closes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowDialogResult(object c)
        {
            return ((CommonDialog)c).ShowDialog();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFont(object c)
        {
            return ((FontDialog)c).Font;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFontName(object c)
        {
            return ((Font)c).Name;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsChecked(object c)
        {
            return ((RadioButton)c).Checked;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ParseDouble(object c)
        {
            return Convert.ToDouble((string)c);
        }
        /// <summary>
        /// Same rules as ParseDouble, using Int32 range; for example "300" parses, while "3.5"
        /// throws FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ParseInt(object c)
        {
            return Convert.ToInt32((string)c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static bool IsCheckBoxChecked(object c)
        {
            return ((CheckBox)c).Checked;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetForeColor(object c)
        {
            return ((Control)c).ForeColor;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitString(object c, object d)
        {
            return ((string)c).Split((char[])d);
        }
        /// <summary>
        /// Alpha is always 255; any channel outside 0–255 throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color MakeColor(int c, int d, int e)
        {
            return Color.FromArgb(c, d, e);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object c, Color d)
        {
            ((Control)c).ForeColor = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object c, Color d)
        {
            ((Control)c).BackColor = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetPickedColor(object c)
        {
            return ((ColorDialog)c).Color;
        }
        /// <summary>
        /// Concatenates the array elements with no separator of its own; any separators must
        /// already be entries in the array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinStrings(object c)
        {
            return string.Concat((string[])c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object c)
        {
            ((IDisposable)c).Dispose();
        }
        /// <summary>
        /// Same call as SuspendLayoutSecondary; layout stays suspended until a matching
        /// ResumeLayout call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendLayoutPrimary(object c)
        {
            ((Control)c).SuspendLayout();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendLayoutSecondary(object c)
        {
            ((Control)c).SuspendLayout();
        }
        /// <summary>
        /// Clicking a button with a DialogResult other than None closes a modal form and returns
        /// that value from ShowDialog.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogResult(object c, DialogResult d)
        {
            ((Button)c).DialogResult = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object c, FlatStyle d)
        {
            ((ButtonBase)c).FlatStyle = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object c, Point d)
        {
            ((Control)c).Location = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetName(object c, object d)
        {
            ((Control)c).Name = (string)d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object c, Size d)
        {

            ((Control)c).Size = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object c, int d)
        {
            ((Control)c).TabIndex = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object c, bool d)
        {
            ((ButtonBase)c).UseVisualStyleBackColor = d;
        }
        /// <summary>
        /// The handler object must be an EventHandler, or the cast throws InvalidCastException;
        /// AddTextChangedHandler and AddLoadHandler follow the same rule.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object c, object d)
        {
            ((Control)c).Click += (EventHandler)d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object c, bool d)
        {
            ((ListControl)c).FormattingEnabled = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItems(object c)
        {
            return ((ComboBox)c).Items;
        }
        /// <summary>
        /// The second argument must be an object array; its items are appended to the combo box
        /// list in order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddItems(object c, object d)
        {
            ((ComboBox.ObjectCollection)c).AddRange((object[])d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object c, bool d)
        {
            ((Control)c).AutoSize = d;
        }
        /// <summary>
        /// Same result as GetChildControls; the collection it returns is what AddControl expects as
        /// its first argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object c)
        {
            return ((Control)c).Controls;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object c, object d)
        {
            ((Control.ControlCollection)c).Add((Control)d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupTabStop(object c, bool d)
        {
            ((GroupBox)c).TabStop = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChecked(object c, bool d)
        {
            ((RadioButton)c).Checked = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioTabStop(object c, bool d)
        {
            ((RadioButton)c).TabStop = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDropDownWidth(object c, int d)
        {
            ((ComboBox)c).DropDownWidth = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTextChangedHandler(object c, object d)
        {
            ((Control)c).TextChanged += (EventHandler)d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object c, SizeF d)
        {
            ((ContainerControl)c).AutoScaleDimensions = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object c, AutoScaleMode d)
        {
            ((ContainerControl)c).AutoScaleMode = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object c, Size d)
        {
            ((Form)c).ClientSize = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildControls(object c)
        {
            return ((Control)c).Controls;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaximizeBox(object c, bool d)
        {
            ((Form)c).MaximizeBox = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMinimizeBox(object c, bool d)
        {
            ((Form)c).MinimizeBox = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object c, object d)
        {
            ((Control)c).Name = (string)d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowIcon(object c, bool d)
        {
            ((Form)c).ShowIcon = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object c, object d)
        {
            ((Form)c).Load += (EventHandler)d;
        }
        /// <summary>
        /// Passing true applies layout right away once the suspend count drops to zero;
        /// ResumeLayoutDeferred makes the same call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object c, bool d)
        {
            ((Control)c).ResumeLayout(d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object c)
        {
            ((Control)c).PerformLayout();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeLayoutDeferred(object c, bool d)
        {
            ((Control)c).ResumeLayout(d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformLayoutDeferred(object c)
        {
            ((Control)c).PerformLayout();
        }
        /// <summary>
        /// Called only from the static constructor before any resource string is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStatics()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
