// Pieces of the coil designer that no file holds: the constructor (pens, presets, the saved table), the layout
// (written from the fields and handlers), the table reader/writer and the curve insertion (inferred from the callers).
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Geometry;

namespace CoilDesigner;

internal partial class MainForm
{
	private static readonly Color[] PenColors = { Color.Black, Color.Gray, Color.Blue, Color.Red, Color.Green, Color.Orange, Color.Purple, Color.Brown, Color.Teal };

	internal MainForm()
	{
		object[] penSet = new object[PenColors.Length];
		for (int i = 0; i < penSet.Length; i++)
		{
			penSet[i] = new Pen(PenColors[i]);
		}
		pens = penSet;
		textBrush = new SolidBrush(Color.Black);
		InitializeComponent();
		FillPresets();
		FillGrid(LoadTable(ComposeDefaultName()) ?? LoadTable(ComposeFileName()) ?? DefaultTable());
	}

	private DataGridView Grid => (DataGridView)gridView;

	private void InitializeComponent()
	{
		DataGridView grid = new DataGridView { Name = "gridView", Location = new Point(12, 40), Size = new Size(460, 200), AllowUserToAddRows = true, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
		string[] names = { (string)GetResourceString(307154), (string)GetResourceString(307168), (string)GetResourceString(307182), "diameter", (string)GetResourceString(307218), (string)GetResourceString(307244) };
		foreach (string name in names)
		{
			grid.Columns.Add(new DataGridViewTextBoxColumn { Name = name, HeaderText = name, SortMode = DataGridViewColumnSortMode.NotSortable });
		}
		grid.Columns[5].Visible = false;
		gridView = grid;
		ContextMenuStrip menu = new ContextMenuStrip();
		menu.Items.Add(new ToolStripMenuItem("+", null, OnInsertRow) { Name = "insertRowItem" });
		menu.Items.Add(new ToolStripMenuItem("-", null, OnDeleteRow) { Name = "deleteRowItem" });
		menu.Items.Add(new ToolStripMenuItem("*", null, OnCreateMenuClick) { Name = "createItem" });
		grid.ContextMenuStrip = menu;
		control37 = menu;
		presetComboBox = new ComboBox { Name = "presetComboBox", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 12), Size = new Size(200, 21) };
		control1 = new Button { Name = "importButton", Location = new Point(220, 11), Size = new Size(75, 23), Text = "..." };
		control2 = new Button { Name = "createButton", Location = new Point(300, 11), Size = new Size(75, 23), Text = ">" };
		canvas = new Panel { Name = "canvas", Location = new Point(12, 250), Size = new Size(460, 200), BackColor = Color.White, BorderStyle = BorderStyle.FixedSingle };
		bendAngleInput = new NumericUpDown { Name = "bendAngleInput", Location = new Point(490, 40), Maximum = 360 };
		startAngleInput = new NumericUpDown { Name = "startAngleInput", Location = new Point(490, 70), Maximum = 360 };
		smoothingTextBox = new TextBox { Name = "smoothingTextBox", Location = new Point(490, 100), Text = "1" };
		GroupBox bendGroup = new GroupBox { Location = new Point(490, 130), Size = new Size(150, 60) };
		bendRadio = new RadioButton { Name = "bendRadio", Location = new Point(6, 15), AutoSize = true };
		control26 = new RadioButton { Name = "segmentRadio", Location = new Point(6, 35), AutoSize = true, Checked = true };
		bendGroup.Controls.AddRange(new Control[] { (Control)bendRadio, (Control)control26 });
		GroupBox directionGroup = new GroupBox { Location = new Point(490, 195), Size = new Size(150, 60) };
		reverseRadio = new RadioButton { Name = "reverseRadio", Location = new Point(6, 15), AutoSize = true };
		control27 = new RadioButton { Name = "forwardRadio", Location = new Point(6, 35), AutoSize = true, Checked = true };
		directionGroup.Controls.AddRange(new Control[] { (Control)reverseRadio, (Control)control27 });
		GroupBox modeGroup = new GroupBox { Location = new Point(490, 260), Size = new Size(150, 80) };
		computeDistanceRadio = new RadioButton { Name = "computeDistanceRadio", Location = new Point(6, 15), AutoSize = true, Checked = true };
		computeSpeedRadio = new RadioButton { Name = "computeSpeedRadio", Location = new Point(6, 35), AutoSize = true };
		computeAltitudeRadio = new RadioButton { Name = "computeAltitudeRadio", Location = new Point(6, 55), AutoSize = true };
		modeGroup.Controls.AddRange(new Control[] { (Control)computeDistanceRadio, (Control)computeSpeedRadio, (Control)computeAltitudeRadio });
		optionCheckBox = new CheckBox { Name = "optionCheckBox", Location = new Point(490, 345), AutoSize = true };
		SuspendLayout();
		Controls.AddRange(new Control[] { grid, (Control)presetComboBox, (Control)control1, (Control)control2, (Control)canvas, (Control)bendAngleInput, (Control)startAngleInput, (Control)smoothingTextBox, bendGroup, directionGroup, modeGroup, (Control)optionCheckBox });
		grid.CellValueChanged += OnGridCellValueChanged;
		((ComboBox)presetComboBox).SelectedIndexChanged += OnPresetSelected;
		((Control)control1).Click += OnImportClick;
		((Control)control2).Click += OnCreateCurveClick;
		((Control)canvas).Paint += OnCanvasPaint;
		((NumericUpDown)bendAngleInput).ValueChanged += OnValueChanged;
		((NumericUpDown)startAngleInput).ValueChanged += OnValueChanged;
		((Control)smoothingTextBox).TextChanged += OnSmoothingTextChanged;
		((RadioButton)bendRadio).CheckedChanged += OnBendModeChanged;
		((RadioButton)control26).CheckedChanged += OnBendModeChanged;
		((RadioButton)reverseRadio).CheckedChanged += OnRadioChanged;
		((RadioButton)control27).CheckedChanged += OnRadioChanged;
		((RadioButton)computeDistanceRadio).CheckedChanged += OnCurveModeChanged;
		((RadioButton)computeSpeedRadio).CheckedChanged += OnCurveModeChanged;
		((RadioButton)computeAltitudeRadio).CheckedChanged += OnCurveModeChanged;
		((CheckBox)optionCheckBox).CheckedChanged += OnOptionChanged;
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(660, 462);
		Name = "MainForm";
		FormClosing += OnFormClosing;
		ResumeLayout(false);
		PerformLayout();
	}

