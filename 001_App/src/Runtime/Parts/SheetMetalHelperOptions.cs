namespace SheetMetalTools
{
    internal partial class SheetMetalHelper
    {
        /// <summary>Sets the model's view display by its mode number (the stand-in's numbering: 1 wireframe,
        /// 2 hidden greyed, 3 hidden removed, 4 shaded); other numbers leave the view as it is.
        /// (DocumentExporter / SolidWorksDocumentHelper call it with the configured image display mode.)</summary>
        internal static void ApplyPreference(object model, int mode)
        {
            switch (mode)
            {
                case 1: SetWireframeDisplay(model); break;
                case 2: SetHiddenGreyedDisplay(model); break;
                case 3: SetHiddenLinesRemovedDisplay(model); break;
                case 4: SetShadedDisplay(model); break;
            }
        }
    }
}
