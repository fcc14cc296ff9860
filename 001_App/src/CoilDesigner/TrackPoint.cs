// One row of the coil designer's grid (written from the form's uses and comments): Distance is the axial position,
// Speed the pitch, Altitude the turn count (both cumulative from row 0), Cadence the diameter (the fourth column,
// which no caller names) and Bearing the row's bend in radians. The statics hold the rows and the form's settings.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Geometry;

namespace CoilDesigner
{
    internal class TrackPoint
    {
        internal static List<TrackPoint> All = new List<TrackPoint>();
        /// <summary>Start angle (radians).</summary>
        internal static double BaseAltitude;
        /// <summary>Bend of the whole curve (radians).</summary>
        internal static double TotalDistance;
        /// <summary>Line width of the preview.</summary>
        internal static double SmoothingWindow = 1;

        internal double Distance, Speed, Altitude, Cadence, Bearing;
        internal object Previous, Next;
        internal List<Point3D> Points;

        internal TrackPoint(DataGridViewRow row)
        {
            Distance = Read(row.Cells[StringResources.StringTable.GetString(307154)]);
            Speed = Read(row.Cells[StringResources.StringTable.GetString(307168)]);
            Altitude = Read(row.Cells[StringResources.StringTable.GetString(307182)]);
            Cadence = Read(row.Cells[3]);
            Bearing = Read(row.Cells[StringResources.StringTable.GetString(307218)]) * Math.PI / 180.0;
        }

        private static double Read(DataGridViewCell cell) => Numeric.Conversion.NumericConverter.ParseDoubleOrDefault(DataGridTools.DataGridHelper.GetCellValueText(cell), 0.0);

        private TrackPoint Before => (TrackPoint)Previous;

        internal static TrackPoint GetLastSample() => All.Count == 0 ? null : All[All.Count - 1];

        internal static TrackPoint FindFirst() => All.Count == 0 ? null : All[0];

        /// <summary>Radius of the arc the whole curve is bent along: its length over the total bend.</summary>
        internal static double DistanceShare() => TotalDistance == 0.0 || GetLastSample() == null ? 0.0 : GetLastSample().Distance / TotalDistance;

        internal double DistanceDelta() => Before == null ? 0.0 : Distance - Before.Distance;

        internal double AltitudeDelta() => Before == null ? 0.0 : Altitude - Before.Altitude;

        /// <summary>Bend radius of the segment: its length over its bend.</summary>
        internal double SlopeRatio() => Bearing == 0.0 ? 0.0 : DistanceDelta() / Bearing;

        /// <summary>Axial position from the turns and the mean pitch of the segment (the curve builder's Z).</summary>
        internal double CumulativeDistance() => Before == null ? Distance : Distance = Before.Distance + AltitudeDelta() * (Before.Speed + Speed) / 2.0;

        /// <summary>End pitch that gives the segment's length over its turns with a linearly varying pitch.</summary>
        internal double SmoothedSpeed() => Before == null || AltitudeDelta() == 0.0 ? Speed : Speed = 2.0 * DistanceDelta() / AltitudeDelta() - Before.Speed;

        /// <summary>Turn count from the segment's length over its mean pitch.</summary>
        internal double CumulativeAltitude() => Before == null || Before.Speed + Speed == 0.0 ? Altitude : Altitude = Before.Altitude + DistanceDelta() / ((Before.Speed + Speed) / 2.0);
    }
}
