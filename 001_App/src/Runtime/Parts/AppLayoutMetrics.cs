// App.Layout.LayoutMetrics, in no file, is AnnotationItems.TextSegment under
// another name: a text placed at a position measured from the lower-left corner of a view outline or a preview area.
// Its callers (AnnotationTools.DrawingNoteWriter, ReportGridApp.ReportGridForm, PptAuthorToolbar, DrawingExport.ExportForm,
// FlatPatternExport) use these names; each forwards to the fuller class.
namespace App.Layout
{
    internal class LayoutMetrics : AnnotationItems.TextSegment
    {
        internal LayoutMetrics(string text, double startPosition, double endPosition, int size)
            : base(text, startPosition, endPosition, size)
        {
        }

        internal static double LastMeasure
        {
            get { return SentinelWidth; }
            set { SentinelWidth = value; }
        }

        internal object DisplayText => FallbackText;

        internal double CurrentValue => LeftOffset;

        internal double Offset => Extent;

        internal bool IsAnchored
        {
            get { return IsWrapped; }
            set { IsWrapped = value; }
        }

        internal bool IsReversed
        {
            get { return IsCentered; }
            set { IsCentered = value; }
        }

        internal void ApplyOption(string option) { ePqbuHSyWoQ(option); }

        internal void ComputeLayout(double width, double height) { ComputeSegmentLayout(width, height); }
    }
}
