/*
 * Exports a file shipped beside the executable to a location the user picks, or opens a web
 * address when that file is absent. The constructor runs ConfigureRuntime first, then loads seven
 * resource strings into fields, and calls InitializeComponent last, so the fields are already set
 * when InitializeComponent runs. The link handler builds the source path, checks that it exists,
 * and then either opens the web address or drives a save dialog and a file copy. Almost every
 * framework call goes through a static helper that takes System.Object and casts it. A wrong
 * argument type therefore fails at run time with an InvalidCastException instead of at compile
 * time.
 */
using FileExport;

namespace FileExport {
    /// <summary>
    /// ExportForm
    /// </summary>
    internal partial class ExportForm : System.Windows.Forms.Form  {
        /// <summary>
        /// Typed as object and filled from GetResourceString in the constructor, so they hold
        /// whatever ResourceLoader.GetString returns for each fixed id.
        /// </summary>
        private object resourceText1;
        private object resourceText2;
        private object resourceText3;
        private object resourceText4;
        private object resourceText5;
        private object resourceText6;
        private object resourceText7;
        /// <summary>
        /// Dispose disposes this only when it is non-null, by casting it to IDisposable, so any
        /// value stored here must implement that interface.
        /// </summary>
        private object components;
        /// <summary>
        /// Typed as object, so code that treats these as controls must cast them or pass them
        /// through the static helpers below.
        /// </summary>
        private object element1;
        private object element2;
        private object element3;
        private object element4;
        private object element5;
        private object element6;
        private object element7;
        private object element8;

        /// <summary>
        /// ExportForm
        /// </summary>
        internal ExportForm() {
            // Runs before any resource lookup in the constructor.
            ConfigureRuntime();
            // Each id is a fixed number handed straight to ResourceLoader.GetString, and the
            // result is stored without casting.
            resourceText1 = GetResourceString(396162);
            resourceText2 = GetResourceString(396318);
            resourceText3 = GetResourceString(396450);
            resourceText4 = GetResourceString(329748);
            resourceText5 = GetResourceString(396670);
            resourceText6 = GetResourceString(396866);
            resourceText7 = GetResourceString(397022);
            // Comes after all seven fields are assigned.
            InitializeComponent();
        }

        /// <summary>
        /// CloseForm casts the sender-independent form argument to Form and calls Close, so
        /// clicking always closes this form.
        /// </summary>
        private void CloseButton_Click(object sender, System.EventArgs e) {
            CloseForm(this); 
        }

        /// <summary>
        /// Either copies the bundled file to a user-chosen path or, if the file is missing, opens a
        /// web address and returns without showing any dialog.
        /// </summary>
        private void DownloadLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            // The executable folder and the resource text are joined with String.Concat, which
            // inserts no separator, so the resource text alone decides whether a path separator
            // sits between them.
            string sourcePath = (string)ConcatStrings(GetBaseDirectory(), GetResourceString(397178));
            // File.Exists returns false for a null, empty or unreadable path, so each of those
            // cases also takes the web-address branch.
            if (!FileExists(sourcePath)) {
                // The address is the base from UrlProvider followed directly by a resource string,
                // and the return keeps the save dialog from appearing.
                OpenTarget(ConcatStrings(GetWebsiteUrl(), GetResourceString(397284)));
                return;
            }
            System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
            // Presets the suggested file name and default extension from resources; with
            // AddExtension true, a name typed without an extension gets DefaultExt appended.
            SetFileName(dialog, GetResourceString(397236));
            SetAddExtension(dialog, true);
            SetDefaultExtension(dialog, GetResourceString(397272));
            // Cancel or any other non-OK result leaves without copying anything.
            if (ShowSaveDialog(dialog) != System.Windows.Forms.DialogResult.OK) {
                return;
            }
            // The copy overwrites an existing destination, and any IO exception from File.Copy is
            // not caught here.
            CopyFile(sourcePath, GetFileName(dialog));
        } 

        /// <summary>
        /// Standard dispose pattern: components is released only on an explicit dispose, and the
        /// base Form is disposed in both cases.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        } 

        
        /// <summary>
        /// The CLR runs this once, before the first instance is created or any static member is
        /// used.
        /// </summary>
        static ExportForm() {
            InitializeStatics();
        }

        /// <summary>
        /// ConfigureRuntime
        /// </summary>
        internal static void ConfigureRuntime() {
            // Delegates to Startup3.StartupHelper.wyRleUtzVsyjD with no arguments and ignores any
            // result.
            Startup3.StartupHelper.wyRleUtzVsyjD();
        }

        /// <summary>
        /// GetResourceString
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>System.Object</returns>
        internal static System.Object GetResourceString(System.Int32 id) {
            // Returns the loader's value as object, and callers cast it to string where a string
            // is needed.
            return ResourceProvider.ResourceLoader.GetString(id); 
        }

