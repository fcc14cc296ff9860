/*
 * Reads information about the active SolidWorks document and the form's grid, and turns it into
 * names, labels and folder choices for the editor. Lookups scan the descriptionText table for a
 * row whose key column matches, and fall back to control text or the active document's name when
 * no usable value is found. GetModelDocument runs several readiness checks in turn, commits the
 * grid and refreshes the configuration tree, then returns the model matching the document type.
 * ExportDocument stores its chosen folder in the shared outputPath field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
namespace App.ConfigEditor
{
	internal partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Uses the first descriptionText row matching a fixed key, but only if its value is not
		/// blank or whitespace. Otherwise it takes the dataSource control text, or failing that the
		/// active document's name. It returns the first square-bracketed part of that text, or ""
		/// when none is found. Empty source text is returned unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string ResolveSheetName()
		{
			string text = "";
			if (descriptionText != null && descriptionText.Rows.Count > 0)
			{
				foreach (DataRow dataRow in descriptionText.Rows)
				{
					if (string.Equals(dataRow[GetString(372)].ToString(), GetString(449266)))
					{
						text = dataRow[GetString(398)].ToString();
						break;
					}
				}
			}
			if (text.Trim().Length > 0)
			{
				return text;
			}
			if (CheckControl(dataSource))
			{
				text = (string)GetControlText(dataSource);
			}
			else if (GetActiveDocument() != null)
			{
				text = (string)GetName(GetActiveDocument());
			}
			if (text.Length <= 0)
			{
				return text;
			}
			List<string> list = TextFileTools.TextHelpers2.ExtractSquareBracketed(text);
			if (list == null || list.Count <= 0)
			{
				return "";
			}
			return list[0];
		}

		/// <summary>
		/// Cuts each name at its first '[', so "Part1[x]" becomes "Part1". The sheet name is
		/// prepended only when IsDbNullValue reports true for the trimmed sheet name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string TrimBracketedSuffix()
		{
			string title = (string)GetName(GetActiveDocument());
			if (title.IndexOf('[') != -1)
			{
				title = title.Remove(title.IndexOf('['));
			}
			if (IsDbNullValue(title))
			{
				return title;
			}
			string sheetName = (string)GetName(GetCurrentSheet(GetActiveDocument()));
			if (sheetName.IndexOf('[') != -1)
			{
				sheetName = sheetName.Remove(sheetName.IndexOf('['));
			}
			if (!IsDbNullValue(sheetName))
			{
				return title;
			}
			return string.Concat(sheetName, title);
		}

		/// <summary>
		/// Does the same row scan as ResolveSheetName, using the caller's key. The first match
		/// wins, and string.Equals compares ordinally. A null or empty table, or a missing key,
		/// gives "".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string LookupRowValue(string key)
		{
			string text = "";
			if (descriptionText == null || descriptionText.Rows.Count <= 0)
			{
				return text;
			}
			foreach (DataRow dataRow in descriptionText.Rows)
			{
				if (string.Equals(dataRow[GetString(372)].ToString(), key))
				{
					text = dataRow[GetString(398)].ToString();
					break;
				}
			}
			return text;
		}

		/// <summary>
		/// The model lookup is called for its side effects: it commits the grid edit and refreshes
		/// the tree. Its result is dropped, and any exception from the state check or the reload is
		/// swallowed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleModelRefresh(object sender, EventArgs e)
		{
			GetModelDocument(false);
			try
			{
				if (IsStateValid(ModelEvents()))
				{
					ReloadForm(this);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Every gate returns null, so callers must handle null. The grid commit and tree refresh
		/// happen before the active-document check, so they run even when there is no document.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ModelDoc2 GetModelDocument(bool refresh)
		{
			if (GetSharedInstance() == null)
			{
				return null;
			}
			if (!IsReadyState())
			{
				return null;
			}
			if (!ValidateFlag(true))
			{
				return null;
			}
			if (!IsAvailable())
			{
				return null;
			}
			CommitGridEdit(activeModel);
			RefreshConfigTree(configTree);
			if (GetActiveDocument() == null)
			{
				return null;
			}
			ModelDoc2 modelDoc = null;
			if (GetModelType(GetActiveDocument()) == (int)swDocumentTypes_e.swDocASSEMBLY)
			{
				modelDoc = GetAssemblyModel();
			}
			else if (GetModelType(GetActiveDocument()) == (int)swDocumentTypes_e.swDocDRAWING)
			{
				modelDoc = GetDrawingModel();
			}
			else if (GetModelType(GetActiveDocument()) == (int)swDocumentTypes_e.swDocPART || GetModelType(GetActiveDocument()) == (int)swDocumentTypes_e.swDocSDM)
			{
				modelDoc = GetPartModel();
				LoadPartModel(modelDoc);
			}
			if (modelDoc == null)
			{
				return null;
			}
			GetDocumentType(modelDoc);
			GetDocumentType(modelDoc);
			return modelDoc;
		}

		/// <summary>
		/// Creates the state object on first call and caches it in activeDialog, so later calls
		/// return the same instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ItemCreation.IItemState ModelEvents()
		{
			if (activeDialog == null)
			{
				activeDialog = new ItemCreation.IItemState();
			}
			return (ItemCreation.IItemState)activeDialog;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string ComposeSheetLabel()
		{
			string text = "";
			if (!CheckControl(activeModel))
			{
				return text;
			}
			if (activeModel.Rows.Count <= 0)
			{
				return text;
			}
			// The row is chosen from the first selected row, then the first selected cell's row,
			// and defaults to row 0 when nothing is selected.
			int rowIndex = 0;
			if (activeModel.SelectedRows.Count > 0)
			{
				rowIndex = ((DataGridViewRow)GetSelectedRow(activeModel.SelectedRows, 0)).Index;
			}
			else if (((DataGridViewSelectedCellCollection)GetSelectedCells(activeModel)).Count > 0)
			{
				rowIndex = GetCellRowIndex(GetSelectedCell(GetSelectedCells(activeModel), 0));
			}
			text = activeModel.Rows[rowIndex].Cells[0].Value.ToString();
			return text;
		}

		/// <summary>
		/// Unlike ComposeSheetLabel, this returns "" when nothing is selected. For example, a first
		/// cell "A" plus qualifying columns holding "x" and "" gives "A", then the separator, then
		/// "x".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string BuildColumnHeaders()
		{
			string text = "";
			if (!CheckControl(activeModel))
			{
				return text;
			}
			if (activeModel.Rows.Count == 0)
			{
				return text;
			}
			int rowIndex = 0;
			if (activeModel.SelectedRows.Count > 0)
			{
				rowIndex = ((DataGridViewRow)GetSelectedRow(activeModel.SelectedRows, 0)).Index;
			}
			else if (((DataGridViewSelectedCellCollection)GetSelectedCells(activeModel)).Count > 0)
			{
				rowIndex = GetCellRowIndex(GetSelectedCell(GetSelectedCells(activeModel), 0));
			}
			else
			{
				return text;
			}
			text = string.Concat(text, activeModel.Rows[rowIndex].Cells[0].Value.ToString());
			foreach (DataGridViewColumn column in activeModel.Columns)
			{
				if (!IsBandVisible(column))
				{
					continue;
				}
				// Only visible columns of one specific column type contribute, and empty cells are
				// skipped.
				if (!AreTypesEqual(column.GetType(), GetTypeFromHandle(ResolveTypeHandle(16777524))))
				{
					continue;
				}
				string value = activeModel.Rows[rowIndex].Cells[column.Index].Value.ToString();
				if (value.Length <= 0)
				{
					continue;
				}
				text = string.Concat(text, GetString(173796), value);
			}
			return text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CopyIfMissing(string source, string target)
		{
			// The copy is skipped only when the transform result equals the fixed comparison
			// string.
			string text = (string)InvokeTransform(source, target, "");
			if (!string.Equals(text, GetString(41404)))
			{
				CopyFile(source, target);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ExportDocument()
		{
			// The first candidate folder that exists wins: the settings path, then the application
			// folder, then the temp folder.
			string settingsPath = string.Concat(GetBasePath(appSettings), GetString(449328));
			if (PathExists(settingsPath))
			{
				outputPath = settingsPath;
				return;
			}
			string applicationPath = string.Concat(GetApplicationFolder(), GetString(449346));
			if (PathExists(applicationPath))
			{
				outputPath = applicationPath;
				return;
			}
			string tempPath = (string)GetTempFolder();
			// A trailing suffix is added first, so the existence check sees the normalized temp
			// path.
			if (!tempPath.EndsWith(GetString(20140)))
			{
				tempPath = string.Concat(tempPath, GetString(20140));
			}
			if (PathExists(tempPath))
			{
				outputPath = tempPath;
				return;
			}
			// When no candidate exists, the launcher is given a tick-stamped name built from the
			// settings path, and outputPath is cleared to "".
			FileWorkflow.AppLauncher launcher = new FileWorkflow.AppLauncher();
			HasNamedItem(launcher, string.Concat(settingsPath, GetCurrentTime().Ticks.ToString(), GetString(413032)));
			outputPath = "";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleFormLoad(object sender, EventArgs e)
		{
			// Does nothing without an active document. Otherwise it clears state, applies the
			// setting, collapses and refreshes, in that order.
			if (GetActiveDocument() == null)
			{
				return;
			}
			ClearModelState(GetModelExtension(GetActiveDocument()));
			ApplyModelSetting(GetModelExtension(GetActiveDocument()), GetString(234066));
			CollapseNode(GetActiveDocument());
			RefreshModel(GetActiveDocument());
		}
	}
}
