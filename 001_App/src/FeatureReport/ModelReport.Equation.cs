// The member of FeatureReport.ModelReport that ModelExportApp.ModelExportForm calls and no file holds, written from its
// caller (document, text, flag, number). ModelReport is the model inspector under another name (SolidWorksFeatures.
// ModelInspector: the same SetFilePaths, FormatMass, FormatVolume, FormatSurfaceArea), and ApplyEquation sits where the
// model wizard and the sketch generator call the inspector's value push (ApplyCommand, ApplyCommand), with the same
// arguments: it forwards there.
using SolidWorks.Interop.sldworks;

namespace FeatureReport
{
	internal partial class ModelReport
	{
		/// <summary>Writes the equation into the model at index (-1 = at the end), solved when solve is set; true when it was taken.</summary>
		internal bool ApplyEquation(IModelDoc2 model, string equation, bool solve, int index)
		{
			return new SolidWorksFeatures.ModelInspector().ApplyCommand(model, equation, solve, index);
		}
	}
}
