/*
 * Event handlers that copy form input into the Primary and Secondary geometry from BuildSnapshot
 * and then redraw. Each numeric handler parses one text box, scales the value where needed and
 * writes it to both geometries, logging failures when logErrors is set, then calls DrawGauges.
 * Reset and build pass one geometry to BuildCoilModel.
 */
using Measurements;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace App.Resources
{
	internal partial class CanvasForm : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleModeChanged(object sender, EventArgs e)
		{
			// Returns unless the sending option is checked, so a switch between options is handled
			// once rather than also for the option being cleared.
			if (!IsOptionChecked(sender as RadioButton))
			{
				return;
			}
			bool checkState = IsOptionChecked(ModeSource);
			BuildSnapshot().IsExternal = BuildSnapshot().Secondary.Mirrored = checkState;
			if (!IsOptionChecked(GateSource))
			{
				SetTextOf(spareSlotL, GetString(116242));
			}
			else
			{
				SetTextOf(spareSlotL, GetString(116230));
			}
			DrawGauges();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleSpeedChanged(object sender, EventArgs e)
		{
			try
			{
				double num = ParseNumber(GetText(SpeedSource));
				// Input is divided by 1000, so typing 2500 stores a Width of 2.5.
				BuildSnapshot().Primary.Width = (BuildSnapshot().Secondary.Width = num / 1000.0);
			}
			catch (Exception ex)
			{
				// On a parse failure the stored values stay as they were, but the gauges are still
				// redrawn below.
				if (logErrors)
				{
					WriteLog(DescribeError(ex));
				}
			}
			DrawGauges();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleHeadingChanged(object sender, EventArgs e)
		{
			try
			{
				double num = ParseNumber(GetText(DualToleranceText));
				// Degrees become radians, so 90 stores a Pitch of about 1.5708.
				BuildSnapshot().Primary.Pitch = (BuildSnapshot().Secondary.Pitch = num * Math.PI / 180.0);
			}
			catch (Exception ex)
			{
				if (logErrors)
				{
					WriteLog(DescribeError(ex));
				}
			}
			DrawGauges();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleAltitudeChanged(object sender, EventArgs e)
		{
			try
			{
				double num = ParseNumber(GetText(AltitudeSource));
				BuildSnapshot().Primary.Height = (BuildSnapshot().Secondary.Height = num);
			}
			catch (Exception ex)
			{
				if (logErrors)
				{
					WriteLog(DescribeError(ex));
				}
			}
			DrawGauges();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleOffsetChanged(object sender, EventArgs e)
		{
			try
			{
				double num = ParseNumber(GetText(CustomerName));
				BuildSnapshot().Primary.Spacing = (BuildSnapshot().Secondary.Spacing = num);
			}
			catch (Exception ex)
			{
				if (logErrors)
				{
					WriteLog(DescribeError(ex));
				}
			}
			DrawGauges();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleResetRequested(object sender, EventArgs e)
		{
			// Reset rebuilds from the Primary geometry, not the Secondary one.
			BuildCoilModel(BuildSnapshot().Primary);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleBuildRequested(object sender, EventArgs e)
		{
			// With the gate option unchecked, the model is built from Secondary; otherwise only
			// ApplyDimensionStyle runs.
			if (!IsOptionChecked(GateSource))
			{
				BuildCoilModel(BuildSnapshot().Secondary);
				return;
			}
			ApplyDimensionStyle();
		}
	}
}
