/*
 * Reads data from the running SolidWorks session: paths of open documents, component paths and
 * unique components of an assembly, and rounded mass-property values of a model. It also checks an
 * image file's pixel size against the configured export size and exports a feature's body as a
 * separate part file and/or an image. The document scans share one pattern: an EnumDocuments2 is
 * advanced one item at a time with Next(1, ...) until it yields null. String literals come from
 * string-table lookups (ResourceProvider.StringTable, ResolveStringToken), so the same table id is
 * shared wherever the same text is needed. ExportBodiesToFiles relies on
 * ExportConfig.ExportSettings for the image folder, the image size and whether existing files may
 * be overwritten.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Web;
using System.IO.Compression;
using System.Security.Principal;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Devices;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using ThoughtWorks.QRCode.Codec;
using Excel = Microsoft.Office.Interop.Excel;
using System.Management;
namespace SolidWorksAutomation2
{
    internal partial class DrawingFeatureHelper
    {
#pragma warning disable 0169, 0414
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ModelDoc2 FindOpenDocument(string path)
        {
            // Without an application there is nothing to enumerate, so null means "not found" as
            // well as "no session".
            if (GetCurrentApplication() == null)
            {
                return null;
            }
            EnumDocuments2 documents = (EnumDocuments2)EnumOpenDocuments(GetCurrentApplication());
            if ((documents) == (null))
            {
                return null;
            }
            ModelDoc2 document = null;
            int fetched = 0;
            documents.Next(1, out document, ref fetched);
            while ((document) != (null))
            {
                // Only the document's path is lowercased here; the caller's path is compared as
                // given, so a mixed-case argument will not match.
                if (AreStringsEqual(ToLowerString(GetDocumentPath(document)), path))
                {
                    return document;
                }
                // The document count is not checked; the loop ends when Next hands back a null
                // document.
                documents.Next(1, out document, ref fetched);
            }
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal List<string> GetOpenDocumentPaths(bool visibleOnly)
        {
            List<string> paths = new List<string>();
            // All exceptions are swallowed, so a failure midway returns the paths collected up to
            // that point rather than throwing.
            try
            {
                if ((ApplicationLocator.AppHost.GetSldWorks()) == (null))
                {
                    return paths;
                }
                EnumDocuments2 documents = (EnumDocuments2)ApplicationLocator.AppHost.SwApp.EnumDocuments2();
                if ((documents) == (null))
                {
                    return paths;
                }
                ModelDoc2 document = null;
                int fetched = 0;
                documents.Next(1, out document, ref fetched);
                while ((document) != (null))
                {
                    // With visibleOnly set, documents that are open but hidden are skipped; every
                    // path is lowercased either way.
                    if ((visibleOnly) == true)
                    {
                        if ((document.Visible) == true)
                        {
                            paths.Add(document.GetPathName().ToLower());
                        }
                    }
                    else
                    {
                        paths.Add(document.GetPathName().ToLower());
                    }
                    documents.Next(1, out document, ref fetched);
                }
            }
            catch
            {
            }
            return paths;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal List<string> GetDocumentPaths(bool assembliesOnly, bool lowerCase)
        {
            List<string> paths = new List<string>();
            // Unlike GetOpenDocumentPaths there is no try/catch here, so an exception during
            // enumeration reaches the caller.
            if ((ApplicationLocator.AppHost.GetSldWorks()) == (null))
            {
                return paths;
            }
            EnumDocuments2 documents = ApplicationLocator.AppHost.GetSldWorks().EnumDocuments2();
            if ((documents) == (null))
            {
                return paths;
            }
            ModelDoc2 document = null;
            int fetched = 0;
            documents.Next(1, out document, ref fetched);
            while ((document) != (null))
            {
                string path = document.GetPathName();
                // Lowercasing happens before the type filter, so the case option applies equally
                // to assemblies and other documents.
                if ((lowerCase) == true)
                {
                    path = path.ToLower();
                }
                if ((assembliesOnly) == true)
                {
                    if ((document.GetType()) == ((int)(swDocumentTypes_e.swDocASSEMBLY)))
                    {
                        paths.Add(path);
                    }
                }
                else
                {
                    paths.Add(path);
                }
                documents.Next(1, out document, ref fetched);
            }
            return paths;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal List<string> GetComponentPaths(AssemblyDoc assembly)
        {
            // Filter 0 keeps every component path, so this returns all distinct component paths.
            return GetComponentPathsFiltered(assembly, 0);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal List<string> GetComponentPathsFiltered(AssemblyDoc assembly, int filter)
        {
            List<string> paths = new List<string>();
            if ((assembly) == (null))
            {
                return paths;
            }
            // Passing false asks for all components, including those nested in subassemblies, not
            // only top-level ones.
            object[] components = (object[])assembly.GetComponents(false);
            foreach (var item in components)
            {
                var component = (Component2)item;
                string path = component.GetPathName();
                // Duplicates are removed by exact path string before filtering, so repeated
                // instances of the same file give one entry; the comparison is case-sensitive.
                if ((paths.Contains(path)) == false)
                {
                    const int allTypes = 0;
                    const int partsOnly = 1;
                    // Filter 0 keeps all paths, 1 keeps paths whose lowercased extension equals
                    // string-table entry 3644, and any other value keeps those matching entry
                    // 7162.
                    if ((filter) == (allTypes))
                    {
                        paths.Add(path);
                    }
                    else
                    {
                        // The extension includes the dot, because the substring starts at the last
                        // '.' of the path.
                        string extension = path.Substring(path.LastIndexOf('.'));
                        if ((filter) == (partsOnly))
                        {
                            if ((extension.ToLower()) == (ResourceProvider.StringTable.GetString(3644)))
                            {
                                paths.Add(path);
                            }
                        }
                        else
                        {
                            if ((extension.ToLower()) == (ResourceProvider.StringTable.GetString(7162)))
                            {
                                paths.Add(path);
                            }
                        }
                    }
                }
            }
            return paths;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal List<Component2> GetUniqueComponents(AssemblyDoc assembly)
        {
            List<Component2> result = new List<Component2>();
            if ((assembly) == (null))
            {
                return result;
            }
            object[] components = (object[])assembly.GetComponents(false);
            foreach (var item in components)
            {
                var component = (Component2)item;
                // Duplicates are judged by List.Contains on the Component2 references, not by file
                // path, so two instances of one file are both kept.
                if ((result.Contains(component)) == false)
                {
                    result.Add(component);
                }
            }
            return result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double GetMassRounded(ModelDoc2 model, int decimals)
        {
            // Each of these mass-property readers creates a fresh MassProperty from the model's
            // extension, reads one value and rounds it to the requested number of decimals.
            MassProperty properties = (MassProperty)CreateMassProperties(GetExtension(model));
            double value = GetMassVolume(properties);
            value = RoundTo(value, decimals);
            return value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double GetVolumeRounded(ModelDoc2 model, int decimals)
        {
            MassProperty properties = (MassProperty)CreateMassProperties(GetExtension(model));
            double value = properties.Volume;
            value = RoundTo(value, decimals);
            return value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double GetMassPropertyValue(ModelDoc2 model, int decimals, bool useSystemUnits)
        {
            MassProperty properties = (MassProperty)CreateMassProperties(GetExtension(model));
            // The units flag is set before the mass is read, so the value returned reflects that
            // choice.
            SetUseSystemUnits(properties, useSystemUnits);
            double value = GetMass(properties);
            value = RoundTo(value, decimals);
            return value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double GetMassDefaultPrecision(ModelDoc2 model)
        {
            // Returns the model's double preference with id 7, unrounded.
            return GetPreferenceDouble(model, 7);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double GetCenterMassRounded(ModelDoc2 model, int decimals)
        {
            MassProperty properties = (MassProperty)CreateMassProperties(GetExtension(model));
            // The value read and rounded here comes from GetSurfaceArea on the mass properties.
            double value = GetSurfaceArea(properties);
            value = RoundTo(value, decimals);
            return value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool IsValidImageFile(string path, bool appendResult)
        {
            // A missing file counts as valid, so callers treat "not yet created" the same as
            // "correct size".
            if (FileExists(path) == false)
            {
                return true;
            }
            if ((appendResult) == true)
            {
                // When the result is being appended and ModelTitle already ends with token 7724,
                // the check is skipped and the image counts as valid.
                if (StringEndsWith(ModelTitle, ResolveStringToken(7724)))
                {
                    return true;
                }
            }
            Bitmap image = new Bitmap(path);
            int width = GetImageWidth(image);
            int height = GetImageHeight(image);
            // The bitmap is disposed right after its size is read, which releases the file before
            // any later overwrite.
            DisposeImage(image);
            // Each dimension may differ from the configured size by at most 9 pixels: with a
            // configured width of 800, a file 805 wide passes (difference 5) and one 812 wide
            // fails (difference 12).
            bool valid = AbsoluteValue(width - ExportConfig.ExportSettings.ImageWidth) < 10
                && AbsoluteValue(height - ExportConfig.ExportSettings.ImageHeight) < 10;
            if ((appendResult) == true)
            {
                // One of two string-table tokens is appended to ModelTitle to record the outcome.
                ModelTitle = ConcatTwoStrings(ModelTitle, valid ? ResolveStringToken(7746) : ResolveStringToken(7740));
            }
            return valid;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string[] ExportBodiesToFiles(ModelDoc2 model, Feature feature, bool exportPart, bool exportImage, bool readBodyInfo, string targetFolder)
        {
            // Slot 0 receives the image path and slot 1 the body description; both start empty so
            // every early return yields two empty strings.
            string[] result = new string[2];
            result[0] = "";
            result[1] = "";
            if ((feature) == (null))
            {
                return result;
            }
            // Only features whose type name matches token 7752 or 7782 are handled; any other type
            // returns the empty result.
            if (AreStringsDifferent(GetFeatureTypeName2(feature), ResolveStringToken(7752))
                && AreStringsDifferent(GetFeatureTypeName2(feature), ResolveStringToken(7782)))
            {
                return result;
            }
            int errors = 0;
            int warnings = 0;
            try
            {
                BodyFolder folder = (BodyFolder)GetSpecificFeatureData(feature);
                if ((CountBodies(folder)) == (0))
                {
                    return result;
                }
                object bodies = GetFolderBodies(folder);
                if ((bodies) == (null))
                {
                    return result;
                }
                string title = (string)GetTitle2(model);
                // If the lowercased title ends with string-table entry 3644, it is cut at its last
                // '.', so the extension does not appear in the generated file names.
                if (StringEndsWith(ToLowerString(title), ResolveStringToken(3644)))
                {
                    title = (string)TruncateString(title, LastIndexOfChar(title, '.'));
                }
                // The image folder is picked in order: the configured image folder, then
                // targetFolder, then a subfolder (token 7486) beside the model file if the chosen
                // folder is still empty or does not exist.
                string imagePath = (string)ExportConfig.ExportSettings.ImageFolder;
                if (GetStringLength(imagePath) == 0 && GetStringLength(targetFolder) > 0)
                {
                    imagePath = targetFolder;
                }
                if (GetStringLength(imagePath) == 0 || !DirectoryExists(imagePath))
                {
                    imagePath = (string)ConcatTwoStrings(GetParentDirectory(GetDocumentPath(model)), ResolveStringToken(7486));
                }
                // The image file name joins the trimmed title, a separator token and the feature
                // name, passed through ResolveInteropTarget, then adds suffix token 7812.
                imagePath = (string)ConcatFourStrings(imagePath, ResolveStringToken(7498), ResolveInteropTarget(ConcatThreeStrings(title, ResolveStringToken(7272), GetFeatureName(feature))), ResolveStringToken(7812));
                // When overwriting is off and the image already exists, its path is returned as
                // the result and no new image is made.
                if ((exportImage == true) && (ExportConfig.ExportSettings.OverwriteExisting == false) && FileExists(imagePath))
                {
                    result[0] = imagePath;
                    exportImage = false;
                }
                // Without a target folder, the part goes into a folder named after the title
                // beside the model file.
                string partFolder = targetFolder;
                if (GetStringLength(partFolder) == 0)
                {
                    partFolder = (string)ConcatThreeStrings(GetParentDirectory(GetDocumentPath(model)), ResolveStringToken(7498), title);
                }
                string partPath = (string)ConcatFourStrings(partFolder, ResolveStringToken(7498), ResolveInteropTarget(GetFeatureName(feature)), ResolveStringToken(3644));
                // Likewise an existing part file is kept when overwriting is off, and no new part
                // is exported.
                if ((exportPart == true) && (ExportConfig.ExportSettings.OverwriteExisting == false) && FileExists(partPath))
                {
                    exportPart = false;
                }
                object[] bodyArray = (object[])bodies;
                // Every path through this loop ends in break, so only the first body of the folder
                // is processed.
                foreach (var item in bodyArray)
                {
                    Body2 body = (Body2)item;
                    GetBodyName(body);
                    if ((readBodyInfo) == true)
                    {
                        // A failure to read the description is reported through ReleaseObject with
                        // the exception message and does not stop the export.
                        try
                        {
                            result[1] = GetBodyDescription(model, body);
                        }
                        catch (Exception ex)
                        {
                            ReleaseObject(ConcatTwoStrings(ResolveStringToken(7824), GetExceptionMessage(ex)));
                        }
                    }
                    if ((exportPart == true || exportImage == true))
                    {
                        // Export through a saved part happens only when part export is on and
                        // GetPendingCount reaches 22; otherwise the image alone is taken from the open model.
                        if ((GetPendingCount() >= 22) && (exportPart == true))
                        {
                            if (DirectoryExists(partFolder) == false)
                            {
                                CreateDirectoryPath(partFolder);
                            }
                            // Selections are cleared first so that only this body is selected when
                            // the part is saved.
                            ClearSelections(model, true);
                            bool selected = SelectBody(body, false, null);
                            if ((selected) == false)
                            {
                                // If the body cannot be selected, nothing is saved and the image
                                // is not taken either.
                                break;
                            }
                            if (FileExists(partPath) == false)
                            {
                                PartDoc part = (PartDoc)model;
                                // The part is saved silently and carries the cut-list properties
                                // over; errors and warnings are filled by the call but not
                                // inspected.
                                part.SaveToFile3(partPath, ((int)(swSaveAsOptions_e.swSaveAsOptions_Silent)), ((int)(swCutListTransferOptions_e.swCutListTransferOptions_CutListProperties)), false, "", out errors, out warnings);
                            }
                            // Checking the file again catches a save that reported no exception
                            // but wrote nothing.
                            if (FileExists(partPath) == false)
                            {
                                break;
                            }
                            // The saved part is opened silently and closed again below; the image
                            // in this branch is still taken from the original model.
                            ModelDoc2 savedPart = (ModelDoc2)ApplicationLocator.AppHost.SwApp.OpenDoc6(partPath, ((int)(swDocumentTypes_e.swDocPART)), ((int)(swOpenDocOptions_e.swOpenDocOptions_Silent)), "", ref errors, ref warnings);
                            if ((savedPart) == null)
                            {
                                break;
                            }
                            if ((exportImage == true))
                            {
                                result[0] = SaveModelImage(model, imagePath);
                            }
                            CloseDocument(ApplicationLocator.AppHost.SwApp, GetDocumentPath(savedPart));
                            break;
                        }
                    }
                    // This fallback is reached when the saved-part branch was not taken; with
                    // image export off there is nothing left to do.
                    if ((exportImage == false))
                    {
                        break;
                    }
                    SelectBody(body, false, null);
                    // Zooming to the selected body frames it before the image is saved from the
                    // open model.
                    ZoomToSelection(model);
                    result[0] = SaveModelImage(model, imagePath);
                    break;
                }
            }
            catch (Exception ex)
            {
                // Any exception is reported with its message through ReleaseObject2, and whatever
                // was already placed in the result is still returned.
                ReleaseObject2(ConcatTwoStrings(ResolveStringToken(7850), GetExceptionMessage(ex)));
            }
            return result;
        }
#pragma warning restore 0169, 0414
    }
}
