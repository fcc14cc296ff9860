using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using SolidWorks.Interop.sldworks;

namespace ConfigurationExport
{
    internal partial class ConfigurationSaver
    {
        /// <summary>
        /// The three message fields are typed as object but hold the strings that the constructor
        /// reads from the string table; no method here reads them afterwards.
        /// </summary>
        object firstMessage;
        object secondMessage;
        object thirdMessage;
        /// <summary>
        /// Holds the document that the save passes work on, kept as object and cast to IModelDoc2
        /// at each use; null means there is nothing to process.
        /// </summary>
        object activeModel;
        /// <summary>
        /// Filled by LoadConfigurationNames and walked twice by SaveAllConfigurations, so both
        /// passes visit the same names in the same order.
        /// </summary>
        List<string> configurationNames;
        object statusText;

        void LoadConfigurationNames()
        {
            // Whatever the helper returns becomes the working document. A null result skips
            // loading names and leaves the list empty, which makes SaveAllConfigurations return at
            // once.
            activeModel = BoxBoolean(true);
            configurationNames = new List<string>();
            statusText = "";

            if (activeModel == null)
            {
                return;
            }

            // GetConfigurationNames returns a plain object, so it is cast to string[] before its
            // names are copied into the list.
            string[] names = (string[])((IModelDoc2)activeModel).GetConfigurationNames();
            configurationNames.AddRange(names);

            // When ReadFlag returns false, the names stay loaded but the document is dropped, so
            // SaveAllConfigurations stops before any configuration is touched.
            if (!ReadFlag())
            {
                activeModel = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ConfigurationSaver()
        {
            // Runs once, before any static helper of this class is first used, so the
            // initialization is in place before the string and logging helpers are called.
            InitializeStatics();
        }

        internal static object BoxBoolean(bool c)
        {
            return ActiveDocumentAccess.SolidWorksDocumentHelper.H8TXqE3kZR(c);
        }

        Configuration ActivateConfiguration(string name)
        {
            try
            {
                IModelDoc2 model = (IModelDoc2)activeModel;
                // The configuration is selected by name, using an item type read from the string
                // table, before ShowConfiguration2 makes it the active one.
                model.Extension.SelectByID2(name, (string)GetResourceString(148878), 0d, 0d, 0d, false, 0, null, 0);
                model.ShowConfiguration2(name);
                return (Configuration)model.GetConfigurationByName(name);
            }
            catch (Exception ex)
            {
                // Any failure in selecting, showing or looking up the configuration is logged with
                // code 1126 and turned into null, so the caller skips that name and goes on to the
                // next.
                LogError(1126, GetExceptionMessage(ex));

                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SaveAllConfigurations()
        {
            // Must run first: it sets both the document and the name list that the rest of this
            // method depends on.
            LoadConfigurationNames();

            if (activeModel == null)
            {
                return;
            }

            foreach (string name in configurationNames)
            {
                Configuration configuration = ActivateConfiguration(name);

                if (configuration == null)
                {
                    continue;
                }

                // First pass: each configuration in turn is made active and gets its rebuild-save
                // mark, so that the following save stores rebuilt data for each one.
                if (!HasRebuildSaveMark(configuration))
                {
                    configuration.AddRebuildSaveMark = true;
                }

                // Waits 500 ms after each configuration switch, so with 4 configurations each pass
                // blocks the calling thread for at least 2 seconds.
                Pause(500);
            }

            int errors = 0;
            int warnings = 0;
            ((IModelDoc2)activeModel).Save3(1, ref errors, ref warnings);

            // Second pass: the marks set before the first save are cleared again on each
            // configuration that can be activated.
            foreach (string name in configurationNames)
            {
                Configuration configuration = ActivateConfiguration(name);

                if (configuration == null)
                {
                    continue;
                }

                if (HasRebuildSaveMark(configuration))
                {
                    configuration.AddRebuildSaveMark = false;
                }

                Pause(500);
            }

            // Reactivates the first name in the list so that the document is left showing it when
            // saved again. With an empty list, this index throws ArgumentOutOfRangeException.
            ActivateConfiguration(configurationNames[0]);
            ((IModelDoc2)activeModel).Save3(1, ref errors, ref warnings);
            FinishSaving();
        }

        internal void RebuildConfigurations(ModelDoc2 model)
        {
            // Looks up each configuration by name in the order GetConfigurationNames returns them.
            string[] names = (string[])model.GetConfigurationNames();

            for (int i = 0; i < names.Length; i++)
            {
                Configuration configuration = (Configuration)model.GetConfigurationByName(names[i]);
                IsRebuildNeeded(configuration);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Type GetTypeFromHandle(RuntimeTypeHandle c)
        {
            return System.Type.GetTypeFromHandle(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateConvertBinder(CSharpBinderFlags c, Type d, Type e)
        {
            return Binder.Convert(c, d, e);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadFlag()
        {
            return global::PptAuthorTools.PresentationAddin.AreEmptyStringsEqual();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListCount(object c)
        {
            // Throws InvalidCastException unless the argument is a List<string>.
            return ((List<string>)c).Count;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object c, object d, object e)
        {
            // C# concatenation treats a null string as empty, so null parts add nothing, while a
            // non-string argument fails the cast.
            return ((string)c) + ((string)d) + ((string)e);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageBoxWithCaption(object c, object d)
        {
            return MessageBox.Show((string)c, (string)d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceString(int c)
        {
            return global::StringResources.StringTable.GetString(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object c)
        {
            return ((Exception)c).Message;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogError(int c, object d)
        {
            global::DiagnosticsLogging.DiagnosticLogger.LogCode(c, d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasRebuildSaveMark(object c)
        {
            return ((IConfiguration)c).AddRebuildSaveMark;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Pause(int c)
        {
            // Blocks the calling thread, which is the UI thread when called from a WinForms
            // add-in, for the given number of milliseconds.
            System.Threading.Thread.Sleep(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ReadCount()
        {
            return global::SolidWorksAutomation2.SolidWorksLauncher.GetMajorVersion();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageBox(object c)
        {
            return MessageBox.Show((string)c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RebuildAllFeatures(object c)
        {
            return ((IModelDocExtension)c).EditRebuildAll();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RebuildModel(object c)
        {
            return ((IModelDoc2)c).EditRebuild3();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MarkModelDirty(object c)
        {
            ((IModelDoc2)c).SetSaveFlag();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRebuildNeeded(object c)
        {
            return ((IConfiguration)c).NeedsRebuild;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntimeBinder()
        {
            global::Bootstrap2.Loader2.DoNothing();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStatics()
        {
            global::EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConfigurationSaver()
        {
            InitializeRuntimeBinder();

            // Each message is looked up by its numeric id at construction time; the id values are
            // passed through as they stand.
            firstMessage = GetResourceString(148910);
            secondMessage = GetResourceString(149026);
            thirdMessage = GetResourceString(149078);
            // statusText starts empty here and again at each LoadConfigurationNames call.
            statusText = "";

        }
    }
}
