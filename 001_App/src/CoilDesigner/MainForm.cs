/*
 * Lets the user edit a table of coil segments in a grid, turns the rows into sampled points on a
 * helical curve, and draws the curve's side view on a canvas control. Most input handlers end in
 * RefreshCurve. It reads the numeric and text settings into TrackPoint's static fields, rebuilds
 * TrackPoint.All from the grid, and writes the derived column back into the grid. It then builds
 * points with BuildCurvePoints or BuildMirroredCurvePoints and calls DrawCurve. The
 * suppressRefresh flag stops grid edits made by this code from re-entering RefreshCurve. The
 * bounds maxZ, minY and maxY written while building points set DrawCurve's scale, so points must
 * be built before drawing, and the many small static helpers wrap single WinForms, GDI+, string
 * and SolidWorks interop calls behind object-typed parameters.
 */
using Geometry;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CoilDesigner;

internal partial class MainForm : Form
{
	private object control1;

	private object control2;

	private object control3;

	private object control4;

	private object control5;

	private object control6;

	private object control7;

	private object control8;

	private object control9;

	private object control10;

	private object control11;

	private object control12;

	private object control13;

	private object control14;

	private object control15;

	private object control16;

	private object control17;

	private object control18;

	private object control19;

	private object control20;

	private object control21;

	private object control22;

	private object control23;

	private object control24;

	private object control25;

	private object components;

	private object canvas;

	/// <summary>
	/// When checked, ComputeCoordinates mirrors every sample's angle, so the helix winds the other
	/// way.
	/// </summary>
	private object reverseRadio;

	private object control26;

	private object optionCheckBox;

	private object control27;

	private object computeAltitudeRadio;

	private object computeSpeedRadio;

	private object computeDistanceRadio;

	private object control28;

	private object control29;

	/// <summary>
	/// Total bend in degrees; RefreshCurve and OnBendModeChanged convert it to radians and store it
	/// as TrackPoint.TotalDistance.
	/// </summary>
	private object bendAngleInput;

	private object control30;

	private object control31;

	private object control32;

	private object control33;

	private object control34;

	private object control35;

	private object control36;

	private object bendRadio;

	/// <summary>
	/// Segment table; row 0 also carries the settings cell written by StoreSettings, and the last
	/// row is left out of every rebuild.
	/// </summary>
	internal object gridView;

	internal object control37;

	/// <summary>
	/// List of stored tables; selecting entry 0 loads nothing, and entries that fail to load are
	/// removed.
	/// </summary>
	private object presetComboBox;

	/// <summary>
	/// Parsed as a double into TrackPoint.SmoothingWindow, which DrawCurve also uses as the pen
	/// width for each segment.
	/// </summary>
	private object smoothingTextBox;

	/// <summary>
	/// Start angle in degrees, stored in radians as TrackPoint.BaseAltitude and added to every
	/// segment's starting angle.
	/// </summary>
	private object startAngleInput;

	private object control38;

	private object control39;

	private object control40;

	private object control41;

	private object control42;

	private object control43;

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

	private object control57;

	private object control58;

	private object control59;

	private object control60;

	private object control61;

	private object control62;

	private object control63;

	private object control64;

	private object control65;

	private object control66;

	private object control67;

	private object control68;

	private object control69;

	private object control70;

	private object control71;

	private object control72;

	private object control73;

	private object control74;

	private object control75;

	private object control76;

	/// <summary>
	/// Re-entrancy guard: while true, RefreshCurve returns at once and OnGridCellValueChanged
	/// ignores edits. It is raised around row inserts and deletes and while RefreshCurve writes
	/// computed cells, because each SetCellValue raises CellValueChanged, which would otherwise
	/// call RefreshCurve again from inside itself.
	/// </summary>
	private bool suppressRefresh;

	/// <summary>
	/// Array of pens read by index: entry 0 draws the baseline, the left axis, the bend guide and
	/// the first segment; entry 1 draws ruler ticks; later segments cycle through entries 1 to 8,
	/// so the array needs at least nine pens.
	/// </summary>
	private object pens;

	/// <summary>
	/// Brush for the ruler caption and tick labels in DrawCurve.
	/// </summary>
	private object textBrush;

	private object drawingResource;

	/// <summary>
	/// When true, every segment is sampled every 0.0873 rad (about 5°); when false, the coarse
	/// 0.5236 rad (about 30°) step is used except near both ends of the curve.
	/// </summary>
	private bool fineResolution;

	/// <summary>
	/// Largest axial coordinate seen while building points, starting from 0; DrawCurve divides the
	/// canvas width by it for the scale and derives the ruler step from it.
	/// </summary>
	private double maxZ;

	/// <summary>
	/// Smallest Y seen in the last build, starting at 0 so the baseline Y = 0 is always inside the
	/// range.
	/// </summary>
	private double minY;

	/// <summary>
	/// Largest Y seen in the last build; together with minY it sets the vertical scale, and alone
	/// it places the baseline.
	/// </summary>
	private double maxY;

