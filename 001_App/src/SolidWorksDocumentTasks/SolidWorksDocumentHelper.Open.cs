using System.Runtime.CompilerServices;
using SolidWorks.Interop.sldworks;

namespace SolidWorksDocumentTasks
{
    // The open/resolve members the helper's callers use (GetDocument, GetDocumentByPath, GetDocumentWithPath,
    // GetDocumentPath, GetOrOpenDocument, DocumentAutomation's ResolveDocumentPath), written from those callers.
    internal partial class SolidWorksDocumentHelper
    {
        /// <summary>
        /// Finds the document among the open ones or opens it from its file. The name may carry its
        /// configuration ("name[configuration]" or "name∴configuration", see SplitConfigurationName); a given or
        /// carried configuration is shown. On failure null is returned and message tells why. options 0 opens
        /// with the application's prompts, any other value silently.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ModelDoc2 ResolveDocument(object path, object configuration, ref string message, int options)
        {
            string configurationName = configuration == null ? "" : (string)configuration;
            path = SplitConfigurationName(TrimText(path), ref configurationName);
            ISldWorks app = (ISldWorks)GetSolidWorksApp();
            if (app == null)
            {
                message = (string)text1;
                return null;
            }

            ModelDoc2 document = app.GetOpenDocument((string)path);
            if (document == null)
            {
                if (!FileExists(path))
                {
                    message = (string)ConcatText(text2, path);
                    return null;
                }

                document = (ModelDoc2)GetComMember(path, options != 0);
                if (document == null)
                {
                    message = (string)ConcatText(text3, path);
                    return null;
                }
            }

            if (GetTextLength(configurationName) > 0 && !document.ShowConfiguration2(configurationName))
            {
                message = (string)ConcatText(text4, configurationName);
            }

            return document;
        }

        /// <summary>Resolves the document as ResolveDocument does; silent opens it without prompts.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ModelDoc2 OpenDocumentCore(object path, object configuration, bool silent, ref string message)
        {
            return ResolveDocument(path, configuration, ref message, silent ? 1 : 0);
        }

        /// <summary>The document name without its configuration part, which goes to configuration.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResolveDocumentPath(object name, ref string configuration)
        {
            return SplitConfigurationName(name, ref configuration);
        }
    }
}
