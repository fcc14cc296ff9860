/*
 * Builds a fixed-size window of labels, text boxes, two buttons and a docked panel. Every control
 * name and caption comes from a numbered string lookup. The constructor runs a startup hook,
 * clears two text fields and then calls InitializeComponent. Every property set and event
 * subscription goes through a small static helper that takes object and casts it to the needed
 * Windows Forms type, so a wrong argument fails there with InvalidCastException. Beside the
 * layout, the form has a helper that splits a string into groups of four and a three-step fallback
 * for loading a Hashtable. Of the event handlers, only the close button's does anything.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace AboutDialogApp
{
    internal partial class AboutForm : Form
    {
        object state;
        private List<ResourceEntry> entries;
        internal bool loadCompleted;
        /// <summary>
        /// Declared as object but given strings; the constructor sets this and subtitleText to
        /// empty strings before any control exists.
        /// </summary>
        internal object footerText;
        internal object subtitleText;
        /// <summary>
        /// Dispose checks this for null. InitializeComponent never assigns it, so it stays null
        /// unless other code sets it.
        /// </summary>
        object components;
        /// <summary>
        /// These control fields are typed as object. InitializeComponent stores concrete TextBox,
        /// Label, Button and Panel instances in them, and each helper casts them back.
        /// </summary>
        object codeTextBox;
        object keyTextBox;
        object keyLabel;
        object codeLabel;
        object titleLabel;
        object headerLabel;
        object infoLabel1;
        object sectionLabel;
        object infoLabel2;
        object infoTextBox3;
        object infoTextBox2;
        object infoTextBox1;
        object infoTextBox5;
        object infoTextBox4;
        object infoTextBox6;
        object closeButton;
        object registerButton;
        object linkLabel3;
        object linkLabel5;
        object linkLabel4;
        object linkLabel2;
        object noteLabel;
        internal object contentPanel;
        object linkLabel1;
        /// <summary>
        /// The order matters: the hook runs first, then the text fields are cleared, then the
        /// controls are built, so by the time Load fires every control field holds a live control.
        /// </summary>
        internal AboutForm(string argument)
        {
            InvokeStartupHook();
            footerText = "";
            subtitleText = "";
            InitializeComponent();
        }
        /// <summary>
        /// Runs once, before the first use of AboutForm, and hands off to
        /// Startup5.StaticInitializer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static AboutForm()
        {
            RunTypeInitializer();
        }
        private void AboutForm_Load(object sender, EventArgs e)
        {
        }
        private void ApplyEntry(ResourceEntry entry, bool enabled)
        {
        }
        private void linkLabel1_Click(object sender, System.EventArgs e)
        {
        }
        private void linkLabel2_Click(object sender, System.EventArgs e)
        {
        }
        private void linkLabel3_Click(object sender, System.EventArgs e)
        {
        }
        private void linkLabel4_Click(object sender, System.EventArgs e)
        {
        }
        private void linkLabel5_Click(object sender, System.EventArgs e)
        {
        }
        private void codeLabel_DoubleClick(object sender, EventArgs e)
        {
        }
        private void keyTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }
        private void closeButton_Click(object sender, System.EventArgs e)
        {
            // Close raises the closing events. A form opened with Show is then disposed, which
            // reaches Dispose(true); a form opened with ShowDialog is left for the caller to
            // dispose.
            CloseForm(this);
        }
        private void registerButton_Click(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Cuts text into runs of four characters and appends the separator from string resource 50
        /// after each run. Example: "ABCDEFGHIJ" (length 10) yields runs "ABCD", "EFGH" and "IJ",
        /// each followed by the separator. An empty string skips the loop and returns an empty
        /// string. A null text throws NullReferenceException in GetLength.
        /// </summary>
        private string FormatInGroups(string text)
        {
            string result;
            result = "";
            for (int index = 0; index < GetLength(text); index += 4)
            {
                // The last run is shortened to whatever is left: at index 8 of a 10-character
                // string, 10 - 8 = 2 is below 4, so the length is 2. This keeps Substring inside
                // the string.
                result = (string)ConcatThree(result, SubstringOf(text, index, GetLength(text) - index >= 4 ? 4 : GetLength(text) - index), GetStringResource(50));
            }
            // An empty char array makes TrimEnd remove trailing white space. The last separator is
            // therefore dropped only if it is white space.
            result = (string)TrimEndChars(result, new char[0]);
            return result;
        }
        /// <summary>
        /// Tries three sources in turn and moves on while the current one gives null or an empty
        /// table. The default table is returned even when it is empty too. As written, each loader
        /// returns a new empty Hashtable, so the result is always the default loader's empty table.
        /// </summary>
        private Hashtable LoadTable()
        {
            Hashtable table;
            table = LoadPrimaryTable();
            // Because || short-circuits, GetCount is never called on null, where its cast and
            // Count access would throw.
            if (table == null || GetCount(table) == 0)
            {
                table = LoadSecondaryTable();
                if (table == null || GetCount(table) == 0)
                {
                    table = LoadDefaultTable();
                }
            }
            return table;
        }
        /// <summary>
        /// Returns false for every name and value.
        /// </summary>
        private bool CheckValue(string name, string value)
        {
            bool result;
            result = false;
            return result;
        }
        /// <summary>
        /// Returns a new, empty table, so LoadTable always goes on to the next source.
        /// </summary>
        private Hashtable LoadPrimaryTable()
        {
            Hashtable table;
            table = new Hashtable();
            return table;
        }
        /// <summary>
        /// Gives an empty string for every name, null included.
        /// </summary>
        private string GetValue(string name)
        {
            return string.Empty;
        }
        private Hashtable LoadSecondaryTable()
        {
            Hashtable table;
            table = new Hashtable();
            return table;
        }
        private Hashtable LoadDefaultTable()
        {
            Hashtable table;
            table = new Hashtable();
            return table;
        }
        /// <summary>
        /// Returns its input unchanged, including null.
        /// </summary>
        private string Normalize(string value)
        {
            return value;
        }
        /// <summary>
        /// IsReady always returns true, so the body always runs. On disposing == true, components
        /// are released only if they exist; base.Dispose runs for both true and false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (IsReady())
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        DisposeObject(components);
                    }
                }
                base.Dispose(disposing);
            }
        }
        /// <summary>
        /// Creates all controls first, then suspends layout on the panel and the form so the many
        /// property sets below do not each trigger a layout pass. All 23 child controls go onto the
        /// panel, which fills the form at the same 603x514 size as the client area. Images and the
        /// icon come from the form's resource manager. The panel's layout is resumed and then
        /// performed before the form's. AutoScaleDimensions of 6x12 in Font mode rescales
        /// everything when the system font differs.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources;
            resources = new ComponentResourceManager(typeof(AboutForm));
            codeTextBox = new TextBox();
            keyTextBox = new TextBox();
            keyLabel = new Label();
            codeLabel = new Label();
            titleLabel = new Label();
            headerLabel = new Label();
            infoLabel1 = new Label();
            sectionLabel = new Label();
            infoLabel2 = new Label();
            contentPanel = new Panel();
            linkLabel1 = new Label();
            noteLabel = new Label();
            linkLabel3 = new Label();
            linkLabel5 = new Label();
            linkLabel4 = new Label();
            linkLabel2 = new Label();
            closeButton = new Button();
            registerButton = new Button();
            infoTextBox5 = new TextBox();
            infoTextBox4 = new TextBox();
            infoTextBox6 = new TextBox();
            infoTextBox3 = new TextBox();
            infoTextBox2 = new TextBox();
            infoTextBox1 = new TextBox();
            SuspendControlLayout(contentPanel);
            SuspendFormLayout(this);
            SetBorderStyle(codeTextBox, BorderStyle.FixedSingle);
            SetLocation(codeTextBox, new System.Drawing.Point(209, 356));
            SetControlName(codeTextBox, GetStringResource(293484));
            SetReadOnly(codeTextBox, true);
            SetSize(codeTextBox, new System.Drawing.Size(208, 21));
            SetTabIndex(codeTextBox, 48);
            SetBackColor(keyTextBox, MakeColor(240, 249, 255));
            SetBorderStyle(keyTextBox, BorderStyle.FixedSingle);
            SetLocation(keyTextBox, new System.Drawing.Point(209, 408));
            SetControlName(keyTextBox, GetStringResource(293506));
            SetSize(keyTextBox, new System.Drawing.Size(208, 21));
            SetTabIndex(keyTextBox, 47);
            AddKeyUpHandler(keyTextBox, new KeyEventHandler(keyTextBox_KeyUp));
            SetAutoSize(keyLabel, true);
            SetBackColor(keyLabel, GetWhiteColor());
            SetLocation(keyLabel, new System.Drawing.Point(144, 413));
            SetControlName(keyLabel, GetStringResource(9314));
            SetSize(keyLabel, new System.Drawing.Size(53, 12));
            SetTabIndex(keyLabel, 46);
            SetText(keyLabel, GetStringResource(293536));
            SetAutoSize(codeLabel, true);
            SetBackColor(codeLabel, GetWhiteColor());
            SetLocation(codeLabel, new System.Drawing.Point(144, 361));
            SetControlName(codeLabel, GetStringResource(293548));
            SetSize(codeLabel, new System.Drawing.Size(53, 12));
            SetTabIndex(codeLabel, 45);
            SetText(codeLabel, GetStringResource(293568));
            AddDoubleClickHandler(codeLabel, new EventHandler(codeLabel_DoubleClick));
            SetAutoSize(titleLabel, true);
            SetBackColor(titleLabel, GetWhiteColor());
            SetLocation(titleLabel, new System.Drawing.Point(19, 15));
            SetControlName(titleLabel, GetStringResource(9992));
            SetSize(titleLabel, new System.Drawing.Size(101, 12));
            SetTabIndex(titleLabel, 59);
            SetText(titleLabel, GetStringResource(293580));
            SetAutoSize(headerLabel, true);
            SetBackColor(headerLabel, GetWhiteColor());
            SetLocation(headerLabel, new System.Drawing.Point(59, 48));
            SetControlName(headerLabel, GetStringResource(10130));
            SetSize(headerLabel, new System.Drawing.Size(167, 12));
            SetTabIndex(headerLabel, 60);
            SetText(headerLabel, GetStringResource(293600));
            SetAutoSize(infoLabel1, true);
            SetBackColor(infoLabel1, GetWhiteColor());
            SetLocation(infoLabel1, new System.Drawing.Point(121, 268));
            SetControlName(infoLabel1, GetStringResource(9512));
            SetSize(infoLabel1, new System.Drawing.Size(215, 12));
            SetTabIndex(infoLabel1, 61);
            SetText(infoLabel1, GetStringResource(293634));
            SetAutoSize(sectionLabel, true);
            SetBackColor(sectionLabel, GetWhiteColor());
            SetLocation(sectionLabel, new System.Drawing.Point(59, 151));
            SetControlName(sectionLabel, GetStringResource(10114));
            SetSize(sectionLabel, new System.Drawing.Size(179, 12));
            SetTabIndex(sectionLabel, 63);
            SetText(sectionLabel, GetStringResource(293676));
            SetAutoSize(infoLabel2, true);
            SetBackColor(infoLabel2, GetWhiteColor());
            SetLocation(infoLabel2, new System.Drawing.Point(121, 303));
            SetControlName(infoLabel2, GetStringResource(34));
            SetSize(infoLabel2, new System.Drawing.Size(203, 12));
            SetTabIndex(infoLabel2, 64);
            SetText(infoLabel2, GetStringResource(293712));
            SetBackgroundImage(contentPanel, (System.Drawing.Image)GetResourceObject(resources, GetStringResource(196136)));
            SetBackgroundImageLayout(contentPanel, ImageLayout.None);
            AddControl(GetControls(contentPanel), linkLabel1);
            AddControl(GetControls(contentPanel), noteLabel);
            AddControl(GetControls(contentPanel), linkLabel3);
            AddControl(GetControls(contentPanel), linkLabel5);
            AddControl(GetControls(contentPanel), linkLabel4);
            AddControl(GetControls(contentPanel), linkLabel2);
            AddControl(GetControls(contentPanel), closeButton);
            AddControl(GetControls(contentPanel), registerButton);
            AddControl(GetControls(contentPanel), infoTextBox5);
            AddControl(GetControls(contentPanel), infoTextBox4);
            AddControl(GetControls(contentPanel), infoTextBox6);
            AddControl(GetControls(contentPanel), infoTextBox3);
            AddControl(GetControls(contentPanel), infoTextBox2);
            AddControl(GetControls(contentPanel), infoTextBox1);
            AddControl(GetControls(contentPanel), codeTextBox);
            AddControl(GetControls(contentPanel), keyTextBox);
            AddControl(GetControls(contentPanel), infoLabel2);
            AddControl(GetControls(contentPanel), titleLabel);
            AddControl(GetControls(contentPanel), sectionLabel);
            AddControl(GetControls(contentPanel), headerLabel);
            AddControl(GetControls(contentPanel), infoLabel1);
            AddControl(GetControls(contentPanel), keyLabel);
            AddControl(GetControls(contentPanel), codeLabel);
            SetDock(contentPanel, DockStyle.Fill);
            SetLocation(contentPanel, new System.Drawing.Point(0, 0));
            SetControlName(contentPanel, GetStringResource(24176));
            SetSize(contentPanel, new System.Drawing.Size(603, 514));
            SetTabIndex(contentPanel, 66);
            SetAutoSize(linkLabel1, true);
            SetBackColor(linkLabel1, GetWhiteColor());
            SetCursor(linkLabel1, GetHandCursor());
            SetForeColor(linkLabel1, GetBlueColor());
            SetLocation(linkLabel1, new System.Drawing.Point(317, 77));
            SetControlName(linkLabel1, GetStringResource(293752));
            SetSize(linkLabel1, new System.Drawing.Size(167, 12));
            SetTabIndex(linkLabel1, 84);
            SetText(linkLabel1, GetStringResource(293770));
            AddClickHandler(linkLabel1, new EventHandler(linkLabel1_Click));
            SetAutoSize(noteLabel, true);
            SetBackColor(noteLabel, GetWhiteColor());
            SetForeColor(noteLabel, GetBrownColor());
            SetLocation(noteLabel, new System.Drawing.Point(144, 466));
            SetControlName(noteLabel, GetStringResource(73246));
            SetSize(noteLabel, new System.Drawing.Size(269, 12));
            SetTabIndex(noteLabel, 83);
            SetText(noteLabel, GetStringResource(293782));
            SetAutoSize(linkLabel3, true);
            SetBackColor(linkLabel3, GetWhiteColor());
            SetCursor(linkLabel3, GetHandCursor());
            SetForeColor(linkLabel3, GetBlueColor());
            SetLocation(linkLabel3, new System.Drawing.Point(443, 180));
            SetControlName(linkLabel3, GetStringResource(293830));
            SetSize(linkLabel3, new System.Drawing.Size(53, 12));
            SetTabIndex(linkLabel3, 80);
            SetText(linkLabel3, GetStringResource(293856));
            AddClickHandler(linkLabel3, new EventHandler(linkLabel3_Click));
            SetAutoSize(linkLabel5, true);
            SetBackColor(linkLabel5, GetWhiteColor());
            SetCursor(linkLabel5, GetHandCursor());
            SetForeColor(linkLabel5, GetBlueColor());
            SetLocation(linkLabel5, new System.Drawing.Point(443, 303));
            SetControlName(linkLabel5, GetStringResource(293868));
            SetSize(linkLabel5, new System.Drawing.Size(53, 12));
            SetTabIndex(linkLabel5, 82);
            SetText(linkLabel5, GetStringResource(293892));
            AddClickHandler(linkLabel5, new EventHandler(linkLabel5_Click));
            SetAutoSize(linkLabel4, true);
            SetBackColor(linkLabel4, GetWhiteColor());
            SetCursor(linkLabel4, GetHandCursor());
            SetForeColor(linkLabel4, GetBlueColor());
            SetLocation(linkLabel4, new System.Drawing.Point(443, 268));
            SetControlName(linkLabel4, GetStringResource(293904));
            SetSize(linkLabel4, new System.Drawing.Size(53, 12));
            SetTabIndex(linkLabel4, 81);
            SetText(linkLabel4, GetStringResource(293926));
            AddClickHandler(linkLabel4, new EventHandler(linkLabel4_Click));
            SetAutoSize(linkLabel2, true);
            SetBackColor(linkLabel2, GetWhiteColor());
            SetCursor(linkLabel2, GetHandCursor());
            SetForeColor(linkLabel2, GetBlueColor());
            SetLocation(linkLabel2, new System.Drawing.Point(317, 117));
            SetControlName(linkLabel2, GetStringResource(293938));
            SetSize(linkLabel2, new System.Drawing.Size(167, 12));
            SetTabIndex(linkLabel2, 79);
            SetText(linkLabel2, GetStringResource(293770));
            AddClickHandler(linkLabel2, new EventHandler(linkLabel2_Click));
            SetBackColor(closeButton, MakeColor(180, 250, 180));
            SetFlatStyle(closeButton, FlatStyle.Flat);
            SetLocation(closeButton, new System.Drawing.Point(439, 356));
            SetControlName(closeButton, GetStringResource(79612));
            SetSize(closeButton, new System.Drawing.Size(105, 24));
            SetTabIndex(closeButton, 78);
            SetText(closeButton, GetStringResource(293960));
            SetUseVisualStyleBackColor(closeButton, false);
            AddClickHandler(closeButton, new EventHandler(closeButton_Click));
            SetBackColor(registerButton, MakeColor(180, 250, 180));
            SetFlatStyle(registerButton, FlatStyle.Flat);
            SetLocation(registerButton, new System.Drawing.Point(439, 408));
            SetControlName(registerButton, GetStringResource(293972));
            SetSize(registerButton, new System.Drawing.Size(105, 24));
            SetTabIndex(registerButton, 77);
            SetText(registerButton, GetStringResource(293994));
            SetUseVisualStyleBackColor(registerButton, false);
            AddClickHandler(registerButton, new EventHandler(registerButton_Click));
            SetBackColor(infoTextBox5, GetWhiteColor());
            SetBorderStyle(infoTextBox5, BorderStyle.None);
            SetLocation(infoTextBox5, new System.Drawing.Point(88, 202));
            SetControlName(infoTextBox5, GetStringResource(10048));
            SetSize(infoTextBox5, new System.Drawing.Size(289, 14));
            SetTabIndex(infoTextBox5, 72);
            SetText(infoTextBox5, GetStringResource(294006));
            SetBackColor(infoTextBox4, GetWhiteColor());
            SetBorderStyle(infoTextBox4, BorderStyle.None);
            SetLocation(infoTextBox4, new System.Drawing.Point(88, 180));
            SetControlName(infoTextBox4, GetStringResource(9952));
            SetSize(infoTextBox4, new System.Drawing.Size(289, 14));
            SetTabIndex(infoTextBox4, 70);
            SetText(infoTextBox4, GetStringResource(294040));
            SetBackColor(infoTextBox6, GetWhiteColor());
            SetBorderStyle(infoTextBox6, BorderStyle.None);
            SetLocation(infoTextBox6, new System.Drawing.Point(88, 224));
            SetControlName(infoTextBox6, GetStringResource(10028));
            SetSize(infoTextBox6, new System.Drawing.Size(289, 14));
            SetTabIndex(infoTextBox6, 71);
            SetText(infoTextBox6, GetStringResource(294100));
            SetBackColor(infoTextBox3, GetWhiteColor());
            SetBorderStyle(infoTextBox3, BorderStyle.None);
            SetLocation(infoTextBox3, new System.Drawing.Point(88, 116));
            SetControlName(infoTextBox3, GetStringResource(95452));
            SetSize(infoTextBox3, new System.Drawing.Size(223, 14));
            SetTabIndex(infoTextBox3, 69);
            SetText(infoTextBox3, GetStringResource(294136));
            SetBackColor(infoTextBox2, GetWhiteColor());
            SetBorderStyle(infoTextBox2, BorderStyle.None);
            SetLocation(infoTextBox2, new System.Drawing.Point(88, 96));
            SetControlName(infoTextBox2, GetStringResource(95412));
            SetSize(infoTextBox2, new System.Drawing.Size(223, 14));
            SetTabIndex(infoTextBox2, 66);
            SetText(infoTextBox2, GetStringResource(294180));
            SetBackColor(infoTextBox1, GetWhiteColor());
            SetBorderStyle(infoTextBox1, BorderStyle.None);
            SetLocation(infoTextBox1, new System.Drawing.Point(88, 76));
            SetControlName(infoTextBox1, GetStringResource(95392));
            SetSize(infoTextBox1, new System.Drawing.Size(223, 14));
            SetTabIndex(infoTextBox1, 67);
            SetText(infoTextBox1, GetStringResource(294212));
            SetAutoScaleDimensions(this, new System.Drawing.SizeF(6f, 12f));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetBackgroundImageLayout(this, ImageLayout.None);
            SetClientSize(this, new System.Drawing.Size(603, 514));
            AddControl(GetChildControls(this), contentPanel);
            SetFormBorderStyle(this, FormBorderStyle.FixedSingle);
            SetIcon(this, (System.Drawing.Icon)GetResourceObject(resources, GetStringResource(24950)));
            SetMaximizeBox(this, false);
            SetMinimizeBox(this, false);
            SetComponentName(this, GetStringResource(294266));
            SetStartPosition(this, FormStartPosition.CenterScreen);
            SetText(this, GetStringResource(294290));
            AddLoadHandler(this, new EventHandler(AboutForm_Load));
            ResumeControlLayout(contentPanel, false);
            PerformControlLayout(contentPanel);
            ResumeFormLayout(this, false);
        }
        /// <summary>
        /// The constructor's first step; it forwards to Bootstrap4.EntryStub.DoNothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeStartupHook()
        {
            Bootstrap4.EntryStub.DoNothing();
        }
        /// <summary>
        /// Always returns true; Dispose depends on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsReady()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDisabled()
        {
            return false;
        }
        /// <summary>
        /// A non-Form argument throws InvalidCastException before Close is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }
        /// <summary>
        /// A null argument throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLength(object text)
        {
            return ((string)text).Length;
        }
        /// <summary>
        /// Throws ArgumentOutOfRangeException if start + length exceeds the string length;
        /// FormatInGroups clamps the length to prevent this.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringOf(object text, int start, int length)
        {
            return ((string)text).Substring(start, length);
        }
        /// <summary>
        /// Returns object; callers cast the result to string, directly or through the other
        /// helpers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStringResource(int id)
        {
            return Resources.ResourceLookup.GetString(id);
        }
        /// <summary>
        /// string.Concat treats a null part as an empty string, so a null part does not throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)(first), (string)(second), (string)(third));
        }
        /// <summary>
        /// A null or empty array makes TrimEnd strip trailing white space rather than specific
        /// characters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimEndChars(object text, object chars)
        {
            return ((string)text).TrimEnd((char[])(chars));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCount(object table)
        {
            return ((Hashtable)table).Count;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object target)
        {
            ((System.IDisposable)target).Dispose();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle handle)
        {
            return System.Type.GetTypeFromHandle(handle);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendFormLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }
        /// <summary>
        /// Only TextBoxBase controls may pass through here; a Label throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderStyle(object control, BorderStyle value)
        {
            ((System.Windows.Forms.TextBoxBase)control).BorderStyle = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object control, System.Drawing.Point value)
        {
            ((Control)control).Location = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object value)
        {
            ((Control)control).Name = (string)(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReadOnly(object control, bool value)
        {
            ((System.Windows.Forms.TextBoxBase)control).ReadOnly = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object control, System.Drawing.Size value)
        {
            ((Control)control).Size = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int value)
        {
            ((Control)control).TabIndex = value;
        }
        /// <summary>
        /// Each component must be 0 to 255, otherwise Color.FromArgb throws ArgumentException.
        /// Alpha is 255, so the color is opaque; for example, 180, 250, 180 is the buttons' fill.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color MakeColor(int red, int green, int blue)
        {
            return System.Drawing.Color.FromArgb(red, green, blue);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object control, System.Drawing.Color value)
        {
            ((Control)control).BackColor = value;
        }
        /// <summary>
        /// The handler must be a KeyEventHandler; a plain EventHandler fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddKeyUpHandler(object control, object handler)
        {
            ((Control)control).KeyUp += (KeyEventHandler)handler;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetWhiteColor()
        {
            return System.Drawing.Color.White;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object control, object value)
        {
            ((Control)control).Text = (string)(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDoubleClickHandler(object control, object handler)
        {
            ((Control)control).DoubleClick += (System.EventHandler)handler;
        }
        /// <summary>
        /// GetObject returns null for an unknown name, and the caller's cast then yields a null
        /// image or icon rather than an error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object manager, object name)
        {
            return ((System.Resources.ResourceManager)manager).GetObject((string)(name));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImage(object control, object image)
        {
            ((Control)control).BackgroundImage = (System.Drawing.Image)(image);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImageLayout(object control, System.Windows.Forms.ImageLayout value)
        {
            ((Control)control).BackgroundImageLayout = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }
        /// <summary>
        /// Add order sets the z-order: earlier children sit in front of later ones where they
        /// overlap the panel's background image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object collection, object control)
        {
            ((System.Windows.Forms.Control.ControlCollection)collection).Add((Control)(control));
        }
        /// <summary>
        /// With Fill, the panel's own Location and Size are overridden by the form's client area
        /// once layout runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object control, DockStyle value)
        {
            ((Control)control).Dock = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHandCursor()
        {
            return System.Windows.Forms.Cursors.Hand;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCursor(object control, object cursor)
        {
            ((Control)control).Cursor = (System.Windows.Forms.Cursor)(cursor);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetBlueColor()
        {
            return System.Drawing.Color.Blue;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object control, System.Drawing.Color value)
        {
            ((Control)control).ForeColor = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (System.EventHandler)handler;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetBrownColor()
        {
            return System.Drawing.Color.Brown;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object control, FlatStyle value)
        {
            ((ButtonBase)control).FlatStyle = value;
        }
        /// <summary>
        /// Setting this to false lets the custom BackColor show; with visual styles the button
        /// otherwise uses the themed background.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object control, bool value)
        {
            ((ButtonBase)control).UseVisualStyleBackColor = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object control, System.Drawing.SizeF value)
        {
            ((ContainerControl)control).AutoScaleDimensions = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object control, System.Windows.Forms.AutoScaleMode value)
        {
            ((ContainerControl)control).AutoScaleMode = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object form, System.Drawing.Size value)
        {
            ((System.Windows.Forms.Form)form).ClientSize = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildControls(object control)
        {
            return ((System.Windows.Forms.Control)control).Controls;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormBorderStyle(object form, FormBorderStyle value)
        {
            ((System.Windows.Forms.Form)form).FormBorderStyle = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIcon(object form, object icon)
        {
            ((System.Windows.Forms.Form)form).Icon = (System.Drawing.Icon)(icon);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaximizeBox(object form, bool value)
        {
            ((System.Windows.Forms.Form)form).MaximizeBox = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMinimizeBox(object form, bool value)
        {
            ((System.Windows.Forms.Form)form).MinimizeBox = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComponentName(object control, object value)
        {
            ((System.Windows.Forms.Control)control).Name = (string)(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object form, FormStartPosition value)
        {
            ((System.Windows.Forms.Form)form).StartPosition = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object form, object handler)
        {
            ((System.Windows.Forms.Form)form).Load += (System.EventHandler)handler;
        }
        /// <summary>
        /// Passing false defers layout; PerformControlLayout is called right after to lay out the
        /// panel once.
        /// </summary>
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
        internal static void ResumeFormLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }
        /// <summary>
        /// The static constructor's only step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunTypeInitializer()
        {
            Startup5.StaticInitializer.Initialize();
        }
        internal partial class ResourceEntry
        {
            /// <summary>
            /// Typed as object and set from strings; the constructor's empty strings are
            /// overwritten at once, so a null argument leaves the field null.
            /// </summary>
            internal object Key;
            internal object Label;
            internal object Value;
            /// <summary>
            /// Calls the hook before any field is set, then stores key, label and value as given.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ResourceEntry(string key, string label, string value)
            {
                TriggerInitHook();
                Key = "";
                Label = "";
                Value = "";
                Key = key;
                Label = label;
                Value = value;
            }
            /// <summary>
            /// Runs once, before the first ResourceEntry is created, through RunNestedInitializer.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static ResourceEntry()
            {
                RunNestedInitializer();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void TriggerInitHook()
            {
                Bootstrap4.EntryStub.DoNothing();
            }
            /// <summary>
            /// Returns true for every call, like IsInactive always returns false.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsEnabled()
            {
                return true;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsInactive()
            {
                return false;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void RunNestedInitializer()
            {
                Startup5.StaticInitializer.Initialize();
            }
        }
    }
}
