/*
 * Gives the main form its grid row tools. They hide rows of two excluded kinds and then apply a
 * value-column filter, rewrite value cells with find and replace text, and copy values from the
 * next row for one kind of row. GetSelectedRowIndexes supplies the target rows to
 * CopyRowsToClipboard. The select-all checkbox decides whether those rows come from the grid
 * selection or from the visible rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GridFilters;

namespace DataExportTool
{
    internal partial class MainForm : Form
    {
		/// <summary>
		/// Does nothing when CheckPrerequisites fails. Otherwise it hides each row whose kind cell
		/// matches either excluded kind, then passes a RowFilter on the value column to
		/// ApplyFilter.
		/// </summary>
		private void HideBlankRows(object sender, EventArgs e)
		{
			if (!CheckPrerequisites())
			{
				return;
			}
			foreach (DataGridViewRow row in dataGrid.Rows)
			{
				string kind = row.Cells[GetLocalizedString(66772)].Value.ToString();
				if (kind == GetLocalizedString(7234) || kind == GetLocalizedString(14024))
				{
					row.Visible = false;
				}
			}
			RowFilter filter = new RowFilter(dataGrid, GetLocalizedString(87548), false);
			ApplyFilter(filter);
		}

		/// <summary>
		/// Runs the same steps as HideBlankRows, with the same kinds, column and filter.
		/// </summary>
		private void HideEmptyRows(object sender, EventArgs e)
		{
			if (!CheckPrerequisites())
			{
				return;
			}
			foreach (DataGridViewRow row in dataGrid.Rows)
			{
				string kind = row.Cells[GetLocalizedString(66772)].Value.ToString();
				if (kind == GetLocalizedString(7234) || kind == GetLocalizedString(14024))
				{
					row.Visible = false;
				}
			}
			RowFilter filter = new RowFilter(dataGrid, GetLocalizedString(87548), false);
			ApplyFilter(filter);
		}

		/// <summary>
		/// The grid's selection mode always follows the checkbox. The message appears only when
		/// isLoaded is false, the box was checked and the call came with a sender, so calls that
		/// pass a null sender stay silent.
		/// </summary>
		private void OnSelectAllCheckedChanged(object sender, EventArgs e)
		{
			SetRowSelectionMode(this.dataGrid, selectAllCheckBox.Checked);
			if (this.isLoaded)
			{
				return;
			}
			if (!selectAllCheckBox.Checked)
			{
				return;
			}
			if (sender == null)
			{
				return;
			}
			ShowMessageWithCaption(GetLocalizedString(88840), GetLocalizedString(2298));
		}

		/// <summary>
		/// Excluded kinds are skipped. Rows of one particular kind are inserted at the front:
		/// visible rows 3 (other), 5 (that kind) and 7 (other) give [5, 3, 7]. A checked box with
		/// no selected rows yields an empty list.
		/// </summary>
		private List<int> GetSelectedRowIndexes()
		{
			List<int> list = new List<int>();
			if (selectAllCheckBox.Checked)
			{
				if (dataGrid.SelectedRows.Count > 0)
				{
					foreach (DataGridViewRow row in dataGrid.SelectedRows)
					{
						string kind = row.Cells[ResourceAccess.ResourceStrings.GetString(66772)].Value.ToString();
						if (!(kind == ResourceAccess.ResourceStrings.GetString(7234)) && !(kind == ResourceAccess.ResourceStrings.GetString(14024)))
						{
							if (kind == ResourceAccess.ResourceStrings.GetString(920))
							{
								list.Insert(0, row.Index);
							}
							else
							{
								list.Add(row.Index);
							}
						}
					}
					return list;
				}
			}
			else
			{
				foreach (DataGridViewRow visibleRow in dataGrid.Rows)
				{
					if (visibleRow.Visible)
					{
						string visibleKind = visibleRow.Cells[ResourceAccess.ResourceStrings.GetString(66772)].Value.ToString();
						if (!(visibleKind == ResourceAccess.ResourceStrings.GetString(7234)) && !(visibleKind == ResourceAccess.ResourceStrings.GetString(14024)))
						{
							if (visibleKind == ResourceAccess.ResourceStrings.GetString(920))
							{
								list.Insert(0, visibleRow.Index);
							}
							else
							{
								list.Add(visibleRow.Index);
							}
						}
					}
				}
			}
			return list;
		}

		private void CopyRowsToClipboard(object sender, EventArgs e)
		{
			if (!CheckPrerequisites())
			{
				return;
			}
			// The find text comes from valueTextBox and the replacement from exitButton's text.
			// Equal strings could change nothing, so the method stops here with a message.
			string findText = (string)GetText(this.valueTextBox);
			string replaceText = (string)GetText(this.exitButton);
			if (findText == replaceText)
			{
				ShowMessageWithCaption(GetLocalizedString(63308), GetLocalizedString(3558));
				return;
			}
			List<int> rowIndexes = this.GetSelectedRowIndexes();
			// An empty list here means that nothing usable was selected.
			if (selectAllCheckBox.Checked && rowIndexes.Count == 0)
			{
				ShowMessageWithCaption(GetLocalizedString(88906), GetLocalizedString(66992));
				return;
			}
			DataGridView grid = dataGrid;
			int changedCount = 0;
			foreach (int rowIndex in rowIndexes)
			{
				string kind = grid.Rows[rowIndex].Cells[GetLocalizedString(66772)].Value.ToString();
				if (kind == GetLocalizedString(7234) || kind == GetLocalizedString(14024))
				{
					continue;
				}
				DataGridViewCell valueCell = grid.Rows[rowIndex].Cells[GetLocalizedString(87548)];
				if (valueCell.Value == null)
				{
					continue;
				}
				string oldValue = valueCell.Value.ToString();
				string newValue;
				// An empty find text overwrites the whole value instead of calling ReplaceText.
				if (findText == "")
				{
					newValue = replaceText;
				}
				else
				{
					newValue = (string)ReplaceText(oldValue, findText, replaceText);
				}
				// Only real changes are counted. The final message reports how many rows were
				// targeted and how many changed.
				if (newValue != oldValue)
				{
					changedCount++;
					valueCell.Value = newValue;
				}
			}
			ShowMessage(string.Concat(new string[]
			{
				GetLocalizedString(88966),
				rowIndexes.Count.ToString(),
				GetLocalizedString(88978),
				changedCount.ToString(),
				GetLocalizedString(88996)
			}));
		}

		/// <summary>
		/// For each row of one kind, copies the value cell of the following row into it and counts
		/// the rows whose value differed.
		/// </summary>
		private void ShiftRowValuesDown(object sender, EventArgs e)
		{
			if (!CheckPrerequisites())
			{
				return;
			}
			int changedCount = 0;
			DataGridView grid = dataGrid;
			foreach (DataGridViewRow row in grid.Rows)
			{
				string kind = row.Cells[GetLocalizedString(66772)].Value.ToString();
				if (kind != GetLocalizedString(10514))
				{
					continue;
				}
				// Each matching row needs a following row, because Index + 1 is read directly.
				DataGridViewRow nextRow = grid.Rows[row.Index + 1];
				string nextValue = nextRow.Cells[GetLocalizedString(87548)].Value.ToString();
				string currentValue = row.Cells[GetLocalizedString(87548)].Value.ToString();
				if (nextValue != currentValue)
				{
					row.Cells[GetLocalizedString(87548)].Value = nextValue;
					changedCount++;
				}
			}
			ShowMessageWithCaption(string.Concat(GetLocalizedString(89006), changedCount.ToString(), GetLocalizedString(89016)), GetLocalizedString(18566));
		}
    }
}
