/*
 * Hosts a Windows Forms editor for the two HelicalGear objects returned by GetGearPair(). The
 * text-box TextChanged handlers parse their text and write the value into the first gear, the
 * second gear or both, and most of them then call DrawGears to repaint the preview. DrawGears
 * draws either a two-gear circle view or, when radioSimple is checked, the circle-and-rectangle
 * view from DrawSimpleView; both scale stored sizes to fit previewBox and add a ruler whose step
 * is rounded. When the form closes, the controls in SettingControls are passed with settingsKey to
 * the settings manager. The static members near the end are thin wrappers that cast object-typed
 * fields and arguments to their real WinForms, System.Data or library types.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using HelicalGearing;

namespace GaugeToolbar
{
    internal partial class GaugeForm : Form
    {
        /// <summary>
        /// The text fields hold strings that the constructor fetches by numeric id from
        /// StringResources.StringTable; they are typed as object, so any reader must cast them to
        /// string.
        /// </summary>
        private object text01;
        private object text02;
        private object text03;
        private object text04;
        private object text05;
        private object text06;
        private object text07;
        private object text08;
        private object text09;
        private object text10;
        private object text11;
        private object text12;
        private object text13;
        private object text14;
        private object text15;
        private object text16;
        private object text17;
        private object text18;
        private object text19;
        private object text20;
        private object text21;
        /// <summary>
        /// Container that Dispose releases; Dispose checks it for null first, so the form can be
        /// disposed even if no container was ever assigned.
        /// </summary>
        private object components;
        /// <summary>
        /// Control references are stored as object and cast at each use, for example
        /// (Control)textBoxRadius in SettingControls, so a control of the wrong type shows up as an
        /// InvalidCastException at run time, not at compile time.
        /// </summary>
        internal object textBoxMinAngle;
        internal object textBoxMaxAngle;
        internal object textBoxRotation;
        internal object textBoxSweepAngle;
        internal object textBoxOffset;
        internal object textBoxSpacing;
        internal object textBoxTickCount;
        internal object labelMinAngle;
        internal object textBoxZoom;
        internal object textBoxScale;
        internal object labelRotation;
        internal object labelSweep;
        internal object textBoxStartAngle;
        internal object textBoxEndAngle;
        internal object labelEndAngle;
        internal object textBoxSpanRadians;
        internal object textBoxSweepRadians;
        internal object labelAuxiliary;
        private object layoutItem1;
        internal object textBoxRadius;
        internal object textBoxLength;
        internal object textBoxHeight;
        private object layoutItem2;
        internal object textBoxWidth;
        private object previewBox;
        internal object labelWidth;
        internal object buttonFocusTarget;
        internal object radioSimple;
        private object layoutItem3;
        private object layoutItem4;
        private object layoutItem5;
        private object layoutItem6;
        private object layoutItem7;
        internal object comboMode;
        internal object buttonAuxiliary;
        internal object labelRadial;
        internal object textBoxDensity;
        private object text22;
        private object text23;
        private object text24;
        private object text25;
        private object text26;
        private object text27;
        private object text28;
        private object text29;
        private object text30;
        private object text31;
        private object text32;
        private object text33;
        private object text34;
        private object text35;
        private object text36;
        private object text37;
        private object text38;
        private object text39;
        private object text40;
        private object text41;
        private object text42;
        private object text43;
        private object text44;
        private object text45;
        private object text46;
        private object text47;
        private object text48;
        private object text49;
        private object text50;
        private object text51;
        private object text52;
        private object text53;
        private object text54;
        private object text55;
        private object text56;
        private object text57;
        private object text58;
        private object text59;
        private object text60;
        private object text61;
        private object text62;
        private object text63;
        private object text64;
        private object text65;
        private object text66;
        private object text67;
        private object text68;
        private object text69;
        private object text70;
        private object text71;
        private object text72;
        private object text73;
        private object text74;
        private object text75;
        /// <summary>
        /// Resource string loaded in the constructor and passed as the key argument to the settings
        /// manager when the form closes.
        /// </summary>
        private object settingsKey;
        /// <summary>
        /// When true, a parse failure in a TextChanged handler is shown in a message box; when
        /// false it is dropped silently. In both cases the gear keeps its previous value, because
        /// the assignment never runs after the parse throws.
        /// </summary>
        private bool showErrors;
        private object graphicsCache;
        /// <summary>
        /// Pens and brushes shared by both drawing methods; they are created once per form and
        /// reused on every redraw.
        /// </summary>
        private object blackPen;
        private object grayPen;
        private object bluePen;
        private object greenPen;
        private object blackBrush;
        private object blueBrush;

        /// <summary>
        /// Only the components container is released here, and only on an explicit dispose
        /// (disposing true), not from a finalizer; base.Dispose runs in every case afterwards.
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
        /// Loads the resource strings, then builds the pens and brushes, and calls
        /// InitializeComponent last, so every field the event handlers read already holds a value
        /// before InitializeComponent runs.
        /// </summary>
        internal GaugeForm()
        {
            text01 = GetResourceString(47430);
            text02 = GetResourceString(47498);
            text03 = GetResourceString(47550);
            text04 = GetResourceString(47618);
            text05 = GetResourceString(47670);
            text06 = GetResourceString(47738);
            text07 = GetResourceString(47790);
            text08 = GetResourceString(47842);
            text09 = GetResourceString(47894);
            text10 = GetResourceString(47962);
            text11 = GetResourceString(48014);
            text12 = GetResourceString(48066);
            text13 = GetResourceString(48158);
            text14 = GetResourceString(48210);
            text15 = GetResourceString(48262);
            text16 = GetResourceString(48314);
            text17 = GetResourceString(48382);
            text18 = GetResourceString(48450);
            text19 = GetResourceString(48502);
            text20 = GetResourceString(48554);
            text21 = GetResourceString(48606);
            text23 = GetResourceString(48658);
            text24 = GetResourceString(49006);
            text25 = GetResourceString(49074);
            text26 = GetResourceString(49126);
            text27 = GetResourceString(49178);
            text28 = GetResourceString(49206);
            text29 = GetResourceString(49274);
            text30 = GetResourceString(49342);
            text31 = GetResourceString(49410);
            text32 = GetResourceString(49462);
            text33 = GetResourceString(49514);
            text34 = GetResourceString(49542);
            text35 = GetResourceString(49594);
            text36 = GetResourceString(49646);
            text37 = GetResourceString(49714);
            text38 = GetResourceString(49766);
            text39 = GetResourceString(49794);
            text40 = GetResourceString(49926);
            text41 = GetResourceString(49978);
            text42 = GetResourceString(50030);
            text43 = GetResourceString(50058);
            text44 = GetResourceString(50110);
            text45 = GetResourceString(50138);
            text46 = GetResourceString(50206);
            text47 = GetResourceString(25312);
            text48 = GetResourceString(50338);
            text49 = GetResourceString(50494);
            text50 = GetResourceString(50546);
            text51 = GetResourceString(50614);
            text52 = GetResourceString(50666);
            text53 = GetResourceString(50718);
            text54 = GetResourceString(50770);
            text55 = GetResourceString(50798);
            text56 = GetResourceString(50850);
            text57 = GetResourceString(50902);
            text58 = GetResourceString(50930);
            text59 = GetResourceString(50958);
            text60 = GetResourceString(23400);
            text61 = GetResourceString(50986);
            text62 = GetResourceString(51038);
            text63 = GetResourceString(51282);
            text64 = GetResourceString(51438);
            text65 = GetResourceString(51466);
            text66 = GetResourceString(51518);
            text67 = GetResourceString(51650);
            text68 = GetResourceString(51678);
            text69 = GetResourceString(51706);
            text70 = GetResourceString(51734);
            text71 = GetResourceString(51762);
            text72 = GetResourceString(51790);
            text73 = GetResourceString(51842);
            text74 = GetResourceString(51894);
            settingsKey = GetResourceString(51922);
            // The first gear's circles use black and gray pens; the second gear's use blue (0, 0,
            // 240) and green (0, 240, 120).
            blackPen = new Pen(BlackColor());
            grayPen = new Pen(GrayColor());
            bluePen = new Pen(RgbColor(0, 0, 240));
            greenPen = new Pen(RgbColor(0, 240, 120));
            blackBrush = new SolidBrush(BlackColor());
            blueBrush = new SolidBrush(RgbColor(0, 0, 240));
            InitializeComponent();
        }

        /// <summary>
        /// Hands the current setting controls and settingsKey to SettingsManager.MatchesControlText
        /// through ValuesEqual; this handler never sets e.Cancel, so closing always goes ahead.
        /// </summary>
        private void GaugeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ValuesEqual(SettingControls, settingsKey);
        }

        /// <summary>
        /// Builds a new array on every read. The order here is the order in which the controls
        /// reach the settings manager, so reordering entries changes the position each control
        /// occupies in that call.
        /// </summary>
        private Control[] SettingControls
        {
            get
            {
                return new Control[]
                {
                    (Control)textBoxRadius,
                    (Control)textBoxWidth,
                    (Control)textBoxMinAngle,
                    (Control)textBoxRotation,
                    (Control)textBoxMaxAngle,
                    (Control)textBoxSweepAngle,
                    (Control)textBoxSweepRadians,
                    (Control)textBoxSpanRadians,
                    (Control)textBoxScale,
                    (Control)textBoxEndAngle,
                    (Control)textBoxStartAngle,
                    (Control)textBoxZoom,
                    (Control)radioSimple,
                    (Control)textBoxLength,
                    (Control)textBoxHeight
                };
            }
        }

        /// <summary>
        /// Redraws the preview whenever previewBox itself repaints; the drawing goes through a new
        /// CreateGraphics surface, not e.Graphics.
        /// </summary>
        private void previewBox_Paint(object sender, PaintEventArgs e)
        {
            DrawGears();
        }

        /// <summary>
        /// The form's own paint also redraws the preview, so a repaint of the whole form refreshes
        /// it as well.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawGears();
        }

        /// <summary>
        /// Draws the root, pitch and tip circles of both gears, each labelled with its diameter,
        /// followed by a ruler along the top and left edges. All sizes are stored diameters
        /// multiplied by 1000 and then by a fit-to-box scale. The UseAverage flag of the gear pair
        /// decides how wide the drawing is and where the two centers sit.
        /// </summary>
        private void DrawGears()
        {
            // In simple mode the other renderer does all the drawing and this method stops.
            if (IsRadioChecked(radioSimple))
            {
                DrawSimpleView();
                return;
            }
            // Fit extent with UseAverage: the two tip diameters side by side set the width, and
            // the larger one sets the height. Example: tip diameters 0.1 and 0.2 give width 0.3
            // and height 0.2, which become 300 and 200 after the ×1000 below.
            double totalWidth = GetSettingDa(GetGearPair().FirstValue) + GetSettingDa(GetGearPair().SecondValue);
            double secondDiameter = GetSettingDa(GetGearPair().SecondValue);
            if (!GetGearPair().UseAverage)
            {
                // Without UseAverage, the second gear's ExtendedRootDiameter alone sets the width
                // and also replaces the second diameter when the height is taken.
                totalWidth = secondDiameter = GetSettingMsjg(GetGearPair().SecondValue);
            }
            double totalHeight = MaxOf(GetSettingDa(GetGearPair().FirstValue), secondDiameter);
            totalWidth *= 1000d;
            totalHeight *= 1000d;
            // Fifteen pixels are held back in each direction. The scale is the smaller of the two
            // pixel-per-unit ratios, so the drawing fits both ways. With a 415×315 box and extents
            // 300×200, scale = min(400/300, 300/200) ≈ 1.333.
            int availableWidth = GetControlWidth(previewBox) - 15;
            int availableHeight = GetControlHeight(previewBox) - 15;
            float scale = MinOf(availableWidth / (float)totalWidth, availableHeight / (float)totalHeight);
            // With positive extents, a preview box 15 pixels or smaller in either direction gives
            // a scale of zero or less, and the method returns before clearing anything.
            if (scale <= 0f)
            {
                return;
            }
            // Forty percent of the unused horizontal space goes in front of the drawing.
            // Continuing the example, 415 − 300 × 1.333 ≈ 15 spare pixels gives a margin of about
            // 6.
            float margin = ToSingle(GetControlWidth(previewBox) - totalWidth * scale) * 0.4f;
            // Multiplying by 500 is ×1000 and then halved, which turns a stored diameter into a
            // pixel radius: 0.1 × 500 × 1.333 ≈ 66.7 pixels.
            float firstOuterRadius = (float)GetSettingDa(GetGearPair().FirstValue) * 500f * scale;
            float secondOuterRadius = (float)GetSettingDa(GetGearPair().SecondValue) * 500f * scale;
            if (!GetGearPair().UseAverage)
            {
                secondOuterRadius = (float)GetSettingMsjg(GetGearPair().SecondValue) * 500f * scale;
            }
            // Both gears share one vertical center, the middle of previewBox.
            float centerY = (float)(GetControlHeight(previewBox) / 2d);
            float firstCenterX = firstOuterRadius + margin;
            // The two centers are the sum of the two pitch radii apart, so the pitch circles touch
            // from outside.
            float secondCenterX = firstCenterX + ToSingle(GetSettingDn(GetGearPair().FirstValue) + GetSettingDn(GetGearPair().SecondValue)) * 500f * scale;
            if (!GetGearPair().UseAverage)
            {
                // Without UseAverage, the second center sits one ExtendedRootDiameter radius from
                // the left edge, and the first center is shifted from it by the difference of the
                // pitch radii. Centers that far apart put one pitch circle inside the other,
                // touching it. The margin is added to both centers afterwards.
                secondCenterX = (float)secondDiameter * 500f * scale;
                double centerOffset = (GetSettingDn(GetGearPair().SecondValue) - GetSettingDn(GetGearPair().FirstValue)) * 500d;
                firstCenterX = secondCenterX + (float)centerOffset * scale;
                firstCenterX += margin;
                secondCenterX += margin;
            }

            using Graphics graphics = (Graphics)CreateGraphics4(previewBox);
            // Clears the previous picture to white before any circle is drawn. The Graphics from
            // CreateGraphics is disposed when the method exits, including at the early returns
            // further down.
            ClearGraphics(graphics, WhiteColor());
            // Fixed angles of 0.5, 1.0 and 1.4 radians, measured from the vertical, set where the
            // root, pitch and tip leader lines start on their circles, so the three labels of a
            // gear do not stack.
            float sin05 = (float)SinOf(0.5);
            float sin10 = (float)SinOf(1d);
            float sin14 = (float)SinOf(1.4);
            float cos05 = (float)CosOf(0.5);
            float cos10 = (float)CosOf(1d);
            float cos14 = (float)CosOf(1.4);

            // Root circles come first: gray for the first gear and green for the second. Each is
            // drawn as an ellipse in its bounding square, whose corner is the center minus the
            // radius.
            float firstRootRadius = (float)GetSettingDf(GetGearPair().FirstValue) * 500f * scale;
            float secondRootRadius = (float)GetSettingDf(GetGearPair().SecondValue) * 500f * scale;
            DrawEllipseAt(graphics, grayPen, firstCenterX - firstRootRadius, centerY - firstRootRadius, firstRootRadius * 2f, firstRootRadius * 2f);
            DrawEllipseAt(graphics, greenPen, secondCenterX - secondRootRadius, centerY - secondRootRadius, secondRootRadius * 2f, secondRootRadius * 2f);
            // The first gear's leader starts below and left of its center (x − r·sin, y + r·cos),
            // and the second gear's starts above and right (x + r·sin, y − r·cos), so the labels
            // of the two gears point away from each other.
            float labelX = firstCenterX - firstRootRadius * sin05;
            float labelY = centerY + firstRootRadius * cos05;
            DrawLineAt(graphics, grayPen, labelX, labelY, labelX - 20f, labelY + 30f);
            DrawLineAt(graphics, grayPen, labelX - 20f, labelY + 30f, labelX - 80f, labelY + 30f);
            // Displayed values are the stored diameter ×1000. Root and tip values are rounded to
            // one decimal and pitch values to two, using Math.Round's default midpoint-to-even
            // rule.
            double rounded = RoundTo(GetSettingDf(GetGearPair().FirstValue) * 1000d, 1);
            DrawStringAt(graphics, ConcatStrings(GetResourceString(51932), rounded.ToString()), GetControlFont(this), blackBrush, labelX - 80f, labelY + 32f);
            float otherLabelX = secondCenterX + secondRootRadius * sin05;
            float otherLabelY = centerY - secondRootRadius * cos05;
            DrawLineAt(graphics, greenPen, otherLabelX, otherLabelY, otherLabelX + 20f, otherLabelY - 20f);
            DrawLineAt(graphics, greenPen, otherLabelX + 20f, otherLabelY - 20f, otherLabelX + 40f, otherLabelY - 20f);
            rounded = RoundTo(GetSettingDf(GetGearPair().SecondValue) * 1000d, 1);
            // The second gear's label text is drawn with the blue brush, whatever the color of its
            // circle.
            DrawStringAt(graphics, ConcatStrings(GetResourceString(51932), rounded.ToString()), GetControlFont(this), blueBrush, otherLabelX + 40f, otherLabelY - 25f);

            // Pitch circles are drawn in black for the first gear and blue for the second; their
            // leaders are 20 pixels lower than the root leaders, so the labels sit on different
            // rows.
            float firstPitchRadius = (float)GetSettingDn(GetGearPair().FirstValue) * 500f * scale;
            float secondPitchRadius = (float)GetSettingDn(GetGearPair().SecondValue) * 500f * scale;
            DrawEllipseAt(graphics, blackPen, firstCenterX - firstPitchRadius, centerY - firstPitchRadius, firstPitchRadius * 2f, firstPitchRadius * 2f);
            DrawEllipseAt(graphics, bluePen, secondCenterX - secondPitchRadius, centerY - secondPitchRadius, secondPitchRadius * 2f, secondPitchRadius * 2f);
            labelX = firstCenterX - firstPitchRadius * sin10;
            labelY = centerY + firstPitchRadius * cos10;
            DrawLineAt(graphics, blackPen, labelX, labelY, labelX - 20f, labelY + 20f);
            DrawLineAt(graphics, blackPen, labelX - 20f, labelY + 20f, labelX - 80f, labelY + 20f);
            rounded = RoundTo(GetSettingDn(GetGearPair().FirstValue) * 1000d, 2);
            DrawStringAt(graphics, ConcatStrings(GetResourceString(51942), rounded.ToString()), GetControlFont(this), blackBrush, labelX - 80f, labelY + 22f);
            otherLabelX = secondCenterX + secondPitchRadius * sin10;
            otherLabelY = centerY - secondPitchRadius * cos10;
            DrawLineAt(graphics, bluePen, otherLabelX, otherLabelY, otherLabelX + 20f, otherLabelY - 20f);
            DrawLineAt(graphics, bluePen, otherLabelX + 20f, otherLabelY - 20f, otherLabelX + 40f, otherLabelY - 20f);
            rounded = RoundTo(GetSettingDn(GetGearPair().SecondValue) * 1000d, 2);
            DrawStringAt(graphics, ConcatStrings(GetResourceString(51942), rounded.ToString()), GetControlFont(this), blueBrush, otherLabelX + 40f, otherLabelY - 25f);

            // The tip radii are recomputed from TipDiameter here. In the non-UseAverage case, the
            // second gear therefore also gets its tip circle, and its ExtendedRootDiameter circle
            // is drawn separately below.
            firstOuterRadius = (float)GetSettingDa(GetGearPair().FirstValue) * 500f * scale;
            secondOuterRadius = (float)GetSettingDa(GetGearPair().SecondValue) * 500f * scale;
            DrawEllipseAt(graphics, grayPen, firstCenterX - firstOuterRadius, centerY - firstOuterRadius, firstOuterRadius * 2f, firstOuterRadius * 2f);
            DrawEllipseAt(graphics, greenPen, secondCenterX - secondOuterRadius, centerY - secondOuterRadius, secondOuterRadius * 2f, secondOuterRadius * 2f);
            labelX = firstCenterX - firstOuterRadius * sin14;
            labelY = centerY + firstOuterRadius * cos14;
            DrawLineAt(graphics, grayPen, labelX, labelY, labelX - 20f, labelY + 10f);
            DrawLineAt(graphics, grayPen, labelX - 20f, labelY + 10f, labelX - 80f, labelY + 10f);
            rounded = RoundTo(GetSettingDa(GetGearPair().FirstValue) * 1000d, 1);
            DrawStringAt(graphics, ConcatStrings(GetResourceString(51950), rounded.ToString()), GetControlFont(this), blackBrush, labelX - 80f, labelY + 12f);
            otherLabelX = secondCenterX + secondOuterRadius * sin14;
            otherLabelY = centerY - secondOuterRadius * cos14;
            DrawLineAt(graphics, greenPen, otherLabelX, otherLabelY, otherLabelX + 20f, otherLabelY - 20f);
            DrawLineAt(graphics, greenPen, otherLabelX + 20f, otherLabelY - 20f, otherLabelX + 40f, otherLabelY - 20f);
            rounded = RoundTo(GetSettingDa(GetGearPair().SecondValue) * 1000d, 1);
            DrawStringAt(graphics, ConcatStrings(GetResourceString(51950), rounded.ToString()), GetControlFont(this), blueBrush, otherLabelX + 40f, otherLabelY - 25f);

            if (!GetGearPair().UseAverage)
            {
                // Extra green circle for the second gear's ExtendedRootDiameter, drawn only when
                // UseAverage is off.
                float extendedRadius = (float)GetSettingMsjg(GetGearPair().SecondValue) * 500f * scale;
                DrawEllipseAt(graphics, greenPen, secondCenterX - extendedRadius, centerY - extendedRadius, extendedRadius * 2f, extendedRadius * 2f);
            }

            // The ruler step starts at one tenth of the box width in drawing units. The division
            // by 10 is integer division, done before the division by the float scale: a width of
            // 415 gives 41, and 41 / 1.333 ≈ 30.75.
            double step = GetControlWidth(previewBox) / 10 / scale;
            // Rounds the step's text to one significant figure. Characters equal to the string
            // with id 25578 are left alone. The first other character that differs from the string
            // with id 18348 is parsed as a digit; it becomes '5' if it is 3 or more and otherwise
            // stays. Every counted character after it becomes '0'. A leading 7 followed by two
            // counted digits gives 500; a leading 2 gives 200.
            char[] digits = (char[])ToCharArray3(step.ToString());
            bool roundDown = false;
            for (int index = 0; index < digits.Length; index++)
            {
                if (StringEquals(digits[index].ToString(), GetResourceString(25578)))
                {
                    continue;
                }
                if (roundDown)
                {
                    digits[index] = '0';
                }
                if (!StringNotEquals(digits[index].ToString(), GetResourceString(18348)))
                {
                    continue;
                }
                roundDown = true;
                int digit = ParseInt(digits[index].ToString());
                if (digit >= 3)
                {
                    digits[index] = '5';
                }
            }
            string stepText = "";
            foreach (char ch in digits)
            {
                stepText = (string)ConcatStrings(stepText, ch.ToString());
            }
            step = ParseDouble(stepText);
            // A step of zero, a negative step or NaN would not advance the ruler, so the method
            // stops with the circles already on screen.
            if (!(step > 0d))
            {
                return;
            }
            // A fixed resource string is drawn at the top-left corner, where the two rulers meet.
            DrawStringAt(graphics, GetResourceString(18348), GetControlFont(this), blackBrush, 4f, 4f);
            // Convert.ToInt32 rounds halves to even, so a step of 2.5 becomes 2.
            int stepValue = ToInt(step);
            DrawLineInts(graphics, grayPen, 0, 0, GetControlWidth(previewBox), 0);
            // Draws at most 49 ticks. Tick n sits at n·stepValue·scale pixels and is labelled
            // n·stepValue; the loop stops at the first tick beyond the box's right edge. With
            // stepValue 50 and scale 1.333 the ticks fall at about 67, 133 and 200 pixels.
            for (int tick = 1; tick < 50; tick++)
            {
                int tickLabel = tick * stepValue;
                int tickX = RoundToInt(stepValue * tick * scale);
                if (tickX > GetControlWidth(previewBox))
                {
                    break;
                }
                DrawLineInts(graphics, grayPen, tickX, 0, tickX, 3);
                DrawStringAt(graphics, tickLabel.ToString(), GetControlFont(this), blackBrush, IntToSingle(tickX - 4), 4f);
            }
            // The left ruler uses the same spacing but draws 3-pixel marks without labels. Leaving
            // its loop with return simply ends the method, since nothing follows it.
            DrawLineInts(graphics, grayPen, 0, 0, 0, GetControlHeight(previewBox));
            for (int tick = 1; tick < 50; tick++)
            {
                int tickY = RoundToInt(stepValue * tick * scale);
                if (tickY > GetControlHeight(previewBox))
                {
                    return;
                }
                DrawLineInts(graphics, grayPen, 0, tickY, 3, tickY);
            }
        }

        /// <summary>
        /// Draws the first gear's root, pitch and tip circles next to an outlined rectangle built
        /// from the second gear, fitted and labelled as in DrawGears and with the same ruler. The
        /// rectangle's left edge touches the first gear's pitch circle. Green lines inside and
        /// outside the rectangle mark the second gear's dedendum and addendum heights.
        /// </summary>
        private void DrawSimpleView()
        {
            // Example: FaceWidth 0.02 gives a rectangle width of 0.006. CircularPitch 0.00628 with
            // 20 teeth gives a length of 0.1256, which also becomes the height if it exceeds the
            // first gear's tip diameter.
            double faceWidth = ((HelicalGear)GetGearPair().SecondValue).FaceWidth * 0.3;
            double rackLength = GetSettingP(GetGearPair().SecondValue) * ((HelicalGear)GetGearPair().SecondValue).ToothCount;
            double totalWidth = GetSettingDa(GetGearPair().FirstValue) + faceWidth;
            double totalHeight = MaxOf(GetSettingDa(GetGearPair().FirstValue), rackLength);
            totalWidth *= 1000d;
            totalHeight *= 1000d;
            int availableWidth = GetControlWidth(previewBox) - 15;
            int availableHeight = GetControlHeight(previewBox) - 15;
            float scale = MinOf(availableWidth / (float)totalWidth, availableHeight / (float)totalHeight);
            if (scale <= 0f)
            {
                return;
            }
            float margin = ToSingle(GetControlWidth(previewBox) - totalWidth * scale) * 0.4f;
            float tipRadius = (float)GetSettingDa(GetGearPair().FirstValue) * 500f * scale;
            // Half the rectangle's length in pixels (×500 is ×1000 and then halved), so the
            // rectangle reaches equally above and below centerY.
            float halfRackLength = (float)rackLength * 500f * scale;
            float centerY = (float)(GetControlHeight(previewBox) / 2d);
            float centerX = tipRadius + margin;
            // The rectangle's left edge is one pitch radius to the right of the first gear's
            // center, so it meets the pitch circle on the shared horizontal center line.
            float rackX = centerX + ToSingle(GetSettingDn(GetGearPair().FirstValue)) * 500f * scale;

            using Graphics graphics = (Graphics)CreateGraphics4(previewBox);
            ClearGraphics(graphics, WhiteColor());
            // The width uses ×1000, not ×500, because it is a full length and not a radius.
            float rackWidth = ToSingle(faceWidth * 1000d * scale);
            PointF topLeft = new PointF(rackX, centerY - halfRackLength);
            PointF bottomLeft = new PointF(rackX, centerY + halfRackLength);
            PointF topRight = new PointF(rackX + rackWidth, centerY - halfRackLength);
            PointF bottomRight = new PointF(rackX + rackWidth, centerY + halfRackLength);
            DrawLinePoints(graphics, bluePen, topLeft, bottomLeft);
            DrawLinePoints(graphics, bluePen, topRight, bottomRight);
            DrawLinePoints(graphics, bluePen, topLeft, topRight);
            DrawLinePoints(graphics, bluePen, bottomLeft, bottomRight);
            // DedendumHeight shifts a green line to the right of the left edge, into the
            // rectangle. AddendumHeight shifts another one to the left, outside it. Both span the
            // full height of the rectangle.
            float dedendum = ToSingle(GetSettingYkq(GetGearPair().SecondValue) * 1000d * scale);
            PointF rootTop = new PointF(topLeft.X + dedendum, topLeft.Y);
            PointF rootBottom = new PointF(bottomLeft.X + dedendum, bottomLeft.Y);
            DrawLinePoints(graphics, greenPen, rootTop, rootBottom);
            float addendum = ToSingle(GetSettingHbw(GetGearPair().SecondValue) * 1000d * scale);
            PointF tipTop = new PointF(topLeft.X - addendum, topLeft.Y);
            PointF tipBottom = new PointF(bottomLeft.X - addendum, bottomLeft.Y);
            DrawLinePoints(graphics, greenPen, tipTop, tipBottom);

            float sin05 = (float)SinOf(0.5);
            float sin10 = (float)SinOf(1d);
            float sin14 = (float)SinOf(1.4);
            float cos05 = (float)CosOf(0.5);
            float cos10 = (float)CosOf(1d);
            float cos14 = (float)CosOf(1.4);

            // The first gear's circles and labels here use the same angles, offsets and rounding
            // as the first gear in DrawGears.
            float rootRadius = (float)GetSettingDf(GetGearPair().FirstValue) * 500f * scale;
            DrawEllipseAt(graphics, grayPen, centerX - rootRadius, centerY - rootRadius, rootRadius * 2f, rootRadius * 2f);
            float labelX = centerX - rootRadius * sin05;
            float labelY = centerY + rootRadius * cos05;
            DrawLineAt(graphics, grayPen, labelX, labelY, labelX - 20f, labelY + 30f);
            DrawLineAt(graphics, grayPen, labelX - 20f, labelY + 30f, labelX - 80f, labelY + 30f);
            double rounded = RoundTo(GetSettingDf(GetGearPair().FirstValue) * 1000d, 1);
            DrawStringAt(graphics, ConcatStrings(GetResourceString(51932), rounded.ToString()), GetControlFont(this), blackBrush, labelX - 80f, labelY + 32f);

            float pitchRadius = (float)GetSettingDn(GetGearPair().FirstValue) * 500f * scale;
            DrawEllipseAt(graphics, blackPen, centerX - pitchRadius, centerY - pitchRadius, pitchRadius * 2f, pitchRadius * 2f);
            labelX = centerX - pitchRadius * sin10;
            labelY = centerY + pitchRadius * cos10;
            DrawLineAt(graphics, blackPen, labelX, labelY, labelX - 20f, labelY + 20f);
            DrawLineAt(graphics, blackPen, labelX - 20f, labelY + 20f, labelX - 80f, labelY + 20f);
            rounded = RoundTo(GetSettingDn(GetGearPair().FirstValue) * 1000d, 2);
            DrawStringAt(graphics, ConcatStrings(GetResourceString(51942), rounded.ToString()), GetControlFont(this), blackBrush, labelX - 80f, labelY + 22f);

            tipRadius = (float)GetSettingDa(GetGearPair().FirstValue) * 500f * scale;
            DrawEllipseAt(graphics, grayPen, centerX - tipRadius, centerY - tipRadius, tipRadius * 2f, tipRadius * 2f);
            labelX = centerX - tipRadius * sin14;
            labelY = centerY + tipRadius * cos14;
            DrawLineAt(graphics, grayPen, labelX, labelY, labelX - 20f, labelY + 10f);
            DrawLineAt(graphics, grayPen, labelX - 20f, labelY + 10f, labelX - 80f, labelY + 10f);
            rounded = RoundTo(GetSettingDa(GetGearPair().FirstValue) * 1000d, 1);
            DrawStringAt(graphics, ConcatStrings(GetResourceString(51950), rounded.ToString()), GetControlFont(this), blackBrush, labelX - 80f, labelY + 12f);

            // Same step rounding and ruler as in DrawGears; a change to either copy has to be made
            // in the other as well to keep the two views consistent.
            double step = GetControlWidth(previewBox) / 10 / scale;
            char[] digits = (char[])ToCharArray3(step.ToString());
            bool roundDown = false;
            for (int index = 0; index < digits.Length; index++)
            {
                if (StringEquals(digits[index].ToString(), GetResourceString(25578)))
                {
                    continue;
                }
                if (roundDown)
                {
                    digits[index] = '0';
                }
                if (!StringNotEquals(digits[index].ToString(), GetResourceString(18348)))
                {
                    continue;
                }
                roundDown = true;
                int digit = ParseInt(digits[index].ToString());
                if (digit >= 3)
                {
                    digits[index] = '5';
                }
            }
            string stepText = "";
            foreach (char ch in digits)
            {
                stepText = (string)ConcatStrings(stepText, ch.ToString());
            }
            step = ParseDouble(stepText);
            if (!(step > 0d))
            {
                return;
            }
            DrawStringAt(graphics, GetResourceString(18348), GetControlFont(this), blackBrush, 4f, 4f);
            int stepValue = ToInt(step);
            DrawLineInts(graphics, grayPen, 0, 0, GetControlWidth(previewBox), 0);
            for (int tick = 1; tick < 50; tick++)
            {
                int tickLabel = tick * stepValue;
                int tickX = RoundToInt(stepValue * tick * scale);
                if (tickX > GetControlWidth(previewBox))
                {
                    break;
                }
                DrawLineInts(graphics, grayPen, tickX, 0, tickX, 3);
                DrawStringAt(graphics, tickLabel.ToString(), GetControlFont(this), blackBrush, IntToSingle(tickX - 4), 4f);
            }
            DrawLineInts(graphics, grayPen, 0, 0, 0, GetControlHeight(previewBox));
            for (int tick = 1; tick < 50; tick++)
            {
                int tickY = RoundToInt(stepValue * tick * scale);
                if (tickY > GetControlHeight(previewBox))
                {
                    return;
                }
                DrawLineInts(graphics, grayPen, 0, tickY, 3, tickY);
            }
        }

        /// <summary>
        /// Draws a horizontal dash-dot line on row y from start to end. The pattern is a 10-pixel
        /// dash, a 3-pixel gap, a 3-pixel dot and a 3-pixel gap, repeated, with the last piece
        /// clipped at end. Example, start 0 and end 30: dash 0–10, dot 13–16, dash 19–29; the next
        /// dot would start at 32, which is not before 30, so drawing stops. Because of the
        /// do-while, one segment is drawn even when start exceeds end, running back from start to
        /// end.
        /// </summary>
        private void DrawDashedLine(Graphics graphics, Pen pen, int start, int end, int y)
        {
            do
            {
                int dashEnd = start + 10;
                if (dashEnd > end)
                {
                    dashEnd = end;
                }
                DrawLineInts(graphics, pen, start, y, dashEnd, y);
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
                DrawLineInts(graphics, pen, dotStart, y, dotEnd, y);
                start = dotEnd + 3;
            }
            while (start <= end);
        }

        /// <summary>
        /// Moves focus to buttonFocusTarget; Focus does nothing and returns false if that control
        /// cannot take focus at that moment.
        /// </summary>
        private void ResetFocus(object sender, EventArgs e)
        {
            FocusControl(buttonFocusTarget);
        }

        /// <summary>
        /// Parses the text as an integer and stores it as the first gear's ToothCount. Empty,
        /// non-numeric or out-of-range text throws inside the try, the old count stays, and the
        /// preview is still redrawn with it.
        /// </summary>
        private void textBoxRadius_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ((HelicalGear)GetGearPair().FirstValue).ToothCount = ParseInt(GetControlText(textBoxRadius));
            }
            catch (Exception ex)
            {
                if (showErrors)
                {
                    ShowMessage(GetExceptionMessage(ex));
                }
            }
            DrawGears();
        }

        /// <summary>
        /// Same as the previous handler, for the second gear's ToothCount.
        /// </summary>
        private void textBoxWidth_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ((HelicalGear)GetGearPair().SecondValue).ToothCount = ParseInt(GetControlText(textBoxWidth));
            }
            catch (Exception ex)
            {
                if (showErrors)
                {
                    ShowMessage(GetExceptionMessage(ex));
                }
            }
            DrawGears();
        }

        /// <summary>
        /// Reads degrees and stores radians on both gears at once, so this handler keeps their
        /// HelixAngle equal: 30 becomes 30·π/180 ≈ 0.5236. No redraw follows, so the preview
        /// changes only on the next paint or another redrawing edit.
        /// </summary>
        private void textBoxRotation_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double value = ParseDouble(GetControlText(textBoxRotation));
                ((HelicalGear)GetGearPair().FirstValue).HelixAngle = ((HelicalGear)GetGearPair().SecondValue).HelixAngle = value * Math.PI / 180d;
            }
            catch (Exception ex)
            {
                if (showErrors)
                {
                    ShowMessage(GetExceptionMessage(ex));
                }
            }
        }

        /// <summary>
        /// Empty handler: controls attached to it raise TextChanged without changing either gear or
        /// the preview.
        /// </summary>
        private void IgnoreTextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Face width of the first gear only, entered ×1000 and stored divided by 1000: 20 is
        /// stored as 0.02. No redraw follows.
        /// </summary>
        private void textBoxSweepRadians_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double value = ParseDouble(GetControlText(textBoxSweepRadians));
                ((HelicalGear)GetGearPair().FirstValue).FaceWidth = value / 1000d;
            }
            catch (Exception ex)
            {
                if (showErrors)
                {
                    ShowMessage(GetExceptionMessage(ex));
                }
            }
        }

        /// <summary>
        /// Face width of the second gear, scaled the same way. DrawSimpleView reads this value for
        /// the rectangle's width, but nothing redraws here.
        /// </summary>
        private void textBoxSpanRadians_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double value = ParseDouble(GetControlText(textBoxSpanRadians));
                ((HelicalGear)GetGearPair().SecondValue).FaceWidth = value / 1000d;
            }
            catch (Exception ex)
            {
                if (showErrors)
                {
                    ShowMessage(GetExceptionMessage(ex));
                }
            }
        }

        /// <summary>
        /// The first gear's ProfileShift, stored exactly as typed with no unit conversion; the
        /// preview is redrawn afterwards.
        /// </summary>
        private void textBoxEndAngle_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ((HelicalGear)GetGearPair().FirstValue).ProfileShift = ParseDouble(GetControlText(textBoxEndAngle));
            }
            catch (Exception ex)
            {
                if (showErrors)
                {
                    ShowMessage(GetExceptionMessage(ex));
                }
            }
            DrawGears();
        }

        /// <summary>
        /// The second gear's ProfileShift, also stored without conversion.
        /// </summary>
        private void textBoxStartAngle_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ((HelicalGear)GetGearPair().SecondValue).ProfileShift = ParseDouble(GetControlText(textBoxStartAngle));
            }
            catch (Exception ex)
            {
                if (showErrors)
                {
                    ShowMessage(GetExceptionMessage(ex));
                }
            }
            DrawGears();
        }

        /// <summary>
        /// One NormalModule shared by both gears, entered ×1000: 2.5 becomes 0.0025. If the parse
        /// fails, the chained assignment never runs and neither gear changes.
        /// </summary>
        private void textBoxMinAngle_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double value = ParseDouble(GetControlText(textBoxMinAngle));
                ((HelicalGear)GetGearPair().FirstValue).NormalModule = ((HelicalGear)GetGearPair().SecondValue).NormalModule = value / 1000d;
            }
            catch (Exception ex)
            {
                if (showErrors)
                {
                    ShowMessage(GetExceptionMessage(ex));
                }
            }
            DrawGears();
        }

        /// <summary>
        /// Pressure angle in degrees, stored in radians on both gears: 20 becomes about 0.349.
        /// Nothing redraws here.
        /// </summary>
        private void textBoxSweepAngle_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double value = ParseDouble(GetControlText(textBoxSweepAngle));
                ((HelicalGear)GetGearPair().FirstValue).PressureAngle = ((HelicalGear)GetGearPair().SecondValue).PressureAngle = value * Math.PI / 180d;
            }
            catch (Exception ex)
            {
                if (showErrors)
                {
                    ShowMessage(GetExceptionMessage(ex));
                }
            }
        }

        /// <summary>
        /// AddendumCoefficient shared by both gears, stored without scaling; the preview is redrawn
        /// so that the tip circles follow.
        /// </summary>
        private void textBoxScale_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double value = ParseDouble(GetControlText(textBoxScale));
                ((HelicalGear)GetGearPair().FirstValue).AddendumCoefficient = ((HelicalGear)GetGearPair().SecondValue).AddendumCoefficient = value;
            }
            catch (Exception ex)
            {
                if (showErrors)
                {
                    ShowMessage(GetExceptionMessage(ex));
                }
            }
            DrawGears();
        }

        /// <summary>
        /// DedendumCoefficient shared by both gears, stored without scaling, followed by a redraw.
        /// </summary>
        private void textBoxZoom_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double value = ParseDouble(GetControlText(textBoxZoom));
                ((HelicalGear)GetGearPair().FirstValue).DedendumCoefficient = ((HelicalGear)GetGearPair().SecondValue).DedendumCoefficient = value;
            }
            catch (Exception ex)
            {
                if (showErrors)
                {
                    ShowMessage(GetExceptionMessage(ex));
                }
            }
            DrawGears();
        }

        private void ShowFirstGear(object sender, EventArgs e)
        {
            ShowGearDetails((HelicalGear)GetGearPair().FirstValue);
        }

        /// <summary>
        /// In simple mode this button shows the pair details instead of the second gear on its own.
        /// </summary>
        private void ShowSecondGear(object sender, EventArgs e)
        {
            if (IsRadioChecked(radioSimple))
            {
                ShowPairDetails();
                return;
            }
            ShowGearDetails((HelicalGear)GetGearPair().SecondValue);
        }

        /// <summary>
        /// Each click creates a new AngleConverterForm and shows it non-modally with Show, so
        /// several can be open at the same time.
        /// </summary>
        private void OpenAngleConverter(object sender, EventArgs e)
        {
            AngleConverter.AngleConverterForm form = new AngleConverter.AngleConverterForm();
            ShowControl(form);
        }

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used, so the
        /// embedded resources are ready before the constructor's GetResourceString calls.
        /// </summary>
        static GaugeForm()
        {
            InitializeResources();
        }

        /// <summary>
        /// From here on, each static helper casts its object arguments to the real type and
        /// forwards one call. An argument of the wrong type throws InvalidCastException; a null
        /// argument to a helper that reads a member throws NullReferenceException.
        /// </summary>
        internal static void DisposeObject(object value)
        {
            ((IDisposable)value).Dispose();
        }

        /// <summary>
        /// Same call as SuspendLayoutOf; layout stays suspended until a matching ResumeLayout.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Starts a batch initialization; it must be paired with EndInitialize on the same object.
        /// </summary>
        internal static void BeginInitialize(object value)
        {
            ((System.ComponentModel.ISupportInitialize)value).BeginInit();
        }

        internal static void SuspendLayoutOf(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static object GetComboItems(object combo)
        {
            return ((ComboBox)combo).Items;
        }

        /// <summary>
        /// Passes the id unchanged to StringTable.GetString and returns the string as object.
        /// </summary>
        internal static object GetResourceString(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        /// <summary>
        /// AddRange needs values to be castable to object[]; through array covariance, any array of
        /// a reference type passes the cast.
        /// </summary>
        internal static void AddComboItems(object items, object values)
        {
            ((ComboBox.ObjectCollection)items).AddRange((object[])values);
        }

        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetControlTabIndex(object control, int index)
        {
            ((Control)control).TabIndex = index;
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static void AddTextChangedHandler(object control, object handler)
        {
            ((Control)control).TextChanged += (EventHandler)handler;
        }

        internal static void AddSelectedIndexChangedHandler(object combo, object handler)
        {
            ((ComboBox)combo).SelectedIndexChanged += (EventHandler)handler;
        }

        internal static void SetControlAnchor(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }

        internal static void SetControlBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        internal static void SetButtonFlatStyle(object button, FlatStyle style)
        {
            ((ButtonBase)button).FlatStyle = style;
        }

        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static void SetControlTag(object control, object tag)
        {
            ((Control)control).Tag = tag;
        }

        internal static void AddCheckedChangedHandler(object radio, object handler)
        {
            ((RadioButton)radio).CheckedChanged += (EventHandler)handler;
        }

        internal static void SetRadioChecked(object radio, bool value)
        {
            ((RadioButton)radio).Checked = value;
        }

        internal static void SetRadioTabStop(object radio, bool value)
        {
            ((RadioButton)radio).TabStop = value;
        }

        internal static Color WhiteColor()
        {
            return Color.White;
        }

        internal static object GetControlCollection(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void AddControlToCollection(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }

        internal static void SetControlMargin(object control, Padding margin)
        {
            ((Control)control).Margin = margin;
        }

        internal static void AddPaintHandler(object control, object handler)
        {
            ((Control)control).Paint += (PaintEventHandler)handler;
        }

        internal static void SetControlAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        internal static void SetControlDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        internal static void SetBackgroundImageLayout(object control, ImageLayout layout)
        {
            ((Control)control).BackgroundImageLayout = layout;
        }

        internal static object GetPrimaryImageResource()
        {
            return swtoolbar.Properties.Resources.PrimaryImage;
        }

        internal static void SetButtonImage(object button, object image)
        {
            ((ButtonBase)button).Image = (Image)image;
        }

        internal static void SetTextImageRelation(object button, TextImageRelation relation)
        {
            ((ButtonBase)button).TextImageRelation = relation;
        }

        internal static object GetSecondaryImageResource()
        {
            return swtoolbar.Properties.Resources.SecondaryImage;
        }

        internal static object GetTertiaryImageResource()
        {
            return swtoolbar.Properties.Resources.TertiaryImage;
        }

        internal static object GetQuaternaryImageResource()
        {
            return swtoolbar.Properties.Resources.QuaternaryImage;
        }

        internal static object GetQuinaryImageResource()
        {
            return swtoolbar.Properties.Resources.QuinaryImage;
        }

        /// <summary>
        /// ResourceManager.GetObject returns null when no resource has the given name.
        /// </summary>
        internal static object GetResourceObject(object manager, object name)
        {
            return ((System.Resources.ResourceManager)manager).GetObject((string)name);
        }

        internal static void SetPictureImage(object picture, object image)
        {
            ((PictureBox)picture).Image = (Image)image;
        }

        internal static void SetPictureSizeMode(object picture, PictureBoxSizeMode mode)
        {
            ((PictureBox)picture).SizeMode = mode;
        }

        internal static void SetPictureTabIndex(object picture, int index)
        {
            ((PictureBox)picture).TabIndex = index;
        }

        internal static void SetPictureTabStop(object picture, bool value)
        {
            ((PictureBox)picture).TabStop = value;
        }

        internal static object GetToolStripItems(object toolStrip)
        {
            return ((ToolStrip)toolStrip).Items;
        }

        /// <summary>
        /// AddRange needs values to be a ToolStripItem[] (or an array of a derived item type), or
        /// the cast fails.
        /// </summary>
        internal static void AddToolStripItems(object items, object values)
        {
            ((ToolStripItemCollection)items).AddRange((ToolStripItem[])values);
        }

        internal static void SetToolStripItemName(object item, object name)
        {
            ((ToolStripItem)item).Name = (string)name;
        }

        internal static void SetToolStripItemSize(object item, Size size)
        {
            ((ToolStripItem)item).Size = size;
        }

        internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
        {
            ((ContainerControl)container).AutoScaleDimensions = dimensions;
        }

        internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
        {
            ((ContainerControl)container).AutoScaleMode = mode;
        }

        internal static void SetFormClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }

        internal static object GetControlsOf(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void SetFormIcon(object form, object icon)
        {
            ((Form)form).Icon = (Icon)icon;
        }

        internal static void SetFormName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetFormStartPosition(object form, FormStartPosition position)
        {
            ((Form)form).StartPosition = position;
        }

        internal static void AddFormClosingHandler(object form, object handler)
        {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }

        internal static void AddFormLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        /// <summary>
        /// Resumes a suspended layout; performLayout true applies any pending layout at once.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        internal static void EndInitialize(object value)
        {
            ((System.ComponentModel.ISupportInitialize)value).EndInit();
        }

        /// <summary>
        /// Same call as ResumeControlLayout.
        /// </summary>
        internal static void ResumeControlLayoutSuspended(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static Color BlackColor()
        {
            return Color.Black;
        }

        internal static Color GrayColor()
        {
            return Color.Gray;
        }

        /// <summary>
        /// Color.FromArgb with alpha fixed at 255; each component must lie in 0–255, or
        /// ArgumentException is thrown.
        /// </summary>
        internal static Color RgbColor(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        /// <summary>
        /// FindForm returns null when the control is not placed on a form.
        /// </summary>
        internal static object GetParentForm(object control)
        {
            return ((Control)control).FindForm();
        }

        /// <summary>
        /// Forwards to AppMonitor.SetEnabled with the target and the flag unchanged.
        /// </summary>
        internal static void SetEnabledState(object target, bool enabled)
        {
            ProcessMonitor.Utilities.AppMonitor.SetEnabled(target, enabled);
        }

        /// <summary>
        /// Forwards both values to SettingsManager.IndexOfKey and returns its integer result.
        /// </summary>
        internal static int CompareValues(object first, object second)
        {
            return SettingsPersistence.SettingsManager.IndexOfKey(first, second);
        }

        /// <summary>
        /// Forwards the controls and key to SettingsManager.MatchesControlText.
        /// </summary>
        internal static bool ValuesEqual(object controls, object key)
        {
            return SettingsPersistence.SettingsManager.MatchesControlText(controls, key);
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        internal static double ParseDouble(object text)
        {
            return Convert.ToDouble((string)text);
        }

        /// <summary>
        /// Ordinal equality of the two strings; two nulls count as equal.
        /// </summary>
        internal static bool StringEquals(object first, object second)
        {
            return (string)first == (string)second;
        }

        internal static bool IsRadioChecked(object radio)
        {
            return ((RadioButton)radio).Checked;
        }

        /// <summary>
        /// Returns the gear's TipDiameter, which the drawing code multiplies by 1000 for display.
        /// </summary>
        internal static double GetSettingDa(object gear)
        {
            return ((HelicalGear)gear).TipDiameter;
        }

        /// <summary>
        /// Returns the gear's ExtendedRootDiameter(); only the non-UseAverage layout reads it.
        /// </summary>
        internal static double GetSettingMsjg(object gear)
        {
            return ((HelicalGear)gear).ExtendedRootDiameter();
        }

        internal static double MaxOf(double first, double second)
        {
            return Math.Max(first, second);
        }

        internal static int GetControlWidth(object control)
        {
            return ((Control)control).Width;
        }

        internal static int GetControlHeight(object control)
        {
            return ((Control)control).Height;
        }

        /// <summary>
        /// Math.Min on floats; the drawing code uses it to pick the tighter of the two fit ratios.
        /// </summary>
        internal static float MinOf(float first, float second)
        {
            return Math.Min(first, second);
        }

        /// <summary>
        /// Narrows a double to float, losing precision beyond about seven significant digits.
        /// </summary>
        internal static float ToSingle(double value)
        {
            return Convert.ToSingle(value);
        }

        /// <summary>
        /// Returns the gear's PitchDiameter, which also sets the distance between the centers in
        /// both drawing methods.
        /// </summary>
        internal static double GetSettingDn(object gear)
        {
            return ((HelicalGear)gear).PitchDiameter;
        }

        /// <summary>
        /// The caller owns the returned Graphics and has to dispose it, as the drawing methods do
        /// with using.
        /// </summary>
        internal static object CreateGraphics4(object control)
        {
            return ((Control)control).CreateGraphics();
        }

        internal static void ClearGraphics(object graphics, Color color)
        {
            ((Graphics)graphics).Clear(color);
        }

        internal static double SinOf(double angle)
        {
            return Math.Sin(angle);
        }

        internal static double CosOf(double angle)
        {
            return Math.Cos(angle);
        }

        /// <summary>
        /// Returns the gear's RootDiameter, drawn as the innermost labelled circle.
        /// </summary>
        internal static double GetSettingDf(object gear)
        {
            return ((HelicalGear)gear).RootDiameter;
        }

        internal static void DrawEllipseAt(object graphics, object pen, float x, float y, float width, float height)
        {
            ((Graphics)graphics).DrawEllipse((Pen)pen, x, y, width, height);
        }

        internal static void DrawLineAt(object graphics, object pen, float x1, float y1, float x2, float y2)
        {
            ((Graphics)graphics).DrawLine((Pen)pen, x1, y1, x2, y2);
        }

        /// <summary>
        /// Math.Round with its default midpoint-to-even rule, rounded to the given number of
        /// decimals.
        /// </summary>
        internal static double RoundTo(double value, int digits)
        {
            return Math.Round(value, digits);
        }

        /// <summary>
        /// string.Concat treats a null part as an empty string.
        /// </summary>
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static object GetControlFont(object control)
        {
            return ((Control)control).Font;
        }

        internal static void DrawStringAt(object graphics, object text, object font, object brush, float x, float y)
        {
            ((Graphics)graphics).DrawString((string)text, (Font)font, (Brush)brush, x, y);
        }

        /// <summary>
        /// Returns a new char array that the caller may modify without affecting the string.
        /// </summary>
        internal static object ToCharArray3(object text)
        {
            return ((string)text).ToCharArray();
        }

        internal static bool StringNotEquals(object first, object second)
        {
            return (string)first != (string)second;
        }

        /// <summary>
        /// Convert.ToInt32 on a string returns 0 for null and throws FormatException for text such
        /// as "2.5" and OverflowException beyond the Int32 range.
        /// </summary>
        internal static int ParseInt(object text)
        {
            return Convert.ToInt32((string)text);
        }

        /// <summary>
        /// Convert.ToInt32 on a double rounds to nearest with halves to even (2.5 → 2, 3.5 → 4) and
        /// throws OverflowException outside the Int32 range.
        /// </summary>
        internal static int ToInt(double value)
        {
            return Convert.ToInt32(value);
        }

        internal static void DrawLineInts(object graphics, object pen, int x1, int y1, int x2, int y2)
        {
            ((Graphics)graphics).DrawLine((Pen)pen, x1, y1, x2, y2);
        }

        /// <summary>
        /// Same rounding rule as ToInt, applied to a float; the ruler uses it for tick positions.
        /// </summary>
        internal static int RoundToInt(float value)
        {
            return Convert.ToInt32(value);
        }

        internal static float IntToSingle(int value)
        {
            return Convert.ToSingle(value);
        }

        /// <summary>
        /// Returns the gear's CircularPitch, which DrawSimpleView multiplies by the tooth count to
        /// get the rectangle's length.
        /// </summary>
        internal static double GetSettingP(object gear)
        {
            return ((HelicalGear)gear).CircularPitch;
        }

        internal static void DrawLinePoints(object graphics, object pen, PointF start, PointF end)
        {
            ((Graphics)graphics).DrawLine((Pen)pen, start, end);
        }

        /// <summary>
        /// Returns the gear's DedendumHeight(), drawn as an offset into the rectangle.
        /// </summary>
        internal static double GetSettingYkq(object gear)
        {
            return ((HelicalGear)gear).DedendumHeight();
        }

        /// <summary>
        /// Returns the gear's AddendumHeight(), drawn as an offset out of the rectangle.
        /// </summary>
        internal static double GetSettingHbw(object gear)
        {
            return ((HelicalGear)gear).AddendumHeight();
        }

        internal static bool FocusControl(object control)
        {
            return ((Control)control).Focus();
        }

        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        /// <summary>
        /// MessageBox.Show blocks until the user closes the box.
        /// </summary>
        internal static DialogResult ShowMessage(object text)
        {
            return MessageBox.Show((string)text);
        }

        /// <summary>
        /// Returns whatever SolidWorksLauncher.GetSharedInstance provides, typed as object.
        /// </summary>
        internal static object GetSharedInstance()
        {
            return SolidWorksAutomation2.SolidWorksLauncher.GetSharedInstance();
        }

        /// <summary>
        /// Joins four strings; null parts count as empty.
        /// </summary>
        internal static object ConcatFour(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        /// <summary>
        /// string.Replace throws for a null or empty oldValue; a null newValue removes every
        /// occurrence.
        /// </summary>
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        /// <summary>
        /// Joins three strings; null parts count as empty.
        /// </summary>
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// Creates a runtime binder for a dynamic conversion to the given type, for use by a
        /// dynamic call site.
        /// </summary>
        internal static object ConvertWithBinder(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags flags, Type type, Type context)
        {
            return Microsoft.CSharp.RuntimeBinder.Binder.Convert(flags, type, context);
        }

        /// <summary>
        /// Returns a value from minValue inclusive to maxValue exclusive; equal bounds return
        /// minValue, and minValue greater than maxValue throws ArgumentOutOfRangeException.
        /// </summary>
        internal static int NextRandom(object random, int minValue, int maxValue)
        {
            return ((Random)random).Next(minValue, maxValue);
        }

        /// <summary>
        /// Forwards the value to DialogHelper.ValidateInput and returns its result.
        /// </summary>
        internal static bool IsTrueValue(object value)
        {
            return StartupDialogs.DialogHelper.ValidateInput(value);
        }

        /// <summary>
        /// Returns the gear's RootRadius().
        /// </summary>
        internal static double GetSettingV1(object gear)
        {
            return ((HelicalGear)gear).RootRadius();
        }

        /// <summary>
        /// Returns the gear's TipRadius().
        /// </summary>
        internal static double GetSettingB9(object gear)
        {
            return ((HelicalGear)gear).TipRadius();
        }

        /// <summary>
        /// Forwards the gear to the calculator's ComputeStateTable and returns the result as
        /// object.
        /// </summary>
        internal static object GetOptionSetting(object calculator, object gear)
        {
            return ((Ephemeris.OrbitCalculator)calculator).ComputeStateTable((HelicalGear)gear);
        }

        /// <summary>
        /// Convert.ToInt16 rounds halves to even and throws OverflowException outside −32768 to
        /// 32767.
        /// </summary>
        internal static short ToInt16(double value)
        {
            return Convert.ToInt16(value);
        }

        /// <summary>
        /// Forwards the value to DiagnosticLogger.Report.
        /// </summary>
        internal static void ReleaseObject(object value)
        {
            DiagnosticsLogging.DiagnosticLogger.Report(value);
        }

        /// <summary>
        /// Returns the gear's BaseRadius().
        /// </summary>
        internal static double GetSettingRx(object gear)
        {
            return ((HelicalGear)gear).BaseRadius();
        }

        /// <summary>
        /// Returns the gear's PitchRadius().
        /// </summary>
        internal static double GetSettingXg(object gear)
        {
            return ((HelicalGear)gear).PitchRadius();
        }

        /// <summary>
        /// Returns the gear's HelixLead().
        /// </summary>
        internal static double GetSettingYg(object gear)
        {
            return ((HelicalGear)gear).HelixLead();
        }

        /// <summary>
        /// Modal message box with a caption.
        /// </summary>
        internal static DialogResult ShowMessageWithTitle(object text, object caption)
        {
            return MessageBox.Show((string)text, (string)caption);
        }

        /// <summary>
        /// Returns the launcher's GetMajorVersion result.
        /// </summary>
        internal static int GetApplicationCode()
        {
            return SolidWorksAutomation2.SolidWorksLauncher.GetMajorVersion();
        }

        /// <summary>
        /// Calls ViewZoomtofit2 on the model document.
        /// </summary>
        internal static void ZoomToFit(object document)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)document).ViewZoomtofit2();
        }

        /// <summary>
        /// Removes whitespace from both ends of the string.
        /// </summary>
        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }

        /// <summary>
        /// Returns the calculator's Average property.
        /// </summary>
        internal static double GetDimensionValue(object calculator)
        {
            return ((Averaging.MidpointCalculator)calculator).Average;
        }

        /// <summary>
        /// Calls EditRebuild3 on the model document and returns its boolean result.
        /// </summary>
        internal static bool EditRebuild(object document)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)document).EditRebuild3();
        }

        /// <summary>
        /// File.Exists returns false, instead of throwing, for null, empty or invalid paths and
        /// when access is denied.
        /// </summary>
        internal static bool FileExists(object path)
        {
            return System.IO.File.Exists((string)path);
        }

        /// <summary>
        /// Math.Tan takes radians.
        /// </summary>
        internal static double TanOf(double angle)
        {
            return Math.Tan(angle);
        }

        /// <summary>
        /// Truncates toward zero: 2.7 → 2 and −2.7 → −2.
        /// </summary>
        internal static double TruncateValue(double value)
        {
            return Math.Truncate(value);
        }

        /// <summary>
        /// Calls ViewZoomin on the model document.
        /// </summary>
        internal static void ZoomIn(object document)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)document).ViewZoomin();
        }

        internal static object GetTableColumns(object table)
        {
            return ((DataTable)table).Columns;
        }

        /// <summary>
        /// Returns the new DataColumn; a name already in the collection throws
        /// DuplicateNameException.
        /// </summary>
        internal static object AddColumn(object columns, object name, Type type)
        {
            return ((DataColumnCollection)columns).Add((string)name, type);
        }

        /// <summary>
        /// The new row has the table's schema but is not part of Rows until AddRow is called.
        /// </summary>
        internal static object NewTableRow(object table)
        {
            return ((DataTable)table).NewRow();
        }

        internal static object GetTableRows(object table)
        {
            return ((DataTable)table).Rows;
        }

        /// <summary>
        /// Adding a row that belongs to another table, or that is already in this collection,
        /// throws an exception.
        /// </summary>
        internal static void AddRow(object rows, object row)
        {
            ((DataRowCollection)rows).Add((DataRow)row);
        }

        /// <summary>
        /// An index outside the collection throws IndexOutOfRangeException.
        /// </summary>
        internal static object GetRowAt(object rows, int index)
        {
            return ((DataRowCollection)rows)[index];
        }

        /// <summary>
        /// Sets a value by column position; the value must be convertible to that column's type, or
        /// an exception is thrown.
        /// </summary>
        internal static void SetRowValue(object row, int index, object value)
        {
            ((DataRow)row)[index] = value;
        }

        /// <summary>
        /// Show opens the control non-modally and returns at once.
        /// </summary>
        internal static void ShowControl(object control)
        {
            ((Control)control).Show();
        }

        /// <summary>
        /// Forwards the value to DiagnosticLogger.ReportNoStack.
        /// </summary>
        internal static void ReleaseComObject(object value)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportNoStack(value);
        }

        /// <summary>
        /// Called from the static constructor before any instance exists, so StringTable lookups in
        /// the constructor find their resources.
        /// </summary>
        internal static void InitializeResources()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
