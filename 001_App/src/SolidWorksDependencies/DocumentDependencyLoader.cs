/*
 * Collects the file paths a SolidWorks document depends on, and does all of this work in the
 * constructor. The constructor classifies the path, then asks SolidWorks for the dependency list
 * while a user preference points at the document's folder. If that query returns nothing it opens
 * the document, and for category 2 it falls back to the assembly's component paths. Errors are
 * logged silently instead of thrown, so callers must check the fields, which may be null or only
 * partly filled.
 */
using System;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;

namespace SolidWorksDependencies
{
    class DocumentDependencyLoader
    {
        internal int DocumentType;
        internal object DocumentPath;
        internal object OpenDocument;
        internal object Tag;
        internal System.Collections.Generic.List<string> DependencyPaths;
        internal System.Collections.Generic.List<Component2> Components;

        /// <summary>
        /// Example: the dependency query returns null, so the document is opened; the list is still
        /// empty, the document is open and its category is 2, so GetAssemblyComponentPaths supplies
        /// the list.
        /// </summary>
        internal DocumentDependencyLoader(string path)
        {
            this.DocumentPath = "";
            try
            {
                this.DocumentPath = path;
                this.DocumentType = GetDocumentType(path);
                // A category outside 1 to 3 stops here and leaves DependencyPaths and OpenDocument
                // null.
                if (this.DocumentType < 1 || this.DocumentType > 3)
                {
                    return;
                }
                this.OpenDocument = ((ISldWorks)SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp).GetOpenDocument(path);
                this.DependencyPaths = new System.Collections.Generic.List<string>();
                string directory = (string)GetDirectory(path);
                int preference = 1;
                ((ISldWorks)GetSldWorksApp()).SetUserPreferenceStringValue(preference, directory);
                Object o = ((ISldWorks)GetSldWorksApp()).GetDocumentDependencies2(path, true, true, false);
                ((ISldWorks)GetSldWorksApp()).SetUserPreferenceStringValue(preference, "");
                // A null result leads to opening the document, while a non-null empty array leaves
                // the list empty and keeps the OpenDocument found above.
                if (o != null)
                {
                    string[] paths = (string[])o;
                    if (paths.Length > 0)
                    {
                        this.DependencyPaths.AddRange(paths);
                    }
                }
                else
                {
                    this.OpenDocument = OpenSolidWorksDocument(path, true);
                }
                // DependencyPaths is non-null here because it is created before the query; the
                // fallback replaces the list instead of adding to it.
                if (CountPaths(this.DependencyPaths) == 0 && OpenDocument != null && this.DocumentType == 2)
                {
                    this.DependencyPaths = DocumentAutomation.SolidWorksDocumentUtils.GetAssemblyComponentPaths(OpenDocument);
                }
            }
            catch (System.Exception ex)
            {
                // Any failure ends construction quietly, keeping whatever fields were set by then.
                LogError(GetExceptionMessage(ex));
            }
        }
        internal static int GetDocumentType(object path)
        {
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentCategory(path);
        }
        /// <summary>
        /// GetDirectoryName returns null for a root path, and that null then goes to the preference
        /// call.
        /// </summary>
        internal static object GetDirectory(object path)
        {
            return System.IO.Path.GetDirectoryName((string)path);
        }
        internal static object GetSldWorksApp()
        {
            return SolidWorksAutomation2.SolidWorksLauncher.GetApplication();
        }
        internal static object OpenSolidWorksDocument(object path, bool flag)
        {
            return SolidWorksAutomation2.SolidWorksLauncher.OpenDocument(path, flag);
        }
        /// <summary>
        /// Throws InvalidCastException unless paths is a List&lt;string&gt;.
        /// </summary>
        internal static int CountPaths(object paths)
        {
            return ((System.Collections.Generic.List<string>)paths).Count;
        }
        internal static object GetExceptionMessage(object exception)
        {
            return ((System.Exception)exception).Message;
        }
        internal static void LogError(object message)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportSilently(message);
        }
    }
}
