/*
 * Collects sprocket tooth counts, offsets, chain length and center distance in a WinForms dialog,
 * pushes each parsed value into the solver returned by GetSolver, and writes sprocket and chain
 * geometry into SolidWorks models as dimension values. The handlers share that solver: FirstPoint
 * and SecondPoint are used as SectorCalculator objects and GetSettings as RatingParameters.
 * OnFormLoad replays the handlers so the solver matches the controls before any edit. Center
 * distance comes from a closed-form expression, then is reduced by Tolerance. Most remaining
 * members are static one-line wrappers that cast object arguments to WinForms, GDI+, Math and
 * SolidWorks types.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using OrbitSolver = global::Orbital.OrbitSolver;
using SectorCalculator = global::Sectors.SectorCalculator;
using RatingParameters = global::Rating.RatingParameters;
using Dimension = SolidWorks.Interop.sldworks.Dimension;

namespace App.Dimensions
{
    internal partial class DimensionMainForm : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Instance field initializers, so each form instance calls GetResourceString once per key
        /// while it is being constructed, before the constructor body runs InitializeComponent. The
        /// keys are opaque integers handed to ResourceLookup, and the results are held as object
        /// and cast to string only where they are used.
        /// </summary>
        private object text1 = GetResourceString(175126);
        private object text2 = GetResourceString(175194);
        private object text3 = GetResourceString(175246);
        private object text4 = GetResourceString(10852);
        private object text5 = GetResourceString(175298);
        private object text6 = GetResourceString(114522);
        private object text7 = GetResourceString(175350);
        private object text8 = GetResourceString(175402);
        private object text9 = GetResourceString(175454);
        private object text10 = GetResourceString(175506);
        private object text11 = GetResourceString(175574);
        private object text12 = GetResourceString(175666);
        private object text13 = GetResourceString(175718);
        private object text14 = GetResourceString(175770);
        private object text15 = GetResourceString(175822);
        private object text16 = GetResourceString(175874);
        private object text17 = GetResourceString(175926);
        private object text18 = GetResourceString(175978);
        private object text19 = GetResourceString(176030);
        private object text20 = GetResourceString(176082);
        private object text21 = GetResourceString(176134);
        private object text22 = GetResourceString(176186);
        private object text23 = GetResourceString(176238);
        /// <summary>
        /// Disposed in Dispose only when it is non-null. It is cast to IDisposable at that point,
        /// so whatever is stored here must implement that interface or disposal throws
        /// InvalidCastException.
        /// </summary>
        private object components;
        private object control1;
        private object control2;
        private object control3;
        private object control4;
        /// <summary>
        /// The trimmed text of these two boxes becomes SectorCount on SecondPoint and FirstPoint
        /// respectively, once it parses to 3 or more.
        /// </summary>
        private object secondTeethTextBox;
        private object firstTeethTextBox;
        private object control5;
        private object control6;
        private object control7;
        private object control8;
        /// <summary>
        /// Its text feeds FirstPoint.Offset. UpdateOffsetLimits recolors this box and can replace
        /// its whole item list with a single suggested value.
        /// </summary>
        private object firstOffsetComboBox;
        private object control9;
        private object secondOffsetComboBox;
        /// <summary>
        /// Rewritten with GetSelectedCount after every accepted center-distance change.
        /// </summary>
        private object linkCountLabel;
        private object control10;
        private object control11;
        private object control12;
        private object control13;
        private object control14;
        private object control15;
        /// <summary>
        /// Passed to LogMessage with code 2 as the last step of OnFormLoad.
        /// </summary>
        private object loadMessage;
        /// <summary>
        /// Internal rather than private, so code outside this class can choose which control
        /// OnFocusDefault gives focus to.
        /// </summary>
        internal object defaultFocusControl;
        private object control16;
        /// <summary>
        /// Shows the solver's RoundedValue after every accepted center-distance change.
        /// </summary>
        private object roundedValueLabel;
        private object control17;
        /// <summary>
        /// Written by CalculateCenterDistance and by the tolerance dialog, and read back by
        /// OnCenterDistanceChanged, so its text is the point where those paths meet.
        /// </summary>
        private object centerDistanceTextBox;
        /// <summary>
        /// Read by CalculateCenterDistance after one resource string is stripped from its text and
        /// the rest is trimmed.
        /// </summary>
        private object chainLengthTextBox;
        private object control18;
        private object control19;
        private object control20;
        private object control21;
        /// <summary>
        /// A second block of per-instance resource strings, loaded the same way as text1 to text23.
        /// </summary>
        private object text24 = GetResourceString(90380);
        private object text25 = GetResourceString(176290);
        private object text26 = GetResourceString(176806);
        private object text27 = GetResourceString(176938);
        private object text28 = GetResourceString(177030);
        private object text29 = GetResourceString(131094);
        private object text30 = GetResourceString(177122);
        private object text31 = GetResourceString(177366);
        private object text32 = GetResourceString(177498);
        private object text33 = GetResourceString(177550);
        private object text34 = GetResourceString(177618);
        private object text35 = GetResourceString(177686);
        private object text36 = GetResourceString(177866);
        private object text37 = GetResourceString(177918);
        private object text38 = GetResourceString(177970);
        private object text39 = GetResourceString(177998);
        private object text40 = GetResourceString(178026);
        private object text41 = GetResourceString(178054);
        private object text42 = GetResourceString(178082);
        private object text43 = GetResourceString(178238);
        private object text44 = GetResourceString(117850);
        private object text45 = GetResourceString(117878);
        private object text46 = GetResourceString(89404);
        private object text47 = GetResourceString(178370);
        private object text48 = GetResourceString(178398);
        private object text49 = GetResourceString(178490);
        private object text50 = GetResourceString(178646);
        private object text51 = GetResourceString(178826);
        private object text52 = GetResourceString(178854);
        private object text53 = GetResourceString(178906);
        private object text54 = GetResourceString(178958);
        private object text55 = GetResourceString(179154);
        private object text56 = GetResourceString(179374);
        private object text57 = GetResourceString(179594);
        private object text58 = GetResourceString(179686);
        private object text59 = GetResourceString(179754);
        private object text60 = GetResourceString(179822);
        private object text61 = GetResourceString(179890);
        private object text62 = GetResourceString(179942);
        private object text63 = GetResourceString(179994);
        private object text64 = GetResourceString(116302);
        private object text65 = GetResourceString(116370);
        private object text66 = GetResourceString(180046);
        private object text67 = GetResourceString(180114);
        private object text68 = GetResourceString(180166);
        private object text69 = GetResourceString(180218);
        private object text70 = GetResourceString(180246);
        private object text71 = GetResourceString(180274);
        private object text72 = GetResourceString(180302);
        private object text73 = GetResourceString(180330);
        private object text74 = GetResourceString(180358);
        private object text75 = GetResourceString(180410);
        private object text76 = GetResourceString(180438);
        private object text77 = GetResourceString(89064);
        private object text78 = GetResourceString(116954);
        private object text79 = GetResourceString(180570);
        private object text80 = GetResourceString(180598);
        private object text81 = GetResourceString(180626);
        private object text82 = GetResourceString(180806);
        private object control22;
        private object control23;
        /// <summary>
        /// Pens and brushes are built once with the form from fixed system colors and shared by
        /// every later drawing call that uses them.
        /// </summary>
        private object blackPen = new Pen(GetBlackColor());
        private object grayPen = new Pen(GetGrayColor());
        private object redPen = new Pen(GetRedColor());
        private object blackBrush = new SolidBrush(GetBlackColor());
        private object grayBrush = new SolidBrush(GetGrayColor());
        private int stateValue1;
        private int stateValue2;
        private int stateValue3;

        /// <summary>
        /// Disposes components only when disposing is true, which is the path taken by an explicit
        /// Dispose call rather than by finalization. base.Dispose runs in both cases, so the Form
        /// still releases its own handle and child controls.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// By the time InitializeComponent runs, every field initializer above has already run, so
        /// the text fields and pens are already set.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal DimensionMainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Built again on every read. ConcatTwoStrings inserts no path separator, so the directory
        /// or the resource string must supply one for the result to be a valid path.
        /// </summary>
        private string DataFilePath
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (string) ConcatTwoStrings(GetSettingsDirectory(), GetResourceString(180858)); }
        }

        /// <summary>
        /// Replays five change handlers with null sender and args so the current control text
        /// reaches the solver before the user edits anything. The teeth and offset handlers ignore
        /// sender and e, so the nulls are harmless there. Each handler returns early on empty text,
        /// so a blank field leaves that part of the solver unchanged. Only after the replay is the
        /// parent form marked shown and the load message logged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void OnFormLoad(object sender, EventArgs e)
        {
            // Runs before the teeth handlers, which call RecalculateIfPitchSet and skip their
            // recalculation while NominalSize is 1 or less.
            OnChainSizeChanged(null, null);
            OnFirstTeethChanged(null, null);
            OnSecondTeethChanged(null, null);
            OnFirstOffsetChanged(null, null);
            OnSecondOffsetChanged(null, null);
            // FindParentForm returns null when this control is not hosted on a form, and that null
            // is passed on to SetShown unchanged.
            SetFormShown(FindParentForm(this), true);
            LogMessage(2, loadMessage);
        }

        /// <summary>
        /// Focuses whichever control defaultFocusControl holds at the moment of the event.
        /// Control.Focus returns false without throwing when that control cannot take focus.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnFocusDefault(object sender, EventArgs e) => FocusControl(defaultFocusControl);

        /// <summary>
        /// Sets FirstPoint.SectorCount from the text box, then recomputes the center distance when
        /// a pitch is set and re-checks both offset limits. The teeth count feeds the
        /// center-distance formula, which is why the recalculation runs on every accepted change.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnFirstTeethChanged(object sender, EventArgs e)
        {
            string text = (string) TrimText(GetText(firstTeethTextBox));
            // Empty or whitespace-only text leaves the solver untouched, so clearing the box does
            // not reset the count.
            if (GetTextLength(text) == 0)
                return;
            double teeth = ParseDouble(text);
            // Counts below 3 are ignored: "2" or "2.9" change nothing, while "3" is accepted.
            // Because the value is a double, fractional counts such as 17.5 also pass this check.
            if (teeth < 3d)
                return;
            ((SectorCalculator) GetSolver().FirstPoint).SectorCount = teeth;
            RecalculateIfPitchSet();
            // Runs after the recalculation, so the offset check always sees the updated count.
            UpdateOffsetLimits();
        }

        /// <summary>
        /// Same steps as OnFirstTeethChanged, but it writes SecondPoint.SectorCount.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSecondTeethChanged(object sender, EventArgs e)
        {
            string text = (string) TrimText(GetText(secondTeethTextBox));
            if (GetTextLength(text) == 0)
                return;
            double teeth = ParseDouble(text);
            if (teeth < 3d)
                return;
            ((SectorCalculator) GetSolver().SecondPoint).SectorCount = teeth;
            RecalculateIfPitchSet();
            UpdateOffsetLimits();
        }

        /// <summary>
        /// Sets FirstPoint.Offset from the combo text, then re-checks the limits and redraws. It
        /// does not recompute the center distance.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnFirstOffsetChanged(object sender, EventArgs e)
        {
            string text = (string) TrimText(GetText(firstOffsetComboBox));
            double offset;
            // TryParse uses the current culture. Text that does not parse is skipped without any
            // message, and the previous Offset stays in the solver.
            if (GetTextLength(text) == 0 || !double.TryParse(text, out offset))
                return;
            ((SectorCalculator) GetSolver().FirstPoint).Offset = offset;
            UpdateOffsetLimits();
            RedrawDiagram();
        }

        /// <summary>
        /// Mirror of OnFirstOffsetChanged that writes SecondPoint.Offset.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSecondOffsetChanged(object sender, EventArgs e)
        {
            string text = (string) TrimText(GetText(secondOffsetComboBox));
            double offset;
            if (GetTextLength(text) == 0 || !double.TryParse(text, out offset))
                return;
            ((SectorCalculator) GetSolver().SecondPoint).Offset = offset;
            UpdateOffsetLimits();
            RedrawDiagram();
        }

        /// <summary>
        /// Compares each sprocket's Offset with 80% of its GetHeightValue. For example, a height
        /// value of 25 gives a limit of 20: an offset of 22 turns the combo light red and leaves
        /// "20" as its only item, while an offset of 18 turns it white. Both sprockets are checked
        /// on every call, whichever one changed.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateOffsetLimits()
        {
            double firstLimit = GetHeightValue(GetSolver().FirstPoint) * 0.8;
            if (((SectorCalculator) GetSolver().FirstPoint).Offset > firstLimit)
            {
                // Color.FromArgb with full alpha. The list is cleared before the limit is added,
                // so exactly one suggestion remains. RoundValue uses Math.Round with
                // midpoint-to-even rounding, so a limit of 20.5 is offered as "20" and 21.5 as
                // "22".
                SetBackColor(firstOffsetComboBox, MakeColor(255, 128, 128));
                ClearComboItems(GetComboItems(firstOffsetComboBox));
                AddComboItem(GetComboItems(firstOffsetComboBox), RoundValue(firstLimit).ToString());
            }
            else
            {
                // The white branch only changes the background and leaves the item list as it is.
                SetBackColor(firstOffsetComboBox, GetWhiteColor());
            }

            // Same 80% test for the second sprocket.
            double secondLimit = GetHeightValue(GetSolver().SecondPoint) * 0.8;
            if (((SectorCalculator) GetSolver().SecondPoint).Offset > GetHeightValue(GetSolver().SecondPoint) * 0.8)
            {
                SetBackColor(secondOffsetComboBox, MakeColor(255, 128, 128));
                ClearComboItems(GetComboItems(secondOffsetComboBox));
                AddComboItem(GetComboItems(secondOffsetComboBox), RoundValue(secondLimit).ToString());
            }
            else
            {
                SetBackColor(secondOffsetComboBox, GetWhiteColor());
            }
        }

        /// <summary>
        /// Parses the chain length into Distance, then computes the center distance as
        /// NominalSize/4 × (L + √(L² − 8T)). Here L is the link count minus the mean tooth count,
        /// and T is ((N1 − N2)/2π)². The result is reduced by the fraction in Tolerance and rounded
        /// to two decimals. The text shown at the end is the computed value, not the solver's
        /// GetSelectedLength.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CalculateCenterDistance(object sender, EventArgs e)
        {
            double length;
            // One resource string is removed from the text before trimming. If the rest does not
            // parse, the method returns before the solver is changed.
            if (!double.TryParse((string) TrimText(ReplaceText(GetText(chainLengthTextBox), GetResourceString(180898), "")), out length))
                return;
            GetSolver().Distance = length;
            // This text is replaced within the same call, after the closed-form result is
            // computed.
            SetText(centerDistanceTextBox, GetSelectedLength(GetSolver()).ToString());
            // Uses the integer count returned by GetSelectedCount. For example, 100 links with 20
            // and 40 teeth gives 100 − 30 = 70.
            double linkTerm = GetSelectedCount(GetSolver()) - (((SectorCalculator) GetSolver().FirstPoint).SectorCount + ((SectorCalculator) GetSolver().SecondPoint).SectorCount) * 0.5;
            // The divisor 6.283185307179586 is 2π. For 20 and 40 teeth, −20/2π ≈ −3.183. The sign
            // stops mattering once the value is squared on the next line, which gives about 10.13.
            double teethTerm = (((SectorCalculator) GetSolver().FirstPoint).SectorCount - ((SectorCalculator) GetSolver().SecondPoint).SectorCount) / 6.283185307179586;
            teethTerm *= teethTerm;
            // Worked through with NominalSize 12.7 and the numbers above: √(4900 − 81.06) ≈ 69.42,
            // and 12.7 × 0.25 × (70 + 69.42) ≈ 442.65. If 8 × teethTerm exceeds linkTerm²,
            // Math.Sqrt returns NaN, and that NaN flows through to the text box.
            double centerDistance = ((RatingParameters) GetSettings(GetSolver())).NominalSize * 0.25 * (linkTerm + SquareRoot(linkTerm * linkTerm - 8d * teethTerm));
            // Tolerance is a fraction of the distance. A value of 0.002 takes 442.65 down to about
            // 441.77, and 0 leaves it unchanged.
            double adjusted = centerDistance - GetSolver().Tolerance * centerDistance;
            // Math.Round with two digits and midpoint-to-even rounding.
            adjusted = RoundTo(adjusted, 2);
            SetText(centerDistanceTextBox, adjusted.ToString());
        }

        /// <summary>
        /// Sets the solver's Velocity from the center-distance text, but never below half of the
        /// first ChordLength plus half of the second. For example, chords of 80 and 160 give a
        /// floor of 120, so typing 100 stores 120. The text box itself still shows 100, because the
        /// clamped value is not written back. Both labels and the diagram are then refreshed.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnCenterDistanceChanged(object sender, EventArgs e)
        {
            // Empty or whitespace-only text is ignored, which keeps an intermediate empty state
            // during typing from reaching the solver.
            if (GetTextLength(TrimText(GetText(centerDistanceTextBox))) == 0)
                return;
            double value = ParseDouble(GetText(centerDistanceTextBox));
            // If the parsed value is NaN, Math.Max returns NaN, so the floor does not apply to it.
            GetSolver().Velocity = MaxOf(value, GetWidthValue(GetSolver().FirstPoint) * 0.5 + GetWidthValue(GetSolver().SecondPoint) * 0.5);
            SetText(linkCountLabel, GetSelectedCount(GetSolver()).ToString());
            SetText(roundedValueLabel, GetSolver().RoundedValue.ToString());
            RedrawDiagram();
        }

        /// <summary>
        /// Runs from both teeth handlers. A NominalSize of 1 or less counts as not set, and in that
        /// case neither the center-distance recalculation nor the redraw happens.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RecalculateIfPitchSet()
        {
            double pitch = ((RatingParameters) GetSettings(GetSolver())).NominalSize;
            if (pitch <= 1d)
                return;
            CalculateCenterDistance(null, null);
            RedrawDiagram();
        }

        /// <summary>
        /// Opens the tolerance dialog modally with the shared solver. Any result other than OK
        /// changes nothing. On OK, the dialog's ScrollPanel text replaces the center-distance text
        /// first, and only then is the TargetControl text parsed into Tolerance.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnToleranceButtonClick(object sender, EventArgs e)
        {
            global::Dialogs.ConfigForm dialog = new global::Dialogs.ConfigForm(GetSolver());
            if (ShowDialog2(dialog) != DialogResult.OK)
                return;
            SetText(centerDistanceTextBox, GetText(dialog.ScrollPanel));
            // ParseDouble throws FormatException when the dialog's text is not numeric. By then
            // the center-distance text has already been replaced.
            GetSolver().Tolerance = ParseDouble(GetText(dialog.TargetControl));
        }

        /// <summary>
        /// Ignores the supplied PaintEventArgs and simply calls RedrawDiagram.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnDiagramPaint(object sender, PaintEventArgs e) => RedrawDiagram();

        /// <summary>
        /// base.OnPaint raises the form's Paint event before RedrawDiagram runs, so Paint
        /// subscribers draw first.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            RedrawDiagram();
        }

        /// <summary>
        /// Draws a horizontal line at y as a repeating pattern: a 10-pixel dash, a 3-pixel gap, a
        /// 3-pixel dot, then another 3-pixel gap. Trace for startX 0 and endX 30: the dash runs 0
        /// to 10 and the dot 13 to 16; startX becomes 19; the next dash runs 19 to 29; the
        /// following dot would start at 32, which is past 30, so drawing stops.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DrawDashDotLine(Graphics graphics, Pen pen, int startX, int endX, int y)
        {
            while (true)
            {
                int dashEnd = startX + 10;
                // Clips the last dash so it never passes endX.
                if (dashEnd > endX)
                    dashEnd = endX;
                DrawLine2(graphics, pen, startX, y, dashEnd, y);
                // A dash that reaches endX exactly ends the line, so the dot and gap steps are not
                // attempted.
                if (dashEnd == endX)
                    return;
                int dotStart = dashEnd + 3;
                // A gap that lands on or past the end stops the line without drawing a zero-length
                // dot.
                if (dotStart >= endX)
                    return;
                int dotEnd = dotStart + 3;
                if (dotEnd > endX)
                    dotEnd = endX;
                DrawLine2(graphics, pen, dotStart, y, dotEnd, y);
                // The 3-pixel gap before the next dash. The check after it stops the loop once
                // startX has moved past endX.
                startX = dotEnd + 3;
                if (startX > endX)
                    return;
            }
        }

        /// <summary>
        /// Passed as the configuration option to every SetSystemValue2 call in
        /// ApplyChainDimensions, so all seven of those writes share one setting.
        /// </summary>
        private int ThisConfigurationOption
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return 1; }
        }

        /// <summary>
        /// Hands FirstPoint to EditSprocket. The button below does the same with SecondPoint.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnEditFirstSprocketClick(object sender, EventArgs e) => EditSprocket((SectorCalculator) GetSolver().FirstPoint);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnEditSecondSprocketClick(object sender, EventArgs e) => EditSprocket((SectorCalculator) GetSolver().SecondPoint);

        /// <summary>
        /// Writes a sprocket's tooth geometry into the model from the shared settings and the given
        /// sprocket's SectorCount. Settings values are divided by 1000 before use, so a NominalSize
        /// of 12.7 becomes a pitch of 0.0127. The model is rebuilt and all its relations are
        /// deleted before any value is written. Angles are written in radians, and the tooth count
        /// is written as a plain number.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplySprocketDimensions(ModelDoc2 model, SectorCalculator sprocket)
        {
            RatingParameters settings = (RatingParameters) GetSettings(GetSolver());
            double pitch = settings.NominalSize / 1000d;
            double teeth = sprocket.SectorCount;
            double rollerDiameter = settings.Limit / 1000d;
            double reference = settings.Reference / 1000d;
            double baseValue = settings.BaseValue / 1000d;
            // Rebuild and relation deletion both happen before the first write, even if the
            // pitch-diameter lookup below later fails.
            EditRebuild(model);
            DeleteAllRelations2(model);

            // Tooth width is BaseValue scaled by 0.93 by default. It is 0.95 for Grade 1 with
            // NominalSize of at least 12.7, and 0.91 for Grade above 1 with NominalSize of at most
            // 12.7. The two overrides cannot both apply, since Grade cannot be 1 and above 1 at
            // once. Examples: 15.875 with Grade 1 gives 0.95; 12.7 with Grade 2 gives 0.91; 9.525
            // with Grade 1 stays at 0.93.
            double toothWidth = 0.93 * baseValue;
            if (settings.NominalSize >= 12.7 && settings.Grade == 1)
                toothWidth = 0.95 * baseValue;
            if (settings.NominalSize <= 12.7 && settings.Grade > 1)
                toothWidth = 0.91 * baseValue;
            SetDimensionValue(model, toothWidth, (string) GetResourceString(181342));

            // Pitch over the sine of half the tooth angle. With pitch 0.0127 and 20 teeth, sin(9°)
            // ≈ 0.156434, which gives about 0.081184.
            double pitchDiameter = pitch / Sine(3.141592653589793 / teeth);
            // For 20 teeth, cot(9°) ≈ 6.31375, so 0.0127 × 6.85375 ≈ 0.087043. The next line
            // rounds this to 0.087.
            double outsideDiameter = pitch * (0.54 + 1d / Tangent(3.141592653589793 / teeth));
            // Rounds to three decimals of the divided value, which is one thousandth of the
            // original settings scale.
            outsideDiameter = RoundTo(outsideDiameter, 3);
            // With a Limit of 8.51 (0.00851 after division), this gives 0.081184 − 0.00851 ≈
            // 0.072674.
            double rootDiameter = pitchDiameter - rollerDiameter;
            // For 20 teeth and a Reference of 12.07: 0.080185 − 0.012553 − 0.00076 ≈ 0.066872.
            // After rounding to three decimals this is 0.067.
            double hubDiameter = pitch * (1d / Tangent(3.141592653589793 / teeth)) - 1.04 * reference - 0.00076;
            hubDiameter = RoundTo(hubDiameter, 3);
            // The chamfer depth is 13% of the pitch, and the chamfer radius equals the pitch.
            double chamferDepth = 0.13 * pitch;
            double chamferRadius = pitch;
            // Both of these are taken from the root diameter minus the rounded hub diameter. With
            // the numbers above, half is 0.002837 and a quarter is 0.0014185. flankOffset is 0.4
            // of half, which is 0.0011348.
            double halfFlank = 0.5 * (rootDiameter - hubDiameter);
            double quarterFlank = 0.25 * (rootDiameter - hubDiameter);
            double flankOffset = halfFlank * 0.4;
            // In radians: for 20 teeth these are about 0.31416 and 0.15708.
            double toothAngle = 6.283185307179586 / teeth;
            double halfToothAngle = 3.141592653589793 / teeth;
            // 0.5025 × 0.00851 + 0.00005 ≈ 0.0043263.
            double seatingRadius = 0.5025 * rollerDiameter + 5e-05;
            // This and the two angles below start as degree expressions and are converted to
            // radians. For 20 teeth they are 52°, 15.2° and 13.8°, and 52° is about 0.90757 rad.
            double angleA = (55d - 60d / teeth) * 3.141592653589793 / 180d;
            // For a Limit of 0.00851 and 20 teeth: offsetY ≈ 0.006808 × 0.78801 ≈ 0.005365, and
            // offsetX ≈ 0.006808 × 0.61566 ≈ 0.004191.
            double offsetY = 0.8 * rollerDiameter * Sine(angleA);
            double offsetX = 0.8 * rollerDiameter * Cosine(angleA);
            double angleB = (18d - 56d / teeth) * 3.141592653589793 / 180d;
            double angleC = (17d - 64d / teeth) * 3.141592653589793 / 180d;
            // For 20 teeth and a Limit of 0.00851, this is about 0.00851 × 0.73199 − 0.00005 ≈
            // 0.006179. workingCurveY works out to about 0.00851 × 0.10034 ≈ 0.000854.
            double workingCurveX = rollerDiameter * (1.3 * Cosine(angleC) + 0.8 * Cosine(angleB) - 1.3025) - 5e-05;
            double workingCurveY = rollerDiameter * (1.3 * Sine(angleC) - 0.8 * Sine(angleB));
            // Copied unscaled, so the written value is the tooth count itself and not a length.
            double toothCount = teeth;
            // Written right after the tooth width, so both widths land even when the check below
            // returns early.
            double hubWidth = toothWidth + halfFlank;
            SetDimensionValue(model, hubWidth, (string) GetResourceString(181368));

            // If the model has no parameter under this name, the method returns after only the two
            // width writes.
            Dimension dimension = (Dimension) model.Parameter((string) GetResourceString(181404));
            if (dimension == null)
                return;
            // Read back and divided by 1000, so it is compared on the same scale as the divided
            // settings values.
            double currentValue = dimension.GetValue2("");
            // Within 1e-5 m (0.01 mm) of the new pitch diameter, only the pitch diameter write is
            // skipped; the others are always rewritten, as they also follow Limit and Reference.
            if (!(AbsoluteValue(currentValue / 1000d - pitchDiameter) < 1e-05))
                SetDimensionValue(model, pitchDiameter, (string) GetResourceString(181426));
            // These eighteen writes run in a fixed order whenever the lookup above succeeded.
            SetDimensionValue(model, outsideDiameter, (string) GetResourceString(181448));
            SetDimensionValue(model, rootDiameter, (string) GetResourceString(181472));
            SetDimensionValue(model, hubDiameter, (string) GetResourceString(181496));
            SetDimensionValue(model, chamferDepth, (string) GetResourceString(181520));
            SetDimensionValue(model, chamferRadius, (string) GetResourceString(181544));
            SetDimensionValue(model, quarterFlank, (string) GetResourceString(181568));
            SetDimensionValue(model, flankOffset, (string) GetResourceString(181592));
            SetDimensionValue(model, toothAngle, (string) GetResourceString(181616));
            SetDimensionValue(model, halfToothAngle, (string) GetResourceString(181640));
            SetDimensionValue(model, seatingRadius, (string) GetResourceString(181664));
            SetDimensionValue(model, angleA, (string) GetResourceString(181688));
            SetDimensionValue(model, offsetY, (string) GetResourceString(181714));
            SetDimensionValue(model, offsetX, (string) GetResourceString(181736));
            SetDimensionValue(model, angleB, (string) GetResourceString(181758));
            SetDimensionValue(model, angleC, (string) GetResourceString(181786));
            SetDimensionValue(model, workingCurveX, (string) GetResourceString(181812));
            SetDimensionValue(model, workingCurveY, (string) GetResourceString(181836));
            SetDimensionValue(model, toothCount, (string) GetResourceString(181860));
        }

        /// <summary>
        /// ApplyToModel receives true from this button and false from the secondary one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnApplyPrimaryClick(object sender, EventArgs e) => ApplyToModel(true);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnApplySecondaryClick(object sender, EventArgs e) => ApplyToModel(false);

        /// <summary>
        /// Writes seven chain parameters through SetSystemValue2, then rebuilds, zooms to fit and
        /// runs ResetView. After that, the model title selects one of two follow-up updates, and
        /// each one runs only when a checked value is off by more than 0.001 after division. The
        /// same model instance it received is returned on every path.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ModelDoc2 ApplyChainDimensions(ModelDoc2 model)
        {
            RatingParameters settings = (RatingParameters) GetSettings(GetSolver());
            // The seven lookups are used without null checks, so the model must contain every
            // named parameter. A missing one raises NullReferenceException partway through the
            // sequence, after the earlier writes have already been applied.
            Dimension dimension = (Dimension) model.Parameter((string) GetResourceString(180968));
            dimension.SetSystemValue2(settings.NominalSize / 1000d, ThisConfigurationOption);
            dimension = (Dimension) model.Parameter((string) GetResourceString(181058));
            dimension.SetSystemValue2(settings.BaseValue / 1000d, ThisConfigurationOption);
            dimension = (Dimension) model.Parameter((string) GetResourceString(182062));
            dimension.SetSystemValue2(settings.Margin / 1000d, ThisConfigurationOption);
            dimension = (Dimension) model.Parameter((string) GetResourceString(182086));
            dimension.SetSystemValue2(settings.Limit / 1000d, ThisConfigurationOption);
            dimension = (Dimension) model.Parameter((string) GetResourceString(182110));
            dimension.SetSystemValue2(settings.Coefficient / 1000d, ThisConfigurationOption);
            dimension = (Dimension) model.Parameter((string) GetResourceString(182134));
            dimension.SetSystemValue2(settings.Reference / 1000d, ThisConfigurationOption);
            dimension = (Dimension) model.Parameter((string) GetResourceString(182158));
            // This parameter name is looked up again in the second title branch, where it can be
            // overwritten with 0.9 × Reference.
            dimension.SetSystemValue2(GetReducedReference(GetSettings(GetSolver())) / 1000d, ThisConfigurationOption);
            // The rebuild, zoom and ResetView steps run before any title check, so a model whose
            // title matches neither substring still receives them.
            EditRebuild(model);
            ZoomToFit(model);
            ResetView();

            double baseValue = settings.BaseValue / 1000d;
            double margin = settings.Margin / 1000d;
            double reference = settings.Reference / 1000d;

            // The first title substring wins. A title that contains both substrings never reaches
            // the second branch.
            if (FindIndexOf(model.GetTitle(), GetResourceString(182848)) != -1)
            {
                // With Margin 11.18 and BaseValue 7.85, halfGap = 0.001665 and threeQuarterGap =
                // 0.0024975. innerWidth is the divided BaseValue, and plateHeight is 0.9 ×
                // Reference.
                double halfGap = (margin - baseValue) * 0.5;
                double threeQuarterGap = (margin - baseValue) * 0.75;
                double innerWidth = baseValue;
                double plateHeight = reference * 0.9;
                dimension = (Dimension) model.Parameter((string) GetResourceString(182208));
                double currentGap = dimension.GetValue2("");
                // A stored gap within 0.001 of halfGap counts as current, so the method returns
                // without deleting any relations or writing anything.
                if (!(AbsoluteValue(currentGap / 1000d - halfGap) > 0.001))
                    return model;
                // Relations are deleted only on the path that goes on to write new values.
                DeleteAllRelations2(model);
                SetDimensionValue(model, halfGap, (string) GetResourceString(182854));
                SetDimensionValue(model, threeQuarterGap, (string) GetResourceString(182880));
                SetDimensionValue(model, innerWidth, (string) GetResourceString(182906));
                SetDimensionValue(model, plateHeight, (string) GetResourceString(182932));
                return model;
            }

            // A title with neither substring is returned with only the common writes above
            // applied.
            if (FindIndexOf(model.GetTitle(), GetResourceString(182956)) == -1)
                return model;

            // With a Reference of 12.07, linkHeight is about 0.010863. halfMargin is half the
            // divided Margin, and sideOffset is half of Margin minus BaseValue.
            double linkHeight = reference * 0.9;
            double halfMargin = margin * 0.5;
            double sideOffset = margin * 0.5 - baseValue * 0.5;
            // This is the parameter that was set from ReducedReference above. Here it is compared
            // with 0.9 × Reference instead.
            dimension = (Dimension) model.Parameter((string) GetResourceString(182158));
            double currentHeight = dimension.GetValue2("");
            // A difference of 0.001 or less leaves the ReducedReference value in place and
            // returns.
            if (!(AbsoluteValue(currentHeight / 1000d - linkHeight) > 0.001))
                return model;
            DeleteAllRelations2(model);
            SetDimensionValue(model, linkHeight, (string) GetResourceString(182158));
            SetDimensionValue(model, halfMargin, (string) GetResourceString(182962));
            SetDimensionValue(model, sideOffset, (string) GetResourceString(182984));
            return model;
        }

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used.
        /// InitializeBindings therefore always runs before the instance field initializers call
        /// GetResourceString.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DimensionMainForm()
        {
            InitializeBindings();
        }

        /// <summary>
        /// Throws InvalidCastException if the argument does not implement IDisposable.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object value) => ((IDisposable) value).Dispose();

        /// <summary>
        /// This and SuspendPanelLayout both call SuspendLayout and must be paired with a later
        /// ResumeLayout call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control) => ((global::System.Windows.Forms.Control) control).SuspendLayout();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendPanelLayout(object control) => ((global::System.Windows.Forms.Control) control).SuspendLayout();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScroll(object control, bool value) => ((global::System.Windows.Forms.ScrollableControl) control).AutoScroll = value;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object control, global::System.Drawing.Color color) => ((global::System.Windows.Forms.Control) control).BackColor = color;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object control) => ((global::System.Windows.Forms.Control) control).Controls;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControl(object collection, object control) => ((global::System.Windows.Forms.Control.ControlCollection) collection).Add((global::System.Windows.Forms.Control) control);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDock(object control, global::System.Windows.Forms.DockStyle dock) => ((global::System.Windows.Forms.Control) control).Dock = dock;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLocation(object control, global::System.Drawing.Point location) => ((global::System.Windows.Forms.Control) control).Location = location;

        /// <summary>
        /// Every text field and every resource-keyed dimension name in this class passes through
        /// this lookup. The result is typed as object and cast to string at each use.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceString(int key) => global::Resources.ResourceLookup.GetString(key);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name) => ((global::System.Windows.Forms.Control) control).Name = (string) name;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSize(object control, global::System.Drawing.Size size) => ((global::System.Windows.Forms.Control) control).Size = size;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int index) => ((global::System.Windows.Forms.Control) control).TabIndex = index;

        /// <summary>
        /// These Add...Handler wrappers attach delegates with +=. Nothing in this class detaches
        /// them.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object control, object handler) => ((global::System.Windows.Forms.Control) control).Click += (global::System.EventHandler) handler;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool value) => ((global::System.Windows.Forms.Control) control).AutoSize = value;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFont(object control, object font) => ((global::System.Windows.Forms.Control) control).Font = (global::System.Drawing.Font) font;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLinkTabStop(object control, bool value) => ((LinkLabel) control).TabStop = value;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetText(object control, object text) => ((global::System.Windows.Forms.Control) control).Text = (string) text;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddTextChangedHandler(object control, object handler) => ((global::System.Windows.Forms.Control) control).TextChanged += (global::System.EventHandler) handler;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object control, bool value) => ((ListControl) control).FormattingEnabled = value;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemHeight(object control, int height) => ((global::System.Windows.Forms.ComboBox) control).ItemHeight = height;

        /// <summary>
        /// Returns the combo's live item collection, so Clear and Add through it change the visible
        /// list immediately.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object control) => ((global::System.Windows.Forms.ComboBox) control).Items;

        /// <summary>
        /// The values argument must be an object array, or the cast throws InvalidCastException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddComboRange(object items, object values) => ((global::System.Windows.Forms.ComboBox.ObjectCollection) items).AddRange((object[]) values);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddSelectionChangedHandler(object control, object handler) => ((global::System.Windows.Forms.ComboBox) control).SelectedIndexChanged += (global::System.EventHandler) handler;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object control, global::System.Windows.Forms.FlatStyle style) => ((ButtonBase) control).FlatStyle = style;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImageAlign(object control, global::System.Drawing.ContentAlignment alignment) => ((ButtonBase) control).ImageAlign = alignment;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object control, bool value) => ((ButtonBase) control).UseVisualStyleBackColor = value;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object control, global::System.Windows.Forms.AnchorStyles anchor) => ((global::System.Windows.Forms.Control) control).Anchor = anchor;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color GetWhiteColor() => Color.White;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddPaintHandler(object control, object handler) => ((global::System.Windows.Forms.Control) control).Paint += (global::System.Windows.Forms.PaintEventHandler) handler;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetReadOnly(object control, bool value) => ((TextBoxBase) control).ReadOnly = value;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetContextMenuStrip(object control, object menu) => ((global::System.Windows.Forms.Control) control).ContextMenuStrip = (ContextMenuStrip) menu;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripBackColor(object toolStrip, global::System.Drawing.Color color) => ((ToolStrip) toolStrip).BackColor = color;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object toolStrip) => ((ToolStrip) toolStrip).Items;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object items, object values) => ((ToolStripItemCollection) items).AddRange((ToolStripItem[]) values);


        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemImage(object item, object image) => ((ToolStripItem) item).Image = (global::System.Drawing.Image) image;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemName(object item, object name) => ((ToolStripItem) item).Name = (string) name;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemSize(object item, global::System.Drawing.Size size) => ((ToolStripItem) item).Size = size;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemText(object item, object text) => ((ToolStripItem) item).Text = (string) text;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddItemClickHandler(object item, object handler) => ((ToolStripItem) item).Click += (global::System.EventHandler) handler;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetImageResource() => global::swtoolbar.Properties.Resources.GetImage();


        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object control, global::System.Drawing.SizeF dimensions) => ((ContainerControl) control).AutoScaleDimensions = dimensions;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object control, global::System.Windows.Forms.AutoScaleMode mode) => ((ContainerControl) control).AutoScaleMode = mode;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object form, global::System.Drawing.Size size) => ((global::System.Windows.Forms.Form) form).ClientSize = size;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFormControls(object control) => ((global::System.Windows.Forms.Control) control).Controls;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormName(object control, object name) => ((global::System.Windows.Forms.Control) control).Name = (string) name;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object form, object handler) => ((global::System.Windows.Forms.Form) form).Load += (global::System.EventHandler) handler;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeLayoutWithFlag(object control, bool performLayout) => ((global::System.Windows.Forms.Control) control).ResumeLayout(performLayout);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformLayout4(object control) => ((global::System.Windows.Forms.Control) control).PerformLayout();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object control, bool performLayout) => ((global::System.Windows.Forms.Control) control).ResumeLayout(performLayout);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color GetBlackColor() => Color.Black;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color GetGrayColor() => Color.Gray;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color GetRedColor() => Color.Red;

        /// <summary>
        /// File.Exists returns false, rather than throwing, for a null, empty or malformed path.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path) => File.Exists((string) path);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object first, object second, object third) => string.Concat((string) first, (string) second, (string) third);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LogError(object error) => global::ErrorReporting.ErrorLogger.Log(error);


        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSettingsDirectory() => global::Factories.SettingsStore2.GetDirectory();

        /// <summary>
        /// Plain concatenation: a null argument counts as an empty string and no separator is
        /// added.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatTwoStrings(object first, object second) => string.Concat((string) first, (string) second);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetText(object control) => ((global::System.Windows.Forms.Control) control).Text;

        /// <summary>
        /// Trims leading and trailing whitespace. A null argument throws NullReferenceException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimText(object text) => ((string) text).Trim();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ParseDouble(object text) => Convert.ToDouble((string) text);

        /// <summary>
        /// An ordinal string comparison in which two nulls are equal.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object first, object second) => (string) first == (string) second;

        /// <summary>
        /// Replaces every occurrence of oldValue, not only the first one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue) => ((string) text).Replace((string) oldValue, (string) newValue);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FindParentForm(object control) => ((global::System.Windows.Forms.Control) control).FindForm();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormShown(object form, bool shown) => global::AppHelpers.ShellHelper.SetShown(form, shown);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LogMessage(int code, object message) => global::Toolkit.Reporting.Workspace2.LogCodeWithMessage(code, message);

        /// <summary>
        /// Returns false when the control cannot receive focus, for example while it is hidden or
        /// disabled.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FocusControl(object control) => ((global::System.Windows.Forms.Control) control).Focus();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataColumns(object table) => ((DataTable) table).Columns;


        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Type TypeFromHandle(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);

        /// <summary>
        /// DataColumnCollection.Add throws DuplicateNameException if the table already has a column
        /// with that name.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddDataColumn(object columns, object name, Type type) => ((DataColumnCollection) columns).Add((string) name, type);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object NewDataRow(object table) => ((DataTable) table).NewRow();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataRows(object table) => ((DataTable) table).Rows;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddDataRow(object rows, object row) => ((DataRowCollection) rows).Add((DataRow) row);

        /// <summary>
        /// Throws IndexOutOfRangeException for an index outside the row count.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataRow(object rows, int index) => ((DataRowCollection) rows)[index];

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDataRowValue(object row, int index, object value) => ((DataRow) row)[index] = value;

        /// <summary>
        /// Everything in this class that reads settings casts this result to RatingParameters.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSettings(object solver) => ((OrbitSolver) solver).GetPrimaryBody();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetLengthValue(object solver) => ((OrbitSolver) solver).Duration;

        /// <summary>
        /// The integer shown in linkCountLabel and used as the link count in
        /// CalculateCenterDistance.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSelectedCount(object solver) => ((OrbitSolver) solver).SolveIterations();

        /// <summary>
        /// ChordLength. OnCenterDistanceChanged uses half of each sprocket's value as the floor for
        /// Velocity.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetWidthValue(object sprocket) => ((SectorCalculator) sprocket).ChordLength;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetMeasuredValue(object sprocket) => ((SectorCalculator) sprocket).ComputeSectorFactor();

        /// <summary>
        /// ExcessOverLimit. UpdateOffsetLimits allows offsets up to 80% of this value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetHeightValue(object sprocket) => ((SectorCalculator) sprocket).ExcessOverLimit();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowControl(object control) => ((global::System.Windows.Forms.Control) control).Show();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsSessionActive() => global::StringLookup.ResourceStrings3.DisabledFlag();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSelectionMode(object solver, object settings) => ((OrbitSolver) solver).AssignPrimaryBody((RatingParameters) settings);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetTextLength(object text) => ((string) text).Length;

        /// <summary>
        /// Full alpha. Color.FromArgb throws ArgumentException for any component outside the range
        /// 0 to 255.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color MakeColor(int red, int green, int blue) => Color.FromArgb(red, green, blue);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearComboItems(object items) => ((ComboBox.ObjectCollection) items).Clear();

        /// <summary>
        /// Math.Round with midpoint-to-even rounding: 2.5 becomes 2 and 3.5 becomes 4.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double RoundValue(double value) => Math.Round(value);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddComboItem(object items, object item) => ((ComboBox.ObjectCollection) items).Add(item);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetSelectedLength(object solver) => ((OrbitSolver) solver).ComputeDistance();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double SquareRoot(double value) => Math.Sqrt(value);

        /// <summary>
        /// Rounds to the given number of decimals with midpoint-to-even rounding.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double RoundTo(double value, int digits) => Math.Round(value, digits);

        /// <summary>
        /// Returns NaN when either argument is NaN.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double MaxOf(double first, double second) => Math.Max(first, second);

        /// <summary>
        /// Modal: the call blocks until the dialog closes and then returns its DialogResult.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Windows.Forms.DialogResult ShowDialog2(object form) => ((global::System.Windows.Forms.Form) form).ShowDialog();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNewLine() => Environment.NewLine;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Windows.Forms.DialogResult ShowMessage(object text, object caption) => MessageBox.Show((string) text, (string) caption);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetWidth(object control) => ((global::System.Windows.Forms.Control) control).Width;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetHeight(object control) => ((global::System.Windows.Forms.Control) control).Height;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float MinFloat(float first, float second) => Math.Min(first, second);

        /// <summary>
        /// The Graphics returned here belongs to the caller, who must dispose it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateGraphics2(object control) => ((global::System.Windows.Forms.Control) control).CreateGraphics();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearGraphics(object graphics, global::System.Drawing.Color color) => ((Graphics) graphics).Clear(color);

        /// <summary>
        /// Convert.ToInt32 rounds to the nearest even integer and throws OverflowException outside
        /// the Int32 range.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int FloatToInt(float value) => Convert.ToInt32(value);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DrawEllipse2(object graphics, object pen, float x, float y, float width, float height) => ((Graphics) graphics).DrawEllipse((Pen) pen, x, y, width, height);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color GetBackColor(object control) => ((global::System.Windows.Forms.Control) control).BackColor;

        /// <summary>
        /// Color equality also compares named-color state, so Color.White is not equal to
        /// MakeColor(255, 255, 255) even though the two have the same ARGB value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ColorsEqual(global::System.Drawing.Color first, global::System.Drawing.Color second) => first == second;

        /// <summary>
        /// GDI+ measures both angles in degrees, clockwise from the positive x axis.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DrawArc2(object graphics, object pen, RectangleF bounds, float startAngle, float sweepAngle) => ((Graphics) graphics).DrawArc((Pen) pen, bounds, startAngle, sweepAngle);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFont(object control) => ((global::System.Windows.Forms.Control) control).Font;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DrawText(
          object graphics,
          object text,
          object font,
          object brush,
          float x,
          float y)
        {
            ((Graphics) graphics).DrawString((string) text, (Font) font, (Brush) brush, x, y);
        }

        /// <summary>
        /// Rounds midpoint-to-even and throws OverflowException outside the Int32 range.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ToInt(double value) => Convert.ToInt32(value);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DrawLine2(
          object graphics,
          object pen,
          int x1,
          int y1,
          int x2,
          int y2)
        {
            ((Graphics) graphics).DrawLine((Pen) pen, x1, y1, x2, y2);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float ToFloat(int value) => Convert.ToSingle(value);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsFeatureEnabled(int feature) => global::BinderServices.SolidWorksSessionManager.IsFeatureEnabled(feature);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSolidWorksApplication() => global::BinderServices.SolidWorksSessionManager.GetApplication();


        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ConnectSession(bool value) => global::BinderServices.SolidWorksSessionManager.Connect(value);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetItemCount(object collection) => ((InternalDataCollectionBase) collection).Count;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Windows.Forms.DialogResult ShowMessageBox(object text) => MessageBox.Show((string) text);


        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object values) => string.Concat((string[]) values);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateConvertBinder(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags flags, Type type, Type context) => Microsoft.CSharp.RuntimeBinder.Binder.Convert(flags, type, context);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ZoomToFit(object model) => ((IModelDoc2) model).ViewZoomtofit2();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetDepthValue(object sprocket) => ((SectorCalculator) sprocket).ComputeAdjustedValue();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double MinOf(double first, double second) => Math.Min(first, second);

        /// <summary>
        /// A double converted to float keeps about seven significant digits.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float ToSingle(double value) => Convert.ToSingle(value);


        /// <summary>
        /// Returns the rebuild result. The callers in this class ignore it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool EditRebuild(object model) => ((IModelDoc2) model).EditRebuild3();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DeleteAllRelations2(object model) => ((IModelDoc2) model).DeleteAllRelations();

        /// <summary>
        /// This and the Tangent and Cosine wrappers take radians, which is why the sprocket angles
        /// are converted from degrees first.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Sine(double value) => Math.Sin(value);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Tangent(double value) => Math.Tan(value);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Cosine(double value) => Math.Cos(value);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double AbsoluteValue(double value) => Math.Abs(value);


        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsLicensed() => global::BinderServices.SolidWorksSessionManager.IsSolidWorksAvailable();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetReducedReference(object settings) => ((RatingParameters) settings).ReducedReference;

        /// <summary>
        /// Returns NaN for an input outside the range −1 to 1, as ArcCosine does.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ArcSine(double value) => Math.Asin(value);

        /// <summary>
        /// Value is in the document's units, while SystemValue below is in SolidWorks system units.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetDimensionValue(object dimension) => ((global::SolidWorks.Interop.sldworks.IDimension) dimension).Value;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetSystemDimensionValue(object dimension) => ((global::SolidWorks.Interop.sldworks.IDimension) dimension).SystemValue;


        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EditDelete2(object model) => ((IModelDoc2) model).EditDelete();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool EditUnsuppress(object model) => ((IModelDoc2) model).EditUnsuppress2();



        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception) => ((Exception) exception).Message;

        /// <summary>
        /// Used as a sequence: set the description, show the dialog, and read SelectedPath only
        /// after an OK result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDescription(object dialog, object description) => ((FolderBrowserDialog) dialog).Description = (string) description;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Windows.Forms.DialogResult ShowCommonDialog(object dialog) => ((CommonDialog) dialog).ShowDialog();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedPath(object dialog) => ((FolderBrowserDialog) dialog).SelectedPath;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeComponent(object component) => ((Component) component).Dispose();

        /// <summary>
        /// With overwrite false, File.Copy throws IOException when the destination already exists.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CopyFile(object source, object destination, bool overwrite) => File.Copy((string) source, (string) destination, overwrite);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InvokeModelMethod(object first, object second) => global::SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentByPath(first, second);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SaveModel(object model) => ((IModelDoc2) model).Save();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ZoomIn(object model) => ((IModelDoc2) model).ViewZoomin();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CalculateCurve(object geometry, object first, object second) => ((global::Geometry.Lines.LineGeometry) geometry).FormatCoordinates((double[]) first, (double[]) second);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ArcCosine(double value) => Math.Acos(value);

        /// <summary>
        /// Rounds midpoint-to-even and throws OverflowException outside −32768 to 32767.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static short ToShort(double value) => Convert.ToInt16(value);


        /// <summary>
        /// Casts each object argument to its SolidWorks or scanner type before forwarding it. A
        /// wrong type throws InvalidCastException before any transform is applied.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ApplyDragTransform(
          object scanner,
          object model,
          object assembly,
          object component,
          double x,
          double y,
          double z,
          double angle)
        {
            ((global::AssemblyDependencies.DependencyScanner) scanner).ApplyComponentDragTransform((ModelDoc2) model, (AssemblyDoc) assembly, (Component2) component, x, y, z, angle);
        }



        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResetView() => global::Flags.SessionCloser.RunShutdownSequence();

        /// <summary>
        /// A culture-sensitive search that returns −1 when the value is absent.
        /// ApplyChainDimensions uses that −1 to choose its title branch.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int FindIndexOf(object text, object value) => ((string) text).IndexOf((string) value);

        /// <summary>
        /// Called only from the static constructor.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeBindings() => global::Startup5.StaticInitializer.Initialize();
    }
}
