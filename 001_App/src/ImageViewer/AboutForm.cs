/*
 * Builds and runs an about dialog. Both constructors fill seven text fields from a numeric-id
 * string table, then call InitializeComponent, and only the topic constructor makes the help
 * button visible. On Load, the dialog looks for an image file under the executable folder. If the
 * file is there it shows it in the logo picture box; otherwise it hides the picture box and leaves
 * the placeholder showing. Whenever the logo picture box changes size, the form resizes around it.
 * Every control is held in an object-typed field and reached only through the static helpers
 * below, each of which casts its argument to the WinForms type it needs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
namespace ImageViewer
{
internal partial class AboutForm : Form
{
/// <summary>
/// Starts empty in both constructors and is replaced only by the topic constructor;
/// HelpButton_Click passes it to ShowHelp unchanged, including a null topic.
/// </summary>
private object helpTopic;
/// <summary>
/// The seven texts are assigned before InitializeComponent runs, so they already hold their table
/// strings while the component is being set up.
/// </summary>
private object resourceText1;
private object resourceText2;
private object resourceText3;
private object resourceText4;
private object resourceText5;
private object resourceText6;
private object resourceText7;
/// <summary>
/// May stay null; Dispose checks for that and casts it to IDisposable only when it is set.
/// </summary>
private object components;
/// <summary>
/// Cast to PictureBox or Control at each use; its size and top position drive the form's size in
/// LogoPictureBox_SizeChanged.
/// </summary>
private object logoPictureBox;
private object dialogControl1;
private object dialogControl2;
private object dialogControl3;
private object dialogControl4;
/// <summary>
/// Hidden only when the logo file is found, so it stays visible whenever no image is shown.
/// </summary>
private object placeholderControl;
/// <summary>
/// Brought to the front after the logo on every logo resize, so it stays drawn above the picture.
/// </summary>
private object overlayControl;
/// <summary>
/// Visible only when the form is built through the topic constructor.
/// </summary>
private object helpButton;

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal AboutForm()
{
// PrepareResources runs first in each constructor, ahead of every string-table lookup.
PrepareResources();
helpTopic = "";
// Each id is passed to StringResources.StringTable.GetString, and the result is kept as an object.
resourceText1 = GetResourceObject(385284);
resourceText2 = GetResourceObject(385376);
resourceText3 = GetResourceObject(311002);
resourceText4 = GetResourceObject(385532);
resourceText5 = GetResourceObject(385816);
resourceText6 = GetResourceObject(386076);
resourceText7 = GetResourceObject(386336);
// Runs after the fields are filled and before the help button's visibility is set, which needs
// helpButton to exist.
InitializeComponent();
// The parameterless form has no topic to show help for, so it hides the help button.
SetVisible(helpButton, false);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal AboutForm(string topic)
{
PrepareResources();
helpTopic = "";
resourceText1 = GetResourceObject(385284);
resourceText2 = GetResourceObject(385376);
resourceText3 = GetResourceObject(311002);
resourceText4 = GetResourceObject(385532);
resourceText5 = GetResourceObject(385816);
resourceText6 = GetResourceObject(386076);
resourceText7 = GetResourceObject(386336);
InitializeComponent();
// The topic is stored after InitializeComponent, so it replaces the empty string set above.
helpTopic = topic;
SetVisible(helpButton, true);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void AboutForm_Load(object sender, System.EventArgs e)
{
// string.Concat adds no separator, so the resource string must begin with one. For example, a
// folder "C:\App" joined with "\x.png" gives "C:\App\x.png".
string imagePath = (string)ConcatStrings(GetStartupPath(), GetResourceObject(386516));
// File.Exists returns false instead of throwing for a null, empty, malformed or unreadable path,
// so any such case takes the else branch.
if (FileExists(imagePath))
{
// Setting ImageLocation loads the file from that path; if this makes the box resize,
// LogoPictureBox_SizeChanged recalculates the form size, provided that handler is wired to this
// box.
SetImageLocation(logoPictureBox, imagePath);
SetVisible(placeholderControl, false);
}
else
{
// With no image, the placeholder is left visible in its place.
SetVisible(logoPictureBox, false);
}
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void CloseButton_Click(object sender, System.EventArgs e)
{
CloseForm(this);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void LogoPictureBox_SizeChanged(object sender, System.EventArgs e)
{
// The form is 60 pixels wider than the logo. Height is the logo's bottom edge plus 80: a logo
// 300×200 at top 20 gives a form 360 wide and 20+200+80 = 300 high.
SetWidth(this, GetWidth(logoPictureBox) + 60);
SetHeight(this, GetTop(logoPictureBox) + GetHeight(logoPictureBox) + 80);
// The order matters: the logo comes forward first, then the overlay, so the overlay ends up on top
// of the logo.
BringControlToFront(logoPictureBox);
BringControlToFront(overlayControl);
// Refresh repaints at once instead of waiting for the next paint message after the size change.
RefreshControl(this);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void LinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
{
// Looks up a table string and hands it to Authoring.ShellHelper.WriteMessage.
OpenLink(GetResourceObject(386560));
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void HelpButton_Click(object sender, System.EventArgs e)
{
// Passes the stored topic to DiagnosticsLogging.DiagnosticLogger.ReportNoStack through ShowHelp.
ShowHelp(helpTopic);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
protected override void Dispose(bool disposing)
{
// When disposing is false, managed components are skipped and only base cleanup runs.
if (disposing && components != null)
{
DisposeObject(components);
}
// Runs on both paths so the Form releases its own resources.
base.Dispose(disposing);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static AboutForm()
{
// The runtime runs this once, before the type is first used, so the embedded-resource loader is
// set up before any instance exists.
InitializeStatics();
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void PrepareResources()
{
// Calls Bootstrap2.Loader2.DoNothing; both constructors call this before reading any strings.
Bootstrap2.Loader2.DoNothing();
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetResourceObject(int id)
{
// The caller receives the table string as an object and casts it where it needs a string.
return StringResources.StringTable.GetString(id);
}

/// <summary>
/// Each helper from here down casts its object argument. A wrong type throws InvalidCastException,
/// and a null control throws NullReferenceException at the member access.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetVisible(object target, bool value)
{
((Control)target).Visible = value;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetStartupPath()
{
// Returns the folder from AppStorage.UserDataStore.GetExecutableFolder, which AboutForm_Load uses
// as the start of the image path.
return AppStorage.UserDataStore.GetExecutableFolder();
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ConcatStrings(object first, object second)
{
// string.Concat treats a null argument as empty, so a null folder yields just the second string.
return string.Concat((string)first, (string)second);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool FileExists(object path)
{
return File.Exists((string)path);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetImageLocation(object target, object value)
{
((PictureBox)target).ImageLocation = (string)value;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void CloseForm(object target)
{
((Form)target).Close();
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetWidth(object target)
{
// Width, Top and Height are in pixels, and Top is measured in the parent's client coordinates.
return ((Control)target).Width;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetWidth(object target, int value)
{
((Control)target).Width = value;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetTop(object target)
{
return ((Control)target).Top;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetHeight(object target)
{
return ((Control)target).Height;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetHeight(object target, int value)
{
((Control)target).Height = value;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void BringControlToFront(object target)
{
((Control)target).BringToFront();
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void RefreshControl(object target)
{
((Control)target).Refresh();
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void OpenLink(object link)
{
Authoring.ShellHelper.WriteMessage(link);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void ShowHelp(object topic)
{
DiagnosticsLogging.DiagnosticLogger.ReportNoStack(topic);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void DisposeObject(object target)
{
((IDisposable)target).Dispose();
}

/// <summary>
/// Returns AboutForm's type handle whatever token is passed.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.RuntimeTypeHandle GetTypeHandleFromToken(int token)
{
return typeof(AboutForm).TypeHandle;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.Type ResolveType(System.RuntimeTypeHandle handle)
{
// Turns a handle back into its Type, so ResolveType(GetTypeHandleFromToken(n)) gives
// typeof(AboutForm).
return System.Type.GetTypeFromHandle(handle);
}

/// <summary>
/// Each BeginInitialize call must be matched by EndInitialize on the same object, or the control
/// stays in its initializing state.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void BeginInitialize(object target)
{
((ISupportInitialize)target).BeginInit();
}

/// <summary>
/// Pairs with ResumeControlLayout; layout events are held until the matching resume.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SuspendControlLayout(object target)
{
((Control)target).SuspendLayout();
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetLocation(object target, System.Drawing.Point value)
{
((Control)target).Location = value;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlName(object target, object value)
{
((Control)target).Name = (string)value;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetSize(object target, Size value)
{
((Control)target).Size = value;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetPictureSizeMode(object target, PictureBoxSizeMode value)
{
((PictureBox)target).SizeMode = value;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetPictureTabIndex(object target, int value)
{
((PictureBox)target).TabIndex = value;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetPictureTabStop(object target, bool value)
{
((PictureBox)target).TabStop = value;
}

/// <summary>
/// The handler must really be a System.EventHandler, or the cast throws before anything is
/// subscribed.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddSizeChangedHandler(object target, object handler)
{
((Control)target).SizeChanged += (System.EventHandler)handler;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetAutoSize(object target, bool value)
{
((Control)target).AutoSize = value;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetTabIndex(object target, int value)
{
((Control)target).TabIndex = value;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetText(object target, object value)
{
((Control)target).Text = (string)value;
}

/// <summary>
/// ButtonBase members: these apply to buttons and similar controls, not to general Controls.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetVisualStyleBackColor(object target, bool value)
{
((ButtonBase)target).UseVisualStyleBackColor = value;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddClickHandler(object target, object handler)
{
((Control)target).Click += (System.EventHandler)handler;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetLinkTabStop(object target, bool value)
{
((LinkLabel)target).TabStop = value;
}

/// <summary>
/// LinkClicked needs a LinkLabelLinkClickedEventHandler, not a plain EventHandler.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddLinkClickedHandler(object target, object handler)
{
((LinkLabel)target).LinkClicked += (System.Windows.Forms.LinkLabelLinkClickedEventHandler)handler;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetBackColor(object target, System.Drawing.Color value)
{
((Control)target).BackColor = value;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetFlatStyle(object target, FlatStyle value)
{
((ButtonBase)target).FlatStyle = value;
}

/// <summary>
/// These scaling settings apply only to ContainerControl types such as the form itself.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetAutoScaleDimensions(object target, System.Drawing.SizeF value)
{
((ContainerControl)target).AutoScaleDimensions = value;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetAutoScaleMode(object target, AutoScaleMode value)
{
((ContainerControl)target).AutoScaleMode = value;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.Drawing.Color GetDefaultBackColor()
{
// Always returns white, whichever control it is used for.
return System.Drawing.Color.White;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetClientSize(object target, Size value)
{
((Form)target).ClientSize = value;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetControls(object target)
{
// Returns the live Controls collection, not a copy; AddControl casts it back to add a child.
return ((Control)target).Controls;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddControl(object collection, object control)
{
((Control.ControlCollection)collection).Add((System.Windows.Forms.Control)control);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object LookupResource(object manager, object name)
{
// ResourceManager.GetObject returns null for a missing name. That null then passes through
// SetIcon's cast and sets no icon rather than throwing.
return ((ResourceManager)manager).GetObject((string)name);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetIcon(object target, object value)
{
((Form)target).Icon = (System.Drawing.Icon)value;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetFormName(object target, object value)
{
((Control)target).Name = (string)value;
}

/// <summary>
/// Subscribes AboutForm_Load-style handlers, which run before the form is first shown.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddLoadHandler(object target, object handler)
{
((Form)target).Load += (System.EventHandler)handler;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void EndInitialize(object target)
{
((ISupportInitialize)target).EndInit();
}

/// <summary>
/// Passing false resumes without laying out now, which leaves PerformControlLayout to trigger
/// layout.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void ResumeControlLayout(object target, bool value)
{
((Control)target).ResumeLayout(value);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void PerformControlLayout(object target)
{
((Control)target).PerformLayout();
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void InitializeStatics()
{
// Called only from the static constructor, so EmbeddedResourceLoader.EnsureInitialized runs before
// any instance member is used.
EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
}
}
}
