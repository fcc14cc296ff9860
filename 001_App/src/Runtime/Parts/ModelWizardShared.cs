// Members the model wizard (ModelWizard.MainForm) and the sketch generator (SketchAutomation.MainForm) call and no file
// holds, written from their callers: the model inspector's value push (ApplyCommand, ApplyCommand: document, equation text,
// solve flag, index, as IEquationMgr.Add2 takes them) and the launcher's active-document wrap (WrapObject).
using SolidWorks.Interop.sldworks;

namespace SolidWorksFeatures
{
    internal partial class ModelInspector
    {
        /// <summary>
        /// Writes the equation ("D1@Sketch1" = 12.5) into the model at index (-1 = at the end), in place of an equation
        /// for the same name; with solve the dimension takes the value. True when the equation was taken.
        /// </summary>
        internal bool ApplyCommand(IModelDoc2 model, string equation, bool solve, int index)
        {
            IEquationMgr equations = model.GetEquationMgr();
            string name = equation.Split('=')[0].Trim();
            for (int i = equations.GetCount() - 1; i >= 0; i--)
            {
                if (equations.get_Equation(i).Split('=')[0].Trim() == name) equations.Delete(i);
            }
            return equations.Add2(index, equation, solve) >= 0;
        }

    }
}

namespace SolidWorksAutomation2
{
    internal partial class SolidWorksLauncher
    {
        /// <summary>The active document of the given application (null when there is none).</summary>
        internal static object WrapObject(object app) { return GetActiveDocumentOf(app); }
    }
}
