/*
 * Wraps single library and application calls in static helpers that take and return object, so
 * callers can pass untyped values. Each helper casts its arguments to string, exception,
 * SolidWorks interop or application types, then delegates. The static constructor runs
 * InitializeLoader before any member of the class is used. Each instance constructor calls
 * ResetSession, fills twenty-seven text fields from StringResources.StringTable by numeric key,
 * then sets TableRowLimit and IsInitialized. The helpers keep no state, and a cast throws
 * InvalidCastException when an argument has another type.
 */
using System;
using System.Dynamic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
namespace SolidWorksAutomation3
{
    internal partial class ResourceLoader
    {
        /// <summary>
        /// Like every resourceText field, it is typed object and assigned only in the constructor,
        /// so it holds whatever StringTable.GetString returned for its key.
        /// </summary>
        object resourceText1;

        object resourceText2;

        object resourceText3;

        object resourceText4;

        object resourceText5;

        object resourceText6;

        object resourceText7;

        object resourceText8;

        object resourceText9;

        object resourceText10;

        object resourceText11;

        object resourceText12;

        object resourceText13;

        object resourceText14;

        object resourceText15;

        object resourceText16;

        object resourceText17;

        object resourceText18;

        object resourceText19;

        object resourceText20;

        object resourceText21;

        object resourceText22;

        object resourceText23;

        object resourceText24;

        object resourceText25;

        object resourceText26;

        object resourceText27;

        /// <summary>
        /// The constructor sets this to 4 after all text fields have been loaded.
        /// </summary>
        internal int TableRowLimit;

        /// <summary>
        /// Kept as an int rather than a bool; the constructor sets it to 1 as its last step, so 1
        /// means every text field above has been assigned.
        /// </summary>
        internal int IsInitialized;

        public ResourceLoader()
        {
            // ResetSession runs before the first string lookup; if it or any lookup throws,
            // construction stops and no instance is produced.
            ResetSession();
            // Each key goes unchanged to LoadResourceString. The keys are not in ascending order,
            // so changing one key affects only the field on that line.
            resourceText1 = LoadResourceString(420002);
            resourceText2 = LoadResourceString(420134);
            resourceText3 = LoadResourceString(16938);
            resourceText4 = LoadResourceString(16882);
            resourceText5 = LoadResourceString(420266);
            resourceText6 = LoadResourceString(160674);
            resourceText7 = LoadResourceString(16910);
            resourceText8 = LoadResourceString(258278);
            resourceText9 = LoadResourceString(420294);
            resourceText10 = LoadResourceString(420578);
            resourceText11 = LoadResourceString(420694);
            resourceText12 = LoadResourceString(421002);
            resourceText13 = LoadResourceString(421070);
            resourceText14 = LoadResourceString(421162);
            resourceText15 = LoadResourceString(421214);
            resourceText16 = LoadResourceString(421266);
            resourceText17 = LoadResourceString(421318);
            resourceText18 = LoadResourceString(214930);
            resourceText19 = LoadResourceString(421370);
            resourceText20 = LoadResourceString(20436);
            resourceText21 = LoadResourceString(421422);
            resourceText22 = LoadResourceString(421770);
            resourceText23 = LoadResourceString(421926);
            resourceText24 = LoadResourceString(422018);
            resourceText25 = LoadResourceString(422150);
            resourceText26 = LoadResourceString(422394);
            resourceText27 = LoadResourceString(422550);
            TableRowLimit = 4;
            IsInitialized = 1;
        }

        /// <summary>
        /// Runs once, before the first instance is created or any static member is called, so
        /// EnsureInitialized finishes before LoadResourceString first reads the table; if it
        /// throws, the type cannot be used afterwards.
        /// </summary>
        static ResourceLoader()
        {
            InitializeLoader();
        }

        internal static int GetVersionNumber()
        {
            return SolidWorksAutomation2.SolidWorksLauncher.GetMajorVersion();
        }


        internal static Type GetTypeFromHandle(RuntimeTypeHandle c)
        {
            return Type.GetTypeFromHandle(c);
        }

        /// <summary>
        /// Builds a runtime binder for a dynamic conversion to type d with e as the calling
        /// context; it is returned as object, so callers must cast it back.
        /// </summary>
        internal static object ConvertDynamic(CSharpBinderFlags c, Type d, Type e)
        {
            return Binder.Convert(c, d, e);
        }

        /// <summary>
        /// Shows a modal box with c as the text and d as the caption, and returns the button the
        /// user pressed.
        /// </summary>
        internal static DialogResult ShowMessage(object c, object d)
        {
            return MessageBox.Show((string)c, (string)d);
        }

        /// <summary>
        /// Throws NullReferenceException on null; for example, "abc" gives 3.
        /// </summary>
        internal static int GetStringLength(object c)
        {
            return ((string)c).Length;
        }

        /// <summary>
        /// File.Exists returns false rather than throwing for a null, empty or malformed path.
        /// </summary>
        internal static bool FileExists(object c)
        {
            return System.IO.File.Exists((string)c);
        }

