/*
 * Writes a configured author custom property onto part and assembly documents, and compares
 * document paths by bare file name. WriteAuthorProperty calls WriteDocumentProperty, which gets
 * the property manager for the active configuration and passes it to SetOrAddProperty.
 * SetOrAddProperty sets the value and reads it back through TryGetCustomProperty. If the read-back
 * differs, it deletes the property and re-adds it as text.
 */
using System;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using PathSettings;

namespace AddinState
{
    class CustomPropertyHelper
    {
        /// <summary>
        /// These are public static fields, so one copy is shared by everything in the add-in
        /// process.
        /// </summary>
        public static string CachedStringA = "";
        public static string CachedStringB = "";
        public static string CachedStringC = "";
        public static bool CachedFlag = false;
        public static int CachedIndex = -1;

        public static void WriteAuthorProperty(object swModel)
        {
            // The value written comes from the settings store, not from the caller.
            WriteDocumentProperty(swModel, SettingsStore.bAutoAddAuthorPPTValue);
        }

        /// <summary>
        /// Lowercases both paths, strips the part extension and everything up to the last
        /// backslash, then compares. For example, C:\Parts\Bracket.SLDPRT and bracket.sldprt both
        /// reduce to bracket and match.
        /// </summary>
        public static bool ArePathsEquivalent(object firstPath, object secondPath)
        {
            string DocName = ((string)firstPath).ToLower();
            string OtherName = ((string)secondPath).ToLower();
            DocName = DocName.Replace(".SLDPRT", "");
            DocName = DocName.Replace(".sldprt", "");
            DocName = DocName.Replace(".SLDLFP", "");
            OtherName = OtherName.Replace(".SLDPRT", "");
            OtherName = OtherName.Replace(".sldprt", "");
            OtherName = OtherName.Replace(".SLDLFP", "");
            if (DocName.IndexOf('\\') != -1) DocName = DocName.Substring(DocName.LastIndexOf('\\') + 1);  //Remove the drive and directories
            if (OtherName.IndexOf('\\') != -1) OtherName = OtherName.Substring(OtherName.LastIndexOf('\\') + 1);
            return DocName == OtherName;
        }

        public static void WriteDocumentProperty(object swModel, object val)
        {
            int swDocType;
            // A null model means there is nothing to write, and the check below skips any document
            // type other than part or assembly, such as drawings.
            if (!(swModel == null)) swDocType = ((IModelDoc2)swModel).GetType();
            else return;
            if(swDocType!=(int)swDocumentTypes_e.swDocPART
               && swDocType!=(int)swDocumentTypes_e.swDocASSEMBLY
               )
            {
                return;
            }
            string ConfigName = "";
            Configuration swConfig = (Configuration)((IModelDoc2)swModel).ConfigurationManager.ActiveConfiguration;
            // With no active configuration, the empty name is used when fetching the property
            // manager.
            if (swConfig != null) ConfigName = swConfig.Name;
            CustomPropertyManager swCPM = ((IModelDoc2)swModel).Extension.get_CustomPropertyManager(ConfigName);
            SetOrAddProperty(swCPM, SettingsStore.bAutoAddAuthorPPTName, val);
            // When that log channel is on, shows the document path and the written value.
            if (SettingsStore.IsLogChannelEightEnabled())
            {
                MessageBox.Show(((IModelDoc2)swModel).GetPathName() + Environment.NewLine + "" + (string)val);
            }
        }

        /// <summary>
        /// Sets the value, reads it back, and judges success by which path is taken. A mismatched
        /// read-back deletes and re-adds the property as text, and succeeds when Add2 returns 1. A
        /// matching non-empty read-back succeeds when Set returned 0. A matching empty read-back,
        /// as when val is empty, also goes to Add2.
        /// </summary>
        public static bool SetOrAddProperty(object swCPM, object prop, object val)
        {
            int ans;
            string str;
            string contents;
            ans = ((ICustomPropertyManager)swCPM).Set((string)prop, (string)val);
            str = "";
            contents = "";
            TryGetCustomProperty(prop, swCPM, ref str, ref contents);
            if (str != (string)val)
            {
                ((ICustomPropertyManager)swCPM).Delete((string)prop);
                ans = ((ICustomPropertyManager)swCPM).Add2((string)prop, (int)swCustomInfoType_e.swCustomInfoText, (string)val);
                return (ans == 1);
            }
            if (str.Length != 0)
            {
                return (ans == 0);
            }
            ans = ((ICustomPropertyManager)swCPM).Add2((string)prop, (int)swCustomInfoType_e.swCustomInfoText, (string)val);
            return (ans == 1);
        }

        /// <summary>
        /// Tries Get2, then Get3, then Get4, moving on only when a call throws. A Get2 that does
        /// not throw returns true, Get3 and Get4 return their own result, and false comes back only
        /// when all three throw.
        /// </summary>
        public static bool TryGetCustomProperty(object propName, object swCPM, ref string val, ref string contents)
        {
            try
            {
                ((ICustomPropertyManager)swCPM).Get2((string)propName, out val, out contents);
                return true;
            }
            catch
            {
            }
            try
            {
                return ((ICustomPropertyManager)swCPM).Get3((string)propName, false, out val, out contents);
            }
            catch
            {
            }
            try
            {
                return ((ICustomPropertyManager)swCPM).Get4((string)propName, false, out val, out contents);
            }
            catch
            {
                return false;
            }
        }
    }
}
