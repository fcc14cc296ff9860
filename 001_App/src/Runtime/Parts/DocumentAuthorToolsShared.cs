// Members and small classes that DocumentAuthorTools.AuthorPropertiesForm calls and no file holds, written from its calls.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace Factories
{
    // The form reads the same eleven settings, in the same order, as PptExport.SlideExporter: the same getters.
    internal static partial class SettingsStore2
    {
        internal static bool IsDocumentOpen() { return ayLLDJbngqf(); }
        internal static bool IsDocumentReadOnly() { return qyoLDTrW0q7(); }
        internal static object GetActiveModel() { return s9CLcSu6FNW(); }
        internal static bool IsFeatureTreeVisible() { return ULtLczG0qHw(); }
        internal static bool IsOverwriteAllowed() { return FHVLDksm9gx(); }
        internal static bool IsAutoAddOnSave() { return MPkLcXdO3pn(); }
        internal static bool IsDocumentDirty() { return h0eLcxJpru2(); }
        internal static bool IsPptTemplate() { return KgkLDM1kh90(); }
        internal static bool IsSelectionValid() { return RMbLDVtBaFc(); }

        /// <summary>The user's own folder (the per-user data folder, with a trailing separator).</summary>
        internal static string GetCurrentUserName() { return AppStorage.UserDataStore.GetDataFilePath(); }

        /// <summary>The shared folder the user has chosen (the library path).</summary>
        internal static string GetSelectedAuthor() { return strLibPath; }
    }
}

namespace AppContextLib
{
    // The form reads the same four context values as PptExport.SlideExporter, under these names.
    internal static partial class AppContext
    {
        internal static string ConfigPath { get { return ProductName; } }
        internal static string AppPath { get { return ProductCode; } }
        internal static float Version { get { return ProductVersion; } }
        internal static int CountSelections() { return Wjb9by36Vcl(); }
    }
}

namespace FileUtilities
{
    partial class FileTools
    {
        /// <summary>Creates the folder when it is missing; returns whether it exists afterwards.</summary>
        internal static object EnsureFolder(object path, bool showError)
        {
            try
            {
                Directory.CreateDirectory((string)path);
            }
            catch (System.Exception ex)
            {
                if (showError)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            return Directory.Exists((string)path);
        }

        /// <summary>Opens a folder in the file browser; returns whether the folder exists.</summary>
        internal static object OpenFolder(object path, bool showError)
        {
            string folder = (string)path;
            if (!Directory.Exists(folder))
            {
                folder = Path.GetDirectoryName(folder);
            }
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
            {
                return false;
            }
            Toolkit.Reporting.Workspace2.LogEntry(folder);
            return true;
        }
    }
}

namespace CollectionHost
{
    internal static partial class BodyHelper
    {
        /// <summary>Rebuilds the model so its feature tree is current before it is read.</summary>
        internal static void PrepareModel(object model)
        {
            ((ModelDoc2)model).EditRebuild3();
        }

        /// <summary>The model's features in tree order: only the top level, or with their sub-features.</summary>
        internal static List<Feature> GetFeatures(object model, bool topLevelOnly)
        {
            List<Feature> features = new List<Feature>();
            foreach (object feature in (object[])((ModelDoc2)model).FeatureManager.GetFeatures(topLevelOnly))
            {
                features.Add((Feature)feature);
            }
            return features;
        }
    }
}

namespace InputHelpers
{
    /// <summary>Keeps a name box to characters a file name can hold (the name becomes part of paths).</summary>
    internal class InputBinder
    {
        internal InputBinder(Control control)
        {
            control.KeyPress += (s, e) => e.Handled = !char.IsControl(e.KeyChar) && Path.GetInvalidFileNameChars().Contains(e.KeyChar);
        }
    }
}

namespace InfoPanels
{
    /// <summary>The info window is InfoViewer.InfoForm, under the name this form builds it by.</summary>
    internal class InfoForm : InfoViewer.InfoForm { }
}
