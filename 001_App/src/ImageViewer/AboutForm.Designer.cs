using System.Drawing;
using System.Windows.Forms;
namespace ImageViewer
{
// Missing in the first commit: the form's layout, written from the fields, helpers and handlers its code uses.
// The logo box sizes itself to the logo (its SizeChanged handler then sizes the form); the placeholder stands
// in the logo's place when there is no logo file; dialogControl3 is the link, dialogControl4 the close button.
// The form's height follows the logo (logo bottom + 80), so the texts and buttons sit in the strip below it.
internal partial class AboutForm
{
private void InitializeComponent()
{
logoPictureBox = new PictureBox();
placeholderControl = new Label();
overlayControl = new Label();
dialogControl1 = new Label();
dialogControl2 = new Label();
dialogControl3 = new LinkLabel();
dialogControl4 = new Button();
helpButton = new Button();
BeginInitialize(logoPictureBox);
SuspendControlLayout(this);
SetLocation(logoPictureBox, new Point(20, 20));
SetControlName(logoPictureBox, "logoPictureBox");
SetSize(logoPictureBox, new Size(360, 120));
SetPictureSizeMode(logoPictureBox, PictureBoxSizeMode.AutoSize);
SetPictureTabIndex(logoPictureBox, 0);
SetPictureTabStop(logoPictureBox, false);
AddSizeChangedHandler(logoPictureBox, new System.EventHandler(LogoPictureBox_SizeChanged));
SetLocation(placeholderControl, new Point(20, 20));
SetControlName(placeholderControl, "placeholderControl");
SetSize(placeholderControl, new Size(360, 120));
SetText(placeholderControl, resourceText2);
SetTabIndex(placeholderControl, 1);
SetAutoSize(overlayControl, true);
SetBackColor(overlayControl, Color.Transparent);
SetLocation(overlayControl, new Point(24, 116));
SetControlName(overlayControl, "overlayControl");
SetText(overlayControl, resourceText3);
SetTabIndex(overlayControl, 2);
SetAutoSize(dialogControl1, true);
SetLocation(dialogControl1, new Point(20, 146));
((Control)dialogControl1).Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
SetControlName(dialogControl1, "dialogControl1");
SetText(dialogControl1, resourceText4);
SetTabIndex(dialogControl1, 3);
SetAutoSize(dialogControl2, true);
SetLocation(dialogControl2, new Point(120, 146));
((Control)dialogControl2).Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
SetControlName(dialogControl2, "dialogControl2");
SetText(dialogControl2, resourceText5);
SetTabIndex(dialogControl2, 4);
SetAutoSize(dialogControl3, true);
SetLocation(dialogControl3, new Point(20, 166));
((Control)dialogControl3).Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
SetControlName(dialogControl3, "dialogControl3");
SetText(dialogControl3, resourceText6);
SetLinkTabStop(dialogControl3, true);
AddLinkClickedHandler(dialogControl3, new LinkLabelLinkClickedEventHandler(LinkLabel_LinkClicked));
SetLocation(dialogControl4, new Point(305, 150));
((Control)dialogControl4).Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
SetControlName(dialogControl4, "dialogControl4");
SetSize(dialogControl4, new Size(75, 23));
SetTabIndex(dialogControl4, 6);
SetText(dialogControl4, resourceText7);
SetVisualStyleBackColor(dialogControl4, true);
AddClickHandler(dialogControl4, new System.EventHandler(CloseButton_Click));
SetFlatStyle(helpButton, FlatStyle.Flat);
SetLocation(helpButton, new Point(224, 150));
((Control)helpButton).Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
SetControlName(helpButton, "helpButton");
SetSize(helpButton, new Size(75, 23));
SetTabIndex(helpButton, 5);
SetText(helpButton, "?");
AddClickHandler(helpButton, new System.EventHandler(HelpButton_Click));
SetAutoScaleDimensions(this, new SizeF(6F, 12F));
SetAutoScaleMode(this, AutoScaleMode.Font);
SetBackColor(this, GetDefaultBackColor());
SetClientSize(this, new Size(400, 181));
AddControl(GetControls(this), overlayControl);
AddControl(GetControls(this), logoPictureBox);
AddControl(GetControls(this), placeholderControl);
AddControl(GetControls(this), dialogControl1);
AddControl(GetControls(this), dialogControl2);
AddControl(GetControls(this), dialogControl3);
AddControl(GetControls(this), helpButton);
AddControl(GetControls(this), dialogControl4);
SetFormName(this, "AboutForm");
SetText(this, resourceText1);
AddLoadHandler(this, new System.EventHandler(AboutForm_Load));
EndInitialize(logoPictureBox);
ResumeControlLayout(this, false);
PerformControlLayout(this);
}
}
}
