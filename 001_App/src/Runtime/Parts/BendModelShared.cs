// Members the bend-model form (App.Forms.BendModelForm) calls on shared classes.
namespace DocumentUtilities
{
    internal partial class ConfigurationPathResolver
    {
        /// <summary>Selects the named plane (or other item) of the document, adding to the selection when append is set.</summary>
        internal bool InsertModel(SolidWorks.Interop.sldworks.IModelDoc2 model, string name, bool append, int mark)
        {
            return model != null && model.Extension.SelectByID2(name, "PLANE", 0d, 0d, 0d, append, mark, null, 0);
        }
    }
}
