// Stand-in for the SolidWorks equation manager: the document's equations as written; Status 0 = all solved.
namespace SolidWorks.Interop.sldworks
{
    public partial interface IEquationMgr
    {
        int GetCount();
        string get_Equation(int Index);
        void set_Equation(int Index, string Value);
        int Add(int Index, string Equation);
        int Status { get; }
        double get_Value(int Index);
    }

    public partial class SwEquationMgr : EquationMgr
    {
        public SwDocument Document { get; }
        public SwEquationMgr(SwDocument document) { Document = document; }
        public int GetCount() => Document.Equations.Count;
        public string get_Equation(int Index) => Index >= 0 && Index < Document.Equations.Count ? Document.Equations[Index] : "";
        public void set_Equation(int Index, string Value) { if (Index >= 0 && Index < Document.Equations.Count) Document.Equations[Index] = Value; }

        /// <summary>Inserts at Index (-1 = at the end); returns the index.</summary>
        public int Add(int Index, string Equation)
        {
            if (Index < 0 || Index > Document.Equations.Count) Index = Document.Equations.Count;
            Document.Equations.Insert(Index, Equation);
            return Index;
        }

        /// <summary>The value of equation Index: the number after '=' (0 when it is no plain number).</summary>
        public double get_Value(int Index)
        {
            string equation = get_Equation(Index);
            int at = equation.IndexOf('=');
            return at >= 0 && double.TryParse(equation.Substring(at + 1).Trim(), System.Globalization.NumberStyles.Float,
                System.Globalization.CultureInfo.InvariantCulture, out double value) ? value : 0;
        }

        /// <summary>0 when every equation has the form "name" = value.</summary>
        public int Status => Document.Equations.TrueForAll(e => e.Contains("=")) ? 0 : -1;
    }
}

namespace SolidWorks.Interop.sldworks
{
    public partial interface EquationMgr : IEquationMgr { }
}
