/*
 * Static forwarding helpers on MainForm, each performing one step of building or reading the
 * form's WinForms controls, or one call into the settings, context and resource libraries. Control
 * arguments are typed object and cast to the concrete WinForms type inside, so a wrong type throws
 * InvalidCastException and a null target throws NullReferenceException on member access. The
 * helpers hold no state of their own and do not call one another; any needed order comes from
 * WinForms itself, such as NumericUpDown range checks or SuspendLayout/ResumeLayout pairing. Every
 * method is marked NoInlining, so the JIT keeps each as a separate call.
 */
namespace DrawingLayout
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Bootstrap4;
    using Factories;
    using AppContextLib;
    using SettingsDialogs;
    using SettingsStore;
    
    
    internal partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Subscribes d to c's Click event; c must be a Control and d an EventHandler. Each call
        /// adds another subscription, so passing the same delegate twice makes it run twice per
        /// click.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object c, object d)
        {
            ((System.Windows.Forms.Control)(c)).Click += ((System.EventHandler)(d));
        }
        /// <summary>
        /// Returns c's live ControlCollection rather than a copy, so passing the result to
        /// AddControl changes c's children directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object c)
        {
            return ((System.Windows.Forms.Control)(c)).Controls;
        }
        /// <summary>
        /// c must be a Control.ControlCollection, such as the one GetControls returns. A control
        /// that already has a parent is moved into this collection, because a control can belong to
        /// only one parent at a time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControl(object c, object d)
        {
            ((System.Windows.Forms.Control.ControlCollection)(c)).Add(((System.Windows.Forms.Control)(d)));
        }
        /// <summary>
        /// Docked siblings are laid out in reverse z-order of the parent's Controls, so the order
        /// of AddControl calls decides which docked control claims its edge first and what space a
        /// Fill control receives.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDock(object c, System.Windows.Forms.DockStyle d)
        {
            ((System.Windows.Forms.Control)(c)).Dock = d;
        }
        /// <summary>
        /// c must be the TabControl itself, not one of its TabPages, or the cast fails.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabItemSize(object c, System.Drawing.Size d)
        {
            ((System.Windows.Forms.TabControl)(c)).ItemSize = d;
        }
        /// <summary>
        /// Margin is the outer space that layout containers keep between c and its neighbors.
        /// Unlike SetPadding, it does not move c's own content.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMargin(object c, System.Windows.Forms.Padding d)
        {
            ((System.Windows.Forms.Control)(c)).Margin = d;
        }
        /// <summary>
        /// TabControl.Padding is a Point, not a Padding: X is the horizontal space and Y the
        /// vertical space around each tab's caption.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabPadding(object c, System.Drawing.Point d)
        {
            ((System.Windows.Forms.TabControl)(c)).Padding = d;
        }
        /// <summary>
        /// d is a zero-based index into the TabControl's TabPages, so 0 selects the first page.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSelectedTabIndex(object c, int d)
        {
            ((System.Windows.Forms.TabControl)(c)).SelectedIndex = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabPageLocation(object c, System.Drawing.Point d)
        {
            ((System.Windows.Forms.TabPage)(c)).Location = d;
        }
        /// <summary>
        /// TabIndex sets keyboard focus order among siblings. Lower values receive focus first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabPageIndex(object c, int d)
        {
            ((System.Windows.Forms.TabPage)(c)).TabIndex = d;
        }
        /// <summary>
        /// When true and visual styles are active, the page paints its background with the theme
        /// instead of its BackColor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabPageVisualStyle(object c, bool d)
        {
            ((System.Windows.Forms.TabPage)(c)).UseVisualStyleBackColor = d;
        }
        /// <summary>
        /// With AutoSize true, controls that support it size themselves to their content, which can
        /// override a size assigned elsewhere.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object c, bool d)
        {
            ((System.Windows.Forms.Control)(c)).AutoSize = d;
        }
        /// <summary>
        /// Hiding a container hides all of its children, and invisible controls are left out of
        /// docking and anchoring layout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetVisible(object c, bool d)
        {
            ((System.Windows.Forms.Control)(c)).Visible = d;
        }
        /// <summary>
        /// d must be a Font. Children that have not set their own font inherit this one, so setting
        /// it on a container also changes their text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFont(object c, object d)
        {
            ((System.Windows.Forms.Control)(c)).Font = ((System.Drawing.Font)(d));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLinkTabStop(object c, bool d)
        {
            ((System.Windows.Forms.LinkLabel)(c)).TabStop = d;
        }
        /// <summary>
        /// d must be a LinkLabelLinkClickedEventHandler specifically. A plain EventHandler fails
        /// the cast even if its method has a compatible signature, because delegate types do not
        /// convert into one another.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLinkClickedHandler(object c, object d)
        {
            ((System.Windows.Forms.LinkLabel)(c)).LinkClicked += ((System.Windows.Forms.LinkLabelLinkClickedEventHandler)(d));
        }
        /// <summary>
        /// Disabling a container blocks input to all of its children, whatever their own Enabled
        /// values are.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEnabled(object c, bool d)
        {
            ((System.Windows.Forms.Control)(c)).Enabled = d;
        }
        /// <summary>
        /// Calls swtoolbar's resource class on every call and returns the result untyped.
        /// SetButtonImage accepts the result only if it is an Image.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPrimaryResource()
        {
            return swtoolbar.Properties.Resources.PrimaryResource();
        }
        /// <summary>
        /// ButtonBase covers Button, CheckBox and RadioButton, so any of them can be c. Passing
        /// null for d removes the image.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonImage(object c, object d)
        {
            ((System.Windows.Forms.ButtonBase)(c)).Image = ((System.Drawing.Image)(d));
        }
        /// <summary>
        /// Chooses how image and text share the button face; for example, ImageBeforeText places
        /// the image before the caption. It has a visible effect only when both an image and text
        /// are set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonImageRelation(object c, System.Windows.Forms.TextImageRelation d)
        {
            ((System.Windows.Forms.ButtonBase)(c)).TextImageRelation = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object c, bool d)
        {
            ((System.Windows.Forms.ListControl)(c)).FormattingEnabled = d;
        }
        /// <summary>
        /// Returns the combo box's live item collection, which AddComboItems then casts back to
        /// ComboBox.ObjectCollection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object c)
        {
            return ((System.Windows.Forms.ComboBox)(c)).Items;
        }
        /// <summary>
        /// d must be an object[]. ComboBox rejects a null array, and it also rejects a null element
        /// with ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddComboItems(object c, object d)
        {
            ((System.Windows.Forms.ComboBox.ObjectCollection)(c)).AddRange(((object[])(d)));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetBlueColor()
        {
            return System.Drawing.Color.Blue;
        }
        /// <summary>
        /// ForeColor is ambient: children that have not set their own ForeColor take this one, so
        /// setting it on a container recolors their text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object c, System.Drawing.Color d)
        {
            ((System.Windows.Forms.Control)(c)).ForeColor = d;
        }
        /// <summary>
        /// CheckedChanged also fires for changes made in code. If this handler is attached before
        /// SetCheckBoxChecked or SetCheckBoxState runs, the handler runs during those calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddCheckedChangedHandler(object c, object d)
        {
            ((System.Windows.Forms.CheckBox)(c)).CheckedChanged += ((System.EventHandler)(d));
        }
        /// <summary>
        /// When the radio button's AutoCheck is on, setting Checked to true clears the other
        /// auto-check radio buttons in the same container.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRadioChecked(object c, bool d)
        {
            ((System.Windows.Forms.RadioButton)(c)).Checked = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRadioTabStop(object c, bool d)
        {
            ((System.Windows.Forms.RadioButton)(c)).TabStop = d;
        }
        /// <summary>
        /// True maps to CheckState.Checked and false to CheckState.Unchecked. CheckedChanged is
        /// raised only if the value actually changes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxChecked(object c, bool d)
        {
            ((System.Windows.Forms.CheckBox)(c)).Checked = d;
        }
        /// <summary>
        /// Indeterminate also makes Checked read true, so GetCheckBoxChecked returns true for both
        /// Checked and Indeterminate; only Unchecked reads false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxState(object c, System.Windows.Forms.CheckState d)
        {
            ((System.Windows.Forms.CheckBox)(c)).CheckState = d;
        }
        /// <summary>
        /// MouseClick passes MouseEventArgs with the button and position. Unlike Click, it does not
        /// fire when the control is activated from the keyboard.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddMouseClickHandler(object c, object d)
        {
            ((System.Windows.Forms.Control)(c)).MouseClick += ((System.Windows.Forms.MouseEventHandler)(d));
        }
        /// <summary>
        /// Tag holds any object reference on the control without affecting its display, and later
        /// reads return that same instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTag(object c, object d)
        {
            ((System.Windows.Forms.Control)(c)).Tag = d;
        }
        /// <summary>
        /// The arguments are red, green and blue, each 0 to 255, and alpha is set to 255; for
        /// example, (255, 128, 0) gives A=255, R=255, G=128, B=0. A value outside 0 to 255 throws
        /// ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color CreateColorFromArgb(int c, int d, int e)
        {
            return System.Drawing.Color.FromArgb(c, d, e);
        }
        /// <summary>
        /// Drag events such as DragEnter and DragDrop are raised on c only while AllowDrop is true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAllowDrop(object c, bool d)
        {
            ((System.Windows.Forms.Control)(c)).AllowDrop = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextBoxBorderStyle(object c, System.Windows.Forms.BorderStyle d)
        {
            ((System.Windows.Forms.TextBoxBase)(c)).BorderStyle = d;
        }
        /// <summary>
        /// MouseDoubleClick reports the button and position of the second click.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddMouseDoubleClickHandler(object c, object d)
        {
            ((System.Windows.Forms.Control)(c)).MouseDoubleClick += ((System.Windows.Forms.MouseEventHandler)(d));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPanelBorderStyle(object c, System.Windows.Forms.BorderStyle d)
        {
            ((System.Windows.Forms.Panel)(c)).BorderStyle = d;
        }
        /// <summary>
        /// DecimalPlaces must be 0 to 99, or NumericUpDown throws ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDecimalPlaces(object c, int d)
        {
            ((System.Windows.Forms.NumericUpDown)(c)).DecimalPlaces = d;
        }
        /// <summary>
        /// A negative increment is rejected with ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetIncrement(object c, decimal d)
        {
            ((System.Windows.Forms.NumericUpDown)(c)).Increment = d;
        }
        /// <summary>
        /// Lowering Maximum below the current Value pulls Value down to the new Maximum. Raise
        /// Maximum before SetNumericValue when the target value exceeds it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMaximum(object c, decimal d)
        {
            ((System.Windows.Forms.NumericUpDown)(c)).Maximum = d;
        }
        /// <summary>
        /// Value must lie between Minimum and Maximum. For example, with the default Maximum of
        /// 100, setting 150 before calling SetMaximum throws ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNumericValue(object c, decimal d)
        {
            ((System.Windows.Forms.NumericUpDown)(c)).Value = d;
        }
        /// <summary>
        /// ValueChanged fires for values set in code as well, so a handler attached before
        /// SetNumericValue runs during that call if the value changes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddValueChangedHandler(object c, object d)
        {
            ((System.Windows.Forms.NumericUpDown)(c)).ValueChanged += ((System.EventHandler)(d));
        }
        /// <summary>
        /// Padding is the inner space between c's edge and its content or children, unlike the
        /// outer spacing that SetMargin sets.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPadding(object c, System.Windows.Forms.Padding d)
        {
            ((System.Windows.Forms.Control)(c)).Padding = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetWhiteColor()
        {
            return System.Drawing.Color.White;
        }
        /// <summary>
        /// When a button with a DialogResult other than None is clicked on a modally shown form,
        /// the form takes that result and closes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDialogResult(object c, System.Windows.Forms.DialogResult d)
        {
            ((System.Windows.Forms.Button)(c)).DialogResult = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetGrayColor()
        {
            return System.Drawing.Color.Gray;
        }
        /// <summary>
        /// Without Multiline, a text box shows a single line of text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMultiline(object c, bool d)
        {
            ((System.Windows.Forms.TextBoxBase)(c)).Multiline = d;
        }
        /// <summary>
        /// Switching the selection raises CheckedChanged on both radio buttons: once on the one
        /// that became checked and once on the one that was cleared.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddRadioCheckedChangedHandler(object c, object d)
        {
            ((System.Windows.Forms.RadioButton)(c)).CheckedChanged += ((System.EventHandler)(d));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGroupBoxTabStop(object c, bool d)
        {
            ((System.Windows.Forms.GroupBox)(c)).TabStop = d;
        }
        /// <summary>
        /// This getter and the five after it each call their own method on swtoolbar's resource
        /// class and return the result as object. The wrappers keep nothing between calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSecondaryResource()
        {
            return swtoolbar.Properties.Resources.SecondaryResource();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTertiaryResource()
        {
            return swtoolbar.Properties.Resources.TertiaryResource();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetQuaternaryResource()
        {
            return swtoolbar.Properties.Resources.QuaternaryResource();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetQuinaryResource()
        {
            return swtoolbar.Properties.Resources.QuinaryResource();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSenaryResource()
        {
            return swtoolbar.Properties.Resources.SenaryResource();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSeptenaryResource()
        {
            return swtoolbar.Properties.Resources.SeptenaryResource();
        }
        /// <summary>
        /// Returns the live ToolStripItemCollection of the strip, to be filled through
        /// AddToolStripItems.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object c)
        {
            return ((System.Windows.Forms.ToolStrip)(c)).Items;
        }
        /// <summary>
        /// d must be a real ToolStripItem[]. An object[] holding the same items fails the cast,
        /// because arrays are not converted element by element.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object c, object d)
        {
            ((System.Windows.Forms.ToolStripItemCollection)(c)).AddRange(((System.Windows.Forms.ToolStripItem[])(d)));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemName(object c, object d)
        {
            ((System.Windows.Forms.ToolStripItem)(c)).Name = ((string)(d));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemSize(object c, System.Drawing.Size d)
        {
            ((System.Windows.Forms.ToolStripItem)(c)).Size = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemText(object c, object d)
        {
            ((System.Windows.Forms.ToolStripItem)(c)).Text = ((string)(d));
        }
        /// <summary>
        /// ToolStripItem is not a Control, so its clicks must be wired here rather than through
        /// AddClickHandler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddToolStripItemClickHandler(object c, object d)
        {
            ((System.Windows.Forms.ToolStripItem)(c)).Click += ((System.EventHandler)(d));
        }
        /// <summary>
        /// With Font scaling, these are the font metrics at design time. If the design value is (6,
        /// 13) and the runtime font measures (8, 16), controls scale by about 1.33 horizontally and
        /// 1.23 vertically.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object c, System.Drawing.SizeF d)
        {
            ((System.Windows.Forms.ContainerControl)(c)).AutoScaleDimensions = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object c, System.Windows.Forms.AutoScaleMode d)
        {
            ((System.Windows.Forms.ContainerControl)(c)).AutoScaleMode = d;
        }
        /// <summary>
        /// ClientSize excludes the title bar and borders, so the form's outer size is larger by
        /// their thickness.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object c, System.Drawing.Size d)
        {
            ((System.Windows.Forms.Form)(c)).ClientSize = d;
        }
        /// <summary>
        /// Returns the same live collection as GetControls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetChildControls(object c)
        {
            return ((System.Windows.Forms.Control)(c)).Controls;
        }
        /// <summary>
        /// With KeyPreview true, the form receives key events before the focused control does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetKeyPreview(object c, bool d)
        {
            ((System.Windows.Forms.Form)(c)).KeyPreview = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName2(object c, object d)
        {
            ((System.Windows.Forms.Control)(c)).Name = ((string)(d));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShowIcon(object c, bool d)
        {
            ((System.Windows.Forms.Form)(c)).ShowIcon = d;
        }
        /// <summary>
        /// StartPosition takes effect only if it is set before the form is first shown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object c, System.Windows.Forms.FormStartPosition d)
        {
            ((System.Windows.Forms.Form)(c)).StartPosition = d;
        }
        /// <summary>
        /// A handler can set the Cancel property of the FormClosingEventArgs to keep the form open.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object c, object d)
        {
            ((System.Windows.Forms.Form)(c)).FormClosing += ((System.Windows.Forms.FormClosingEventHandler)(d));
        }
        /// <summary>
        /// Load runs once, before the form is first displayed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object c, object d)
        {
            ((System.Windows.Forms.Form)(c)).Load += ((System.EventHandler)(d));
        }
        /// <summary>
        /// Pairs with an earlier SuspendLayout on the same control. If d is true, pending layout
        /// runs immediately; if false, it waits for the next layout pass.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object c, bool d)
        {
            ((System.Windows.Forms.Control)(c)).ResumeLayout(d);
        }
        /// <summary>
        /// Forces an immediate layout pass; it is typically called after ResumeLayout(false).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object c)
        {
            ((System.Windows.Forms.Control)(c)).PerformLayout();
        }
        /// <summary>
        /// c must implement ISupportInitialize. This completes an earlier BeginInit on the same
        /// object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndInitialize(object c)
        {
            ((System.ComponentModel.ISupportInitialize)(c)).EndInit();
        }
        /// <summary>
        /// Performs the same call as ResumeControlLayout; whether layout runs now is decided only
        /// by d.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayoutDeferred(object c, bool d)
        {
            ((System.Windows.Forms.Control)(c)).ResumeLayout(d);
        }
        /// <summary>
        /// Calls Bootstrap4.EntryStub.DoNothing with no arguments and returns nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunExternalStartup()
        {
            Bootstrap4.EntryStub.DoNothing();
        }
        /// <summary>
        /// This getter and the settings getters after it each call or read one member of
        /// Factories.SettingsStore2 when invoked. Nothing is stored here, so a change in the store
        /// shows on the next call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsFeatureAEnabled()
        {
            return Factories.SettingsStore2.IsFeatureAEnabled();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsAutoSaveEnabled()
        {
            return Factories.SettingsStore2.IsAutoSaveEnabled();
        }
        /// <summary>
        /// Reads the bAfterUpdate field directly instead of calling a method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetAfterUpdateFlag()
        {
            return Factories.SettingsStore2.bAfterUpdate;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDefaultSettingsObject()
        {
            return Factories.SettingsStore2.GetDefaultSettingsObject();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsPrintPreviewEnabled()
        {
            return Factories.SettingsStore2.IsPrintPreviewEnabled();
        }
        /// <summary>
        /// Returns the bAutoAddAuthorPPTName field as object, so a caller must cast it back to the
        /// field's type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAutoAddAuthorName()
        {
            return Factories.SettingsStore2.bAutoAddAuthorPPTName;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAutoAddAuthorValue()
        {
            return Factories.SettingsStore2.bAutoAddAuthorPPTValue;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsCompactModeEnabled()
        {
            return Factories.SettingsStore2.IsCompactModeEnabled();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsHighlightEnabled()
        {
            return Factories.SettingsStore2.IsHighlightEnabled();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsAutoCorrectEnabled()
        {
            return Factories.SettingsStore2.IsAutoCorrectEnabled();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsRecentListVisible()
        {
            return Factories.SettingsStore2.IsRecentListVisible();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsBackupEnabled()
        {
            return Factories.SettingsStore2.IsBackupEnabled();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsLoggingEnabled()
        {
            return Factories.SettingsStore2.IsLoggingEnabled();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsDirtyFlagSet()
        {
            return Factories.SettingsStore2.IsDirtyFlagSet();
        }
        /// <summary>
        /// Returns AppContext.GetItemCount unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetItemCount()
        {
            return AppContextLib.AppContext.GetItemCount();
        }
        /// <summary>
        /// c must be a SettingsDialogs.SettingsForm. The record returned is whatever
        /// BuildSettingsRecord produces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWrappedValue(object c)
        {
            return ((SettingsDialogs.SettingsForm)(c)).BuildSettingsRecord();
        }
        /// <summary>
        /// Both arguments must be strings or null, and null counts as empty; for example, ("ab",
        /// null) gives "ab".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object c, object d)
        {
            return string.Concat(((string)(c)), ((string)(d)));
        }
        /// <summary>
        /// Passes both arguments unchanged to SettingsManager.CountMatchingItems and returns its
        /// int result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CompareValues(object c, object d)
        {
            return SettingsStore.SettingsManager.CountMatchingItems(c, d);
        }
        /// <summary>
        /// Passes all three arguments unchanged to SettingsManager.SetComboItems and returns its
        /// int result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CompareValuesWithOption(object c, object d, bool e)
        {
            return SettingsStore.SettingsManager.SetComboItems(c, d, e);
        }
        /// <summary>
        /// FindForm returns null when c is not placed on any form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOwningForm(object c)
        {
            return ((System.Windows.Forms.Control)(c)).FindForm();
        }
        /// <summary>
        /// Setting Parent moves c into d's Controls, and passing null for d detaches c from its
        /// current parent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetParentControl(object c, object d)
        {
            ((System.Windows.Forms.Control)(c)).Parent = ((System.Windows.Forms.Control)(d));
        }
        /// <summary>
        /// c must be a ToolTip, d the target control and e the caption text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlToolTip(object c, object d, object e)
        {
            ((System.Windows.Forms.ToolTip)(c)).SetToolTip(((System.Windows.Forms.Control)(d)), ((string)(e)));
        }
        /// <summary>
        /// Returns SettingsManager.MatchesControlValue for the two arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreEqualValues(object c, object d)
        {
            return SettingsStore.SettingsManager.MatchesControlValue(c, d);
        }
        /// <summary>
        /// Returns SettingsManager.BuildComboItems for the two arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsValueMatch(object c, object d)
        {
            return SettingsStore.SettingsManager.BuildComboItems(c, d);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetCheckBoxChecked(object c)
        {
            return ((System.Windows.Forms.CheckBox)(c)).Checked;
        }
        /// <summary>
        /// Calls CheckHost.CheckProvider by its full name, because that namespace is not imported
        /// in this file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsObjectFlagSet(object c)
        {
            return CheckHost.CheckProvider.IsObjectFlagSet(c);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetRadioChecked(object c)
        {
            return ((System.Windows.Forms.RadioButton)(c)).Checked;
        }
        /// <summary>
        /// Returns SettingsStore2.GetPreviousSelection as object, leaving any cast to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPreviousSelection()
        {
            return Factories.SettingsStore2.GetPreviousSelection();
        }
    }
}
