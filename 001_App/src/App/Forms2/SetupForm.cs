/*
 * Sets up a dialog form that hands seven of its controls, together with a settings key, to
 * SettingsManager when it opens and again when it closes. Either constructor does the same steps
 * in order: it prepares app state, loads strings from the shared string table, sets default field
 * values and runs the layout step. It then records either a count or an extra key, stores the
 * given grid, and passes the saved controls and key to SettingsManager.IndexOfKey. On closing, the
 * same controls and key go to SettingsManager.MatchesControlText. Almost every framework or
 * library call goes through a small static helper that takes object, casts inside and is marked
 * NoInlining.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace App.Forms2
{
    internal partial class SetupForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fields text01 through text21 and text22 through text35 each hold one string read from
        /// StringTable by LoadTexts. They are typed object, so any use as text needs a cast or a
        /// helper that casts.
        /// </summary>
        private object text01;
        private object text02;
        private object text03;
        private object text04;
        private object text05;
        private object text06;
        private object text07;
        private object text08;
        private object text09;
        private object text10;
        private object text11;
        private object text12;
        private object text13;
        private object text14;
        private object text15;
        private object text16;
        private object text17;
        private object text18;
        private object text19;
        private object text20;
        private object text21;
        /// <summary>
        /// Disposed in Dispose only when it is non-null. DisposeObject casts it to IDisposable, so
        /// whatever is stored here must implement that interface.
        /// </summary>
        private object components;
        /// <summary>
        /// control01 through control16 are typed object. GetSavedControls casts seven of them to
        /// Control, so those seven must hold Control instances or null when it runs.
        /// </summary>
        private object control01;
        private object control02;
        private object control03;
        private object control04;
        private object control05;
        private object control06;
        private object control07;
        private object control08;
        private object control09;
        private object control10;
        private object control11;
        private object control12;
        private object control13;
        private object control14;
        private object control15;
        private object control16;
        /// <summary>
        /// Second block of strings, filled by the same LoadTexts call as text01 to text21.
        /// </summary>
        private object text22;
        private object text23;
        private object text24;
        private object text25;
        private object text26;
        private object text27;
        private object text28;
        private object text29;
        private object text30;
        private object text31;
        private object text32;
        private object text33;
        private object text34;
        private object text35;
        /// <summary>
        /// Set only by the count constructor. The key constructor leaves it at 0, which makes
        /// GetSettingsKey return the key without a numeric suffix.
        /// </summary>
        internal int selectedCount;
        /// <summary>
        /// Set to true in both constructors just before RestoreState runs.
        /// </summary>
        private bool initialized;
        /// <summary>
        /// Holds the DataGridView that the caller passed by ref. The field keeps the grid object,
        /// not the caller's variable, so later changes to that variable do not reach this field.
        /// </summary>
        private object grid;
        /// <summary>
        /// Starts as an empty string in both constructors. Only the key constructor then replaces
        /// it with the caller's key.
        /// </summary>
        private object extraKey;
        /// <summary>
        /// Shown by ScaleLink_LinkClicked through float.ToString, which formats with the current
        /// culture's decimal separator.
        /// </summary>
        private float scale;
        private object statusText;

        /// <summary>
        /// Disposes components only during an explicit dispose (disposing true) and only when it is
        /// non-null. base.Dispose always runs afterward, so the Form's own resources are released
        /// on both paths.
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
        /// Count overload. A positive count is appended to the settings key, so different counts
        /// read and write under different keys. The steps run in a fixed order and GetSettingsKey
        /// is read last, after selectedCount is set.
        /// </summary>
        internal SetupForm(ref System.Windows.Forms.DataGridView dataGrid, int count)
        {
            // Runs before anything else touches the form's fields.
            InitializeAppState();
            this.LoadTexts();
            this.extraKey = "";
            this.scale = 10.11f;
            this.statusText = "";
            // Fields set above keep their defaults unless this step or a later one changes them.
            InitializeLayout(this);
            // Must be set before GetSettingsKey is called below. Otherwise the key would carry no
            // suffix.
            this.selectedCount = count;
            this.initialized = true;
            RestoreState();
            this.grid = dataGrid;
            // Last step, so the controls and key it receives reflect every assignment made above.
            CompareValues(this.GetSavedControls(), this.GetSettingsKey());
        }

        /// <summary>
        /// Key overload. It follows the same order as the count overload, but stores the key in
        /// extraKey and leaves selectedCount at 0. GetSettingsKey therefore returns only the base
        /// resource string here, and key does not affect it.
        /// </summary>
        internal SetupForm(ref System.Windows.Forms.DataGridView dataGrid, string key)
        {
            InitializeAppState();
            this.LoadTexts();
            this.extraKey = "";
            this.scale = 10.11f;
            this.statusText = "";
            InitializeLayout(this);
            // Overwrites the empty default set a few lines earlier. The earlier default still
            // matters if InitializeLayout reads extraKey.
            this.extraKey = key;
            this.initialized = true;
            RestoreState();
            this.grid = dataGrid;
            CompareValues(this.GetSavedControls(), this.GetSettingsKey());
        }

        /// <summary>
        /// Reads each string once per instance through LoadResourceValue. Every field then holds
        /// whatever GetString returned for its id, with no check for missing entries.
        /// </summary>
        private void LoadTexts()
        {
            this.text01 = LoadResourceValue(200244);
            this.text02 = LoadResourceValue(200336);
            this.text03 = LoadResourceValue(200404);
            this.text04 = LoadResourceValue(200472);
            this.text05 = LoadResourceValue(200564);
            this.text06 = LoadResourceValue(200696);
            this.text07 = LoadResourceValue(17086);
            this.text08 = LoadResourceValue(200940);
            this.text09 = LoadResourceValue(188252);
            this.text10 = LoadResourceValue(188304);
            this.text11 = LoadResourceValue(201096);
            this.text12 = LoadResourceValue(201148);
            this.text13 = LoadResourceValue(188200);
            this.text14 = LoadResourceValue(201216);
            this.text15 = LoadResourceValue(201396);
            this.text16 = LoadResourceValue(117758);
            this.text17 = LoadResourceValue(201512);
            this.text18 = LoadResourceValue(27864);
            this.text19 = LoadResourceValue(201732);
            this.text20 = LoadResourceValue(201824);
            this.text21 = LoadResourceValue(188032);
            this.text22 = LoadResourceValue(138464);
            this.text23 = LoadResourceValue(201916);
            this.text24 = LoadResourceValue(202072);
            this.text25 = LoadResourceValue(202124);
            this.text26 = LoadResourceValue(202344);
            this.text27 = LoadResourceValue(202476);
            this.text28 = LoadResourceValue(202656);
            this.text29 = LoadResourceValue(185078);
            this.text30 = LoadResourceValue(118586);
            this.text31 = LoadResourceValue(118518);
            this.text32 = LoadResourceValue(16938);
            this.text33 = LoadResourceValue(3546);
            this.text34 = LoadResourceValue(17326);
            this.text35 = LoadResourceValue(190556);
        }

        /// <summary>
        /// Builds the key from one string-table entry. A count above zero is appended as decimal
        /// text. For example, with count 3 the result is the entry followed by "3". With count 0 or
        /// a negative value the entry is returned unchanged.
        /// </summary>
        private string GetSettingsKey()
        {
            if (this.selectedCount > 0)
            {
                return (string)ConcatStrings(LoadResourceValue(202772), this.selectedCount.ToString());
            }
            return (string)LoadResourceValue(202772);
        }

        /// <summary>
        /// Runs on every close, whatever the close reason, and passes the same control array and
        /// key that the constructor used. The bool result is not acted on, so closing is never
        /// cancelled here.
        /// </summary>
        private void SetupForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ValidateAccess(this.GetSavedControls(), this.GetSettingsKey());
        }

        /// <summary>
        /// Returns a new array of exactly seven entries on each call, in a fixed order. The
        /// constructor and the closing handler both use this method, so position i always names the
        /// same control on both calls. Reordering or resizing the array changes what
        /// SettingsManager sees at each index. A field that holds a non-Control object throws
        /// InvalidCastException here.
        /// </summary>
        private System.Windows.Forms.Control[] GetSavedControls()
        {
            System.Windows.Forms.Control[] c = new System.Windows.Forms.Control[7];
            c[0] = (System.Windows.Forms.Control)this.control16;
            c[1] = (System.Windows.Forms.Control)this.control06;
            c[2] = (System.Windows.Forms.Control)this.control07;
            c[3] = (System.Windows.Forms.Control)this.control15;
            c[4] = (System.Windows.Forms.Control)this.control14;
            c[5] = (System.Windows.Forms.Control)this.control05;
            c[6] = (System.Windows.Forms.Control)this.control02;
            return c;
        }

        /// <summary>
        /// Returns false at once if ProbeFlag(true) is false. Otherwise it returns true when
        /// BaseYear is 2012 or later. In the remaining case it calls HasPendingChanges, ignores
        /// that result and returns false. For example, BaseYear 2015 gives true, and 2011 gives
        /// false after the extra call.
        /// </summary>
        private bool IsSupportedVersion()
        {
            if (!ProbeFlag(true))
            {
                return false;
            }
            if (PptAuthorTools.PresentationAddin.BaseYear >= 2012)
            {
                return true;
            }
            HasPendingChanges();
            return false;
        }

        /// <summary>
        /// Shows the scale field as text. With scale set by the constructors, the output depends on
        /// the current culture, for example a comma instead of a dot.
        /// </summary>
        private void ScaleLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowScaleMessage(this.scale.ToString());
        }

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used.
        /// InitializeStaticData is therefore in effect before either constructor starts.
        /// </summary>
        static SetupForm()
        {
            InitializeStaticData();
        }

        /// <summary>
        /// The static helpers from here on take object parameters and cast inside. A wrong argument
        /// type therefore fails with InvalidCastException at run time, not at compile time.
        /// NoInlining keeps each one a separate call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }
        /// <summary>
        /// Turns a type handle into its Type through Type.GetTypeFromHandle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type ToRuntimeType(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }
        /// <summary>
        /// SuspendLayout calls nest: each one needs a matching ResumeControlLayout or
        /// ResumeControlLayoutDeferred before layout resumes. HoldControlLayout below does the same
        /// thing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void HoldControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }
        /// <summary>
        /// Returns the table's string as object. Callers such as GetSettingsKey cast it back to
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadResourceValue(int id)
        {
            return StringResources.StringTable.GetString(id);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object control, int tabIndex)
        {
            ((Control)control).TabIndex = tabIndex;
        }
        /// <summary>
        /// The text argument must be a string or null. Any other object throws on the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }
        /// <summary>
        /// Throws on the cast unless the control derives from ListControl, as ComboBox and ListBox
        /// do.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListFormatting(object listControl, bool value)
        {
            ((ListControl)listControl).FormattingEnabled = value;
        }
        /// <summary>
        /// Returns the live Items collection, so items added through AddComboItems or AddComboItem
        /// show in the combo box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object comboBox)
        {
            return ((ComboBox)comboBox).Items;
        }
        /// <summary>
        /// values must be an object[]. A string[] also passes, because reference-type arrays
        /// convert covariantly to object[].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboItems(object items, object values)
        {
            ((ComboBox.ObjectCollection)items).AddRange((object[])values);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlMargin(object control, Padding margin)
        {
            ((Control)control).Margin = margin;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonFlatStyle(object button, FlatStyle style)
        {
            ((ButtonBase)button).FlatStyle = style;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonImage(object button, object image)
        {
            ((ButtonBase)button).Image = (Image)image;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonImageAlign(object button, ContentAlignment alignment)
        {
            ((ButtonBase)button).ImageAlign = alignment;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonTextImageRelation(object button, TextImageRelation relation)
        {
            ((ButtonBase)button).TextImageRelation = relation;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonVisualStyle(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }
        /// <summary>
        /// Adds the handler rather than replacing it, so binding the same handler twice makes it
        /// run twice per click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BindControlClick(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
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
        /// Always returns Color.Red.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetAlertColor()
        {
            return Color.Red;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelImage(object label, object image)
        {
            ((Label)label).Image = (Image)image;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelImageAlign(object label, ContentAlignment alignment)
        {
            ((Label)label).ImageAlign = alignment;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLinkTabStop(object linkLabel, bool value)
        {
            ((LinkLabel)linkLabel).TabStop = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BindLinkClicked(object linkLabel, object handler)
        {
            ((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }
        /// <summary>
        /// GetFormControls below returns the same live collection. Controls passed to
        /// AddChildControl join it at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildControls(object control)
        {
            return ((Control)control).Controls;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddChildControl(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object control, bool value)
        {
            ((Control)control).Visible = value;
        }
        /// <summary>
        /// Together with SetAutoScaleMode, this sets the baseline that the container's automatic
        /// scaling compares against.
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
        internal static void SetFormClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormControls(object control)
        {
            return ((Control)control).Controls;
        }
        /// <summary>
        /// ResourceManager.GetObject returns null when the name is not found. SetFormIcon accepts
        /// null, because a null cast to Icon succeeds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupResourceObject(object resourceManager, object name)
        {
            return ((ResourceManager)resourceManager).GetObject((string)name);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormIcon(object form, object icon)
        {
            ((Form)form).Icon = (Icon)icon;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormMaximizeBox(object form, bool value)
        {
            ((Form)form).MaximizeBox = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormMinimizeBox(object form, bool value)
        {
            ((Form)form).MinimizeBox = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWindowName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormTaskbarVisible(object form, bool value)
        {
            ((Form)form).ShowInTaskbar = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormStartPosition(object form, FormStartPosition position)
        {
            ((Form)form).StartPosition = position;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormTopMost(object form, bool value)
        {
            ((Form)form).TopMost = value;
        }
        /// <summary>
        /// Wires the closing event. SetupForm_FormClosing needs a binding like this to run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BindFormClosing(object form, object handler)
        {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BindFormLoad(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }
        /// <summary>
        /// Ends one SuspendLayout level. With performLayout true, a pending layout runs once the
        /// count reaches zero. ResumeControlLayoutDeferred behaves identically.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }
        /// <summary>
        /// Forces an immediate layout pass. RefreshControlLayout below does the same thing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayoutDeferred(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }
        /// <summary>
        /// Called first by both constructors, before LoadTexts. Its only effect here is the call
        /// into Loader2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeAppState()
        {
            Bootstrap2.Loader2.DoNothing();
        }
        /// <summary>
        /// Receives the seven-control array and the settings key from the constructors. It returns
        /// SettingsManager's int result, which the constructors discard.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareValues(object controls, object key)
        {
            return SettingsPersistence.SettingsManager.IndexOfKey(controls, key);
        }
        /// <summary>
        /// string.Concat treats a null argument as empty. For example, "abc" and null give "abc".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }
        /// <summary>
        /// Columns derives from BaseCollection, so its result can go straight to GetBaseEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridColumns(object grid)
        {
            return ((DataGridView)grid).Columns;
        }
        /// <summary>
        /// As with any IEnumerator, AdvanceEnumerator must return true before GetEnumeratorCurrent
        /// yields an element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBaseEnumerator(object collection)
        {
            return ((BaseCollection)collection).GetEnumerator();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }
        /// <summary>
        /// Works for both columns and rows, since both derive from DataGridViewBand.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsBandVisible(object band)
        {
            return ((DataGridViewBand)band).Visible;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnName(object column)
        {
            return ((DataGridViewColumn)column).Name;
        }
        /// <summary>
        /// Throws NullReferenceException for a null string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTextLength(object text)
        {
            return ((string)text).Length;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsLetter(object text)
        {
            return TextFileTools.TextHelpers2.ContainsLetter(text);
        }
        /// <summary>
        /// string.StartsWith(string) compares using the current culture, not ordinally.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TextStartsWith(object text, object prefix)
        {
            return ((string)text).StartsWith((string)prefix);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadMemberValue(object text, object delimiter)
        {
            return TextFileTools.TextHelpers2.TrimEnclosingDelimiter(text, delimiter);
        }
        /// <summary>
        /// Returns the index at which the item was added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddComboItem(object items, object item)
        {
            return ((ComboBox.ObjectCollection)items).Add(item);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }
        /// <summary>
        /// Returns false once the collection is exhausted. After that, Current is not valid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AdvanceEnumerator(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DispatchCall(object first, object second)
        {
            return TextFormatting.MessageTemplates.FormatPair(first, second);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }
        /// <summary>
        /// Uses string equality, which compares characters ordinally and is true when both values
        /// are null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object first, object second)
        {
            return (string)first == (string)second;
        }
        /// <summary>
        /// Returns null if the control is not on a form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOwningForm(object control)
        {
            return ((Control)control).FindForm();
        }
        /// <summary>
        /// Called with the same arguments as CompareValues, but on close. It returns
        /// SettingsManager's bool result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ValidateAccess(object controls, object key)
        {
            return SettingsPersistence.SettingsManager.MatchesControlText(controls, key);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ProbeFlag(bool value)
        {
            return SolidWorksAutomation2.SolidWorksLauncher.ProbeFlag(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasPendingChanges()
        {
            return Toolbar.Support.ToolbarController.HasPendingChanges();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }
        /// <summary>
        /// Passes the given object to ReportFatal and returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseResourceHandle(object error)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportFatal(error);
        }
        /// <summary>
        /// Returns false when the control cannot take focus, for example while it is hidden or
        /// disabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FocusControl(object control)
        {
            return ((Control)control).Focus();
        }
        /// <summary>
        /// Lowercases using the current culture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }
        /// <summary>
        /// Returns -1 when the value is absent and 0 for an empty search string. The comparison
        /// uses the current culture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int FindTextIndex(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }
        /// <summary>
        /// Matches by column Name. Checking here first lets GetCellByName be called only for names
        /// that exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ColumnExists(object columns, object name)
        {
            return ((DataGridViewColumnCollection)columns).Contains((string)name);
        }
        /// <summary>
        /// Forwards the error and message to ReportFatalWith.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BindDataSource(object error, object message)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportFatalWith(error, message);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRows(object grid)
        {
            return ((DataGridView)grid).Rows;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRowCount(object rows)
        {
            return ((DataGridViewRowCollection)rows).Count;
        }
        /// <summary>
        /// Forwards the error to ReportNoStack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearRowData(object error)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportNoStack(error);
        }
        /// <summary>
        /// Forwards both arguments unchanged to RefreshDocumentCache.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBusyIndicator(bool value, int mode)
        {
            ActiveDocumentAccess.SolidWorksDocumentHelper.RefreshDocumentCache(value, mode);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRadioChecked(object radioButton)
        {
            return ((RadioButton)radioButton).Checked;
        }
        /// <summary>
        /// Accepts only a List&lt;int&gt;. Any other list type throws on the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListCount(object list)
        {
            return ((List<int>)list).Count;
        }
        /// <summary>
        /// The index must lie between 0 and GetRowCount minus 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowAt(object rows, int index)
        {
            return ((DataGridViewRowCollection)rows)[index];
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowCells(object row)
        {
            return ((DataGridViewRow)row).Cells;
        }
        /// <summary>
        /// Looks the cell up by its column's name, not by position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellByName(object cells, object name)
        {
            return ((DataGridViewCellCollection)cells)[(string)name];
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object cell)
        {
            return ((DataGridViewCell)cell).Value;
        }
        /// <summary>
        /// Keeps empty entries. For example, "a;;b" split on ';' gives three parts: "a", "", "b".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitText(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsDifferent(object first, object second)
        {
            return (string)first != (string)second;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object UnwrapObject(object value)
        {
            return FileTools.FileHelper.ParseDirectorySpec(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCollectionItem(object value)
        {
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocument(value);
        }
        /// <summary>
        /// Keeps only the characters before startIndex. With FindLastChar, "a.b.c" and '.' give
        /// index 3, and Remove(3) returns "a.b".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveTextAt(object text, int startIndex)
        {
            return ((string)text).Remove(startIndex);
        }
        /// <summary>
        /// Returns -1 when the character is absent. Passing -1 on to RemoveTextAt or SliceText
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int FindLastChar(object text, char value)
        {
            return ((string)text).LastIndexOf(value);
        }
        /// <summary>
        /// Returns the characters from startIndex to the end. For "a.b.c", SliceText at the last
        /// dot index plus one (4) returns "c".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SliceText(object text, int startIndex)
        {
            return ((string)text).Substring(startIndex);
        }
        /// <summary>
        /// The parts must be a string[]. Null elements join as empty strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinTextParts(object parts)
        {
            return string.Concat((string[])parts);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RunQuery(object first, object second, object third, object fourth, object fifth)
        {
            return App.CustomProperties.CustomPropertyReader.ResolvePropertyValue(first, second, third, fourth, fifth);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CallWithArgs(object model, object name)
        {
            return SelectionHelpers.CutListHelper.FindFeatureByName(model, name);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MatchRecord(object first, object second, object third)
        {
            return App.CustomProperties.CustomPropertyReader.TryReadFeatureProperty(first, second, third);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MatchRecordFields(object first, object second, object third, object fourth)
        {
            return App.CustomProperties.CustomPropertyReader.UpdateCustomProperty(first, second, third, fourth);
        }
        /// <summary>
        /// Calls SetSaveFlag on the model cast to IModelDoc2. Any other object throws on the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MarkModelDirty(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).SetSaveFlag();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FreeModelHandle(object model)
        {
            SolidWorksDocumentTasks.SolidWorksDocumentHelper.SaveDocument(model);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetModelProperty(object first, object second)
        {
            SolidWorksDocumentTasks.SolidWorksDocumentHelper.CloseUnlistedDocument(first, second);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QueryCollectionItems(object first, object second, object third)
        {
            return TextFormatting.MessageTemplates.FormatTriple(first, second, third);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TrackWidget(object entries)
        {
            ProcessAutomation.WindowAutomator.ProcessEntries(entries);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowScaleMessage(object message)
        {
            Authoring.ShellHelper.WriteMessage(message);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowControl(object control)
        {
            ((Control)control).Show();
        }
        /// <summary>
        /// Called only from the static constructor, so it runs once, before any SetupForm member is
        /// used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStaticData()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
