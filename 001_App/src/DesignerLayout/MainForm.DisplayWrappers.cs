/*
 * Static pass-through helpers on MainForm, each taking its target as object, casting it to one
 * Windows Forms, System.IO, resource or sldworks interop type, and making a single call or
 * property access. Together they cover building the form and its tool strip: suspend layout, set
 * names, sizes, images and handlers, then resume layout. They also cover listing and deleting
 * files and folders, and reading or writing material property values through a chain from model to
 * configuration to body to face. Each helper is marked NoInlining, so the JIT keeps it as a call
 * of its own. A wrong argument type throws InvalidCastException at the cast, and a null target
 * passes the cast and then throws NullReferenceException on the member access.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace DesignerLayout
{
    internal partial class MainForm : System.Windows.Forms.Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Rectangle GetDisplayRectangle(object control)
        {
            // DisplayRectangle is a Rectangle struct, so the caller gets a copy, and changing it
            // neither moves nor resizes the control.
            return ((Control)control).DisplayRectangle;
        }
        /// <summary>
        /// Expects the Control.ControlCollection that GetControls returns. Clear detaches every
        /// child but does not dispose them, so disposing the removed controls is left to the
        /// caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearControls(object controls)
        {
            ((Control.ControlCollection)controls).Clear();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second, object third)
        {
            // string.Concat treats a null part as empty, so ("a", null, "c") yields "ac". A
            // non-string argument throws at the cast before any concatenation.
            return string.Concat((string)first, (string)second, (string)third);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static FormBorderStyle GetFormBorderStyle(object form)
        {
            return ((Form)form).FormBorderStyle;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowInTaskbar(object form, bool value)
        {
            ((Form)form).ShowInTaskbar = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWindowState(object form, FormWindowState state)
        {
            ((Form)form).WindowState = state;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void HideControl(object control)
        {
            ((Control)control).Hide();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTag(object control, object tag)
        {
            ((Control)control).Tag = tag;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsItemVisible(object item)
        {
            return ((ToolStripItem)item).Visible;
        }
        /// <summary>
        /// PerformClick raises the item's Click event from code, running whatever handlers were
        /// attached through AddItemClickHandler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClickItem(object item)
        {
            ((ToolStripItem)item).PerformClick();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountForms(object forms)
        {
            // Only a List<Form> passes the cast; an array or any other collection of forms throws
            // InvalidCastException.
            return ((List<Form>)forms).Count;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ListFiles(object directory)
        {
            // GetFiles lists only the directory's own files, not those in subfolders, and returns
            // an empty FileInfo array when there are none. The array is handed back as object.
            return ((DirectoryInfo)directory).GetFiles();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFullName(object entry)
        {
            // Works for both the FileInfo entries from ListFiles and the DirectoryInfo entries
            // from ListDirectories, giving the path string that DeleteFile and DeleteDirectory
            // expect.
            return ((FileSystemInfo)entry).FullName;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteFile(object path)
        {
            // File.Delete does not throw when the file is already gone, but it does throw when the
            // directory part of the path does not exist.
            File.Delete((string)path);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ListDirectories(object directory)
        {
            // Only immediate subfolders are returned; deeper levels are reached by recursing or by
            // deleting with recursive set to true.
            return ((DirectoryInfo)directory).GetDirectories();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteDirectory(object path, bool recursive)
        {
            // With recursive false, a non-empty folder makes Directory.Delete throw IOException;
            // with true, the folder and everything under it are removed.
            Directory.Delete((string)path, recursive);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConfigurationManager(object model)
        {
            // First step of the chain GetConfigurationManager, then GetActiveConfiguration, then
            // GetConfigurationName, which reads the name of the configuration currently active in
            // the model.
            return ((IModelDoc2)model).ConfigurationManager;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActiveConfiguration(object manager)
        {
            return ((IConfigurationManager)manager).ActiveConfiguration;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConfigurationName(object configuration)
        {
            return ((IConfiguration)configuration).Name;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBodies(object part, int bodyType, bool visibleOnly)
        {
            // The body type and the visibleOnly flag go to GetBodies2 unchanged. The result comes
            // back untyped, and the caller casts its elements to bodies for CountFaces and
            // FetchFirstFace.
            return ((IPartDoc)part).GetBodies2(bodyType, visibleOnly);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountFaces(object body)
        {
            return ((IBody2)body).GetFaceCount();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FetchFirstFace(object body)
        {
            // FetchFirstFace and FetchNextFace together let a caller walk a body's faces one at a
            // time; CountFaces gives the total that such a walk should visit.
            return ((IBody2)body).GetFirstFace();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFaceMaterialValues(object face)
        {
            // Reads the values set on this single face; GetModelMaterialValues reads the ones held
            // on the model document itself.
            return ((IFace2)face).MaterialPropertyValues;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetModelMaterialValues(object model)
        {
            return ((IModelDoc2)model).MaterialPropertyValues;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int NextRandom(object random, int minValue, int maxValue)
        {
            // Random.Next excludes the upper bound, so (0, 256) gives 0 to 255. Equal bounds
            // return minValue, and minValue greater than maxValue throws
            // ArgumentOutOfRangeException.
            return ((Random)random).Next(minValue, maxValue);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ToDoubleValue(double value)
        {
            return Convert.ToDouble(value);
        }
        /// <summary>
        /// The values array, the option and the configuration names go to
        /// SetMaterialPropertyValues2 untouched. The option and configNames together choose which
        /// configurations receive the values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFaceMaterialValues(object face, object values, int option, object configNames)
        {
            ((IFace2)face).SetMaterialPropertyValues2(values, option, configNames);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FetchNextFace(object face)
        {
            return ((IFace2)face).GetNextFace();
        }
        /// <summary>
        /// Dispose(bool) is protected on Form, so this call compiles only because the wrapper is
        /// itself a member of MainForm. Passing true also releases managed resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object form, bool disposing)
        {
            ((MainForm)form).Dispose(disposing);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type ResolveTypeFromHandle(RuntimeTypeHandle handle)
        {
            // Turns a RuntimeTypeHandle, such as the one behind a typeof expression, back into its
            // Type object.
            return Type.GetTypeFromHandle(handle);
        }
        /// <summary>
        /// Layout is deferred until a matching ResumeControlLayout or ResumeContainerLayout call;
        /// SuspendContainerLayout has the same body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendContainerLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object toolStrip)
        {
            // Returns the strip's live collection, so items added to it through AddToolStripItems
            // appear on the strip itself.
            return ((ToolStrip)toolStrip).Items;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object items, object newItems)
        {
            ((ToolStripItemCollection)items).AddRange((ToolStripItem[])newItems);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripLayoutStyle(object toolStrip, ToolStripLayoutStyle style)
        {
            ((ToolStrip)toolStrip).LayoutStyle = style;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlPadding(object control, Padding padding)
        {
            ((Control)control).Padding = padding;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object control, int tabIndex)
        {
            ((Control)control).TabIndex = tabIndex;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDropDownItems(object item)
        {
            // Only ToolStripDropDownItem subclasses such as menu items pass the cast; a plain
            // ToolStripButton throws.
            return ((ToolStripDropDownItem)item).DropDownItems;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolbarResource1()
        {
            // The resource comes back untyped; when it goes to SetItemImage, the cast there
            // requires it to be an Image.
            return swtoolbar.Properties.Resources.tWINFP7hZZ8();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemImage(object item, object image)
        {
            ((ToolStripItem)item).Image = (Image)image;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemName(object item, object name)
        {
            ((ToolStripItem)item).Name = (string)name;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemPadding(object item, Padding padding)
        {
            ((ToolStripItem)item).Padding = padding;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemSize(object item, Size size)
        {
            ((ToolStripItem)item).Size = size;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemText(object item, object text)
        {
            ((ToolStripItem)item).Text = (string)text;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object resourceManager, object name)
        {
            // ResourceManager.GetObject returns null for a name it does not find. Passing that
            // null to SetItemImage or SetButtonImage leaves the item with no image.
            return ((ResourceManager)resourceManager).GetObject((string)name);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddItemClickHandler(object item, object handler)
        {
            ((ToolStripItem)item).Click += (EventHandler)handler;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemTag(object item, object tag)
        {
            ((ToolStripItem)item).Tag = tag;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemAlignment(object item, ToolStripItemAlignment alignment)
        {
            ((ToolStripItem)item).Alignment = alignment;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemBackColor(object item, Color color)
        {
            ((ToolStripItem)item).BackColor = color;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemMargin(object item, Padding margin)
        {
            ((ToolStripItem)item).Margin = margin;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlContextMenu(object control, object menu)
        {
            ((Control)control).ContextMenuStrip = (ContextMenuStrip)menu;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHandCursor()
        {
            // Cursors.Hand is a shared cursor instance, so it is returned without creating a new
            // one.
            return Cursors.Hand;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFlatAppearance(object button)
        {
            // The returned FlatButtonAppearance is the object SetBorderColor and
            // SetMouseOverBackColor change. Its settings only show once SetButtonFlatStyle has set
            // FlatStyle.Flat.
            return ((ButtonBase)button).FlatAppearance;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetGrayColor()
        {
            return Color.Gray;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderColor(object appearance, Color color)
        {
            ((FlatButtonAppearance)appearance).BorderColor = color;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMouseOverBackColor(object appearance, Color color)
        {
            ((FlatButtonAppearance)appearance).MouseOverBackColor = color;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonFlatStyle(object button, FlatStyle style)
        {
            ((ButtonBase)button).FlatStyle = style;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonImage(object button, object image)
        {
            ((ButtonBase)button).Image = (Image)image;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonImageAlign(object button, ContentAlignment alignment)
        {
            ((ButtonBase)button).ImageAlign = alignment;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonTextAlign(object button, ContentAlignment alignment)
        {
            ((ButtonBase)button).TextAlign = alignment;
        }
        /// <summary>
        /// When true, the button paints the visual-style background in place of its BackColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }
        /// <summary>
        /// The handler must be a MouseEventHandler; the same holds for AddMouseDownHandler and
        /// AddMouseUpHandler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseMoveHandler(object control, object handler)
        {
            ((Control)control).MouseMove += (MouseEventHandler)handler;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseDownHandler(object control, object handler)
        {
            ((Control)control).MouseDown += (MouseEventHandler)handler;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseUpHandler(object control, object handler)
        {
            ((Control)control).MouseUp += (MouseEventHandler)handler;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAnchor(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
        {
            ((ContainerControl)container).AutoScaleDimensions = dimensions;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
        {
            ((ContainerControl)container).AutoScaleMode = mode;
        }
        /// <summary>
        /// ClientSize excludes the border and title bar, so the outer form ends up larger than the
        /// given size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormLocation2(object form, Point location)
        {
            ((Form)form).Location = location;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormMaximizeBox(object form, bool value)
        {
            ((Form)form).MaximizeBox = value;
        }
        /// <summary>
        /// Casts to Control rather than Form, so it accepts any control and behaves the same as
        /// SetControlName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormStartPosition(object form, FormStartPosition position)
        {
            ((Form)form).StartPosition = position;
        }
        /// <summary>
        /// Same body as SetControlTag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTagValue(object control, object tag)
        {
            ((Control)control).Tag = tag;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }
        /// <summary>
        /// A FormClosing handler can stop the close by setting the event's Cancel flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object form, object handler)
        {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }
        /// <summary>
        /// Suspend and resume calls nest, so each suspend needs one resume. Passing true runs the
        /// pending layout now; false only lifts the suspension and leaves layout to
        /// PerformControlLayout.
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
        internal static void ResumeContainerLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformContainerLayout(object control)
        {
            ((Control)control).PerformLayout();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeStartup()
        {
            // Forwards with no arguments to AppLauncher.StaticInitializer.Initialize.
            AppLauncher.StaticInitializer.Initialize();
        }
    }
}

/// <summary>
/// A value type, so assignment copies both coordinates; a default instance has X and Y both 0.
/// </summary>
internal struct Vector2D
{
    internal double X;
    internal double Y;
}
