using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FileRenameGrid;
using GridColumnTools;
using GridStyles;
using SolidWorksAssemblyTools;

namespace PartRenamer
{
	// The form's layout, load and its own members that no file holds (written from the handlers, the field names and the
	// layout helpers of PartRenameForm.cs): a file grid fed by a paste box and drops, the category and column boxes, the
	// mode radios, the options, and the actions menu. The document-list panel is DocumentListTools.DocumentListForm.
	internal partial class PartRenameForm
	{
		private void InitializeComponent()
		{
			SuspendLayout();
			DataGridView grid = new DataGridView();
			dataGridView = grid;
			grid.Dock = DockStyle.Fill;
			grid.AllowDrop = true;
			grid.AllowUserToAddRows = false;
			grid.RowHeadersVisible = false;
			grid.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
			foreach (int id in new[] { 133132, 133190, 311412, 311424, 4116, 133200, 133144, 133162, 133178 })
			{
				DataGridViewColumn column = (id == 133190 || id == 311412 || id == 311424) ? new DataGridViewImageColumn() : new DataGridViewTextBoxColumn();
				column.Name = (string)GetStringResource(id);
				column.HeaderText = column.Name;
				column.ReadOnly = id != 133144;
				grid.Columns.Add(column);
			}
			foreach (string name in new[] { "product", "ordercode", "fullpath", "filename", "md5" })
			{
				grid.Columns.Add(name, name);
				grid.Columns[name].Visible = false;
			}
			grid.CellEndEdit += Grid_CellEndEdit;
			grid.DataError += Grid_DataError;
			grid.DragEnter += Grid_DragEnter;
			grid.DragDrop += Grid_DragDrop;

			Panel side = new Panel { Dock = DockStyle.Left, Width = 230 };
			TextBox box = new TextBox { Multiline = true, Dock = DockStyle.Top, Height = 60, ScrollBars = ScrollBars.Vertical };
			fileListTextBox = box;
			box.TextChanged += LoadFileList_Click;
			side.Controls.Add(box);
			FlowLayoutPanel flow = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true, WrapContents = false };
			side.Controls.Add(flow);
			flow.BringToFront();

			dropDownAnchor = AddButton(flow, resourceText01, ShowDropDownMenu_Click);
			viewMenuAnchor = AddButton(flow, resourceText02, ShowViewMenu_Click);
			LinkLabel refresh = new LinkLabel { Text = (string)resourceText03, AutoSize = true };
			refresh.LinkClicked += RefreshAllLink_LinkClicked;
			flow.Controls.Add(refresh);
			CheckBox[] passes = new CheckBox[5];
			object[] passTags = { resourceText05, resourceText06, resourceText07, resourceText08, resourceText09 };
			for (int i = 0; i < 5; i++)
			{
				passes[i] = AddCheckBox(flow, passTags[i], FilterCheckBox_CheckedChanged, true);
				passes[i].Tag = passTags[i];
			}
			passOneCheckBox = passes[0]; passTwoCheckBox = passes[1]; passThreeCheckBox = passes[2];
			passFourCheckBox = passes[3]; passFiveCheckBox = passes[4];
			foreach (int id in new[] { 133190, 311412, 311424, 133162, 133178 })
			{
				CheckBox column = AddCheckBox(flow, GetStringResource(id), ColumnCheckBox_CheckedChanged, true);
				column.Tag = GetStringResource(id);
			}
			optionCheckBox = AddCheckBox(flow, resourceText10, OptionCheckBox_CheckedChanged, true);
			((Control)optionCheckBox).Tag = GetStringResource(133200);
			modeOneRadioButton = AddRadio(flow, resourceText11, true);
			modeTwoRadioButton = AddRadio(flow, resourceText12, false);
			modeThreeRadioButton = AddRadio(flow, resourceText13, false);
			modeThreeOptionA = AddCheckBox(flow, resourceText14, Setting_Changed);
			modeThreeOptionB = AddCheckBox(flow, resourceText16, Setting_Changed);
			((Control)modeThreeOptionA).Enabled = ((Control)modeThreeOptionB).Enabled = false;
			linkOptionCheckBox = AddCheckBox(flow, resourceText17, LinkOptionCheckBox_CheckedChanged);
			linkedControlA = AddCheckBox(flow, resourceText18, Setting_Changed);
			linkedControlB = AddCheckBox(flow, resourceText19, Setting_Changed);
			linkedControlC = AddCheckBox(flow, resourceText20, Setting_Changed);
			((Control)linkedControlA).Enabled = ((Control)linkedControlB).Enabled = ((Control)linkedControlC).Enabled = false;
			includeComponentsCheckBox = AddCheckBox(flow, resourceText21, IncludeComponentsCheckBox_CheckedChanged);
			dependenciesCheckBox = AddCheckBox(flow, resourceText22, DependenciesCheckBox_CheckedChanged);
			autoApplyCheckBox = AddCheckBox(flow, resourceText23, Setting_Changed);
			control19 = AddCheckBox(flow, resourceText24, Setting_Changed);
			control22 = AddCheckBox(flow, resourceText25, Setting_Changed);
			control23 = AddCheckBox(flow, resourceText26, Setting_Changed);
			control24 = AddCheckBox(flow, resourceText27, Setting_Changed);
			control29 = AddCheckBox(flow, resourceText28, Setting_Changed);
			control32 = AddCheckBox(flow, resourceText29, Setting_Changed);
			control33 = AddCheckBox(flow, resourceText30, Setting_Changed);
			control34 = AddCheckBox(flow, resourceText31, Setting_Changed);
			nameLabel = new Label { Text = (string)resourceText32, AutoSize = true };
			flow.Controls.Add((Control)nameLabel);
			LinkLabel nameLink = new LinkLabel { Text = (string)resourceText33, AutoSize = true };
			nameLink.LinkClicked += NameLink_LinkClicked;
			flow.Controls.Add(nameLink);
			AddButton(flow, resourceText34, RenameAll_Click);

