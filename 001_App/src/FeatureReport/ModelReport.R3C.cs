// The member of FeatureReport.ModelReport that ModelExportApp.ModelExportForm calls and no file holds, written from its
// caller (SaveModelDocument: report, document, path, flag, option).
using SolidWorks.Interop.sldworks;

namespace FeatureReport
{
	internal partial class ModelReport
	{
		/// <summary>Saves the model under path (as a copy when asCopy is set) in the given version; true when it worked.</summary>
		internal bool H1kkhYNE8Va(IModelDoc2 model, string path, bool asCopy, int version)
		{
			return model.SaveAs2(path, version, asCopy, true) == 0;
		}
	}
}
