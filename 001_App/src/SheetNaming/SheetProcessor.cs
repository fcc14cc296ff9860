/*
 * Fills a sheet label by replacing placeholders built from property names with their resolved
 * values. Names in SelectedSheetNames are resolved against the drawing's own model, and names in
 * ExtraSheetNames against the document it references. It also checks whether a sketch picture's
 * pixel map is square. Both lists are read without null checks, so they must be assigned before
 * BuildSheetNames runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace SheetNaming
{
    partial class SheetProcessor
    {
        internal short InitialPageIndex = 1;
        internal int PageDigitCount = 3;
        internal double ScaleTolerance = 0.005;
        internal double PositionTolerance = 0.005;
        internal double SpacingFactor = 0.025;
        internal object EmptyLabel = "";
        /// <summary>
        /// Names resolved against the drawing model itself; each one becomes a placeholder in the
        /// label text.
        /// </summary>
        internal List<string> SelectedSheetNames;
        internal List<string> ExtraSheetNames;
        internal bool IncludeAllSheets = true;
        internal bool UseDefaultNaming = true;
        internal bool ShowHiddenPages = false;
        internal object OutputText = "";

        /// <summary>
        /// Подставить значения свойств в текст надписи <br/>
        /// </summary>
        internal string BuildSheetNames(ModelDoc2 model, Sheet sheet)
        {
            // The label starts from EmptyLabel. Every occurrence of each placeholder is replaced,
            // and text that matches no listed name is left unchanged.
            string result = (string)EmptyLabel;
            string placeholder;
            string value;
            foreach (var propertyName in SelectedSheetNames)
            {
                placeholder = StringResources.StringTable.GetString(9662) + propertyName + StringResources.StringTable.GetString(9668);
                value = App.CustomProperties.CustomPropertyReader.ResolvePropertyValue(null, propertyName, null, model, "");
                result = result.Replace(placeholder, value);
            }

            // Extra names are resolved against the document the drawing references, which is
            // fetched together with its path only when there is at least one such name.
            if (ExtraSheetNames.Count > 0)
            {
                var referencedPath = "";
                ModelDoc2 referencedModel = DocumentAutomation.SolidWorksDocumentUtils.GetReferencedDocument(model, null, ref referencedPath);
                // When IncludeAllSheets is false, the path is cleared, so resolution gets the
                // referenced model with an empty path.
                if (!IncludeAllSheets)
                    referencedPath = "";

                foreach (var propertyName in ExtraSheetNames)
                {
                    // Extra names use a different pair of delimiters from the own-model names, so
                    // the two kinds of placeholder stay separate in the label.
                    placeholder = StringResources.StringTable.GetString(25890) + propertyName + StringResources.StringTable.GetString(25896);
                    value = App.CustomProperties.CustomPropertyReader.ResolvePropertyValue(null, propertyName, null, referencedModel, referencedPath);
                    result = result.Replace(placeholder, value);
                }
            }

            return result;
        }

        /// <summary>
        /// Проверяет, что ширина и высота растра картинки эскиза совпадают<br/>
        /// </summary>
        internal bool HasSketchPixelmap(Feature feature)
        {
            SketchPicture picture = (SketchPicture)feature.GetSpecificFeature2();

            double width = 0d;
            double height = 0d;
            picture.GetSize(ref width, ref height);

            int pixelWidth = 0;
            int pixelHeight = 0;
            picture.GetPixelmapSize(ref pixelWidth, ref pixelHeight);
            // Only the pixel dimensions decide the result: a 100 by 100 map gives true and 100 by
            // 50 gives false. The physical size read above does not affect it.
            if (pixelWidth != pixelHeight)
            {
                return false;
            }

            var pixelmap = (short[])picture.GetPixelmap();
            return true;
        }

    }
}
