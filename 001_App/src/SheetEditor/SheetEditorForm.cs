/*
 * Shows one DataTable in a grid and, when the editable flag is set, lets the user reshape its rows
 * and columns and write the result out through TreeExportHelper. Data comes either from a table
 * passed to the constructor or from a path read by LoadFile during Load. When the tables list
 * holds several sheets, the next-sheet button cycles through them and first copies the shown table
 * back into the list. Column edits change the bound DataTable and then rebind and refresh the
 * grid. Load applies the read-only, toolbar, context-menu and sorting settings, so it must run
 * before the user edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using App.ColumnSettings;
using DataTableTools;
using OptionsUi2;
using ProcessMonitor.Utilities;
using StringResources;
using TreeXmlExport;

namespace SheetEditor
{
	internal partial class SheetEditorForm : Form
	{
		private const int DefaultColumnTypeToken = 16777219;

		private const int FlagColumnTypeToken = 16777221;

		/// <summary>
		/// Resource texts are fetched by numeric id when the form is created, because field
		/// initializers run before any constructor body.
		/// </summary>
		private string text2002 = GetResourceText(2002);
		private string text2070 = GetResourceText(2070);
		private string text2122 = GetResourceText(2122);
		private string text2174 = GetResourceText(2174);
		private string text2226 = GetResourceText(2226);
		private string text2318 = GetResourceText(2318);
		private string text2434 = GetResourceText(2434);
		private string text2526 = GetResourceText(2526);
		private string text2578 = GetResourceText(2578);
		private string text2630 = GetResourceText(2630);
		private string text2682 = GetResourceText(2682);
		private string text2734 = GetResourceText(2734);
		private string text2786 = GetResourceText(2786);
		private string text2838 = GetResourceText(2838);
		private string text2890 = GetResourceText(2890);
		private string text2982 = GetResourceText(2982);
		private string text3050 = GetResourceText(3050);
		private string text3102 = GetResourceText(3102);
		private string text3154 = GetResourceText(3154);
		private string text3206 = GetResourceText(3206);
		private string text3258 = GetResourceText(3258);
		private string text3310 = GetResourceText(3310);
		private string text3362 = GetResourceText(3362);
		private string text3414 = GetResourceText(3414);
		private string text3466 = GetResourceText(3466);
		private string text3518 = GetResourceText(3518);
		private string text3546 = GetResourceText(3546);
		private string text3574 = GetResourceText(3574);
		private string text3626 = GetResourceText(3626);
		private string text3678 = GetResourceText(3678);
		private string text3730 = GetResourceText(3730);
		private string text3782 = GetResourceText(3782);
		private string text3810 = GetResourceText(3810);
		private string text3862 = GetResourceText(3862);
		private string text3914 = GetResourceText(3914);
		private string text3966 = GetResourceText(3966);
		private string text4018 = GetResourceText(4018);
		private string text4046 = GetResourceText(4046);
		/// <summary>
		/// Container for designer components; Dispose releases it only when disposing is true.
		/// </summary>
		private IContainer components;
		private DataGridView dataGridView;
		private Control editToolbar;
		private object designerItem1;
		private object designerItem2;
		private object designerItem3;
		private object designerItem4;
		private object designerItem5;
		private object designerItem6;
		private object designerItem7;
		private object designerItem8;
		private object designerItem9;
		private object designerItem10;
		private object designerItem11;
		private object designerItem12;
		private object designerItem13;
		private object designerItem14;
		private object designerItem15;
		private object designerItem16;
		private object designerItem17;
		private object designerItem18;
		private object designerItem19;
		private object designerItem20;
		private object designerItem21;
		private object designerItem22;
		private object designerItem23;
		private object designerItem24;
		private object designerItem25;
		private object designerItem26;
		private object designerItem27;
		private object designerItem28;
		private object designerItem29;
		private object designerItem30;
		private object designerItem31;
		private object designerItem32;
		private object designerItem33;
		private object designerItem34;
		private object designerItem35;
		private object designerItem36;
		private object designerItem37;
		private object designerItem38;
		private object designerItem39;
		private object designerItem40;
		private object designerItem41;
		private ContextMenuStrip editContextMenu;
		private object designerItem42;
		private object designerItem43;
		private object designerItem44;
		private object designerItem45;
		private object designerItem46;
		private ToolStripItem sheetNameItem;
		private object designerItem47;
		private object designerItem48;
		private object designerItem49;
		private object designerItem50;
		private object designerItem51;
		private object designerItem52;
		private object designerItem53;
		private object designerItem54;
		private object designerItem55;
		private object designerItem56;
		private object designerItem57;
		private object designerItem58;
		private object designerItem59;
		private ToolStripItem columnListItem;
		private ContextMenuStrip viewContextMenu;
		private object designerItem60;
		private object designerItem61;
		private object designerItem62;
		private object designerItem63;
		private object designerItem64;
		private object designerItem65;
		private object designerItem66;
		private object designerItem67;
		private object designerItem68;
		private object designerItem69;
		private object designerItem70;
		private object designerItem71;
		private object designerItem72;
		private object designerItem73;
		private object designerItem74;
		private string text4074 = GetResourceText(4074);
		private string text4102 = GetResourceText(4102);
		private string text4282 = GetResourceText(4282);
		private string text4374 = GetResourceText(4374);
		/// <summary>
		/// Sheets of a multi-sheet source, matched by TableName. A null value makes
		/// SaveButton_Click save only the bound table, and makes ExtractColumnsButton_Click skip
		/// the list update.
		/// </summary>
		private List<DataTable> tables;
		/// <summary>
		/// An empty path means no file: Load then skips LoadFile, and the save calls pass the empty
		/// string on.
		/// </summary>
		private string filePath = "";
		/// <summary>
		/// Copied to dataGridView.ReadOnly in Load; it also blocks the save on closing.
		/// </summary>
		private bool isReadOnly;
		/// <summary>
		/// Shows the edit toolbar and swaps in the edit context menu during Load.
		/// </summary>
		private bool isEditable;
		/// <summary>
		/// When true (and the form is not read-only), the bound table is written to filePath as the
		/// form closes.
		/// </summary>
		private bool saveOnClosing;
		/// <summary>
		/// When false, every grid column is made not sortable, both at Load and after each sheet
		/// switch.
		/// </summary>
		private bool sortingAllowed;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Only stores the flags here; they take effect in SheetEditorForm_Load.
		/// </summary>
		internal SheetEditorForm(string path, bool readOnly, bool editable, bool saveOnClose, bool allowSorting)
		{
			InitializeComponent();
			filePath = path;
			isReadOnly = readOnly;
			isEditable = editable;
			saveOnClosing = saveOnClose;
			sortingAllowed = allowSorting;
		}

		/// <summary>
		/// Opens a file for viewing: every flag is set to false, so Load leaves the grid writable,
		/// hides the toolbar, keeps this view menu and turns sorting off.
		/// </summary>
		internal SheetEditorForm(string path, bool readOnly)
		{
			InitializeComponent();
			filePath = path;
			isReadOnly = false;
			isEditable = false;
			saveOnClosing = false;
			sortingAllowed = false;
			dataGridView.ContextMenuStrip = viewContextMenu;
		}

		/// <summary>
		/// Binds the given table at once, so Load sees a non-null DataSource and does not call
		/// LoadFile. With an empty filePath, a save on closing passes the empty path.
		/// </summary>
		internal SheetEditorForm(DataTable table, bool readOnly, bool editable, bool saveOnClose, bool allowSorting)
		{
			InitializeComponent();
			filePath = "";
			isReadOnly = readOnly;
			isEditable = editable;
			saveOnClosing = saveOnClose;
			sortingAllowed = allowSorting;
			dataGridView.DataSource = table;
		}

		private static string GetResourceText(int id)
		{
			return StringResources.StringTable.GetString(id);
		}

		private void SheetEditorForm_Load(object sender, EventArgs e)
		{
			if (filePath.Length > 0 && dataGridView.DataSource == null)
			{
				LoadFile(filePath);
			}
			dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
			dataGridView.ReadOnly = isReadOnly;
			editToolbar.Visible = isEditable;
			if (isEditable)
			{
				dataGridView.ContextMenuStrip = editContextMenu;
			}
			if (!sortingAllowed)
			{
				foreach (DataGridViewColumn column in dataGridView.Columns)
				{
					column.SortMode = DataGridViewColumnSortMode.NotSortable;
				}
			}
			AppMonitor.SetTopMost(FindForm(), true);
		}

		/// <summary>
		/// Writes only the bound table, with false as the last argument, while the save button
		/// passes true.
		/// </summary>
		private void SheetEditorForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (saveOnClosing && !isReadOnly)
			{
				DataTable table = (DataTable)dataGridView.DataSource;
				TreeExportHelper.SaveTable(filePath, table, false);
			}
		}

		/// <summary>
		/// Stores a copy of the shown table in the list in place of every entry with the same name.
		/// Insert at i and then RemoveAt(i + 1) keeps the list length unchanged while the loop
		/// runs. Clearing DataSource and Columns removes the old sheet's columns before the next
		/// sheet is bound.
		/// </summary>
		private void NextSheetButton_Click(object sender, EventArgs e)
		{
			if (dataGridView.DataSource != null)
			{
				DataTable current = (DataTable)dataGridView.DataSource;
				string currentName = current.TableName;
				for (int i = 0; i < tables.Count; i++)
				{
					if (tables[i].TableName == currentName)
					{
						tables.Insert(i, current.Copy());
						tables.RemoveAt(i + 1);
					}
				}
				dataGridView.DataSource = null;
				dataGridView.Columns.Clear();
			}
			// Finds the sheet named on the toolbar label and binds the one after it, wrapping from
			// last to first. For sheets A, B, C with label C at index 2: index becomes 3, which is
			// not below 3, so it resets to 0 and A is shown. Since the loop variable moved past
			// the match, the loop does not meet the new label again.
			for (int index = 0; index < tables.Count; index++)
			{
				if (tables[index].TableName == sheetNameItem.Text)
				{
					index++;
					if (index >= tables.Count)
					{
						index = 0;
					}
					dataGridView.DataSource = tables[index];
					sheetNameItem.Text = tables[index].TableName;
					if (!sortingAllowed)
					{
						foreach (DataGridViewColumn column in dataGridView.Columns)
						{
							column.SortMode = DataGridViewColumnSortMode.NotSortable;
						}
					}
				}
			}
		}

		/// <summary>
		/// Passes an empty path rather than filePath.
		/// </summary>
		private void OpenFileButton_Click(object sender, EventArgs e)
		{
			LoadFile("");
		}

		/// <summary>
		/// With a sheet list, every sheet is copied into a new DataSet, so the list's own tables
		/// are never attached to that set and the next save can add them again.
		/// </summary>
		private void SaveButton_Click(object sender, EventArgs e)
		{
			if (tables != null)
			{
				DataSet dataSet = new DataSet();
				foreach (DataTable table in tables)
				{
					dataSet.Tables.Add(table.Copy());
				}
				TreeExportHelper.SaveDataSet(filePath, dataSet, false);
				return;
			}
			// Without a sheet list, only the bound table is saved; an empty filePath is passed on
			// as an empty string.
			DataTable current = (DataTable)dataGridView.DataSource;
			if (filePath.Length > 0)
			{
				TreeExportHelper.SaveTable(filePath, current, true);
			}
			else
			{
				TreeExportHelper.SaveTable("", current, true);
			}
		}

		/// <summary>
		/// Only the first selected row is removed, and removing it from the bound grid deletes it
		/// from the DataTable.
		/// </summary>
		private void DeleteRowButton_Click(object sender, EventArgs e)
		{
			if (dataGridView.SelectedRows.Count > 0)
			{
				DataGridViewRow row = dataGridView.SelectedRows[0];
				dataGridView.Rows.Remove(row);
			}
		}

		/// <summary>
		/// Without a selection the position is the grid row count less one; for 5 grid rows the new
		/// row goes to table position 4. The grid index is used as the table position, which holds
		/// only while the grid shows rows in table order (no sorting). InsertAt appends when the
		/// position is past the end.
		/// </summary>
		private void InsertRowButton_Click(object sender, EventArgs e)
		{
			int index = dataGridView.Rows.Count - 1;
			if (dataGridView.SelectedRows.Count > 0)
			{
				DataGridViewRow selectedRow = dataGridView.SelectedRows[0];
				index = selectedRow.Index;
			}
			DataTable table = (DataTable)dataGridView.DataSource;
			DataRow row = table.NewRow();
			table.Rows.InsertAt(row, index);
			dataGridView.Update();
		}

		/// <summary>
		/// The grid column index is used as the table column ordinal, so the two orders must match.
		/// Rebinding the same table and refreshing redraws the grid.
		/// </summary>
		private void DeleteColumnButton_Click(object sender, EventArgs e)
		{
			if (dataGridView.SelectedCells.Count <= 0)
			{
				return;
			}
			DataGridViewCell cell = dataGridView.SelectedCells[0];
			int columnIndex = cell.ColumnIndex;
			DataTable table = (DataTable)dataGridView.DataSource;
			table.Columns.RemoveAt(columnIndex);
			dataGridView.DataSource = table;
			dataGridView.Refresh();
		}

		/// <summary>
		/// The new string column is appended and then moved to the selected position. For columns
		/// A, B, C with a selection in B (1), X is added at 3 and SetOrdinal(1) gives A, X, B, C. A
		/// name already in the table makes Columns.Add throw DuplicateNameException.
		/// </summary>
		private void AddColumnButton_Click(object sender, EventArgs e)
		{
			if (dataGridView.SelectedCells.Count <= 0)
			{
				return;
			}
			DataGridViewCell cell = dataGridView.SelectedCells[0];
			int columnIndex = cell.ColumnIndex;
			string[] options = new string[1];
			options[0] = "";
			OptionsForm dialog = new OptionsForm(options);
			if (dialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			string columnName = ((Control)dialog.OptionsComboBox).Text;
			DataTable table = (DataTable)dataGridView.DataSource;
			table.Columns.Add(columnName, typeof(string));
			table.Columns[table.Columns.Count - 1].SetOrdinal(columnIndex);
			dataGridView.DataSource = table;
			dataGridView.Refresh();
		}

		/// <summary>
		/// Adds the column named by resource 4504 once, then writes the clicked menu item's text
		/// into every row, overwriting earlier values.
		/// </summary>
		private void FillColumnMenuItem_Click(object sender, EventArgs e)
		{
			string columnName = GetResourceText(4504);
			DataTable table = (DataTable)dataGridView.DataSource;
			if (!table.Columns.Contains(columnName))
			{
				table.Columns.Add(columnName, typeof(string));
			}
			ToolStripMenuItem item = sender as ToolStripMenuItem;
			string value = item.Text;
			foreach (DataRow row in table.Rows)
			{
				row[columnName] = value;
			}
			dataGridView.DataSource = table;
			dataGridView.Refresh();
		}

		private void AddFlagColumnMenuItem_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem item = sender as ToolStripMenuItem;
			string columnName = item.Text;
			DataTable table = (DataTable)dataGridView.DataSource;
			// The existence check covers both the menu text and the Tag name, since the column may
			// be created under either.
			if (!table.Columns.Contains(columnName) && !(item.Tag != null && table.Columns.Contains(item.Tag.ToString())))
			{
				// These two menu texts are parsed by Convert.ToBoolean, so they must be boolean
				// literals it accepts, or it throws FormatException. This branch also needs a
				// non-null Tag, because Tag names the new bool column that every row is set to.
				if (columnName == GetResourceText(988) || columnName == GetResourceText(1018))
				{
					bool value = Convert.ToBoolean(columnName);
					columnName = item.Tag.ToString();
					table.Columns.Add(columnName, typeof(bool));
					table.Columns[columnName].ReadOnly = false;
					foreach (DataRow row in table.Rows)
					{
						row[columnName] = value;
					}
				}
				else
				{
					// Other items add an empty string column, named by Tag when one is set and by
					// the menu text otherwise.
					if (item.Tag != null)
					{
						columnName = item.Tag.ToString();
					}
					table.Columns.Add(columnName, typeof(string));
				}
			}
			dataGridView.DataSource = table;
			dataGridView.Refresh();
		}

		/// <summary>
		/// The suffix is removed by cutting a fixed two characters, so both suffixes are expected
		/// to be two characters long. Otherwise suffix 4526 is appended. The name comes from the
		/// grid column, but the table column is found by the same index.
		/// </summary>
		private void ToggleColumnSuffixButton_Click(object sender, EventArgs e)
		{
			if (dataGridView.SelectedCells.Count <= 0)
			{
				return;
			}
			DataGridViewCell cell = dataGridView.SelectedCells[0];
			int columnIndex = cell.ColumnIndex;
			string columnName = dataGridView.Columns[columnIndex].Name;
			if (columnName.EndsWith(GetResourceText(4526)) || columnName.EndsWith(GetResourceText(4534)))
			{
				columnName = columnName.Substring(0, columnName.Length - 2);
			}
			else
			{
				columnName = columnName + GetResourceText(4526);
			}
			DataTable table = (DataTable)dataGridView.DataSource;
			DataColumn column = table.Columns[columnIndex];
			column.ColumnName = columnName;
			column.Caption = columnName;
			dataGridView.DataSource = table;
			dataGridView.Refresh();
		}

		/// <summary>
		/// The prefix is removed by dropping one character, so it is expected to be a single
		/// character; clicking twice restores the original name.
		/// </summary>
		private void ToggleColumnPrefixButton_Click(object sender, EventArgs e)
		{
			if (dataGridView.SelectedCells.Count <= 0)
			{
				return;
			}
			DataGridViewCell cell = dataGridView.SelectedCells[0];
			int columnIndex = cell.ColumnIndex;
			string columnName = dataGridView.Columns[columnIndex].Name;
			if (columnName.StartsWith(GetResourceText(4542)))
			{
				columnName = columnName.Substring(1);
			}
			else
			{
				columnName = GetResourceText(4542) + columnName;
			}
			DataTable table = (DataTable)dataGridView.DataSource;
			DataColumn column = table.Columns[columnIndex];
			column.ColumnName = columnName;
			column.Caption = columnName;
			dataGridView.DataSource = table;
			dataGridView.Refresh();
		}

		/// <summary>
		/// The dialog opens filled with the current name and its ContainerPanel disabled. Both
		/// ColumnName and Caption get the text from the combo box.
		/// </summary>
		private void RenameColumnButton_Click(object sender, EventArgs e)
		{
			if (dataGridView.SelectedCells.Count <= 0)
			{
				return;
			}
			DataGridViewCell cell = dataGridView.SelectedCells[0];
			int columnIndex = cell.ColumnIndex;
			string[] options = new string[1];
			options[0] = dataGridView.Columns[columnIndex].Name;
			OptionsForm dialog = new OptionsForm(options);
			((Control)dialog.ContainerPanel).Enabled = false;
			if (dialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			string columnName = ((Control)dialog.OptionsComboBox).Text;
			DataTable table = (DataTable)dataGridView.DataSource;
			DataColumn column = table.Columns[columnIndex];
			column.ColumnName = columnName;
			column.Caption = columnName;
			dataGridView.DataSource = table;
			dataGridView.Refresh();
		}

		/// <summary>
		/// The first column cannot move left. The grid DisplayIndex and the table ordinal each move
		/// down by one. For a column at index 2, both become 1, and the cell at index 1 in the same
		/// row is then selected.
		/// </summary>
		private void MoveColumnLeftButton_Click(object sender, EventArgs e)
		{
			if (dataGridView.SelectedCells.Count <= 0)
			{
				return;
			}
			DataGridViewCell cell = dataGridView.SelectedCells[0];
			int columnIndex = cell.ColumnIndex;
			if (columnIndex == 0)
			{
				return;
			}
			int rowIndex = cell.RowIndex;
			dataGridView.Columns[columnIndex].DisplayIndex = dataGridView.Columns[columnIndex].DisplayIndex - 1;
			DataTable table = (DataTable)dataGridView.DataSource;
			table.Columns[columnIndex].SetOrdinal(table.Columns[columnIndex].Ordinal - 1);
			dataGridView.Rows[rowIndex].Cells[columnIndex - 1].Selected = true;
		}

		/// <summary>
		/// The last column cannot move right. Both the display position and the ordinal move up by
		/// one, and the cell at the next index in the same row is selected.
		/// </summary>
		private void MoveColumnRightButton_Click(object sender, EventArgs e)
		{
			if (dataGridView.SelectedCells.Count <= 0)
			{
				return;
			}
			DataGridViewCell cell = dataGridView.SelectedCells[0];
			int columnIndex = cell.ColumnIndex;
			if (columnIndex >= dataGridView.Columns.Count - 1)
			{
				return;
			}
			int rowIndex = cell.RowIndex;
			dataGridView.Columns[columnIndex].DisplayIndex = dataGridView.Columns[columnIndex].DisplayIndex + 1;
			DataTable table = (DataTable)dataGridView.DataSource;
			table.Columns[columnIndex].SetOrdinal(table.Columns[columnIndex].Ordinal + 1);
			dataGridView.Rows[rowIndex].Cells[columnIndex + 1].Selected = true;
		}

		/// <summary>
		/// The settings form is shown modeless and gets the grid itself, so it runs beside this
		/// form.
		/// </summary>
		private void ColumnSettingsButton_Click(object sender, EventArgs e)
		{
			if (dataGridView.SelectedCells.Count <= 0)
			{
				return;
			}
			DataGridViewCell cell = dataGridView.SelectedCells[0];
			DataGridViewColumn column = dataGridView.Columns[cell.ColumnIndex];
			string columnName = column.Name;
			ColumnSettingsForm settingsForm = new ColumnSettingsForm(dataGridView, columnName);
			settingsForm.Show();
		}

		/// <summary>
		/// An empty column list is seeded with the selected column's name. The list is split on
		/// both the ASCII comma and the full-width comma, so "A,B，C" gives A, B and C. Five
		/// resource strings are then removed from each part.
		/// </summary>
		private void ExtractColumnsButton_Click(object sender, EventArgs e)
		{
			if (dataGridView.SelectedCells.Count <= 0)
			{
				return;
			}
			DataGridViewCell cell = dataGridView.SelectedCells[0];
			DataGridViewColumn column = dataGridView.Columns[cell.ColumnIndex];
			string columnName = column.Name;
			if (columnListItem.Text.Length == 0)
			{
				columnListItem.Text = columnName;
			}
			List<string> columnNames = new List<string>();
			string[] parts = columnListItem.Text.Split(new char[] { ',', '，' });
			for (int i = 0; i < parts.Length; i++)
			{
				string part = parts[i];
				columnNames.Add(part.Replace(GetResourceText(4548), "").Replace(GetResourceText(4558), "").Replace(GetResourceText(4570), "").Replace(GetResourceText(4580), "").Replace(GetResourceText(4592), ""));
			}
			// The result takes the old table name so it can replace the list entry with that name
			// and the next-sheet lookup can still find it. The grid's columns are cleared before
			// rebinding so none of the old columns remain.
			DataTable table = (DataTable)dataGridView.DataSource;
			string tableName = table.TableName;
			TableUtilities utilities = new TableUtilities();
			DataTable result = utilities.ExtractNumericColumns(table, columnNames);
			result.TableName = tableName;
			for (int i = 0; tables != null && i < tables.Count; i++)
			{
				if (tables[i].TableName == tableName)
				{
					tables.Insert(i, result);
					tables.RemoveAt(i + 1);
				}
			}
			dataGridView.DataSource = null;
			dataGridView.Columns.Clear();
			dataGridView.DataSource = result;
		}

		/// <summary>
		/// Goes from the last column to the first, so removing a column does not shift the indices
		/// still to be visited. A column counts as empty when every cell's value is null or has
		/// empty text; DBNull counts as empty because its text is empty. The column is removed from
		/// the grid first and then from the table by name.
		/// </summary>
		private void RemoveEmptyColumnsButton_Click(object sender, EventArgs e)
		{
			for (int columnIndex = dataGridView.Columns.Count - 1; columnIndex >= 0; columnIndex--)
			{
				DataGridViewColumn column = dataGridView.Columns[columnIndex];
				bool isEmpty = true;
				for (int rowIndex = 0; rowIndex < dataGridView.Rows.Count; rowIndex++)
				{
					DataGridViewCell cell = dataGridView.Rows[rowIndex].Cells[column.Index];
					if (cell != null && cell.Value != null && cell.Value.ToString().Length > 0)
					{
						isEmpty = false;
						break;
					}
				}
				if (isEmpty)
				{
					dataGridView.Columns.Remove(column);
					DataTable table = (DataTable)dataGridView.DataSource;
					table.Columns.Remove(column.Name);
				}
			}
		}

		/// <summary>
		/// Same steps as MoveColumnLeftButton_Click, reached from the context menu; a change to one
		/// should be made to both.
		/// </summary>
		private void MoveColumnLeftMenuItem_Click(object sender, EventArgs e)
		{
			if (dataGridView.SelectedCells.Count <= 0)
			{
				return;
			}
			DataGridViewCell cell = dataGridView.SelectedCells[0];
			int columnIndex = cell.ColumnIndex;
			if (columnIndex == 0)
			{
				return;
			}
			int rowIndex = cell.RowIndex;
			dataGridView.Columns[columnIndex].DisplayIndex = dataGridView.Columns[columnIndex].DisplayIndex - 1;
			DataTable table = (DataTable)dataGridView.DataSource;
			table.Columns[columnIndex].SetOrdinal(table.Columns[columnIndex].Ordinal - 1);
			dataGridView.Rows[rowIndex].Cells[columnIndex - 1].Selected = true;
		}

		/// <summary>
		/// Same steps as MoveColumnRightButton_Click, reached from the context menu.
		/// </summary>
		private void MoveColumnRightMenuItem_Click(object sender, EventArgs e)
		{
			if (dataGridView.SelectedCells.Count <= 0)
			{
				return;
			}
			DataGridViewCell cell = dataGridView.SelectedCells[0];
			int columnIndex = cell.ColumnIndex;
			if (columnIndex >= dataGridView.Columns.Count - 1)
			{
				return;
			}
			int rowIndex = cell.RowIndex;
			dataGridView.Columns[columnIndex].DisplayIndex = dataGridView.Columns[columnIndex].DisplayIndex + 1;
			DataTable table = (DataTable)dataGridView.DataSource;
			table.Columns[columnIndex].SetOrdinal(table.Columns[columnIndex].Ordinal + 1);
			dataGridView.Rows[rowIndex].Cells[columnIndex + 1].Selected = true;
		}

		/// <summary>
		/// Nothing is done if the column is already a copy (it ends with suffix 4598) or if its
		/// copy already exists. Values are copied as text, so DBNull becomes an empty string. For
		/// A, B, C, duplicating B adds the copy at 3 and then moves it to 2: A, B, copy, C. This
		/// handler does not rebind or refresh.
		/// </summary>
		private void DuplicateColumnButton_Click(object sender, EventArgs e)
		{
			if (dataGridView.SelectedCells.Count <= 0)
			{
				return;
			}
			DataGridViewCell cell = dataGridView.SelectedCells[0];
			int columnIndex = cell.ColumnIndex;
			DataGridViewColumn column = dataGridView.Columns[columnIndex];
			string copyName = column.Name + GetResourceText(4598);
			if (column.Name.EndsWith(GetResourceText(4598)))
			{
				return;
			}
			if (dataGridView.Columns.Contains(copyName))
			{
				return;
			}
			DataTable table = (DataTable)dataGridView.DataSource;
			int sourceIndex = dataGridView.Columns[column.Name].Index;
			table.Columns.Add(copyName, typeof(string));
			foreach (DataRow row in table.Rows)
			{
				row[copyName] = row[sourceIndex].ToString();
			}
			table.Columns[copyName].SetOrdinal(sourceIndex + 1);
		}

		/// <summary>
		/// Picks the target and source sheets by their names; if several share a name, the last one
		/// wins. Nothing happens unless both are found.
		/// </summary>
		private void MergeTablesButton_Click(object sender, EventArgs e)
		{
			DataTable targetTable = null;
			DataTable sourceTable = null;
			foreach (DataTable table in tables)
			{
				if (table.TableName == GetResourceText(1516))
				{
					targetTable = table;
				}
				if (table.TableName == GetResourceText(4612))
				{
					sourceTable = table;
				}
			}
			if (targetTable == null || sourceTable == null)
			{
				return;
			}
			// Only columns missing from the target are added as strings and filled; columns both
			// sheets share are left alone.
			List<string> addedColumns = new List<string>();
			foreach (DataColumn column in sourceTable.Columns)
			{
				if (!targetTable.Columns.Contains(column.ColumnName))
				{
					targetTable.Columns.Add(column.ColumnName, typeof(string));
					addedColumns.Add(column.ColumnName);
				}
			}
			// Rows are matched on the text of their first column, and every matching target row
			// gets the values. For a source row with key 7 and column Price, each target row whose
			// first cell reads 7 gets that Price.
			foreach (DataRow sourceRow in sourceTable.Rows)
			{
				string key = sourceRow[0].ToString();
				foreach (DataRow targetRow in targetTable.Rows)
				{
					if (targetRow[0].ToString() == key)
					{
						foreach (string columnName in addedColumns)
						{
							targetRow[columnName] = sourceRow[columnName].ToString();
						}
					}
				}
			}
			// Goes backward so each source sheet can be removed without skipping an entry. Only
			// the list changes, not the grid binding.
			for (int i = tables.Count - 1; i >= 0; i--)
			{
				if (tables[i].TableName == GetResourceText(4612))
				{
					tables.RemoveAt(i);
				}
			}
		}
	}
}
