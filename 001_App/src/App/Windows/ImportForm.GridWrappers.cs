/*
 * Wraps single Windows Forms operations as static methods that take their targets as object and
 * cast them to a grid, column, cell style, combo item collection, link label, form or control
 * type. The operations are property writes, property reads, event subscriptions, and layout and
 * initialization calls. Each method does one cast and one member access, so an argument of the
 * wrong type throws InvalidCastException at that call. NoInlining keeps each method a separate
 * call frame. The methods hold no state; callers pass values back in, for example a style object
 * to SetGridDefaultCellStyle or a row template to SetRowHeight, and finish with the layout and
 * EndInit calls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NativeHost;
namespace App.Windows
{
    internal partial class ImportForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// With DataGridViewTriState.True, text in cells using this style wraps onto more lines
        /// instead of being clipped. NotSet defers to an inherited style.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetCellWrapMode(object c, DataGridViewTriState d) {((DataGridViewCellStyle)c).WrapMode = d;}
/// <summary>
/// Replaces the grid's whole default style object rather than editing fields on the current one, so
/// d must be a DataGridViewCellStyle.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetGridDefaultCellStyle(object c, object d) {((DataGridView)c).DefaultCellStyle = (DataGridViewCellStyle)d;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetRowHeadersVisible(object c, bool d) {((DataGridView)c).RowHeadersVisible = d;}
/// <summary>
/// Returns the grid's live RowTemplate, not a copy. A later SetRowHeight on it affects rows the
/// grid creates afterwards, not rows already present.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetRowTemplate(object c) {return ((DataGridView)c).RowTemplate;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetRowHeight(object c, int d) {((DataGridViewRow)c).Height = d;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetGridScrollBars(object c, ScrollBars d) {((DataGridView)c).ScrollBars = d;}
/// <summary>
/// Uses += so handlers accumulate. Calling this twice with the same delegate makes it run twice per
/// value change.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddCellValueChangedHandler(object c, object d) {((DataGridView)c).CellValueChanged += (DataGridViewCellEventHandler)d;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetColumnHeaderText(object c, object d) {((DataGridViewColumn)c).HeaderText = (string)d;}
/// <summary>
/// Name is the key for looking up the column in the grid's Columns collection; HeaderText, set
/// separately, is only the caption shown.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetColumnName(object c, object d) {((DataGridViewColumn)c).Name = (string)d;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetColumnWidth(object c, int d) {((DataGridViewColumn)c).Width = d;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetComboColumnFlatStyle(object c, FlatStyle d) {((DataGridViewComboBoxColumn)c).FlatStyle = d;}
/// <summary>
/// Returns the column's live item collection, typed as object. It is meant to be passed to
/// AddComboItems.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetComboColumnItems(object c) {return ((DataGridViewComboBoxColumn)c).Items;}
/// <summary>
/// AddRange appends the entries of d in array order after any items already present; d must be an
/// object array.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddComboItems(object c, object d) {((DataGridViewComboBoxCell.ObjectCollection)c).AddRange((object[])d);}
/// <summary>
/// Resizable belongs to DataGridViewBand, so the same method works for both rows and columns.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetBandResizable(object c, DataGridViewTriState d) {((DataGridViewBand)c).Resizable = d;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetColumnSortMode(object c, DataGridViewColumnSortMode d) {((DataGridViewColumn)c).SortMode = d;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetColumnAutoSizeMode(object c, DataGridViewAutoSizeColumnMode d) {((DataGridViewColumn)c).AutoSizeMode = d;}
/// <summary>
/// Sets the same SortMode as SetColumnSortMode but casts to DataGridViewTextBoxColumn, so any other
/// column type throws here.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetTextColumnSortMode(object c, DataGridViewColumnSortMode d) {((DataGridViewTextBoxColumn)c).SortMode = d;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddLinkClickedHandler(object c, object d) {((LinkLabel)c).LinkClicked += (LinkLabelLinkClickedEventHandler)d;}
/// <summary>
/// Returns the resource accessor's result untyped; SetFormIcon casts its argument to Icon, so it
/// only accepts a value of that type.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetToolbarResource() {return swtoolbar.Properties.Resources.GIuJkLTTXfB();}
/// <summary>
/// AutoScaleDimensions is only used to rescale the form when AutoScaleMode matches the unit it was
/// measured in, so the two setters go together.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetAutoScaleDimensions(object c, SizeF d) {((ContainerControl)c).AutoScaleDimensions = d;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetAutoScaleMode(object c, AutoScaleMode d) {((ContainerControl)c).AutoScaleMode = d;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetClientSize(object c, Size d) {((Form)c).ClientSize = d;}
/// <summary>
/// Returns the control's live child collection; adding to it parents controls to c.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetControls(object c) {return ((Control)c).Controls;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetFormIcon(object c, object d) {((Form)c).Icon = (Icon)d;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetKeyPreview(object c, bool d) {((Form)c).KeyPreview = d;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlName2(object c, object d) {((Control)c).Name = (string)d;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetFormStartPosition(object c, FormStartPosition d) {((Form)c).StartPosition = d;}
/// <summary>
/// Tag accepts any object, including null; nothing here reads it back.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlTag(object c, object d) {((Control)c).Tag = d;}
/// <summary>
/// Both form event helpers add handlers with += and never remove them.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddFormLoadHandler(object c, object d) {((Form)c).Load += (EventHandler)d;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddFormClosingHandler(object c, object d) {((Form)c).FormClosing += (FormClosingEventHandler)d;}
/// <summary>
/// Passing true makes the control apply pending layout right away; false only lifts the suspension.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void ResumeControlLayout(object c, bool d) {((Control)c).ResumeLayout(d);}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void PerformControlLayout(object c) {((Control)c).PerformLayout();}
/// <summary>
/// Requires a target that implements ISupportInitialize, such as a DataGridView, and completes the
/// initialization that BeginInit opened.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void EndComponentInit(object c) {((System.ComponentModel.ISupportInitialize)c).EndInit();}
/// <summary>
/// Same body as ResumeControlLayout; the separate name only marks a form as the intended target.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void ResumeFormLayout(object c, bool d) {((Control)c).ResumeLayout(d);}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void PerformFormLayout(object c) {((Control)c).PerformLayout();}
/// <summary>
/// Calls Bootstrapper.Initialize with no arguments and passes nothing back to the caller.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void RunStartupTask() {StaticInitializer.Bootstrapper.Initialize();}
    }
}
