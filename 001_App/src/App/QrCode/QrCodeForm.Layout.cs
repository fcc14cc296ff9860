using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.QrCode
{
    /// <summary>
    /// The QR code form's constructor and layout (in no file), written from its fields, handlers and the layout helpers
    /// its code holds: header, hint and description labels, the QR picture, the link, the encoding options (three radios
    /// in a group box, saved on closing as the texts 340/452/102 and restored on load) and the footer, extra, note and
    /// status labels. Its encoder settings are those of the program's other QR builder (byte mode, level Q, UTF-8).
    /// The address the link opens and the picture encodes is a hidden text the first commit names nowhere: the form's
    /// own key text (389336) stands in, so it encodes its placeholder.
    /// </summary>
    internal partial class QrCodeForm
    {
        internal QrCodeForm()
        {
            InitializeLibrary();
            InitializeComponent();
            this.encodeMode = ThoughtWorks.QRCode.Codec.QRCodeEncoder.ENCODE_MODE.BYTE;
            this.errorCorrection = ThoughtWorks.QRCode.Codec.QRCodeEncoder.ERROR_CORRECTION.Q;
            this.textEncoding = GetUtf8Encoding();
            this.linkAddress = GetLocalizedText(389336);
            SetText(this.linkLabel, this.linkAddress);
            SetPictureImage(this.qrPictureBox, EncodeImage((string)this.linkAddress));
        }

        private void InitializeComponent()
        {
            this.headerLabel = new Label();
            this.hintLabel = new Label();
            this.linkLabel = new LinkLabel();
            this.qrPictureBox = new PictureBox();
            this.optionsGroupBox = new GroupBox();
            this.firstOptionRadioButton = new RadioButton();
            this.secondOptionRadioButton = new RadioButton();
            this.defaultOptionRadioButton = new RadioButton();
            this.descriptionLabel = new Label();
            this.footerLabel = new Label();
            this.extraLabel = new Label();
            this.noteLabel = new Label();
            this.statusLabel = new Label();
            BeginInitialize(this.qrPictureBox);
            SuspendControlLayout(this.optionsGroupBox);
            SuspendLayoutOfObject(this);
            object[] labels = { this.headerLabel, this.hintLabel, this.descriptionLabel, this.footerLabel, this.extraLabel, this.noteLabel, this.statusLabel };
            string[] names = { "headerLabel", "hintLabel", "descriptionLabel", "footerLabel", "extraLabel", "noteLabel", "statusLabel" };
            int[] tops = { 12, 34, 270, 292, 314, 336, 358 };
            for (int i = 0; i < labels.Length; i++)
            {
                SetAutoSize(labels[i], true);
                SetLocation(labels[i], new Point(12, tops[i]));
                SetControlName(labels[i], names[i]);
                SetTabIndex(labels[i], i);
                AddControl(GetFormControls(this), labels[i]);
            }
            SetForeColor(this.statusLabel, GetBlueColor());
            SetPictureSizeMode(this.qrPictureBox, PictureBoxSizeMode.AutoSize);
            SetLocation(this.qrPictureBox, new Point(12, 58));
            SetControlName(this.qrPictureBox, "qrPictureBox");
            SetPictureTabIndex(this.qrPictureBox, 7);
            SetPictureTabStop(this.qrPictureBox, false);
            AddControl(GetFormControls(this), this.qrPictureBox);
            SetAutoSize(this.linkLabel, true);
            SetLocation(this.linkLabel, new Point(12, 248));
            SetControlName(this.linkLabel, "linkLabel");
            SetLinkTabStop(this.linkLabel, true);
            AddLinkClicked(this.linkLabel, new LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked));
            AddControl(GetFormControls(this), this.linkLabel);
            object[] radios = { this.firstOptionRadioButton, this.secondOptionRadioButton, this.defaultOptionRadioButton };
            string[] radioNames = { "firstOptionRadioButton", "secondOptionRadioButton", "defaultOptionRadioButton" };
            int[] radioTexts = { 340, 452, 102 };
            for (int i = 0; i < radios.Length; i++)
            {
                SetAutoSize(radios[i], true);
                SetLocation(radios[i], new Point(12, 22 + 26 * i));
                SetControlName(radios[i], radioNames[i]);
                SetText(radios[i], GetLocalizedText(radioTexts[i]));
                SetTabIndex(radios[i], i);
                SetRadioTabStop(radios[i], true);
                SetUseVisualStyleBackColor(radios[i], true);
                AddControl(GetChildControls(this.optionsGroupBox), radios[i]);
            }
            SetLocation(this.optionsGroupBox, new Point(230, 58));
            SetSize(this.optionsGroupBox, new Size(150, 104));
            SetControlName(this.optionsGroupBox, "optionsGroupBox");
            SetGroupBoxTabStop(this.optionsGroupBox, false);
            AddControl(GetFormControls(this), this.optionsGroupBox);
            SetAutoScaleDimensions(this, new SizeF(6F, 12F));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(392, 384));
            SetMaximizeBox(this, false);
            SetFormName(this, "QrCodeForm");
            SetShowIcon(this, false);
            AddFormClosing(this, new FormClosingEventHandler(this.QrCodeForm_FormClosing));
            AddLoad(this, new System.EventHandler(this.QrCodeForm_Load));
            ResumeControlLayout(this.optionsGroupBox, false);
            PerformControlLayout(this.optionsGroupBox);
            EndInitialize(this.qrPictureBox);
            ResumeFormLayout(this, false);
            PerformFormLayout(this);
        }
    }
}
