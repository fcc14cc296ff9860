/*
 * Wraps SolidWorks interop calls and Windows Forms member accesses in small static methods that
 * take their targets as object and cast them back to the concrete type before acting. The
 * SolidWorks group reads the selection manager and active view, creates notes, sets their balloon,
 * leader, text format and position, and transforms points with math objects. The Forms group
 * builds and wires the tree view, split container, tool strip, image list and labels, and attaches
 * event handlers. The methods keep no state of their own, so any order of calls is valid except
 * where the wrapped library imposes one. Each wrapper is marked NoInlining, so the JIT keeps it as
 * a separate call.
 */
using System;
using System.Web;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System.Runtime.CompilerServices;


namespace TreeEditor
{
	internal partial class MainForm : Form
	{
		/// <summary>
		/// Every helper below follows the same pattern: a wrong runtime type in an argument raises
		/// InvalidCastException at the cast. A null target gets past the cast but raises
		/// NullReferenceException on the member access.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectionManager(object modelDoc)
		{
			return ((IModelDoc2)modelDoc).SelectionManager;
		}

		/// <summary>
		/// Reports the current selection count, which callers can use as the bound when looping
		/// over GetSelectedObjectType and GetSelectedObject.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetSelectedObjectCount2(object selMgr)
		{
			return ((ISelectionMgr)selMgr).GetSelectedObjectCount();
		}

