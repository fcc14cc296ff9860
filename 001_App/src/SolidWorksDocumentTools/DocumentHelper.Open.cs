using SolidWorks.Interop.sldworks;

namespace SolidWorksDocumentTools
{
    // The open/find members the helper's own callers use (GetDocumentName, FindDocument, FindDocumentByPath,
    // FindDocumentWithName, OpenDocumentWithInfo), written from those callers as its copy
    // SolidWorksDocumentTasks.SolidWorksDocumentHelper does them.
    internal partial class DocumentHelper
    {
        /// <summary>
        /// Finds the document among the open ones or opens it from its file. The name may carry its configuration
        /// (see ParseBracketName); a given or carried configuration is shown. On failure null is returned and
        /// errorText tells why. options 0 opens with the application's prompts, any other value silently.
        /// </summary>
        internal static ModelDoc2 YwRkXFWTiy4(object path, object configuration, ref string errorText, int options)
        {
            string configurationName = configuration == null ? "" : (string)configuration;
            path = ParseBracketName(TrimString(path), ref configurationName);
            ISldWorks app = (ISldWorks)GetSldWorksApp();
            if (app == null)
            {
                errorText = (string)resourceText1;
                return null;
            }
            ModelDoc2 document = app.GetOpenDocument((string)path);
            if (document == null)
            {
                if (!FileExists(path))
                {
                    errorText = (string)ConcatStrings(resourceText2, path);
                    return null;
                }
                document = (ModelDoc2)GetMemberValue(path, options != 0);
                if (document == null)
                {
                    errorText = (string)ConcatStrings(resourceText3, path);
                    return null;
                }
            }
            if (GetStringLength(configurationName) > 0 && !document.ShowConfiguration2(configurationName))
            {
                errorText = (string)ConcatStrings(resourceText4, configurationName);
            }
            return document;
        }

        /// <summary>Finds or opens the document as YwRkXFWTiy4 does; silent opens it without prompts.</summary>
        internal static ModelDoc2 WTekXqv4S9l(object path, object configuration, bool silent, ref string errorText)
        {
            return YwRkXFWTiy4(path, configuration, ref errorText, silent ? 1 : 0);
        }
    }
}
