/*
 * Writes a text custom property named cqb_huizhizhe into part and assembly documents, holding
 * either the cached Windows user name or a value from the caller. Both AddHuiZhiZhe overloads look
 * up the property set of the active configuration and pass it to setOrAddAttribute. That method
 * replaces any existing value by deleting the property and adding it again. A null model and other
 * document types get no write.
 */
namespace ZalneVel
{
    using SolidWorks.Interop.sldworks;
    using SolidWorks.Interop.swconst;
    using System;

    class SecondPhase
    {
        internal static string oldFileName = "";
        internal static string oldFullName = "";
        internal static string newFileName = "";
        /// <summary>
        /// Stamps the current user's name, taken from GetDomainUsers.UserName, as cqb_huizhizhe.
        /// </summary>
        internal static void AddHuiZhiZhe(ModelDoc2 swModel)
        {
            int fileType;

            string path = "";
            if (swModel != null)
            {
                fileType = swModel.GetType();
                // Drawings and any other document type fall through without a write.
                if (fileType == (int)swDocumentTypes_e.swDocASSEMBLY || fileType== (int)swDocumentTypes_e.swDocPART)
                {
                    string usename = GetDomainUsers.UserName;
                    Configuration swCof;
                    swCof = ((Configuration)swModel.ConfigurationManager.ActiveConfiguration);

                    // With no active configuration the name stays empty, and the empty name
                    // selects the document-level custom properties instead of
                    // configuration-specific ones.
                    if (swCof != null)
                    {
                        path = swCof.Name;
                    }
                    CustomPropertyManager cpmgr = swModel.Extension.get_CustomPropertyManager(path);
                    setOrAddAttribute(cpmgr, "cqb_huizhizhe", usename);
                    // In debug mode a modal message box shows the document path and the value
                    // written, and it blocks until dismissed.
                    if (WelteVo.bDebug == true)
                    {
                        System.Windows.Forms.MessageBox.Show(swModel.GetPathName() + System.Environment.NewLine + "Write huizhizhe: " + usename);
                    }

                }
            }
        }

        /// <summary>
        /// Follows the same flow as the overload above, but writes the given value instead of the
        /// user name.
        /// </summary>
        internal static void AddHuiZhiZhe(ModelDoc2 swModel, string strHuiZhiZhe)
        {
            int fileType;

            string path = "";
            if (swModel != null)
            {
                fileType = swModel.GetType();

                if (fileType == (int)swDocumentTypes_e.swDocASSEMBLY || fileType == (int)swDocumentTypes_e.swDocPART)
                {
                    Configuration swCof;
                    swCof = ((Configuration)swModel.ConfigurationManager.ActiveConfiguration);

                    if (swCof != null)
                    {
                        path = swCof.Name;
                    }
                    CustomPropertyManager cpmgr = swModel.Extension.get_CustomPropertyManager(path);

                    setOrAddAttribute(cpmgr, "cqb_huizhizhe", strHuiZhiZhe);

                    if (WelteVo.bDebug == true)
                    {
                        System.Windows.Forms.MessageBox.Show(swModel.GetPathName() + System.Environment.NewLine + "Write huizhizhe: " + strHuiZhiZhe);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the named property with a text property holding AttValue, and returns true only
        /// when Add2 returns 1. Deleting first means Add2 always creates a fresh property rather
        /// than meeting an existing one of the same name.
        /// </summary>
        internal static bool setOrAddAttribute(CustomPropertyManager cpmgr, string AttName, string AttValue)
        {
            int result;
            string oldResult;

            if (true)
            {
                // The Delete result is ignored, so a property that does not exist yet is fine.
                cpmgr.Delete(AttName);
                result = cpmgr.Add2(AttName, ((int)swCustomInfoType_e.swCustomInfoText), AttValue);
                return result == 1;
            }

            result = cpmgr.Set(AttName, AttValue);
            oldResult = "";
            string resolvedResult = "";
            cpmgr.Get4(AttName, false, out oldResult, out resolvedResult);

            if (oldResult != AttValue)
            {
                cpmgr.Delete(AttName);
                result = cpmgr.Add2(AttName, ((int)swCustomInfoType_e.swCustomInfoText), AttValue);
                return result == 1;
            }
            else
            {
                if (oldResult.Length == 0)
                {

                    result = cpmgr.Add2(AttName, ((int)swCustomInfoType_e.swCustomInfoText), AttValue);
                    return result == 1;
                }

                return result == ((int)swCustomInfoSetResult_e.swCustomInfoSetResult_OK);
            }
        }
    }
}
