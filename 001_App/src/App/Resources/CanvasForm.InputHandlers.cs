using Measurements;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace App.Resources
{
	internal partial class CanvasForm : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleModeChanged(object c, EventArgs d)
		{
			// Radio buttons raise this event on the one being cleared as well, so only a sender
			// that passes this test goes on.
			if (!k4QNsm4RwYOVvJJ9Rxky(c as RadioButton))
			{
				return;
			}
			bool checkState = k4QNsm4RwYOVvJJ9Rxky((RadioButton)ModeSource);
			// The chained assignment keeps both geometries' mirroring in step with the mode
			// source.
			BuildSnapshot().NJ1HCPgOeVa = ((SectionGeometry)BuildSnapshot().bIGHCwsb15a).Mirrored = checkState;
			if (!k4QNsm4RwYOVvJJ9Rxky((RadioButton)GateSource))
			{
				sXygW64wP2mEaKjLLlks(spareSlotL, Y94EAd4RZEB2ijWyxVxW(116242));
			}
			else
			{
				sXygW64wP2mEaKjLLlks(spareSlotL, Y94EAd4RZEB2ijWyxVxW(116230));
			}
			DrawGauges();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleSpeedChanged(object c, EventArgs d)
		{
			try
			{
				// The value is divided by 1000 before it is stored, so an entry of 2500 becomes a
				// Width of 2.5.
				double num = XOqgId4RcrQ4OmQeUEoZ(wsm6u44RDGKrclNDFj6l((Control)SpeedSource));
				((SectionGeometry)BuildSnapshot().FGhHCeIvU3Z).Width = (((SectionGeometry)BuildSnapshot().bIGHCwsb15a).Width = num / 1000.0);
			}
			catch (Exception ex)
			{
				if (logErrors)
				{
					Rq6C2b4wbbUwe32ZkLlF(vDlsak4wEON9kkJn3qg9(ex));
				}
			}
			DrawGauges();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleHeadingChanged(object c, EventArgs d)
		{
			try
			{
				// Degrees are converted to radians, so 90 becomes a Pitch of about 1.5708.
				double num = XOqgId4RcrQ4OmQeUEoZ(wsm6u44RDGKrclNDFj6l((Control)DualToleranceText));
				((SectionGeometry)BuildSnapshot().FGhHCeIvU3Z).Pitch = (((SectionGeometry)BuildSnapshot().bIGHCwsb15a).Pitch = num * Math.PI / 180.0);
			}
			catch (Exception ex)
			{
				if (logErrors)
				{
					Rq6C2b4wbbUwe32ZkLlF(vDlsak4wEON9kkJn3qg9(ex));
				}
			}
			DrawGauges();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleAltitudeChanged(object c, EventArgs d)
		{
			try
			{
				double num = XOqgId4RcrQ4OmQeUEoZ(wsm6u44RDGKrclNDFj6l((Control)AltitudeSource));
				((SectionGeometry)BuildSnapshot().FGhHCeIvU3Z).Height = (((SectionGeometry)BuildSnapshot().bIGHCwsb15a).Height = num);
			}
			catch (Exception ex)
			{
				if (logErrors)
				{
					Rq6C2b4wbbUwe32ZkLlF(vDlsak4wEON9kkJn3qg9(ex));
				}
			}
			DrawGauges();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleOffsetChanged(object c, EventArgs d)
		{
			try
			{
				double num = XOqgId4RcrQ4OmQeUEoZ(wsm6u44RDGKrclNDFj6l((Control)CustomerName));
				((SectionGeometry)BuildSnapshot().FGhHCeIvU3Z).Spacing = (((SectionGeometry)BuildSnapshot().bIGHCwsb15a).Spacing = num);
			}
			catch (Exception ex)
			{
				if (logErrors)
				{
					Rq6C2b4wbbUwe32ZkLlF(vDlsak4wEON9kkJn3qg9(ex));
				}
			}
			DrawGauges();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleResetRequested(object c, EventArgs d)
		{
			// Reset rebuilds from the FGhHCeIvU3Z geometry, not the bIGHCwsb15a one.
			BuildCoilModel((SectionGeometry)BuildSnapshot().FGhHCeIvU3Z);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleBuildRequested(object c, EventArgs d)
		{
			// When the gate box fails this test, the model is built; otherwise only dimension
			// styling is applied.
			if (!k4QNsm4RwYOVvJJ9Rxky((RadioButton)GateSource))
			{
				BuildCoilModel((SectionGeometry)BuildSnapshot().bIGHCwsb15a);
				return;
			}
			ApplyDimensionStyle();
		}
	}
}
