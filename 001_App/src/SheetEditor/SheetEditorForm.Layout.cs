using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TreeXmlExport;

namespace SheetEditor
{
	// The form's layout (its InitializeComponent), written from the fields and handlers the form's code uses: the grid, the
	// edit toolbar (file, sheet, row and column actions, the current sheet's name and the column list box), the edit context
	// menu (the same column actions plus the fill and flag column items) and the view context menu (move column left/right).
	// The captions are the form's own text fields, in their order. Rows are added with the insert-row action (the grid shows
	// no new-row line, which Mono's grid can't keep while it rebinds with the all-cells column sizing Load sets). Also the
	// sheet loading its handlers call (LoadFile) and the DataSet constructor its caller (App.ConfigEditor) uses.
	internal partial class SheetEditorForm
	{
		internal SheetEditorForm(string path, bool readOnly, bool editable, bool saveOnClose, bool allowSorting, DataSet dataSet, string sheetName)
			: this(path, readOnly, editable, saveOnClose, allowSorting)
		{
			ShowSheets(dataSet, sheetName);
		}

		/// <summary>
		/// Reads the file's sheets (an empty path asks for a file) and shows the first one.
		/// </summary>
		private void LoadFile(string path)
		{
			if (path.Length == 0)
			{
				using (OpenFileDialog dialog = new OpenFileDialog())
				{
					dialog.Filter = "XML|*.xml|*.*|*.*";
					if (dialog.ShowDialog() != DialogResult.OK)
					{
						return;
					}
					path = dialog.FileName;
				}
			}
			DataSet dataSet = (DataSet)TreeExportHelper.LoadDataSet(path);
			if (dataSet == null)
			{
				return;
			}
			filePath = path;
			ShowSheets(dataSet, "");
		}

		/// <summary>
		/// Keeps every sheet of the set in the sheet list and shows the named one (the first when no sheet has that name).
		/// </summary>
		private void ShowSheets(DataSet dataSet, string sheetName)
		{
			if (dataSet == null || dataSet.Tables.Count == 0)
			{
				return;
			}
			tables = new List<DataTable>();
			DataTable shown = dataSet.Tables[0];
			foreach (DataTable table in dataSet.Tables)
			{
				tables.Add(table);
				if (table.TableName == sheetName)
				{
					shown = table;
				}
			}
			dataGridView.DataSource = null;
			dataGridView.Columns.Clear();
			dataGridView.DataSource = shown;
			sheetNameItem.Text = shown.TableName;
		}

		private ToolStripMenuItem MenuItem(string text, EventHandler handler)
		{
			ToolStripMenuItem item = new ToolStripMenuItem(text);
			item.Click += handler;
			return item;
		}

		private ToolStripButton ToolButton(string text, EventHandler handler)
		{
			ToolStripButton button = new ToolStripButton(text);
			button.DisplayStyle = ToolStripItemDisplayStyle.Text;
			button.Click += handler;
			return button;
		}

		private void InitializeComponent()
		{
			components = new Container();
			dataGridView = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.CellSelect };
			ToolStrip toolbar = new ToolStrip { Dock = DockStyle.Top };
			editToolbar = toolbar;
			sheetNameItem = new ToolStripLabel();
			columnListItem = new ToolStripTextBox { Size = new Size(160, 25) };
			toolbar.Items.AddRange(new ToolStripItem[]
			{
				ToolButton(text2002, OpenFileButton_Click),
				ToolButton(text2070, SaveButton_Click),
				new ToolStripSeparator(),
				ToolButton(text2122, NextSheetButton_Click),
				sheetNameItem,
				new ToolStripSeparator(),
				ToolButton(text2174, InsertRowButton_Click),
				ToolButton(text2226, DeleteRowButton_Click),
				ToolButton(text2318, AddColumnButton_Click),
				ToolButton(text2434, DeleteColumnButton_Click),
				ToolButton(text2526, RenameColumnButton_Click),
				ToolButton(text2578, MoveColumnLeftButton_Click),
				ToolButton(text2630, MoveColumnRightButton_Click),
				ToolButton(text2682, ColumnSettingsButton_Click),
				new ToolStripSeparator(),
				ToolButton(text2734, ExtractColumnsButton_Click),
				columnListItem,
				ToolButton(text2786, MergeTablesButton_Click),
			});

			ToolStripMenuItem fillItem = new ToolStripMenuItem(text2838);
			fillItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				MenuItem(text2890, FillColumnMenuItem_Click),
				MenuItem(text2982, FillColumnMenuItem_Click),
				MenuItem(text3050, FillColumnMenuItem_Click),
			});
			ToolStripMenuItem flagItem = new ToolStripMenuItem(text3102);
			ToolStripMenuItem trueItem = MenuItem(GetResourceText(988), AddFlagColumnMenuItem_Click);
			trueItem.Tag = text3154;
			ToolStripMenuItem falseItem = MenuItem(GetResourceText(1018), AddFlagColumnMenuItem_Click);
			falseItem.Tag = text3206;
			flagItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				trueItem,
				falseItem,
				MenuItem(text3258, AddFlagColumnMenuItem_Click),
			});
			editContextMenu = new ContextMenuStrip(components);
			editContextMenu.Items.AddRange(new ToolStripItem[]
			{
				MenuItem(text3310, InsertRowButton_Click),
				MenuItem(text3362, DeleteRowButton_Click),
				new ToolStripSeparator(),
				MenuItem(text3414, AddColumnButton_Click),
				MenuItem(text3466, DeleteColumnButton_Click),
				MenuItem(text3518, RenameColumnButton_Click),
				MenuItem(text3546, DuplicateColumnButton_Click),
				MenuItem(text3574, ToggleColumnPrefixButton_Click),
				MenuItem(text3626, ToggleColumnSuffixButton_Click),
				MenuItem(text3678, MoveColumnLeftMenuItem_Click),
				MenuItem(text3730, MoveColumnRightMenuItem_Click),
				MenuItem(text3782, RemoveEmptyColumnsButton_Click),
				new ToolStripSeparator(),
				fillItem,
				flagItem,
			});
			viewContextMenu = new ContextMenuStrip(components);
			viewContextMenu.Items.AddRange(new ToolStripItem[]
			{
				MenuItem(text3810, MoveColumnLeftMenuItem_Click),
				MenuItem(text3862, MoveColumnRightMenuItem_Click),
				MenuItem(text3914, ColumnSettingsButton_Click),
			});

			SuspendLayout();
			ClientSize = new Size(900, 560);
			Controls.Add(dataGridView);
			Controls.Add(toolbar);
			Text = text3966;
			StartPosition = FormStartPosition.CenterScreen;
			Load += SheetEditorForm_Load;
			FormClosing += SheetEditorForm_FormClosing;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
