/*
 * Computes an even whole count from the body's Pitch, a Scale and two tooth counts as
 * 2·Scale/Pitch, plus the mean of the counts, plus ((count difference)/2π)²·Pitch/Scale, then
 * derives a length and a remainder from it. The constructor stores both settings, points each at
 * the body, and then sets Scale to the rate times that body's Pitch, so later calculations read
 * one shared body and Scale.
 */
namespace Orbital.Simulation
{
	internal partial class OrbitalPairModel
	{
		internal object PrimaryObject;

		internal object InnerNode;

		internal object OuterNode;

		internal double BaseRate = 30.0;

		internal double StepSize = 0.004;

		internal double Scale = 500.0;

		internal double RoundedValue;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal OrbitalPairModel(PanelSpec.Body body, ProfileData.BendSettings inner, ProfileData.BendSettings outer, double rate)
		{
			InnerNode = inner;
			OuterNode = outer;
			// The body must be non-null, because ScaledRate reads Pitch through PrimaryObject,
			// which LinkNodes leaves unset for a null body; BaseRate must also be assigned before
			// Scale is computed.
			LinkNodes(body);
			BaseRate = rate;
			// With rate 30 and Pitch 12.7, Scale becomes 381.
			Scale = ScaledRate();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal PanelSpec.Body PrimaryBody()
		{
			return (PanelSpec.Body)PrimaryObject;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void LinkNodes(PanelSpec.Body body)
		{
			if (body == null)
			{
				return;
			}
			PrimaryObject = body;
			if (InnerNode != null)
			{
				((ProfileData.BendSettings)InnerNode).BodyObject = body;
			}
			if (OuterNode != null)
			{
				((ProfileData.BendSettings)OuterNode).BodyObject = body;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal double ScaledRate()
		{
			return BaseRate * PrimaryBody().Pitch;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal int CountIterations()
		{
			double difference = (((ProfileData.BendSettings)OuterNode).Teeth - ((ProfileData.BendSettings)InnerNode).Teeth) / (2.0 * System.Math.PI);
			difference *= difference;
			// Example: Scale 500, Pitch 12.7, counts 17 and 34 give 78.74 + 25.5 + 0.19 =
			// 104.42, which becomes 104.
			double count = 2.0 * Scale / PrimaryBody().Pitch;
			count += (((ProfileData.BendSettings)InnerNode).Teeth + ((ProfileData.BendSettings)OuterNode).Teeth) / 2.0;
			count += difference * PrimaryBody().Pitch / Scale;
			// Each call stores the count before integer conversion, to two decimals, for example
			// 104.42.
			RoundedValue = System.Math.Round(count, 2);
			// Convert.ToInt16 rounds to the nearest value, with ties to even, and throws
			// OverflowException outside the short range.
			int result = System.Convert.ToInt16(count);
			// An odd count is raised by one, so 105 becomes 106 and the returned count is even.
			if (result % 2 == 1)
			{
				result++;
			}
			return result;
		}

		internal double Momentum
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Pitch times the even count, for example 12.7 × 104 = 1320.8.
				return PrimaryBody().Pitch * CountIterations();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal double PhaseOffsetSquared()
		{
			// The order of subtraction is the reverse of CountIterations, and squaring cancels it;
			// counts 17 and 34 give about 7.32.
			double difference = (((ProfileData.BendSettings)InnerNode).Teeth - ((ProfileData.BendSettings)OuterNode).Teeth) / (2.0 * System.Math.PI);
			return difference * difference;
		}

		internal double Residual
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The even count minus the mean tooth count, for example 104 − 25.5 = 78.5.
				return CountIterations() - (((ProfileData.BendSettings)InnerNode).Teeth + ((ProfileData.BendSettings)OuterNode).Teeth) * 0.5;
			}
		}
	}
}
