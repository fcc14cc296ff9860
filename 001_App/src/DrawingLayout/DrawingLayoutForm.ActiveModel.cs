/*
 * Keeps track of the form's active model: its path is stored in the configuration data, and when
 * IsLoggingEnabled is off, Spare120 also holds the model object so it can be reused.
 */
using System.Windows.Forms;

using SolidWorks.Interop.swconst;
using SolidWorks.Interop.sldworks;

#pragma warning disable CS0168, CS0219

namespace DrawingLayout
{
    internal partial class DrawingLayoutForm : Form
    {
        /// <summary>
        /// Returns Spare120 only when IsLoggingEnabled is false, Spare120 is set and its path
        /// equals the stored ActiveModelPath; every other case resolves that path through
        /// ConvertResult.
        /// </summary>
        private ModelDoc2 ResolveActiveModel()
        {
            StateFlags.ConfigurationData config = (StateFlags.ConfigurationData)configurationData;
            string pathName = "";
            if (config.IsLoggingEnabled)
            {
                return (ModelDoc2)ConvertResult(config.ActiveModelPath);
            }
            else
            {
                if (Spare120 == null)
                {
                    return (ModelDoc2)ConvertResult(config.ActiveModelPath);
                }
                else
                {
                    pathName = ((IModelDoc2)Spare120).GetPathName();
                }
            }
            
            if (AreStringsEqual(pathName, config.ActiveModelPath))
            {
                return (ModelDoc2)Spare120;
            }
            else
            {
                return (ModelDoc2)ConvertResult(config.ActiveModelPath);
            }
        }

        private void SetActiveModel(ModelDoc2 model)
        {
            StateFlags.ConfigurationData config = (StateFlags.ConfigurationData)configurationData;
            config.ActiveModelPath = model.GetPathName();
            // With IsLoggingEnabled set, only the path is stored, so ResolveActiveModel always
            // goes through ConvertResult.
            if (!config.IsLoggingEnabled)
            {
                Spare120 = model;
            }
        }
    }
}
