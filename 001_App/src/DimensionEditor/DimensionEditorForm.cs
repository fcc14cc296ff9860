/*
 * A Windows Forms dialog takes numbers typed into its text and combo boxes and writes them into
 * the current Orbital.OrbitSolver model and its two Sectors.SectorCalculator points. It then
 * writes values computed from that model back into other controls. Editing a phase box sets a
 * point's SectorCount, which can trigger CalculateResult; CalculateResult writes resultBox, and
 * that write runs ResultBox_TextChanged, which sets Velocity and fills the periods and output
 * boxes. Two further methods take a SolidWorks ModelDoc2 and set named dimensions from
 * RatingParameters values, each divided by 1000. Most of the remaining members are static wrappers
 * that cast object arguments and forward one library call.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace DimensionEditor
{
	internal partial class DimensionEditorForm : Form
	{
		/// <summary>
		/// text01 through text59 hold strings fetched from the string table by numeric id in the
		/// constructor; they are typed object, so every use must cast.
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
		private object statusField1;
		private object statusField2;
		private object statusField3;
		/// <summary>
		/// Loaded from the string table and passed with InputControls to ShowControlsDialog when
		/// the form closes.
		/// </summary>
		private object settingsName;
		/// <summary>
		/// The pens and brushes are built once per form from DefaultLineColor, GuideColor and
		/// HighlightColor; outlinePen and textBrush share the same black.
		/// </summary>
		private object outlinePen;
		private object guidePen;
		private object highlightPen;
		private object textBrush;
		private object guideBrush;
		private int state1;
		private int state2;
		private int state3;
		/// <summary>
		/// text60 through text84 are further string-table entries assigned in the constructor after
		/// the drawing objects.
		/// </summary>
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
		private object text76;
		private object text77;
		private object text78;
		private object text79;
		private object text80;
		private object text81;
		private object text82;
		private object text83;
		private object text84;
		/// <summary>
		/// Disposed through DisposeObject in Dispose, but only when disposing is true and the field
		/// is non-null.
		/// </summary>
		private object components;
		private object inputControl1;
		private object control01;
		private object control02;
		private object control03;
		/// <summary>
		/// Its trimmed text becomes SectorCount on the model's SecondPoint once it parses to 3 or
		/// more.
		/// </summary>
		private object lowerPhaseBox;
		/// <summary>
		/// Its trimmed text becomes SectorCount on the model's FirstPoint once it parses to 3 or
		/// more.
		/// </summary>
		private object upperPhaseBox;
		private object control04;
		private object control05;
		private object control06;
		private object control07;
		/// <summary>
		/// Supplies Offset for FirstPoint; UpdateScaleLimits tints it and replaces its items when
		/// Offset is over the limit.
		/// </summary>
		private object upperScaleCombo;
		private object control08;
		private object lowerScaleCombo;
		/// <summary>
		/// Shows CountModelPeriods after each non-empty change to resultBox.
		/// </summary>
		private object periodsBox;
		private object inputControl2;
		private object control09;
		private object control10;
		/// <summary>
		/// Receives focus through FocusMainControl.
		/// </summary>
		internal object MainControl;
		private object control11;
		/// <summary>
		/// Shows model.RoundedValue after resultBox changes.
		/// </summary>
		private object resultOutput;
		private object control12;
		/// <summary>
		/// CalculateResult and ConfigureButton_Click write this box, and each write that changes
		/// its text runs ResultBox_TextChanged synchronously.
		/// </summary>
		private object resultBox;
		/// <summary>
		/// Its text, minus one looked-up substring and trimmed, becomes the model's Distance in
		/// CalculateResult.
		/// </summary>
		private object multiplierBox;
		private object control13;
		private object control14;
		private object control15;
		internal object AuxiliaryControl1;
		internal object AuxiliaryControl2;
		internal object AuxiliaryControl3;
		private object control16;
		private object control17;

		/// <summary>
		/// ResetCache runs first, then every string field and drawing object is assigned. All of
		/// that happens before RegisterInstance and InitializeComponent, so they find the fields
		/// already filled.
		/// </summary>
		internal DimensionEditorForm()
		{
			ResetCache();
			this.text01 = LookupString(23400);
			this.text02 = LookupString(52652);
			this.text03 = LookupString(53168);
			this.text04 = LookupString(53300);
			this.text05 = LookupString(53392);
			this.text06 = LookupString(53484);
			this.text07 = LookupString(53536);
			this.text08 = LookupString(53780);
			this.text09 = LookupString(53912);
			this.text10 = LookupString(53964);
			this.text11 = LookupString(54032);
			this.text12 = LookupString(54100);
			this.text13 = LookupString(54280);
			this.text14 = LookupString(54332);
			this.text15 = LookupString(54384);
			this.text16 = LookupString(54412);
			this.text17 = LookupString(54440);
			this.text18 = LookupString(54468);
			this.text19 = LookupString(54496);
			this.text20 = LookupString(54652);
			this.text21 = LookupString(50930);
			this.text22 = LookupString(50958);
			this.text23 = LookupString(54784);
			this.text24 = LookupString(54812);
			this.text25 = LookupString(54840);
			this.text26 = LookupString(54932);
			this.text27 = LookupString(55088);
			this.text28 = LookupString(55268);
			this.text29 = LookupString(55296);
			this.text30 = LookupString(55348);
			this.text31 = LookupString(55400);
			this.text32 = LookupString(55596);
			this.text33 = LookupString(55816);
			this.text34 = LookupString(56036);
			this.text35 = LookupString(56128);
			this.text36 = LookupString(56196);
			this.text37 = LookupString(56264);
			this.text38 = LookupString(56332);
			this.text39 = LookupString(56384);
			this.text40 = LookupString(56436);
			this.text41 = LookupString(49274);
			this.text42 = LookupString(49342);
			this.text43 = LookupString(56488);
			this.text44 = LookupString(56556);
			this.text45 = LookupString(56608);
			this.text46 = LookupString(56660);
			this.text47 = LookupString(56688);
			this.text48 = LookupString(56716);
			this.text49 = LookupString(56744);
			this.text50 = LookupString(56772);
			this.text51 = LookupString(56800);
			this.text52 = LookupString(56852);
			this.text53 = LookupString(56880);
			this.text54 = LookupString(49926);
			this.text55 = LookupString(49978);
			this.text56 = LookupString(57012);
			this.text57 = LookupString(57040);
			this.text58 = LookupString(57068);
			this.text59 = LookupString(57248);
			this.settingsName = LookupString(57300);
			// Only DefaultLineColor, GuideColor and HighlightColor feed the drawing objects,
			// giving black, gray and red.
			this.outlinePen = new Pen(DefaultLineColor());
			this.guidePen = new Pen(GuideColor());
			this.highlightPen = new Pen(HighlightColor());
			this.textBrush = new SolidBrush(DefaultLineColor());
			this.guideBrush = new SolidBrush(GuideColor());
			this.text60 = LookupString(57310);
			this.text61 = LookupString(57378);
			this.text62 = LookupString(57430);
			this.text63 = LookupString(57482);
			this.text64 = LookupString(57534);
			this.text65 = LookupString(57586);
			this.text66 = LookupString(57638);
			this.text67 = LookupString(57706);
			this.text68 = LookupString(57798);
			this.text69 = LookupString(57850);
			this.text70 = LookupString(57902);
			this.text71 = LookupString(57954);
			this.text72 = LookupString(58006);
			this.text73 = LookupString(58058);
			this.text74 = LookupString(58110);
			this.text75 = LookupString(58162);
			this.text76 = LookupString(58214);
			this.text77 = LookupString(58266);
			this.text78 = LookupString(58318);
			this.text79 = LookupString(58370);
			this.text80 = LookupString(47498);
			this.text81 = LookupString(58422);
			this.text82 = LookupString(47618);
			this.text83 = LookupString(58474);
			this.text84 = LookupString(47738);
			RegisterInstance(this);
			this.InitializeComponent();
		}

		/// <summary>
		/// The executable folder and a looked-up suffix are joined with nothing inserted between
		/// them, so any separator has to come from the suffix.
		/// </summary>
		private string SettingsFilePath
		{
			get
			{
				return (string)ConcatTwoStrings(GetBasePath(), LookupString(58526));
			}
		}

		private void FocusMainControl(object sender, EventArgs e)
		{
			FocusControl(this.MainControl);
		}

		/// <summary>
		/// The nine input controls and settingsName go to ShowControlsDialog; its bool result is
		/// ignored and the close is never cancelled here.
		/// </summary>
		private void DimensionEditorForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			ShowControlsDialog(this.InputControls, this.settingsName);
		}

		/// <summary>
		/// A new nine-element array is built on every read, in a fixed order from inputControl1 to
		/// periodsBox. A field that holds a non-Control object throws InvalidCastException, while a
		/// null field stays null in its slot.
		/// </summary>
		private Control[] InputControls
		{
			get
			{
				Control[] controls = new Control[9];
				controls[0] = (Control)this.inputControl1;
				controls[1] = (Control)this.inputControl2;
				controls[2] = (Control)this.upperPhaseBox;
				controls[3] = (Control)this.lowerPhaseBox;
				controls[4] = (Control)this.upperScaleCombo;
				controls[5] = (Control)this.lowerScaleCombo;
				controls[6] = (Control)this.multiplierBox;
				controls[7] = (Control)this.resultBox;
				controls[8] = (Control)this.periodsBox;
				return controls;
			}
		}

		private void UpperPhaseBox_TextChanged(object sender, EventArgs e)
		{
			string text = (string)TrimText(GetControlText(this.upperPhaseBox));
			if (GetTextLength(text) == 0)
			{
				return;
			}
			double value = ParseDouble(text);
			// Values below 3 are dropped, so typing "2" on the way to "24" leaves SectorCount
			// unchanged until the second digit arrives.
			if (value < 3.0)
			{
				return;
			}
			((Sectors.SectorCalculator)GetCurrentModel().FirstPoint).SectorCount = value;
			// RecalculateIfNeeded runs first so that the limits below are checked against the
			// updated model.
			RecalculateIfNeeded();
			UpdateScaleLimits();
		}

		/// <summary>
		/// Same flow as UpperPhaseBox_TextChanged, but the value goes to SecondPoint.
		/// </summary>
		private void LowerPhaseBox_TextChanged(object sender, EventArgs e)
		{
			string text = (string)TrimText(GetControlText(this.lowerPhaseBox));
			if (GetTextLength(text) == 0)
			{
				return;
			}
			double value = ParseDouble(text);
			if (value < 3.0)
			{
				return;
			}
			((Sectors.SectorCalculator)GetCurrentModel().SecondPoint).SectorCount = value;
			RecalculateIfNeeded();
			UpdateScaleLimits();
		}

		/// <summary>
		/// The length is tested on the trimmed text, and text that does not parse as a number
		/// leaves the curve untouched.
		/// </summary>
		private void UpperScaleCombo_TextChanged(object sender, EventArgs e)
		{
			string text = (string)TrimText(GetControlText(this.upperScaleCombo));
			double value;
			if (GetTextLength(text) == 0 || !double.TryParse(text, out value))
			{
				return;
			}
			((Sectors.SectorCalculator)GetCurrentModel().FirstPoint).Offset = value;
			UpdateScaleLimits();
			RedrawPreview();
		}

		/// <summary>
		/// Same flow as UpperScaleCombo_TextChanged, but for SecondPoint and the lower combo.
		/// </summary>
		private void LowerScaleCombo_TextChanged(object sender, EventArgs e)
		{
			string text = (string)TrimText(GetControlText(this.lowerScaleCombo));
			double value;
			if (GetTextLength(text) == 0 || !double.TryParse(text, out value))
			{
				return;
			}
			((Sectors.SectorCalculator)GetCurrentModel().SecondPoint).Offset = value;
			UpdateScaleLimits();
			RedrawPreview();
		}

		/// <summary>
		/// Each point's limit is 0.8 times its ExcessOverLimit. An Offset strictly above the limit
		/// turns the combo light red (255, 128, 128) and replaces its items with the rounded limit;
		/// otherwise the combo goes back to white. For example, excess 10 gives limit 8, so Offset
		/// 9 turns red with the single item "8", while Offset 8 stays white.
		/// </summary>
		private void UpdateScaleLimits()
		{
			double upperLimit = ComputeCurveExcess(GetCurrentModel().FirstPoint) * 0.8;
			if (((Sectors.SectorCalculator)GetCurrentModel().FirstPoint).Offset > upperLimit)
			{
				SetBackColor(this.upperScaleCombo, MakeColor(255, 128, 128));
				ClearComboItems(GetComboItems(this.upperScaleCombo));
				// RoundValue rounds half to even, so a limit of 2.5 is offered as "2" and 3.5 as
				// "4".
				AddComboItem(GetComboItems(this.upperScaleCombo), RoundValue(upperLimit).ToString());
			}
			else
			{
				SetBackColor(this.upperScaleCombo, DefaultBackColor());
			}
			double lowerLimit = ComputeCurveExcess(GetCurrentModel().SecondPoint) * 0.8;
			if (((Sectors.SectorCalculator)GetCurrentModel().SecondPoint).Offset > lowerLimit)
			{
				SetBackColor(this.lowerScaleCombo, MakeColor(255, 128, 128));
				ClearComboItems(GetComboItems(this.lowerScaleCombo));
				AddComboItem(GetComboItems(this.lowerScaleCombo), RoundValue(lowerLimit).ToString());
			}
			else
			{
				SetBackColor(this.lowerScaleCombo, DefaultBackColor());
			}
		}

		/// <summary>
		/// The multiplier is read first, and if it does not parse, the method returns before the
		/// model changes. Otherwise Distance is set and the scale is shown. The rest uses p =
		/// period count, n1 and n2 = the SectorCounts, N = NominalSize and t = Tolerance: offset =
		/// p − (n1+n2)/2, spread = ((n1−n2)/2π)², and the result is N/4·(offset + √(offset² −
		/// 8·spread))·(1 − t), rounded to 2 digits.
		/// </summary>
		private void CalculateResult(object sender, EventArgs e)
		{
			Orbital.OrbitSolver model = GetCurrentModel();
			double multiplier;
			if (!double.TryParse((string)TrimText(ReplaceText(GetControlText(this.multiplierBox), LookupString(58566), "")), out multiplier))
			{
				return;
			}
			model.Distance = multiplier;
			// When this text differs from the current one, ResultBox_TextChanged runs at once and
			// sets Velocity from the scale. CountModelPeriods on the next line therefore sees that
			// Velocity.
			SetControlText(this.resultBox, GetModelScale(model).ToString());
			// Worked example: with n1 = n2 = 20 and 60 periods, offset is 60 − 20 = 40 and spread
			// is 0.
			double offset = CountModelPeriods(model) - (((Sectors.SectorCalculator)model.FirstPoint).SectorCount + ((Sectors.SectorCalculator)model.SecondPoint).SectorCount) * 0.5;
			double spread = (((Sectors.SectorCalculator)model.FirstPoint).SectorCount - ((Sectors.SectorCalculator)model.SecondPoint).SectorCount) / (2.0 * Math.PI);
			spread *= spread;
			// Continuing the example, the root is √1600 = 40, so with NominalSize 2 baseResult is
			// 2·0.25·80 = 40. A negative value under the root makes Math.Sqrt return NaN.
			double baseResult = ((Rating.RatingParameters)GetModelOwner(model)).NominalSize * 0.25 * (offset + SquareRoot(offset * offset - 8.0 * spread));
			// Tolerance acts as a fraction: 0.01 turns 40 into 39.6.
			double result = baseResult - model.Tolerance * baseResult;
			result = RoundToDigits(result, 2);
			SetControlText(this.resultBox, result.ToString());
		}

		/// <summary>
		/// Trimmed-empty text is ignored; otherwise the raw text is parsed with ParseDouble, which
		/// throws on non-numeric input.
		/// </summary>
		private void ResultBox_TextChanged(object sender, EventArgs e)
		{
			if (GetTextLength(TrimText(GetControlText(this.resultBox))) == 0)
			{
				return;
			}
			double value = ParseDouble(GetControlText(this.resultBox));
			Orbital.OrbitSolver model = GetCurrentModel();
			// Velocity never drops below the mean ChordLength of the two points. With chords 4 and
			// 6 the floor is 5, so entering 3 stores 5.
			model.Velocity = MaxValue(value, GetSinRatio(model.FirstPoint) * 0.5 + GetSinRatio(model.SecondPoint) * 0.5);
			SetControlText(this.periodsBox, CountModelPeriods(model).ToString());
			SetControlText(this.resultOutput, model.RoundedValue.ToString());
			RedrawPreview();
		}

		/// <summary>
		/// CalculateResult and the redraw run only when NominalSize is not at most 1. Because the
		/// test is written as a negation, a NaN NominalSize also passes.
		/// </summary>
		private void RecalculateIfNeeded()
		{
			double basePremium = ((Rating.RatingParameters)GetModelOwner(GetCurrentModel())).NominalSize;
			if (!(basePremium <= 1.0))
			{
				CalculateResult(null, null);
				RedrawPreview();
			}
		}

		/// <summary>
		/// The dialog is built on the current model. Nothing changes unless it returns OK.
		/// </summary>
		private void ConfigureButton_Click(object sender, EventArgs e)
		{
			Dialogs.ConfigForm dialog = new Dialogs.ConfigForm(GetCurrentModel());
			if (ShowFormDialog(dialog) != DialogResult.OK)
			{
				return;
			}
			// The resultBox write runs ResultBox_TextChanged before Tolerance is updated on the
			// next line, so Velocity is computed under the old tolerance.
			SetControlText(this.resultBox, GetControlText(dialog.ScrollPanel));
			GetCurrentModel().Tolerance = ParseDouble(GetControlText(dialog.TargetControl));
		}

		private void PreviewPanel_Paint(object sender, PaintEventArgs e)
		{
			RedrawPreview();
		}

		/// <summary>
		/// The base call runs first so that Paint subscribers draw before RedrawPreview.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			RedrawPreview();
		}

		/// <summary>
		/// Draws a repeating pattern of a 10-pixel dash, a 3-pixel gap, a 3-pixel dot and another
		/// 3-pixel gap along row y, cutting the last piece at end. Each pass moves start forward by
		/// 19, so the loop always finishes. For start 0 and end 20 it draws 0–10 and 13–16, then a
		/// cut dash from 19 to 20, and stops because that dash ends exactly at end.
		/// </summary>
		private void DrawDashDotLine(Graphics graphics, Pen pen, int start, int end, int y)
		{
			while (true)
			{
				int dashEnd = start + 10;
				if (dashEnd > end)
				{
					dashEnd = end;
				}
				DrawLine2(graphics, pen, start, y, dashEnd, y);
				if (dashEnd == end)
				{
					return;
				}
				// No dot is drawn when the gap after the dash reaches or passes end.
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
				DrawLine2(graphics, pen, dotStart, y, dotEnd, y);
				// The next dash begins after a 3-pixel gap following the dot.
				start = dotEnd + 3;
				if (start > end)
				{
					return;
				}
			}
		}

		/// <summary>
		/// Passed as the configuration argument to every SetSystemValue2 call in
		/// ApplyRateDimensions.
		/// </summary>
		private int ThisConfigurationOption
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// Edits FirstPoint; EditLowerCurve_Click does the same for SecondPoint.
		/// </summary>
		private void EditUpperCurve_Click(object sender, EventArgs e)
		{
			this.EditCurve((Sectors.SectorCalculator)GetCurrentModel().FirstPoint);
		}

		private void EditLowerCurve_Click(object sender, EventArgs e)
		{
			this.EditCurve((Sectors.SectorCalculator)GetCurrentModel().SecondPoint);
		}

		/// <summary>
		/// Values from RatingParameters are divided by 1000, and the curve's SectorCount n is used
		/// as the phase. The model is rebuilt and all relations are deleted before any dimension is
		/// written. The height starts at 0.93 of payout: it becomes 0.95 when NominalSize ≥ 12.7
		/// and Grade is 1, and 0.91 when NominalSize ≤ 12.7 and Grade is above 1. The two cases
		/// exclude each other because they need different Grade values. For example, NominalSize 10
		/// with Grade 2 gives 0.91.
		/// </summary>
		private void ApplyCurveDimensions(ModelDoc2 model, Sectors.SectorCalculator curve)
		{
			Rating.RatingParameters rates = (Rating.RatingParameters)GetModelOwner(GetCurrentModel());
			double baseValue = rates.NominalSize / 1000.0;
			double phase = curve.SectorCount;
			double threshold = rates.Limit / 1000.0;
			double allowance = rates.Reference / 1000.0;
			double payout = rates.BaseValue / 1000.0;
			RebuildModel(model);
			DeleteRelations(model);
			double height = 0.93 * payout;
			if (rates.NominalSize >= 12.7 && rates.Grade == 1)
			{
				height = 0.95 * payout;
			}
			if (rates.NominalSize <= 12.7 && rates.Grade > 1)
			{
				height = 0.91 * payout;
			}
			this.SetDimensionValue(model, height, (string)LookupString(58988));
			// radius = base / sin(π/n). With NominalSize 2 and n = 6, base is 0.002, sin 30° is
			// 0.5, and radius is 0.004.
			double radius = baseValue / SineOf(Math.PI / phase);
			// In the same example, 0.002·(0.54 + 1.732) = 0.004544. Rounding to 3 digits then
			// gives 0.005, because the value is already scaled down by 1000.
			double outerOffset = baseValue * (0.54 + 1.0 / TangentOf(Math.PI / phase));
			outerOffset = RoundToDigits(outerOffset, 3);
			double innerRadius = radius - threshold;
			// The same tangent term is used here, reduced by 1.04 times the allowance and a fixed
			// 0.00076, and then rounded to 3 digits.
			double rootOffset = baseValue * (1.0 / TangentOf(Math.PI / phase)) - 1.04 * allowance - 0.00076;
			rootOffset = RoundToDigits(rootOffset, 3);
			double chamfer = 0.13 * baseValue;
			double baseCopy = baseValue;
			// halfDepth and quarterDepth are half and a quarter of the gap between innerRadius and
			// rootOffset; depthFraction is 0.4 of halfDepth.
			double halfDepth = 0.5 * (innerRadius - rootOffset);
			double quarterDepth = 0.25 * (innerRadius - rootOffset);
			double depthFraction = halfDepth * 0.4;
			double fullAngle = 2.0 * Math.PI / phase;
			double halfAngle = Math.PI / phase;
			double edgeOffset = 0.5025 * threshold + 5e-05;
			// Each angle is a degree formula in n converted to radians. For n = 6, angleA is 45°,
			// angleB about 8.667° and angleC about 6.333°.
			double angleA = (55.0 - 60.0 / phase) * Math.PI / 180.0;
			double offsetASine = 0.8 * threshold * SineOf(angleA);
			double offsetACosine = 0.8 * threshold * CosineOf(angleA);
			double angleB = (18.0 - 56.0 / phase) * Math.PI / 180.0;
			double angleC = (17.0 - 64.0 / phase) * Math.PI / 180.0;
			double offsetX = threshold * (1.3 * CosineOf(angleC) + 0.8 * CosineOf(angleB) - 1.3025) - 5e-05;
			double offsetY = threshold * (1.3 * SineOf(angleC) - 0.8 * SineOf(angleB));
			double phaseCopy = phase;
			double totalHeight = height + halfDepth;
			// height and totalHeight are both written before the null check below, so an early
			// return keeps them and skips every later dimension.
			this.SetDimensionValue(model, totalHeight, (string)LookupString(59014));
			Dimension dimension = (Dimension)model.Parameter((string)LookupString(59050));
			if (dimension == null)
			{
				return;
			}
			double current = dimension.GetValue2("");
			// The stored value is divided by 1000 before it is compared with the radius. If it
			// already matches within 1e-05, the radius write is skipped. The later dimensions
			// are always rewritten, because the relations were deleted above.
			if (!(AbsoluteValue(current / 1000.0 - radius) < 1e-05))
			{
				this.SetDimensionValue(model, radius, (string)LookupString(59072));
			}
			this.SetDimensionValue(model, outerOffset, (string)LookupString(59094));
			this.SetDimensionValue(model, innerRadius, (string)LookupString(59118));
			this.SetDimensionValue(model, rootOffset, (string)LookupString(59142));
			this.SetDimensionValue(model, chamfer, (string)LookupString(59166));
			this.SetDimensionValue(model, baseCopy, (string)LookupString(59190));
			this.SetDimensionValue(model, quarterDepth, (string)LookupString(59214));
			this.SetDimensionValue(model, depthFraction, (string)LookupString(59238));
			this.SetDimensionValue(model, fullAngle, (string)LookupString(59262));
			this.SetDimensionValue(model, halfAngle, (string)LookupString(59286));
			this.SetDimensionValue(model, edgeOffset, (string)LookupString(59310));
			this.SetDimensionValue(model, angleA, (string)LookupString(59334));
			this.SetDimensionValue(model, offsetASine, (string)LookupString(59360));
			this.SetDimensionValue(model, offsetACosine, (string)LookupString(59382));
			this.SetDimensionValue(model, angleB, (string)LookupString(59404));
			this.SetDimensionValue(model, angleC, (string)LookupString(59432));
			this.SetDimensionValue(model, offsetX, (string)LookupString(59458));
			this.SetDimensionValue(model, offsetY, (string)LookupString(59482));
			this.SetDimensionValue(model, phaseCopy, (string)LookupString(59506));
		}

		private void EnablePreview_Click(object sender, EventArgs e)
		{
			this.SetPreviewMode(true);
		}

		private void DisablePreview_Click(object sender, EventArgs e)
		{
			this.SetPreviewMode(false);
		}

		/// <summary>
		/// Seven parameters are set in document system values (each source divided by 1000). The
		/// model is then rebuilt, zoomed to fit, and passed through ReloadModelCache. After that
		/// the title is tested for two looked-up substrings, and only the first match acts. A
		/// branch rewrites its dimensions only when its controlling parameter differs from the
		/// target by more than 0.001 after dividing by 1000.
		/// </summary>
		private ModelDoc2 ApplyRateDimensions(ModelDoc2 model)
		{
			Rating.RatingParameters rates = (Rating.RatingParameters)GetModelOwner(GetCurrentModel());
			Dimension dimension = (Dimension)model.Parameter((string)LookupString(58636));
			dimension.SetSystemValue2(rates.NominalSize / 1000.0, this.ThisConfigurationOption);
			dimension = (Dimension)model.Parameter((string)LookupString(58726));
			dimension.SetSystemValue2(rates.BaseValue / 1000.0, this.ThisConfigurationOption);
			dimension = (Dimension)model.Parameter((string)LookupString(59720));
			dimension.SetSystemValue2(rates.Margin / 1000.0, this.ThisConfigurationOption);
			dimension = (Dimension)model.Parameter((string)LookupString(59744));
			dimension.SetSystemValue2(rates.Limit / 1000.0, this.ThisConfigurationOption);
			dimension = (Dimension)model.Parameter((string)LookupString(59768));
			dimension.SetSystemValue2(rates.Coefficient / 1000.0, this.ThisConfigurationOption);
			dimension = (Dimension)model.Parameter((string)LookupString(59792));
			dimension.SetSystemValue2(rates.Reference / 1000.0, this.ThisConfigurationOption);
			dimension = (Dimension)model.Parameter((string)LookupString(59816));
			dimension.SetSystemValue2(GetPartHeight(GetModelOwner(GetCurrentModel())) / 1000.0, this.ThisConfigurationOption);
			RebuildModel(model);
			ZoomToFit(model);
			ReloadModelCache();
			double payout = rates.BaseValue / 1000.0;
			double ceiling = rates.Margin / 1000.0;
			double allowance = rates.Reference / 1000.0;
			if (IndexOfText(model.GetTitle(), LookupString(60568)) != -1)
			{
				// Worked example: BaseValue 20 and Margin 30 give payout 0.02 and ceiling 0.03, so
				// halfSpan is 0.005 and threeQuarterSpan is 0.0075.
				double halfSpan = (ceiling - payout) * 0.5;
				double threeQuarterSpan = (ceiling - payout) * 0.75;
				double start = payout;
				double reducedAllowance = allowance * 0.9;
				dimension = (Dimension)model.Parameter((string)LookupString(59866));
				double current = dimension.GetValue2("");
				if (AbsoluteValue(current / 1000.0 - halfSpan) > 0.001)
				{
					DeleteRelations(model);
					this.SetDimensionValue(model, halfSpan, (string)LookupString(60574));
					this.SetDimensionValue(model, threeQuarterSpan, (string)LookupString(60600));
					this.SetDimensionValue(model, start, (string)LookupString(60626));
					this.SetDimensionValue(model, reducedAllowance, (string)LookupString(60652));
				}
			}
			else if (IndexOfText(model.GetTitle(), LookupString(60676)) != -1)
			{
				// The parameter set from GetPartHeight above is compared with 0.9·allowance; for
				// Reference 5 the target is 0.0045.
				double reducedAllowance = allowance * 0.9;
				double halfCeiling = ceiling * 0.5;
				double halfDifference = ceiling * 0.5 - payout * 0.5;
				dimension = (Dimension)model.Parameter((string)LookupString(59816));
				double current = dimension.GetValue2("");
				if (AbsoluteValue(current / 1000.0 - reducedAllowance) > 0.001)
				{
					// Relations are deleted before these dimensions are written again, the same
					// way as in the first branch.
					DeleteRelations(model);
					this.SetDimensionValue(model, reducedAllowance, (string)LookupString(59816));
					this.SetDimensionValue(model, halfCeiling, (string)LookupString(60682));
					this.SetDimensionValue(model, halfDifference, (string)LookupString(60704));
				}
			}
			// Returns the same document it was given, after changing it in place.
			return model;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				DisposeObject(this.components);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Runs InitializeStaticCaches once, before any static member of the form is used.
		/// </summary>
		static DimensionEditorForm()
		{
			InitializeStaticCaches();
		}

		/// <summary>
		/// Forwards to Bootstrap2.Loader2.DoNothing; the constructor calls it before anything else.
		/// </summary>
		internal static void ResetCache()
		{
			Bootstrap2.Loader2.DoNothing();
		}

		/// <summary>
		/// Returns whatever the string table holds for the id, typed object, so callers cast it to
		/// string.
		/// </summary>
		internal static object LookupString(int id)
		{
			return StringResources.StringTable.GetString(id);
		}

		internal static Color DefaultLineColor()
		{
			return Color.Black;
		}

		internal static Color GuideColor()
		{
			return Color.Gray;
		}

		internal static Color HighlightColor()
		{
			return Color.Red;
		}

		internal static bool FileExists(object path)
		{
			return File.Exists((string)path);
		}

		/// <summary>
		/// string.Concat treats null parts as empty, so a null part adds nothing rather than
		/// throwing.
		/// </summary>
		internal static object ConcatThreeStrings(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		internal static void ReportError(object error)
		{
			DiagnosticsLogging.DiagnosticLogger.ReportNoStack(error);
		}

		internal static object WrapWithFlag(object value, bool flag)
		{
			return TreeXmlExport.TreeExportHelper.LoadTable(value, flag);
		}

		internal static object GetBasePath()
		{
			return AppStorage.UserDataStore.GetExecutableFolder();
		}

		internal static object ConcatTwoStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		internal static object GetControlText(object control)
		{
			return ((Control)control).Text;
		}

		/// <summary>
		/// The cast and Trim throw NullReferenceException for null text.
		/// </summary>
		internal static object TrimText(object text)
		{
			return ((string)text).Trim();
		}

		internal static double ParseDouble(object text)
		{
			return Convert.ToDouble((string)text);
		}

		/// <summary>
		/// Both arguments are cast to string, so this compares character content, not references.
		/// </summary>
		internal static bool AreStringsEqual(object first, object second)
		{
			return (string)first == (string)second;
		}

		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		internal static object GetParentForm(object control)
		{
			// FindForm returns null when the control is not placed on a form.
			return ((Control)control).FindForm();
		}

		internal static void SetFormState(object form, bool state)
		{
			ProcessMonitor.Utilities.AppMonitor.SetTopMost(form, state);
		}

		internal static int FindKeyIndex(object source, object key)
		{
			return SettingsPersistence.SettingsManager.IndexOfKey(source, key);
		}

		internal static bool FocusControl(object control)
		{
			return ((Control)control).Focus();
		}

		/// <summary>
		/// Forwards to SettingsManager.MatchesControlText and returns its result unchanged.
		/// </summary>
		internal static bool ShowControlsDialog(object controls, object name)
		{
			return SettingsPersistence.SettingsManager.MatchesControlText(controls, name);
		}

		internal static object GetTableColumns(object table)
		{
			return ((DataTable)table).Columns;
		}

		internal static object AddTableColumn(object columns, object name, Type type)
		{
			return ((DataColumnCollection)columns).Add((string)name, type);
		}

		internal static object NewTableRow(object table)
		{
			return ((DataTable)table).NewRow();
		}

		internal static object GetTableRows(object table)
		{
			return ((DataTable)table).Rows;
		}

		internal static void AddTableRow(object rows, object row)
		{
			((DataRowCollection)rows).Add((DataRow)row);
		}

		internal static object GetTableRow(object rows, int index)
		{
			return ((DataRowCollection)rows)[index];
		}

		internal static void SetRowValue(object row, int index, object value)
		{
			((DataRow)row)[index] = value;
		}

		/// <summary>
		/// Returns GetPrimaryBody as object; every caller in this form casts it to
		/// Rating.RatingParameters.
		/// </summary>
		internal static object GetModelOwner(object model)
		{
			return ((Orbital.OrbitSolver)model).GetPrimaryBody();
		}

		internal static double GetTotalValue(object model)
		{
			return ((Orbital.OrbitSolver)model).Duration;
		}

		/// <summary>
		/// Each call runs SolveIterations again, so CalculateResult and ResultBox_TextChanged both
		/// recompute it.
		/// </summary>
		internal static int CountModelPeriods(object model)
		{
			return ((Orbital.OrbitSolver)model).SolveIterations();
		}

		internal static double GetSinRatio(object curve)
		{
			return ((Sectors.SectorCalculator)curve).ChordLength;
		}

		internal static double ComputeCurveTangentTerm(object curve)
		{
			return ((Sectors.SectorCalculator)curve).ComputeSectorFactor();
		}

		internal static double ComputeCurveExcess(object curve)
		{
			return ((Sectors.SectorCalculator)curve).ExcessOverLimit();
		}

		internal static void SetControlText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		internal static void ShowControl(object control)
		{
			((Control)control).Show();
		}

		internal static bool IsBuildValid()
		{
			return HostEnvironment.BuildInfo.IsBuildValid();
		}

		internal static void SetModelValue(object model, object owner)
		{
			((Orbital.OrbitSolver)model).AssignPrimaryBody((Rating.RatingParameters)owner);
		}

		internal static int GetTextLength(object text)
		{
			return ((string)text).Length;
		}

		/// <summary>
		/// The three-argument FromArgb sets alpha to 255 and throws ArgumentException for any
		/// component outside 0–255.
		/// </summary>
		internal static Color MakeColor(int red, int green, int blue)
		{
			return Color.FromArgb(red, green, blue);
		}

		internal static void SetBackColor(object control, Color color)
		{
			((Control)control).BackColor = color;
		}

		internal static object GetComboItems(object comboBox)
		{
			return ((ComboBox)comboBox).Items;
		}

		internal static void ClearComboItems(object items)
		{
			((ComboBox.ObjectCollection)items).Clear();
		}

		/// <summary>
		/// Math.Round with no mode rounds midpoints to the nearest even number.
		/// </summary>
		internal static double RoundValue(double value)
		{
			return Math.Round(value);
		}

		internal static int AddComboItem(object items, object item)
		{
			return ((ComboBox.ObjectCollection)items).Add(item);
		}

		/// <summary>
		/// The new modifier hides Control.DefaultBackColor; this version always returns White
		/// instead of the system default.
		/// </summary>
		internal static new Color DefaultBackColor()
		{
			return Color.White;
		}

		internal static double GetModelScale(object model)
		{
			return ((Orbital.OrbitSolver)model).ComputeDistance();
		}

		internal static double SquareRoot(double value)
		{
			return Math.Sqrt(value);
		}

		/// <summary>
		/// Math.Round(value, digits) also rounds midpoints to even and accepts digits only from 0
		/// to 15.
		/// </summary>
		internal static double RoundToDigits(double value, int digits)
		{
			return Math.Round(value, digits);
		}

		internal static double MaxValue(double first, double second)
		{
			return Math.Max(first, second);
		}

		internal static DialogResult ShowFormDialog(object form)
		{
			return ((Form)form).ShowDialog();
		}

		internal static object GetNewLine()
		{
			return Environment.NewLine;
		}

		internal static DialogResult ShowMessage(object text, object caption)
		{
			return MessageBox.Show((string)text, (string)caption);
		}

		internal static int GetControlWidth(object control)
		{
			return ((Control)control).Width;
		}

		internal static int GetControlHeight(object control)
		{
			return ((Control)control).Height;
		}

		internal static float MinSingle(float first, float second)
		{
			return Math.Min(first, second);
		}

		internal static object CreateGraphics3(object control)
		{
			return ((Control)control).CreateGraphics();
		}

		internal static void ClearGraphics(object graphics, Color color)
		{
			((Graphics)graphics).Clear(color);
		}

		/// <summary>
		/// Convert.ToInt32(float) rounds half to even (2.5 gives 2, 3.5 gives 4) and throws
		/// OverflowException outside the Int32 range.
		/// </summary>
		internal static int ToInt(float value)
		{
			return Convert.ToInt32(value);
		}

		internal static void DrawEllipse2(object graphics, object pen, float x, float y, float width, float height)
		{
			((Graphics)graphics).DrawEllipse((Pen)pen, x, y, width, height);
		}

		internal static Color GetBackColor(object control)
		{
			return ((Control)control).BackColor;
		}

		internal static bool AreColorsEqual(Color first, Color second)
		{
			return first == second;
		}

		internal static void DrawArc2(object graphics, object pen, RectangleF rectangle, float startAngle, float sweepAngle)
		{
			((Graphics)graphics).DrawArc((Pen)pen, rectangle, startAngle, sweepAngle);
		}

		internal static object GetFont(object control)
		{
			return ((Control)control).Font;
		}

		internal static void DrawText(object graphics, object text, object font, object brush, float x, float y)
		{
			((Graphics)graphics).DrawString((string)text, (Font)font, (Brush)brush, x, y);
		}

		/// <summary>
		/// Same rounding and overflow rules as ToInt, applied to a double.
		/// </summary>
		internal static int DoubleToInt(double value)
		{
			return Convert.ToInt32(value);
		}

		internal static void DrawLine2(object graphics, object pen, int x1, int y1, int x2, int y2)
		{
			((Graphics)graphics).DrawLine((Pen)pen, x1, y1, x2, y2);
		}

		internal static float IntToSingle(int value)
		{
			return Convert.ToSingle(value);
		}

		internal static bool CheckLauncherState(int value)
		{
			return SolidWorksAutomation2.SolidWorksLauncher.IsVersionAtLeast(value);
		}

		internal static object GetLauncherApp()
		{
			return SolidWorksAutomation2.SolidWorksLauncher.GetApplication();
		}

		internal static bool IsToolbarReady()
		{
			return Toolbar.Support.ToolbarController.cOFbs7a2fyf();
		}

		internal static bool SetLauncherFlag(bool flag)
		{
			return SolidWorksAutomation2.SolidWorksLauncher.IsApplicationReady(flag);
		}

		/// <summary>
		/// The cast to InternalDataCollectionBase lets this count either a DataRowCollection or a
		/// DataColumnCollection.
		/// </summary>
		internal static int GetCollectionCount(object collection)
		{
			return ((InternalDataCollectionBase)collection).Count;
		}

		internal static DialogResult ShowMessageText(object text)
		{
			return MessageBox.Show((string)text);
		}

		internal static object OpenWithLauncher(object value)
		{
			return SolidWorksAutomation2.SolidWorksLauncher.GetActiveDocumentOf(value);
		}

		/// <summary>
		/// The argument must be a string[]; any other array type throws InvalidCastException.
		/// </summary>
		internal static object ConcatStrings(object parts)
		{
			return string.Concat((string[])parts);
		}

		internal static void ZoomToFit(object model)
		{
			((IModelDoc2)model).ViewZoomtofit2();
		}

		internal static double ComputeCurveAdjustedValue(object curve)
		{
			return ((Sectors.SectorCalculator)curve).ComputeAdjustedValue();
		}

		internal static double MinValue(double first, double second)
		{
			return Math.Min(first, second);
		}

		internal static float DoubleToSingle(double value)
		{
			return Convert.ToSingle(value);
		}

		internal static object ScaleStartupState(object state, float factor)
		{
			return ((StartupCache.StartupState)state).SEHxkUchd9(factor);
		}

		/// <summary>
		/// Returns the EditRebuild3 result; the callers in this form ignore it.
		/// </summary>
		internal static bool RebuildModel(object model)
		{
			return ((IModelDoc2)model).EditRebuild3();
		}

		internal static void DeleteRelations(object model)
		{
			((IModelDoc2)model).DeleteAllRelations();
		}

		internal static double SineOf(double value)
		{
			return Math.Sin(value);
		}

		internal static double TangentOf(double value)
		{
			return Math.Tan(value);
		}

		internal static double CosineOf(double value)
		{
			return Math.Cos(value);
		}

		internal static double AbsoluteValue(double value)
		{
			return Math.Abs(value);
		}

		internal static void ApplyRelation(object first, object second, object third)
		{
			DiagnosticsLogging.DiagnosticLogger.ReportMessageWithFormat(first, second, third);
		}

		internal static bool EnsureSolidWorksConnected()
		{
			return SolidWorksAutomation2.SolidWorksLauncher.EnsureAppConnected();
		}

		/// <summary>
		/// Returns ReducedReference, which ApplyRateDimensions divides by 1000 for its last
		/// parameter.
		/// </summary>
		internal static double GetPartHeight(object rates)
		{
			return ((Rating.RatingParameters)rates).ReducedReference;
		}

		/// <summary>
		/// Math.Asin returns NaN for inputs outside −1 to 1; ArcCosine below behaves the same way.
		/// </summary>
		internal static double ArcSine(double value)
		{
			return Math.Asin(value);
		}

		internal static double GetDimensionValue(object dimension)
		{
			return ((IDimension)dimension).Value;
		}

		/// <summary>
		/// SystemValue is the system-unit counterpart of the Value read by GetDimensionValue.
		/// </summary>
		internal static double GetDimensionSystemValue(object dimension)
		{
			return ((IDimension)dimension).SystemValue;
		}

		internal static void EditSketch2(object model)
		{
			((IModelDoc2)model).EditSketch();
		}

		internal static void EditDelete2(object model)
		{
			((IModelDoc2)model).EditDelete();
		}

		internal static bool EditUnsuppress(object model)
		{
			return ((IModelDoc2)model).EditUnsuppress2();
		}

		internal static bool ReadCustomProperty(object first, object second, object third)
		{
			return App.CustomProperties.CustomPropertyReader.sF5YgUsHLbM(first, second, third);
		}

		internal static bool RunPresentationCheck(object first, object second)
		{
			return PptAuthorTools.PresentationAddin.wnFgWEMe3kS(first, second);
		}

		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)exception).Message;
		}

		internal static void SetFolderDescription(object dialog, object description)
		{
			((FolderBrowserDialog)dialog).Description = (string)description;
		}

		internal static DialogResult ShowCommonDialog(object dialog)
		{
			return ((CommonDialog)dialog).ShowDialog();
		}

		internal static object GetSelectedFolder(object dialog)
		{
			return ((FolderBrowserDialog)dialog).SelectedPath;
		}

		internal static void DisposeComponent(object component)
		{
			((Component)component).Dispose();
		}

		/// <summary>
		/// With overwrite false, File.Copy throws IOException if the destination exists.
		/// </summary>
		internal static void CopyFile(object source, object destination, bool overwrite)
		{
			File.Copy((string)source, (string)destination, overwrite);
		}

		internal static object OpenDocumentByPath(object application, object path)
		{
			return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentByPath(application, path);
		}

		internal static void SaveModel(object model)
		{
			((IModelDoc2)model).Save();
		}

		internal static void ZoomIn(object model)
		{
			((IModelDoc2)model).ViewZoomin();
		}

		internal static object FormatRounded(object geometry, object first, object second)
		{
			return ((Geometry.GeometryMath)geometry).FormatRoundedValue((double[])first, (double[])second);
		}

		internal static double ArcCosine(double value)
		{
			return Math.Acos(value);
		}

		/// <summary>
		/// Convert.ToInt16 rounds half to even and throws OverflowException outside −32768 to
		/// 32767.
		/// </summary>
		internal static short ToShort(double value)
		{
			return Convert.ToInt16(value);
		}

		internal static void UnfixComponent2(object assembly)
		{
			((IAssemblyDoc)assembly).UnfixComponent();
		}

		internal static void RotateComponent(object inspector, object model, object assembly, object component, double first, double second, double third, double fourth)
		{
			((ModelTools.AssemblyInspector)inspector).RotateComponentDrag((ModelDoc2)model, (AssemblyDoc)assembly, (Component2)component, first, second, third, fourth);
		}

		internal static bool SelectEntities(object helper, object model, object component, object name, bool append, int mark)
		{
			return ((SheetMetalTools.SheetMetalHelper)helper).SelectComponentEntities((ModelDoc2)model, (Component2)component, (string)name, append, mark);
		}

		internal static void FixComponent2(object assembly)
		{
			((IAssemblyDoc)assembly).FixComponent();
		}

		/// <summary>
		/// Runs UpdateScheduler.RunUpdateLoop; ApplyRateDimensions calls it after the rebuild and
		/// zoom.
		/// </summary>
		internal static void ReloadModelCache()
		{
			Automation.UpdateScheduler.RunUpdateLoop();
		}

		/// <summary>
		/// String.IndexOf(string) is culture-sensitive and returns −1 when the value is absent,
		/// which is what ApplyRateDimensions tests.
		/// </summary>
		internal static int IndexOfText(object text, object value)
		{
			return ((string)text).IndexOf((string)value);
		}

		internal static void DisposeObject(object value)
		{
			((IDisposable)value).Dispose();
		}

		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		internal static void SuspendControlLayout2(object control)
		{
			((Control)control).SuspendLayout();
		}

		internal static void SetAutoScroll(object control, bool value)
		{
			((ScrollableControl)control).AutoScroll = value;
		}

		internal static object GetChildControls(object control)
		{
			return ((Control)control).Controls;
		}

		internal static void AddChildControl(object controls, object control)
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

		internal static void SetControlSize(object control, Size size)
		{
			((Control)control).Size = size;
		}

		internal static void SetTabIndex(object control, int index)
		{
			((Control)control).TabIndex = index;
		}

		/// <summary>
		/// Each call adds another subscription, so calling it twice runs the handler twice per
		/// click.
		/// </summary>
		internal static void AddClickHandler(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}

		internal static void SetBackgroundImageLayout(object control, ImageLayout layout)
		{
			((Control)control).BackgroundImageLayout = layout;
		}

		internal static void SetFlatStyle(object button, FlatStyle style)
		{
			((ButtonBase)button).FlatStyle = style;
		}

		internal static object GetResourceImage1()
		{
			return swtoolbar.Properties.Resources.JAWbpdl1Fdi();
		}

		internal static void SetButtonImage(object button, object image)
		{
			((ButtonBase)button).Image = (Image)image;
		}

		internal static void SetControlTag(object control, object tag)
		{
			((Control)control).Tag = tag;
		}

		internal static void SetTextImageRelation(object button, TextImageRelation relation)
		{
			((ButtonBase)button).TextImageRelation = relation;
		}

		internal static void SetUseVisualStyleBackColor(object button, bool value)
		{
			((ButtonBase)button).UseVisualStyleBackColor = value;
		}

		internal static object GetResourceImage2()
		{
			return swtoolbar.Properties.Resources.sBnbqm7cgLv();
		}

		internal static object GetResourceImage3()
		{
			return swtoolbar.Properties.Resources.tfGbq6jqXw2();
		}

		internal static object GetResourceImage4()
		{
			return swtoolbar.Properties.Resources.hQobpP4kKEs();
		}

		internal static void SetAutoSize(object control, bool value)
		{
			((Control)control).AutoSize = value;
		}

		internal static void SetControlFont(object control, object font)
		{
			((Control)control).Font = (Font)font;
		}

		internal static void SetLinkTabStop(object label, bool value)
		{
			((LinkLabel)label).TabStop = value;
		}

		internal static void AddTextChangedHandler(object control, object handler)
		{
			((Control)control).TextChanged += (EventHandler)handler;
		}

		internal static void SetFormattingEnabled(object control, bool value)
		{
			((ListControl)control).FormattingEnabled = value;
		}

		internal static void SetItemHeight(object comboBox, int height)
		{
			((ComboBox)comboBox).ItemHeight = height;
		}

		internal static void AddComboItems(object items, object values)
		{
			((ComboBox.ObjectCollection)items).AddRange((object[])values);
		}

		internal static void AddSelectedIndexChangedHandler(object comboBox, object handler)
		{
			((ComboBox)comboBox).SelectedIndexChanged += (EventHandler)handler;
		}

		internal static void SetImageAlign(object button, ContentAlignment alignment)
		{
			((ButtonBase)button).ImageAlign = alignment;
		}

		internal static void SetAnchor(object control, AnchorStyles anchor)
		{
			((Control)control).Anchor = anchor;
		}

		internal static void AddPaintHandler(object control, object handler)
		{
			((Control)control).Paint += (PaintEventHandler)handler;
		}

		internal static void SetReadOnly(object textBox, bool value)
		{
			((TextBoxBase)textBox).ReadOnly = value;
		}

		internal static Color SilverColor()
		{
			return Color.Silver;
		}

		internal static void SetForeColor(object control, Color color)
		{
			((Control)control).ForeColor = color;
		}

		internal static void SetAutoScaleDimensions(object control, SizeF dimensions)
		{
			((ContainerControl)control).AutoScaleDimensions = dimensions;
		}

		internal static void SetAutoScaleMode(object control, AutoScaleMode mode)
		{
			((ContainerControl)control).AutoScaleMode = mode;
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

		internal static void AddFormClosingHandler(object form, object handler)
		{
			((Form)form).FormClosing += (FormClosingEventHandler)handler;
		}

		internal static void AddLoadHandler(object form, object handler)
		{
			((Form)form).Load += (EventHandler)handler;
		}

		/// <summary>
		/// ResumeLayout(true) runs any layout postponed since the matching SuspendLayout.
		/// </summary>
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		internal static void PerformControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}

		internal static void ResumeControlLayout2(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		/// <summary>
		/// Called only from the static constructor.
		/// </summary>
		internal static void InitializeStaticCaches()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
