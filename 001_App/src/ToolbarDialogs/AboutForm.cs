/*
 * Builds the About dialog: the instance constructor runs the bootstrap call, fills nine text
 * fields from the shared string table by numeric token, then calls InitializeComponent. The OK
 * button and a click on the form close it, and the link label handler passes another table string
 * to OpenUrl. The many static one-line helpers each cast an object argument to a WinForms type and
 * set or read one member, so controls held in object fields can have their properties set.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace ToolbarDialogs
{
    partial class AboutForm : Form
    {
        /// <summary>
        /// Held as object rather than string; each gets its value from LookupString in the
        /// constructor, so reading one before the constructor body runs yields null.
        /// </summary>
        private object text1;
        private object text2;
        private object text3;
        private object text4;
        private object text5;
        private object text6;
        private object text7;
        private object text8;
        /// <summary>
        /// Disposed through DisposeComponent only when Dispose is called with disposing true and
        /// this is not null; it must implement IDisposable or the cast throws InvalidCastException.
        /// </summary>
        private object components;
        /// <summary>
        /// Typed object like the fields around it; setting a control property on such a field needs
        /// a cast, which the static helpers below perform.
        /// </summary>
        private object titleLabel;
        private object control2;
        private object control3;
        private object control4;
        private object control5;
        private object control6;
        private object control7;
        private object text9;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        protected override void Dispose(bool disposing)
        {
            // The managed clean-up runs only on an explicit Dispose (disposing true), not from a
            // finalizer, and is skipped when components is null.
            if (disposing && (components != null))
            {
                DisposeComponent(components);
            }
            // Base disposal runs in both cases and comes last, after the owned components are
            // released.
            base.Dispose(disposing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal AboutForm()
        {
            // Runs before any string lookup, so the bootstrap step comes first on every
            // construction.
            InitializeAppServices();
            // Tokens are keys into StringResources.StringTable; the values are fetched per
            // instance rather than cached in static fields, so each new dialog looks them up
            // again.
            text1 = LookupString(148106);
            text2 = LookupString(148174);
            text3 = LookupString(148266);
            text4 = LookupString(148334);
            text5 = LookupString(148450);
            text6 = LookupString(148542);
            text7 = LookupString(14138);
            text8 = LookupString(148570);
            text9 = LookupString(148726);
            // Called after all nine text fields are filled, so they already hold their strings
            // when it runs.
            InitializeComponent();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lnkWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The string is looked up on each click and handed to OpenUrl, which forwards it to
            // Authoring.ShellHelper.WriteMessage.
            OpenUrl(LookupString(148866));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AboutForm_Click(object sender, EventArgs e)
        {
            // Same effect as btnOk_Click: a click on the form surface itself also closes the
            // dialog.
            this.Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static AboutForm()
        {
            // The runtime runs this once, before the first instance or static member is used, so
            // EmbeddedResourceLoader.EnsureInitialized precedes the instance constructor's work.
            InitializeStatics();
        }

        /// <summary>
        /// Throws InvalidCastException if value is not IDisposable and NullReferenceException if it
        /// is null; Dispose checks for null before calling.
        /// </summary>
        internal static void DisposeComponent(object value) => ((IDisposable)value).Dispose();
        /// <summary>
        /// The attribute keeps these out of inlining, so each call is a real method call that
        /// returns its fixed value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue() => true;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse() => false;

        internal static Type GetTypeFromHandle(RuntimeTypeHandle c) => Type.GetTypeFromHandle(c);
        /// <summary>
        /// Each helper from here on casts its object argument to the named WinForms type and
        /// touches one member; a wrong type gives InvalidCastException, and string, Font or Icon
        /// values are cast the same way.
        /// </summary>
        internal static void SuspendControlLayout(object obj) => ((Control)obj).SuspendLayout();
        internal static void SetAutoSize(object obj, bool value) => ((Control)obj).AutoSize = value;
        internal static void SetFont(object obj, object value) => ((Control)obj).Font = (Font)value;
        /// <summary>
        /// Returns Color.Red on every call, regardless of theme or state.
        /// </summary>
        internal static Color GetHighlightColor() => Color.Red;
        internal static void SetForeColor(object obj, Color value) => ((Control)obj).ForeColor = value;
        internal static void SetLocation(object obj, Point value) => ((Control)obj).Location = value;
        /// <summary>
        /// Result is returned as object; SetText and SetControlName cast such values back to
        /// string.
        /// </summary>
        internal static object LookupString(int token) => StringResources.StringTable.GetString(token);
        internal static void SetControlName(object obj, object value) => ((Control)obj).Name = (string)value;
        internal static void SetSize(object obj, Size value) => ((Control)obj).Size = value;
        internal static void SetTabIndex(object obj, int value) => ((Control)obj).TabIndex = value;
        internal static void SetText(object obj, object value) => ((Control)obj).Text = (string)value;
        internal static void SetAnchor(object obj, AnchorStyles value) => ((Control)obj).Anchor = value;
        internal static void SetBackColor(object obj, Color value) => ((Control)obj).BackColor = value;
        /// <summary>
        /// Needs a Button, not just any ButtonBase, unlike SetFlatStyle below.
        /// </summary>
        internal static void SetDialogResult(object obj, DialogResult value) => ((Button)obj).DialogResult = value;
        internal static void SetFlatStyle(object obj, FlatStyle value) => ((ButtonBase)obj).FlatStyle = value;
        internal static void SetUseVisualStyleBackColor(object obj, bool value) => ((ButtonBase)obj).UseVisualStyleBackColor = value;
        internal static void AddClickHandler(object obj, object value) => ((Control)obj).Click += (EventHandler)value;
        /// <summary>
        /// Casts to LinkLabel even though TabStop exists on every Control, so it fails for other
        /// control types.
        /// </summary>
        internal static void SetTabStop(object obj, bool value) => ((LinkLabel)obj).TabStop = value;
        internal static void AddLinkClickedHandler(object obj, object value) => ((LinkLabel)obj).LinkClicked += (LinkLabelLinkClickedEventHandler)value;
        internal static void SetAutoScaleDimensions(object obj, SizeF value) => ((ContainerControl)obj).AutoScaleDimensions = value;
        internal static void SetAutoScaleMode(object obj, AutoScaleMode value) => ((ContainerControl)obj).AutoScaleMode = value;
        internal static void SetClientSize(object obj, Size value) => ((Form)obj).ClientSize = value;
        internal static object GetControls(object obj) => ((Control)obj).Controls;
        /// <summary>
        /// Pairs with GetControls: the first argument must be a Control.ControlCollection, as in
        /// AddControl(GetControls(form), button).
        /// </summary>
        internal static void AddControl(object obj, object value) => ((Control.ControlCollection)obj).Add((Control)value);
        internal static object GetResourceObject(object obj, object value) => ((System.Resources.ResourceManager)obj).GetObject((string)value);

        internal static void SetIcon(object obj, object value) => ((Form)obj).Icon = (Icon)value;
        internal static void SetMaximizeBox(object obj, bool value) => ((Form)obj).MaximizeBox = value;
        /// <summary>
        /// Same effect as SetControlName: both assign Control.Name.
        /// </summary>
        internal static void SetElementName(object obj, object value) => ((Control)obj).Name = (string)value;
        internal static void SetStartPosition(object obj, FormStartPosition value) => ((Form)obj).StartPosition = value;
        /// <summary>
        /// ResumeLayout(true) also performs any pending layout; PerformControlLayout forces one
        /// explicitly.
        /// </summary>
        internal static void ResumeControlLayout(object obj, bool value) => ((Control)obj).ResumeLayout(value);

        internal static void PerformControlLayout(object obj) => ((Control)obj).PerformLayout();
        internal static void InitializeAppServices() => Bootstrap2.Loader2.DoNothing();
        internal static object GetLibraryInstance() => AppStorage.UserDataStore.GetExecutableFolder();
        /// <summary>
        /// Plain string concatenation; a null side counts as empty, so ConcatStrings(null, "x")
        /// gives "x".
        /// </summary>
        internal static object ConcatStrings(object left, object right) => (string)left + (string)right;
        /// <summary>
        /// strLibPath is a static field on UserDataStore, so this value is shared with every caller
        /// of GetLibraryPath in the process.
        /// </summary>
        internal static void SetLibraryPath(object value) => AppStorage.UserDataStore.strLibPath = (string)value;
        internal static object GetLibraryPath() => AppStorage.UserDataStore.strLibPath;
        internal static void ReportFailure(object message) => StartupDialogs.DialogHelper.ShowMessage(message);
        internal static void OpenUrl(object sender) => Authoring.ShellHelper.WriteMessage(sender);
        internal static void CloseForm(object obj) => ((Form)obj).Close();
        internal static void InitializeStatics() => EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
    }
}
