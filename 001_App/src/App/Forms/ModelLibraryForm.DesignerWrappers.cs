using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace App.Forms
{
	internal partial class ModelLibraryForm : global::System.Windows.Forms.Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object c, object d)
		{
			((Control.ControlCollection)c).Add((Control)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackgroundImageLayout(object c, ImageLayout d)
		{
			((Control)c).BackgroundImageLayout = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonUseVisualStyleBackColor(object c, bool d)
		{
			((ButtonBase)c).UseVisualStyleBackColor = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRadioButtonTabStop(object c, bool d)
		{
			((RadioButton)c).TabStop = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddRadioButtonCheckedChanged(object c, object d)
		{
			((RadioButton)c).CheckedChanged += (EventHandler)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Color MakeColorFromArgb(int c, int d, int e)
		{
			return global::System.Drawing.Color.FromArgb(c, d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlBackColor(object c, global::System.Drawing.Color d)
		{
			((Control)c).BackColor = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonFlatStyle(object c, FlatStyle d)
		{
			((ButtonBase)c).FlatStyle = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControlClick(object c, object d)
		{
			((Control)c).Click += (EventHandler)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddCheckBoxCheckedChanged(object c, object d)
		{
			((CheckBox)c).CheckedChanged += (EventHandler)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetListControlFormattingEnabled(object c, bool d)
		{
			((ListControl)c).FormattingEnabled = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetComboBoxItems(object c)
		{
			return ((ComboBox)c).Items;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddComboBoxItemsRange(object c, object d)
		{
			((ComboBox.ObjectCollection)c).AddRange((object[])d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPictureBoxSizeMode(object c, PictureBoxSizeMode d)
		{
			((PictureBox)c).SizeMode = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPictureBoxTabIndex(object c, int d)
		{
			((PictureBox)c).TabIndex = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPictureBoxTabStop(object c, bool d)
		{
			((PictureBox)c).TabStop = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetScrollableControlAutoScroll(object c, bool d)
		{
			((ScrollableControl)c).AutoScroll = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlDock(object c, DockStyle d)
		{
			((Control)c).Dock = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControlMouseMove(object c, object d)
		{
			((Control)c).MouseMove += (MouseEventHandler)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlFont(object c, object d)
		{
			((Control)c).Font = (global::System.Drawing.Font)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Color GetRedColor()
		{
			return global::System.Drawing.Color.Red;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlForeColor(object c, global::System.Drawing.Color d)
		{
			((Control)c).ForeColor = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Color GetBlueColor()
		{
			return global::System.Drawing.Color.Blue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewAllowUserToAddRows(object c, bool d)
		{
			((DataGridView)c).AllowUserToAddRows = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewAllowUserToDeleteRows(object c, bool d)
		{
			((DataGridView)c).AllowUserToDeleteRows = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewAllowUserToResizeRows(object c, bool d)
		{
			((DataGridView)c).AllowUserToResizeRows = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Color GetAliceBlueColor()
		{
			return global::System.Drawing.Color.AliceBlue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewBackgroundColor(object c, global::System.Drawing.Color d)
		{
			((DataGridView)c).BackgroundColor = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewBorderStyle(object c, BorderStyle d)
		{
			((DataGridView)c).BorderStyle = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewColumnHeadersBorderStyle(object c, DataGridViewHeaderBorderStyle d)
		{
			((DataGridView)c).ColumnHeadersBorderStyle = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewCellStyleAlignment(object c, DataGridViewContentAlignment d)
		{
			((DataGridViewCellStyle)c).Alignment = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Color GetSystemControlColor()
		{
			return global::System.Drawing.SystemColors.Control;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewCellStyleBackColor(object c, global::System.Drawing.Color d)
		{
			((DataGridViewCellStyle)c).BackColor = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewCellStyleFont(object c, object d)
		{
			((DataGridViewCellStyle)c).Font = (global::System.Drawing.Font)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Color GetSystemWindowTextColor()
		{
			return global::System.Drawing.SystemColors.WindowText;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewCellStyleForeColor(object c, global::System.Drawing.Color d)
		{
			((DataGridViewCellStyle)c).ForeColor = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewCellStylePadding(object c, Padding d)
		{
			((DataGridViewCellStyle)c).Padding = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Color GetSystemHighlightColor()
		{
			return global::System.Drawing.SystemColors.Highlight;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewCellStyleSelectionBackColor(object c, global::System.Drawing.Color d)
		{
			((DataGridViewCellStyle)c).SelectionBackColor = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Color GetSystemHighlightTextColor()
		{
			return global::System.Drawing.SystemColors.HighlightText;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewCellStyleSelectionForeColor(object c, global::System.Drawing.Color d)
		{
			((DataGridViewCellStyle)c).SelectionForeColor = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewCellStyleWrapMode(object c, DataGridViewTriState d)
		{
			((DataGridViewCellStyle)c).WrapMode = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewColumnHeadersDefaultCellStyle(object c, object d)
		{
			((DataGridView)c).ColumnHeadersDefaultCellStyle = (DataGridViewCellStyle)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewColumnHeadersHeight(object c, int d)
		{
			((DataGridView)c).ColumnHeadersHeight = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewColumnHeadersHeightSizeMode(object c, DataGridViewColumnHeadersHeightSizeMode d)
		{
			((DataGridView)c).ColumnHeadersHeightSizeMode = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDataGridViewColumns(object c)
		{
			return ((DataGridView)c).Columns;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddDataGridViewColumnRange(object c, object d)
		{
			((DataGridViewColumnCollection)c).AddRange((DataGridViewColumn[])d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultCursor()
		{
			return Cursors.Default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlCursor(object c, object d)
		{
			((Control)c).Cursor = (Cursor)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Color GetSystemWindowColor()
		{
			return global::System.Drawing.SystemColors.Window;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Color GetSystemControlTextColor()
		{
			return global::System.Drawing.SystemColors.ControlText;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewDefaultCellStyle(object c, object d)
		{
			((DataGridView)c).DefaultCellStyle = (DataGridViewCellStyle)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewGridColor(object c, global::System.Drawing.Color d)
		{
			((DataGridView)c).GridColor = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlMargin(object c, Padding d)
		{
			((Control)c).Margin = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewMultiSelect(object c, bool d)
		{
			((DataGridView)c).MultiSelect = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewRowHeadersBorderStyle(object c, DataGridViewHeaderBorderStyle d)
		{
			((DataGridView)c).RowHeadersBorderStyle = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewRowHeadersVisible(object c, bool d)
		{
			((DataGridView)c).RowHeadersVisible = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewRowHeadersWidth(object c, int d)
		{
			((DataGridView)c).RowHeadersWidth = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewRowsDefaultCellStyle(object c, object d)
		{
			((DataGridView)c).RowsDefaultCellStyle = (DataGridViewCellStyle)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDataGridViewRowTemplate(object c)
		{
			return ((DataGridView)c).RowTemplate;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewRowHeight(object c, int d)
		{
			((DataGridViewRow)c).Height = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewScrollBars(object c, ScrollBars d)
		{
			((DataGridView)c).ScrollBars = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewColumnAutoSizeMode(object c, DataGridViewAutoSizeColumnMode d)
		{
			((DataGridViewColumn)c).AutoSizeMode = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewColumnFillWeight(object c, float d)
		{
			((DataGridViewColumn)c).FillWeight = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewColumnHeaderText(object c, object d)
		{
			((DataGridViewColumn)c).HeaderText = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewColumnName(object c, object d)
		{
			((DataGridViewColumn)c).Name = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewTextBoxColumnSortMode(object c, DataGridViewColumnSortMode d)
		{
			((DataGridViewTextBoxColumn)c).SortMode = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetContainerControlAutoScaleDimensions(object c, global::System.Drawing.SizeF d)
		{
			((ContainerControl)c).AutoScaleDimensions = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetContainerControlAutoScaleMode(object c, AutoScaleMode d)
		{
			((ContainerControl)c).AutoScaleMode = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormClientSize(object c, global::System.Drawing.Size d)
		{
			((global::System.Windows.Forms.Form)c).ClientSize = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlControls(object c)
		{
			return ((Control)c).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object c, object d)
		{
			((Control)c).Name = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlTag2(object c, object d)
		{
			((Control)c).Tag = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddFormLoad(object c, object d)
		{
			((global::System.Windows.Forms.Form)c).Load += (EventHandler)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object c, bool d)
		{
			((Control)c).ResumeLayout(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object c)
		{
			((Control)c).PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndSupportInit(object c)
		{
			((ISupportInitialize)c).EndInit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayoutAgain(object c, bool d)
		{
			((Control)c).ResumeLayout(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunStartupSequence()
		{
			NativeHost.StaticInitializer.Initialize();
		}
	}
}
