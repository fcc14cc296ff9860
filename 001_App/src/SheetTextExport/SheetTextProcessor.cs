/*
 * Builds sheet text by replacing placeholders in accumulatedText with custom property values.
 * Names in itemNames are resolved against the given document, and names in labelNames against the
 * document it references, optionally using the referenced configuration. The fields hold element
 * names and settings. The static helpers are thin casts over object arguments that wrap string
 * operations, list counts, resource lookups and document calls such as rebuild, save and delete.
 * itemNames and labelNames start unassigned and must be set before BuildReplacedText runs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SolidWorks.Interop.sldworks;

namespace SheetTextExport
{
    internal partial class SheetTextProcessor
    {
        private object text5Name = "Text5";

        private object textHeading1Name = "TextHeading1";

        private object textHeading2Name = "TextHeading2";

        private object overallLimitsName = "OverallLimits";

        private object overallLimitsLabelName = "OverallLimitsLabel";

        private object faithfulLimitsName = "FaithfulLimits";

        private object basicSizeName = "BasicSize";

        private object cadCoordinateName = "CADCoordinate";

        private object table1Name = "Table1";

        private object customerPartNoName = "CUSTOMER_PART_NO";

        private object bomTableName = "SWBOMTable";

        private object drawingNumberName = "DrawingNumber";

        private object encodedValue = "SkFpQeHDkuHHoDFC/g==";

        internal short RowStep = 1;

        internal int Margin = 3;

        internal double Tolerance = 0.005;

        internal double SizeTolerance = 0.005;

        internal double Spacing = 0.025;

        /// <summary>
        /// Starting template for BuildReplacedText, which is never reassigned there; the
        /// substituted text is returned as a new string instead.
        /// </summary>
        internal object accumulatedText = string.Empty;

        internal List<string> itemNames;

        internal List<string> labelNames;

        /// <summary>
        /// When false, BuildReplacedText drops the string returned with the referenced document and
        /// resolves labels with an empty configuration.
        /// </summary>
        internal bool useReferencedConfiguration = true;

        internal bool isTemplateMode = true;

        internal bool includeHidden = false;

        internal object currentSheetText = string.Empty;

        public SheetTextProcessor()
        {
        }

        /// <summary>
        /// Each name is framed by two resource strings to form a placeholder, and every occurrence
        /// is replaced by the resolved value. Replacements run in list order on the running result,
        /// so a value that contains a later placeholder gets substituted too.
        /// </summary>
        internal string BuildReplacedText(ModelDoc2 c, Sheet d)
        {
            string @do = string.Empty;
            string result = (string)accumulatedText;
            foreach (string item in itemNames)
            {
                string text = (string)ConcatThreeStrings(GetLookupString(3960), item, GetLookupString(3954));
                string value = (string)ResolvePropertyValue(null, item, null, c, "");
                result = (string)ReplaceText(result, text, value);
            }
            // The referenced document is looked up only when label names exist; an empty
            // labelNames list returns the item-replaced text as is.
            if (GetListCount(labelNames) > 0)
            {
                // The call can write a string into @do through the ref argument, and that string
                // is passed as the last argument of each label lookup.
                ModelDoc2 modelDoc = SolidWorksDocumentTools2.DocumentHelpers.GetReferencedDocument(c, null, ref @do);
                if (!useReferencedConfiguration)
                {
                    @do = "";
                }
                foreach (string item in labelNames)
                {
                    // Label placeholders are framed by a different pair of resource strings than
                    // item placeholders.
                    string text3 = (string)ConcatThreeStrings(GetLookupString(17002), item, GetLookupString(17008));
                    string text4 = (string)ResolvePropertyValue(null, item, null, modelDoc, @do);
                    result = (string)ReplaceText(result, text3, text4);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns false when the picture's pixel width and height differ, and true otherwise. The
        /// pixelmap is fetched and cast to short[], so a pixelmap of another type throws rather
        /// than returning.
        /// </summary>
        internal bool HasPicture(Feature c)
        {
            _ = c.Name;
            SketchPicture sketchPicture = (SketchPicture)c.GetSpecificFeature2();
            double width = 0.0;
            double height = 0.0;
            sketchPicture.GetSize(ref width, ref height);
            int pixelWidth = 0;
            int pixelHeight = 0;
            sketchPicture.GetPixelmapSize(ref pixelWidth, ref pixelHeight);
            if (pixelWidth != pixelHeight)
            {
                return false;
            }
            object pixelmap = sketchPicture.GetPixelmap();
            _ = (short[])pixelmap;
            return true;
        }

        /// <summary>
        /// Passes the flag to GetActiveDocument and returns whatever object comes back.
        /// </summary>
        internal static object BoxBool(bool c)
        {
            return ActiveDocHost.SolidWorksDocumentHelper.GetActiveDocument(c);
        }

        internal static object AppendLine4(object c, object d)
        {
            return ((StringBuilder)c).AppendLine((string)d);
        }

        internal static int GetStringLength(object c)
        {
            return ((string)c).Length;
        }

        internal static bool AreStringsEqual(object c, object d)
        {
            return (string)c == (string)d;
        }

        internal static bool RebuildModel(object c)
        {
            return ((IModelDoc2)c).EditRebuild3();
        }

        internal static void ReleaseObject(object c)
        {
            ErrorReporting.ErrorLogger.Release(c);
        }

        internal static void SaveDocument(object c)
        {
            ((IModelDoc2)c).Save();
        }

        internal static object ConcatTwoStrings(object c, object d)
        {
            return string.Concat((string)c, (string)d);
        }

        internal static object GetLookupString(int c)
        {
            return Resources.ResourceLookup.GetString(c);
        }

        internal static object GetExceptionMessage(object c)
        {
            return ((Exception)c).Message;
        }

        internal static object ConcatThreeStrings(object c, object d, object e)
        {
            return string.Concat((string)c, (string)d, (string)e);
        }

        internal static object ResolvePropertyValue(object c, object d, object e, object o, object @as)
        {
            return App.CustomProperties.CustomPropertyReader.ResolvePropertyValue(c, d, e, o, @as);
        }

        /// <summary>
        /// Replaces every occurrence using ordinal, case-sensitive matching.
        /// </summary>
        internal static object ReplaceText(object c, object d, object e)
        {
            return ((string)c).Replace((string)d, (string)e);
        }

        internal static int GetListCount(object c)
        {
            return ((List<string>)c).Count;
        }

        /// <summary>
        /// Uses the culture-sensitive EndsWith overload.
        /// </summary>
        internal static bool EndsWithText(object c, object d)
        {
            return ((string)c).EndsWith((string)d);
        }

        internal static void DeleteSelection(object c)
        {
            ((IModelDoc2)c).EditDelete();
        }
    }
}
