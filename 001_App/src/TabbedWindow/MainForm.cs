/*
 * Builds a window that holds one tab control with two pages. The constructor runs
 * InitializeComponent, which creates the controls and suspends layout. It then sets each property
 * through small static helpers that cast the object-typed fields to their WinForms types, adds the
 * tab control to the form and resumes layout. Control names and captions are looked up by integer
 * key through Resources.ResourceLookup.GetString. The static constructor runs
 * Startup5.StaticInitializer.Initialize once, before the type is first used, so it comes before
 * any instance.
 */
using System;
using System.Windows.Forms;

namespace TabbedWindow
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// Typed as object, like the control fields below, so every use goes through a helper's
        /// cast; a value of the wrong type fails there with InvalidCastException, not at compile
        /// time.
        /// </summary>
        private object components;
        /// <summary>
        /// Holds the two pages once InitializeComponent adds them and is itself a child of the
        /// form, so disposing the form also disposes it and its pages.
        /// </summary>
        private object tabControl;
        private object firstTabPage;
        private object secondTabPage;

        internal MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empty handler that InitializeComponent subscribes to Load; code placed here runs after
        /// construction, before the form is first shown.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e) { }

        protected override void Dispose(bool c)
        {
            // Runs only on explicit disposal (c true) and when components is set; otherwise only
            // the base class releases the form and its child controls.
            if (c && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(c);
        }

        /// <summary>
        /// Both containers are suspended first so the property changes don't each trigger a layout
        /// pass; they are resumed inner first with false. The pages are added before SelectedIndex
        /// is set to 0, so index 0 means firstTabPage. Each page sits at (4,30) with size 433x140:
        /// 4+433+4 = 441 is the tab control's width and 30+140+4 = 174 its height. The anchor is
        /// Bottom, Left and Right without Top, so the 480 px gap below the control (739 - 85 - 174)
        /// stays fixed. Widening the form by 100 px stretches the control from 441 to 541.
        /// </summary>
        private void InitializeComponent()
        {
            tabControl = new TabControl();
            firstTabPage = new TabPage();
            secondTabPage = new TabPage();
            SuspendControlLayout(tabControl);
            SuspendMainLayout(this);

            SetAnchor(tabControl, AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            AddControl(GetControlCollection(tabControl), firstTabPage);
            AddControl(GetControlCollection(tabControl), secondTabPage);
            SetItemSize(tabControl, new System.Drawing.Size(120, 26));
            SetLocation(tabControl, new System.Drawing.Point(56, 85));
            SetControlName(tabControl, GetText(9614));
            SetTabPadding(tabControl, new System.Drawing.Point(12, 3));
            SetSelectedIndex(tabControl, 0);
            SetSize(tabControl, new System.Drawing.Size(441, 174));
            SetTabIndex(tabControl, 70);

            SetBackColor(firstTabPage, MakeColor(240, 249, 255));
            SetPageLocation(firstTabPage, new System.Drawing.Point(4, 30));
            SetControlName(firstTabPage, GetText(9640));
            SetPadding(firstTabPage, new System.Windows.Forms.Padding(3));
            SetSize(firstTabPage, new System.Drawing.Size(433, 140));
            SetPageTabIndex(firstTabPage, 0);
            SetText(firstTabPage, GetText(131960));
            SetVisualStyleBackColor(firstTabPage, true);

            SetBackColor(secondTabPage, GetWhite());
            SetPageLocation(secondTabPage, new System.Drawing.Point(4, 30));
            SetControlName(secondTabPage, GetText(9884));
            SetPadding(secondTabPage, new System.Windows.Forms.Padding(3));
            SetSize(secondTabPage, new System.Drawing.Size(433, 140));
            SetPageTabIndex(secondTabPage, 1);
            SetText(secondTabPage, GetText(131974));

            SetAutoScaleDimensions(this, new System.Drawing.SizeF(6F, 12F));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new System.Drawing.Size(1272, 739));
            AddControl(GetChildControls(this), tabControl);
            SetFormName(this, GetText(131982));
            SetText(this, GetText(131982));
            AddLoadHandler(this, new EventHandler(MainForm_Load));
            ResumeControlLayout(tabControl, false);
            ResumeFormLayout(this, false);
        }

        /// <summary>
        /// The runtime calls this once, before the first instance is created or a static member is
        /// used; if Initialize throws, the error surfaces as TypeInitializationException and every
        /// later use of MainForm fails too.
        /// </summary>
        static MainForm()
        {
            RunStaticInit();
        }

        /// <summary>
        /// Throws InvalidCastException if c does not implement IDisposable, and
        /// NullReferenceException if c is null; Dispose checks only for null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object c)
        {
            ((IDisposable)c).Dispose();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object c)
        {
            ((System.Windows.Forms.Control)c).SuspendLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendMainLayout(object c)
        {
            ((System.Windows.Forms.Control)c).SuspendLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object c, AnchorStyles d)
        {
            ((System.Windows.Forms.Control)c).Anchor = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlCollection(object control)
        {
            // Returns the live collection, so AddControl on it changes the tab control's pages
            // directly; GetChildControls does the same for the form.
            return ((Control)control).Controls;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControl(object c, object d)
        {
            ((Control.ControlCollection)c).Add((Control)d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemSize(object c, System.Drawing.Size d)
        {
            ((System.Windows.Forms.TabControl)c).ItemSize = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLocation(object c, System.Drawing.Point d)
        {
            ((System.Windows.Forms.Control)c).Location = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetText(int c)
        {
            // The result is returned as object and cast to string by SetControlName, SetText and
            // SetFormName.
            return Resources.ResourceLookup.GetString(c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Name = (string)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabPadding(object c, System.Drawing.Point d)
        {
            ((System.Windows.Forms.TabControl)c).Padding = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSelectedIndex(object c, int d)
        {
            ((System.Windows.Forms.TabControl)c).SelectedIndex = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSize(object c, System.Drawing.Size d)
        {
            ((System.Windows.Forms.Control)c).Size = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object c, int d)
        {
            ((System.Windows.Forms.Control)c).TabIndex = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color MakeColor(int c, int d, int e)
        {
            // Alpha is fixed at 255; c, d and e must each be in 0 to 255, or FromArgb throws
            // ArgumentException.
            return System.Drawing.Color.FromArgb(c, d, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object c, System.Drawing.Color d)
        {
            ((System.Windows.Forms.Control)c).BackColor = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPageLocation(object c, System.Drawing.Point d)
        {
            ((System.Windows.Forms.TabPage)c).Location = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPadding(object c, System.Windows.Forms.Padding d)
        {
            ((System.Windows.Forms.Control)c).Padding = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPageTabIndex(object c, int d)
        {
            ((System.Windows.Forms.TabPage)c).TabIndex = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetText(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Text = (string)d;
        }

        /// <summary>
        /// When true and visual styles are active, the page paints the themed background, which can
        /// hide the BackColor set just before it; secondTabPage never calls this.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetVisualStyleBackColor(object c, bool d)
        {
            ((System.Windows.Forms.TabPage)c).UseVisualStyleBackColor = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetWhite()
        {
            return System.Drawing.Color.White;
        }

        /// <summary>
        /// With AutoScaleMode.Font, 6x12 is the font size the layout was designed for; at runtime
        /// everything scales by the ratio to the actual font, so a 7x14 font scales widths by 7/6
        /// and heights by 14/12.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object c, System.Drawing.SizeF d)
        {
            ((System.Windows.Forms.ContainerControl)c).AutoScaleDimensions = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object c, AutoScaleMode d)
        {
            ((System.Windows.Forms.ContainerControl)c).AutoScaleMode = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object c, System.Drawing.Size d)
        {
            ((System.Windows.Forms.Form)c).ClientSize = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetChildControls(object c)
        {
            return ((System.Windows.Forms.Control)c).Controls;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormName(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Name = (string)d;
        }

        /// <summary>
        /// Uses +=, so calling it twice would run MainForm_Load twice on each Load event.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object c, object d)
        {
            ((System.Windows.Forms.Form)c).Load += (EventHandler)d;
        }

        /// <summary>
        /// With false, layout is re-enabled without running a pass at once; pending layout runs on
        /// the next layout request, such as when the form is shown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object c, bool d)
        {
            ((System.Windows.Forms.Control)c).ResumeLayout(d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object c, bool d)
        {
            ((System.Windows.Forms.Control)c).ResumeLayout(d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunStaticInit()
        {
            Startup5.StaticInitializer.Initialize();
        }
    }
}
