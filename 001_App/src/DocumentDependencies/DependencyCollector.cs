/*
 * Collects the file paths a SolidWorks document depends on while a DependencyCollector is being
 * constructed, and leaves them in DependencyPaths. The constructor first checks the document's
 * category. It then sets user preference 1 to the file's folder for the length of a
 * GetDocumentDependencies2 query and clears it afterwards. If the query returns null, the file is
 * opened silently. If the list is still empty, the document is open and the category is 2, the
 * assembly's component paths become the list. Failures are logged instead of thrown, so the object
 * keeps whatever fields were set before the error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SolidWorks.Interop.sldworks;

namespace DocumentDependencies
{
    internal class DependencyCollector
    {
        /// <summary>
        /// Holds the value from GetDocumentCategory, not a count; only values 1 to 3 get past the
        /// first check, and only 2 allows the component-path step.
        /// </summary>
        internal int DocumentCount;
        internal object FilePath;
        internal object OpenedDocument;
        /// <summary>
        /// DependencyPaths stays null if the category check returns early or an exception happens
        /// before the list is created.
        /// </summary>
        internal object PendingResult; internal List<string> DependencyPaths;
        internal List<Component2> Components;

        internal DependencyCollector(String filePath)
        {
            string directory;
            int preferenceId;
            Object dependencies;
            string[] dependencyArray;

            EnsureInitialized();

            FilePath = "";

            try
            {
                FilePath = filePath;

                DocumentCount = GetDependencyCount(filePath);
                if (DocumentCount < 1 || DocumentCount > 3)
                {
                    // Leaving here keeps OpenedDocument and DependencyPaths null, with FilePath
                    // already set.
                    return;
                }

                // This is read before any dependency call; a null query result below replaces it
                // with the document opened there.
                OpenedDocument = ((ISldWorks)BinderServices.SolidWorksSessionManager.SolidWorksApp).GetOpenDocument(filePath);

                DependencyPaths = new List<string>();

                // The folder goes into preference 1 only for the query below and is reset to ""
                // right after it.
                directory = (string)GetDirectory(filePath);
                preferenceId = 1;
                ((ISldWorks)GetSolidWorksApp()).SetUserPreferenceStringValue(preferenceId, directory);

                dependencies = ((ISldWorks)GetSolidWorksApp()).GetDocumentDependencies2(filePath, true, true, false);

                ((ISldWorks)GetSolidWorksApp()).SetUserPreferenceStringValue(preferenceId, "");

                if (dependencies != null)
                {
                    // An empty array adds nothing, so the list stays empty and the component-path
                    // step below can still replace it.
                    dependencyArray = (string[])dependencies;
                    if (dependencyArray.Length > 0)
                    {
                        DependencyPaths.AddRange(dependencyArray);
                    }
                }
                else
                {
                    // A null result opens the file silently and OpenedDocument takes the opened
                    // document.
                    OpenedDocument = OpenDocumentFile(filePath, true);
                }

                // Component paths are used only when the query added nothing, the document is
                // open (before or by the fallback above) and its kind is 2.
                if (GetListCount(DependencyPaths) == 0 && OpenedDocument != null && DocumentCount == 2)
                {
                    // The component paths replace the list object; they are not appended to it.
                    DependencyPaths = SolidWorksDocumentTools2.DocumentHelpers.GetAssemblyComponentPaths(OpenedDocument);
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, and the exception goes no further than this
                // constructor.
                LogError(GetExceptionMessage(ex));
            }
        }

        static DependencyCollector()
        {
            InitializeTypes();
        }

        internal static void EnsureInitialized()
        {
            Bootstrap4.EntryStub.DoNothing();
        }

        internal static int GetDependencyCount(object filePath)
        {
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentCategory(filePath);
        }

        internal static object GetDirectory(object filePath)
        {
            return Path.GetDirectoryName((string)filePath);
        }

        internal static object GetSolidWorksApp()
        {
            return BinderServices.SolidWorksSessionManager.GetApplication();
        }

        internal static object OpenDocumentFile(object filePath, bool silent)
        {
            return BinderServices.SolidWorksSessionManager.OpenDocument(filePath, silent);
        }

        internal static int GetListCount(object list)
        {
            return ((List<string>)list).Count;
        }

        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        internal static void LogError(object message)
        {
            ErrorReporting.ErrorLogger.LogMessage(message);
        }

    /// <summary>
    /// These two helpers return constants and read no state.
    /// </summary>
    internal static bool ShouldContinue()
        {return true;}internal static bool ShouldStop()
        {return false;}

        internal static void InitializeTypes()
        {
            Startup5.StaticInitializer.Initialize();
        }
    }
}
