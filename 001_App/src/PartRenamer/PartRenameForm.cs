/*
 * A Windows Forms form that lists files in a grid so their new names can be edited and applied.
 * Paths are read one per line from a text box into a shared grid-state object. Five pass check
 * boxes build a filter string that hides rows, and column check boxes toggle columns. Renames run
 * per edited cell when auto-apply is checked, or for every row in renameRows from a button. Mode
 * radio buttons and the option check box write static fields on AssemblyReferenceCollector. The
 * isLoading flag keeps handlers from marking changes, reloading or renaming while it is set. The
 * many one-line static helpers at the end cast the object-typed fields to their WinForms or
 * library types.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ActiveDocHost;
using App.GridHelpers;
using App.Settings.Dialogs;
using AppHelpers;
using AssemblyDependencies;
using BinderServices;
using BomExport3;
using Bootstrap4;
using ErrorReporting;
using ExcelExport;
using FileRenameGrid;
using FileUtilities;
using GridColumnTools;
using GridStyles;
using ReportForm = App.ColumnSettings.ColumnSettingsForm;
using WindowPlacement;
using SettingsApp;
using SettingsStore;
using SiteCache;
using SolidWorksDocumentTools;
using SolidWorksDocumentTools2;
using Startup5;
using Toolkit.Reporting;

namespace PartRenamer
{
	internal partial class PartRenameForm : Form
	{
		/// <summary>
		/// The resourceTextNN fields are typed object and are filled once in the constructor by
		/// GetStringResource.
		/// </summary>
		private object resourceText01;

		private object resourceText02;

		private object resourceText03;

		private object resourceText04;

		private object resourceText05;

		private object resourceText06;

		private object resourceText07;

		private object resourceText08;

		private object resourceText09;

		private object resourceText10;

		private object resourceText11;

		private object resourceText12;

		private object resourceText13;

		/// <summary>
		/// Cast to DocumentListTools.DocumentListForm in ShowViewMenu_Click, whose ExtraText is
		/// then shown as a ToolStripDropDown.
		/// </summary>
		private object toolbarForm;

		/// <summary>
		/// Cast to GridStateLoader wherever it is used. It supplies the rename and sort column
		/// indices, the five pass counts and the cell styles through ChildState, and it adds and
		/// refreshes rows.
		/// </summary>
		private object gridState;

		/// <summary>
		/// While true, Setting_Changed, ColumnMenuItem_TextChanged, the include and dependency
		/// check boxes, Grid_CellValueChanged and LoadFileList_Click do nothing or skip their side
		/// effects.
		/// </summary>
		private bool isLoading;

		private object resourceText14;

		private object auxiliaryState;

		private object resourceText15;

		/// <summary>
		/// Holds the last filter string applied by FilterCheckBox_CheckedChanged, so a rebuilt
		/// filter equal to it skips the pass over all rows. It is seeded from a resource string in
		/// the constructor.
		/// </summary>
		private object currentFilter;

		/// <summary>
		/// Cast to ConfigurationDialog by RunConfigurationCheck. A result of 1 is what lets
		/// CanRenameComponent return true on its last step.
		/// </summary>
		private object configurationDialog;

		/// <summary>
		/// Mirrors includeComponentsCheckBox. Together with checkDependencies it decides whether
		/// CanRenameComponent can return true at all.
		/// </summary>
		internal bool includeComponents;

		/// <summary>
		/// Cast to BomExport3.BomExporter in CanRenameComponent. A new instance is built each time
		/// OpenSettings_Click closes its dialog.
		/// </summary>
		private object bomExporter;

		/// <summary>
		/// Mirrors dependenciesCheckBox. When true, CanRenameComponent asks bomExporter first.
		/// </summary>
		internal bool checkDependencies;

		/// <summary>
		/// The rows RenameAll_Click walks in list order, passing each to RenameItem.
		/// </summary>
		private List<FileRenameRow> renameRows;

		/// <summary>
		/// Set to true after files are loaded and after any setting change made outside loading.
		/// </summary>
		private bool hasChanges;

		/// <summary>
		/// Cast to SolidWorksAssemblyTools.AssemblyReferenceCollector. CanRenameComponent loads it
		/// on first need when it is still null.
		/// </summary>
		private object documentContext;

		/// <summary>
		/// Replaced with a new SheetNameForm on every NameLink click.
		/// </summary>
		private object nameDialog;

		private object resourceText16;

		private object resourceText17;

		private object resourceText18;

		private object resourceText19;

		private object resourceText20;

		private object resourceText21;

		private object resourceText22;

		private object resourceText23;

		private object resourceText24;

		private object resourceText25;

		private object resourceText26;

		private object resourceText27;

		private object resourceText28;

		private object resourceText29;

		private object resourceText30;

		private object resourceText31;

		private object resourceText32;

		private object resourceText33;

		private object resourceText34;

		private object resourceText35;

		private object resourceText36;

		private object resourceText37;

		private object resourceText38;

		private object resourceText39;

		private object resourceText40;

		private object resourceText41;

		private object resourceText42;

		private object resourceText43;

		private object resourceText44;

		private object resourceText45;

		private object resourceText46;

		private object resourceText47;

		private object resourceText48;

		private object resourceText49;

		private object resourceText50;

		private object resourceText51;

		private object resourceText52;

		private object resourceText53;

		private object resourceText54;

		private object resourceText55;

		private object resourceText56;

		private object resourceText57;

		private object resourceText58;

		private object resourceText59;

		private object resourceText60;

		private object resourceText61;

		private object resourceText62;

		private object resourceText63;

		private object resourceText64;

		private object resourceText65;

		private object resourceText66;

		private object resourceText67;

		private object resourceText68;

		private object resourceText69;

		private object resourceText70;

		private object resourceText71;

		private object resourceText72;

		private object resourceText73;

		private object resourceText74;

		private object resourceText75;

		private object resourceText76;

		private object resourceText77;

		private object resourceText78;

		private object resourceText79;

		private object resourceText80;

		private object resourceText81;

		private object resourceText82;

		private object resourceText83;

		private object resourceText84;

		/// <summary>
		/// Disposed in Dispose when the form is disposed with disposing true.
		/// </summary>
		private object components;

		/// <summary>
		/// The rename grid. Almost every handler reads its rows or columns through the cast
		/// helpers.
		/// </summary>
		private object dataGridView;

		internal object control01;

		private object control02;

		private object control03;

		private object control04;

		private object control05;

		private object control06;

		private object control07;

		private object control08;

		private object control09;

		private object control10;

		private object control11;

		private object control12;

		private object control13;

		private object control14;

		internal object control15;

		/// <summary>
		/// Drop-down menus are shown at x 0 and y equal to the anchor's height, so they open flush
		/// under the anchor's bottom-left corner.
		/// </summary>
		internal object dropDownAnchor;

		internal object viewMenuAnchor;

		internal object includeComponentsCheckBox;

		private object dropDownMenu;

		private object control16;

		private object control17;

		private object control18;

		/// <summary>
		/// Multiline input: each line is treated as one file path by LoadFileList_Click.
		/// </summary>
		internal object fileListTextBox;

		private object control19;

		private object control20;

		private object control21;

		private object control22;

		private object control23;

		private object control24;

		private object control25;

		private object control26;

		private object control27;

		private object control28;

		/// <summary>
		/// Enabled and disabled together with linkedControlB and linkedControlC by
		/// LinkOptionCheckBox_CheckedChanged.
		/// </summary>
		private object linkedControlA;

		private object linkOptionCheckBox;

		private object control29;

		/// <summary>
		/// The three mode radio buttons set AssemblyReferenceCollector.loadStep to 1, 2 or 3. Mode
		/// three also enables modeThreeOptionA and modeThreeOptionB.
		/// </summary>
		private object modeThreeRadioButton;

		private object modeTwoRadioButton;

		private object modeOneRadioButton;

		private object modeThreeOptionA;

		private object modeThreeOptionB;

		internal object linkedControlB;

		internal object linkedControlC;

		private object control30;

		private object control31;

		private object control32;

		internal object dependenciesCheckBox;

		private object control33;

		private object control34;

		private object control35;

		/// <summary>
		/// Each pass check box keeps a label prefix in its Tag. Its Text becomes that prefix plus a
		/// count after loading, and its checked state adds one token to the row filter.
		/// </summary>
		private object passOneCheckBox;

		private object passThreeCheckBox;

		private object passFourCheckBox;

		private object passTwoCheckBox;

		private object control36;

		private object control37;

		private object control38;

		private object control39;

		private object nameLabel;

		private object control40;

		private object control41;

		private object control42;

		private object control43;

		/// <summary>
		/// Only while checked does an edit in the rename column trigger an immediate rename in
		/// Grid_CellValueChanged.
		/// </summary>
		private object autoApplyCheckBox;

		/// <summary>
		/// Besides toggling the column named in its Tag, it drives the static
		/// AssemblyReferenceCollector.debugMode.
		/// </summary>
		private object optionCheckBox;

		private object control44;

		private object control45;

		private object control46;

		private object control47;

		private object control48;

		private object control49;

		private object control50;

		private object control51;

		private object control52;

		private object control53;

		private object control54;

		private object control55;

		private object control56;

		private object passFiveCheckBox;

		private object control57;

		/// <summary>
		/// Its text is used as a row filter on grid column 0 whenever it changes outside loading.
		/// </summary>
		private object columnMenuItem;

		/// <summary>
		/// Resolves every display string into fields before InitializeComponent runs. This means
		/// the designer setup, and any handler it triggers, finds currentFilter and the
		/// resourceText fields already set.
		/// </summary>
		internal PartRenameForm()
		{
			ResetComCache();
			resourceText01 = GetStringResource(304478);
			resourceText02 = GetStringResource(304570);
			resourceText03 = GetStringResource(304638);
			resourceText04 = GetStringResource(304706);
			resourceText05 = GetStringResource(31294);
			resourceText06 = GetStringResource(31322);
			resourceText07 = GetStringResource(217328);
			resourceText08 = GetStringResource(304774);
			resourceText09 = GetStringResource(304890);
			resourceText10 = GetStringResource(305110);
			resourceText11 = GetStringResource(305394);
			resourceText12 = GetStringResource(305702);
			resourceText13 = GetStringResource(306074);
			resourceText14 = GetStringResource(306124);
			resourceText15 = GetStringResource(275900);
			currentFilter = GetStringResource(306146);
			resourceText16 = GetStringResource(306160);
			resourceText17 = GetStringResource(55498);
			resourceText18 = GetStringResource(306252);
			resourceText19 = GetStringResource(306320);
			resourceText20 = GetStringResource(306372);
			resourceText21 = GetStringResource(306440);
			resourceText22 = GetStringResource(306508);
			resourceText23 = GetStringResource(51882);
			resourceText24 = GetStringResource(306576);
			resourceText25 = GetStringResource(306644);
			resourceText26 = GetStringResource(306712);
			resourceText27 = GetStringResource(306764);
			resourceText28 = GetStringResource(53922);
			resourceText29 = GetStringResource(306816);
			resourceText30 = GetStringResource(306844);
			resourceText31 = GetStringResource(307000);
			resourceText32 = GetStringResource(307028);
			resourceText33 = GetStringResource(307120);
			resourceText34 = GetStringResource(307148);
			resourceText35 = GetStringResource(307200);
			resourceText36 = GetStringResource(307252);
			resourceText37 = GetStringResource(307320);
			resourceText38 = GetStringResource(307388);
			resourceText39 = GetStringResource(307456);
			resourceText40 = GetStringResource(307508);
			resourceText41 = GetStringResource(228222);
			resourceText42 = GetStringResource(228338);
			resourceText43 = GetStringResource(307560);
			resourceText44 = GetStringResource(307692);
			resourceText45 = GetStringResource(307784);
			resourceText46 = GetStringResource(307852);
			resourceText47 = GetStringResource(307920);
			resourceText48 = GetStringResource(307988);
			resourceText49 = GetStringResource(308056);
			resourceText50 = GetStringResource(308124);
			resourceText51 = GetStringResource(140916);
			resourceText52 = GetStringResource(308320);
			resourceText53 = GetStringResource(308412);
			resourceText54 = GetStringResource(308480);
			resourceText55 = GetStringResource(308572);
			resourceText56 = GetStringResource(308624);
			resourceText57 = GetStringResource(308676);
			resourceText58 = GetStringResource(308768);
			resourceText59 = GetStringResource(308836);
			resourceText60 = GetStringResource(309016);
			resourceText61 = GetStringResource(309236);
			resourceText62 = GetStringResource(25618);
			resourceText63 = GetStringResource(26182);
			resourceText64 = GetStringResource(309456);
			resourceText65 = GetStringResource(309524);
			resourceText66 = GetStringResource(309616);
			resourceText67 = GetStringResource(309668);
			resourceText68 = GetStringResource(102542);
			resourceText69 = GetStringResource(168844);
			resourceText70 = GetStringResource(309760);
			resourceText71 = GetStringResource(309788);
			resourceText72 = GetStringResource(309816);
			resourceText73 = GetStringResource(309884);
			resourceText74 = GetStringResource(309936);
			resourceText75 = GetStringResource(45368);
			resourceText76 = GetStringResource(309988);
			resourceText77 = GetStringResource(310040);
			resourceText78 = GetStringResource(310092);
			resourceText79 = GetStringResource(310144);
			resourceText80 = GetStringResource(310196);
			resourceText81 = GetStringResource(310264);
			resourceText82 = GetStringResource(66938);
			resourceText83 = GetStringResource(310332);
			resourceText84 = GetStringResource(310384);
			InitializeComponent();
		}

		/// <summary>
		/// Passes the form found by FindForm, together with the number 41, to
		/// ShellHelper.ParseTagOrDefault. The int it returns is handed to SettingsForm and
		/// BomExporter as the settings id.
		/// </summary>
		private int GetSettingsId()
		{
			return SendMessageInt(GetParentForm(this), 41);
		}

		/// <summary>
		/// Returns 24 entries in a fixed order for code that reads or stores settings. The entries
		/// are not all controls: currentFilter is a string, so a consumer cannot assume every entry
		/// is a Control.
		/// </summary>
		private object[] GetSettingControls()
		{
			return new object[24]
			{
				control19,
				control34,
				control33,
				control32,
				includeComponentsCheckBox,
				dependenciesCheckBox,
				modeOneRadioButton,
				modeTwoRadioButton,
				modeThreeRadioButton,
				control24,
				control23,
				control22,
				optionCheckBox,
				control29,
				linkOptionCheckBox,
				autoApplyCheckBox,
				passFiveCheckBox,
				nameLabel,
				currentFilter,
				passOneCheckBox,
				passTwoCheckBox,
				passThreeCheckBox,
				passFourCheckBox,
				passFiveCheckBox
			};
		}

		/// <summary>
		/// Adds each existing file from the text box as a grid row, then relabels the pass check
		/// boxes with their counts. The method does nothing when the box is empty or while
		/// isLoading is set. Paths that File.Exists rejects are skipped without notice.
		/// </summary>
		private void LoadFileList_Click(object sender, EventArgs e)
		{
			if (StringEquals(GetControlText(fileListTextBox), ""))
			{
				return;
			}
			if (isLoading)
			{
				return;
			}
			// CellValueChanged is detached while rows are filled, so cells written by AddPathRow
			// cannot start an auto-rename. It is attached again at the end.
			RemoveCellValueChanged(dataGridView, new DataGridViewCellEventHandler(Grid_CellValueChanged));
			string[] lines = (string[])GetTextLines(fileListTextBox);
			for (int i = 0; i < lines.Length; i++)
			{
				string path = lines[i];
				if (FileExists(path))
				{
					LoadGridFile(gridState, path);
				}
			}
			GridStateLoader state = (GridStateLoader)gridState;
			// A Tag of null makes ToString throw here. For example, a Tag of "A: " with
			// PassOneCount 3 gives the text "A: 3".
			SetControlText(passOneCheckBox, ConcatStrings(GetControlTag(passOneCheckBox).ToString(), state.PassOneCount.ToString()));
			SetControlText(passTwoCheckBox, ConcatStrings(GetControlTag(passTwoCheckBox).ToString(), state.PassTwoCount.ToString()));
			SetControlText(passThreeCheckBox, ConcatStrings(GetControlTag(passThreeCheckBox).ToString(), state.PassThreeCount.ToString()));
			SetControlText(passFourCheckBox, ConcatStrings(GetControlTag(passFourCheckBox).ToString(), state.PassFourCount.ToString()));
			SetControlText(passFiveCheckBox, ConcatStrings(GetControlTag(passFiveCheckBox).ToString(), state.PassFiveCount.ToString()));
			hasChanges = true;
			// Clearing the box stops the same paths from being added again on the next click.
			SetControlText(fileListTextBox, "");
			AddCellValueChanged(dataGridView, new DataGridViewCellEventHandler(Grid_CellValueChanged));
		}

		/// <summary>
		/// Calls RefreshRow on every grid row with false and an empty string. The explicit
		/// enumerator and the finally block match what foreach does, so the enumerator is disposed
		/// even if a refresh throws.
		/// </summary>
		private void RefreshAllLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			IEnumerator enumerator = (IEnumerator)GetEnumerator9(GetGridRows(dataGridView));
			try
			{
				while (MoveNext7(enumerator))
				{
					DataGridViewRow row = (DataGridViewRow)GetCurrent(enumerator);
					if (row != null)
					{
						RefreshGridRow(gridState, row, false, "");
					}
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					DisposeObject(disposable);
				}
			}
		}

		private void ShowDropDownMenu_Click(object sender, EventArgs e)
		{
			ShowDropDown(dropDownMenu, dropDownAnchor, 0, GetControlHeight(dropDownAnchor));
		}

		private void ShowViewMenu_Click(object sender, EventArgs e)
		{
			// The view menu is the ExtraText drop-down owned by the toolbar form, not a menu of
			// this form.
			ShowDropDown(((DocumentListTools.DocumentListForm)toolbarForm).ExtraText, viewMenuAnchor, 0, GetControlHeight(viewMenuAnchor));
		}

		/// <summary>
		/// Accepts only file-list drops. When one is present, the form's cursor is switched to a
		/// hand. Other drag data leaves Effect at its default, so the drop is refused.
		/// </summary>
		private void Grid_DragEnter(object sender, DragEventArgs e)
		{
			if (IsDataPresent(GetDragData(e), DataFormats.FileDrop, false))
			{
				SetDragEffect(e, DragDropEffects.All);
				SetCursor(GetFormOfControl(sender as Control), GetHandCursor());
			}
		}

		/// <summary>
		/// The Tag of the sender holds a grid column Name, and that column's visibility follows the
		/// check box. The method returns early on a null sender or a null Tag, and names not in the
		/// column collection are ignored.
		/// </summary>
		private void ColumnCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (sender == null)
			{
				return;
			}
			CheckBox checkBox = sender as CheckBox;
			if (GetControlTag(checkBox) == null)
			{
				return;
			}
			string columnName = GetControlTag(checkBox).ToString();
			if (ContainsColumn(GetGridColumns(dataGridView), columnName))
			{
				SetBandVisible(GetColumnByName(GetGridColumns(dataGridView), columnName), IsChecked(checkBox));
			}
		}

		private void OptionCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			ColumnCheckBox_CheckedChanged(sender, e);
			// debugMode is static, so the choice applies to every AssemblyReferenceCollector, not
			// just this form's.
			SolidWorksAssemblyTools.AssemblyReferenceCollector.debugMode = IsChecked(optionCheckBox);
		}

		/// <summary>
		/// Acts only on edits in the rename column. The typed name is passed through
		/// FileTools.SanitizeFileName and written back to the row when it changed, then re-read so
		/// the comparison uses the stored value. The new-name cell gets the info style when it
		/// differs from the old name and the normal style otherwise. For example, old "A" typed as
		/// "B" becomes info, and typing "A" again returns it to normal.
		/// </summary>
		private void Grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			GridStateLoader state = (GridStateLoader)gridState;
			if (GetEventColumnIndex(e) != state.FourthColumnIndex)
			{
				return;
			}
			DataGridViewRow row = (DataGridViewRow)GetRowAt(GetGridRows(dataGridView), GetEventRowIndex(e));
			FileRenameRow item = new FileRenameRow(row);
			string oldName = (string)GetItemOldName(item);
			string newName = (string)GetItemNewName(item);
			string sanitized = (string)SanitizeName(newName);
			if (StringNotEquals(sanitized, newName))
			{
				SetItemNewName(item, sanitized);
				newName = (string)GetItemNewName(item);
			}
			if (StringNotEquals(oldName, newName))
			{
				SetCellStyle(GetItemGrid(item), ((GridStyleSet)state.ChildState).InfoCellStyle);
			}
			else
			{
				SetCellStyle(GetItemGrid(item), ((GridStyleSet)state.ChildState).NormalCellStyle);
			}
		}

		/// <summary>
		/// An attached handler, even an empty one, stops DataGridView from showing its own error
		/// dialog. Bad cell values are then dropped without any message.
		/// </summary>
		private void Grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
		}

		/// <summary>
		/// Every radio in the group raises this handler, both when it is unchecked and when it is
		/// checked, so after a switch loadStep ends at the checked mode. If no radio is checked,
		/// loadStep keeps its previous value.
		/// </summary>
		private void ModeRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			bool enabled = IsRadioChecked(modeThreeRadioButton);
			SetControlEnabled(modeThreeOptionA, enabled);
			SetControlEnabled(modeThreeOptionB, enabled);
			if (IsRadioChecked(modeOneRadioButton))
			{
				SolidWorksAssemblyTools.AssemblyReferenceCollector.loadStep = 1;
			}
			if (IsRadioChecked(modeTwoRadioButton))
			{
				SolidWorksAssemblyTools.AssemblyReferenceCollector.loadStep = 2;
			}
			if (IsRadioChecked(modeThreeRadioButton))
			{
				SolidWorksAssemblyTools.AssemblyReferenceCollector.loadStep = 3;
			}
		}

		private void LinkOptionCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			bool enabled = IsChecked(linkOptionCheckBox);
			SetControlEnabled(linkedControlB, enabled);
			SetControlEnabled(linkedControlC, enabled);
			SetControlEnabled(linkedControlA, enabled);
		}

		/// <summary>
		/// Shared change handler for setting controls. Changes made while isLoading is set, such as
		/// restoring saved values, are not counted.
		/// </summary>
		private void Setting_Changed(object sender, EventArgs e)
		{
			if (!isLoading)
			{
				hasChanges = true;
			}
		}

		private void ExportExcel_Click(object sender, EventArgs e)
		{
			ExcelExporter exporter = new ExcelExporter();
			// Exports the whole grid through ExcelExporter with hold true, copy false, an empty
			// path and no inch conversion.
			ExportToExcel(exporter, dataGridView, true, false, "", false);
		}

		/// <summary>
		/// Opens the column settings form for the rename column. The form's column picker is hidden
		/// so that column cannot be changed. The form is shown modeless, so this form stays usable.
		/// </summary>
		private void ShowReport_Click(object sender, EventArgs e)
		{
			string columnName = (string)GetColumnName(GetColumnAt(GetGridColumns(dataGridView), ((GridStateLoader)gridState).FourthColumnIndex));
			ReportForm reportForm = new ReportForm((DataGridView)dataGridView, columnName, false);
			SetControlVisible(reportForm.columnComboBox, false);
			ShowControl(reportForm);
		}

		private void SortButton_Click(object sender, EventArgs e)
		{
			// Sorts all rows ascending by the column at SixthColumnIndex in the grid state.
			SortGrid(dataGridView, GetColumnAt(GetGridColumns(dataGridView), ((GridStateLoader)gridState).SixthColumnIndex), ListSortDirection.Ascending);
		}

		private void ColumnMenuItem_TextChanged(object sender, EventArgs e)
		{
			if (!isLoading)
			{
				// Column 0 is always the column filtered. An empty menu text shows every row
				// again.
				ApplyColumnSetting(dataGridView, 0, GetMenuItemText(columnMenuItem), false);
			}
		}

		private void ApplyFilter_Click(object sender, EventArgs e)
		{
			// Reruns the filter. The handler ignores its arguments, so nulls are passed.
			FilterCheckBox_CheckedChanged(null, null);
		}

		/// <summary>
		/// Builds the filter by joining one resource token per checked pass box, in the fixed order
		/// one to five. It returns at once if the result equals currentFilter. Otherwise each row
		/// is visible when its Caption occurs inside the filter string. Rows with a remark then
		/// follow passFiveCheckBox alone, whatever their caption. For example, with nothing checked
		/// the filter is empty, and only rows with an empty caption stay visible.
		/// </summary>
		private void FilterCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			string filter = "";
			if (IsChecked(passOneCheckBox))
			{
				filter = (string)ConcatStrings(filter, GetStringResource(2684));
			}
			if (IsChecked(passTwoCheckBox))
			{
				filter = (string)ConcatStrings(filter, GetStringResource(9398));
			}
			if (IsChecked(passThreeCheckBox))
			{
				filter = (string)ConcatStrings(filter, GetStringResource(9404));
			}
			if (IsChecked(passFourCheckBox))
			{
				filter = (string)ConcatStrings(filter, GetStringResource(9410));
			}
			if (IsChecked(passFiveCheckBox))
			{
				filter = (string)ConcatStrings(filter, GetStringResource(198024));
			}
			if (StringEquals(filter, currentFilter))
			{
				return;
			}
			currentFilter = filter;
			IEnumerator enumerator = (IEnumerator)GetEnumerator9(GetGridRows(dataGridView));
			try
			{
				while (MoveNext7(enumerator))
				{
					DataGridViewRow row = (DataGridViewRow)GetCurrent(enumerator);
					FileRenameRow item = new FileRenameRow(row);
					// The search runs for the caption within the filter, not the other way round,
					// and string.IndexOf(string) compares by the current culture.
					SetBandVisible(row, !(IndexOfText(filter, GetRowCaption(item)) == -1));
					if (CheckRow(item))
					{
						SetBandVisible(row, IsChecked(passFiveCheckBox));
					}
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					DisposeObject(disposable);
				}
			}
		}

		/// <summary>
		/// Mirrors the check box into includeComponents. Components are reloaded only when it is
		/// switched on outside loading.
		/// </summary>
		private void IncludeComponentsCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			includeComponents = IsChecked(includeComponentsCheckBox);
			if (includeComponents && !isLoading)
			{
				ReloadComponents(null, null);
			}
		}

		/// <summary>
		/// Switching dependency checking on outside loading opens the settings dialog, which also
		/// rebuilds bomExporter before it is needed.
		/// </summary>
		private void DependenciesCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			checkDependencies = IsChecked(dependenciesCheckBox);
			if (checkDependencies && !isLoading)
			{
				OpenSettings_Click(null, null);
			}
		}

		/// <summary>
		/// Shows the settings dialog modally, then builds a new BomExporter with the same settings
		/// id, after the dialog has closed.
		/// </summary>
		private void OpenSettings_Click(object sender, EventArgs e)
		{
			ConfigurationDialogs.SettingsForm settingsForm = new ConfigurationDialogs.SettingsForm(GetSettingsId());
			ShowFormDialog(settingsForm);
			bomExporter = new BomExport3.BomExporter(GetSettingsId());
		}

		/// <summary>
		/// Decides whether a component may be renamed, and returns false at once if neither option
		/// is on. An empty configuration name is replaced by the file's active configuration from
		/// SolidWorks. A null name throws in GetStringLength. The component is looked up in the
		/// collector by a key built from the file name, the configuration name and two resource
		/// tokens.
		/// </summary>
		private bool CanRenameComponent(string fileName, string configurationName)
		{
			if (!includeComponents && !checkDependencies)
			{
				return false;
			}
			string message = "";
			if (GetStringLength(configurationName) == 0)
			{
				configurationName = ((SolidWorks.Interop.sldworks.ISldWorks)GetSolidWorks()).GetActiveConfigurationName(fileName);
			}
			if (documentContext == null)
			{
				LoadDocumentContext();
			}
			SolidWorksAssemblyTools.AssemblyReferenceCollector context = (SolidWorksAssemblyTools.AssemblyReferenceCollector)documentContext;
			string componentKey = (string)Concat4(fileName, GetStringResource(3960), configurationName, GetStringResource(3954));
			SolidWorks.Interop.sldworks.Component2 component = (SolidWorks.Interop.sldworks.Component2)FindComponent(context.assemblyComponents, componentKey);
			if (component != null)
			{
				// The suppression state is read, but its result is not used by this method.
				GetSuppressionState(component);
			}
			// Dependency rules apply only when a document is open in the collector and the file is
			// not that document itself. A true answer from TryIncludeComponent passes its message
			// to ErrorLogger.ReportNoStack and allows the rename.
			if (checkDependencies && context.openedDocument != null && !StringEquals(fileName, context.documentPath))
			{
				bool included = ((BomExport3.BomExporter)bomExporter).TryIncludeComponent(component, ref message);
				if (included)
				{
					ReleaseComObject(message);
					return true;
				}
			}
			// Without includeComponents the dependency check was the only way to succeed.
			// Otherwise the configuration dialog decides, and only a result of 1 counts as
			// allowed.
			if (!includeComponents)
			{
				return false;
			}
			return RunConfigurationCheck(configurationDialog, fileName, null, configurationName) == 1;
		}

		/// <summary>
		/// Auto-rename path. It needs loading finished, auto-apply checked, an edit in the rename
		/// column, a non-empty new name that differs ordinally from the old one, and a SolidWorks
		/// session that is not null.
		/// </summary>
		private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (isLoading)
			{
				return;
			}
			if (!IsChecked(autoApplyCheckBox))
			{
				return;
			}
			if (GetEventColumnIndex(e) != ((GridStateLoader)gridState).FourthColumnIndex)
			{
				return;
			}
			FileRenameRow item = new FileRenameRow((DataGridViewRow)GetRowAt(GetGridRows(dataGridView), GetEventRowIndex(e)));
			string newName = (string)GetItemNewName(item);
			string oldName = (string)GetItemOldName(item);
			if (GetStringLength(newName) == 0)
			{
				return;
			}
			if (StringEquals(oldName, newName))
			{
				return;
			}
			// The value is discarded, but Convert.ToInt16 throws for a caption that is not a
			// number in the range -32768 to 32767, such as "40000". That exception stops the
			// rename before it starts.
			ToInt16(GetRowCaption(item));
			LoadDocumentContext();
			if (GetSolidWorks() != null)
			{
				RenameItem(item);
			}
		}

		/// <summary>
		/// Does nothing when CountChangedRows reports zero. Otherwise it loads the document context
		/// and wraps the renames of every renameRows entry between RefreshDocumentCache(true, 1)
		/// and TrimOpenDocuments(0).
		/// </summary>
		private void RenameAll_Click(object sender, EventArgs e)
		{
			int changedCount = CountChangedRows();
			if (changedCount == 0)
			{
				return;
			}
			LoadDocumentContext();
			SetBusyState(true, 1);
			foreach (FileRenameRow item in renameRows)
			{
				RenameItem(item);
			}
			ClearBusyState(0);
		}

		private void SelectAll_Click(object sender, EventArgs e)
		{
			SetAllChecked(true);
		}

		private void SelectNone_Click(object sender, EventArgs e)
		{
			SetAllChecked(false);
		}

		/// <summary>
		/// Edits the name label through a new SheetNameForm built with 4. It is preloaded with the
		/// current label text, and the label changes only when the dialog returns OK.
		/// </summary>
		private void NameLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			nameDialog = new SolidWorksSheetDialog.SheetNameForm(4);
			SolidWorksSheetDialog.SheetNameForm dialog = (SolidWorksSheetDialog.SheetNameForm)nameDialog;
			SetControlText(dialog.SheetNameBox, GetControlText(nameLabel));
			if (ShowFormDialog(nameDialog) == DialogResult.OK)
			{
				SetControlText(nameLabel, GetControlText(dialog.SheetNameBox));
			}
		}

		/// <summary>
		/// The standard designer pattern: owned components are disposed only on an explicit
		/// dispose, then the base Form cleans up its handle and child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				DisposeObject(components);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Runs Startup5.StaticInitializer.Initialize once, before the first instance is built or
		/// any static member is used.
		/// </summary>
		static PartRenameForm()
		{
			RunStaticInitializer();
		}

		internal static void ResetComCache()
		{
			EntryStub.DoNothing();
		}

		/// <summary>
		/// Every display string and filter token here comes from ResourceLookup.GetString by
		/// integer id. The result is typed object, and callers cast it.
		/// </summary>
		internal static object GetStringResource(int id)
		{
			return global::Resources.ResourceLookup.GetString(id);
		}

		internal static bool AlwaysTrue()
		{
			return true;
		}

		internal static bool AlwaysFalse()
		{
			return false;
		}

		internal static object GetParentForm(object control)
		{
			return ((Control)control).FindForm();
		}

		/// <summary>
		/// Sends no window message. It returns ShellHelper.ParseTagOrDefault for the form and the
		/// given int.
		/// </summary>
		internal static int SendMessageInt(object form, int value)
		{
			return ShellHelper.ParseTagOrDefault((Form)form, value);
		}

		internal static int CountMatchingSettings(object source, object value)
		{
			return SettingsManager.CountMatchingItems(source, value);
		}

		internal static bool IsChecked(object checkBox)
		{
			return ((CheckBox)checkBox).Checked;
		}

		internal static float ToSingle(int value)
		{
			return Convert.ToSingle(value);
		}

		internal static void LogValue(float value, object detail)
		{
			Workspace2.LogValueWithDetail(value, detail);
		}

		internal static void SetControlText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		internal static void RestoreBounds(object form, object key)
		{
			SettingsManager.RestoreWindowBounds(form, key);
		}

		internal static void ApplyShellOption(object form, bool value)
		{
			ShellHelper.SetTopMost(form, value);
		}

		internal static void SaveBounds(object form, object key, bool value)
		{
			SettingsManager.SaveWindowBounds(form, key, value);
		}

		internal static bool MatchesValue(object control, object value)
		{
			return SettingsManager.MatchesControlValue(control, value);
		}

		internal static object GetControlText(object control)
		{
			return ((Control)control).Text;
		}

		/// <summary>
		/// String equality in C# is ordinal and null-safe, so two nulls are equal. A non-string
		/// argument throws InvalidCastException.
		/// </summary>
		internal static bool StringEquals(object a, object b)
		{
			return (string)a == (string)b;
		}

		/// <summary>
		/// A freshly built delegate for the same method and target compares equal to the attached
		/// one, so this detaches the handler added earlier. Removing a handler that is not attached
		/// does nothing.
		/// </summary>
		internal static void RemoveCellValueChanged(object grid, object handler)
		{
			((DataGridView)grid).CellValueChanged -= (DataGridViewCellEventHandler)handler;
		}

		internal static object GetTextLines(object textBox)
		{
			return ((TextBoxBase)textBox).Lines;
		}

		/// <summary>
		/// File.Exists returns false rather than throwing for null, empty or malformed paths, for
		/// directories and for files the caller cannot read.
		/// </summary>
		internal static bool FileExists(object path)
		{
			return File.Exists((string)path);
		}

		internal static void LoadGridFile(object state, object path)
		{
			((GridStateLoader)state).AddPathRow((string)path);
		}

		internal static object GetControlTag(object control)
		{
			return ((Control)control).Tag;
		}

		/// <summary>
		/// string.Concat treats a null argument as an empty string.
		/// </summary>
		internal static object ConcatStrings(object a, object b)
		{
			return string.Concat((string)a, (string)b);
		}

		internal static void AddCellValueChanged(object grid, object handler)
		{
			((DataGridView)grid).CellValueChanged += (DataGridViewCellEventHandler)handler;
		}

		internal static object GetGridRows(object grid)
		{
			return ((DataGridView)grid).Rows;
		}

		/// <summary>
		/// Used with MoveNext7, GetCurrent and DisposeObject to walk the rows with the same dispose
		/// guarantee as foreach.
		/// </summary>
		internal static object GetEnumerator9(object collection)
		{
			return ((IEnumerable)collection).GetEnumerator();
		}

		internal static object GetCurrent(object enumerator)
		{
			return ((IEnumerator)enumerator).Current;
		}

		internal static void RefreshGridRow(object state, object row, bool value, object text)
		{
			((GridStateLoader)state).RefreshRow((DataGridViewRow)row, value, (string)text);
		}

		internal static bool MoveNext7(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}

		/// <summary>
		/// Throws InvalidCastException for values that are not IDisposable. Both callers test with
		/// "as IDisposable" first.
		/// </summary>
		internal static void DisposeObject(object value)
		{
			((IDisposable)value).Dispose();
		}

		internal static int GetControlHeight(object control)
		{
			return ((Control)control).Height;
		}

		/// <summary>
		/// The x and y offsets are relative to the given control's client area, not to the screen.
		/// </summary>
		internal static void ShowDropDown(object dropDown, object control, int x, int y)
		{
			((ToolStripDropDown)dropDown).Show((Control)control, x, y);
		}

		internal static bool IsControlDisposed(object control)
		{
			return ((Control)control).IsDisposed;
		}

		internal static void ShowControl(object control)
		{
			((Control)control).Show();
		}

		internal static object GetDragData(object args)
		{
			return ((DragEventArgs)args).Data;
		}

		internal static bool IsDataPresent(object data, object format, bool autoConvert)
		{
			// With autoConvert false, only data stored exactly in the given format counts, so
			// other formats that could be converted to a file list are not accepted.
			return ((IDataObject)data).GetDataPresent((string)format, autoConvert);
		}

		internal static void SetDragEffect(object args, DragDropEffects effect)
		{
			((DragEventArgs)args).Effect = effect;
		}

		internal static object GetFormOfControl(object control)
		{
			return ((Control)control).FindForm();
		}

		internal static object GetHandCursor()
		{
			return Cursors.Hand;
		}

		internal static void SetCursor(object control, object cursor)
		{
			((Control)control).Cursor = (Cursor)cursor;
		}

		internal static object GetDefaultCursor()
		{
			return Cursors.Default;
		}

		internal static object GetDragDataItem(object data, object format)
		{
			return ((IDataObject)data).GetData((string)format);
		}

		internal static bool DirectoryExists(object path)
		{
			return Directory.Exists((string)path);
		}

		internal static int GetStringListCount(object list)
		{
			return ((List<string>)list).Count;
		}

		internal static object GetGridColumns(object grid)
		{
			return ((DataGridView)grid).Columns;
		}

		/// <summary>
		/// Matches the column's Name, not its header text. Column check boxes must therefore store
		/// Names in their Tag.
		/// </summary>
		internal static bool ContainsColumn(object columns, object name)
		{
			return ((DataGridViewColumnCollection)columns).Contains((string)name);
		}

		internal static object GetColumnByName(object columns, object name)
		{
			return ((DataGridViewColumnCollection)columns)[(string)name];
		}

		/// <summary>
		/// Works for both rows and columns because both derive from DataGridViewBand. The filter
		/// code uses it on rows and the column check boxes use it on columns.
		/// </summary>
		internal static void SetBandVisible(object band, bool visible)
		{
			((DataGridViewBand)band).Visible = visible;
		}

		internal static int GetEventColumnIndex(object args)
		{
			return ((DataGridViewCellEventArgs)args).ColumnIndex;
		}

		internal static int GetEventRowIndex(object args)
		{
			return ((DataGridViewCellEventArgs)args).RowIndex;
		}

		internal static object GetRowAt(object rows, int index)
		{
			return ((DataGridViewRowCollection)rows)[index];
		}

		internal static object GetItemOldName(object item)
		{
			return ((FileRenameRow)item).oldName;
		}

		internal static object GetItemNewName(object item)
		{
			return ((FileRenameRow)item).newName;
		}

		/// <summary>
		/// FileTools.SanitizeFileName cleans the name typed into a rename cell. Grid_CellEndEdit
		/// writes the result back only when it differs from what was typed.
		/// </summary>
		internal static object SanitizeName(object name)
		{
			return FileUtilities.FileTools.SanitizeFileName(name);
		}

		internal static bool StringNotEquals(object a, object b)
		{
			return (string)a != (string)b;
		}

		internal static void SetItemNewName(object item, object name)
		{
			((FileRenameRow)item).newName = (string)name;
		}

		/// <summary>
		/// Returns the row's new-name cell through NewNameCell, which is what Grid_CellEndEdit
		/// restyles.
		/// </summary>
		internal static object GetItemGrid(object item)
		{
			return ((FileRenameRow)item).NewNameCell();
		}

		internal static void SetCellStyle(object cell, object style)
		{
			((DataGridViewCell)cell).Style = (DataGridViewCellStyle)style;
		}

		/// <summary>
		/// A null string throws NullReferenceException. This is why CanRenameComponent and
		/// Grid_CellValueChanged need non-null names.
		/// </summary>
		internal static int GetStringLength(object text)
		{
			return ((string)text).Length;
		}

		internal static bool IsRadioChecked(object radioButton)
		{
			return ((RadioButton)radioButton).Checked;
		}

		internal static void SetControlEnabled(object control, bool enabled)
		{
			((Control)control).Enabled = enabled;
		}

		internal static void ExportToExcel(object exporter, object grid, bool hold, bool copy, object path, bool convertToInch)
		{
			((ExcelExporter)exporter).ExportGridToExcel((DataGridView)grid, hold, copy, (string)path, convertToInch);
		}

		internal static object GetSelectedCells(object grid)
		{
			return ((DataGridView)grid).SelectedCells;
		}

		internal static int GetCollectionCount(object collection)
		{
			// Accepts any BaseCollection, which includes the grid's SelectedCells collection.
			return ((BaseCollection)collection).Count;
		}

		internal static object GetColumnAt(object columns, int index)
		{
			return ((DataGridViewColumnCollection)columns)[index];
		}

		internal static object GetColumnName(object column)
		{
			return ((DataGridViewColumn)column).Name;
		}

		internal static void SetControlVisible(object control, bool visible)
		{
			((Control)control).Visible = visible;
		}

		internal static object GetCollectionEnumerator(object collection)
		{
			return ((BaseCollection)collection).GetEnumerator();
		}

		internal static int GetCellColumnIndex(object cell)
		{
			return ((DataGridViewCell)cell).ColumnIndex;
		}

		/// <summary>
		/// Forwards the value to ErrorLogger.ReportNoStack. CanRenameComponent passes the message
		/// filled by TryIncludeComponent.
		/// </summary>
		internal static void ReleaseComObject(object value)
		{
			ErrorLogger.ReportNoStack(value);
		}

		internal static object GetActiveControl(object container)
		{
			return ((ContainerControl)container).ActiveControl;
		}

		internal static bool CheckTypesCompatible(object a, object b)
		{
			return GridHelper.AreTypesCompatible(a, b);
		}

		/// <summary>
		/// DataGridView.Sort orders the rows by the values in the given column and shows the sort
		/// glyph on that column.
		/// </summary>
		internal static void SortGrid(object grid, object column, ListSortDirection direction)
		{
			((DataGridView)grid).Sort((DataGridViewColumn)column, direction);
		}

		internal static object GetMenuItemText(object item)
		{
			return ((ToolStripItem)item).Text;
		}

		internal static void ApplyColumnSetting(object grid, int index, object text, bool convertToInch)
		{
			// Shows only the rows whose cell in that column holds the text (GridHelper.Ec7kmfQNZU is in no file).
			foreach (DataGridViewRow row in ((DataGridView)grid).Rows)
			{
				// Both null and empty text show every row. Matching ignores case, so "ab" matches
				// "xABy". Convert.ToString turns a null cell value into an empty string, so such a
				// cell only matches when the text is empty. The new-row placeholder is left as it
				// is.
				if (!row.IsNewRow) row.Visible = string.IsNullOrEmpty((string)text) || Convert.ToString(row.Cells[index].Value).IndexOf((string)text, StringComparison.OrdinalIgnoreCase) >= 0;
			}
		}

		internal static object GetRowCaption(object item)
		{
			return ((FileRenameRow)item).Caption();
		}

		/// <summary>
		/// Culture-sensitive search. A null value throws ArgumentNullException, and an empty value
		/// is found at index 0.
		/// </summary>
		internal static int IndexOfText(object text, object value)
		{
			return ((string)text).IndexOf((string)value);
		}

		internal static bool CheckRow(object item)
		{
			return ((FileRenameRow)item).HasRemark();
		}

		/// <summary>
		/// Blocks until the dialog closes, then returns how it was closed.
		/// </summary>
		internal static DialogResult ShowFormDialog(object form)
		{
			return ((Form)form).ShowDialog();
		}

		/// <summary>
		/// Returns the SolidWorks session object from SolidWorksSessionManager. It may be null,
		/// which Grid_CellValueChanged checks before renaming.
		/// </summary>
		internal static object GetSolidWorks()
		{
			return SolidWorksSessionManager.s5ck040Qxm2();
		}

		internal static object Concat4(object a, object b, object c, object d)
		{
			return string.Concat((string)a, (string)b, (string)c, (string)d);
		}

		/// <summary>
		/// CanRenameComponent treats a null result as no matching component and then skips the
		/// suppression read.
		/// </summary>
		internal static object FindComponent(object source, object key)
		{
			return DocumentHelpers.LookupComponent(source, key);
		}

		internal static int GetSuppressionState(object component)
		{
			return DependencyScanner.GetSuppressionState(component);
		}

		/// <summary>
		/// Passes a null document, so GetDocumentClass works from the file and configuration names
		/// alone.
		/// </summary>
		internal static int RunConfigurationCheck(object dialog, object fileName, object document, object configurationName)
		{
			return ((ConfigurationDialog)dialog).GetDocumentClass((string)fileName, (SolidWorks.Interop.sldworks.ModelDoc2)document, (string)configurationName);
		}

		/// <summary>
		/// Convert.ToInt16 returns 0 for null. It throws FormatException for non-numeric text and
		/// OverflowException outside -32768 to 32767.
		/// </summary>
		internal static short ToInt16(object text)
		{
			return Convert.ToInt16((string)text);
		}

		internal static object GetItemFullPath(object item)
		{
			return ((FileRenameRow)item).fullpath;
		}

		internal static int GetRowCount(object list)
		{
			return ((List<FileRenameRow>)list).Count;
		}

		/// <summary>
		/// Despite its name, it calls CollectReferencedPaths on the collector with the given path.
		/// </summary>
		internal static void SetContextValue(object context, object value)
		{
			((SolidWorksAssemblyTools.AssemblyReferenceCollector)context).CollectReferencedPaths((string)value);
		}

		internal static void ResetContext(object context)
		{
			((SolidWorksAssemblyTools.AssemblyReferenceCollector)context).LoadComponentEntries();
		}

		/// <summary>
		/// Paired with ClearBusyState in RenameAll_Click: RefreshDocumentCache before the renames
		/// and TrimOpenDocuments after them.
		/// </summary>
		internal static void SetBusyState(bool busy, int mode)
		{
			ActiveDocumentAccess.SolidWorksDocumentHelper.RefreshDocumentCache(busy, mode);
		}

		internal static void ClearBusyState(int mode)
		{
			ActiveDocumentAccess.SolidWorksDocumentHelper.TrimOpenDocuments(mode);
		}

		/// <summary>
		/// Hands the path to the row's SecondaryText method.
		/// </summary>
		internal static void SetItemPath(object item, object path)
		{
			((FileRenameRow)item).SecondaryText((string)path);
		}

		/// <summary>
		/// Forwards the value to ErrorLogger.ReportError, unlike ReleaseComObject, which uses
		/// ReportNoStack.
		/// </summary>
		internal static void ReleaseComObjectAlt(object value)
		{
			ErrorLogger.ReportError(value);
		}

		internal static void SetItemFullPath(object item, object path)
		{
			((FileRenameRow)item).fullpath = (string)path;
		}

		/// <summary>
		/// Returns the row's IsModeOneOrTwo, while IsItemFlagged returns IsModeTwo.
		/// </summary>
		internal static bool IsItemRenamed(object item)
		{
			return ((FileRenameRow)item).IsModeOneOrTwo();
		}

		internal static bool IsItemFlagged(object item)
		{
			return ((FileRenameRow)item).IsModeTwo();
		}

		internal static object Concat3(object a, object b, object c)
		{
			return string.Concat((string)a, (string)b, (string)c);
		}

		/// <summary>
		/// Forwards the value to ErrorLogger.ReportSilently.
		/// </summary>
		internal static void ReleaseDocument(object value)
		{
			ErrorLogger.ReportSilently(value);
		}

		internal static void SetDialogValue(object dialog, object value)
		{
			((SolidWorksSheetDialog.SheetNameForm)dialog).SetSheetName((string)value);
		}

		internal static object FindDocument(object name)
		{
			return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocument(name);
		}

		/// <summary>
		/// Hands the document and name to CloseUnlistedDocument in SolidWorksDocumentTasks.
		/// </summary>
		internal static void CloseDocumentIfOpen(object document, object name)
		{
			SolidWorksDocumentTasks.SolidWorksDocumentHelper.CloseUnlistedDocument(document, name);
		}

		/// <summary>
		/// Layout helpers for designer setup. Each SuspendLayout must be matched by a ResumeLayout
		/// on the same control, or pending layout is held back.
		/// </summary>
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		/// <summary>
		/// BeginInit on an ISupportInitialize object, such as the grid, defers its setup checks
		/// until the matching EndInit.
		/// </summary>
		internal static void BeginInit(object value)
		{
			((ISupportInitialize)value).BeginInit();
		}

		internal static void SuspendControlLayout2(object control)
		{
			((Control)control).SuspendLayout();
		}

		internal static void SetBackColor(object control, Color color)
		{
			((Control)control).BackColor = color;
		}

		internal static object GetControls(object control)
		{
			return ((Control)control).Controls;
		}

		internal static void AddControl(object controls, object control)
		{
			((Control.ControlCollection)controls).Add((Control)control);
		}

		internal static void SetDock(object control, DockStyle dock)
		{
			((Control)control).Dock = dock;
		}

		internal static void SetLocation(object control, Point location)
		{
			((Control)control).Location = location;
		}

		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		internal static void SetSize(object control, Size size)
		{
			((Control)control).Size = size;
		}

		internal static void SetTabIndex(object control, int index)
		{
			((Control)control).TabIndex = index;
		}

		internal static void SetAutoSize(object control, bool autoSize)
		{
			((Control)control).AutoSize = autoSize;
		}

		internal static void SetLinkTabStop(object link, bool tabStop)
		{
			((LinkLabel)link).TabStop = tabStop;
		}

		internal static void AddLinkClicked(object link, object handler)
		{
			((LinkLabel)link).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
		}

		internal static void SetAnchor(object control, AnchorStyles anchor)
		{
			((Control)control).Anchor = anchor;
		}

		internal static void SetBackgroundImageLayout(object control, ImageLayout layout)
		{
			((Control)control).BackgroundImageLayout = layout;
		}

		/// <summary>
		/// A button with a DialogResult other than None closes a modally shown form with that
		/// result when clicked.
		/// </summary>
		internal static void SetButtonDialogResult(object button, DialogResult result)
		{
			((Button)button).DialogResult = result;
		}

		internal static void SetFlatStyle(object button, FlatStyle style)
		{
			((ButtonBase)button).FlatStyle = style;
		}

		/// <summary>
		/// The GetImageN helpers return bitmaps from swtoolbar.Properties.Resources for buttons and
		/// menu items.
		/// </summary>
		internal static object GetImage1()
		{
			return swtoolbar.Properties.Resources.AAuLEvVyQKs();
		}

		internal static void SetButtonImage(object button, object image)
		{
			((ButtonBase)button).Image = (Image)image;
		}

		internal static void SetTextImageRelation(object button, TextImageRelation relation)
		{
			((ButtonBase)button).TextImageRelation = relation;
		}

		internal static void SetUseVisualStyleBackColor(object button, bool value)
		{
			((ButtonBase)button).UseVisualStyleBackColor = value;
		}

		internal static void AddClick(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}

		internal static void SetTabItemSize(object tabControl, Size size)
		{
			((TabControl)tabControl).ItemSize = size;
		}

		internal static void SetMargin(object control, Padding margin)
		{
			((Control)control).Margin = margin;
		}

		internal static void SetTabPadding(object tabControl, Point padding)
		{
			((TabControl)tabControl).Padding = padding;
		}

		internal static void SetSelectedTabIndex(object tabControl, int index)
		{
			((TabControl)tabControl).SelectedIndex = index;
		}

		internal static void SetTabPageLocation(object tabPage, Point location)
		{
			((TabPage)tabPage).Location = location;
		}

		internal static void SetPadding(object control, Padding padding)
		{
			((Control)control).Padding = padding;
		}

		internal static void SetTabPageTabIndex(object tabPage, int index)
		{
			((TabPage)tabPage).TabIndex = index;
		}

		internal static Color GetBlue()
		{
			return Color.Blue;
		}

		internal static void SetForeColor(object control, Color color)
		{
			((Control)control).ForeColor = color;
		}

		/// <summary>
		/// Setting Checked to a new value raises CheckedChanged, so mode and setting handlers run
		/// during setup unless isLoading guards them.
		/// </summary>
		internal static void SetRadioChecked(object radioButton, bool value)
		{
			((RadioButton)radioButton).Checked = value;
		}

		internal static void SetRadioTabStop(object radioButton, bool value)
		{
			((RadioButton)radioButton).TabStop = value;
		}

		internal static void SetGroupTabStop(object groupBox, bool value)
		{
			((GroupBox)groupBox).TabStop = value;
		}

		/// <summary>
		/// As with radio buttons, a change raises CheckedChanged. That can rerun the filter or the
		/// column toggles.
		/// </summary>
		internal static void SetChecked(object checkBox, bool value)
		{
			((CheckBox)checkBox).Checked = value;
		}

		/// <summary>
		/// Setting CheckState also updates Checked, and raises CheckedChanged when Checked changes.
		/// </summary>
		internal static void SetCheckState(object checkBox, CheckState state)
		{
			((CheckBox)checkBox).CheckState = state;
		}

		internal static Color GetRed()
		{
			return Color.Red;
		}

		internal static void SetControlTag(object control, object tag)
		{
			((Control)control).Tag = tag;
		}

		internal static void AddCheckedChanged(object checkBox, object handler)
		{
			((CheckBox)checkBox).CheckedChanged += (EventHandler)handler;
		}

		internal static void SetFont(object control, object font)
		{
			((Control)control).Font = (Font)font;
		}

		internal static void AddRadioCheckedChanged(object radioButton, object handler)
		{
			((RadioButton)radioButton).CheckedChanged += (EventHandler)handler;
		}

		internal static void SetTabPageVisualStyle(object tabPage, bool value)
		{
			((TabPage)tabPage).UseVisualStyleBackColor = value;
		}

		internal static object GetImage2()
		{
			return swtoolbar.Properties.Resources.TXLLRXdCRdE();
		}

		internal static object GetImage3()
		{
			return swtoolbar.Properties.Resources.MXcLRs64y1Y();
		}

		internal static void SetMultiline(object textBox, bool value)
		{
			((TextBoxBase)textBox).Multiline = value;
		}

		internal static void AddTextChanged(object control, object handler)
		{
			((Control)control).TextChanged += (EventHandler)handler;
		}

		internal static void SetTextBorderStyle(object textBox, BorderStyle style)
		{
			((TextBoxBase)textBox).BorderStyle = style;
		}

		internal static void SetFormattingEnabled(object listControl, bool value)
		{
			((ListControl)listControl).FormattingEnabled = value;
		}

		internal static object GetComboItems(object comboBox)
		{
			return ((ComboBox)comboBox).Items;
		}

		internal static void AddComboItems(object items, object values)
		{
			((ComboBox.ObjectCollection)items).AddRange((object[])values);
		}

		internal static object GetImage4()
		{
			return swtoolbar.Properties.Resources.zGbLcCT3KHB();
		}

		internal static object GetImage5()
		{
			return swtoolbar.Properties.Resources.hSlLELbwhwI();
		}

		/// <summary>
		/// AllowDrop must be true for DragEnter and DragDrop to be raised on the control.
		/// </summary>
		internal static void SetAllowDrop(object control, bool value)
		{
			((Control)control).AllowDrop = value;
		}

		/// <summary>
		/// When true, the grid keeps an uncommitted new-row placeholder at the end, which
		/// ApplyColumnSetting skips.
		/// </summary>
		internal static void SetAllowUserToAddRows(object grid, bool value)
		{
			((DataGridView)grid).AllowUserToAddRows = value;
		}

		internal static void SetAllowUserToDeleteRows(object grid, bool value)
		{
			((DataGridView)grid).AllowUserToDeleteRows = value;
		}

		internal static void SetAllowUserToResizeRows(object grid, bool value)
		{
			((DataGridView)grid).AllowUserToResizeRows = value;
		}

		internal static Color GetWhite()
		{
			return Color.White;
		}

		internal static void SetGridBackgroundColor(object grid, Color color)
		{
			((DataGridView)grid).BackgroundColor = color;
		}

		internal static void SetCellBorderStyle(object grid, DataGridViewCellBorderStyle style)
		{
			((DataGridView)grid).CellBorderStyle = style;
		}

		internal static void SetColumnHeadersBorderStyle(object grid, DataGridViewHeaderBorderStyle style)
		{
			((DataGridView)grid).ColumnHeadersBorderStyle = style;
		}

		internal static void SetStyleAlignment(object style, DataGridViewContentAlignment alignment)
		{
			((DataGridViewCellStyle)style).Alignment = alignment;
		}

		internal static Color GetControlColor()
		{
			return SystemColors.Control;
		}

		internal static void SetStyleBackColor(object style, Color color)
		{
			((DataGridViewCellStyle)style).BackColor = color;
		}

		internal static void SetStyleFont(object style, object font)
		{
			((DataGridViewCellStyle)style).Font = (Font)font;
		}

		internal static Color GetWindowTextColor()
		{
			return SystemColors.WindowText;
		}

		internal static void SetStyleForeColor(object style, Color color)
		{
			((DataGridViewCellStyle)style).ForeColor = color;
		}

		internal static void SetStylePadding(object style, Padding padding)
		{
			((DataGridViewCellStyle)style).Padding = padding;
		}

		internal static Color GetHighlightColor()
		{
			return SystemColors.Highlight;
		}

		internal static void SetStyleSelectionBackColor(object style, Color color)
		{
			((DataGridViewCellStyle)style).SelectionBackColor = color;
		}

		internal static Color GetHighlightTextColor()
		{
			return SystemColors.HighlightText;
		}

		internal static void SetStyleSelectionForeColor(object style, Color color)
		{
			((DataGridViewCellStyle)style).SelectionForeColor = color;
		}

		internal static void SetStyleWrapMode(object style, DataGridViewTriState mode)
		{
			((DataGridViewCellStyle)style).WrapMode = mode;
		}

		internal static void SetColumnHeadersDefaultCellStyle(object grid, object style)
		{
			((DataGridView)grid).ColumnHeadersDefaultCellStyle = (DataGridViewCellStyle)style;
		}

		internal static void SetColumnHeadersHeight(object grid, int height)
		{
			((DataGridView)grid).ColumnHeadersHeight = height;
		}

		/// <summary>
		/// With AutoSize the grid computes the header height itself, instead of keeping the value
		/// from SetColumnHeadersHeight.
		/// </summary>
		internal static void SetColumnHeadersHeightSizeMode(object grid, DataGridViewColumnHeadersHeightSizeMode mode)
		{
			((DataGridView)grid).ColumnHeadersHeightSizeMode = mode;
		}

		internal static void AddColumns(object columns, object values)
		{
			((DataGridViewColumnCollection)columns).AddRange((DataGridViewColumn[])values);
		}

		internal static void SetContextMenuStrip(object control, object menu)
		{
			((Control)control).ContextMenuStrip = (ContextMenuStrip)menu;
		}

		internal static Color GetWindowColor()
		{
			return SystemColors.Window;
		}

		internal static Color GetControlTextColor()
		{
			return SystemColors.ControlText;
		}

		internal static void SetGridDefaultCellStyle(object grid, object style)
		{
			((DataGridView)grid).DefaultCellStyle = (DataGridViewCellStyle)style;
		}

		internal static void SetEditMode(object grid, DataGridViewEditMode mode)
		{
			((DataGridView)grid).EditMode = mode;
		}

		/// <summary>
		/// Each component must lie between 0 and 255, or Color.FromArgb throws ArgumentException.
		/// </summary>
		internal static Color ColorFromRgb(int red, int green, int blue)
		{
			return Color.FromArgb(red, green, blue);
		}

		internal static void SetGridColor(object grid, Color color)
		{
			((DataGridView)grid).GridColor = color;
		}

		internal static void SetRowHeadersBorderStyle(object grid, DataGridViewHeaderBorderStyle style)
		{
			((DataGridView)grid).RowHeadersBorderStyle = style;
		}

		internal static void SetRowHeadersDefaultCellStyle(object grid, object style)
		{
			((DataGridView)grid).RowHeadersDefaultCellStyle = (DataGridViewCellStyle)style;
		}

		internal static void SetRowHeadersVisible(object grid, bool value)
		{
			((DataGridView)grid).RowHeadersVisible = value;
		}

		internal static void SetRowHeadersWidth(object grid, int width)
		{
			((DataGridView)grid).RowHeadersWidth = width;
		}

		internal static object GetRowTemplate(object grid)
		{
			return ((DataGridView)grid).RowTemplate;
		}

		/// <summary>
		/// Applied to RowTemplate, so rows created later take this height.
		/// </summary>
		internal static void SetRowHeight(object row, int height)
		{
			((DataGridViewRow)row).Height = height;
		}

		internal static void SetGridScrollBars(object grid, ScrollBars scrollBars)
		{
			((DataGridView)grid).ScrollBars = scrollBars;
		}

		internal static void AddCellEndEdit(object grid, object handler)
		{
			((DataGridView)grid).CellEndEdit += (DataGridViewCellEventHandler)handler;
		}

		internal static void AddDataError(object grid, object handler)
		{
			((DataGridView)grid).DataError += (DataGridViewDataErrorEventHandler)handler;
		}

		internal static void AddDragDrop(object control, object handler)
		{
			((Control)control).DragDrop += (DragEventHandler)handler;
		}

		internal static void AddDragEnter(object control, object handler)
		{
			((Control)control).DragEnter += (DragEventHandler)handler;
		}

		/// <summary>
		/// FillWeight must be positive. It only shapes widths for columns that use Fill
		/// auto-sizing.
		/// </summary>
		internal static void SetFillWeight(object column, float weight)
		{
			((DataGridViewColumn)column).FillWeight = weight;
		}

		internal static void SetHeaderText(object column, object text)
		{
			((DataGridViewColumn)column).HeaderText = (string)text;
		}

		internal static void SetMinimumWidth(object column, int width)
		{
			((DataGridViewColumn)column).MinimumWidth = width;
		}

		internal static void SetColumnName(object column, object name)
		{
			((DataGridViewColumn)column).Name = (string)name;
		}

		internal static void SetBandReadOnly(object band, bool value)
		{
			((DataGridViewBand)band).ReadOnly = value;
		}

		internal static void SetColumnSortMode(object column, DataGridViewColumnSortMode mode)
		{
			((DataGridViewColumn)column).SortMode = mode;
		}

		internal static void SetColumnWidth(object column, int width)
		{
			((DataGridViewColumn)column).Width = width;
		}

		internal static void SetBandDefaultCellStyle(object band, object style)
		{
			((DataGridViewBand)band).DefaultCellStyle = (DataGridViewCellStyle)style;
		}

		/// <summary>
		/// Same as SetColumnSortMode, but typed for text box columns.
		/// </summary>
		internal static void SetTextBoxColumnSortMode(object column, DataGridViewColumnSortMode mode)
		{
			((DataGridViewTextBoxColumn)column).SortMode = mode;
		}

		internal static void SetColumnToolTipText(object column, object text)
		{
			((DataGridViewColumn)column).ToolTipText = (string)text;
		}

		internal static void SetBandResizable(object band, DataGridViewTriState value)
		{
			((DataGridViewBand)band).Resizable = value;
		}

		internal static object GetToolStripItems(object toolStrip)
		{
			return ((ToolStrip)toolStrip).Items;
		}

		internal static void AddToolStripItems(object items, object values)
		{
			((ToolStripItemCollection)items).AddRange((ToolStripItem[])values);
		}

		internal static void SetToolStripItemImage(object item, object image)
		{
			((ToolStripItem)item).Image = (Image)image;
		}

		internal static void SetToolStripItemName(object item, object name)
		{
			((ToolStripItem)item).Name = (string)name;
		}

		internal static void SetToolStripItemSize(object item, Size size)
		{
			((ToolStripItem)item).Size = size;
		}

		internal static void SetToolStripItemText(object item, object text)
		{
			((ToolStripItem)item).Text = (string)text;
		}

		internal static void AddToolStripItemClick(object item, object handler)
		{
			((ToolStripItem)item).Click += (EventHandler)handler;
		}

		internal static object GetImage6()
		{
			return swtoolbar.Properties.Resources.SqJLERDLfVG();
		}

		internal static object GetImage7()
		{
			return swtoolbar.Properties.Resources.FoyLRAeCwUU();
		}

		internal static object GetImage8()
		{
			return swtoolbar.Properties.Resources.ETbLRKRnqDa();
		}

		internal static object GetImage9()
		{
			return swtoolbar.Properties.Resources.kQsLRpGy7bY();
		}

		internal static void SetHideSelection(object textBox, bool value)
		{
			((TextBoxBase)textBox).HideSelection = value;
		}

		internal static void SetTextBoxScrollBars(object textBox, ScrollBars scrollBars)
		{
			((TextBox)textBox).ScrollBars = scrollBars;
		}

		internal static void SetWordWrap(object textBox, bool value)
		{
			((TextBoxBase)textBox).WordWrap = value;
		}

		internal static object GetDropDownItems(object item)
		{
			return ((ToolStripDropDownItem)item).DropDownItems;
		}

		internal static object GetToolStripComboItems(object comboBox)
		{
			return ((ToolStripComboBox)comboBox).Items;
		}

		/// <summary>
		/// The kind of event ColumnMenuItem_TextChanged handles: it fires whenever a tool strip
		/// item's Text changes.
		/// </summary>
		internal static void AddToolStripItemTextChanged(object item, object handler)
		{
			((ToolStripItem)item).TextChanged += (EventHandler)handler;
		}

		/// <summary>
		/// Together with SetAutoScaleMode, this lets WinForms scale the layout when the screen's
		/// DPI or font differs from the one the form was laid out for.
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

		internal static object GetFormControls(object control)
		{
			return ((Control)control).Controls;
		}

		internal static void SetFormName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		internal static void AddFormClosing(object form, object handler)
		{
			((Form)form).FormClosing += (FormClosingEventHandler)handler;
		}

		internal static void AddLoad(object form, object handler)
		{
			((Form)form).Load += (EventHandler)handler;
		}

		/// <summary>
		/// Passing true runs any pending layout right away, while false leaves it for the next
		/// layout pass.
		/// </summary>
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		internal static void PerformControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}

		internal static void EndInit(object value)
		{
			((ISupportInitialize)value).EndInit();
		}

		internal static void ResumeControlLayout2(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		/// <summary>
		/// Called only from the static constructor, so it runs once per application domain.
		/// </summary>
		internal static void RunStaticInitializer()
		{
			Startup5.StaticInitializer.Initialize();
		}
	}
}