	/// <summary>Entry 0 is the placeholder; then the table files of the template folder.</summary>
	private void FillPresets()
	{
		ClearComboItems(GetComboItems(presetComboBox));
		InsertComboItem(GetComboItems(presetComboBox), 0, "");
		string folder = (string)GetTemplateFolder();
		if (Directory.Exists(folder))
		{
			foreach (string file in Directory.GetFiles(folder, "*.xml"))
			{
				((ComboBox)presetComboBox).Items.Add(Path.GetFileName(file));
			}
		}
		SetSelectedIndex(presetComboBox, 0);
	}

	/// <summary>The table of a file (a path, or a name in the template folder); null when it is missing or unreadable.</summary>
	internal DataTable LoadTable(string name)
	{
		if (string.IsNullOrEmpty(name))
		{
			return null;
		}
		string path = FileExists(name) ? name : (string)ConcatStrings(GetTemplateFolder(), name);
		if (!FileExists(path))
		{
			return null;
		}
		try
		{
			DataTable table = new DataTable();
			table.ReadXml(path);
			return table;
		}
		catch (Exception ex)
		{
			ShowError(GetErrorMessage(ex));
			return null;
		}
	}

	/// <summary>Two rows: the start and one segment of ten turns at pitch 5 on diameter 20.</summary>
	private DataTable DefaultTable()
	{
		DataTable table = TableOfGrid();
		table.Rows.Add("0", "5", "0", "20", "0", "");
		table.Rows.Add("50", "5", "10", "20", "0", "");
		return table;
	}

