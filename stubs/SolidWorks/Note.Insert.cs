// Stand-in for SolidWorks notes: a note inserted into the active view of a drawing (the sheet itself when
// no drawing view is active), its justification, balloon, leader and text format (type face, line spacing).
using System.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface INote
    {
        bool SetBalloon(int Style, int Size);
        bool SetTextJustification(int Justification);
        bool BehindSheet { get; set; }
    }

    public partial class SwNote
    {
        public int Justification { get; set; }
        public int BalloonStyle { get; set; }
        public bool BehindSheet { get; set; }
        public bool SetBalloon(int Style, int Size) { BalloonStyle = Style; return true; }
        public bool SetTextJustification(int Justification) { this.Justification = Justification; return true; }
    }

    public partial interface IAnnotation
    {
        bool SetLeader2(bool Leader, int LeaderSide, bool SmartArrowHeadStyle, bool Perpendicular, bool AllAround, bool Bent);
        bool SetTextFormat(int Index, bool UseDoc, object TextFormat);
    }

    public partial class SwAnnotation
    {
        public bool HasLeader { get; set; }
        public SwTextFormat TextFormat { get; set; }
        public bool SetLeader2(bool Leader, int LeaderSide, bool SmartArrowHeadStyle, bool Perpendicular, bool AllAround, bool Bent) { HasLeader = Leader; return true; }
        public bool SetTextFormat(int Index, bool UseDoc, object TextFormat) { this.TextFormat = ((SwTextFormat)TextFormat).Copy(); return true; }
    }

    public partial interface ITextFormat
    {
        double LineSpacing { get; set; }
        string TypeFaceName { get; set; }
    }

    public partial class SwTextFormat : TextFormat
    {
        public double LineSpacing { get; set; }
        public string TypeFaceName { get; set; } = "";
        public SwTextFormat Copy() => new SwTextFormat { LineSpacing = LineSpacing, TypeFaceName = TypeFaceName, CharHeight = CharHeight };
    }

    public partial interface IModelDoc2
    {
        object InsertNote(string Text);
        object GetUserPreferenceTextFormat(int UserPreferenceValue);
    }

    public partial class SwDocument
    {
        private readonly System.Collections.Generic.Dictionary<int, SwTextFormat> textFormats = new System.Collections.Generic.Dictionary<int, SwTextFormat>();

        /// <summary>A note in the active drawing view, else on the current sheet; null on a part or assembly.</summary>
        public object InsertNote(string Text)
        {
            DrawingDocument drawing = this as DrawingDocument;
            if (drawing == null) return null;
            SwView view = drawing.ActiveView ?? drawing.CurrentSheet.SheetView;
            SwNote note = view.AddNote("DetailItem" + (view.Sheet.Views.Sum(v => v.Notes.Count) + view.Sheet.SheetView.Notes.Count + 1), Text);
            Touch();
            return note;
        }

        /// <summary>The document's default text format of that kind (one object per kind, edits stay).</summary>
        public object GetUserPreferenceTextFormat(int UserPreferenceValue)
        {
            if (!textFormats.TryGetValue(UserPreferenceValue, out SwTextFormat format))
                textFormats[UserPreferenceValue] = format = new SwTextFormat();
            return format;
        }
    }
}
