// Stand-in for a dimension's tolerance (limits in metres, fit codes, display style, type) and for the part-document
// event interface the tolerance editor hooks its selection handler on.
namespace SolidWorks.Interop.sldworks
{
    public partial interface IDimension
    {
        DimensionTolerance Tolerance { get; }
    }

    public partial interface IDimensionTolerance
    {
        int Type { get; set; }
        int FitDisplayStyle { get; set; }
        bool ShowParenthesis { get; set; }
        double GetMaxValue();
        double GetMinValue();
        bool SetValues(double MinVal, double MaxVal);
        string GetHoleFitValue();
        string GetShaftFitValue();
        bool SetFitValues(string NewHoleFitValue, string NewShaftFitValue);
    }

    public partial interface DimensionTolerance : IDimensionTolerance { }

    public partial class SwDimensionTolerance : DimensionTolerance
    {
        private double minimum;
        private double maximum;
        private string holeFit = "";
        private string shaftFit = "";

        public int Type { get; set; }
        public int FitDisplayStyle { get; set; }
        public bool ShowParenthesis { get; set; }
        public double GetMaxValue() => maximum;
        public double GetMinValue() => minimum;

        public bool SetValues(double MinVal, double MaxVal)
        {
            minimum = MinVal;
            maximum = MaxVal;
            return true;
        }

        public string GetHoleFitValue() => holeFit;
        public string GetShaftFitValue() => shaftFit;

        public bool SetFitValues(string NewHoleFitValue, string NewShaftFitValue)
        {
            holeFit = NewHoleFitValue ?? "";
            shaftFit = NewShaftFitValue ?? "";
            return true;
        }
    }

    public partial class SwDimension
    {
        private SwDimensionTolerance tolerance;
        public DimensionTolerance Tolerance => tolerance ?? (tolerance = new SwDimensionTolerance());
    }

    /// <summary>The part document's events (the stand-in's documents raise them for every document type).</summary>
    public partial interface DPartDocEvents_Event
    {
        event DocNewSelectionNotifyEventHandler NewSelectionNotify;
    }

    public partial class SwDocument : DPartDocEvents_Event { }
}