			ContextMenuStrip menu = new ContextMenuStrip();
			dropDownMenu = menu;
			menu.Items.Add((string)resourceText35, (Image)GetImage6(), ExportExcel_Click);
			menu.Items.Add((string)resourceText36, (Image)GetImage7(), ShowReport_Click);
			menu.Items.Add((string)resourceText37, (Image)GetImage8(), SortButton_Click);
			menu.Items.Add((string)resourceText38, (Image)GetImage9(), ApplyFilter_Click);
			menu.Items.Add((string)resourceText39, null, OpenSettings_Click);
			menu.Items.Add((string)resourceText40, null, SelectAll_Click);
			menu.Items.Add((string)resourceText43, null, SelectNone_Click);
			ToolStripComboBox columnBox = new ToolStripComboBox();
			columnMenuItem = columnBox;
			columnBox.TextChanged += ColumnMenuItem_TextChanged;
			menu.Items.Add(columnBox);

			Controls.Add(grid);
			Controls.Add(side);
			ClientSize = new Size(900, 560);
			Name = "PartRenameForm";
			Text = (string)resourceText04;
			Load += PartRenameForm_Load;
			FormClosing += PartRenameForm_FormClosing;
			ResumeLayout(false);
		}

		private static Button AddButton(Control parent, object text, EventHandler click)
		{
			Button button = new Button { Text = (string)text, AutoSize = true };
			button.Click += click;
			parent.Controls.Add(button);
			return button;
		}

		private static CheckBox AddCheckBox(Control parent, object text, EventHandler changed, bool check = false)
		{
			CheckBox box = new CheckBox { Text = (string)text, AutoSize = true, Checked = check };
			box.CheckedChanged += changed;
			parent.Controls.Add(box);
			return box;
		}

		private RadioButton AddRadio(Control parent, object text, bool check)
		{
			RadioButton radio = new RadioButton { Text = (string)text, AutoSize = true, Checked = check };
			radio.CheckedChanged += ModeRadioButton_CheckedChanged;
			parent.Controls.Add(radio);
			return radio;
		}

		private void PartRenameForm_Load(object sender, EventArgs e)
		{
			isLoading = true;
			DataGridView grid = (DataGridView)dataGridView;
			gridState = new GridStateLoader(ref grid);
			TextBox box = (TextBox)fileListTextBox;
			toolbarForm = new DocumentListTools.DocumentListForm(ref box, "", GetSettingsId().ToString());
			renameRows = new List<FileRenameRow>();
			isLoading = false;
		}

		private void PartRenameForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			hasChanges = false;
		}

		/// <summary>
		/// Dropped files and folders go through the paste box, so they load as pasted lines do.
		/// </summary>
		private void Grid_DragDrop(object sender, DragEventArgs e)
		{
			string[] paths = GetDragDataItem(GetDragData(e), DataFormats.FileDrop) as string[];
			SetCursor(GetFormOfControl(sender as Control), GetDefaultCursor());
			if (paths != null)
			{
				SetControlText(fileListTextBox, string.Join(Environment.NewLine, paths));
			}
		}

		/// <summary>
		/// Loads the documents the reference collector lists (the open documents) into the grid.
		/// </summary>
		private void ReloadComponents(object sender, EventArgs e)
		{
			LoadDocumentContext();
			foreach (string path in ((AssemblyReferenceCollector)documentContext).ReferencedPaths)
			{
				if (FileExists(path))
				{
					LoadGridFile(gridState, path);
				}
			}
		}

		private void LoadDocumentContext()
		{
			documentContext = new AssemblyReferenceCollector();
		}

		/// <summary>
		/// Collects the rows whose new name is set and differs from the old one.
		/// </summary>
		private int CountChangedRows()
		{
			renameRows = new List<FileRenameRow>();
			foreach (DataGridViewRow row in ((DataGridView)dataGridView).Rows)
			{
				FileRenameRow item = new FileRenameRow(row);
				string newName = (string)GetItemNewName(item);
				if (!string.IsNullOrEmpty(newName) && StringNotEquals(newName, GetItemOldName(item)))
				{
					renameRows.Add(item);
				}
			}
			return GetRowCount(renameRows);
		}

		/// <summary>
		/// Renames the row's file to its new name in the same folder (an open document is closed first); the row then
		/// shows the new path and name. A target that exists already is left alone and noted in the row.
		/// </summary>
		private void RenameItem(FileRenameRow item)
		{
			string path = (string)GetItemFullPath(item);
			string newName = (string)GetItemNewName(item);
			if (string.IsNullOrEmpty(newName) || !FileExists(path))
			{
				return;
			}
			string target = Path.Combine(Path.GetDirectoryName(path), newName + Path.GetExtension(path));
			if (FileExists(target))
			{
				item.Remark((string)resourceText44);
				return;
			}
			SolidWorks.Interop.sldworks.ISldWorks solidWorks = (SolidWorks.Interop.sldworks.ISldWorks)GetSolidWorks();
			if (solidWorks != null)
			{
				CloseDocumentIfOpen(solidWorks.GetOpenDocument(path), path);
			}
			File.Move(path, target);
			SetItemFullPath(item, target);
			item.oldName = newName;
			SetCellStyle(GetItemGrid(item), ((GridStyleSet)((GridStateLoader)gridState).ChildState).NormalCellStyle);
		}

		private void SetAllChecked(bool value)
		{
		}
	}
}
