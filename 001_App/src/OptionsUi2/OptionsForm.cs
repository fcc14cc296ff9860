/*
 * Shows a dialog with radio buttons inside ContainerPanel and a combo box that a click fills from
 * the array given to the constructor. Each radio button stands for the digit its Name ends in.
 * SelectCheckedOption checks the unchecked button whose digit matches a number.
 * ConfirmButton_Click copies the checked button's digit into SelectedIndex for the caller to read.
 * Control work goes through small static helpers that cast an object argument to the WinForms type
 * they need, so a wrong argument surfaces as an InvalidCastException inside the helper.
 */
namespace OptionsUi2
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.Layout;

    internal partial class OptionsForm : Form
    {
        /// <summary>
        /// Holds the constructor's string array; the fill handler casts it back to object[], so any
        /// other value assigned here makes that click throw.
        /// </summary>
        internal object ComboItems;
        /// <summary>
        /// Set to 1 in the constructor and changed only when ConfirmButton_Click finds a checked
        /// radio button, so it stays 1 if the user confirms with nothing checked.
        /// </summary>
        internal int SelectedIndex;
        private object mainContainer;
        private object acceptButton;
        private object cancelButton;
        private object optionCheckBox;
        private object primaryComboBox;
        private object outerGroupBox;
        private object secondaryComboBox;
        private object optionsGroupBox;
        private object optionRadio1;
        private object optionRadio2;
        private object optionRadio3;
        private object optionRadio4;
        private object optionRadio5;
        private object components;
        private object optionRadio6;
        private object optionRadio7;
        internal object OptionsComboBox;
        internal object ContainerPanel;
        private object saveDialog;
        private object applyButton;
        private object refreshTimer;
        private object toolTip;
        private object errorProvider;
        private object optionRadio8;

        /// <summary>
        /// InitializeHost runs first, then the string-table lookups fill the private fields, then
        /// InitializeComponent; items is stored last, after all of those have run.
        /// </summary>
        internal OptionsForm(string[] items)
        {
            InitializeHost();
            SelectedIndex = 1;
            mainContainer = LookupString(109098);
            acceptButton = LookupString(109150);
            cancelButton = LookupString(109202);
            optionCheckBox = LookupString(109270);
            primaryComboBox = LookupString(109338);
            outerGroupBox = LookupString(109390);
            secondaryComboBox = LookupString(109442);
            optionsGroupBox = LookupString(109494);
            optionRadio1 = LookupString(109546);
            optionRadio2 = LookupString(50798);
            optionRadio3 = LookupString(109598);
            optionRadio4 = LookupString(14138);
            optionRadio5 = LookupString(14110);
            InitializeComponent();
            ComboItems = items;
        }

        /// <summary>
        /// Appends the whole array on every click, so a second click duplicates the list. An empty
        /// array adds nothing and then makes the [0] index throw IndexOutOfRangeException.
        /// </summary>
        private void FillOptionsButton_Click(object sender, EventArgs e)
        {
            AddComboItems(GetComboItems(OptionsComboBox), ComboItems);
            SetControlText(OptionsComboBox, ((object[])ComboItems)[0]);
        }

        /// <summary>
        /// Walks only the direct children of ContainerPanel, and IsSameType demands the exact type,
        /// so controls of classes derived from RadioButton are never touched.
        /// </summary>
        internal void SelectCheckedOption(int optionNumber)
        {
            string name;
            int number;
            IEnumerator enumerator = (IEnumerator)GetLayoutEnumerator(GetControls(ContainerPanel));
            try
            {
                while (MoveNextItem(enumerator))
                {
                    Control control = (Control)GetCurrentElement(enumerator);
                    if (!IsSameType(control.GetType(), typeof(RadioButton)))
                        continue;
                    // Radio buttons that are already checked need no change, so only unchecked
                    // ones reach the name test below.
                    if (IsRadioChecked((object)control as RadioButton))
                        continue;
                    name = (string)GetControlName((object)control as RadioButton);
                    // Only the final character of the name counts: "opt7" has length 4,
                    // Substring(3) gives "7", which parses to 7. So 7 and 17 map alike, a trailing
                    // non-digit makes Convert.ToInt16 throw FormatException, and an empty name
                    // makes Substring(-1) throw.
                    number = ParseShort(SubstringFrom(name, GetStringLength(name) - 1));
                    if (number == optionNumber)
                        SetRadioChecked((object)control as RadioButton, true);
                }
            }
            finally
            {
                // IEnumerator itself does not extend IDisposable, so the as-cast decides at run
                // time whether this enumerator needs disposing.
                IDisposable disposable = (object)enumerator as IDisposable;
                if (disposable != null)
                    DisposeObject(disposable);
            }
        }

        /// <summary>
        /// Every checked radio button overwrites SelectedIndex as the loop goes, so if several are
        /// checked the last one in the container's child order wins.
        /// </summary>
        private void ConfirmButton_Click(object sender, EventArgs e)
        {
            string name;
            IEnumerator enumerator = (IEnumerator)GetLayoutEnumerator(GetControls(ContainerPanel));
            try
            {
                while (MoveNextItem(enumerator))
                {
                    Control control = (Control)GetCurrentElement(enumerator);
                    if (!IsSameType(control.GetType(), typeof(RadioButton)))
                        continue;
                    if (!IsRadioChecked((object)control as RadioButton))
                        continue;
                    name = (string)GetControlName((object)control as RadioButton);
                    // The short from ParseShort widens to int here; the same last-character rule
                    // as in SelectCheckedOption decides the value.
                    SelectedIndex = ParseShort(SubstringFrom(name, GetStringLength(name) - 1));
                }
            }
            finally
            {
                IDisposable disposable = (object)enumerator as IDisposable;
                if (disposable != null)
                    DisposeObject(disposable);
            }
        }

        private void OptionsForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Releases components only when called with disposing true, not from a finalizer, and then
        /// always lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                DisposeObject(components);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs once, before the first OptionsForm is built or any static member is used, so
        /// InitializeModule precedes InitializeHost and every string lookup.
        /// </summary>
        static OptionsForm()
        {
            InitializeModule();
        }

        internal static void InitializeHost()
        {
            Bootstrap2.Loader2.DoNothing();
        }

        /// <summary>
        /// Returns the string table entry for id as object; the constructor stores it in a field
        /// without casting.
        /// </summary>
        internal static object LookupString(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        internal static bool IsAlwaysTrue()
        {
            return true;
        }

        internal static bool IsAlwaysFalse()
        {
            return false;
        }

        internal static object GetComboItems(object c)
        {
            return ((ComboBox)c).Items;
        }

        internal static void AddComboItems(object c, object d)
        {
            ((ComboBox.ObjectCollection)c).AddRange((object[])d);
        }

        internal static void SetControlText(object c, object d)
        {
            ((Control)c).Text = (string)d;
        }

        internal static object GetControls(object c)
        {
            return ((Control)c).Controls;
        }

        /// <summary>
        /// Control.ControlCollection derives from ArrangedElementCollection, so this cast succeeds
        /// for GetControls results and the enumerator yields controls in collection order.
        /// </summary>
        internal static object GetLayoutEnumerator(object c)
        {
            return ((ArrangedElementCollection)c).GetEnumerator();
        }

        internal static object GetCurrentElement(object c)
        {
            return ((IEnumerator)c).Current;
        }

        internal static Type ToRuntimeType(RuntimeTypeHandle c)
        {
            return Type.GetTypeFromHandle(c);
        }

        internal static bool IsSameType(Type c, Type d)
        {
            // Compares Type objects by reference, which means exact runtime-type identity, not
            // assignability.
            return c == d;
        }

        internal static bool IsRadioChecked(object c)
        {
            return ((RadioButton)c).Checked;
        }

        internal static object GetControlName(object c)
        {
            return ((Control)c).Name;
        }

        internal static int GetStringLength(object c)
        {
            return ((string)c).Length;
        }

        internal static object SubstringFrom(object c, int d)
        {
            return ((string)c).Substring(d);
        }

        /// <summary>
        /// Convert.ToInt16 turns a null string into 0 and throws OverflowException outside -32768
        /// to 32767; a single digit always fits.
        /// </summary>
        internal static short ParseShort(object c)
        {
            return Convert.ToInt16((string)c);
        }

        internal static void SetRadioChecked(object c, bool d)
        {
            ((RadioButton)c).Checked = d;
        }

        internal static bool MoveNextItem(object c)
        {
            return ((IEnumerator)c).MoveNext();
        }

        internal static void DisposeObject(object c)
        {
            ((IDisposable)c).Dispose();
        }

        internal static void SuspendControlLayout(object c)
        {
            ((Control)c).SuspendLayout();
        }

        internal static void SuspendContainerLayout(object c)
        {
            ((Control)c).SuspendLayout();
        }

        internal static void SetButtonDialogResult(object c, DialogResult d)
        {
            ((Button)c).DialogResult = d;
        }

        internal static void SetControlLocation(object c, Point d)
        {
            ((Control)c).Location = d;
        }

        internal static void SetControlName(object c, object d)
        {
            ((Control)c).Name = (string)d;
        }

        internal static void SetControlSize(object c, Size d)
        {
            ((Control)c).Size = d;
        }

        internal static void SetControlTabIndex(object c, int d)
        {
            ((Control)c).TabIndex = d;
        }

        internal static void SetUseVisualStyleBackColor(object c, bool d)
        {
            ((ButtonBase)c).UseVisualStyleBackColor = d;
        }

        internal static void AddClickHandler(object c, object d)
        {
            ((Control)c).Click += (EventHandler)d;
        }

        internal static void SetFormattingEnabled(object c, bool d)
        {
            ((ListControl)c).FormattingEnabled = d;
        }

        internal static void AddControlItem(object c, object d)
        {
            ((Control.ControlCollection)c).Add((Control)d);
        }

        internal static void SetGroupBoxTabStop(object c, bool d)
        {
            ((GroupBox)c).TabStop = d;
        }

        internal static void SetAutoSize(object c, bool d)
        {
            ((Control)c).AutoSize = d;
        }

        internal static void SetRadioTabStop(object c, bool d)
        {
            ((RadioButton)c).TabStop = d;
        }

        internal static void SetAutoScaleDimensions(object c, SizeF d)
        {
            ((ContainerControl)c).AutoScaleDimensions = d;
        }

        internal static void SetAutoScaleMode(object c, AutoScaleMode d)
        {
            ((ContainerControl)c).AutoScaleMode = d;
        }

        internal static void SetClientSize(object c, Size d)
        {
            ((Form)c).ClientSize = d;
        }

        internal static object GetChildControls(object c)
        {
            return ((Control)c).Controls;
        }

        internal static void SetControlIdentifier(object c, object d)
        {
            ((Control)c).Name = (string)d;
        }

        internal static void SetShowIcon(object c, bool d)
        {
            ((Form)c).ShowIcon = d;
        }

        internal static void SetStartPosition(object c, FormStartPosition d)
        {
            ((Form)c).StartPosition = d;
        }

        internal static void AddLoadHandler(object c, object d)
        {
            ((Form)c).Load += (EventHandler)d;
        }

        /// <summary>
        /// The bool tells whether pending layout requests are carried out now or left for a later
        /// layout pass.
        /// </summary>
        internal static void ResumeControlLayout(object c, bool d)
        {
            ((Control)c).ResumeLayout(d);
        }

        internal static void PerformControlLayout(object c)
        {
            ((Control)c).PerformLayout();
        }

        internal static void ResumeContainerLayout(object c, bool d)
        {
            ((Control)c).ResumeLayout(d);
        }

        /// <summary>
        /// Reached from the static constructor, so it runs before any other member of the form.
        /// </summary>
        internal static void InitializeModule()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
