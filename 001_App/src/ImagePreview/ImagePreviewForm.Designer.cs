namespace ImagePreview {
    // Missing in the first commit: the form's layout, written from the fields, helpers and handlers its code uses.
    internal partial class ImagePreviewForm {
        private void InitializeComponent() {
            pictureBox = new System.Windows.Forms.PictureBox();
            closeButton = new System.Windows.Forms.Button();
            BeginInitObject(pictureBox);
            SuspendControlLayout(this);
            SetAnchor(pictureBox, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            SetBorderStyle(pictureBox, System.Windows.Forms.BorderStyle.FixedSingle);
            SetLocation(pictureBox, new System.Drawing.Point(20, 12));
            SetName(pictureBox, "pictureBox");
            SetSize(pictureBox, new System.Drawing.Size(250, 200));
            SetSizeMode(pictureBox, System.Windows.Forms.PictureBoxSizeMode.Zoom);
            SetPictureTabIndex(pictureBox, 0);
            SetPictureTabStop(pictureBox, false);
            AddDoubleClickHandler(pictureBox, new System.EventHandler(pictureBox_DoubleClick));
            SetAnchor(closeButton, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            SetLocation(closeButton, new System.Drawing.Point(195, 226));
            SetName(closeButton, "closeButton");
            SetSize(closeButton, new System.Drawing.Size(75, 23));
            SetControlTabIndex(closeButton, 1);
            SetText(closeButton, secondResourceText);
            SetUseVisualStyleBackColor(closeButton, true);
            AddClickHandler(closeButton, new System.EventHandler(closeButton_Click));
            SetAutoScaleDimensions(this, new System.Drawing.SizeF(6F, 12F));
            SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font);
            SetBackColor(this, System.Drawing.Color.White);
            SetClientSize(this, new System.Drawing.Size(284, 261));
            AddControl(GetControls(this), closeButton);
            AddControl(GetControls(this), pictureBox);
            SetControlName(this, "ImagePreviewForm");
            SetShowIcon(this, false);
            SetShowInTaskbar(this, false);
            SetStartPosition(this, System.Windows.Forms.FormStartPosition.CenterScreen);
            SetTopMost(this, true);
            SetText(this, firstResourceText);
            AddLoadHandler(this, new System.EventHandler(ImagePreviewForm_Load));
            AddSizeChangedHandler(this, new System.EventHandler(ImagePreviewForm_SizeChanged));
            EndInitObject(pictureBox);
            ResumeControlLayout(this, false);
        }
    }
}
