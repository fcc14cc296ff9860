/*
 * Shows a single image in a window with a close button and sizes the window to fit that image. The
 * image comes from a caller's Image or from a file path, or is absent when the parameterless
 * constructor is used. Each image-taking constructor runs InitializeComponent first, gives the
 * image to the picture box, then calls FitToImage, which sizes the box to the image and the form
 * to the image plus a 50 by 100 pixel margin, with a minimum form size.
 * ImagePreviewForm_SizeChanged applies the same margins after a resize. Every control access goes
 * through the static helpers, which cast an object to one Forms or Drawing type, so a field of the
 * wrong type throws InvalidCastException.
 */
namespace ImagePreview {
    internal partial class ImagePreviewForm : System.Windows.Forms.Form {
        /// <summary>
        /// Instance field initializers run before any constructor body, so both strings are read
        /// from the string table when each form is created, after the static constructor has run.
        /// </summary>
        private object firstResourceText = GetResource(385232);
        private object secondResourceText = GetResource(25022);
        /// <summary>
        /// Held as object, so DisposeObject needs it to implement IDisposable; it is disposed only
        /// when non-null.
        /// </summary>
        private object components;
        /// <summary>
        /// Every helper that touches this field casts it to PictureBox or Control, so it must hold
        /// a PictureBox before any constructor calls SetImage or FitToImage.
        /// </summary>
        private object pictureBox;
        private object closeButton;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool c) {
            // Components are released only on an explicit Dispose (c is true), never from a
            // finalizer pass, and a null container is skipped.
            if (c && components != null) {
                DisposeObject(components);
            }
            // The base call runs in every case, so the form's own handle and child controls are
            // released even when components is null.
            base.Dispose(c);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ImagePreviewForm() {
            // No image is set and FitToImage is not called, so the form keeps its designer layout.
            InitializeComponent();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ImagePreviewForm(System.Drawing.Image c) {
            InitializeComponent();
            // Because the image is assigned before FitToImage runs, its first read is non-null and
            // the wait loop never sleeps; a null argument instead makes FitToImage sleep ten
            // times, about one second, and then return.
            SetImage(pictureBox, c);
            FitToImage();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ImagePreviewForm(string c) {
            InitializeComponent();
            // A missing file closes the window as soon as it loads, and skips loading and sizing.
            if (!FileExists(c)) {
                Load += (s, e) => CloseForm(this);
                return;
            }
            // The image is loaded from the path before FitToImage reads it; if that load fails,
            // ImageLocation hands the path to the PictureBox to load later, and a null Image
            // leaves the designer size.
            try {
                ((System.Windows.Forms.PictureBox)pictureBox).Load(c);
            }
            catch {
                // The catch takes every exception from Load, so a corrupt or unreadable file never
                // escapes the constructor.
                SetImageLocation(pictureBox, c);
            }
            FitToImage();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FitToImage() {
            // The image is read back from the picture box rather than passed in, so both the
            // in-memory and the file-path constructors share this method.
            System.Drawing.Image c = (System.Drawing.Image)GetImage(pictureBox);
            // The loop re-reads the image after each of up to ten 100 ms sleeps, about one second
            // on the UI thread, before the null check below returns.
            for (int d = 0; d < 10; d++) {
                // Once an image is found, the remaining iterations only count; for example, an
                // image seen on the third check leaves seven passes that do nothing.
                if (c == null) {
                    SleepMilliseconds(100);
                    c = (System.Drawing.Image)GetImage(pictureBox);
                }
            }
            if (c == null) {
                return;
            }
            // The box first takes the exact pixel size of the image; if
            // ImagePreviewForm_SizeChanged handles this form's SizeChanged, the form resize below
            // overwrites these values with the form size minus the margins.
            SetControlWidth(pictureBox, GetImageWidth(c));
            SetControlHeight(pictureBox, GetImageHeight(c));
            // Exceptions from resizing the form are swallowed, so the picture box keeps the image
            // size even if the form cannot be resized.
            try {
                // Worked example: an 800 by 600 image gives a form of 850 by 700, and the resize
                // handler gives the box 800 by 600 again because the margins match. A 120 by 40
                // image gives 170 by 140, which is raised to 200 by 150, and the handler then
                // gives the box 150 by 50, larger than the image.
                int e = GetImageWidth(c) + 50;
                int o = GetImageHeight(c) + 100;
                if (e < 200) {
                    e = 200;
                }
                if (o < 150) {
                    o = 150;
                }
                SetContainerWidth(this, e);
                SetContainerHeight(this, o);
                // The same (20, 12) offset is used in ImagePreviewForm_SizeChanged, so the box
                // stays at one position whichever method ran last.
                SetLocation(pictureBox, new System.Drawing.Point(20, 12));
            }
            catch {
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ImagePreviewForm_Load(object sender, System.EventArgs e) {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ImagePreviewForm_SizeChanged(object c, System.EventArgs d) {
            // These are the outer width and height, so the 50 and 100 subtracted below also cover
            // the border and title bar, the same margins FitToImage adds.
            int e = GetControlWidth(this);
            int o = GetControlHeight(this);
            SetControlWidth(pictureBox, e - 50);
            SetControlHeight(pictureBox, o - 100);
            // The location is set again on every resize so that anchoring cannot shift the box
            // away from (20, 12).
            SetLocation(pictureBox, new System.Drawing.Point(20, 12));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void pictureBox_DoubleClick(object sender, System.EventArgs e) {
            // Double-clicking the image closes the window the same way the close button does.
            CloseForm(this);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void closeButton_Click(object sender, System.EventArgs e) {
            CloseForm(this);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static ImagePreviewForm() {
            InitializeStaticResources();
        }
        /// <summary>
        /// The argument must implement IDisposable, or the cast throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object c) {
            ((System.IDisposable)c).Dispose();
        }
        /// <summary>
        /// Paired with EndInitObject; the object must implement ISupportInitialize, as PictureBox
        /// does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BeginInitObject(object c) {
            ((System.ComponentModel.ISupportInitialize)c).BeginInit();
        }
        /// <summary>
        /// Paired with ResumeControlLayout, so that several property changes cause a single layout
        /// pass.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object c) {
            ((System.Windows.Forms.Control)c).SuspendLayout();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object c, System.Windows.Forms.AnchorStyles d) {
            ((System.Windows.Forms.Control)c).Anchor = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBorderStyle(object c, System.Windows.Forms.BorderStyle d) {
            ((System.Windows.Forms.PictureBox)c).BorderStyle = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLocation(object c, System.Drawing.Point d) {
            ((System.Windows.Forms.Control)c).Location = d;
        }
        /// <summary>
        /// The numeric key is passed straight to the string table and the result is returned as
        /// object; SetText, SetName and SetControlName cast it back to string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResource(int c) {
            return StringResources.StringTable.GetString(c);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetName(object c, object d) {
            ((System.Windows.Forms.Control)c).Name = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSize(object c, System.Drawing.Size d) {
            ((System.Windows.Forms.Control)c).Size = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSizeMode(object c, System.Windows.Forms.PictureBoxSizeMode d) {
            ((System.Windows.Forms.PictureBox)c).SizeMode = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPictureTabIndex(object c, int d) {
            ((System.Windows.Forms.PictureBox)c).TabIndex = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPictureTabStop(object c, bool d) {
            ((System.Windows.Forms.PictureBox)c).TabStop = d;
        }
        /// <summary>
        /// The handler is passed as object and cast to EventHandler, so any other delegate type
        /// throws InvalidCastException when it is attached.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddDoubleClickHandler(object c, object d) {
            ((System.Windows.Forms.Control)c).DoubleClick += (System.EventHandler)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object c, int d) {
            ((System.Windows.Forms.Control)c).TabIndex = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetText(object c, object d) {
            ((System.Windows.Forms.Control)c).Text = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object c, bool d) {
            ((System.Windows.Forms.ButtonBase)c).UseVisualStyleBackColor = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object c, object d) {
            ((System.Windows.Forms.Control)c).Click += (System.EventHandler)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object c, System.Drawing.SizeF d) {
            ((System.Windows.Forms.ContainerControl)c).AutoScaleDimensions = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object c, System.Windows.Forms.AutoScaleMode d) {
            ((System.Windows.Forms.ContainerControl)c).AutoScaleMode = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object c, System.Drawing.Color d) {
            ((System.Windows.Forms.Control)c).BackColor = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object c, System.Drawing.Size d) {
            ((System.Windows.Forms.Form)c).ClientSize = d;
        }
        /// <summary>
        /// The collection is returned as object, and AddControl casts it back to
        /// Control.ControlCollection before adding.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object c) {
            return ((System.Windows.Forms.Control)c).Controls;
        }
        /// <summary>
        /// Both arguments are cast, so the first must be a control collection and the second a
        /// Control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControl(object c, object d) {
            ((System.Windows.Forms.Control.ControlCollection)c).Add((System.Windows.Forms.Control)d);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object c, object d) {
            ((System.Windows.Forms.Control)c).Name = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShowIcon(object c, bool d) {
            ((System.Windows.Forms.Form)c).ShowIcon = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShowInTaskbar(object c, bool d) {
            ((System.Windows.Forms.Form)c).ShowInTaskbar = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object c, System.Windows.Forms.FormStartPosition d) {
            ((System.Windows.Forms.Form)c).StartPosition = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTopMost(object c, bool d) {
            ((System.Windows.Forms.Form)c).TopMost = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object c, object d) {
            ((System.Windows.Forms.Form)c).Load += (System.EventHandler)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddSizeChangedHandler(object c, object d) {
            ((System.Windows.Forms.Control)c).SizeChanged += (System.EventHandler)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndInitObject(object c) {
            ((System.ComponentModel.ISupportInitialize)c).EndInit();
        }
        /// <summary>
        /// The flag is passed on to ResumeLayout, where true runs any pending layout immediately.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object c, bool d) {
            ((System.Windows.Forms.Control)c).ResumeLayout(d);
        }
        /// <summary>
        /// Assigning null clears the picture, and a later GetImage then returns null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImage(object c, object d) {
            ((System.Windows.Forms.PictureBox)c).Image = (System.Drawing.Image)d;
        }
        /// <summary>
        /// File.Exists returns false, without throwing, for a null, empty or invalid path and for a
        /// path the process cannot read, so all of these close the form on load.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FileExists(object c) {
            return System.IO.File.Exists((string)c);
        }
        /// <summary>
        /// Used only after a direct Load has failed, so the path is given to the PictureBox a
        /// second time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImageLocation(object c, object d) {
            ((System.Windows.Forms.PictureBox)c).ImageLocation = (string)d;
        }
        /// <summary>
        /// Used by both click handlers and by the missing-file Load handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseForm(object c) {
            ((System.Windows.Forms.Form)c).Close();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetImage(object c) {
            return ((System.Windows.Forms.PictureBox)c).Image;
        }
        /// <summary>
        /// Blocks the calling thread; FitToImage runs in the constructor, so the UI thread is
        /// paused for the whole wait.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SleepMilliseconds(int c) {
            System.Threading.Thread.Sleep(c);
        }
        /// <summary>
        /// Returns the width in pixels; FitToImage adds 50 to it for the form width.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetImageWidth(object c) {
            return ((System.Drawing.Image)c).Width;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlWidth(object c, int d) {
            ((System.Windows.Forms.Control)c).Width = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetImageHeight(object c) {
            return ((System.Drawing.Image)c).Height;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlHeight(object c, int d) {
            ((System.Windows.Forms.Control)c).Height = d;
        }
        /// <summary>
        /// Does the same as SetControlWidth; FitToImage uses it for the form and SetControlWidth
        /// for the picture box.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetContainerWidth(object c, int d) {
            ((System.Windows.Forms.Control)c).Width = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetContainerHeight(object c, int d) {
            ((System.Windows.Forms.Control)c).Height = d;
        }
        /// <summary>
        /// Returns the outer width, which includes the border, not the client width.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetControlWidth(object c) {
            return ((System.Windows.Forms.Control)c).Width;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetControlHeight(object c) {
            return ((System.Windows.Forms.Control)c).Height;
        }
        /// <summary>
        /// Called only from the static constructor, so it runs once per application domain.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeStaticResources() {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