        /// <summary>
        /// FileExists
        /// </summary>
        /// <returns>System.Boolean</returns>
        internal static System.Boolean FileExists(System.Object path) { return System.IO.File.Exists((string)path); 
        }

        /// <summary>
        /// ConcatStrings
        /// </summary>
        /// <returns>System.Object</returns>
        internal static System.Object ConcatStrings(System.Object first, System.Object second) {
            // Both arguments are cast to string, so a non-string throws InvalidCastException; a
            // null argument adds nothing, and a lone non-null argument comes back unchanged.
            return System.String.Concat((string)first, (string)second); 
        }

        /// <summary>
        /// CloseForm
        /// </summary>
        internal static void CloseForm(System.Object form) {
            ((System.Windows.Forms.Form)form).Close(); 
        }

        /// <summary>
        /// GetBaseDirectory
        /// </summary>
        /// <returns>System.Object</returns>
        internal static System.Object GetBaseDirectory() {
            // Supplies the folder that prefixes the source file path in DownloadLink_LinkClicked.
            return Interop2.AppSettings.GetExecutableFolder(); 
        }

        /// <summary>
        /// SetFileName
        /// </summary>
        internal static void SetFileName(System.Object dialog, System.Object fileName) {
            ((System.Windows.Forms.FileDialog)dialog).FileName = (string)fileName; 
        }

        /// <summary>
        /// SetAddExtension
        /// </summary>
        internal static void SetAddExtension(System.Object dialog, System.Boolean value) {
            ((System.Windows.Forms.FileDialog)dialog).AddExtension = value; 
        }

        /// <summary>
        /// SetDefaultExtension
        /// </summary>
        internal static void SetDefaultExtension(System.Object dialog, System.Object extension) {
            ((System.Windows.Forms.FileDialog)dialog).DefaultExt = (string)extension; 
        }

        /// <summary>
        /// ShowSaveDialog
        /// </summary>
        /// <returns>System.Windows.Forms.DialogResult</returns>
        internal static System.Windows.Forms.DialogResult ShowSaveDialog(System.Object dialog) {
            // Shows the dialog modally and blocks until the user closes it; the DialogResult
            // decides whether the copy happens.
            return ((System.Windows.Forms.CommonDialog)dialog).ShowDialog(); 
        }

        /// <summary>
        /// GetFileName
        /// </summary>
        /// <returns>System.String</returns>
        internal static System.Object GetFileName(System.Object dialog) {
            // After an OK result this holds the full path the user chose, including any appended
            // default extension.
            return ((System.Windows.Forms.FileDialog)dialog).FileName; 
        }

        /// <summary>
        /// CopyFile
        /// </summary>
        internal static void CopyFile(System.Object source, System.Object destination) {
            // The third argument true allows replacing an existing destination file instead of
            // throwing.
            System.IO.File.Copy((string)source, (string)destination, true); 
        }

        /// <summary>
        /// GetWebsiteUrl
        /// </summary>
        /// <returns>System.Object</returns>
        internal static System.Object GetWebsiteUrl() {
            // Supplies the base of the web address used when the local source file is missing.
            return PageAddresses.UrlProvider.GetBaseAddress(); 
        }

        /// <summary>
        /// OpenTarget
        /// </summary>
        /// <returns>System.Object</returns>
        internal static System.Object OpenTarget(System.Object target) {
            // Hands the string to Process.Start and returns the Process object, which can be null
            // when no new process is started.
            return System.Diagnostics.Process.Start((string)target); 
        }

        /// <summary>
        /// DisposeObject
        /// </summary>
        internal static void DisposeObject(System.Object value) {
            ((System.IDisposable)value).Dispose(); 
        }

        /// <summary>
        /// SuspendControlLayout
        /// </summary>
        internal static void SuspendControlLayout(System.Object control) {
            ((System.Windows.Forms.Control)control).SuspendLayout(); 
        }

        /// <summary>
        /// SetAutoSize
        /// </summary>
        internal static void SetAutoSize(System.Object control, System.Boolean value) {
            ((System.Windows.Forms.Control)control).AutoSize = value; 
        }

        /// <summary>
        /// SetFont
        /// </summary>
        internal static void SetFont(System.Object control, System.Object font) {
            ((System.Windows.Forms.Control)control).Font = (System.Drawing.Font)font; 
        }

        /// <summary>
        /// SetLocation
        /// </summary>
        internal static void SetLocation(System.Object control, System.Drawing.Point location) {
            ((System.Windows.Forms.Control)control).Location = location; 
        }

        /// <summary>
        /// SetControlName
        /// </summary>
        internal static void SetControlName(System.Object control, System.Object name) {
            ((System.Windows.Forms.Control)control).Name = (string)name; 
        }