        internal static object ReadSharedValue()
        {
            return AppStorage.UserDataStore.GetExecutableFolder();
        }

        internal static object LoadResourceString(int c)
        {
            return StringResources.StringTable.GetString(c);
        }

        /// <summary>
        /// string.Concat treats null as empty, so ConcatStrings(null, "a") gives "a".
        /// </summary>
        internal static object ConcatStrings(object c, object d)
        {
            return string.Concat((string)c, (string)d);
        }

        internal static object ProcessObjectValue(object c)
        {
            return FileTools.FileHelper.ParseDirectorySpec(
                c);
        }

        /// <summary>
        /// Lowercases with the current culture, so the same input can give different results on
        /// different locales.
        /// </summary>
        internal static object ToLowerText(object c)
        {
            return ((string)c).ToLower();
        }

        /// <summary>
        /// Ordinal, case-sensitive comparison: two nulls count as equal, but null and "" differ.
        /// </summary>
        internal static bool IsDifferentText(object c, object d)
        {
            return (string)c != (string)d;
        }

        internal static void ResetState()
        {
            Automation.UpdateScheduler.RunUpdateLoop();
        }

        internal static bool RebuildModel(object c)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)c).EditRebuild3
                ();
        }

        internal static int GetColumnCount(object c)
        {
            return ((SolidWorks.Interop.sldworks.ITableAnnotation)c).ColumnCount
                ;
        }

        internal static int GetRowCount(object c)
        {
            return ((SolidWorks.Interop.sldworks.ITableAnnotation)c).RowCount;
        }

        /// <summary>
        /// Throws when d is null or empty. Otherwise every occurrence is replaced; for example,
        /// ("a-b-c", "-", "+") gives "a+b+c".
        /// </summary>
        internal static object ReplaceText(object c, object d, object e)
        {
            return ((string)c).Replace((string)d, (string)e);
        }

        internal static object TrimText(object c)
        {
            return ((string)c).Trim();
        }

        /// <summary>
        /// Returns -1 when d is absent and 0 when d is empty; the match is culture-sensitive.
        /// </summary>
        internal static int FindTextIndex(object c, object d)
        {
            return ((string)c).IndexOf((string)d);
        }

        /// <summary>
        /// d must be a char array. For example, "x,,y" split on ',' gives three entries, the middle
        /// one empty.
        /// </summary>
        internal static object SplitText(object c, object d)
        {
            return ((string)c).Split((char[])d);
        }

        /// <summary>
        /// Maps the column name d to the index that the exporter c's ColumnNameToIndex returns.
        /// </summary>
        internal static int QueryTextInt(object c, object d)
        {
            return ((ExcelExport.OfficeExporter)c)
                .ColumnNameToIndex((string)d);
        }

        internal static double ParseDouble(object c)
        {
            return Convert.ToDouble((string)c);
        }

        internal static object GetExceptionMessage(object c)
        {
            return ((Exception)c).Message;
        }

        internal static object ConcatThreeStrings(object c, object d, object e)
        {
            return string.Concat((string)c, (string)d, (string)e);
        }

        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        internal static void ReleaseComObject(object c)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportSilently(c);
        }

        internal static bool CheckSessionFlag()
        {
            return Automation.UpdateScheduler.ShouldContinuePolling();
        }

        internal static void UpdateFeatureTree2(object c)
        {
            ((SolidWorks.Interop.sldworks.IFeatureManager)c)
                .UpdateFeatureTree();
        }

        internal static void SetPropertyValue(object c, object d)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportFatalWith(c, d);
        }

        internal static object BoxBoolean(bool c)
        {
            return ActiveDocumentAccess.SolidWorksDocumentHelper.H8TXqE3kZR(
                c);
        }

        /// <summary>
        /// Uses the same ordinal comparison as IsDifferentText, so the two always give opposite
        /// results for the same arguments.
        /// </summary>
        internal static bool AreTextEqual(object c, object d)
        {
            return (string)c == (string)d;
        }

        /// <summary>
        /// Reads whether view c stays linked to its bill of materials.
        /// </summary>
        internal static bool IsKeptLinkedToBom(object c)
        {
            return ((SolidWorks.Interop.sldworks.IView)c).GetKeepLinkedToBOM();
        }

        internal static void ReleaseObject(object c)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportNoStack(c);
        }

        internal static object GetMemberValue(object c)
        {
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocument(c);
        }


        internal static void InvokeMethod(object c, object d)
        {
            StartupDialogs.DialogHelper.ShowMessageWithDetail(c, d);
        }

        internal static void UnregisterHandler(object c)
        {
            StartupDialogs.DialogHelper.ShowMessage(c);
        }

        internal static object GetCurrentDocument()
        {
            return VersionUpdate.UpdateWorker.CheckForUpdate();
        }

        /// <summary>
        /// Each instance constructor calls this before any text field is loaded.
        /// </summary>
        internal static void ResetSession()
        {
            Bootstrap2.Loader2.DoNothing();
        }

        /// <summary>
        /// The static constructor calls this once, before any other use of the class.
        /// </summary>
        internal static void InitializeLoader()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
