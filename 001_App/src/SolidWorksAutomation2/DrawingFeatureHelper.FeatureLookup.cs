/*
 * Reads information out of SolidWorks documents through the interop API. It derives a sheet size
 * name from a drawing, or from the drawing file beside a part or assembly. It tests and caches
 * whether a part is a weldment, collects and caches cut-list folders, and looks up features by
 * type or name. It also has small point-distance helpers. WeldmentCheckPath/WeldmentCheckResult,
 * CutListPath/CutListFeatures and UpdatedCutListPath each hold a single entry for the most recent
 * document path. FindFeatureByTypeName reads through GetCutListFeatures, and GetFeatureNameList
 * reads through BuildFeatureNameString.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System.Diagnostics;

namespace SolidWorksAutomation2
{
    internal partial class DrawingFeatureHelper
    {
        internal string GetSheetFormatName(ModelDoc2 model)
        {
            DrawingDoc drawing = null;
            bool closeAfter = true;
            string drawingPath;
            int errors, warnings;
            Sheet sheet;
            double width, height;
            int paperSize;
            string sizeName, result;
            try
            {
                // A drawing passed in is read directly and left open. Otherwise the drawing is
                // located from the model's path, and closeAfter stays true only if this method has
                // to open that file itself.
                if (model != null && model.GetType() == (int)swDocumentTypes_e.swDocDRAWING)
                {
                    drawing = (DrawingDoc)model;
                    closeAfter = false;
                }
                else
                {
                    // With a null model the path stays empty, so LastIndexOf below returns -1,
                    // Substring throws, and the catch makes the result an empty string.
                    drawingPath = "";
                    if (model != null)
                    {
                        drawingPath = model.GetPathName();
                        if (drawingPath.Length == 0)
                        {
                            result = "";
                            return result;
                        }
                    }
                    if (drawingPath.ToLower().EndsWith("slddrw"))
                    {
                        closeAfter = false;
                        if (model != null)
                        {
                            drawing = (DrawingDoc)model;
                        }
                    }
                    else
                    {
                        // Swaps the extension for the drawing one, e.g. "C:\p\Bracket.SLDPRT"
                        // becomes "C:\p\Bracket.slddrw". If no such file exists, drawing stays
                        // null and the method returns an empty string.
                        drawingPath = drawingPath.Substring(0, drawingPath.LastIndexOf('.'));
                        drawingPath = drawingPath + ".slddrw";
                        if (System.IO.File.Exists(drawingPath))
                        {
                            // A drawing that is already open is reused and left open. Otherwise it
                            // is opened view-only and closed again once its size has been read.
                            model = FindOpenDocument2(drawingPath);
                            if (model != null)
                            {
                                drawing = (DrawingDoc)model;
                                closeAfter = false;
                            }
                            else
                            {
                                errors = 0;
                                warnings = 0;
                                drawing = (DrawingDoc)((ISldWorks)GetCurrentApplication()).OpenDoc6(drawingPath, (int)swDocumentTypes_e.swDocDRAWING, (int)swOpenDocOptions_e.swOpenDocOptions_ViewOnly, "", ref errors, ref warnings);
                            }
                        }
                    }
                }
                if (drawing != null)
                {
                    sheet = (Sheet)drawing.GetCurrentSheet();
                    if (sheet == null)
                    {
                        result = "";
                        return result;
                    }
                    width = 0;
                    height = 0;
                    // GetSize returns the paper size code and fills in width and height. These
                    // three values are all ClassifySize needs, so the document can be closed
                    // before classifying.
                    paperSize = sheet.GetSize(ref width, ref height);
                    // Only a document opened by this method is closed, and it is found by its
                    // title.
                    if (closeAfter)
                    {
                        ((ISldWorks)GetCurrentApplication()).CloseDoc((drawing as ModelDoc2).GetTitle());
                    }
                    sizeName = ClassifySize(paperSize, width, height);
                    result = sizeName;
                    return result;
                }
            }
            catch (Exception tt)
            {
                Debug.WriteLine("shit" + tt.Message);
            }
            return "";
        }
        /// <summary>
        /// When a component is given, its model document replaces the model argument, so the
        /// argument only matters for a null component.
        /// </summary>
        internal bool IsMatchingPartComponent(IModelDoc2 model, Component2 component)
        {
            string path;
            int docType;
            PartDoc part;
            if (component != null) model = (IModelDoc2)component.GetModelDoc2();
            if (model == null) return false;
            path = model.GetPathName();
            // The result for the last path checked is cached in WeldmentCheckPath and WeldmentCheckResult, so a
            // repeated path skips the weldment test and returns the previous answer.
            if (path.Equals(WeldmentCheckPath))
            {
                return WeldmentCheckResult;
            }
            WeldmentCheckPath = path;
            docType = model.GetType();
            // A type of 1 is the part document type; anything else is reported as not matching,
            // and the cache keeps the path with WeldmentCheckResult set to false.
            if (docType != (int)swDocumentTypes_e.swDocPART) return WeldmentCheckResult = false;
            part = (PartDoc)model;
            // The answer from IsPartWeldment is stored together with the path set above, ready for
            // the next call on the same path.
            WeldmentCheckResult = IsPartWeldment(part);

            return WeldmentCheckResult;
        }
        /// <summary>
        /// Returns the cut-list folders under the first solid body folder that hold at least one
        /// body. The result is cached by document path in CutListPath and CutListFeatures.
        /// </summary>
        internal List<Feature> GetCutListFeatures(ModelDoc2 model)
        {
            string path = model.GetPathName().ToLower();
            // A cached list is reused only if it is non-empty. An empty or null list for the same
            // path causes a full rescan.
            if (path == (string)CutListPath)
            {
                if (CutListFeatures != null && CutListFeatures.Count > 0)
                {
                    return CutListFeatures;
                }
            }
            else
            {
                CutListPath = path;
            }
            // The cache is replaced before scanning, so an early return leaves an empty list
            // cached for this path.
            CutListFeatures = new List<Feature>();
            Feature feature = (Feature)model.FirstFeature(), subFeature;
            string typeName, subTypeName;
            BodyFolder bodyFolder, subFolder;
            int bodyCount;
            try
            {
                if (Licensing.LicenseChecker.eu1m1BcoC0P())
                {
                    // When Licensing.LicenseChecker.eu1m1BcoC0P returns true, calls made in a
                    // second divisible by six return null. FindFeatureByTypeName handles that
                    // null.
                    if (System.DateTime.Now.Second % 6 == 0) return null;
                }
            }
            catch { }
            while (feature != null)
            {
                typeName = feature.GetTypeName2();
                // Only the first feature whose type is solidbodyfolder (case-insensitive) is
                // processed, and the method returns right after its sub-features.
                if (typeName.ToLower() == "solidbodyfolder")
                {
                    _ = feature.Name;
                    // The folder-level automatic cut list is switched on and refreshed once per
                    // document path, remembered in UpdatedCutListPath, so repeated calls on the same model
                    // skip that update.
                    if ((string)UpdatedCutListPath != path)
                    {
                        bodyFolder = (BodyFolder)feature.GetSpecificFeature2();
                        bodyFolder.SetAutomaticCutList(true);
                        bodyFolder.UpdateCutList();
                        UpdatedCutListPath = path;
                    }
                    for (subFeature = (Feature)feature.GetFirstSubFeature(); subFeature != null; subFeature = (Feature)subFeature.GetNextSubFeature())
                    {
                        _ = subFeature.Name;
                        subTypeName = subFeature.GetTypeName2();
                        // This type comparison is case-sensitive. Solid and sheet-metal body
                        // folders are the only kinds inspected.
                        if (subTypeName == "SolidBodyFeature" || subTypeName == "SheetMetal")
                        {
                            subFolder = (BodyFolder)subFeature.GetSpecificFeature2();
                            bodyCount = subFolder.GetBodyCount();
                            // Folders with no bodies are skipped, so they are neither refreshed
                            // nor returned.
                            if (bodyCount > 0)
                            {
                                subFolder.SetAutomaticCutList(true);
                                subFolder.UpdateCutList();
                                CutListFeatures.Add(subFeature);
                            }
                        }
                    }
                    return CutListFeatures;
                }
                feature = (Feature)feature.GetNextFeature();
            }
            return CutListFeatures;
        }
        /// <summary>
        /// Matches on the feature's Name, not its type, and searches only the cut-list folders from
        /// GetCutListFeatures. It returns the first match, or null when nothing matches or that
        /// list is null.
        /// </summary>
        internal Feature FindFeatureByTypeName(ModelDoc2 model, string featureName)
        {
            List<Feature> features = GetCutListFeatures(model);
            if (features == null) return null;
            foreach (Feature feature in features)
            {
                if (feature.Name == featureName)
                {
                    return feature;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the distance between two points, each given as at least three coordinates,
        /// multiplied by 1000 and rounded to an integer string. Any exception, such as a short or
        /// null array, yields "ERROR".
        /// </summary>
        internal string FormatSegmentLength(double[] start, double[] end)
        {
            double y1, z1, x2, y2, z2, dx, dy, dz, length;
            string text;
            try
            {
                y1 = start[1];
                z1 = start[2];
                x2 = end[0];
                y2 = end[1];
                z2 = end[2];
                dx = start[0] - x2;
                dy = y1 - y2;
                dz = z1 - z2;
                // Works out the XY length first and then combines it with dz, which equals the
                // full three-dimensional Euclidean distance.
                length = Math.Sqrt(dx * dx + dy * dy);
                length = Math.Sqrt(length * length + dz * dz);
                length *= 1000;
                // Adding 0.4999999 and then cutting the text at the decimal point rounds the
                // value. For example, 12.6 becomes 13.0999999 and gives "13", while exactly 123.5
                // becomes 123.9999999 and gives "123".
                length += 0.4999999;
                // The invariant culture guarantees '.' as the decimal separator that the
                // truncation below looks for.
                text = length.ToString(System.Globalization.CultureInfo.InvariantCulture);
                if (text.IndexOf('.') != -1)
                {
                    text = text.Substring(0, text.IndexOf('.'));
                }
                return text;
            }
            catch { }
            return "ERROR";
        }
        /// <summary>
        /// Returns the plain Euclidean distance between the two points, built in the same two steps
        /// as FormatSegmentLength but without scaling or rounding.
        /// </summary>
        internal double ComputeDistance3D(double x1, double y1, double z1, double x2, double y2, double z2)
        {
            double dz, distance;
            try
            {
                double dx = x2 - x1;
                double dy = y2 - y1;
                dz = z2 - z1;
                distance = Math.Sqrt(dx * dx + dy * dy);
                distance = Math.Sqrt(distance * distance + dz * dz);
                return distance;
            }
            catch { }
            return 0;
        }

        /// <summary>
        /// Moves from the first point toward the second by ratio times the offset. A ratio of 0
        /// gives the first point, 1 gives the second, and values outside 0..1 extrapolate. For
        /// example, (0,0,0) to (10,20,0) with a ratio of 0.25 gives (2.5,5,0).
        /// </summary>
        internal double[] ComputePointAlongVector(double x1, double y1, double z1, double x2, double y2, double z2, double ratio)
        {
            double[] result;
            double dx, dy, dz, factor;
            double[] point;
            dx = x2 - x1;
            dy = y2 - y1;
            dz = z2 - z1;
            point = new double[3];
            factor = ratio;
            point[0] = x1 + (dx * factor);
            point[1] = y1 + (dy * factor);
            point[2] = z1 + (dz * factor);
            result = point;
            return result;
        }

        /// <summary>
        /// Compares type names exactly, including case. Sub-features are searched one level deep,
        /// and only under top-level features that did not match themselves.
        /// </summary>
        internal List<Feature> FindFeaturesByTypeName(ModelDoc2 model, string typeName, bool includeSubFeatures)
        {
            List<Feature> result = new List<Feature>();
            for (Feature feature = (Feature)model.FirstFeature(); feature != null; feature = (Feature)feature.GetNextFeature())
            {

                _ = feature.Name;
                string name = feature.GetTypeName2();
                if (name == typeName)
                {
                    result.Add(feature);
                }
                else if (includeSubFeatures)
                {
                    for (Feature subFeature = (Feature)feature.GetFirstSubFeature(); subFeature != null; subFeature = (Feature)subFeature.GetNextSubFeature())
                    {

                        _ = subFeature.Name;
                        string subTypeName = subFeature.GetTypeName2();
                        if (subTypeName == typeName)
                        {
                            result.Add(subFeature);
                        }
                    }
                }
            }
            return result;
        }

        internal List<string> GetFeatureNameList(ModelDoc2 model, int option)
        {
            string joined = BuildFeatureNameString(model);
            // The joined string uses '∴' as its separator. An empty string from a null model or a
            // model with no matching features produces a list holding one empty string.
            string[] parts = joined.Split('∴');
            List<string> list = new List<string>();
            list.AddRange(parts);
            return list;

        }

        /// <summary>
        /// Collects the distinct base names of folder and profile features in tree order, joined
        /// with '∴'.
        /// </summary>
        internal string BuildFeatureNameString(ModelDoc2 model)
        {
            ArrayList seen;
            string result = "", typeName, name;

            if (model == null) return "";
            seen = new ArrayList();
            Feature feature;
            try
            {
              feature = (Feature)model.FirstFeature();
              while (feature != null)
              {
                  typeName = feature.GetTypeName2();
                  if (typeName.Equals("FtrFolder") || typeName.Equals("ProfileFeature"))
                  {
                      name = feature.Name;
                      // Drops everything from the last hyphen onward, so "Sketch-12" becomes
                      // "Sketch" and "A-B-3" becomes "A-B". Features that then share a base name
                      // are listed once.
                      if (name.IndexOf("-") != -1)
                      {
                          name = name.Substring(0, name.LastIndexOf('-'));
                      }
                      if (!seen.Contains(name))
                      {
                          seen.Add(name);
                          result = result + name + "∴";
                      }
                  }
                  feature = (Feature)feature.GetNextFeature();
              }
            }
            catch (Exception tt)
            {
                // On an exception the names gathered so far are kept and still returned.
                System.Diagnostics.Debug.WriteLine("shit" + tt.Message);
            }
            // Removes the separator left after the last name.
            result = result.TrimEnd('∴');
            return result;
        }
    }
}