		/// <summary>
		/// index and mark are passed unchanged to GetSelectedObjectType3, so they follow the same
		/// convention as the calls in GetSelectedObject.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetSelectedObjectType(object selMgr, int index, int mark)
		{
			return ((ISelectionMgr)selMgr).GetSelectedObjectType3(index, mark);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedObject(object selMgr, int index, int mark)
		{
			return ((ISelectionMgr)selMgr).GetSelectedObject6(index, mark);
		}

		/// <summary>
		/// The title comes back as object; callers cast it to string themselves.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetModelTitle(object modelDoc)
		{
			return ((IModelDoc2)modelDoc).GetTitle();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNoteText(object note)
		{
			return ((INote)note).GetText();
		}

		/// <summary>
		/// Both arguments are cast to string, so a null text or header is passed through as null
		/// rather than rejected. Shows a modal box with only an OK button and returns the result
		/// once the box is closed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object text, object sHeader)
		{
			return MessageBox.Show((string)text, (string)sHeader);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetCurrentTime()
		{
			return DateTime.Now;
		}

		/// <summary>
		/// Returns the live item collection rather than a copy, so items added through AddComboItem
		/// appear in the combo box immediately.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetComboItems(object cb)
		{
			return ((ComboBox)cb).Items;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddComboItem(object items, object item)
		{
			// Returns the zero-based index at which the item landed. For example, adding to a
			// collection that already holds two items returns 2 on an unsorted combo box.
			return ((ComboBox.ObjectCollection)items).Add(item);
		}

		/// <summary>
		/// Blocks until the form closes and returns the DialogResult set by that form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowFormDialog(object form)
		{
			return ((Form)form).ShowDialog();
		}

		/// <summary>
		/// Looks a node up by its key (its Name) among the direct children of this collection only;
		/// when no node has that key, the result is null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTreeNodeByKey(object nodes, object key)
		{
			return ((TreeNodeCollection)nodes)[(string)key];
		}

		/// <summary>
		/// Returns the newly created TreeNode, so callers can add children to it with another
		/// AddTreeNode call on its Nodes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AddTreeNode(object nodes, object key, object text, int imageIndex, int selectedImageIndex)
		{
			return ((TreeNodeCollection)nodes).Add((string)key, (string)text, imageIndex, selectedImageIndex);
		}

		/// <summary>
		/// The result is the note object that GetNoteAnnotation, SetNoteAngle and SetNoteBalloon
		/// then take as their first argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object InsertNote2(object modelDoc, object sNote)
		{
			return ((IModelDoc2)modelDoc).InsertNote((string)sNote);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNoteAngle(object note, double angle)
		{
			((INote)note).Angle = angle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SetNoteBalloon(object note, int leaderCount, int leaderStyle)
		{
			return ((INote)note).SetBalloon(leaderCount, leaderStyle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNoteAnnotation(object note)
		{
			return ((INote)note).GetAnnotation();
		}

		/// <summary>
		/// Turns the bool result of SetLeader2 into an int: true gives 1 and false gives 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int SetAnnotationLeader(object ann, bool bShortHoriz, int io_style, bool bDraw, bool bJog, bool bZ, bool bDash)
		{
			return ((IAnnotation)ann).SetLeader2(bShortHoriz, io_style, bDraw, bJog, bZ, bDash) ? 1 : 0;
		}

		/// <summary>
		/// The text format comes back as object. It can be changed with SetLineSpacing and
		/// SetTypeFaceName and then passed as the tf argument of SetAnnotationTextFormat.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUserPreferenceTextFormat2(object modelDoc, int linetype)
		{
			return ((IModelDoc2)modelDoc).GetUserPreferenceTextFormat(linetype);
		}

		/// <summary>
		/// Parses using the current thread culture, so "1.5" and "1,5" parse differently depending
		/// on regional settings. A null string gives 0, and text that is not a number throws
		/// FormatException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ConvertToDouble(object value)
		{
			return Convert.ToDouble((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLineSpacing(object tf, double value)
		{
			((ITextFormat)tf).LineSpacing = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTypeFaceName(object tf, object value)
		{
			((ITextFormat)tf).TypeFaceName = (string)value;
		}

		/// <summary>
		/// Applies the text format tf to the annotation; which and bUseDoc are handed to
		/// SetTextFormat without change, and its success flag is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SetAnnotationTextFormat(object ann, int which, bool bUseDoc, object tf)
		{
			return ((IAnnotation)ann).SetTextFormat(which, bUseDoc, tf);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetActiveView(object modelDoc)
		{
			return ((IModelDoc2)modelDoc).IActiveView;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetViewMouse(object view)
		{
			return ((IModelView)view).GetMouse();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMathUtility2(object app)
		{
			return ((ISldWorks)app).GetMathUtility();
		}

		/// <summary>
		/// With GetInverseTransform, CreateMathPoint and MultiplyPointTransform, this transform
		/// lets a point be carried through the inverse of the view transform and read back with
		/// GetPointArrayData.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetViewTransform(object view)
		{
			return ((IModelView)view).Transform;
		}

		/// <summary>
		/// The Remove and Add helpers come in pairs for MouseMoveNotify and MouseLBtnDownNotify. A
		/// handler object must be the matching delegate type, or the cast throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RemoveMouseMoveHandler(object sender, object handler)
		{
			((DMouseEvents_Event)sender).MouseMoveNotify -= (DMouseEvents_MouseMoveNotifyEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RemoveMouseLeftDownHandler(object sender, object handler)
		{
			((DMouseEvents_Event)sender).MouseLBtnDownNotify -= (DMouseEvents_MouseLBtnDownNotifyEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddMouseMoveHandler(object sender, object handler)
		{
			((DMouseEvents_Event)sender).MouseMoveNotify += (DMouseEvents_MouseMoveNotifyEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddMouseLeftDownHandler(object sender, object handler)
		{
			((DMouseEvents_Event)sender).MouseLBtnDownNotify += (DMouseEvents_MouseLBtnDownNotifyEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseWindow(object form)
		{
			((Form)form).Close();
		}

		/// <summary>
		/// Lowercases using the current culture, so the result for some letters can depend on
		/// regional settings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToLowerText(object text)
		{
			return ((string)text).ToLower();
		}

		/// <summary>
		/// Returns -1 when the character is absent. For "part.sldprt" and '.', it returns 4.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int FindLastCharIndex(object text, char c)
		{
			return ((string)text).LastIndexOf(c);
		}

		/// <summary>
		/// Keeps only the characters before index. For "part.sldprt" with index 4, the result is
		/// "part". A negative index, such as the -1 that FindLastCharIndex returns when the
		/// character is missing, throws ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object RemoveCharsFrom(object s, int index)
		{
			return ((string)s).Remove(index);
		}

		/// <summary>
		/// Hands the string to GetDisplayWidth on the ComObjectReleaser passed as map and returns
		/// that int unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int LookupIndex(object map, object part)
		{
			return ((ComHelpers.ComObjectReleaser)map).GetDisplayWidth((string)part);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetLineSpacing(object textFormat)
		{
			return ((ITextFormat)textFormat).LineSpacing;
		}

		/// <summary>
		/// SetAnnotationPosition2 and SetAnnotationPosition both take x, y and z and return the
		/// success flag of the SolidWorks call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SetAnnotationPosition2(object annPos2, double x, double y, double z)
		{
			return ((IAnnotation)annPos2).SetPosition2(x, y, z);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SetAnnotationPosition(object annPos, double x, double y, double z)
		{
			return ((IAnnotation)annPos).SetPosition(x, y, z);
		}

		/// <summary>
		/// point is handed to CreatePoint as given; the result is a math point that
		/// MultiplyPointTransform can work on.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateMathPoint(object mathUtil, object point)
		{
			return ((IMathUtility)mathUtil).CreatePoint(point);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetInverseTransform(object transform)
		{
			return ((IMathTransform)transform).Inverse();
		}

		/// <summary>
		/// The transform argument must really be a MathTransform, because the cast here is to the
		/// class type and not to the interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object MultiplyPointTransform(object pointTransform, object transform)
		{
			return ((IMathPoint)pointTransform).MultiplyTransform((MathTransform)transform);
		}

		/// <summary>
		/// Returns the coordinates of the point as an object; the caller casts it to an array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPointArrayData(object pointTransform)
		{
			return ((IMathPoint)pointTransform).ArrayData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFontFromDialog(object dialog)
		{
			return ((FontDialog)dialog).Font;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFontName(object font)
		{
			return ((Font)font).Name;
		}

		/// <summary>
		/// Calls the form's protected Dispose(bool). Passing true also releases managed components,
		/// while false releases only unmanaged resources.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeForm(object form, bool disposing)
		{
			((MainForm)form).Dispose(disposing);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		/// <summary>
		/// Layout stays suspended until ResumeLayout is called on the same control. Suspensions
		/// nest, so each call needs its own matching resume.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSplitPanel1(object sc)
		{
			return ((SplitContainer)sc).Panel1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSplitPanel2(object sc)
		{
			return ((SplitContainer)sc).Panel2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendLayoutOf(object control)
		{
			((Control)control).SuspendLayout();
		}

		/// <summary>
		/// Returns the live child collection that AddControlToCollection adds to. Adding a control
		/// there also removes it from its previous parent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlsCollection(object control)
		{
			return ((Control)control).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControlToCollection(object cc, object control)
		{
			((Control.ControlCollection)cc).Add((Control)control);
		}

		/// <summary>
		/// Setting Dock to anything other than None clears Anchor, and SetControlAnchor clears Dock
		/// in turn, so the value set last wins.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlDock(object c, DockStyle ds)
		{
			((Control)c).Dock = ds;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlLocation(object control, Point value)
		{
			((Control)control).Location = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlMargin(object control, Padding value)
		{
			((Control)control).Margin = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object c, object name)
		{
			((Control)c).Name = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlSize(object c, Size size)
		{
			((Control)c).Size = size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlTabIndex(object c, int index)
		{
			((Control)c).TabIndex = index;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitContainerDock(object sc, DockStyle ds)
		{
			((SplitContainer)sc).Dock = ds;
		}

		/// <summary>
		/// The distance must fit between Panel1MinSize and the container size minus Panel2MinSize,
		/// or the setter throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitterDistance(object sc, int distance)
		{
			((SplitContainer)sc).SplitterDistance = distance;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitterWidth(object sc, int width)
		{
			((SplitContainer)sc).SplitterWidth = width;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTreeViewBorderStyle(object tv, BorderStyle bs)
		{
			((TreeView)tv).BorderStyle = bs;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlContextMenu(object c, object cms)
		{
			((Control)c).ContextMenuStrip = (ContextMenuStrip)cms;
		}

		/// <summary>
		/// ImageIndex and SelectedImageIndex refer to positions in the list set by
		/// SetTreeViewImageList.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTreeViewImageIndex(object tv, int index)
		{
			((TreeView)tv).ImageIndex = index;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTreeViewImageList(object tv, object il)
		{
			((TreeView)tv).ImageList = (ImageList)il;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTreeViewItemHeight(object tv, int height)
		{
			((TreeView)tv).ItemHeight = height;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTreeViewSelectedImageIndex(object tv, int index)
		{
			((TreeView)tv).SelectedImageIndex = index;
		}

		/// <summary>
		/// Handlers are added and never removed here, so calling one of these twice with the same
		/// handler makes it run twice per event.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControlDoubleClickHandler(object c, object handler)
		{
			((Control)c).MouseDoubleClick += (MouseEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddTreeViewAfterLabelEditHandler(object tv, object handler)
		{
			((TreeView)tv).AfterLabelEdit += (NodeLabelEditEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControlMouseDownHandler(object c, object handler)
		{
			((Control)c).MouseDown += (MouseEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControlKeyUpHandler(object c, object handler)
		{
			((Control)c).KeyUp += (KeyEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolStripItems(object ts)
		{
			return ((ToolStrip)ts).Items;
		}

		/// <summary>
		/// range must be an actual ToolStripItem array, not just an object array holding items, for
		/// the cast to succeed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddToolStripItemRange(object items, object range)
		{
			((ToolStripItemCollection)items).AddRange((ToolStripItem[])range);
		}

		/// <summary>
		/// Returns null when the resource manager holds no resource with that name.
		/// SetToolStripItemImage then casts that null to Image without error.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceObject(object rm, object name)
		{
			return ((ResourceManager)rm).GetObject((string)name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemImage(object item, object image)
		{
			((ToolStripItem)item).Image = (Image)image;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemName(object item, object name)
		{
			((ToolStripItem)item).Name = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemSize(object item, Size size)
		{
			((ToolStripItem)item).Size = size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemText(object item, object text)
		{
			((ToolStripItem)item).Text = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemToolTip(object item, object tip)
		{
			((ToolStripItem)item).ToolTipText = (string)tip;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddToolStripItemClickHandler(object item, object handler)
		{
			((ToolStripItem)item).Click += (EventHandler)handler;
		}

		/// <summary>
		/// Assigning a stream replaces every image in the list with those decoded from the
		/// streamer. Index-based key names should therefore be set afterwards with SetImageKeyName.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImageListStreamer(object il, object streamer)
		{
			((ImageList)il).ImageStream = (ImageListStreamer)streamer;
		}

		/// <summary>
		/// Used as the value for SetImageListTransparentColor and SetToolStripBackColor style
		/// setters that take a Color.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetTransparentColor()
		{
			return Color.Transparent;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImageListTransparentColor(object il, Color color)
		{
			((ImageList)il).TransparentColor = color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetImageListImages(object il)
		{
			return ((ImageList)il).Images;
		}

		/// <summary>
		/// index must be below the current image count, or SetKeyName throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImageKeyName(object images, int index, object value)
		{
			((ImageList.ImageCollection)images).SetKeyName(index, (string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripBackColor(object ts, Color c)
		{
			((ToolStrip)ts).BackColor = c;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlPadding(object control, Padding value)
		{
			((Control)control).Padding = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemPadding(object item, Padding p)
		{
			((ToolStripItem)item).Padding = p;
		}

		/// <summary>
		/// Alignment places the item at the head or tail end of its tool strip; the setting applies
		/// only to items placed directly on a tool strip.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemAlignment(object item, ToolStripItemAlignment alignment)
		{
			((ToolStripItem)item).Alignment = alignment;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemDisplayStyle(object item, ToolStripItemDisplayStyle ds)
		{
			((ToolStripItem)item).DisplayStyle = ds;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripTextBoxBorderStyle(object tb, BorderStyle bs)
		{
			((ToolStripTextBox)tb).BorderStyle = bs;
		}

		/// <summary>
		/// Subscribes to KeyUp on a hosted tool strip control such as a ToolStripTextBox.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddToolStripHostKeyUpHandler(object h, object handler)
		{
			((ToolStripControlHost)h).KeyUp += (KeyEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonUseVisualStyleBackColor(object b, bool value)
		{
			((ButtonBase)b).UseVisualStyleBackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControlClickHandler(object c, object handler)
		{
			((Control)c).Click += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlAnchor(object c, AnchorStyles anchor)
		{
			((Control)c).Anchor = anchor;
		}

		/// <summary>
		/// Reads an image from the generated Resources class of the swtoolbar project; callers can
		/// pass it to SetLabelImage or SetToolStripItemImage.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolbarResourceImage()
		{
			return swtoolbar.Properties.Resources.tWINFP7hZZ8();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLabelImage(object l, object image)
		{
			((Label)l).Image = (Image)image;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLabelImageAlign(object l, System.Drawing.ContentAlignment ca)
		{
			((Label)l).ImageAlign = ca;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLabelTabStop(object l, bool value)
		{
			((Label)l).TabStop = value;
		}

		/// <summary>
		/// Raised when a link area of the LinkLabel is clicked, not on other clicks on the label.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLinkLabelClickedHandler(object ll, object handler)
		{
			((LinkLabel)ll).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
		}
	}
}