	/// <summary>
	/// Flat list of every sample from the last build, in segment order; null when TrackPoint.All
	/// was empty. DrawCurve draws from the per-segment lists on each TrackPoint instead.
	/// </summary>
	private List<Point3D> curvePoints;

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected override void Dispose(bool isDisposing)
	{
		// components is disposed only on an explicit Dispose (isDisposing true); from a finalizer,
		// other managed objects may already be gone, so only the base class runs.
		if (isDisposing && components != null)
		{
			DisposeObject(components);
		}
		base.Dispose(isDisposing);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal void OnEmptyEvent(object sender, EventArgs e)
	{
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[System.Runtime.CompilerServices.SpecialName]
	internal string ComposeFileName()
	{
		// ConcatStrings adds no separator, so the folder from GetDefaultFolder and the resource
		// text must together supply any path separator.
		return (string)ConcatStrings(GetDefaultFolder(), GetResourceString(227328));
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[System.Runtime.CompilerServices.SpecialName]
	internal string ComposeDefaultName()
	{
		// Same joining rule as ComposeFileName, with the folder from GetTemplateFolder.
		return (string)ConcatStrings(GetTemplateFolder(), GetResourceString(227372));
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void OnPresetSelected(object sender, EventArgs e)
	{
		// Selecting the first list entry loads nothing; every other entry's text is taken as the
		// name to load.
		if (GetSelectedIndex(presetComboBox) == 0)
		{
			return;
		}
		DataTable table = LoadTable((string)GetControlText(presetComboBox));
		// A name that LoadTable cannot load (null result) is dropped from the drop-down so it is
		// not offered again.
		if (table == null)
		{
			RemoveComboItemAt(GetComboItems(presetComboBox), GetSelectedIndex(presetComboBox));
		}
		FillGrid(table);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void OnInsertRow(object sender, EventArgs e)
	{
		// The guard is raised before rows change so row events cannot trigger a refresh mid-edit;
		// unlike OnDeleteRow, nothing redraws afterwards, so the curve updates on the next cell
		// edit.
		suppressRefresh = true;
		if (GetSelectedRowCount(GetSelectedRows(gridView)) == 0)
		{
			// With no row selected, one empty row is appended at the end.
			AddGridRow(GetGridRows(gridView), 1);
		}
		else
		{
			DataGridViewRow row = (DataGridViewRow)GetSelectedRowAt(GetSelectedRows(gridView), 0);
			// Row 0, which also holds the settings cell, is never inserted before. Otherwise the
			// new row goes at the selected index: selecting row 3 gives a new empty row 3, and the
			// old row becomes row 4.
			if (GetBandIndex(row) > 0)
			{
				InsertGridRow(GetGridRows(gridView), GetBandIndex(row), 1);
			}
		}
		suppressRefresh = false;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void OnDeleteRow(object sender, EventArgs e)
	{
		if (GetSelectedRowCount(GetSelectedRows(gridView)) == 0)
		{
			return;
		}
		suppressRefresh = true;
		DataGridViewRow dataGridViewRow = (DataGridViewRow)GetSelectedRowAt(GetSelectedRows(gridView), 0);
		// Row 0 is never deleted, keeping the first segment and the settings cell in place.
		if (GetBandIndex(dataGridViewRow) > 0)
		{
			RemoveGridRowAt(GetGridRows(gridView), GetBandIndex(dataGridViewRow));
		}
		suppressRefresh = false;
		// The refresh runs only after the guard is cleared, since RefreshCurve returns early while
		// it is set.
		RefreshCurve();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void OnCreateMenuClick(object sender, EventArgs e)
	{
		// Reuses the create handler, passing null for both sender and event arguments.
		OnCreateCurveClick(null, null);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void StoreSettings()
	{
		// Packs seven settings into one string: bend angle, bend-mode flag, start angle, trimmed
		// smoothing text, reverse flag, option checkbox flag and curve mode. Each field except the
		// last is followed by the separator from resource 9686, six separators in all, and any
		// reader must split the cell in this same order.
		string settings;
		decimal num = GetNumericValue(bendAngleInput);
		settings = (string)ConcatStrings(num.ToString(), GetResourceString(9686));
		// Booleans are written with bool.ToString(), as "True" or "False".
		settings = (string)ConcatThree(settings, IsRadioChecked(bendRadio).ToString(), GetResourceString(9686));
		settings = (string)ConcatThree(settings, GetNumericValue(startAngleInput).ToString(), GetResourceString(9686));
		settings = (string)ConcatThree(settings, TrimText(GetControlText(smoothingTextBox)), GetResourceString(9686));
		settings = (string)ConcatThree(settings, IsRadioChecked(reverseRadio).ToString(), GetResourceString(9686));
		settings = (string)ConcatThree(settings, IsCheckBoxChecked(optionCheckBox).ToString(), GetResourceString(9686));
		// The last field is GetCurveMode's integer code, 0 to 3, with no trailing separator.
		settings = (string)ConcatStrings(settings, GetCurveMode().ToString());
		// The string is stored in row 0, in the cell of the column named by resource 307244, so it
		// travels with the grid data.
		SetCellValue(GetCellByName(GetRowCells(GetRowAt(GetGridRows(gridView), 0)), GetResourceString(307244)), settings);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void OnImportClick(object sender, EventArgs e)
	{
		ToolbarApp.ListPickerForm dialog = new ToolbarApp.ListPickerForm();
		// Cancelling or closing the picker leaves the grid untouched.
		if (ShowDialogResult(dialog) != DialogResult.OK)
		{
			return;
		}
		// The picked item's text is used as the table name, the same path OnPresetSelected takes.
		string fileName = (string)GetImportedName(dialog);
		DataTable dt = LoadTable(fileName);
		FillGrid(dt);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void OnGridCellValueChanged(object sender, DataGridViewCellEventArgs e)
	{
		// Edits made by RefreshCurve itself, or during a row insert or delete, arrive here with
		// the guard up and are ignored.
		if (!suppressRefresh)
		{
			RefreshCurve();
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void OnSettingChanged(object sender, EventArgs e)
	{
		// The redraw happens only if RefreshCurve's guard is down and the grid has at least two
		// rows.
		RefreshCurve();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void OnBendModeChanged(object sender, EventArgs e)
	{
		// CheckedChanged fires both on the radio being cleared and on the one being set. Only the
		// newly checked one, or a direct call with a null sender, gets past this point, so the
		// work runs once per switch.
		if (sender != null && !IsRadioChecked(sender as RadioButton))
		{
			return;
		}
		// The column named by resource 307218 holds each row's bend in degrees, which RefreshCurve
		// fills in while bend mode is on.
		DataGridViewColumn column = (DataGridViewColumn)GetColumnByName(GetGridColumns(gridView), GetResourceString(307218));
		if (IsRadioChecked(bendRadio))
		{
			// In bend mode the column is computed, so it is locked and greyed with (200, 200,
			// 200).
			SetColumnReadOnly(column, true);
			SetCellBackColor(GetDefaultCellStyle(column), MakeColor(200, 200, 200));
			// Degrees become radians: a bend of 90 gives 1.5708.
			TrackPoint.TotalDistance = ToDoubleFromDecimal(GetNumericValue(bendAngleInput)) * Math.PI / 180.0;
		}
		else
		{
			SetColumnReadOnly(column, false);
			SetCellBackColor(GetDefaultCellStyle(column), MakeColor(255, 255, 255));
			TrackPoint.TotalDistance = 0.0;
		}
		RefreshCurve();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void OnValueChanged(object sender, EventArgs e)
	{
		RefreshCurve();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void OnSmoothingTextChanged(object sender, EventArgs e)
	{
		if (GetTextLength(TrimText(GetControlText(smoothingTextBox))) != 0)
		{
			RefreshCurve();
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void OnRadioChanged(object sender, EventArgs e)
	{
		// A radio switch raises CheckedChanged twice, off then on; refreshing only for the checked
		// one avoids drawing twice.
		if (IsRadioChecked(sender as RadioButton))
		{
			RefreshCurve();
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void OnOptionChanged(object sender, EventArgs e)
	{
		RefreshCurve();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void OnCurveModeChanged(object sender, EventArgs e)
	{
		// Same once-per-switch filter as OnBendModeChanged.
		if (sender != null && !IsRadioChecked(sender as RadioButton))
		{
			return;
		}
		// The three leading columns all start locked. The branch below then unlocks the two named
		// columns that are inputs in the chosen mode, leaving read-only the one column
		// RefreshCurve computes.
		object firstColumn = GetColumnAt(GetGridColumns(gridView), 0);
		object secondColumn = GetColumnAt(GetGridColumns(gridView), 1);
		SetColumnReadOnly(GetColumnAt(GetGridColumns(gridView), 2), true);
		SetColumnReadOnly(secondColumn, true);
		SetColumnReadOnly(firstColumn, true);
		// Matches RefreshCurve: speed mode computes the 307168 column, distance mode computes
		// 307154, and altitude mode computes 307182, so each of those stays locked in its own
		// mode.
		if (IsRadioChecked(computeSpeedRadio))
		{
			SetColumnReadOnly(GetColumnByName(GetGridColumns(gridView), GetResourceString(307154)), false);
			SetColumnReadOnly(GetColumnByName(GetGridColumns(gridView), GetResourceString(307182)), false);
		}
		else if (IsRadioChecked(computeDistanceRadio))
		{
			SetColumnReadOnly(GetColumnByName(GetGridColumns(gridView), GetResourceString(307182)), false);
			SetColumnReadOnly(GetColumnByName(GetGridColumns(gridView), GetResourceString(307168)), false);
		}
		else if (IsRadioChecked(computeAltitudeRadio))
		{
			SetColumnReadOnly(GetColumnByName(GetGridColumns(gridView), GetResourceString(307154)), false);
			SetColumnReadOnly(GetColumnByName(GetGridColumns(gridView), GetResourceString(307168)), false);
		}
		// Every column is coloured from its read-only flag alone, so this also greys the bend
		// column while OnBendModeChanged has it locked.
		foreach (DataGridViewColumn item in (IEnumerable)GetGridColumns(gridView))
		{
			if (IsColumnReadOnly(item))
			{
				SetCellBackColor(GetDefaultCellStyle(item), MakeColor(200, 200, 200));
			}
			else
			{
				SetCellBackColor(GetDefaultCellStyle(item), MakeColor(255, 255, 255));
			}
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void OnCanvasPaint(object sender, PaintEventArgs e)
	{
		// Canvas repaints redraw from the stored bounds and point lists; nothing is rebuilt here.
		DrawCurve();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected override void OnPaint(PaintEventArgs e)
	{
		// The form's own repaint also redraws the canvas; any exception goes to ShowError instead
		// of escaping the paint handler.
		base.OnPaint(e);
		try
		{
			DrawCurve();
		}
		catch (Exception ex)
		{
			ShowError(ex.Message);
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void DrawCurve()
	{
		// Vertical extent of the last build. It is zero before any build or when every point lies
		// on Y = 0, and then nothing is drawn, not even a cleared canvas.
		double height = AbsoluteValue(maxY - minY);
		if (height <= 0.0)
		{
			return;
		}
		// The scale fits both directions, keeps the tighter one and leaves a 5% margin. Example: a
		// canvas of 800 by 400, maxZ 200 and a Y range of 50 give min(4, 8) = 4, then 3.8 px per
		// unit. Float division by a zero maxZ gives infinity, so the height ratio wins.
		float scale = MinSingle(GetControlWidth(canvas) / (float)maxZ, GetControlHeight(canvas) / (float)height);
		scale *= 0.95f;
		// A canvas of zero width or height gives a zero scale and stops drawing here.
		if (scale <= 0f)
		{
			return;
		}
		float middle = ToSingleValue(GetControlHeight(canvas) * 0.5);
		// Screen y is −Y·scale + baseline, so this baseline puts the highest point 20 px below the
		// top edge.
		float baseline = (float)(maxY * scale) + 20f;
		// If the curve still fits with the baseline at mid-height, it is centred instead. Example:
		// maxY 10, minY −10, scale 3.8 and height 400 give a baseline of 58 and a middle of 200;
		// 38 < 200 and 58 < 200, so the baseline moves to 200.
		if (AbsoluteValue(minY * scale) < middle && baseline < middle)
		{
			baseline = middle;
		}
		using Graphics graphics = (Graphics)CreateControlGraphics(canvas);
		// Drawing goes through CreateGraphics straight to the control, not through a paint event's
		// Graphics; the using block disposes it when the method ends.
		ClearGraphics(graphics, GetWhiteColor());
		// A dash-dot line marks Y = 0 across the full canvas width.
		DrawDashDotLine(graphics, (Pen)((object[])pens)[0], 0, GetControlWidth(canvas), ToInt32Value(baseline));
		TrackPoint lastSample = (TrackPoint)GetLastSamplePoint();
		// With no samples, only the cleared canvas and the baseline remain.
		if (lastSample == null)
		{
			return;
		}
		// The ruler step is maxZ/100000, rounded to about one significant figure by picking the
		// decimal count from its magnitude; tick = step·10000 is then about a tenth of maxZ.
		// Example: maxZ 2345 gives 0.02345, rounded to 0.02, so tick is 200 and the labels read
		// 200, 400 and so on.
		double step = maxZ / 100000.0;
		if (step >= 0.1)
		{
			step = RoundTo(step, 1);
		}
		else if (step >= 0.01)
		{
			step = RoundTo(step, 2);
		}
		else if (step >= 0.001)
		{
			step = RoundTo(step, 3);
		}
		else if (step >= 0.0001)
		{
			step = RoundTo(step, 4);
		}
		else if (step >= 1E-05)
		{
			step = RoundTo(step, 5);
		}
		else
		{
			step = RoundTo(step, 6);
		}
		// A step that rounds to 0, when maxZ is below about 0.05, skips the ruler entirely.
		if (step > 0.0)
		{
			// The caption from resource 18348 sits in the top-left corner, over the ruler.
			DrawText(graphics, GetResourceString(18348), GetControlFont(this), textBrush, 4f, 4f);
			int tick = ToInt32Rounded(step * 10000.0);
			DrawLine3(graphics, ((object[])pens)[1], 0, 0, GetControlWidth(canvas), 0);
			// At most 49 labelled 3 px ticks run along the top edge; the loop stops at the first
			// tick beyond the canvas width.
			for (int i = 1; i < 50; i++)
			{
				int label = i * tick;
				int x = ToInt32Value(tick * i * scale);
				if (x > GetControlWidth(canvas))
				{
					break;
				}
				DrawLine3(graphics, ((object[])pens)[1], x, 0, x, 3);
				DrawText(graphics, label.ToString(), GetControlFont(this), textBrush, ToSingle(x - 4), 4f);
			}
			// The left-edge axis gets unlabelled ticks at the same spacing, so both directions
			// share one scale.
			DrawLine3(graphics, ((object[])pens)[0], 0, 0, 0, GetControlHeight(canvas));
			for (int j = 1; j < 50; j++)
			{
				int y = ToInt32Value(tick * j * scale);
				if (y > GetControlHeight(canvas))
				{
					break;
				}
				DrawLine3(graphics, ((object[])pens)[1], 0, y, 3, y);
			}
		}
		// Pen 0 draws the first drawn segment. Later ones cycle 1, 2, …, 8, 1, because penIndex %
		// 8 + 1 never returns 0: after 8 comes 8 % 8 + 1 = 1.
		int penIndex = 0;
		// The smoothing value doubles as the pen width for every segment.
		float lineWidth = ToSingleValue(TrackPoint.SmoothingWindow);
		foreach (TrackPoint point in TrackPoint.All)
		{
			// The builders never fill All[0]'s list, and segments with no samples (zero or
			// negative AltitudeDelta) are skipped here.
			if (point.Points == null)
			{
				continue;
			}
			if (GetPointCount(point.Points) <= 0)
			{
				continue;
			}
			int count = GetPointCount(point.Points);
			PointF[] polyline = new PointF[count];
			for (int k = 0; k < count; k++)
			{
				// Side view: axial Z becomes screen x, and Y is flipped and offset by the
				// baseline; X is dropped.
				float px = (float)point.Points[k].Z;
				float py = (float)point.Points[k].Y;
				px *= scale;
				py = -py * scale + baseline;
				polyline[k] = new PointF(px, py);
			}
			using Pen pen = (Pen)ClonePen(((object[])pens)[penIndex]);
			// A clone is widened so the entries in the shared pens array keep their own widths.
			SetPenWidth(pen, lineWidth);
			DrawPolyline(graphics, pen, polyline);
			penIndex = penIndex % 8 + 1;
		}
		try
		{
			// A positive total bend draws a guide: a circle of radius TrackPoint.DistanceShare()
			// (returned by GetRandomAngle) centred at curve Y = −radius. BuildMirroredCurvePoints
			// wraps the bent curve around that same centre.
			double bendAngle = TrackPoint.TotalDistance;
			if (bendAngle > 0.0)
			{
				double radius = GetRandomAngle();
				double centerY = radius * scale + baseline;
				// The end point lies on that circle at the bend angle, measured clockwise from the
				// top; for a 90° bend it is (radius·scale, centerY), level with the centre.
				double endY = centerY - radius * scale * CosineOf(bendAngle);
				double endX = radius * SineOf(bendAngle) * scale;
				DrawLine3(graphics, ((object[])pens)[0], 0, ToInt32Rounded(centerY), ToInt32Rounded(endX), ToInt32Rounded(endY));
				int left = ToInt32Rounded(-radius * scale);
				int size = ToInt32Rounded(radius * 2.0 * scale);
				// GDI+ arc angles run clockwise from +x, so 270° is the top of the bounding square
				// (left −r·scale, top baseline, side 2r·scale), and the sweep is the bend
				// converted to degrees.
				DrawArc3(graphics, ((object[])pens)[0], new Rectangle(left, ToInt32Value(baseline), size, size), 270f, ToSingleValue(bendAngle * 180.0 / Math.PI));
			}
		}
		catch (Exception ex)
		{
			// Errors while drawing the guide are reported, and the curve already drawn stays on
			// screen.
			ShowError(GetErrorMessage(ex));
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void DrawDashDotLine(Graphics g, Pen pen, int start, int end, int y)
	{
		// Repeats a 10 px dash, 3 px gap, 3 px dot and 3 px gap, a 19 px period, clipping the last
		// piece at end. Example from 0 to 30: dash 0–10, dot 13–16, dash 19–29; the next dot would
		// start at 32, so the loop returns.
		do
		{
			int dashEnd = start + 10;
			if (dashEnd > end)
			{
				dashEnd = end;
			}
			DrawLine3(g, pen, start, y, dashEnd, y);
			// Stopping once the dash reaches end avoids drawing a zero-length dot.
			if (dashEnd == end)
			{
				return;
			}
			int dotStart = dashEnd + 3;
			if (dotStart >= end)
			{
				return;
			}
			int dotEnd = dotStart + 3;
			if (dotEnd > end)
			{
				dotEnd = end;
			}
			DrawLine3(g, pen, dotStart, y, dotEnd, y);
			start = dotEnd + 3;
		}
		while (start <= end);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void RefreshCurve()
	{
		if (suppressRefresh)
		{
			return;
		}
		// At least two rows are needed because the loop below leaves out the last row. Row 0 is
		// then always read, so TrackPoint.All is never empty and the Count − 1 index below stays
		// valid.
		if (GetGridRowCount(GetGridRows(gridView)) <= 1)
		{
			return;
		}
		// Set before any cell is written: each SetCellValue below raises CellValueChanged, and
		// without the flag that handler would re-enter this method.
		suppressRefresh = true;
		try
		{
			// Both angles are entered in degrees and kept in radians. If parsing the smoothing
			// text throws, the two angles already set keep their new values, SmoothingWindow keeps
			// its old one, the message is shown, and the rebuild still runs.
			TrackPoint.TotalDistance = ToDoubleFromDecimal(GetNumericValue(bendAngleInput)) * Math.PI / 180.0;
			TrackPoint.BaseAltitude = ToDoubleFromDecimal(GetNumericValue(startAngleInput)) * Math.PI / 180.0;
			TrackPoint.SmoothingWindow = ParseDouble(GetControlText(smoothingTextBox));
		}
		catch (Exception ex)
		{
			ShowMessage(GetErrorMessage(ex));
		}
		// TrackPoint.All is replaced on each refresh, so Previous and Next links from an older
		// build are never reused.
		TrackPoint.All = new List<TrackPoint>();
		List<int> rowIndexes = new List<int>();
		for (int num = 0; num < GetGridRowCount(GetGridRows(gridView)) - 1; num++)
		{
			TrackPoint row = new TrackPoint((DataGridViewRow)GetRowAt(GetGridRows(gridView), num));
			// Row 0 is always kept; later rows need non-zero Speed and Cadence, which drops blank
			// or partly filled rows.
			if (num <= 0 || (row.Speed != 0.0 && row.Cadence != 0.0))
			{
				TrackPoint.All.Add(row);
				// rowIndexes maps each list position back to its grid row, since skipped rows make
				// the two differ. Example: grid rows 0–3 with row 2 blank give All = [r0, r1, r3]
				// and rowIndexes = [0, 1, 3].
				rowIndexes.Add(num);
			}
		}
		// The whole curve's length is the last kept row's Distance; the bend shares below are
		// fractions of it.
		double totalLength = TrackPoint.All[GetCurveCount(TrackPoint.All) - 1].Distance;
		for (int index = 0; index < GetCurveCount(TrackPoint.All); index++)
		{
			TrackPoint point = TrackPoint.All[index];
			// Links are set only where a neighbour exists, so the first point has no Previous and
			// the last has no Next.
			if (index > 0)
			{
				point.Previous = TrackPoint.All[index - 1];
			}
			if (index < GetCurveCount(TrackPoint.All) - 1)
			{
				point.Next = TrackPoint.All[index + 1];
			}
			// One derived column is written per mode; the else branch also covers GetCurveMode's
			// code 3, when no mode radio is checked.
			if (IsRadioChecked(computeDistanceRadio))
			{
				SetCellValue(GetCellByName(GetRowCells(GetRowAt(GetGridRows(gridView), rowIndexes[index])), GetResourceString(307154)), GetCumulativeDistance(point));
			}
			else if (IsRadioChecked(computeSpeedRadio))
			{
				SetCellValue(GetCellByName(GetRowCells(GetRowAt(GetGridRows(gridView), rowIndexes[index])), GetResourceString(307168)), GetSmoothedSpeed(point));
			}
			else
			{
				SetCellValue(GetCellByName(GetRowCells(GetRowAt(GetGridRows(gridView), rowIndexes[index])), GetResourceString(307182)), GetCumulativeAltitude(point));
			}
			if (IsRadioChecked(bendRadio))
			{
				// Each segment gets a share of the total bend in proportion to its distance.
				// Example: a 90° total with DistanceDelta 25 out of 100 gives π/8 rad, shown as
				// 22.5°.
				point.Bearing = GetDistanceDelta(point) / totalLength * TrackPoint.TotalDistance;
				SetCellValue(GetCellByName(GetRowCells(GetRowAt(GetGridRows(gridView), rowIndexes[index])), GetResourceString(307218)), point.Bearing * 180.0 / Math.PI);
			}
		}
		// The guard is cleared before points are built, since building writes no cells.
		suppressRefresh = false;
		// Bend mode wraps the whole curve at once; otherwise BuildCurvePoints applies each point's
		// own Bearing.
		if (IsRadioChecked(bendRadio))
		{
			curvePoints = BuildMirroredCurvePoints();
		}
		else
		{
			curvePoints = BuildCurvePoints();
		}
		DrawCurve();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal List<Point3D> BuildCurvePoints()
	{
		// An empty list yields null, which RefreshCurve stores in curvePoints.
		if (TrackPoint.All.Count == 0)
		{
			return null;
		}
		List<Point3D> list = new List<Point3D>();
		// num is the end angle of the whole curve: Altitude is multiplied by 2π as a turn count
		// and offset by BaseAltitude. Stepping turns fine again within 0.5236 rad of it.
		double num = TrackPoint.BaseAltitude + TrackPoint.GetLastSample().Altitude * 2.0 * Math.PI;
		// Bounds restart at 0 on each build, so the origin always lies within them.
		maxZ = 0.0;
		minY = 0.0;
		maxY = 0.0;
		// num2 and num3 are the Z and Y of the current segment's start and num4 is its heading in
		// radians; all three carry over from segment to segment.
		double num2 = 0.0;
		double num3 = 0.0;
		double num4 = 0.0;
		for (int i = 1; i < TrackPoint.All.Count; i++)
		{
			TrackPoint point = TrackPoint.All[i];
			point.Points = new List<Point3D>();
			// Half of each end's Cadence is the helix radius at that end; Speed acts as the axial
			// advance per turn at each end.
			double val = ((TrackPoint)point.Previous).Cadence * 0.5;
			double val2 = point.Cadence * 0.5;
			double num5 = ((TrackPoint)point.Previous).Speed;
			double num6 = point.Speed;
			double num7 = point.AltitudeDelta();
			// The segment covers angles from the previous point's turn count to that plus
			// AltitudeDelta turns, both offset by BaseAltitude.
			double startAngle = TrackPoint.BaseAltitude + ((TrackPoint)point.Previous).Altitude * 2.0 * Math.PI;
			double val3 = startAngle + point.AltitudeDelta() * 2.0 * Math.PI;
			double num8 = startAngle;
			while (num8 < val3)
			{
				Point3D sample = default(Point3D);
				// num9 counts turns since the segment start; dividing by num7, the turns in the
				// segment, gives a 0-to-1 fraction for interpolating radius and pitch linearly.
				double num9 = (num8 - startAngle) / (2.0 * Math.PI);
				double val4 = val + (val2 - val) * num9 / num7;
				double val5 = num5 + (num6 - num5) * num9 / num7;
				// Axial position is the number of turns times the mean of the starting and current
				// pitch, which is exact for a pitch that changes linearly. Example: pitch going
				// from 2 to 4 over 2 turns is 3 after 1 turn, so Z = 1·(3 + 2)/2 = 2.5.
				sample.Z = (num8 - startAngle) / (2.0 * Math.PI) * (val5 + num5) / 2.0;
				// The reverse radio is read directly from the control on every sample.
				double[] array = ComputeCoordinates(num8, val4, ((RadioButton)reverseRadio).Checked);
				sample.X = array[0];
				sample.Y = array[1];
				// A non-zero Bearing bends this segment, with SlopeRatio acting as the bend radius
				// R.
				if (point.Bearing != 0.0)
				{
					// num10 is Bearing scaled by Z over the segment's DistanceDelta.
					double num10 = sample.Z / point.DistanceDelta() * point.Bearing;
					// The net effect of the next steps: Z becomes (R + Y)·sin(num10) and Y becomes
					// (R + Y)·cos(num10) − R, which puts the sample on a circle of radius R + Y
					// centred at (0, −R). Example: Y 0 at angle π/2 lands at (R, −R).
					double num11 = sample.Z - point.SlopeRatio() * Math.Sin(num10);
					double num12 = point.SlopeRatio() - point.SlopeRatio() * Math.Cos(num10);
					double deltaZ = sample.Y * Math.Sin(num10);
					sample.Z += deltaZ;
					double rotatedY = sample.Y * Math.Cos(num10);
					sample.Y = rotatedY;
					sample.Z -= num11;
					sample.Y = sample.Y - num12;
				}
				// Rotating by −num4 about the origin and shifting to (num2, num3) places the local
				// segment into the curve's running frame.
				double num13 = sample.Z * Math.Cos(0.0 - num4) - sample.Y * Math.Sin(0.0 - num4) + num2;
				double num14 = sample.Z * Math.Sin(0.0 - num4) + sample.Y * Math.Cos(0.0 - num4) + num3;
				sample.Z = num13;
				sample.Y = num14;
				// The bounds track every sample so DrawCurve can scale to them.
				maxZ = Math.Max(sample.Z, maxZ);
				minY = Math.Min(sample.Y, minY);
				maxY = Math.Max(sample.Y, maxY);
				list.Add(sample);
				point.Points.Add(sample);
				// The step is about 5° (0.0873 rad) throughout in fine mode. Otherwise it is 5°
				// only within 0.5236 rad after BaseAltitude or before the end angle num, and 30°
				// in between. The loop stops short of the end angle, so a segment's closing point
				// comes from the next segment.
				if (fineResolution)
				{
					num8 += 0.0873;
				}
				else if (num8 < TrackPoint.BaseAltitude + 0.5236 || num8 >= num - 0.5236)
				{
					num8 += 0.0873;
				}
				else
				{
					num8 += 0.5236;
				}
			}
			// The running frame advances to the segment end. A bent segment moves along its chord
			// 2R·sin(B/2) at the mid heading, turning half the bend before the move and half
			// after. Example: R 10 and B π/2 from heading 0 give a 14.14 chord at 45°, a move of Z
			// +10 and Y −10, and a final heading of π/2.
			if (point.Bearing != 0.0)
			{
				num4 += point.Bearing * 0.5;
				double num15 = 2.0 * point.SlopeRatio() * Math.Sin(point.Bearing / 2.0);
				double num16 = num15 * Math.Sin(num4);
				num3 -= num16;
				double num17 = num15 * Math.Cos(num4);
				num2 += num17;
				num4 += point.Bearing * 0.5;
			}
			else
			{
				// A straight segment moves DistanceDelta along the current heading; Y falls as the
				// heading grows, to match the −num4 rotation above.
				double num18 = point.DistanceDelta() * Math.Sin(num4);
				num3 -= num18;
				double num19 = point.DistanceDelta() * Math.Cos(num4);
				num2 += num19;
			}
		}
		// Each segment's list gains the next segment's first sample so the drawn polylines join
		// with no gap; the last segment gets nothing appended.
		foreach (TrackPoint item in TrackPoint.All)
		{
			if (item.Next != null && item.Points != null && item.Points.Count > 0 && ((TrackPoint)item.Next).Points != null && ((TrackPoint)item.Next).Points.Count > 0)
			{
				item.Points.Add(((TrackPoint)item.Next).Points[0]);
			}
		}
		return list;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal List<Point3D> BuildMirroredCurvePoints()
	{
		if (TrackPoint.All.Count == 0)
		{
			return null;
		}
		List<Point3D> list = new List<Point3D>();
		double num = TrackPoint.BaseAltitude + TrackPoint.GetLastSample().Altitude * 2.0 * Math.PI;
		maxZ = 0.0;
		minY = 0.0;
		maxY = 0.0;
		// val is the whole-curve bend radius, the same DistanceShare value DrawCurve uses for its
		// guide circle.
		double val = TrackPoint.DistanceShare();
		// Segments are sampled as in BuildCurvePoints, but with no running frame: every position
		// is absolute.
		for (int i = 1; i < TrackPoint.All.Count; i++)
		{
			TrackPoint point = TrackPoint.All[i];
			point.Points = new List<Point3D>();
			double val3 = ((TrackPoint)point.Previous).Cadence * 0.5;
			double val4 = point.Cadence * 0.5;
			double num4 = ((TrackPoint)point.Previous).Speed;
			double num5 = point.Speed;
			double val2 = point.AltitudeDelta();
			point.DistanceDelta();
			double num6 = TrackPoint.BaseAltitude + ((TrackPoint)point.Previous).Altitude * 2.0 * Math.PI;
			double val5 = point.AltitudeDelta() * 2.0 * Math.PI + num6;
			double num7 = num6;
			while (num7 < val5)
			{
				Point3D sample = default(Point3D);
				double num8 = (num7 - num6) / (2.0 * Math.PI);
				double val6 = val3 + (val4 - val3) * num8 / val2;
				double val7 = num4 + (num5 - num4) * num8 / val2;
				sample.Z = (num7 - num6) / (2.0 * Math.PI) * (val7 + num4) / 2.0;
				// Z is offset by the previous row's Distance, so axial positions follow the grid's
				// Distance values instead of a sum of pitches.
				sample.Z += ((TrackPoint)point.Previous).Distance;
				double[] array = ComputeCoordinates(num7, val6, ((RadioButton)reverseRadio).Checked);
				sample.X = array[0];
				sample.Y = array[1];
				// A positive total bend wraps the whole curve once: the angle grows with Z as a
				// fraction of the last row's Distance, so the final point turns by the full
				// TotalDistance. Example: with a 90° total, a point halfway along turns 45°.
				if (TrackPoint.TotalDistance > 0.0)
				{
					double num9 = sample.Z / TrackPoint.GetLastSample().Distance * TrackPoint.TotalDistance;
					double num10 = val * Math.Sin(num9);
					double num11 = val * Math.Cos(num9);
					num10 = sample.Z - num10;
					num11 = val - num11;
					double deltaZ = sample.Y * Math.Sin(num9);
					sample.Z += deltaZ;
					double rotatedY = sample.Y * Math.Cos(num9);
					sample.Y = rotatedY;
					// Same wrap as the per-segment case: the sample ends at ((R + Y)·sin φ, (R +
					// Y)·cos φ − R) with R = val.
					sample.Z -= num10;
					sample.Y = sample.Y - num11;
				}
				maxZ = Math.Max(sample.Z, maxZ);
				minY = Math.Min(sample.Y, minY);
				maxY = Math.Max(sample.Y, maxY);
				list.Add(sample);
				point.Points.Add(sample);
				// The step rule is the same as in BuildCurvePoints.
				if (fineResolution)
				{
					num7 += 0.0873;
				}
				else if (num7 < TrackPoint.BaseAltitude + 0.5236 || num7 >= num - 0.5236)
				{
					num7 += 0.0873;
				}
				else
				{
					num7 += 0.5236;
				}
			}
		}
		// Segment lists are joined as in BuildCurvePoints.
		foreach (TrackPoint item in TrackPoint.All)
		{
			if (item.Next != null && item.Points != null && item.Points.Count > 0 && ((TrackPoint)item.Next).Points != null && ((TrackPoint)item.Next).Points.Count > 0)
			{
				item.Points.Add(((TrackPoint)item.Next).Points[0]);
			}
		}
		return list;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private double[] ComputeCoordinates(double angle, double radius, bool reverse)
	{
		// The remainder keeps the sign of angle, so a negative angle stays negative; cosine and
		// sine give the same results either way.
		angle %= Math.PI * 2.0;
		if (reverse)
		{
			// Reversing maps θ to 2π − θ, which keeps x and negates y. Example: θ = π/6 with
			// radius 2 gives (1.732, 1), and reversed gives (1.732, −1).
			angle = Math.PI * 2.0 - angle;
		}
		double x = CosineOf(angle) * radius;
		double y = SineOf(angle) * radius;
		// Each call returns a new two-element array, [x, y].
		double[] array = new double[2];
		array[0] = x;
		array[1] = y;
		return array;
	}

	[System.Runtime.CompilerServices.SpecialName]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private int GetCurveMode()
	{
		// Codes, tested in this order: 2 for altitude, 1 for speed, 0 for distance, and 3 when
		// none of the three radios is checked.
		if (IsRadioChecked(computeAltitudeRadio))
		{
			return 2;
		}
		if (IsRadioChecked(computeSpeedRadio))
		{
			return 1;
		}
		if (IsRadioChecked(computeDistanceRadio))
		{
			return 0;
		}
		return 3;
	}

	[System.Runtime.CompilerServices.SpecialName]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void SetCurveMode(int value)
	{
		// Any value other than 2 or 1, including GetCurveMode's 3, selects distance mode, so code
		// 3 does not survive a round trip.
		if (value == 2)
		{
			SetRadioChecked(computeAltitudeRadio, true);
		}
		else if (value == 1)
		{
			SetRadioChecked(computeSpeedRadio, true);
		}
		else
		{
			SetRadioChecked(computeDistanceRadio, true);
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void DisposeObject(object value)
	{
		((IDisposable)value).Dispose();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void BeginInitialize(object value)
	{
		((System.ComponentModel.ISupportInitialize)value).BeginInit();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SuspendControlLayout(object control)
	{
		((Control)control).SuspendLayout();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SuspendControlLayout2(object control)
	{
		((Control)control).SuspendLayout();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetAnchor(object control, AnchorStyles anchor)
	{
		((Control)control).Anchor = anchor;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static Color MakeColor(int red, int green, int blue)
	{
		return Color.FromArgb(red, green, blue);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetGridBackColor(object grid, Color color)
	{
		((DataGridView)grid).BackgroundColor = color;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetColumnHeadersBorderStyle(object grid, DataGridViewHeaderBorderStyle style)
	{
		((DataGridView)grid).ColumnHeadersBorderStyle = style;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetCellAlignment(object style, DataGridViewContentAlignment alignment)
	{
		((DataGridViewCellStyle)style).Alignment = alignment;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static Color GetControlColor()
	{
		return SystemColors.Control;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetCellBackColor(object style, Color color)
	{
		((DataGridViewCellStyle)style).BackColor = color;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetCellFont(object style, object font)
	{
		((DataGridViewCellStyle)style).Font = (Font)font;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static Color GetWindowTextColor()
	{
		return SystemColors.WindowText;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetCellForeColor(object style, Color color)
	{
		((DataGridViewCellStyle)style).ForeColor = color;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetCellPadding(object style, Padding padding)
	{
		((DataGridViewCellStyle)style).Padding = padding;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static Color GetHighlightColor()
	{
		return SystemColors.Highlight;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetCellSelectionBackColor(object style, Color color)
	{
		((DataGridViewCellStyle)style).SelectionBackColor = color;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static Color GetHighlightTextColor()
	{
		return SystemColors.HighlightText;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetCellSelectionForeColor(object style, Color color)
	{
		((DataGridViewCellStyle)style).SelectionForeColor = color;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetCellWrapMode(object style, DataGridViewTriState mode)
	{
		((DataGridViewCellStyle)style).WrapMode = mode;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetColumnHeadersDefaultCellStyle(object grid, object style)
	{
		((DataGridView)grid).ColumnHeadersDefaultCellStyle = (DataGridViewCellStyle)style;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetColumnHeadersHeightSizeMode(object grid, DataGridViewColumnHeadersHeightSizeMode mode)
	{
		((DataGridView)grid).ColumnHeadersHeightSizeMode = mode;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetGridColumns(object grid)
	{
		return ((DataGridView)grid).Columns;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddColumnRange(object columns, object range)
	{
		((DataGridViewColumnCollection)columns).AddRange((DataGridViewColumn[])range);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetContextMenuStrip(object control, object menu)
	{
		((Control)control).ContextMenuStrip = (ContextMenuStrip)menu;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetLocation(object control, Point location)
	{
		((Control)control).Location = location;
	}

	/// <summary>
	/// Column names, separators and captions in this class all come from this lookup by integer id,
	/// so a changed table entry changes which grid column the name-based lookups find.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetResourceString(int id)
	{
		return StringResources.StringTable.GetString(id);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetControlName(object control, object name)
	{
		((Control)control).Name = (string)name;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetRowHeadersBorderStyle(object grid, DataGridViewHeaderBorderStyle style)
	{
		((DataGridView)grid).RowHeadersBorderStyle = style;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetRowHeadersWidth(object grid, int width)
	{
		((DataGridView)grid).RowHeadersWidth = width;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetRowTemplate(object grid)
	{
		return ((DataGridView)grid).RowTemplate;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetRowHeight(object row, int height)
	{
		((DataGridViewRow)row).Height = height;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetScrollBars(object grid, ScrollBars scrollBars)
	{
		((DataGridView)grid).ScrollBars = scrollBars;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetControlSize(object control, Size size)
	{
		((Control)control).Size = size;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetTabIndex(object control, int index)
	{
		((Control)control).TabIndex = index;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddCellValueChangedHandler(object grid, object handler)
	{
		((DataGridView)grid).CellValueChanged += (DataGridViewCellEventHandler)handler;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetColumnHeaderText(object column, object text)
	{
		((DataGridViewColumn)column).HeaderText = (string)text;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetColumnName(object column, object name)
	{
		((DataGridViewColumn)column).Name = (string)name;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetColumnSortMode(object column, DataGridViewColumnSortMode mode)
	{
		((DataGridViewTextBoxColumn)column).SortMode = mode;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetColumnWidth(object column, int width)
	{
		((DataGridViewColumn)column).Width = width;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetBandVisible(object band, bool visible)
	{
		((DataGridViewBand)band).Visible = visible;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetToolStripItems(object strip)
	{
		return ((ToolStrip)strip).Items;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddToolStripItemRange(object items, object range)
	{
		((ToolStripItemCollection)items).AddRange((ToolStripItem[])range);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetToolStripItemName(object item, object name)
	{
		((ToolStripItem)item).Name = (string)name;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetToolStripItemSize(object item, Size size)
	{
		((ToolStripItem)item).Size = size;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetToolStripItemText(object item, object text)
	{
		((ToolStripItem)item).Text = (string)text;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddToolStripItemClickHandler(object item, object handler)
	{
		((ToolStripItem)item).Click += (EventHandler)handler;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetControlBackColor(object control, Color color)
	{
		((Control)control).BackColor = color;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetPanelBorderStyle(object panel, BorderStyle style)
	{
		((Panel)panel).BorderStyle = style;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetMargin(object control, Padding margin)
	{
		((Control)control).Margin = margin;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetPadding(object control, Padding padding)
	{
		((Control)control).Padding = padding;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddPaintHandler(object control, object handler)
	{
		((Control)control).Paint += (PaintEventHandler)handler;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static Color GetWhiteColor()
	{
		return Color.White;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetDropDownHeight(object comboBox, int height)
	{
		((ComboBox)comboBox).DropDownHeight = height;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetDropDownStyle(object comboBox, ComboBoxStyle style)
	{
		((ComboBox)comboBox).DropDownStyle = style;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetFormattingEnabled(object listControl, bool enabled)
	{
		((ListControl)listControl).FormattingEnabled = enabled;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetIntegralHeight(object comboBox, bool integralHeight)
	{
		((ComboBox)comboBox).IntegralHeight = integralHeight;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddSelectedIndexChangedHandler(object comboBox, object handler)
	{
		((ComboBox)comboBox).SelectedIndexChanged += (EventHandler)handler;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetAutoSize(object control, bool autoSize)
	{
		((Control)control).AutoSize = autoSize;
	}

	/// <summary>
	/// Checking a radio clears the other auto-check radios in the same container and raises
	/// CheckedChanged on each radio that changes.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetRadioChecked(object radio, bool isChecked)
	{
		((RadioButton)radio).Checked = isChecked;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetRadioTabStop(object radio, bool tabStop)
	{
		((RadioButton)radio).TabStop = tabStop;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetControlText(object control, object text)
	{
		((Control)control).Text = (string)text;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetUseVisualStyleBackColor(object button, bool value)
	{
		((ButtonBase)button).UseVisualStyleBackColor = value;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddRadioCheckedChangedHandler(object radio, object handler)
	{
		((RadioButton)radio).CheckedChanged += (EventHandler)handler;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddCheckBoxCheckedChangedHandler(object checkBox, object handler)
	{
		((CheckBox)checkBox).CheckedChanged += (EventHandler)handler;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetChildControls(object control)
	{
		return ((Control)control).Controls;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddChildControl(object controls, object control)
	{
		((Control.ControlCollection)controls).Add((Control)control);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetGroupBoxTabStop(object groupBox, bool tabStop)
	{
		((GroupBox)groupBox).TabStop = tabStop;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetNumericMaximum(object numeric, decimal maximum)
	{
		((NumericUpDown)numeric).Maximum = maximum;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddValueChangedHandler(object numeric, object handler)
	{
		((NumericUpDown)numeric).ValueChanged += (EventHandler)handler;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddTextChangedHandler(object control, object handler)
	{
		((Control)control).TextChanged += (EventHandler)handler;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetAutoScroll(object control, bool autoScroll)
	{
		((ScrollableControl)control).AutoScroll = autoScroll;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetDock(object control, DockStyle dock)
	{
		((Control)control).Dock = dock;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetLinkLabelTabStop(object linkLabel, bool tabStop)
	{
		((LinkLabel)linkLabel).TabStop = tabStop;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddLinkClickedHandler(object linkLabel, object handler)
	{
		((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
	{
		((ContainerControl)container).AutoScaleDimensions = dimensions;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
	{
		((ContainerControl)container).AutoScaleMode = mode;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetClientSize(object form, Size size)
	{
		((Form)form).ClientSize = size;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetFormControls(object control)
	{
		return ((Control)control).Controls;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetResourceObject(object resources, object name)
	{
		return ((System.Resources.ResourceManager)resources).GetObject((string)name);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetFormIcon(object form, object icon)
	{
		((Form)form).Icon = (Icon)icon;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetFormName(object control, object name)
	{
		((Control)control).Name = (string)name;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetShowIcon(object form, bool showIcon)
	{
		((Form)form).ShowIcon = showIcon;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddFormClosingHandler(object form, object handler)
	{
		((Form)form).FormClosing += (FormClosingEventHandler)handler;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddLoadHandler(object form, object handler)
	{
		((Form)form).Load += (EventHandler)handler;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void EndInitialize(object value)
	{
		((System.ComponentModel.ISupportInitialize)value).EndInit();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void ResumeControlLayout(object control, bool performLayout)
	{
		((Control)control).ResumeLayout(performLayout);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void PerformControlLayout(object control)
	{
		((Control)control).PerformLayout();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void ResumeControlLayout2(object control, bool performLayout)
	{
		((Control)control).ResumeLayout(performLayout);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static Color GetBlackColor()
	{
		return Color.Black;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static Color GetGrayColor()
	{
		return Color.Gray;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetDefaultFolder()
	{
		return AppStorage.UserDataStore.GetExecutableFolder();
	}

	/// <summary>
	/// The casts require strings; a null string joins as empty.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object ConcatStrings(object first, object second)
	{
		return (string)first + (string)second;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object ParseDirectorySpec(object value)
	{
		return FileTools.FileHelper.ParseDirectorySpec(value);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetComboItems(object comboBox)
	{
		return ((ComboBox)comboBox).Items;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool ComboItemsContain(object items, object item)
	{
		return ((ComboBox.ObjectCollection)items).Contains(item);
	}



	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetTemplateFolder()
	{
		return AppStorage.UserDataStore.GetDataFilePath();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void ClearComboItems(object items)
	{
		((ComboBox.ObjectCollection)items).Clear();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void InsertComboItem(object items, int index, object item)
	{
		((ComboBox.ObjectCollection)items).Insert(index, item);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetSelectedIndex(object listControl, int index)
	{
		((ListControl)listControl).SelectedIndex = index;
	}

	/// <summary>
	/// Returns −1 when nothing is selected.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int GetSelectedIndex(object listControl)
	{
		return ((ListControl)listControl).SelectedIndex;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetControlText(object control)
	{
		return ((Control)control).Text;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void RemoveComboItemAt(object items, int index)
	{
		((ComboBox.ObjectCollection)items).RemoveAt(index);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int ValidateEntry(object value)
	{
		return FileTools.FileHelper.ValidateEntry(value);
	}

	/// <summary>
	/// File.Exists returns false instead of throwing for null, empty, invalid or inaccessible
	/// paths.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool FileExists(object path)
	{
		return System.IO.File.Exists((string)path);
	}


	/// <summary>
	/// Modal: it blocks until dismissed, and in RefreshCurve that happens before the curve is
	/// rebuilt.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static DialogResult ShowMessage(object text)
	{
		return MessageBox.Show((string)text);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetAutoSizeColumnsMode(object grid, DataGridViewAutoSizeColumnsMode mode)
	{
		((DataGridView)grid).AutoSizeColumnsMode = mode;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetGridRows(object grid)
	{
		return ((DataGridView)grid).Rows;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetRowAt(object rows, int index)
	{
		return ((DataGridViewRowCollection)rows)[index];
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetRowCells(object row)
	{
		return ((DataGridViewRow)row).Cells;
	}

	/// <summary>
	/// The string indexer throws ArgumentException when no column has that name.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetCellByName(object cells, object name)
	{
		return ((DataGridViewCellCollection)cells)[(string)name];
	}

	/// <summary>
	/// Setting Value raises the grid's CellValueChanged event, which is why callers raise
	/// suppressRefresh first.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetCellValue(object cell, object value)
	{
		((DataGridViewCell)cell).Value = value;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetCellReadOnly(object cell, bool readOnly)
	{
		((DataGridViewCell)cell).ReadOnly = readOnly;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetCellStyle(object cell)
	{
		return ((DataGridViewCell)cell).Style;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetEnumeratorOf(object collection)
	{
		return ((IEnumerable)collection).GetEnumerator();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetEnumeratorCurrent(object enumerator)
	{
		return ((IEnumerator)enumerator).Current;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetCellValueText(object value)
	{
		return DataGridTools.DataGridHelper.GetCellValueText(value);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int GetTextLength(object text)
	{
		return ((string)text).Length;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static double ParseDoubleOrDefault(object value, double defaultValue)
	{
		return Numeric.Conversion.NumericConverter.ParseDoubleOrDefault(value, defaultValue);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool MoveNext9(object enumerator)
	{
		return ((IEnumerator)enumerator).MoveNext();
	}

	/// <summary>
	/// Rounds to the nearest integer with ties to even (2.5 gives 2, 3.5 gives 4) and throws
	/// OverflowException outside the int range.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int ToInt32Rounded(double value)
	{
		return Convert.ToInt32(value);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int MinInt32(int first, int second)
	{
		return Math.Min(first, second);
	}

	/// <summary>
	/// Implicit widening, exact for every int.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static decimal ToDecimal(int value)
	{
		return value;
	}

	/// <summary>
	/// NumericUpDown throws ArgumentOutOfRangeException for a value outside Minimum..Maximum and
	/// raises ValueChanged when the value changes.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetNumericValue(object numeric, decimal value)
	{
		((NumericUpDown)numeric).Value = value;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int GetGridRowCount(object rows)
	{
		return ((DataGridViewRowCollection)rows).Count;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetCellValue(object cell)
	{
		return ((DataGridViewCell)cell).Value;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object SplitText(object text, object separators)
	{
		return ((string)text).Split((char[])separators);
	}

	/// <summary>
	/// Returns 0 for null and throws FormatException for non-numeric text; parsing uses the current
	/// culture.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int ParseInt32(object text)
	{
		return Convert.ToInt32((string)text);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object ToLowerText(object text)
	{
		return ((string)text).ToLower();
	}

	/// <summary>
	/// Ordinal, case-sensitive comparison; pair it with ToLowerText to ignore case.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool TextEquals(object first, object second)
	{
		return (string)first == (string)second;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool IsRadioChecked(object radio)
	{
		return ((RadioButton)radio).Checked;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetCheckBoxChecked(object checkBox, bool isChecked)
	{
		((CheckBox)checkBox).Checked = isChecked;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetErrorMessage(object exception)
	{
		return ((Exception)exception).Message;
	}


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetSelectedRows(object grid)
	{
		return ((DataGridView)grid).SelectedRows;
	}

	/// <summary>
	/// DataGridViewSelectedRowCollection derives from BaseCollection, so the cast works for
	/// SelectedRows.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int GetSelectedRowCount(object collection)
	{
		return ((BaseCollection)collection).Count;
	}

	/// <summary>
	/// Add(count) appends that many new rows and returns the index of the last one added.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int AddGridRow(object rows, int count)
	{
		return ((DataGridViewRowCollection)rows).Add(count);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetSelectedRowAt(object selectedRows, int index)
	{
		return ((DataGridViewSelectedRowCollection)selectedRows)[index];
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int GetBandIndex(object band)
	{
		return ((DataGridViewBand)band).Index;
	}

	/// <summary>
	/// Inserts count rows at index, shifting the row already there and every later row down.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void InsertGridRow(object rows, int index, int count)
	{
		((DataGridViewRowCollection)rows).Insert(index, count);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void RemoveGridRowAt(object rows, int index)
	{
		((DataGridViewRowCollection)rows).RemoveAt(index);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetIsoDateText()
	{
		return CodeProvider.IntervalGate.IsoDateText();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static DialogResult ShowDialogResult(object form)
	{
		return ((Form)form).ShowDialog();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static decimal GetNumericValue(object numeric)
	{
		return ((NumericUpDown)numeric).Value;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object ConcatThree(object first, object second, object third)
	{
		return (string)first + (string)second + (string)third;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object TrimText(object text)
	{
		return ((string)text).Trim();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool IsCheckBoxChecked(object checkBox)
	{
		return ((CheckBox)checkBox).Checked;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetImportedName(object form)
	{
		return ((ToolbarApp.ListPickerForm)form).GetSelectedItemText();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetColumnByName(object columns, object name)
	{
		return ((DataGridViewColumnCollection)columns)[(string)name];
	}

	/// <summary>
	/// Takes any band, so it serves both columns and rows.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetColumnReadOnly(object band, bool readOnly)
	{
		((DataGridViewBand)band).ReadOnly = readOnly;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetDefaultCellStyle(object band)
	{
		return ((DataGridViewBand)band).DefaultCellStyle;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static double ToDoubleFromDecimal(decimal value)
	{
		return Convert.ToDouble(value);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetColumnAt(object columns, int index)
	{
		return ((DataGridViewColumnCollection)columns)[index];
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetCollectionEnumerator(object collection)
	{
		return ((BaseCollection)collection).GetEnumerator();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool IsColumnReadOnly(object band)
	{
		return ((DataGridViewBand)band).ReadOnly;
	}

	/// <summary>
	/// Passes the message to DiagnosticLogger.ReportIfEnabled; no dialog is shown here.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void ShowError(object message)
	{
		DiagnosticsLogging.DiagnosticLogger.ReportIfEnabled(message);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static double AbsoluteValue(double value)
	{
		return Math.Abs(value);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int GetControlWidth(object control)
	{
		return ((Control)control).Width;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int GetControlHeight(object control)
	{
		return ((Control)control).Height;
	}

	/// <summary>
	/// Math.Min on floats returns NaN when either argument is NaN.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static float MinSingle(float first, float second)
	{
		return Math.Min(first, second);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static float ToSingleValue(double value)
	{
		return Convert.ToSingle(value);
	}

	/// <summary>
	/// The Graphics is not tied to a paint cycle: what is drawn is lost when the control next
	/// repaints, and the caller must dispose it.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object CreateControlGraphics(object control)
	{
		return ((Control)control).CreateGraphics();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void ClearGraphics(object graphics, Color color)
	{
		((Graphics)graphics).Clear(color);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int ToInt32Value(float value)
	{
		return Convert.ToInt32(value);
	}

	/// <summary>
	/// DrawCurve treats a null result as "no samples" and stops after the baseline.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetLastSamplePoint()
	{
		return TrackPoint.GetLastSample();
	}

	/// <summary>
	/// Math.Round with a digit count rounds ties to even by default.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static double RoundTo(double value, int digits)
	{
		return Math.Round(value, digits);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetControlFont(object control)
	{
		return ((Control)control).Font;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void DrawText(object graphics, object text, object font, object brush, float x, float y)
	{
		((Graphics)graphics).DrawString((string)text, (Font)font, (Brush)brush, x, y);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void DrawLine3(object graphics, object pen, int x1, int y1, int x2, int y2)
	{
		((Graphics)graphics).DrawLine((Pen)pen, x1, y1, x2, y2);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static float ToSingle(int value)
	{
		return Convert.ToSingle(value);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int GetPointCount(object points)
	{
		return ((List<Point3D>)points).Count;
	}

	/// <summary>
	/// The clone is a separate Pen that the caller owns and must dispose.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object ClonePen(object pen)
	{
		return ((Pen)pen).Clone();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetPenWidth(object pen, float width)
	{
		((Pen)pen).Width = width;
	}

	/// <summary>
	/// DrawLines joins consecutive points into one open polyline.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void DrawPolyline(object graphics, object pen, object points)
	{
		((Graphics)graphics).DrawLines((Pen)pen, (PointF[])points);
	}

	/// <summary>
	/// Returns TrackPoint.DistanceShare(), which DrawCurve uses as the radius of the bend guide.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static double GetRandomAngle()
	{
		return TrackPoint.DistanceShare();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static double CosineOf(double value)
	{
		return Math.Cos(value);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static double SineOf(double value)
	{
		return Math.Sin(value);
	}

	/// <summary>
	/// Angles are in degrees, measured clockwise from the +x axis in screen space.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void DrawArc3(object graphics, object pen, Rectangle bounds, float startAngle, float sweepAngle)
	{
		((Graphics)graphics).DrawArc((Pen)pen, bounds, startAngle, sweepAngle);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static double ParseDouble(object text)
	{
		return Convert.ToDouble((string)text);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int GetCurveCount(object points)
	{
		return ((List<TrackPoint>)points).Count;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static double GetCumulativeDistance(object point)
	{
		return ((TrackPoint)point).CumulativeDistance();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static double GetSmoothedSpeed(object point)
	{
		return ((TrackPoint)point).SmoothedSpeed();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static double GetCumulativeAltitude(object point)
	{
		return ((TrackPoint)point).CumulativeAltitude();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static double GetDistanceDelta(object point)
	{
		return ((TrackPoint)point).DistanceDelta();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool IsSolidWorksReady()
	{
		return PptAuthorTools.PresentationAddin.AreEmptyStringsEqual();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetNewLine()
	{
		return Environment.NewLine;
	}

	/// <summary>
	/// Local time, not UTC.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static DateTime GetNow()
	{
		return DateTime.Now;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object ConcatArray(object parts)
	{
		return string.Concat((string[])parts);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object FindFirstPoint()
	{
		return TrackPoint.FindFirst();
	}

	/// <summary>
	/// Unlike the cast-based concat helpers, string.Concat accepts any objects, calling ToString on
	/// each and treating null as empty.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object ConcatObjects(object first, object second, object third)
	{
		return string.Concat(first, second, third);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object ConcatFour(object first, object second, object third, object fourth)
	{
		return (string)first + (string)second + (string)third + (string)fourth;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static double GetAltitudeDelta(object point)
	{
		return ((TrackPoint)point).AltitudeDelta();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static double GetSlopeRatio(object point)
	{
		return ((TrackPoint)point).SlopeRatio();
	}

	/// <summary>
	/// Replaces every occurrence and throws ArgumentException when oldValue is empty.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object ReplaceText(object text, object oldValue, object newValue)
	{
		return ((string)text).Replace((string)oldValue, (string)newValue);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void ActivateWindow(object value)
	{
		ProcessAutomation.WindowAutomator.Activate(value);
	}


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool ConnectSolidWorks(bool value)
	{
		return SolidWorksAutomation2.SolidWorksLauncher.Connect(value);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object OpenSolidWorksDocument(object value)
	{
		return SolidWorksAutomation2.SolidWorksLauncher.OpenDocument(value);
	}

	/// <summary>
	/// In the SolidWorks API, InsertCurveFileBegin opens a curve definition that InsertCurveFileEnd
	/// closes; the points added in between form the curve.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void BeginCurveFile(object model)
	{
		((SolidWorks.Interop.sldworks.IModelDoc2)model).InsertCurveFileBegin();
	}

	/// <summary>
	/// Returns whether the curve was created; it needs a preceding BeginCurveFile on the same
	/// model.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool EndCurveFile(object model)
	{
		return ((SolidWorks.Interop.sldworks.IModelDoc2)model).InsertCurveFileEnd();
	}

	/// <summary>
	/// EditRebuild3 rebuilds only the features that need it and returns false on failure.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool RebuildModel(object model)
	{
		return ((SolidWorks.Interop.sldworks.IModelDoc2)model).EditRebuild3();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void ZoomToFit(object model)
	{
		((SolidWorks.Interop.sldworks.IModelDoc2)model).ViewZoomtofit2();
	}


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static double ToDoubleValue(double value)
	{
		return Convert.ToDouble(value);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static DialogResult ShowMessageWithCaption(object text, object caption)
	{
		return MessageBox.Show((string)text, (string)caption);
	}
}
