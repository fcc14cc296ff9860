/*
 * Provides a dimensioning options dialog and the routines that use those options to add dimensions
 * to SolidWorks drawing views. The constructor builds the controls, passes them to SettingsManager
 * with a key that ends in the settings index, and copies their values into the internal fields
 * that the dimension routines read; the OK button repeats this before closing.
 * CreateViewDimensions, CreateHorizontalDimensions and UpdateDimensionPositions each activate a
 * view, select edges, add horizontal, vertical or diameter dimensions at computed points, and pass
 * each new dimension to ApplyDimensionLayer. These three routines share processedKeys and
 * lastModelName, which let them skip a size that was already dimensioned while the referenced
 * model stays the same. Most of the static helpers at the end wrap a single cast and a single
 * call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EntityMetrics;
using GeometryBounds;
using SettingsPersistence;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SolidWorksAutomation2;
using ViewAnalysis;
using View = SolidWorks.Interop.sldworks.View;
using Dimension = SolidWorks.Interop.sldworks.Dimension;

namespace DrawingAutomation2
{
    internal partial class DrawingDimensionForm : Form
    {
        /// <summary>
        /// Each resourceText field holds the string that LookupResourceString returns for its id.
        /// The lookups run as instance field initializers, which happen after the static
        /// constructor has called InitializeSites.
        /// </summary>
        private object resourceText1 = LookupResourceString(119914);
        private object resourceText2 = LookupResourceString(119982);
        private object resourceText3 = LookupResourceString(120050);
        private object resourceText4 = LookupResourceString(120102);
        private object resourceText5 = LookupResourceString(120130);
        private object resourceText6 = LookupResourceString(120158);
        private object resourceText7 = LookupResourceString(120226);
        private object resourceText8 = LookupResourceString(120318);
        private object resourceText9 = LookupResourceString(120370);
        private object resourceText10 = LookupResourceString(120422);
        private object resourceText11 = LookupResourceString(120474);
        private object resourceText12 = LookupResourceString(120526);
        private object resourceText13 = LookupResourceString(120578);
        private object resourceText14 = LookupResourceString(120646);
        private object resourceText15 = LookupResourceString(120698);
        private object resourceText16 = LookupResourceString(120766);
        private object resourceText17 = LookupResourceString(120858);
        private object resourceText18 = LookupResourceString(120910);
        private object resourceText19 = LookupResourceString(13266);
        private object resourceText20 = LookupResourceString(13214);
        private object resourceText21 = LookupResourceString(14110);
        private object resourceText22 = LookupResourceString(14138);
        private object resourceText23 = LookupResourceString(120962);
        private object resourceText24 = LookupResourceString(121054);
        private object resourceText25 = LookupResourceString(121146);
        private object resourceText26 = LookupResourceString(121198);
        private object resourceText27 = LookupResourceString(121290);
        private object resourceText28 = LookupResourceString(121358);
        private object resourceText29 = LookupResourceString(121450);
        private object resourceText30 = LookupResourceString(13186);
        /// <summary>
        /// Container for designer-created components. Dispose releases it only when disposing is
        /// true and it is not null.
        /// </summary>
        private IContainer components;
        private Control layerInput;
        private object designerControl1;
        /// <summary>
        /// The numeric value is read in thousandths: LoadSettingsFromControls divides it by 1000,
        /// so an input of 15 gives gapTolerance 0.015.
        /// </summary>
        private NumericUpDown gapToleranceInput;
        private object designerControl2;
        private object designerControl3;
        private object designerControl4;
        private object designerControl5;
        /// <summary>
        /// Expects text of three comma-separated integers. ColorCombo_TextChanged parses that text
        /// to tint the combo and the matching annotationColorButton.
        /// </summary>
        private ComboBox annotationColorCombo;
        private Button annotationColorButton;
        private object designerControl6;
        private object designerControl7;
        /// <summary>
        /// Read like gapToleranceInput: the value divided by 1000 becomes lineTolerance.
        /// </summary>
        private NumericUpDown lineToleranceInput;
        private object designerControl8;
        /// <summary>
        /// Tab 0 shows the annotation color. Any other tab refreshes the font and prefix colors
        /// (see OptionsTabControl_SelectedIndexChanged).
        /// </summary>
        private TabControl optionsTabControl;
        private object designerControl9;
        private object designerControl10;
        private RadioButton includeTitleRadio;
        private Control titleOptionControl;
        private Button fontColorButton;
        private ComboBox fontColorCombo;
        private object designerControl11;
        private object designerControl12;
        private object designerControl13;
        private CheckBox horizontalCheckBox;
        private CheckBox flipCheckBox;
        private CheckBox verticalCheckBox;
        /// <summary>
        /// Together with direction0Radio and direction1Radio, this radio button selects the
        /// direction value 4, 0 or 1 in LoadSettingsFromControls.
        /// </summary>
        private RadioButton direction4Radio;
        private RadioButton direction1Radio;
        private RadioButton direction0Radio;
        private object designerControl14;
        private RadioButton defaultLayerRadio;
        private Control layerOptionControl;
        private Button prefixColorButton;
        private ComboBox prefixColorCombo;
        private object designerControl15;
        private object designerControl16;
        private object resourceText31 = LookupResourceString(121542);
        private object resourceText32 = LookupResourceString(121610);
        private object resourceText33 = LookupResourceString(121766);
        private object resourceText34 = LookupResourceString(51438);
        private object resourceText35 = LookupResourceString(81050);
        private object resourceText36 = LookupResourceString(121794);
        private object resourceText37 = LookupResourceString(121862);
        /// <summary>
        /// Starts as a resource string, but the constructor replaces it with the settings index as
        /// text, so each index reads and writes under its own SettingsKey.
        /// </summary>
        private object settingsSuffix = LookupResourceString(488);
        /// <summary>
        /// Default used until LoadSettingsFromControls overwrites it. It is the outward offset for
        /// dimensions in CreateHorizontalDimensions, and one fifth of it is used in
        /// UpdateDimensionPositions.
        /// </summary>
        internal double gapTolerance = 0.015;
        internal object layerName = "";
        internal object annotationText = "";
        internal double lineTolerance = 0.005;
        internal bool includeTitle = true;
        internal bool useDefaultLayer;
        internal object fontName = "";
        internal object prefixText = "";
        internal bool isHorizontal = true;
        internal bool isVertical = true;
        internal bool isFlipped;
        /// <summary>
        /// Holds 0, 1 or 4, taken from whichever direction radio button is checked. If none is
        /// checked, the previous value stays.
        /// </summary>
        internal int direction = 1;
        /// <summary>
        /// mathUtility and modelToViewTransform are set at the start of CreateViewDimensions.
        /// TransformToView reads them, so it only works after that method has begun.
        /// </summary>
        internal object mathUtility;
        internal object modelToViewTransform;
        /// <summary>
        /// Rounded size keys of dimensions already added. Line keys are orientation*100 + length,
        /// circle keys are 400 + radius, overall width keys are 100 + distance and overall height
        /// keys are 200 + height. A new key is added before its dimension is created, so a size is
        /// not dimensioned twice while the model stays the same.
        /// </summary>
        private List<double> processedKeys;
        /// <summary>
        /// Lower-cased name of the referenced model from the last dimension run. A different name
        /// clears processedKeys.
        /// </summary>
        private object lastModelName = "";

        /// <summary>
        /// A static constructor runs before the first instance is created, so the embedded
        /// resources are ready before the instance field initializers call LookupResourceString.
        /// </summary>
        static DrawingDimensionForm()
        {
            InitializeSites();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent must come first so the controls exist. The suffix must be set before
        /// LoadSettingsFromControls, because SettingsKey is built from it.
        /// </summary>
        internal DrawingDimensionForm(int settingsIndex)
        {
            InitializeComponent();
            settingsSuffix = settingsIndex.ToString();
            LoadSettingsFromControls();
        }

        private void DrawingDimensionForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Joins a fixed resource prefix with settingsSuffix. With settings index 2, the key is
        /// that prefix followed by "2".
        /// </summary>
        private string SettingsKey
        {
            get { return string.Concat((string)LookupResourceString(122250), (string)settingsSuffix); }
        }

        /// <summary>
        /// Builds a new array on each call. The load in LoadSettingsFromControls and the OK handler
        /// both pass this same sequence of 16 controls to SettingsManager with the same key.
        /// </summary>
        private Control[] SettingsControls
        {
            get
            {
                Control[] controls = new Control[16];
                controls[0] = gapToleranceInput;
                controls[1] = layerInput;
                controls[2] = annotationColorCombo;
                controls[3] = lineToleranceInput;
                controls[4] = titleOptionControl;
                controls[5] = includeTitleRadio;
                controls[6] = fontColorCombo;
                controls[7] = optionsTabControl;
                controls[8] = horizontalCheckBox;
                controls[9] = verticalCheckBox;
                controls[10] = flipCheckBox;
                controls[11] = direction1Radio;
                controls[12] = direction4Radio;
                controls[13] = layerOptionControl;
                controls[14] = defaultLayerRadio;
                controls[15] = prefixColorCombo;
                return controls;
            }
        }

        /// <summary>
        /// First hands the controls and key to SettingsManager and ignores the int it returns, then
        /// copies each control into its field. The radio checks run in the order 0, 1, 4, so if
        /// more than one were checked the last one would win.
        /// </summary>
        internal void LoadSettingsFromControls()
        {
            SettingsManager.IndexOfKey(SettingsControls, SettingsKey);
            gapTolerance = Convert.ToDouble(gapToleranceInput.Value) / 1000.0;
            layerName = layerInput.Text;
            annotationText = annotationColorCombo.Text;
            lineTolerance = Convert.ToDouble(lineToleranceInput.Value) / 1000.0;
            includeTitle = includeTitleRadio.Checked;
            useDefaultLayer = defaultLayerRadio.Checked;
            fontName = fontColorCombo.Text;
            prefixText = prefixColorCombo.Text;
            isHorizontal = horizontalCheckBox.Checked;
            isVertical = verticalCheckBox.Checked;
            isFlipped = flipCheckBox.Checked;
            if (direction0Radio.Checked)
            {
                direction = 0;
            }
            if (direction1Radio.Checked)
            {
                direction = 1;
            }
            if (direction4Radio.Checked)
            {
                direction = 4;
            }
        }

        /// <summary>
        /// Passes the controls to SettingsManager, then re-reads them into the fields, so the
        /// dimension routines see the values the user confirmed.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            SettingsManager.MatchesControlText(SettingsControls, SettingsKey);
            LoadSettingsFromControls();
            Close();
        }

        /// <summary>
        /// Closes without copying the controls, so the fields keep the values from the last load.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Picks the combo and button pair from the sender's Name; any sender other than the font
        /// or prefix combo falls back to the annotation pair. Text such as "255,0,0" splits into
        /// three parts and tints both controls red. Non-numeric parts or values outside 0 to 255
        /// throw, and the exception is swallowed, so the old colors stay. Any part count other than
        /// three is ignored.
        /// </summary>
        private void ColorCombo_TextChanged(object sender, EventArgs e)
        {
            ComboBox combo = annotationColorCombo;
            Button button = annotationColorButton;
            string senderName = (sender as Control).Name;
            if (senderName == fontColorCombo.Name)
            {
                combo = fontColorCombo;
                button = fontColorButton;
            }
            else if (senderName == prefixColorCombo.Name)
            {
                combo = prefixColorCombo;
                button = prefixColorButton;
            }
            try
            {
                // Splits on both the ASCII comma and the full-width comma.
                string[] parts = combo.Text.Split(new char[] { ',', '，' });
                if (parts.Length == 3)
                {
                    int red = Convert.ToInt32(parts[0]);
                    int green = Convert.ToInt32(parts[1]);
                    int blue = Convert.ToInt32(parts[2]);
                    Color color = Color.FromArgb(red, green, blue);
                    combo.ForeColor = color;
                    button.BackColor = color;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the chosen color as R, separator, G, separator, B into the combo that matches the
        /// sender, with the annotation combo as the default. Setting a combo's Text raises its
        /// TextChanged event. If the dialog is not confirmed with OK, nothing changes.
        /// </summary>
        private void ColorButton_Click(object sender, EventArgs e)
        {
            ColorDialog dialog = new ColorDialog();
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string[] parts = new string[5];
            parts[0] = dialog.Color.R.ToString();
            parts[1] = (string)LookupResourceString(9686);
            parts[2] = dialog.Color.G.ToString();
            parts[3] = (string)LookupResourceString(9686);
            parts[4] = dialog.Color.B.ToString();
            string text = string.Concat(parts);
            string senderName = (sender as Control).Name;
            if (senderName == fontColorButton.Name)
            {
                fontColorCombo.Text = text;
                return;
            }
            if (senderName == prefixColorButton.Name)
            {
                prefixColorCombo.Text = text;
                return;
            }
            annotationColorCombo.Text = text;
        }

        /// <summary>
        /// Passes a combo as the sender so ColorCombo_TextChanged re-tints the swatches of the tab
        /// that just became visible.
        /// </summary>
        private void OptionsTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (optionsTabControl.SelectedIndex != 0)
            {
                ColorCombo_TextChanged(prefixColorCombo, null);
                ColorCombo_TextChanged(fontColorCombo, null);
            }
            else
            {
                ColorCombo_TextChanged(annotationColorCombo, null);
            }
        }

        /// <summary>
        /// Parses text only when at least one incoming component is -1. With three numeric parts,
        /// each value is capped at 255 but not raised from below zero. A parse error gives 0,0,0,
        /// and any other part count keeps the incoming values. The result puts red in the low byte:
        /// "10,20,30" gives 30*65536 + 20*256 + 10 = 1971210.
        /// </summary>
        internal int PackRgbFromText(int red, int green, int blue, string text)
        {
            if (red == -1 || green == -1 || blue == -1)
            {
                string[] parts = text.Split(new char[] { ',', '，' });
                try
                {
                    if (parts.Length == 3)
                    {
                        red = Convert.ToInt32(parts[0]);
                        green = Convert.ToInt32(parts[1]);
                        blue = Convert.ToInt32(parts[2]);
                        red = Math.Min(red, 255);
                        green = Math.Min(green, 255);
                        blue = Math.Min(blue, 255);
                    }
                }
                catch
                {
                    red = 0;
                    green = 0;
                    blue = 0;
                }
            }
            return 65536 * blue + 256 * green + red;
        }

        /// <summary>
        /// Turns a model-space point into view space with the view's model-to-view transform. The
        /// returned array holds x, y and z, and callers use only x and y.
        /// </summary>
        private double[] TransformToView(double[] modelPoint)
        {
            MathPoint point = (MathPoint)((IMathUtility)mathUtility).CreatePoint(modelPoint);
            MathPoint viewPoint = (MathPoint)point.MultiplyTransform((MathTransform)modelToViewTransform);
            return (double[])viewPoint.ArrayData;
        }

        /// <summary>
        /// Builds a band of center ± 35% of the extent on each axis. A horizontal line returns 1, 2
        /// or 3 for above, inside or below the band; a vertical line returns 4, 5 or 6 for left,
        /// inside or right; a slanted line returns 0. With center (0,0) and extent (1,1), a
        /// horizontal line whose midpoint y is 0.5 lies above 0.35 and returns 1.
        /// </summary>
        private int ClassifyLineByExtent(double[] start, double[] end, double[] center, double[] extent)
        {
            double midX = (start[0] + end[0]) * 0.5;
            double midY = (start[1] + end[1]) * 0.5;
            double left = center[0] - extent[0] * 0.35;
            double right = center[0] + extent[0] * 0.35;
            double bottom = center[1] - extent[1] * 0.35;
            double top = center[1] + extent[1] * 0.35;
            int orientation = GetLineOrientation(start, end);
            if (orientation == 1)
            {
                if (midY > top)
                {
                    return 1;
                }
                if (midY <= top && midY >= bottom)
                {
                    return 2;
                }
                if (midY < bottom)
                {
                    return 3;
                }
            }
            if (orientation != 2)
            {
                return 0;
            }
            if (midX < left)
            {
                return 4;
            }
            if (midX >= left && midX <= right)
            {
                return 5;
            }
            if (midX > right)
            {
                return 6;
            }
            return 0;
        }

        /// <summary>
        /// Splits only at the center, with no middle band: a horizontal line returns 1 above or 3
        /// otherwise, and a vertical line returns 4 left or 6 otherwise. A midpoint exactly on the
        /// center gives 3 or 6, and a slanted line gives 0.
        /// </summary>
        internal int ClassifyLinePosition(double[] start, double[] end, double[] center)
        {
            double midX = (start[0] + end[0]) * 0.5;
            double midY = (start[1] + end[1]) * 0.5;
            double centerX = center[0];
            double centerY = center[1];
            int orientation = GetLineOrientation(start, end);
            if (orientation == 1)
            {
                return midY > centerY ? 1 : 3;
            }
            if (orientation == 2)
            {
                return midX < centerX ? 4 : 6;
            }
            return 0;
        }

        /// <summary>
        /// A line counts as vertical (2) when its x-change is under 10% of its length, and as
        /// horizontal (1) when its y-change is under 10%. The vertical test runs first. For (0,0)
        /// to (1,0.05), the length is about 1.0012, dy is 0.05 &lt; 0.1001, so the result is 1. A
        /// zero-length line fails both strict tests and returns 3.
        /// </summary>
        private int GetLineOrientation(double[] start, double[] end)
        {
            double dx = Math.Abs(start[0] - end[0]);
            double dy = Math.Abs(start[1] - end[1]);
            double length = Distance(start[0], start[1], end[0], end[1]);
            if (dx < length * 0.1)
            {
                return 2;
            }
            if (dy < length * 0.1)
            {
                return 1;
            }
            return 3;
        }

        /// <summary>
        /// Plain Euclidean distance in the XY plane.
        /// </summary>
        private double Distance(double x1, double y1, double x2, double y2)
        {
            double dx = x2 - x1;
            dx *= dx;
            double dy = y2 - y1;
            dy *= dy;
            return Math.Sqrt(dx + dy);
        }

        /// <summary>
        /// Does nothing when layerName is empty. Otherwise it takes the annotation from
        /// displayDimension, or else from dimension cast to DisplayDimension, and moves it to
        /// layerName only if it is a display-dimension annotation. Every caller here passes the
        /// result of an Add*Dimension2 call, so a failed add (null) leaves annotation null and the
        /// method returns.
        /// </summary>
        private void ApplyDimensionLayer(Annotation annotation, Dimension dimension, object displayDimension)
        {
            if (((string)layerName).Length == 0)
            {
                return;
            }
            if (displayDimension != null)
            {
                annotation = (Annotation)((DisplayDimension)displayDimension).GetAnnotation();
            }
            else if (dimension != null)
            {
                annotation = (Annotation)((DisplayDimension)(object)dimension).GetAnnotation();
            }
            if (annotation == null)
            {
                return;
            }
            if (((IAnnotation)annotation).GetType() != (int)swAnnotationType_e.swDisplayDimension)
            {
                return;
            }
            annotation.Layer = (string)layerName;
        }

        /// <summary>
        /// For each visible component with at most 120 edges, dimensions straight and circular
        /// edges one by one. Straight edges get a horizontal or vertical dimension on the side of
        /// the outline center where they lie; circles get a diameter dimension.
        /// </summary>
        internal void CreateViewDimensions(ModelDoc2 model, DrawingDoc drawing, View view)
        {
            // Stores the math utility and transform that TransformToView needs during this run.
            mathUtility = (MathUtility)((ISldWorks)SolidWorksLauncher.SolidWorksApp).GetMathUtility();
            modelToViewTransform = view.ModelToViewTransform;
            OutlineAnalyzer outline = new OutlineAnalyzer(view);
            drawing.ActivateView(view.Name);
            object[] components = (object[])view.GetVisibleComponents();
            SelectionMgr selectionManager = (SelectionMgr)model.SelectionManager;
            // processedKeys is cleared when the model name is empty or differs from the last run.
            // It is kept for repeat runs on the same model, so a second view of the same part
            // skips sizes that were already dimensioned in the first view.
            string modelName = view.GetReferencedModelName().ToLower();
            if (modelName.Length == 0)
            {
                processedKeys = null;
            }
            if (modelName != (string)lastModelName)
            {
                lastModelName = modelName;
                processedKeys = null;
            }
            if (processedKeys == null)
            {
                processedKeys = new List<double>();
            }
            // Each side has its own outward offset for stacking, and all four start at the same
            // base value.
            double topOffset = Caching.CacheEntry.LongRate;
            double bottomOffset = Caching.CacheEntry.LongRate;
            double leftOffset = Caching.CacheEntry.LongRate;
            double rightOffset = Caching.CacheEntry.LongRate;
            for (int i = 0; i < components.Length; i++)
            {
                // Clears the selection per component, so one component's leftover selection never
                // feeds the next dimension.
                model.ClearSelection2(true);
                Component2 component = (Component2)components[i];
                object[] entities = (object[])view.GetVisibleEntities2(component, (int)swViewEntityType_e.swViewEntityType_Edge);
                SelectData selectData = selectionManager.CreateSelectData();
                selectData.View = view;
                // A component is skipped when it has no visible edges or more than 120 of them.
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
                        // Indices 0 to 2 are the start point, 3 to 5 the end point, and 6 to 7 the
                        // parameter range used to measure the length. Edges of 0.001 or shorter
                        // are skipped.
                        double[] curveParams = (double[])edge.GetCurveParams2();
                        double length = curve.GetLength2(curveParams[6], curveParams[7]);
                        if (length <= 0.001)
                        {
                            continue;
                        }
                        double[] start = TransformToView(new double[] { curveParams[0], curveParams[1], curveParams[2] });
                        double[] end = TransformToView(new double[] { curveParams[3], curveParams[4], curveParams[5] });
                        int orientation = GetLineOrientation(start, end);
                        // The orientation sets the hundreds band, so equal lengths in different
                        // directions do not collide. A horizontal edge of length 0.05 gives
                        // 100.05, and a vertical one gives 200.05.
                        double key = Math.Round(orientation * 100 + length, 5);
                        if (processedKeys.Contains(key))
                        {
                            continue;
                        }
                        processedKeys.Add(key);
                        double x = (start[0] + end[0]) * 0.5;
                        double y = (start[1] + end[1]) * 0.5;
                        // Select4 with append false replaces the selection, so the dimension
                        // attaches to this edge alone. A slanted edge gets position 0 and no
                        // dimension, but its key stays recorded, and the next Select4 replaces its
                        // selection.
                        entity.Select4(false, selectData);
                        int position = ClassifyLinePosition(start, end, new double[] { outline.CenterX, outline.CenterY });
                        if (position == 1 || position == 3)
                        {
                            // A short edge moves the text sideways past its end. Length 0.004 at
                            // midpoint x 0.1 gives x = 0.1 + 0.002 + 0.01 = 0.112. At exactly 0.01
                            // there is no sideways shift, but the fixed 0.015 offset below still
                            // applies.
                            if (length < 0.01)
                            {
                                x += length * 0.5 + 0.01;
                            }
                            if (position == 1)
                            {
                                // Edges of 0.01 or less use a fixed 0.015 offset and do not
                                // advance topOffset, so they do not push the stacked long
                                // dimensions outward.
                                if (length <= 0.01)
                                {
                                    y += 0.015;
                                }
                                else
                                {
                                    // Each further long edge above the outline is pushed 0.02
                                    // farther out, so stacked dimensions do not overlap. The first
                                    // sits at Caching.CacheEntry.LongRate, the second at that plus
                                    // 0.02, and so on. The same applies on each of the four sides.
                                    y += topOffset;
                                    topOffset += 0.02;
                                }
                            }
                            if (position == 3)
                            {
                                if (length <= 0.01)
                                {
                                    y -= 0.015;
                                }
                                else
                                {
                                    y -= bottomOffset;
                                    bottomOffset += 0.02;
                                }
                            }
                            object horizontalDimension = model.AddHorizontalDimension2(x, y, 0.0);
                            ApplyDimensionLayer(null, null, horizontalDimension);
                            model.ClearSelection2(true);
                        }
                        else if (position == 4 || position == 6)
                        {
                            // Mirror of the horizontal case: a short vertical edge moves the text
                            // up past its end, and long ones stack outward on the left or right.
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
                                    x -= leftOffset;
                                    leftOffset += 0.02;
                                }
                            }
                            if (position == 6)
                            {
                                if (length <= 0.01)
                                {
                                    x += 0.015;
                                }
                                else
                                {
                                    x += rightOffset;
                                    rightOffset += 0.02;
                                }
                            }
                            object verticalDimension = model.AddVerticalDimension2(x, y, 0.0);
                            ApplyDimensionLayer(null, null, verticalDimension);
                            model.ClearSelection2(true);
                        }
                    }
                    else if (curve.IsCircle())
                    {
                        // Indices 0 to 2 are the center and index 6 is the radius. The key band
                        // 400 keeps circles apart from line keys.
                        double[] circleParams = (double[])curve.CircleParams;
                        double radius = circleParams[6];
                        double key = Math.Round(400.0 + radius, 5);
                        if (processedKeys.Contains(key))
                        {
                            continue;
                        }
                        processedKeys.Add(key);
                        double[] center = TransformToView(new double[] { circleParams[0], circleParams[1], circleParams[2] });
                        entity.Select4(false, selectData);
                        double x = center[0];
                        double y = center[1];
                        // Places the text diagonally up and right of the center. For radius 0.01,
                        // max(0.001, 0.02) = 0.02, so the offset is (0.01 + 0.02) * 0.7 = 0.021 on
                        // both axes. A radius of 30 or more keeps the text at the center.
                        if (radius < 30.0)
                        {
                            double offset = (radius + Math.Max(radius * 0.1, 0.02)) * 0.7;
                            x += offset;
                            y += offset;
                        }
                        object diameterDimension = model.AddDiameterDimension2(x, y, 0.0);
                        ApplyDimensionLayer(null, null, diameterDimension);
                        model.ClearSelection2(true);
                    }
                }
            }
        }

        /// <summary>
        /// Adds at most two overall dimensions from the edges OutlineAnalyzer collects: a
        /// horizontal one between the first and last circle edges, and a vertical one between the
        /// first and last entries of EdgesSortedByY. Both use the same processedKeys handling as
        /// CreateViewDimensions.
        /// </summary>
        internal void CreateHorizontalDimensions(ModelDoc2 model, DrawingDoc drawing, View view)
        {
            drawing.ActivateView(view.Name);
            OutlineAnalyzer outline = new OutlineAnalyzer(view);
            outline.CollectViewEdges(model, drawing, view);
            SelectionMgr selectionManager = (SelectionMgr)model.SelectionManager;
            SelectData selectData = selectionManager.CreateSelectData();
            selectData.View = view;
            string modelName = view.GetReferencedModelName().ToLower();
            if (modelName.Length == 0)
            {
                processedKeys = null;
            }
            if (modelName != (string)lastModelName)
            {
                lastModelName = modelName;
                processedKeys = null;
            }
            if (processedKeys == null)
            {
                processedKeys = new List<double>();
            }
            if (outline.CircleEdges.Count > 0)
            {
                BoundingBox first = outline.CircleEdges[0];
                BoundingBox last = outline.CircleEdges[outline.CircleEdges.Count - 1];
                double x = outline.CenterX;
                double y = outline.MinY - gapTolerance;
                // The dimension goes below the outline by gapTolerance, unless either circle's
                // MinY lies above outline.CenterY, in which case it goes above.
                if (first.MinY() > outline.CenterY || last.MinY() > outline.CenterY)
                {
                    y = outline.MaxY + gapTolerance;
                }
                // With a single circle edge, first and last are the same box, so the distance is 0
                // and the key is 100. When the two centers lie within 0.01 in x, the text moves
                // right of the larger one by gapTolerance.
                double distance = Math.Abs(first.AverageX - last.AverageX);
                if (distance < 0.01)
                {
                    x = Math.Max(first.AverageX, last.AverageX) + gapTolerance;
                }
                double key = Math.Round(100.0 + distance, 6);
                if (!processedKeys.Contains(key))
                {
                    processedKeys.Add(key);
                    model.ClearSelection2(true);
                    // First selection with append false, second with append true. The dimension is
                    // added only if both selections succeed, but the key is recorded either way.
                    bool firstSelected = ((IEntity)first.SourceEntity).Select4(false, selectData);
                    bool lastSelected = ((IEntity)last.SourceEntity).Select4(true, selectData);
                    if (firstSelected && lastSelected)
                    {
                        object horizontalDimension = model.AddHorizontalDimension2(x, y, 0.0);
                        ApplyDimensionLayer(null, null, horizontalDimension);
                        model.ClearSelection2(true);
                    }
                }
            }
            if (outline.EdgesSortedByY.Count <= 0)
            {
                return;
            }
            BoundingBox lowest = outline.EdgesSortedByY[0];
            BoundingBox highest = outline.EdgesSortedByY[outline.EdgesSortedByY.Count - 1];
            // Placed right of the outline by gapTolerance at the center height, or left of it when
            // either edge's MaxX lies left of CenterX. With MaxX 0.2 and gapTolerance 0.015, x is
            // 0.215.
            double dimensionX = outline.MaxX + gapTolerance;
            double dimensionY = outline.CenterY;
            if (lowest.MaxX() < outline.CenterX || highest.MaxX() < outline.CenterX)
            {
                dimensionX = outline.MinX - gapTolerance;
            }
            double height = Math.Abs(lowest.AverageY() - highest.AverageY());
            // When the two edges are nearly level (less than 0.01 apart), the text goes at their
            // mean y minus gapTolerance.
            if (height < 0.01)
            {
                dimensionY = (lowest.AverageY() + highest.AverageY()) * 0.5 - gapTolerance;
            }
            double verticalKey = Math.Round(200.0 + height, 6);
            if (processedKeys.Contains(verticalKey))
            {
                return;
            }
            processedKeys.Add(verticalKey);
            model.ClearSelection2(true);
            bool lowestSelected = ((IEntity)lowest.SourceEntity).Select4(false, selectData);
            bool highestSelected = ((IEntity)highest.SourceEntity).Select4(true, selectData);
            if (!lowestSelected || !highestSelected)
            {
                return;
            }
            object verticalDimension = model.AddVerticalDimension2(dimensionX, dimensionY, 0.0);
            ApplyDimensionLayer(null, null, verticalDimension);
            model.ClearSelection2(true);
        }

        /// <summary>
        /// Adds an overall horizontal and an overall vertical dimension between span entities that
        /// OutlineAnalyzer collects. A dimension whose value times the view scale is under 10 has
        /// its text moved just beyond the outline's corner.
        /// </summary>
        internal void UpdateDimensionPositions(ModelDoc2 model, DrawingDoc drawing, View view)
        {
            drawing.ActivateView(view.Name);
            OutlineAnalyzer outline = new OutlineAnalyzer(view);
            outline.CollectViewEdges(model, drawing, view);
            SelectionMgr selectionManager = (SelectionMgr)model.SelectionManager;
            SelectData selectData = selectionManager.CreateSelectData();
            selectData.View = view;
            string modelName = view.GetReferencedModelName().ToLower();
            if (modelName.Length == 0)
            {
                processedKeys = null;
            }
            if (modelName != (string)lastModelName)
            {
                lastModelName = modelName;
                processedKeys = null;
            }
            if (processedKeys == null)
            {
                processedKeys = new List<double>();
            }
            // Midpoints of the collected bounds, used only to decide on which side each dimension
            // goes.
            double middleX = (outline.MaxX + outline.MinX) * 0.5;
            double middleY = (outline.MinY + outline.MaxY) * 0.5;
            // Index 0 is read from SpansSortedByY and ColumnSpans, so both lists must be
            // non-empty. An empty list throws ArgumentOutOfRangeException. With no RowSpans or
            // HorizontalSpans the vertical dimension below is skipped.
            SegmentInfo rowSpan = outline.SpansSortedByY[0];
            SegmentInfo columnSpan = outline.ColumnSpans[0];
            double x = outline.CenterX;
            // The gap here is one fifth of gapTolerance: 0.015 gives 0.003 below the outline.
            double y = outline.CenterY - outline.HalfHeight() - gapTolerance * 0.2;
            // If either first span ends above the middle, both spans switch to the last entries
            // and the dimension moves above the outline.
            if (rowSpan.EndOffset > middleY || columnSpan.EndOffset > middleY)
            {
                rowSpan = outline.SpansSortedByY[outline.SpansSortedByY.Count - 1];
                columnSpan = outline.ColumnSpans[outline.ColumnSpans.Count - 1];
                y = outline.CenterY + outline.HalfHeight() + gapTolerance * 0.2;
            }
            // The selection results are not checked here, unlike in CreateHorizontalDimensions.
            // The key is 100 plus the gap between the two start offsets.
            double horizontalKey = Math.Round(100.0 + Math.Abs(rowSpan.StartOffset - columnSpan.StartOffset), 6);
            if (!processedKeys.Contains(horizontalKey))
            {
                processedKeys.Add(horizontalKey);
                model.ClearSelection2(true);
                ((IEntity)rowSpan.EntityRef).Select4(false, selectData);
                ((IEntity)columnSpan.EntityRef).Select4(true, selectData);
                object horizontalDimension = model.AddHorizontalDimension2(x, y, 0.0);
                ApplyDimensionLayer(null, null, horizontalDimension);
                model.ClearSelection2(true);
                if (horizontalDimension != null)
                {
                    DisplayDimension horizontalDisplay = (DisplayDimension)horizontalDimension;
                    Dimension horizontalValue = horizontalDisplay.GetDimension2(0);
                    double horizontalSize = horizontalValue.Value;
                    // Value 0.02 at scale 5 gives 0.1, under 10, so the text moves to just right
                    // of the outline (0.005 past its half width) at the same y.
                    if (horizontalSize * outline.Scale < 10.0)
                    {
                        Annotation horizontalAnnotation = (Annotation)horizontalDisplay.GetAnnotation();
                        x = outline.CenterX + outline.HalfWidth() + 0.005;
                        horizontalAnnotation.SetPosition2(x, y, 0.0);
                    }
                }
            }
            if (outline.RowSpans.Count == 0 || outline.HorizontalSpans.Count == 0)
            {
                return;
            }
            SegmentInfo row = outline.RowSpans[outline.RowSpans.Count - 1];
            SegmentInfo span = outline.HorizontalSpans[outline.HorizontalSpans.Count - 1];
            x = outline.CenterX + outline.HalfWidth() + gapTolerance * 0.2;
            y = outline.CenterY;
            // Starts from the last entries on the right. If either starts left of the middle, it
            // uses the first entries and places the dimension left of the outline.
            if (row.StartOffset < middleX || span.StartOffset < middleX)
            {
                row = outline.RowSpans[0];
                span = outline.HorizontalSpans[0];
                x = outline.CenterX - outline.HalfWidth() - gapTolerance * 0.2;
            }
            // The key is 200 plus the gap between the two end offsets, in the same band as the
            // vertical keys of CreateHorizontalDimensions.
            double verticalKey = Math.Round(200.0 + Math.Abs(span.EndOffset - row.EndOffset), 6);
            if (processedKeys.Contains(verticalKey))
            {
                return;
            }
            processedKeys.Add(verticalKey);
            model.ClearSelection2(true);
            ((IEntity)row.EntityRef).Select4(false, selectData);
            ((IEntity)span.EntityRef).Select4(true, selectData);
            object verticalDimension = model.AddVerticalDimension2(x, y, 0.0);
            ApplyDimensionLayer(null, null, verticalDimension);
            model.ClearSelection2(true);
            if (verticalDimension == null)
            {
                return;
            }
            DisplayDimension verticalDisplay = (DisplayDimension)verticalDimension;
            Dimension verticalValue = verticalDisplay.GetDimension2(0);
            double verticalSize = verticalValue.Value;
            // A small vertical dimension has its text moved to 0.005 below the outline, keeping
            // its x.
            if (verticalSize * outline.Scale < 10.0)
            {
                Annotation verticalAnnotation = (Annotation)verticalDisplay.GetAnnotation();
                y = outline.CenterY - outline.HalfHeight() - 0.005;
                verticalAnnotation.SetPosition2(x, y, 0.0);
            }
        }

        /// <summary>
        /// In the SolidWorks API, GetFirstView returns the sheet itself, so the loop starts with
        /// the next view. Each flat-pattern view is passed to ProcessFlatPatternView.
        /// </summary>
        private void DimensionFlatPatternViews(ModelDoc2 model, DrawingDoc drawing)
        {
            View view = (View)drawing.GetFirstView();
            view = (View)view.GetNextView();
            while (view != null)
            {
                if (view.IsFlatPatternView())
                {
                    ProcessFlatPatternView(model, drawing, view);
                }
                view = (View)view.GetNextView();
            }
        }

        /// <summary>
        /// Most static helpers from here on cast their object argument to the type in their body
        /// and make one call. An argument of another type throws InvalidCastException.
        /// </summary>
        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }

        internal static void BeginInitObject(object target)
        {
            ((ISupportInitialize)target).BeginInit();
        }

        /// <summary>
        /// Same body as SuspendContainerLayout; ResumeControlLayout and ResumeContainerLayout are
        /// likewise identical.
        /// </summary>
        internal static void SuspendControlLayout(object target)
        {
            ((Control)target).SuspendLayout();
        }

        internal static void SuspendContainerLayout(object target)
        {
            ((Control)target).SuspendLayout();
        }

        internal static void SetDropDownWidth(object target, int value)
        {
            ((ComboBox)target).DropDownWidth = value;
        }

        internal static void SetFormattingEnabled(object target, bool value)
        {
            ((ListControl)target).FormattingEnabled = value;
        }

        internal static object GetComboItems(object target)
        {
            return ((ComboBox)target).Items;
        }

        /// <summary>
        /// Reads the string table through StringResources. The field initializers rely on
        /// InitializeSites having run first.
        /// </summary>
        internal static object LookupResourceString(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        internal static void AddComboItems(object target, object items)
        {
            ((ComboBox.ObjectCollection)target).AddRange((object[])items);
        }

        internal static void SetControlLocation(object target, Point value)
        {
            ((Control)target).Location = value;
        }

        internal static void SetControlName(object target, object value)
        {
            ((Control)target).Name = (string)value;
        }

        internal static void SetControlSize(object target, Size value)
        {
            ((Control)target).Size = value;
        }

        internal static void SetTabIndex(object target, int value)
        {
            ((Control)target).TabIndex = value;
        }

        internal static void SetControlText(object target, object value)
        {
            ((Control)target).Text = (string)value;
        }

        internal static void SetAutoSize(object target, bool value)
        {
            ((Control)target).AutoSize = value;
        }

        internal static void SetIncrement(object target, decimal value)
        {
            ((NumericUpDown)target).Increment = value;
        }

        internal static void SetMinimum(object target, decimal value)
        {
            ((NumericUpDown)target).Minimum = value;
        }

        internal static void SetNumericValue(object target, decimal value)
        {
            ((NumericUpDown)target).Value = value;
        }

        internal static void SetAnchor(object target, AnchorStyles value)
        {
            ((Control)target).Anchor = value;
        }

        internal static void SetBackColor(object target, Color value)
        {
            ((Control)target).BackColor = value;
        }

        internal static void SetDialogResult(object target, DialogResult value)
        {
            ((Button)target).DialogResult = value;
        }

        internal static void SetFlatStyle(object target, FlatStyle value)
        {
            ((ButtonBase)target).FlatStyle = value;
        }

        internal static void SetUseVisualStyleBackColor(object target, bool value)
        {
            ((ButtonBase)target).UseVisualStyleBackColor = value;
        }

        internal static void AddClickHandler(object target, object handler)
        {
            ((Control)target).Click += (EventHandler)handler;
        }

        internal static void AddTextChangedHandler(object target, object handler)
        {
            ((Control)target).TextChanged += (EventHandler)handler;
        }

        internal static object GetControls(object target)
        {
            return ((Control)target).Controls;
        }

        internal static void AddControl(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }

        internal static void SetTabItemSize(object target, Size value)
        {
            ((TabControl)target).ItemSize = value;
        }

        internal static void SetMargin(object target, Padding value)
        {
            ((Control)target).Margin = value;
        }

        internal static void SetTabControlPadding(object target, Point value)
        {
            ((TabControl)target).Padding = value;
        }

        internal static void SetSelectedIndex(object target, int value)
        {
            ((TabControl)target).SelectedIndex = value;
        }

        internal static void AddSelectedIndexChangedHandler(object target, object handler)
        {
            ((TabControl)target).SelectedIndexChanged += (EventHandler)handler;
        }

        internal static void SetTabPageLocation(object target, Point value)
        {
            ((TabPage)target).Location = value;
        }

        internal static void SetPadding(object target, Padding value)
        {
            ((Control)target).Padding = value;
        }

        internal static void SetTabPageIndex(object target, int value)
        {
            ((TabPage)target).TabIndex = value;
        }

        internal static void SetTabPageVisualStyle(object target, bool value)
        {
            ((TabPage)target).UseVisualStyleBackColor = value;
        }

        internal static void SetGroupBoxTabStop(object target, bool value)
        {
            ((GroupBox)target).TabStop = value;
        }

        internal static void SetRadioChecked(object target, bool value)
        {
            ((RadioButton)target).Checked = value;
        }

        internal static void SetRadioTabStop(object target, bool value)
        {
            ((RadioButton)target).TabStop = value;
        }

        internal static void SetCheckBoxChecked(object target, bool value)
        {
            ((CheckBox)target).Checked = value;
        }

        internal static void SetCheckState(object target, CheckState value)
        {
            ((CheckBox)target).CheckState = value;
        }

        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }

        internal static void SetForeColor(object target, Color value)
        {
            ((Control)target).ForeColor = value;
        }

        internal static void SetAutoScaleDimensions(object target, SizeF value)
        {
            ((ContainerControl)target).AutoScaleDimensions = value;
        }

        internal static void SetAutoScaleMode(object target, AutoScaleMode value)
        {
            ((ContainerControl)target).AutoScaleMode = value;
        }

        internal static void SetClientSize(object target, Size value)
        {
            ((Form)target).ClientSize = value;
        }

        /// <summary>
        /// Returns the same collection as GetControls.
        /// </summary>
        internal static object GetChildControls(object target)
        {
            return ((Control)target).Controls;
        }

        internal static void SetMaximizeBox(object target, bool value)
        {
            ((Form)target).MaximizeBox = value;
        }

        internal static void SetMinimizeBox(object target, bool value)
        {
            ((Form)target).MinimizeBox = value;
        }

        /// <summary>
        /// Same body as SetControlName.
        /// </summary>
        internal static void SetFormName(object target, object value)
        {
            ((Control)target).Name = (string)value;
        }

        internal static void SetShowIcon(object target, bool value)
        {
            ((Form)target).ShowIcon = value;
        }

        internal static void SetStartPosition(object target, FormStartPosition value)
        {
            ((Form)target).StartPosition = value;
        }

        internal static void AddLoadHandler(object target, object handler)
        {
            ((Form)target).Load += (EventHandler)handler;
        }

        internal static void EndInitObject(object target)
        {
            ((ISupportInitialize)target).EndInit();
        }

        internal static void ResumeControlLayout(object target, bool performLayout)
        {
            ((Control)target).ResumeLayout(performLayout);
        }

        internal static void PerformLayout3(object target)
        {
            ((Control)target).PerformLayout();
        }

        internal static void ResumeContainerLayout(object target, bool performLayout)
        {
            ((Control)target).ResumeLayout(performLayout);
        }

        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// The same SettingsManager call that LoadSettingsFromControls makes before reading the
        /// controls.
        /// </summary>
        internal static int CompareValues(object controls, object key)
        {
            return SettingsManager.IndexOfKey(controls, key);
        }

        internal static decimal GetNumericValue(object target)
        {
            return ((NumericUpDown)target).Value;
        }

        internal static double ToDouble(decimal value)
        {
            return Convert.ToDouble(value);
        }

        internal static object GetControlText(object target)
        {
            return ((Control)target).Text;
        }

        internal static bool IsRadioChecked(object target)
        {
            return ((RadioButton)target).Checked;
        }

        internal static bool IsCheckBoxChecked(object target)
        {
            return ((CheckBox)target).Checked;
        }

        /// <summary>
        /// The same SettingsManager call that the OK handler makes before re-reading the fields.
        /// </summary>
        internal static bool ValueEquals(object controls, object key)
        {
            return SettingsManager.MatchesControlText(controls, key);
        }

        internal static void CloseForm(object target)
        {
            ((Form)target).Close();
        }

        /// <summary>
        /// Forwards all five arguments unchanged to MessageTemplates.ApplyTemplate.
        /// </summary>
        internal static object RunPipeline(object first, object second, object third, object fourth, object fifth)
        {
            return TextFormatting.MessageTemplates.ApplyTemplate(first, second, third, fourth, fifth);
        }

        internal static object GetControlName(object target)
        {
            return ((Control)target).Name;
        }

        internal static bool StringEquals(object first, object second)
        {
            return (string)first == (string)second;
        }

        /// <summary>
        /// The separators must be a char array, as in the comma split used for color text.
        /// </summary>
        internal static object SplitString(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        internal static int ParseInt(object text)
        {
            return Convert.ToInt32((string)text);
        }

        internal static Color CreateColor(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static DialogResult ShowColorDialog(object dialog)
        {
            return ((CommonDialog)dialog).ShowDialog();
        }

        internal static Color GetDialogColor(object dialog)
        {
            return ((ColorDialog)dialog).Color;
        }

        internal static object JoinStrings(object parts)
        {
            return string.Concat((string[])parts);
        }

        internal static int GetSelectedTabIndex(object target)
        {
            return ((TabControl)target).SelectedIndex;
        }

        internal static int MinInt(int first, int second)
        {
            return Math.Min(first, second);
        }

        internal static double AbsValue(double value)
        {
            return Math.Abs(value);
        }

        internal static double SquareRoot(double value)
        {
            return Math.Sqrt(value);
        }

        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        /// <summary>
        /// Forwards the value to WindowAutomator.AddEntry without formatting it.
        /// </summary>
        internal static void ReportError(object error)
        {
            ProcessAutomation.WindowAutomator.AddEntry(error);
        }

        internal static int GetAnnotationType(object annotation)
        {
            return ((IAnnotation)annotation).GetType();
        }

        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        internal static bool IsFlatPatternView2(object view)
        {
            return ((IView)view).IsFlatPatternView();
        }

        internal static int IndexOfText(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }

        internal static int GetVisibleComponentCount2(object view)
        {
            return ((IView)view).GetVisibleComponentCount();
        }

        internal static bool StringNotEquals(object first, object second)
        {
            return (string)first != (string)second;
        }

        internal static int GetEntityType(object entity)
        {
            return ((IEntity)entity).GetType();
        }

        internal static bool IsLineCurve(object curve)
        {
            return ((ICurve)curve).IsLine();
        }

        internal static double RoundValue(double value, int digits)
        {
            return Math.Round(value, digits);
        }

        internal static bool IsCircleCurve(object curve)
        {
            return ((ICurve)curve).IsCircle();
        }

        internal static double MaxValue(double first, double second)
        {
            return Math.Max(first, second);
        }

        internal static void CollectEdges(object outline, object model, object drawing, object view)
        {
            ((OutlineAnalyzer)outline).CollectViewEdges((ModelDoc2)model, (DrawingDoc)drawing, (View)view);
        }

        /// <summary>
        /// Works only for a List of BoundingBox, such as CircleEdges or EdgesSortedByY;
        /// GetAnchorCount is the SegmentInfo counterpart.
        /// </summary>
        internal static int GetListCount(object list)
        {
            return ((List<BoundingBox>)list).Count;
        }

        /// <summary>
        /// Returns the box's MinY, the value CreateHorizontalDimensions compares with CenterY.
        /// </summary>
        internal static double GetSegmentLength(object box)
        {
            return ((BoundingBox)box).MinY();
        }

        internal static double GetPointX(object box)
        {
            return ((BoundingBox)box).AverageX;
        }

        /// <summary>
        /// Returns MaxX, the value CreateHorizontalDimensions compares with CenterX to choose the
        /// side.
        /// </summary>
        internal static double GetSortKey(object box)
        {
            return ((BoundingBox)box).MaxX();
        }

        internal static double GetSortCoordinate(object box)
        {
            return ((BoundingBox)box).AverageY();
        }

        /// <summary>
        /// Returns HalfHeight; GetSpacing below returns HalfWidth.
        /// </summary>
        internal static double GetBottomMargin(object outline)
        {
            return ((OutlineAnalyzer)outline).HalfHeight();
        }

        internal static int GetAnchorCount(object list)
        {
            return ((List<SegmentInfo>)list).Count;
        }

        internal static double GetDimensionValue(object dimension)
        {
            return ((IDimension)dimension).Value;
        }

        internal static double GetSpacing(object outline)
        {
            return ((OutlineAnalyzer)outline).HalfWidth();
        }

        /// <summary>
        /// Returns the bool that EditRebuild3 reports.
        /// </summary>
        internal static bool RebuildModel(object model)
        {
            return ((IModelDoc2)model).EditRebuild3();
        }

        internal static void RedrawGraphics(object model)
        {
            ((IModelDoc2)model).GraphicsRedraw2();
        }

        internal static int GetBendLineCount2(object view)
        {
            return ((IView)view).GetBendLineCount();
        }

        internal static bool IsBendLine2(object segment)
        {
            return ((ISketchSegment)segment).IsBendLine();
        }

        internal static int GetBendLineDirection2(object line)
        {
            return ((ISketchLine)line).GetBendLineDirection();
        }

        internal static double GetSketchPointX(object point)
        {
            return ((ISketchPoint)point).X;
        }

        internal static double GetSketchPointY(object point)
        {
            return ((ISketchPoint)point).Y;
        }

        internal static double GetSketchPointZ(object point)
        {
            return ((ISketchPoint)point).Z;
        }

        internal static double GetSegmentLength2(object segment)
        {
            return ((ISketchSegment)segment).GetLength();
        }

        /// <summary>
        /// Forwards the five numbers unchanged to OffsetPointByRatio on the cast GeometryMath
        /// instance.
        /// </summary>
        internal static object TransformPointFive(object geometry, double first, double second, double third, double fourth, double fifth)
        {
            return ((Geometry.GeometryMath)geometry).OffsetPointByRatio(first, second, third, fourth, fifth);
        }

        internal static void ReleaseObject(object target)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportSilently(target);
        }

        internal static void FinalizeObject(object target)
        {
            DiagnosticsLogging.DiagnosticLogger.ClearReport(target);
        }

        /// <summary>
        /// Called once from the static constructor, before any resource string is looked up.
        /// </summary>
        internal static void InitializeSites()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
