using System;
using System.Data;

namespace PanelSpec
{
	// The chain/belt size the designer works on (the class is in no file; written from the callers in App/Forms'
	// BeltDriveForm pieces and Orbital.Simulation.OrbitalPairModel): one row of the size table, found by its name.
	internal class Body
	{
		internal string Code;
		internal int Mode = 1;
		internal double Pitch, RollerDiameter, InnerWidth, PlateHeight, Thickness, TransversePitch, Width, Height, Depth, Length, Offset, Value;
		internal int Count = 1, Strands = 1;
		internal object ChainNumber;

		internal Body(string code, int mode, DataTable table)
		{
			Code = code;
			Mode = mode;
			Strands = mode;
			Count = mode;
			DataRow row = null;
			if (table != null)
				foreach (DataRow r in table.Rows)
					if (table.Columns.Count > 0 && string.Equals(Convert.ToString(r[0]).Trim(), code, StringComparison.OrdinalIgnoreCase)) { row = r; break; }
			ChainNumber = code;
			if (row == null) return;
			Pitch = Read(row, nameof(Pitch)); RollerDiameter = Read(row, nameof(RollerDiameter)); InnerWidth = Read(row, nameof(InnerWidth));
			PlateHeight = Read(row, nameof(PlateHeight)); Thickness = Read(row, nameof(Thickness)); TransversePitch = Read(row, nameof(TransversePitch));
			Width = Read(row, nameof(Width)); Height = Read(row, nameof(Height)); Depth = Read(row, nameof(Depth)); Length = Read(row, nameof(Length));
			Offset = Read(row, nameof(Offset)); Value = Read(row, nameof(Value));
			if (row.Table.Columns.Contains(nameof(ChainNumber))) ChainNumber = row[nameof(ChainNumber)];
		}

		private static double Read(DataRow row, string column)
		{
			if (!row.Table.Columns.Contains(column) || row[column] == DBNull.Value) return 0;
			double.TryParse(Convert.ToString(row[column]), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double v);
			return v;
		}

		// Multi-strand chains take Mode strands; the factor the centre-distance formula scales by is the pitch.
		internal double Factor => Pitch;
		internal double FirstDimension => Pitch;
		internal double SecondDimension => RollerDiameter;
		internal double ThirdDimension => InnerWidth;
		internal double FourthDimension => PlateHeight;
	}
}

namespace ProfileData
{
	// One wheel (sprocket) of the drive: its tooth count on the shared chain size (the class is in no file).
	internal class BendSettings
	{
		internal object BodyObject;
		internal double Teeth;
		internal double Length;

		internal BendSettings(PanelSpec.Body body, double count)
		{
			BodyObject = body;
			Teeth = count;
		}

		internal PanelSpec.Body Body { get => (PanelSpec.Body)BodyObject; set => BodyObject = value; }
		internal double Radius { get => Teeth; set => Teeth = value; }
		internal double InputValue => Teeth;
		internal double ToothCount => Teeth;
		internal double Size => Teeth;
		// The bore (Length, in mm) the user asks for.
		internal double BoreDiameter => Length;
		internal double Limit => Length;
		// Largest hub diameter: pitch · cot(180° / teeth) − 1.04 · plate height − 0.76.
		internal double HubLimit => Body.Pitch / Math.Tan(Math.PI / Teeth) - 1.04 * Body.PlateHeight - 0.76;
		internal double Count => Teeth;
		// Pitch diameter: pitch / sin(180° / teeth).
		internal double PitchDiameter => Body.Pitch / Math.Sin(Math.PI / Teeth);
		internal double BendDiameter => PitchDiameter;
		internal double ResultValue => Math.Round(PitchDiameter, 2);
		// Tip diameter: pitch · (0.54 + cot(180° / teeth)).
		internal double GetScaledValue() => Body.Pitch * (0.54 + 1.0 / Math.Tan(Math.PI / Teeth));
		// Root diameter: pitch diameter less the roller.
		internal double GetBaseValue() => PitchDiameter - Body.RollerDiameter;
		internal double GetTotal() => GetScaledValue() + Body.RollerDiameter;
	}
}

namespace Orbital.Simulation
{
	internal partial class OrbitalPairModel
	{
		internal double Coefficient;
		internal object StartBend => InnerNode;
		internal object First => InnerNode;
		internal object FirstSettings => InnerNode;
		internal object EndBend => OuterNode;
		internal object Second => OuterNode;
		internal object SecondSettings => OuterNode;
		// The centre distance in mm (BaseRate pitches).
		internal double Radius => Scale;
		internal double CenterDistance => Scale;
		internal double ResultValue { get => BaseRate; set { BaseRate = value; Scale = ScaledRate(); } }
		internal double DisplayValue { get => Scale; set => Scale = value; }
		internal double Summary => Momentum;
	}
}

namespace Keyways
{
	// The keyway of a bore (the class is in no file): Probe(bore in mm) gives { width, depth } in mm, stepped by bore
	// range (plain parallel-key steps).
	internal class BendCurveData
	{
		private static readonly float[][] Steps = { new[] { 8f, 2f, 1.4f }, new[] { 10f, 3f, 1.8f }, new[] { 12f, 4f, 2.5f }, new[] { 17f, 5f, 3f }, new[] { 22f, 6f, 3.5f }, new[] { 30f, 8f, 4f }, new[] { 38f, 10f, 5f }, new[] { 44f, 12f, 5f }, new[] { 50f, 14f, 5.5f }, new[] { 58f, 16f, 6f }, new[] { 65f, 18f, 7f }, new[] { 75f, 20f, 7.5f }, new[] { 85f, 22f, 9f }, new[] { 95f, 25f, 9f }, new[] { 110f, 28f, 10f }, new[] { 130f, 32f, 11f } };

		internal float[] Probe(float bore)
		{
			foreach (float[] step in Steps)
				if (bore <= step[0]) return new[] { step[1], step[2] };
			float[] last = Steps[Steps.Length - 1];
			return new[] { last[1], last[2] };
		}
	}
}
