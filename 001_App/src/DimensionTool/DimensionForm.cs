/*
 * A Windows Forms dialog that stores its own settings and then adds dimensions to SolidWorks
 * drawing views. The constructor reads the settings controls into plain fields through
 * ApplySettings, and the OK button does the same again after a second SettingsManager call.
 * ProcessView or ProcessDrawingView then picks one of three dimensioning routines by unitMode. All
 * three routines share usedDimensionKeys, a list of rounded numeric keys that is kept while the
 * referenced model name stays the same, so an equal key is not dimensioned twice across views of
 * one model. Placement uses view coordinates, and new display dimensions are put on the chosen
 * layer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BinderServices;
using BoundsModel;
using Caching;
using EntityGeometry;
using Resources;
using SegmentTracking;
using SettingsStore;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using View = SolidWorks.Interop.sldworks.View;
using Dimension = SolidWorks.Interop.sldworks.Dimension;

namespace DimensionTool;

internal partial class DimensionForm : Form
{
	/// <summary>
	/// Each textNN field holds the string returned by GetResource for its id, fetched by a field
	/// initializer before the constructor body runs.
	/// </summary>
	private object text01 = GetResource(222868);

	private object text02 = GetResource(222936);

	private object text03 = GetResource(223004);

	private object text04 = GetResource(223056);

	private object text05 = GetResource(223084);

	private object text06 = GetResource(223112);

	private object text07 = GetResource(223180);

	private object text08 = GetResource(223272);

	private object text09 = GetResource(223324);

	private object text10 = GetResource(65514);

	private object text11 = GetResource(223376);

	private object text12 = GetResource(223428);

	private object text13 = GetResource(223480);

	private object text14 = GetResource(223548);

	private object text15 = GetResource(223600);

	private object text16 = GetResource(223668);

	private object text17 = GetResource(25458);

	private object text18 = GetResource(223760);

	private object text19 = GetResource(220118);

	private object text20 = GetResource(220066);

	private object text21 = GetResource(22900);

	private object text22 = GetResource(22928);

	private object text23 = GetResource(223812);

	private object text24 = GetResource(223904);

	private object text25 = GetResource(223996);

	private object text26 = GetResource(224048);

	private object text27 = GetResource(224140);

	private object text28 = GetResource(224208);

	private object text29 = GetResource(224300);

	private object text30 = GetResource(220038);

	private object components;

	private object layerInput;

	private object control01;

	private object offsetInput;

	private object control02;

	private object control03;

	private object control04;

	private object control05;

	private object colorCombo1;

	private object colorButton1;

	private object control06;

	private object control07;

	private object spacingInput;

	private object control08;

	private object tabControl;

	private object control09;

	private object control10;

	private object selectedRadio;

	private object settingControl1;

	private object colorButton2;

	private object colorCombo2;

	private object control11;

	private object control12;

	private object control13;

	private object optionCheck;

	private object labelsCheck;

	private object dimensionsCheck;

	private object unitRadio4;

	private object unitRadio1;

	private object unitRadio0;

	private object control14;

	private object namesRadio;

	private object settingControl2;

	private object colorButton3;

	private object colorCombo3;

	private object control15;

	private object control16;

	private object text31 = GetResource(224392);

	private object text32 = GetResource(224460);

	private object text33 = GetResource(224616);

	private object text34 = GetResource(89272);

	private object text35 = GetResource(224644);

	private object text36 = GetResource(224712);

	private object text37 = GetResource(224780);

	/// <summary>
	/// Starts as a resource string but is always replaced in the constructor by the mode number as
	/// text, which SettingsKey appends.
	/// </summary>
	private object modeKey = GetResource(2684);

	/// <summary>
	/// The 0.015 default is replaced by ApplySettings with the numeric input divided by 1000, so an
	/// entry of 15 gives back 0.015.
	/// </summary>
	internal double dimensionOffset = 0.015;

	internal object layerName = "";

	internal object labelText = "";

	internal double spacing = 0.005;

	internal bool isSelected = true;

	internal bool showNames;

	internal object fileName = "";

	internal object viewName = "";

	internal bool optionEnabled = true;

	internal bool showDimensions = true;

	internal bool showLabels;

	/// <summary>
	/// Takes the values 0, 1 or 4, which ProcessView maps to CreateDimensions,
	/// CreateVerticalDimensions and CreateHorizontalDimensions.
	/// </summary>
	internal int unitMode = 1;

	/// <summary>
	/// Set only by CreateDimensions and read by TransformPoint, so TransformPoint depends on
	/// CreateDimensions running first.
	/// </summary>
	internal object mathUtility;

	internal object viewTransform;

	/// <summary>
	/// Holds rounded keys of dimensions already added for the current model; ResetUsedKeys decides
	/// when it is cleared.
	/// </summary>
	private List<double> usedDimensionKeys;

	private object lastModelName = "";

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			((IDisposable)components).Dispose();
		}
		base.Dispose(disposing);
	}

	internal DimensionForm(int mode)
	{
		InitializeComponent();
		// This must come before ApplySettings, because SettingsKey reads modeKey, so each mode
		// gets its own key.
		modeKey = mode.ToString();
		ApplySettings();
	}

	private void DimensionForm_Load(object sender, EventArgs e)
	{
	}

	private string SettingsKey
	{
		get
		{
			// The key is a fixed resource prefix followed by the mode number, e.g. mode 4 yields
			// the prefix plus "4".
			return (string)GetResource(225168) + (string)modeKey;
		}
	}

	internal void ApplySettings()
	{
		// After the SettingsManager call, every setting field below is copied from its control's
		// current value.
		SettingsManager.CountMatchingItems(SettingsControls, SettingsKey);
		dimensionOffset = Convert.ToDouble(((NumericUpDown)offsetInput).Value) / 1000.0;
		layerName = ((Control)layerInput).Text;
		labelText = ((Control)colorCombo1).Text;
		spacing = Convert.ToDouble(((NumericUpDown)spacingInput).Value) / 1000.0;
		isSelected = ((RadioButton)selectedRadio).Checked;
		showNames = ((RadioButton)namesRadio).Checked;
		fileName = ((Control)colorCombo2).Text;
		viewName = ((Control)colorCombo3).Text;
		optionEnabled = ((CheckBox)optionCheck).Checked;
		showDimensions = ((CheckBox)dimensionsCheck).Checked;
		showLabels = ((CheckBox)labelsCheck).Checked;
		// The three checks run in order and the last checked radio wins; if none is checked,
		// unitMode keeps its previous value, which starts at 1.
		if (((RadioButton)unitRadio0).Checked)
		{
			unitMode = 0;
		}
		if (((RadioButton)unitRadio1).Checked)
		{
			unitMode = 1;
		}
		if (((RadioButton)unitRadio4).Checked)
		{
			unitMode = 4;
		}
	}

	private Control[] SettingsControls
	{
		get
		{
			// Both SettingsManager calls take the array from this one property, so they always see
			// the same 16 controls in the same order.
			return new Control[16]
			{
				(Control)offsetInput,
				(Control)layerInput,
				(Control)colorCombo1,
				(Control)spacingInput,
				(Control)settingControl1,
				(Control)selectedRadio,
				(Control)colorCombo2,
				(Control)tabControl,
				(Control)optionCheck,
				(Control)dimensionsCheck,
				(Control)labelsCheck,
				(Control)unitRadio1,
				(Control)unitRadio4,
				(Control)settingControl2,
				(Control)namesRadio,
				(Control)colorCombo3
			};
		}
	}

	private void OkButton_Click(object sender, EventArgs e)
	{
		// ApplySettings must follow the SettingsManager call so the fields match the controls
		// before the form closes.
		SettingsManager.MatchesControlValue(SettingsControls, SettingsKey);
		ApplySettings();
		Close();
	}

	private void CancelButton_Click(object sender, EventArgs e)
	{
		Close();
	}

	private void UpdateColorPreview(object sender, EventArgs e)
	{
		ComboBox comboBox = (ComboBox)colorCombo1;
		Button button = (Button)colorButton1;
		// The sender's Name picks which combo and colour button to update; any sender other than
		// the second or third combo falls back to the first pair.
		string name = (sender as Control).Name;
		if (name == ((Control)colorCombo2).Name)
		{
			comboBox = (ComboBox)colorCombo2;
			button = (Button)colorButton2;
		}
		else if (name == ((Control)colorCombo3).Name)
		{
			comboBox = (ComboBox)colorCombo3;
			button = (Button)colorButton3;
		}
		try
		{
			// Splits on either an ASCII comma or a full-width comma. Text such as "255,128,0"
			// gives three parts and sets both the combo text colour and the button background; any
			// other count leaves them unchanged.
			string[] parts = comboBox.Text.Split(new char[2] { ',', '，' });
			if (parts.Length == 3)
			{
				int red = Convert.ToInt32(parts[0]);
				int green = Convert.ToInt32(parts[1]);
				int blue = Convert.ToInt32(parts[2]);
				Color color = Color.FromArgb(red, green, blue);
				comboBox.ForeColor = color;
				button.BackColor = color;
			}
		}
		catch
		{
		}
	}

	private void ColorButton_Click(object sender, EventArgs e)
	{
		ColorDialog dialog = new ColorDialog();
		if (dialog.ShowDialog() != DialogResult.OK)
		{
			return;
		}
		// Builds R, separator, G, separator, B, with the separator read from resource 4176, and
		// writes the result into the combo that matches the clicked button.
		string[] parts = new string[5];
		parts[0] = dialog.Color.R.ToString();
		parts[1] = (string)GetResource(4176);
		parts[2] = dialog.Color.G.ToString();
		parts[3] = (string)GetResource(4176);
		parts[4] = dialog.Color.B.ToString();
		string text = string.Concat(parts);
		string name = (sender as Control).Name;
		if (name == ((Control)colorButton2).Name)
		{
			((Control)colorCombo2).Text = text;
		}
		else if (name == ((Control)colorButton3).Name)
		{
			((Control)colorCombo3).Text = text;
		}
		else
		{
			((Control)colorCombo1).Text = text;
		}
	}

	private void RefreshColorPreviews(object sender, EventArgs e)
	{
		// Tab 0 refreshes only the first combo's preview; every other tab refreshes the third and
		// second combos. The null EventArgs is never read by UpdateColorPreview.
		if (((TabControl)tabControl).SelectedIndex != 0)
		{
			UpdateColorPreview(colorCombo3, null);
			UpdateColorPreview(colorCombo2, null);
		}
		else
		{
			UpdateColorPreview(colorCombo1, null);
		}
	}

	internal int ParseColorCode(int red, int green, int blue, string text)
	{
		// The text is parsed only when a caller passes -1 for any channel; otherwise the given
		// channels are packed as they are.
		if (red == -1 || green == -1 || blue == -1)
		{
			string[] parts = text.Split(new char[2] { ',', '，' });
			try
			{
				if (parts.Length == 3)
				{
					red = Convert.ToInt32(parts[0]);
					green = Convert.ToInt32(parts[1]);
					blue = Convert.ToInt32(parts[2]);
					// Values above 255 are capped, so "300,0,0" packs as 255.
					red = Math.Min(red, 255);
					green = Math.Min(green, 255);
					blue = Math.Min(blue, 255);
				}
			}
			catch
			{
				// A non-numeric part throws during conversion, and all three channels then become
				// 0, which packs to black.
				red = 0;
				green = 0;
				blue = 0;
			}
		}
		// Packs red into the low byte, green into the next and blue into the third, e.g. red 255,
		// green 128, blue 0 gives 255 + 32768 = 33023.
		return 65536 * blue + 256 * green + red;
	}

	private double[] TransformPoint(double[] point)
	{
		// Maps a model-space point into view coordinates through the view's ModelToViewTransform
		// and returns the resulting coordinate array.
		MathPoint modelPoint = (MathPoint)((IMathUtility)mathUtility).CreatePoint(point);
		MathPoint viewPoint = (MathPoint)modelPoint.MultiplyTransform((MathTransform)viewTransform);
		return (double[])viewPoint.ArrayData;
	}

	private int ClassifyRegion(double[] start, double[] end, double[] center, double[] size)
	{
		// The middle band reaches 35% of size each side of center. With center y 0 and size y 0.1
		// the band is -0.035 to 0.035, so a horizontal segment with midY 0.05 returns 1.
		double midX = (start[0] + end[0]) * 0.5;
		double midY = (start[1] + end[1]) * 0.5;
		double minX = center[0] - size[0] * 0.35;
		double maxX = center[0] + size[0] * 0.35;
		double minY = center[1] - size[1] * 0.35;
		double maxY = center[1] + size[1] * 0.35;
		// For horizontal segments (1) it returns 1, 2 or 3 for above, inside or below the band;
		// for vertical segments (2) it returns 4, 5 or 6 for left, inside or right; slanted
		// segments give 0.
		int orientation = GetOrientation(start, end);
		if (orientation == 1)
		{
			if (midY > maxY)
			{
				return 1;
			}
			if (midY <= maxY && midY >= minY)
			{
				return 2;
			}
			if (midY < minY)
			{
				return 3;
			}
			return 0;
		}
		if (orientation == 2)
		{
			if (midX < minX)
			{
				return 4;
			}
			if (midX >= minX && midX <= maxX)
			{
				return 5;
			}
			if (midX > maxX)
			{
				return 6;
			}
		}
		return 0;
	}

	internal int ClassifyPosition(double[] start, double[] end, double[] center)
	{
		double midX = (start[0] + end[0]) * 0.5;
		double midY = (start[1] + end[1]) * 0.5;
		int orientation = GetOrientation(start, end);
		if (orientation == 1)
		{
			// Uses the same codes as ClassifyRegion but has no middle band: a horizontal segment
			// is 1 above center and 3 otherwise, and a vertical segment is 4 left of center and 6
			// otherwise.
			return (midY > center[1]) ? 1 : 3;
		}
		if (orientation == 2)
		{
			return (midX < center[0]) ? 4 : 6;
		}
		return 0;
	}

	private int GetOrientation(double[] start, double[] end)
	{
		double dx = Math.Abs(start[0] - end[0]);
		double dy = Math.Abs(start[1] - end[1]);
		double length = Distance(start[0], start[1], end[0], end[1]);
		// A segment counts as vertical (2) when its x change is under 10% of its length. For
		// example (0,0) to (0.001,0.05) has length about 0.05, and 0.001 is under 0.005, so it is
		// vertical.
		if (dx < length * 0.1)
		{
			return 2;
		}
		// Horizontal (1) is tested only after vertical. Slanted segments give 3, and so does a
		// zero-length segment, because 0 < 0 fails both tests.
		if (dy < length * 0.1)
		{
			return 1;
		}
		return 3;
	}

	private double Distance(double x1, double y1, double x2, double y2)
	{
		double dx = x2 - x1;
		dx *= dx;
		double dy = y2 - y1;
		dy *= dy;
		return Math.Sqrt(dx + dy);
	}

	private void SetAnnotationLayer(Annotation annotation, SolidWorks.Interop.sldworks.Dimension dimension, object displayDimension)
	{
		// An empty layer name turns off layer assignment completely.
		if (((string)layerName).Length == 0)
		{
			return;
		}
		// A display dimension passed in takes priority over the dimension argument, and either one
		// replaces the annotation argument.
		if (displayDimension != null)
		{
			annotation = (Annotation)((DisplayDimension)displayDimension).GetAnnotation();
		}
		else if (dimension != null)
		{
			annotation = (Annotation)((DisplayDimension)(object)dimension).GetAnnotation();
		}
		// Only annotations of display-dimension type are moved, so a null result from a failed
		// dimension creation is skipped.
		if (annotation != null && annotation.GetType() == (int)swAnnotationType_e.swDisplayDimension)
		{
			annotation.Layer = (string)layerName;
		}
	}

	private void ResetUsedKeys(string modelName)
	{
		// An empty model name always clears the list. Since lastModelName does not change in that
		// case, each such call starts a fresh list.
		if (modelName.Length == 0)
		{
			usedDimensionKeys = null;
		}
		// A new model name clears the keys. Repeated calls for views of the same model keep them,
		// so a dimension key added in one view suppresses an equal key in the next.
		if (modelName != (string)lastModelName)
		{
			lastModelName = modelName;
			usedDimensionKeys = null;
		}
		if (usedDimensionKeys == null)
		{
			usedDimensionKeys = new List<double>();
		}
	}

	internal void CreateDimensions(ModelDoc2 model, DrawingDoc drawing, View view)
	{
		// These two fields must be set before any TransformPoint call below.
		mathUtility = (MathUtility)((ISldWorks)SolidWorksSessionManager.SolidWorksApp).GetMathUtility();
		viewTransform = view.ModelToViewTransform;
		ViewLayoutMeasurer layout = new ViewLayoutMeasurer(view);
		drawing.ActivateView(view.Name);
		object[] components = (object[])view.GetVisibleComponents();
		SelectionMgr selectionMgr = (SelectionMgr)model.SelectionManager;
		string modelName = view.GetReferencedModelName().ToLower();
		ResetUsedKeys(modelName);
		// Each side has its own stacking distance from the edge midpoint, starting at
		// CacheEntry.LongRate. Each longer edge dimensioned on that side adds 0.02, so successive
		// dimensions move further out.
		double upperStep = CacheEntry.LongRate;
		double lowerStep = CacheEntry.LongRate;
		double leftStep = CacheEntry.LongRate;
		double rightStep = CacheEntry.LongRate;
		for (int i = 0; i < components.Length; i++)
		{
			model.ClearSelection2(true);
			Component2 component = (Component2)components[i];
			object[] entities = (object[])view.GetVisibleEntities2(component, (int)swViewEntityType_e.swViewEntityType_Edge);
			SelectData selectData = selectionMgr.CreateSelectData();
			selectData.View = view;
			// Components with no edge list, or with more than 120 visible edges, are skipped.
			if (entities == null || entities.Length > 120)
			{
				continue;
			}
			for (int j = 0; j < entities.Length; j++)
			{
				Entity entity = (Entity)entities[j];
				Edge edge = (Edge)(object)entity;
				Curve curve = edge.GetCurve() as Curve;
				if (curve.IsLine())
				{
					// In the curve parameters, entries 0-2 are the start point, 3-5 the end point,
					// and 6-7 the parameter range passed to GetLength2.
					double[] curveParams = (double[])edge.GetCurveParams2();
					double length = curve.GetLength2(curveParams[6], curveParams[7]);
					// Edges of 0.001 or shorter get no dimension.
					if (length <= 0.001)
					{
						continue;
					}
					double[] start = TransformPoint(new double[3]
					{
						curveParams[0],
						curveParams[1],
						curveParams[2]
					});
					double[] end = TransformPoint(new double[3]
					{
						curveParams[3],
						curveParams[4],
						curveParams[5]
					});
					int orientation = GetOrientation(start, end);
					// The key is the orientation times 100 plus the length rounded to 5 decimals,
					// e.g. a horizontal edge of length 0.025 gives 100.025. Any later edge with
					// the same orientation and length on this model is skipped.
					double key = Math.Round(orientation * 100 + length, 5);
					if (usedDimensionKeys.Contains(key))
					{
						continue;
					}
					usedDimensionKeys.Add(key);
					double x = (start[0] + end[0]) * 0.5;
					double y = (start[1] + end[1]) * 0.5;
					entity.Select4(false, selectData);
					// The position is measured against the layout centre, so above-centre edges
					// get dimensions moved up, below-centre down, left-of-centre left and
					// right-of-centre right. Slanted edges (code 0) stay selected but get no
					// dimension.
					int position = ClassifyPosition(start, end, new double[2] { layout.CenterX, layout.CenterY });
					if (position == 1 || position == 3)
					{
						// An edge shorter than 0.01 also has its dimension moved sideways by half
						// its length plus 0.01. An edge of exactly 0.01 skips that move but still
						// uses the fixed 0.015 offset below.
						if (length < 0.01)
						{
							x += length * 0.5 + 0.01;
						}
						if (position == 1)
						{
							if (length <= 0.01)
							{
								y += 0.015;
							}
							else
							{
								y += upperStep;
								upperStep += 0.02;
							}
						}
						else if (length <= 0.01)
						{
							y -= 0.015;
						}
						else
						{
							y -= lowerStep;
							lowerStep += 0.02;
						}
						// AddHorizontalDimension2 dimensions the edge selected just above; the
						// selection is cleared afterwards so the next edge starts alone.
						object horizontal = model.AddHorizontalDimension2(x, y, 0.0);
						SetAnnotationLayer(null, null, horizontal);
						model.ClearSelection2(true);
					}
					else if (position == 4 || position == 6)
					{
						if (length < 0.01)
						{
							y += length * 0.5 + 0.01;
						}
						if (position == 4)
						{
							if (length <= 0.01)
							{
								x -= 0.015;
							}
							else
							{
								x -= leftStep;
								leftStep += 0.02;
							}
						}
						else if (length <= 0.01)
						{
							x += 0.015;
						}
						else
						{
							x += rightStep;
							rightStep += 0.02;
						}
						object vertical = model.AddVerticalDimension2(x, y, 0.0);
						SetAnnotationLayer(null, null, vertical);
						model.ClearSelection2(true);
					}
				}
				else if (curve.IsCircle())
				{
					double[] circleParams = (double[])curve.CircleParams;
					double radius = circleParams[6];
					// Circle keys are 400 plus the radius, read from entry 6 of CircleParams, so
					// circles of equal radius are dimensioned only once per model.
					double key = Math.Round(400.0 + radius, 5);
					if (usedDimensionKeys.Contains(key))
					{
						continue;
					}
					usedDimensionKeys.Add(key);
					double[] center = TransformPoint(new double[3]
					{
						circleParams[0],
						circleParams[1],
						circleParams[2]
					});
					entity.Select4(false, selectData);
					double x = center[0];
					double y = center[1];
					if (radius < 30.0)
					{
						// The text moves diagonally off the centre. For radius 0.005: max(0.0005,
						// 0.02) is 0.02, and (0.005 + 0.02) * 0.7 = 0.0175 on each axis.
						double shift = (radius + Math.Max(radius * 0.1, 0.02)) * 0.7;
						x += shift;
						y += shift;
					}
					object diameter = model.AddDiameterDimension2(x, y, 0.0);
					SetAnnotationLayer(null, null, diameter);
					model.ClearSelection2(true);
				}
			}
		}
	}

	internal void CreateVerticalDimensions(ModelDoc2 model, DrawingDoc drawing, View view)
	{
		drawing.ActivateView(view.Name);
		ViewLayoutMeasurer layout = new ViewLayoutMeasurer(view);
		// CollectEdges fills the line lists and bounds on the layout, which everything below
		// reads.
		layout.CollectEdges(model, drawing, view);
		SelectionMgr selectionMgr = (SelectionMgr)model.SelectionManager;
		SelectData selectData = selectionMgr.CreateSelectData();
		selectData.View = view;
		string modelName = view.GetReferencedModelName().ToLower();
		ResetUsedKeys(modelName);
		if (layout.HorizontalLines.Count > 0)
		{
			SegmentBounds first = layout.HorizontalLines[0];
			SegmentBounds last = layout.HorizontalLines[layout.HorizontalLines.Count - 1];
			double x = layout.CenterX;
			// The dimension goes dimensionOffset below the view's lowest point, unless either
			// chosen line's MinY lies above the centre, in which case it goes the same distance
			// above the top.
			double y = layout.MinY - dimensionOffset;
			if (first.MinY() > layout.CenterY || last.MinY() > layout.CenterY)
			{
				y = layout.MaxY + dimensionOffset;
			}
			// When the two lines' X values are under 0.01 apart, the text moves to the right of
			// the larger one.
			double distance = Math.Abs(first.X - last.X);
			if (distance < 0.01)
			{
				x = Math.Max(first.X, last.X) + dimensionOffset;
			}
			// Rounded to 6 decimals and offset by 100, the same offset CreateDimensions uses for
			// horizontal edges. Both keys go in one list.
			double key = Math.Round(100.0 + distance, 6);
			if (!usedDimensionKeys.Contains(key))
			{
				usedDimensionKeys.Add(key);
				model.ClearSelection2(true);
				// The second Select4 appends to the first selection, and the dimension is added
				// only when both selections succeed.
				bool firstSelected = ((IEntity)first.Entity).Select4(false, selectData);
				bool lastSelected = ((IEntity)last.Entity).Select4(true, selectData);
				if (firstSelected && lastSelected)
				{
					object horizontal = model.AddHorizontalDimension2(x, y, 0.0);
					SetAnnotationLayer(null, null, horizontal);
					model.ClearSelection2(true);
				}
			}
		}
		if (layout.VerticalLines.Count <= 0)
		{
			return;
		}
		SegmentBounds left = layout.VerticalLines[0];
		SegmentBounds right = layout.VerticalLines[layout.VerticalLines.Count - 1];
		// The dimension is placed dimensionOffset right of the view, or left of it when either
		// line's MaxX is left of centre.
		double positionX = layout.MaxX + dimensionOffset;
		double positionY = layout.CenterY;
		if (left.MaxX() < layout.CenterX || right.MaxX() < layout.CenterX)
		{
			positionX = layout.MinX - dimensionOffset;
		}
		// Lines whose midpoints are under 0.01 apart in Y get their text at the mean midpoint,
		// lowered by dimensionOffset.
		double gap = Math.Abs(left.MidpointY() - right.MidpointY());
		if (gap < 0.01)
		{
			positionY = (left.MidpointY() + right.MidpointY()) * 0.5 - dimensionOffset;
		}
		// Uses a 200 offset, so its key cannot collide with the 100-offset key above unless the
		// gap is over 100.
		double gapKey = Math.Round(200.0 + gap, 6);
		if (usedDimensionKeys.Contains(gapKey))
		{
			return;
		}
		usedDimensionKeys.Add(gapKey);
		model.ClearSelection2(true);
		bool leftSelected = ((IEntity)left.Entity).Select4(false, selectData);
		bool rightSelected = ((IEntity)right.Entity).Select4(true, selectData);
		if (leftSelected && rightSelected)
		{
			object vertical = model.AddVerticalDimension2(positionX, positionY, 0.0);
			SetAnnotationLayer(null, null, vertical);
			model.ClearSelection2(true);
		}
	}

	internal void CreateHorizontalDimensions(ModelDoc2 model, DrawingDoc drawing, View view)
	{
		drawing.ActivateView(view.Name);
		ViewLayoutMeasurer layout = new ViewLayoutMeasurer(view);
		layout.CollectEdges(model, drawing, view);
		SelectionMgr selectionMgr = (SelectionMgr)model.SelectionManager;
		SelectData selectData = selectionMgr.CreateSelectData();
		selectData.View = view;
		string modelName = view.GetReferencedModelName().ToLower();
		ResetUsedKeys(modelName);
		double midX = (layout.MaxX + layout.MinX) * 0.5;
		double midY = (layout.MinY + layout.MaxY) * 0.5;
		// Indexing [0] and [Count - 1] requires VerticesByX and VerticesByY to be non-empty; an
		// empty list throws ArgumentOutOfRangeException. With no ArcVertices or CircleVertices
		// the vertical dimension is skipped.
		SegmentTracker first = layout.VerticesByX[0];
		SegmentTracker second = layout.VerticesByY[0];
		double x = layout.CenterX;
		// The default places the dimension below the view by half its height plus a fifth of
		// dimensionOffset; when either first entry's UpperBound is above midY, the last entries
		// are used and the dimension goes above.
		double y = layout.CenterY - layout.HalfHeight() - dimensionOffset * 0.2;
		if (first.UpperBound > midY || second.UpperBound > midY)
		{
			first = layout.VerticesByX[layout.VerticesByX.Count - 1];
			second = layout.VerticesByY[layout.VerticesByY.Count - 1];
			y = layout.CenterY + layout.HalfHeight() + dimensionOffset * 0.2;
		}
		// The key is 100 plus the difference between the two LowerBound values, rounded to 6
		// decimals.
		double key = Math.Round(100.0 + Math.Abs(first.LowerBound - second.LowerBound), 6);
		if (!usedDimensionKeys.Contains(key))
		{
			usedDimensionKeys.Add(key);
			model.ClearSelection2(true);
			bool firstSelected = ((IEntity)first.Entity).Select4(false, selectData);
			bool secondSelected = ((IEntity)second.Entity).Select4(true, selectData);
			if (firstSelected && secondSelected)
			{
				object horizontal = model.AddHorizontalDimension2(x, y, 0.0);
				SetAnnotationLayer(null, null, horizontal);
				model.ClearSelection2(true);
				DisplayDimension displayDimension = (DisplayDimension)horizontal;
				Dimension dimension = displayDimension.GetDimension2(0);
				// When the value times layout.Scale is below 10, e.g. 4 at scale 2 giving 8, the
				// text moves to just right of the view at half-width plus 0.005, keeping the same
				// y.
				if (dimension.Value * layout.Scale < 10.0)
				{
					Annotation annotation = (Annotation)displayDimension.GetAnnotation();
					x = layout.CenterX + layout.HalfWidth() + 0.005;
					annotation.SetPosition2(x, y, 0.0);
				}
			}
		}
		if (layout.ArcVertices.Count == 0 || layout.CircleVertices.Count == 0)
		{
			return;
		}
		// The last arc and circle entries and the right side are the default; if either LowerBound
		// is left of midX, the first entries and the left side are used.
		SegmentTracker arc = layout.ArcVertices[layout.ArcVertices.Count - 1];
		SegmentTracker circle = layout.CircleVertices[layout.CircleVertices.Count - 1];
		x = layout.CenterX + layout.HalfWidth() + dimensionOffset * 0.2;
		y = layout.CenterY;
		if (arc.LowerBound < midX || circle.LowerBound < midX)
		{
			arc = layout.ArcVertices[0];
			circle = layout.CircleVertices[0];
			x = layout.CenterX - layout.HalfWidth() - dimensionOffset * 0.2;
		}
		// The vertical key uses offset 200 and the UpperBound difference, so it sits apart from
		// the horizontal key above.
		double verticalKey = Math.Round(200.0 + Math.Abs(circle.UpperBound - arc.UpperBound), 6);
		if (usedDimensionKeys.Contains(verticalKey))
		{
			return;
		}
		usedDimensionKeys.Add(verticalKey);
		model.ClearSelection2(true);
		((IEntity)arc.Entity).Select4(false, selectData);
		((IEntity)circle.Entity).Select4(true, selectData);
		object vertical = model.AddVerticalDimension2(x, y, 0.0);
		SetAnnotationLayer(null, null, vertical);
		model.ClearSelection2(true);
		DisplayDimension verticalDisplay = (DisplayDimension)vertical;
		Dimension verticalDimension = verticalDisplay.GetDimension2(0);
		// Same small-value rule as the horizontal case, but the text moves just below the view
		// instead.
		if (verticalDimension.Value * layout.Scale < 10.0)
		{
			Annotation verticalAnnotation = (Annotation)verticalDisplay.GetAnnotation();
			y = layout.CenterY - layout.HalfHeight() - 0.005;
			verticalAnnotation.SetPosition2(x, y, 0.0);
		}
	}

	private void DimensionFlatPatternViews(ModelDoc2 model, DrawingDoc drawing)
	{
		View view = (View)drawing.GetFirstView();
		// The first view returned is stepped over before the loop; only later views flagged as
		// flat pattern are processed.
		view = (View)view.GetNextView();
		while (view != null)
		{
			if (view.IsFlatPatternView())
			{
				ProcessView(model, drawing, view);
			}
			view = (View)view.GetNextView();
		}
	}

	internal void ProcessDrawingView(ModelDoc2 model, DrawingDoc drawing)
	{
		DimensionFlatPatternViews(model, drawing);
	}

	/// <summary>Dimensions one view in the mode chosen on the form (unit radios 0, 1, 4).</summary>
	internal void ProcessView(ModelDoc2 model, DrawingDoc drawing, View view)
	{
		// With dimensions turned off on the form, no view is changed. Any unitMode other than 0 or
		// 1 falls through to CreateHorizontalDimensions.
		if (!showDimensions)
		{
			return;
		}
		if (unitMode == 0)
		{
			CreateDimensions(model, drawing, view);
		}
		else if (unitMode == 1)
		{
			CreateVerticalDimensions(model, drawing, view);
		}
		else
		{
			CreateHorizontalDimensions(model, drawing, view);
		}
	}

	private static object GetResource(int id)
	{
		// All resource strings in this class are fetched through this one call to
		// ResourceLookup.GetString.
		return ResourceLookup.GetString(id);
	}
}