	private DataTable TableOfGrid()
	{
		DataTable table = new DataTable("Coil");
		foreach (DataGridViewColumn column in Grid.Columns)
		{
			table.Columns.Add(column.Name);
		}
		return table;
	}

	/// <summary>Puts the table's rows into the grid (columns by name, else by position) and takes the settings back from
	/// row 0 in the order StoreSettings writes them.</summary>
	internal void FillGrid(DataTable table)
	{
		if (table == null)
		{
			return;
		}
		suppressRefresh = true;
		Grid.Rows.Clear();
		foreach (DataRow source in table.Rows)
		{
			int index = Grid.Rows.Add();
			for (int i = 0; i < Grid.Columns.Count; i++)
			{
				string name = Grid.Columns[i].Name;
				object value = table.Columns.Contains(name) ? source[name] : i < table.Columns.Count ? source[i] : null;
				Grid.Rows[index].Cells[i].Value = value == DBNull.Value ? null : value?.ToString();
			}
		}
		string settings = Grid.Rows.Count > 1 ? Grid.Rows[0].Cells[(string)GetResourceString(307244)].Value as string : null;
		string[] parts = string.IsNullOrEmpty(settings) ? new string[0] : settings.Split(new[] { (string)GetResourceString(9686) }, StringSplitOptions.None);
		if (parts.Length == 7)
		{
			SetNumericValue(bendAngleInput, decimal.Parse(parts[0]));
			SetRadioChecked(parts[1] == bool.TrueString ? bendRadio : control26, true);
			SetNumericValue(startAngleInput, decimal.Parse(parts[2]));
			SetControlText(smoothingTextBox, parts[3]);
			SetRadioChecked(parts[4] == bool.TrueString ? reverseRadio : control27, true);
			SetCheckBoxChecked(optionCheckBox, parts[5] == bool.TrueString);
			SetCurveMode(ParseInt32(parts[6]));
		}
		suppressRefresh = false;
		OnCurveModeChanged(null, null);
		OnBendModeChanged(null, null);
	}

	/// <summary>On closing the settings go into row 0 and the grid is kept as the default table.</summary>
	private void OnFormClosing(object sender, FormClosingEventArgs e)
	{
		if (GetGridRowCount(GetGridRows(gridView)) <= 1)
		{
			return;
		}
		try
		{
			StoreSettings();
			DataTable table = TableOfGrid();
			foreach (DataGridViewRow row in Grid.Rows)
			{
				if (!row.IsNewRow)
				{
					table.Rows.Add(Array.ConvertAll(new object[row.Cells.Count], _ => (object)null));
					for (int i = 0; i < row.Cells.Count; i++)
					{
						table.Rows[table.Rows.Count - 1][i] = row.Cells[i].Value?.ToString();
					}
				}
			}
			table.WriteXml(ComposeDefaultName(), XmlWriteMode.WriteSchema);
		}
		catch (Exception ex)
		{
			ShowError(GetErrorMessage(ex));
		}
	}

	/// <summary>Inserts the built curve (millimetres to metres) into the active SolidWorks document as a curve through points.</summary>
	private void OnCreateCurveClick(object sender, EventArgs e)
	{
		if (curvePoints == null || curvePoints.Count < 2)
		{
			return;
		}
		SolidWorks.Interop.sldworks.IModelDoc2 model = BinderServices.SolidWorksSessionManager.GetApplication()?.ActiveDoc as SolidWorks.Interop.sldworks.IModelDoc2;
		if (model == null)
		{
			return;
		}
		BeginCurveFile(model);
		foreach (Point3D point in curvePoints)
		{
			model.InsertCurveFilePoint(point.X / 1000.0, point.Y / 1000.0, point.Z / 1000.0);
		}
		if (EndCurveFile(model))
		{
			RebuildModel(model);
			ZoomToFit(model);
		}
	}
}
