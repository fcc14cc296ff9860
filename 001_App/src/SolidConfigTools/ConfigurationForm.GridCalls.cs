/*
 * Static helpers each take a loosely typed object, cast it to a specific Windows Forms type (grid,
 * column, band, picture box, button, text box, form, container), and then set one property, attach
 * one event handler or return one value. A wrong argument type throws InvalidCastException at the
 * cast, before anything is changed. The helpers keep no state of their own, so call order matters
 * only where Windows Forms pairs calls, such as a layout suspend before a resume or BeginInit
 * before EndInit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DiagnosticsLogging;
using DocumentAutomation;
using DrawingDocs;
using EmbeddedResources;
using StringResources;
using SwToolbar;

namespace SolidConfigTools
{
internal partial class ConfigurationForm : Form
{
/// <summary>
/// newColumns must be an actual DataGridViewColumn[] array, since a List or other sequence fails
/// the cast; AddRange appends the columns in array order.
/// </summary>
internal static void AddColumns(object columns, object newColumns)
{
((DataGridViewColumnCollection)columns).AddRange((DataGridViewColumn[])newColumns);
}
/// <summary>
/// The Cursor is returned boxed as object, so callers cast it back before use.
/// </summary>
internal static object GetDefaultCursor()
{
return Cursors.Default;
}
internal static Color GetWindowColor()
{
return SystemColors.Window;
}
internal static Color GetControlTextColor()
{
return SystemColors.ControlText;
}
internal static void SetDefaultCellStyle(object grid, object style)
{
((DataGridView)grid).DefaultCellStyle = (DataGridViewCellStyle)style;
}
/// <summary>
/// The three-argument FromArgb gives an opaque colour with alpha 255, and each component must be
/// 0–255 or it throws; for example, MakeColor(240, 248, 255) yields the same RGB as GetAliceBlue.
/// </summary>
internal static Color MakeColor(int red, int green, int blue)
{
return Color.FromArgb(red, green, blue);
}
internal static void SetGridColor(object grid, Color color)
{
((DataGridView)grid).GridColor = color;
}
internal static void SetMultiSelect(object grid, bool value)
{
((DataGridView)grid).MultiSelect = value;
}
internal static void SetRowHeadersBorderStyle(object grid, DataGridViewHeaderBorderStyle borderStyle)
{
((DataGridView)grid).RowHeadersBorderStyle = borderStyle;
}
internal static void SetRowHeadersVisible(object grid, bool value)
{
((DataGridView)grid).RowHeadersVisible = value;
}
internal static void SetRowHeadersWidth(object grid, int width)
{
((DataGridView)grid).RowHeadersWidth = width;
}
internal static Color GetAliceBlue()
{
return Color.AliceBlue;
}
internal static void SetRowsDefaultCellStyle(object grid, object style)
{
((DataGridView)grid).RowsDefaultCellStyle = (DataGridViewCellStyle)style;
}
/// <summary>
/// This returns the grid's own template row rather than a copy, so passing it to SetRowHeight
/// changes the height of rows the grid creates afterwards.
/// </summary>
internal static object GetRowTemplate(object grid)
{
return ((DataGridView)grid).RowTemplate;
}
internal static void SetRowHeight(object row, int height)
{
((DataGridViewRow)row).Height = height;
}
internal static void SetScrollBars(object grid, ScrollBars scrollBars)
{
((DataGridView)grid).ScrollBars = scrollBars;
}
/// <summary>
/// handler must really be a DataGridViewRowEventHandler, because a delegate of another type with
/// the same signature fails the cast. Each call adds one more subscription, so calling this twice
/// runs the handler twice per event.
/// </summary>
internal static void AddRowHeightChangedHandler(object grid, object handler)
{
((DataGridView)grid).RowHeightChanged += (DataGridViewRowEventHandler)handler;
}
internal static void SetColumnAutoSizeMode(object column, DataGridViewAutoSizeColumnMode mode)
{
((DataGridViewColumn)column).AutoSizeMode = mode;
}
/// <summary>
/// Fill weights count only for columns whose AutoSizeMode is Fill, and they act as ratios: weights
/// 30 and 70 split the width the fill columns share 3 to 7. A weight of zero or less is rejected.
/// </summary>
internal static void SetColumnFillWeight(object column, float weight)
{
((DataGridViewColumn)column).FillWeight = weight;
}
internal static void SetColumnHeaderText(object column, object text)
{
((DataGridViewColumn)column).HeaderText = (string)text;
}
internal static void SetColumnName(object column, object name)
{
((DataGridViewColumn)column).Name = (string)name;
}
internal static void SetAllowUserToAddRows(object grid, bool value)
{
((DataGridView)grid).AllowUserToAddRows = value;
}
internal static void SetAllowUserToDeleteRows(object grid, bool value)
{
((DataGridView)grid).AllowUserToDeleteRows = value;
}
internal static void SetGridReadOnly(object grid, bool value)
{
((DataGridView)grid).ReadOnly = value;
}
internal static void AddCellDoubleClickHandler(object grid, object handler)
{
((DataGridView)grid).CellDoubleClick += (DataGridViewCellEventHandler)handler;
}
/// <summary>
/// DataGridViewBand is the base of both rows and columns, so this helper and SetBandResizable
/// accept either kind.
/// </summary>
internal static void SetBandReadOnly(object band, bool value)
{
((DataGridViewBand)band).ReadOnly = value;
}
internal static void SetBandResizable(object band, DataGridViewTriState value)
{
((DataGridViewBand)band).Resizable = value;
}
internal static void SetColumnSortMode(object column, DataGridViewColumnSortMode mode)
{
((DataGridViewColumn)column).SortMode = mode;
}
internal static void SetColumnWidth(object column, int width)
{
((DataGridViewColumn)column).Width = width;
}
internal static void SetPictureSizeMode(object picture, PictureBoxSizeMode mode)
{
((PictureBox)picture).SizeMode = mode;
}
internal static void SetPictureTabIndex(object picture, int index)
{
((PictureBox)picture).TabIndex = index;
}
internal static void SetPictureTabStop(object picture, bool value)
{
((PictureBox)picture).TabStop = value;
}
/// <summary>
/// ButtonBase covers Button, CheckBox and RadioButton alike, so image settings work on any of them.
/// </summary>
internal static void SetButtonImage(object button, object image)
{
((ButtonBase)button).Image = (Image)image;
}
internal static void SetButtonImageAlign(object button, ContentAlignment alignment)
{
((ButtonBase)button).ImageAlign = alignment;
}
internal static void SetButtonTextImageRelation(object button, TextImageRelation relation)
{
((ButtonBase)button).TextImageRelation = relation;
}
internal static void SetAllowDrop(object control, bool value)
{
((Control)control).AllowDrop = value;
}
internal static void SetAutoSize(object control, bool value)
{
((Control)control).AutoSize = value;
}
internal static void AddMouseDoubleClickHandler(object control, object handler)
{
((Control)control).MouseDoubleClick += (MouseEventHandler)handler;
}
/// <summary>
/// Resources are handed out as object, and SetButtonImage casts them back to Image.
/// </summary>
internal static object GetToolbarIconA()
{
return swtoolbar.Properties.Resources.ToolbarIconA;
}
internal static object GetToolbarIconB()
{
return swtoolbar.Properties.Resources.ToolbarIconB;
}
internal static object GetToolbarIconC()
{
return swtoolbar.Properties.Resources.ToolbarIconC;
}
/// <summary>
/// TextBoxBase lets this accept both TextBox and RichTextBox.
/// </summary>
internal static void SetTextBoxBorderStyle(object textBox, BorderStyle borderStyle)
{
((TextBoxBase)textBox).BorderStyle = borderStyle;
}
internal static void AddKeyUpHandler(object control, object handler)
{
((Control)control).KeyUp += (KeyEventHandler)handler;
}
internal static void SetRadioButtonTabStop(object radioButton, bool value)
{
((RadioButton)radioButton).TabStop = value;
}
internal static void AddRadioCheckedChangedHandler(object radioButton, object handler)
{
((RadioButton)radioButton).CheckedChanged += (EventHandler)handler;
}
internal static object GetToolbarIconD()
{
return swtoolbar.Properties.Resources.ToolbarIconD;
}
/// <summary>
/// Windows Forms compares these design-time dimensions with the current ones to get the scale
/// factor that AutoScaleMode applies.
/// </summary>
internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
{
((ContainerControl)container).AutoScaleDimensions = dimensions;
}
internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
{
((ContainerControl)container).AutoScaleMode = mode;
}
internal static void SetClientSize(object form, Size size)
{
((Form)form).ClientSize = size;
}
/// <summary>
/// This returns the control's live collection, so adding a control to it makes that control a
/// child.
/// </summary>
internal static object GetControls2(object control)
{
return ((Control)control).Controls;
}
internal static void SetControlName(object control, object name)
{
((Control)control).Name = (string)name;
}
internal static void AddFormClosingHandler(object form, object handler)
{
((Form)form).FormClosing += (FormClosingEventHandler)handler;
}
internal static void AddLoadHandler(object form, object handler)
{
((Form)form).Load += (EventHandler)handler;
}
/// <summary>
/// The call needs an earlier SuspendLayout on the same control; passing true runs any pending
/// layout at once.
/// </summary>
internal static void ResumeControlLayout(object control, bool performLayout)
{
((Control)control).ResumeLayout(performLayout);
}
internal static void PerformControlLayout(object control)
{
((Control)control).PerformLayout();
}
/// <summary>
/// This ends a BeginInit batch on a component such as a DataGridView or PictureBox, and any object
/// that does not implement ISupportInitialize fails the cast.
/// </summary>
internal static void EndComponentInit(object component)
{
((ISupportInitialize)component).EndInit();
}
/// <summary>
/// The body matches ResumeControlLayout, so the same pairing with SuspendLayout applies here.
/// </summary>
internal static void ResumeControlLayoutAlt(object control, bool performLayout)
{
((Control)control).ResumeLayout(performLayout);
}
internal static void PerformControlLayoutAlt(object control)
{
((Control)control).PerformLayout();
}
/// <summary>
/// This helper does nothing but pass the call on to EmbeddedResourceLoader.EnsureInitialized.
/// </summary>
internal static void RunStartupInit()
{
EmbeddedResourceLoader.EnsureInitialized();
}
}
}
