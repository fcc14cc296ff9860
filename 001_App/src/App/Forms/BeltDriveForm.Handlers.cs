/*
 * Event handlers for a form that keep the current plot's body and its start and end bend settings
 * in step with text controls, then refresh the derived result and the gauge. Body and radius edits
 * go through ValidateInputs, which recalculates only when the body factor exceeds 1. Length edits
 * only recolor the fields and repaint. RecalculateResult writes its value into ComponentSlot26,
 * and OnRefreshDisplay reads that text back into the plot. Every handler works on whatever
 * CurrentPlot returns at the time of the call.
 */
using System;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace App.Forms
{
    internal partial class BeltDriveForm : System.Windows.Forms.Form
    {
		private void OnSubmitClick(object c, EventArgs d)
		{
			int e;
			string o;
			// Mode defaults to 1, and two resource strings compared with the trimmed selection
			// pick 2 or 3; if both match, the second check wins.
			e = 1;
			
			if (StringEquals(TrimString(GetControlText(ComponentSlot15)), GetResourceString(49164)))
			{
				e = 2;
			}
			if (StringEquals(TrimString(GetControlText(ComponentSlot15)), GetResourceString(49172)))
			{
				e = 3;
			}
			
			o = (string)TrimString(GetControlText(ComponentSlot01));
			
			// The body is replaced before ValidateInputs so that the recalculation uses the new
			// factor.
			SetBody(CurrentPlot(), new PanelSpec.Body(o, e, Table()));
			
			ValidateInputs();
			UpdateLabels();
		}

		private void OnApplyClick(object c, EventArgs d)
		{
			int e;
			PanelSpec.Body o;
			e = 1;
			
			if (StringEquals(TrimString(GetControlText(ComponentSlot15)), GetResourceString(49164)))
			{
				e = 2;
			}
			if (StringEquals(TrimString(GetControlText(ComponentSlot15)), GetResourceString(49172)))
			{
				e = 3;
			}
			
			((PanelSpec.Body)GetBody(CurrentPlot())).Mode = e;
			
			// Both bends get the same body instance, so a later change to it is seen by both.
			o = (PanelSpec.Body)GetBody(CurrentPlot());
			((ProfileData.BendSettings)CurrentPlot().EndBend).Body = o;
			((ProfileData.BendSettings)CurrentPlot().StartBend).Body = o;
		}

		private void OnLowerBoundChanged(object c, EventArgs d)
		{
			string e;
			double o;
			e = (string)TrimString(GetControlText(ComponentSlot06));
			if (TextLength(e) == 0)
			{
				return;
			}
			o = ParseDouble(e);
			// Blank text or a radius below 3 returns early and keeps the previous radius without
			// any recalculation.
			if (o < 3)
			{
				return;
			}
			((ProfileData.BendSettings)CurrentPlot().StartBend).Radius = o;
			
			ValidateInputs();
			UpdateLabels();
		}

		private void OnThresholdChanged(object c, EventArgs d)
		{
			string e;
			double o;
			e = (string)TrimString(GetControlText(ComponentSlot05));
			if (TextLength(e) == 0)
			{
				return;
			}
			o = ParseDouble(e);
			if (o < 3)
			{
				return;
			}
			((ProfileData.BendSettings)CurrentPlot().EndBend).Radius = o;
			
			ValidateInputs();
			UpdateLabels();
		}

		private void OnLengthChanged(object c, EventArgs d)
		{
			double e;
			
			// Blank or non-numeric text leaves the stored length unchanged; a number is taken
			// without a lower bound.
			string text = (string)TrimString(GetControlText(ComponentSlot11));
			if (TextLength(text) == 0 || !double.TryParse(text, out e))
			{
				return;
			}
			((ProfileData.BendSettings)CurrentPlot().StartBend).Length = e;
			
			UpdateLabels();
			PaintGauge();
		}

		private void OnLimitChanged(object c, EventArgs d)
		{
			double e;
			
			string text = (string)TrimString(GetControlText(ComponentSlot13));
			if (TextLength(text) == 0 || !double.TryParse(text, out e))
			{
				return;
			}
			((ProfileData.BendSettings)CurrentPlot().EndBend).Length = e;
			
			UpdateLabels();
			PaintGauge();
		}
		
		private void UpdateLabels()
		
		{
			double c, d;
			// The limit is 80% of the maximum length: a maximum of 500 gives 400, so a length of
			// 410 turns the field light red and offers the rounded 400 as its only suggestion.
			c = GetMaxLength(CurrentPlot().StartBend) * 0.8;
			
			if (((ProfileData.BendSettings)CurrentPlot().StartBend).Length > c)
			{
				SetBackColor(ComponentSlot11, ColorFromArgb(255, 128, 128));
				ClearItems(GetComboItems(ComponentSlot11));
				AddItem(GetComboItems(ComponentSlot11), RoundValue(c).ToString());
			}
			else
			{
				SetBackColor(ComponentSlot11, WhiteColor());
			}
			
			d = GetMaxLength(CurrentPlot().EndBend) * 0.8;
			
			// This is the same 80% test for the end bend, with d as the suggested value.
			if (((ProfileData.BendSettings)CurrentPlot().EndBend).Length > GetMaxLength(CurrentPlot().EndBend) * 0.8)
			{
				SetBackColor(ComponentSlot13, ColorFromArgb(255, 128, 128));
				ClearItems(GetComboItems(ComponentSlot13));
				AddItem(GetComboItems(ComponentSlot13), RoundValue(d).ToString());
			}
			else
			{
				SetBackColor(ComponentSlot13, WhiteColor());
			}
		}

		private void RecalculateResult(object c, EventArgs d)
        {
            double e, y, x, z;

            // The resource-string suffix is removed before parsing; unparseable text leaves
            // ResultValue and the output unchanged.
            if (!double.TryParse((string)TrimString(ReplaceString(GetControlText(ComponentSlot27), GetResourceString(50108), "")), out e))
            {
                return;
            }
            CurrentPlot().ResultValue = e;

            // This output value is shown only briefly, because z overwrites it at the end of the
            // method.
            SetText(ComponentSlot26, GetOutputValue(CurrentPlot()).ToString());

            y = GetTotalLength(CurrentPlot()) - (((ProfileData.BendSettings)CurrentPlot().StartBend).Radius + ((ProfileData.BendSettings)CurrentPlot().EndBend).Radius) * 0.5;
            x = (((ProfileData.BendSettings)CurrentPlot().StartBend).Radius - ((ProfileData.BendSettings)CurrentPlot().EndBend).Radius) / (2d * System.Math.PI);
            x = x * x;
            // With a total length of 1000 and both radii at 100, y is 900 and x is 0, so z is 0.25
            // × 1800 × factor; a factor of 2 gives 900.
            z = ((PanelSpec.Body)GetBody(CurrentPlot())).Factor * 0.25 * (y + SquareRoot(y * y - 8d * x));

            // The coefficient removes that fraction of z: 0.02 turns 900 into 882 before rounding
            // to two digits.
            z = z - CurrentPlot().Coefficient * z;
            z = RoundToDigits(z, 2);

            SetText(ComponentSlot26, z.ToString());
        }

        private void OnRefreshDisplay(object sender, EventArgs e)
        {
			if (TextLength(TrimString(GetControlText(ComponentSlot26))) == 0)
			{
				return;
			}
			// Emptiness is checked on the trimmed text, but the untrimmed text is parsed.
			CurrentPlot().DisplayValue = ParseDouble(GetControlText(ComponentSlot26));
			
			SetText(ComponentSlot14, GetTotalLength(CurrentPlot()).ToString());
			SetText(StatusLabel, CurrentPlot().Summary.ToString());
			
			PaintGauge();
		}

		private void ValidateInputs()
		
		{
			double c;
			c = ((PanelSpec.Body)GetBody(CurrentPlot())).Factor;
			
			// A factor of 1 or less skips both the recalculation and the gauge repaint.
			if (c <= 1)
			{
				return;
			}
			
			RecalculateResult(null, null);
			
			PaintGauge();
		}

		private void OnEditSettings(object c, EventArgs d)
		{
			SettingsDialog e;
			e = new SettingsDialog(CurrentPlot());
			
			// Settings are applied only on OK, and the result text is set before the coefficient
			// is stored.
			if (e.ShowDialog() == DialogResult.OK)
			{
				SetText(ComponentSlot26, GetControlText(e.ResultBox));
				CurrentPlot().Coefficient = ParseDouble(GetControlText(e.CoefficientBox));
			}
		}

		private void OnExportClick(object c, EventArgs d)
		
		{
			string e;
			e = GetResourceString(50432);
			e = (string)ReplaceText(e, NewLineText(), NewLineText());
			e = (string)ConcatStrings(e, GetResourceString(50486));
			e = (string)ReplaceText(e, NewLineText(), NewLineText());
			e = (string)ConcatStrings(e, GetResourceString(50542));
			
			// The message joins three resource strings and uses a fourth as the caption.
			MessageBox.Show(e, GetResourceString(50592));
		}

		private void OnCanvasPaint(object sender, PaintEventArgs e)
		{
			PaintGauge();
		}

		protected override void OnPaint(PaintEventArgs c)
		{
			// Base painting runs first so that the gauge is drawn over it.
			base.OnPaint(c);
			
			PaintGauge();
		}
	}
}
