/*
 * Shows a small fixed-size dialog in which a name is picked from or typed into a combo box and one
 * of two radio buttons is chosen, and keeps both choices in the application settings. The type's
 * static constructor runs a bootstrapper once. Each instance then builds its controls through
 * small static helpers, each of which casts an object to the WinForms type it sets. On Load, the
 * stored name and radio state are read from Settings.Default into the controls. On FormClosing,
 * however the dialog closes, the combo text and radio state are written back and saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using swtoolbar.Properties;

namespace PptNameSelector
{
    internal partial class NameSelectionForm : Form
    {
        /// <summary>
        /// Container for designer-created components; Dispose releases it only when it is non-null
        /// and disposal is managed.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Holds the name the dialog edits. InitializeComponent adds 13 looked-up entries, four of
        /// them empty strings, and sets the first entry's string as the default text. At 12 px per
        /// row, the 200 px drop-down has room for 16 rows, more than the 13 items. Load replaces
        /// the text with the stored name, and closing stores the text back.
        /// </summary>
        internal ComboBox nameComboBox;

        /// <summary>
        /// Its DialogResult is Cancel, so a click closes a modal dialog without a handler.
        /// FormClosing still runs and saves the current choices.
        /// </summary>
        private Button cancelButton;

        /// <summary>
        /// Its DialogResult is OK, which closes a modal dialog. Its tab index, 85, comes before
        /// Cancel's 86, so focus reaches OK first even though OK sits to Cancel's left.
        /// </summary>
        private Button okButton;

        /// <summary>
        /// Red, auto-sized text placed at x=286, to the right of the two radio buttons on the same
        /// row.
        /// </summary>
        private Label warningLabel;

        /// <summary>
        /// Borderless text box tinted like the form background, placed above the combo box at y=20.
        /// </summary>
        private TextBox infoTextBox;

        /// <summary>
        /// Checked in the designer. Load then overwrites its state from the KY_PPTInConfig setting,
        /// and FormClosing writes its state back to that setting.
        /// </summary>
        internal RadioButton savedNameRadio;

        /// <summary>
        /// Load sets this to the negation of savedNameRadio, so exactly one of the pair is checked
        /// even if the settings read changed only the first.
        /// </summary>
        internal RadioButton customNameRadio;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only a managed dispose releases the container. During finalization, disposing is
            // false and other managed objects are left alone.
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            // The base call must still run in both cases so that the form's own window and
            // controls are released.
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            nameComboBox = new ComboBox();
            savedNameRadio = new RadioButton();
            customNameRadio = new RadioButton();
            cancelButton = new Button();
            okButton = new Button();
            warningLabel = new Label();
            infoTextBox = new TextBox();
            SuspendControlLayout(this);
            SetDropDownHeight(nameComboBox, 200);
            SetDropDownWidth(nameComboBox, 275);
            SetFormattingEnabled(nameComboBox, true);
            SetIntegralHeight(nameComboBox, false);
            SetItemHeight(nameComboBox, 12);
            AddItems(GetItems(nameComboBox), new object[] { LookupString(35144), LookupString(35166), LookupString(35188), LookupString(35214), LookupString(35236), string.Empty, LookupString(44336), string.Empty, LookupString(44360), string.Empty, LookupString(44400), string.Empty, LookupString(44446) });
            SetLocation(nameComboBox, new Point(40, 51));
            SetControlName(nameComboBox, LookupString(1308));
            SetSize(nameComboBox, new Size(275, 20));
            SetTabIndex(nameComboBox, 82);
            SetText(nameComboBox, LookupString(35144));
            SetAutoSize(savedNameRadio, true);
            SetChecked(savedNameRadio, true);
            SetLocation(savedNameRadio, new Point(40, 96));
            SetControlName(savedNameRadio, LookupString(44472));
            SetSize(savedNameRadio, new Size(107, 16));
            SetTabIndex(savedNameRadio, 83);
            SetTabStop(savedNameRadio, true);
            SetText(savedNameRadio, LookupString(44488));
            SetUseVisualStyleBackColor(savedNameRadio, true);
            SetAutoSize(customNameRadio, true);
            SetLocation(customNameRadio, new Point(165, 96));
            SetControlName(customNameRadio, LookupString(44506));
            SetSize(customNameRadio, new Size(95, 16));
            SetTabIndex(customNameRadio, 84);
            SetText(customNameRadio, LookupString(44522));
            SetUseVisualStyleBackColor(customNameRadio, true);
            SetBackColor(cancelButton, MakeColor(180, 240, 180));
            SetDialogResult(cancelButton, DialogResult.Cancel);
            SetFlatStyle(cancelButton, FlatStyle.Flat);
            SetLocation(cancelButton, new Point(200, 145));
            SetControlName(cancelButton, LookupString(13736));
            SetSize(cancelButton, new Size(75, 23));
            SetTabIndex(cancelButton, 86);
            SetText(cancelButton, LookupString(13758));
            SetUseVisualStyleBackColor(cancelButton, false);
            SetBackColor(okButton, MakeColor(180, 240, 180));
            SetDialogResult(okButton, DialogResult.OK);
            SetFlatStyle(okButton, FlatStyle.Flat);
            SetLocation(okButton, new Point(110, 145));
            SetControlName(okButton, LookupString(18634));
            SetSize(okButton, new Size(75, 23));
            SetTabIndex(okButton, 85);
            SetText(okButton, LookupString(3816));
            SetUseVisualStyleBackColor(okButton, false);
            AddClickHandler(okButton, new EventHandler(okButton_Click));
            SetAutoSize(warningLabel, true);
            SetForeColor(warningLabel, GetRedColor());
            SetLocation(warningLabel, new Point(286, 98));
            SetControlName(warningLabel, LookupString(1336));
            SetSize(warningLabel, new Size(113, 12));
            SetTabIndex(warningLabel, 89);
            SetText(warningLabel, LookupString(44538));
            SetBackColor(infoTextBox, MakeColor(240, 249, 255));
            SetBorderStyle(infoTextBox, BorderStyle.None);
            SetForeColor(infoTextBox, GetBlueColor());
            SetLocation(infoTextBox, new Point(40, 20));
            SetControlName(infoTextBox, LookupString(16594));
            SetSize(infoTextBox, new Size(305, 14));
            SetTabIndex(infoTextBox, 91);
            SetText(infoTextBox, LookupString(44562));
            SetAutoScaleDimensions(this, new SizeF(6f, 12f));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetBackColor(this, GetAliceBlueColor());
            SetClientSize(this, new Size(410, 198));
            AddControl(GetControls(this), infoTextBox);
            AddControl(GetControls(this), warningLabel);
            AddControl(GetControls(this), cancelButton);
            AddControl(GetControls(this), okButton);
            AddControl(GetControls(this), savedNameRadio);
            AddControl(GetControls(this), customNameRadio);
            AddControl(GetControls(this), nameComboBox);
            SetFormBorderStyle(this, FormBorderStyle.FixedSingle);
            SetMaximizeBox(this, false);
            SetMinimizeBox(this, false);
            SetDialogName(this, LookupString(44624));
            SetShowIcon(this, false);
            SetStartPosition(this, FormStartPosition.CenterParent);
            SetText(this, LookupString(44652));
            AddLoadHandler(this, new EventHandler(NameSelectionForm_Load));
            AddFormClosingHandler(this, new FormClosingEventHandler(NameSelectionForm_FormClosing));
            ResumeControlLayout(this, false);
            PerformControlLayout(this);
        }

        #endregion

        /// <summary>
        /// Every helper below carries NoInlining, so the JIT keeps each one as a separate call.
        /// Each casts its object arguments, and a wrong type throws InvalidCastException at the
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object target)
        {
            ((System.IDisposable)target).Dispose();
        }

        /// <summary>
        /// Pairs with ResumeControlLayout and PerformControlLayout at the end of
        /// InitializeComponent. Between them, location and size changes queue up instead of
        /// triggering a layout each.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object target)
        {
            ((System.Windows.Forms.Control)target).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDropDownHeight(object target, int value)
        {
            ((System.Windows.Forms.ComboBox)target).DropDownHeight = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDropDownWidth(object target, int value)
        {
            ((System.Windows.Forms.ComboBox)target).DropDownWidth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object target, bool value)
        {
            ((System.Windows.Forms.ListControl)target).FormattingEnabled = value;
        }

        /// <summary>
        /// With IntegralHeight false, the drop-down keeps the exact DropDownHeight instead of
        /// rounding to whole rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIntegralHeight(object target, bool value)
        {
            ((System.Windows.Forms.ComboBox)target).IntegralHeight = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemHeight(object target, int value)
        {
            ((System.Windows.Forms.ComboBox)target).ItemHeight = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItems(object target)
        {
            return ((System.Windows.Forms.ComboBox)target).Items;
        }

        /// <summary>
        /// Returns object, so SetText and SetControlName cast the result to string. A non-string
        /// entry would throw there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupString(int id)
        {
            return Localization.StringTable.GetString(id); 
        }

        /// <summary>
        /// Casts the collection to ComboBox.ObjectCollection and the value to object[]. AddRange
        /// then appends the items in array order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddItems(object target, object value)
        {
            ((System.Windows.Forms.ComboBox.ObjectCollection)target).AddRange((object[])value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object target, System.Drawing.Point value)
        {
            ((System.Windows.Forms.Control)target).Location = value;
        }

        /// <summary>
        /// Used for the child controls. SetDialogName does the same assignment for the form itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object target, object value)
        {
            ((System.Windows.Forms.Control)target).Name = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object target, System.Drawing.Size value)
        {
            ((System.Windows.Forms.Control)target).Size = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object target, int value)
        {
            ((System.Windows.Forms.Control)target).TabIndex = value;
        }

        /// <summary>
        /// Shared by controls and the form. For the combo box, assigning Text sets the editable
        /// text, which does not have to match an item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object target, object value)
        {
            ((System.Windows.Forms.Control)target).Text = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object target, bool value)
        {
            ((System.Windows.Forms.Control)target).AutoSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChecked(object target, bool value)
        {
            ((System.Windows.Forms.RadioButton)target).Checked = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabStop(object target, bool value)
        {
            ((System.Windows.Forms.RadioButton)target).TabStop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object target, bool value)
        {
            ((System.Windows.Forms.ButtonBase)target).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// The three-argument FromArgb gives an opaque color (alpha 255). Each component must be 0
        /// to 255, or it throws ArgumentException. For example, 180, 240, 180 gives the green of
        /// both buttons.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color MakeColor(int red, int green, int blue)
        {
            return System.Drawing.Color.FromArgb(red, green, blue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object target, System.Drawing.Color value)
        {
            ((System.Windows.Forms.Control)target).BackColor = value;
        }

        /// <summary>
        /// A non-None DialogResult on a button makes a click close a modally shown form with that
        /// result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogResult(object target, System.Windows.Forms.DialogResult value)
        {
            ((System.Windows.Forms.Button)target).DialogResult = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object target, System.Windows.Forms.FlatStyle value)
        {
            ((System.Windows.Forms.ButtonBase)target).FlatStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object target, object value)
        {
            ((System.Windows.Forms.Control)target).Click += (System.EventHandler)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetRedColor()
        {
            return System.Drawing.Color.Red;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object target, System.Drawing.Color value)
        {
            ((System.Windows.Forms.Control)target).ForeColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderStyle(object target, System.Windows.Forms.BorderStyle value)
        {
            ((System.Windows.Forms.TextBoxBase)target).BorderStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetBlueColor()
        {
            return System.Drawing.Color.Blue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object target, System.Drawing.SizeF value)
        {
            ((System.Windows.Forms.ContainerControl)target).AutoScaleDimensions = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object target, System.Windows.Forms.AutoScaleMode value)
        {
            ((System.Windows.Forms.ContainerControl)target).AutoScaleMode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetAliceBlueColor()
        {
            return System.Drawing.Color.AliceBlue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object target, System.Drawing.Size value)
        {
            ((System.Windows.Forms.Form)target).ClientSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object target)
        {
            return ((System.Windows.Forms.Control)target).Controls;
        }

        /// <summary>
        /// Controls are added in the order InitializeComponent lists them, starting with the text
        /// box and ending with the combo box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object target, object value)
        {
            ((System.Windows.Forms.Control.ControlCollection)target).Add((System.Windows.Forms.Control)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormBorderStyle(object target, System.Windows.Forms.FormBorderStyle value)
        {
            ((System.Windows.Forms.Form)target).FormBorderStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaximizeBox(object target, bool value)
        {
            ((System.Windows.Forms.Form)target).MaximizeBox = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMinimizeBox(object target, bool value)
        {
            ((System.Windows.Forms.Form)target).MinimizeBox = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogName(object target, object value)
        {
            ((System.Windows.Forms.Control)target).Name = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowIcon(object target, bool value)
        {
            ((System.Windows.Forms.Form)target).ShowIcon = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object target, System.Windows.Forms.FormStartPosition value)
        {
            ((System.Windows.Forms.Form)target).StartPosition = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object target, object value)
        {
            ((System.Windows.Forms.Form)target).Load += (System.EventHandler)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object target, object value)
        {
            ((System.Windows.Forms.Form)target).FormClosing += (System.Windows.Forms.FormClosingEventHandler)value;
        }

        /// <summary>
        /// false only lifts the suspension without forcing an immediate layout.
        /// PerformControlLayout then runs one layout pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object target, bool value)
        {
            ((System.Windows.Forms.Control)target).ResumeLayout(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object target)
        {
            ((System.Windows.Forms.Control)target).PerformLayout();
        }
        /// <summary>
        /// Called by the instance constructor before InitializeComponent, so it runs before any
        /// control exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStartupTasks()
        {
        }

        /// <summary>
        /// Returns the shared Settings.Default instance, so every getter and setter here works on
        /// the same object that SaveSettings persists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultSettings()
        {
            return swtoolbar.Properties.Settings.Default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSavedName(object settings)
        {
            return ((swtoolbar.Properties.Settings)settings).AddPPT_NameStl2;
        }

        /// <summary>
        /// Casts to string and reads Length. A null value throws NullReferenceException, which the
        /// Load and FormClosing try blocks catch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLength(object text)
        {
            return ((string)text).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSavedNameInConfig(object settings)
        {
            return ((swtoolbar.Properties.Settings)settings).KY_PPTInConfig;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsChecked(object target)
        {
            return ((System.Windows.Forms.RadioButton)target).Checked;
        }

        /// <summary>
        /// Control.FindForm walks up the parent chain to the first Form. Load calls it with this
        /// form, so it returns the form itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindParentForm(object target)
        {
            return ((System.Windows.Forms.Control)target).FindForm();
        }

        /// <summary>
        /// Forwards the control and flag to Hosting.HostExtensions.SetTopMost. The effect is
        /// whatever that method does with them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormEnabled(object target, bool value)
        {
            Hosting.HostExtensions.SetTopMost((System.Windows.Forms.Control)target, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetText(object target)
        {
            return ((System.Windows.Forms.Control)target).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSavedName(object settings, object value)
        {
            ((swtoolbar.Properties.Settings)settings).AddPPT_NameStl2 = (string)value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNameInConfig(object settings, bool value)
        {
            ((swtoolbar.Properties.Settings)settings).KY_PPTInConfig = value;
        }

        /// <summary>
        /// Persists every property of the settings object, not just the two this form writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveSettings(object settings)
        {
            ((System.Configuration.SettingsBase)settings).Save();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStatics()
        {
            Diagnostics2.Bootstrapper.Initialize();
        }

        /// <summary>
        /// Runs once per type, before the first instance is created or a static member is used. It
        /// starts the bootstrapper ahead of any constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static NameSelectionForm()
        {
            InitializeStatics();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal NameSelectionForm()
        {
            // Runs before InitializeComponent, so the controls and event handlers do not exist yet
            // at this point.
            RunStartupTasks();
            // Creates the controls and attaches the Load and FormClosing handlers. Both handlers
            // depend on the fields it assigns.
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NameSelectionForm_Load(object sender, EventArgs e)
        {
            // Any exception in this block, such as a null stored name reaching GetLength, stops
            // the remaining steps and leaves the designer defaults. Execution still reaches the
            // SetFormEnabled call below.
            try
            {
                string savedName = (string)GetSavedName(GetDefaultSettings());
                // Requires at least two characters. For example, a stored "A" keeps the default
                // first-entry text, and "AB" replaces it.
                if (GetLength(savedName) > 1)
                {
                    SetText(nameComboBox, savedName);
                }
                SetChecked(savedNameRadio, IsSavedNameInConfig(GetDefaultSettings()));
                // Sets the second radio explicitly rather than relying on automatic grouping, so
                // the pair always ends up opposite.
                SetChecked(customNameRadio, !IsChecked(savedNameRadio));
            }
            catch
            {
            }
            // Outside the try block, so it runs even if reading the settings failed.
            SetFormEnabled(FindParentForm(this), true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NameSelectionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // An empty combo text leaves the previously stored name unchanged. A single
                // character is saved here even though Load ignores names shorter than two
                // characters.
                if (GetLength(GetText(nameComboBox)) > 0)
                {
                    SetSavedName(GetDefaultSettings(), GetText(nameComboBox));
                }
                // The radio state is stored on every close, including Cancel, independently of
                // whether the name was written.
                SetNameInConfig(GetDefaultSettings(), IsChecked(savedNameRadio));
                // Saves after both assignments so they are persisted together. If the name read
                // throws first, neither value is saved.
                SaveSettings(GetDefaultSettings());
            }
            catch
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void okButton_Click(object sender, EventArgs e)
        {
        }

    }
}
