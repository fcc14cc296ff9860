// Stand-in for the SolidWorks equation manager (the model wizard and sketch generator): an equation added with
// Solve set drives its dimension when it has the plain form "D1@Sketch1" = 12.5 (document units, millimetres).
using System.Globalization;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IEquationMgr
    {
        int Add2(int Index, string Equation, bool Solve);
        bool Delete(int Index);
    }

    public partial class SwEquationMgr
    {
        /// <summary>Inserts at Index (-1 = at the end); with Solve the named dimension takes the value. -1 for no text.</summary>
        public int Add2(int Index, string Equation, bool Solve)
        {
            if (string.IsNullOrEmpty(Equation)) return -1;
            int index = Add(Index, Equation);
            int at = Equation.IndexOf('=');
            if (Solve && at > 0 && double.TryParse(Equation.Substring(at + 1).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double value)
                && Document.Parameter(Equation.Substring(0, at).Trim().Trim('"')) is IDimension dimension)
            {
                dimension.SystemValue = value / 1000;
                Document.Touch();
            }
            return index;
        }

        public bool Delete(int Index)
        {
            if (Index < 0 || Index >= Document.Equations.Count) return false;
            Document.Equations.RemoveAt(Index);
            return true;
        }
    }
}