        /// <summary>
        /// SetSize
        /// </summary>
        internal static void SetSize(System.Object control, System.Drawing.Size size) {
            ((System.Windows.Forms.Control)control).Size = size; 
        }

        /// <summary>
        /// SetTabIndex
        /// </summary>
        internal static void SetTabIndex(System.Object control, System.Int32 index) {
            ((System.Windows.Forms.Control)control).TabIndex = index; 
        }

        /// <summary>
        /// SetText
        /// </summary>
        internal static void SetText(System.Object control, System.Object text) {
            ((System.Windows.Forms.Control)control).Text = (string)text; 
        }

        /// <summary>
        /// GetBlueColor
        /// </summary>
        internal static System.Drawing.Color GetBlueColor() {
            // Returns a framework colour constant as a value, not a control property.
            return System.Drawing.Color.Blue; 
        }

        /// <summary>
        /// SetForeColor
        /// </summary>
        internal static void SetForeColor(System.Object control, System.Drawing.Color color) {
            ((System.Windows.Forms.Control)control).ForeColor = color; 
        }

        /// <summary>
        /// SetUseVisualStyleBackColor
        /// </summary>
        internal static void SetUseVisualStyleBackColor(System.Object button, System.Boolean value) {
            ((System.Windows.Forms.ButtonBase)button).UseVisualStyleBackColor = value; 
        }

        /// <summary>
        /// AddClickHandler
        /// </summary>
        internal static void AddClickHandler(System.Object control, System.Object handler) {
            ((System.Windows.Forms.Control)control).Click += (System.EventHandler)handler; 
        }

        /// <summary>
        /// SetTabStop
        /// </summary>
        internal static void SetTabStop(System.Object label, System.Boolean value) {
            ((System.Windows.Forms.Label)label).TabStop = value; 
        }

        /// <summary>
        /// AddLinkClickedHandler
        /// </summary>
        internal static void AddLinkClickedHandler(System.Object link, System.Object handler) {
            ((System.Windows.Forms.LinkLabel)link).LinkClicked += (System.Windows.Forms.LinkLabelLinkClickedEventHandler)handler; 
        }

        /// <summary>
        /// SetAutoScaleDimensions
        /// </summary>
        internal static void SetAutoScaleDimensions(System.Object container, System.Drawing.SizeF dimensions) {
            ((System.Windows.Forms.ContainerControl)container).AutoScaleDimensions = dimensions; 
        }

        /// <summary>
        /// SetAutoScaleMode
        /// </summary>
        internal static void SetAutoScaleMode(System.Object container, System.Windows.Forms.AutoScaleMode mode) {
            ((System.Windows.Forms.ContainerControl)container).AutoScaleMode = mode; 
        }

        /// <summary>
        /// GetWhiteColor
        /// </summary>
        internal static System.Drawing.Color GetWhiteColor() {
            // Returns a framework colour constant as a value, not a control property.
            return System.Drawing.Color.White; 
        }

        /// <summary>
        /// SetBackColor
        /// </summary>
        internal static void SetBackColor(System.Object control, System.Drawing.Color color) {
            ((System.Windows.Forms.Control)control).BackColor = color; 
        }

        /// <summary>
        /// SetClientSize
        /// </summary>
        internal static void SetClientSize(System.Object form, System.Drawing.Size size) {
            ((System.Windows.Forms.Form)form).ClientSize = size; 
        }

        /// <summary>
        /// GetControls
        /// </summary>
        internal static System.Object GetControls(System.Object control) {
            // Returns the ControlCollection as object so that it can be passed to AddControl,
            // which casts it back.
            return ((System.Windows.Forms.Control)control).Controls; 
        }

        /// <summary>
        /// AddControl
        /// </summary>
        internal static void AddControl(System.Object collection, System.Object control) {
            ((System.Windows.Forms.Control.ControlCollection)collection).Add((System.Windows.Forms.Control)control); 
        }

        /// <summary>
        /// SetControlIdentifier
        /// </summary>
        internal static void SetControlIdentifier(System.Object control, System.Object name) {
            ((System.Windows.Forms.Control)control).Name = (string)name; 
        }

        /// <summary>
        /// ResumeControlLayout
        /// </summary>
        internal static void ResumeControlLayout(System.Object control, System.Boolean performLayout) {
            ((System.Windows.Forms.Control)control).ResumeLayout(performLayout); 
        }

        /// <summary>
        /// PerformControlLayout
        /// </summary>
        internal static void PerformControlLayout(System.Object control) {
            ((System.Windows.Forms.Control)control).PerformLayout(); 
        }

        /// <summary>
        /// InitializeStatics
        /// </summary>
        internal static void InitializeStatics() {
            // Called from the static constructor, so it runs once per type load, before
            // ConfigureRuntime in the first instance constructor.
            Bootstrap2.StaticInitializer.Initialize(); 
        }
    }
}
