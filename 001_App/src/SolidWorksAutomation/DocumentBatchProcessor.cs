/*
 * Gathers the state and small static helpers for a batch run over SolidWorks documents: fourteen
 * texts read from a string table, fields for result, notes, prefix, suffix and status, and thin
 * wrappers that cast object-typed arguments to string, List<string>, Exception or IModelDoc2
 * before calling .NET file APIs, the SolidWorks model API, or helpers for saving documents,
 * reading files, logging, formatting and getting the session. A wrong runtime type therefore shows
 * up as an InvalidCastException inside a wrapper rather than at compile time. The static
 * constructor and both nested binder caches call EmbeddedResourceLoader.EnsureInitialized before
 * their statics are used, and the instance constructor calls ResetState before it reads the string
 * table.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Microsoft.Win32;
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;
namespace SolidWorksAutomation
{
internal partial class DocumentBatchProcessor
    {
        /// <summary>
        /// ResetState runs first so that whatever it prepares is in place before the fourteen
        /// string-table reads, which fill _text1 to _text14 in field order from fixed keys;
        /// PrefixText and SuffixText are then set to empty strings.
        /// </summary>
        public DocumentBatchProcessor()
        {
            ResetState();
            _text1= StringResources.StringTable.GetString(355530);
            _text2= StringResources.StringTable.GetString(355646);
            _text3= StringResources.StringTable.GetString(355738);
            _text4= StringResources.StringTable.GetString(355854);
            _text5= StringResources.StringTable.GetString(355986);
            _text6= StringResources.StringTable.GetString(356118);
            _text7= StringResources.StringTable.GetString(356338);
            _text8= StringResources.StringTable.GetString(356470);
            _text9= StringResources.StringTable.GetString(356538);
            _text10= StringResources.StringTable.GetString(356606);
            _text11= StringResources.StringTable.GetString(356802);
            _text12= StringResources.StringTable.GetString(356918);
            _text13= StringResources.StringTable.GetString(357010);
            _text14= StringResources.StringTable.GetString(357078);
            PrefixText= "";
            SuffixText= "";
        }
         /// <summary>
         /// Runs once, before the first instance is built or any static member is used, so
         /// InitializeBindings always comes before the instance constructor's string-table reads.
         /// </summary>
         static DocumentBatchProcessor()
        {
InitializeBindings();
        }
        /// <summary>
        /// Held as object, as GetString returns them, so code that uses them must cast to string,
        /// as the helpers below do.
        /// </summary>
        private object _text1;
        private object _text2;
        private object _text3;
        private object _text4;
        private object _text5;
        private object _text6;
        private object _text7;
        private object _text8;
        private object _text9;
        private object _text10;
        private object _text11;
        private object _text12;
        private object _text13;
        private object _text14;
         /// <summary>
         /// These are internal and typed object; callers pass them to the string helpers, which
         /// cast them at each use.
         /// </summary>
         internal object ResultValue;
         internal object UserNotes;
          internal object PrefixText;
          internal object SuffixText;
           internal object StatusMessage;
        
         /// <summary>
         /// A null argument passes the string cast and then throws NullReferenceException on
         /// Length; a non-string throws InvalidCastException.
         /// </summary>
         internal static int GetLength(object c)
        {
            return ((string)c).Length;
        }
        
         internal static bool ApplyOption(object c, bool d)
        {
             return SolidWorksDocumentTasks.SolidWorksDocumentHelper.SaveAndCloseDocument(c, d);
        }
        
         internal static object InvokeWithOptions(object c, object d, bool e, bool o)
        {
            return FileTools.FileHelper.ReadFileText(c, d, e, o);
        }
        
        internal static object ResolveValue(object c)
        {
             return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocument(c);
        }
        
         /// <summary>
         /// C# string concatenation treats a null operand as empty, so JoinStrings("ab", null)
         /// returns "ab" rather than throwing; ConcatFour and JoinThreeStrings behave the same way.
         /// </summary>
         internal static object JoinStrings(object c, object d)
        {
            return (string)c + (string)d;
        }
        
         internal static bool IsTrue()
        {
            return true;
        }
         internal static bool IsFalse()
        {
            return false;
        }
        
         internal static object ToDisplayText(object c)
        {
            return FileTools.FileHelper.ParseDirectorySpec(c);
        }
        
         /// <summary>
         /// Reads the same table as the constructor, for keys looked up after construction.
         /// </summary>
         internal static object LookupText(int c)
        {
            return StringResources.StringTable.GetString(c);
        }
        
         internal static object ConcatFour(object c, object d, object e, object o)
        {
            return (string)c + (string)d + (string)e + (string)o;
        }
        
         /// <summary>
         /// ToLower uses the current culture, so the result can differ between machines for some
         /// letters.
         /// </summary>
         internal static object ToLowerText(object c)
        {
            return ((string)c).ToLower();
        }
        
         /// <summary>
         /// Ordinal, case-sensitive comparison where two nulls are equal: AreEqual("Part", "part")
         /// is false, but after ToLowerText on both sides it is true.
         /// </summary>
         internal static bool AreEqual(object c, object d)
        {
            return (string)c == (string)d;
        }
        
         internal static void SetValue(object c, object d)
        {
DiagnosticsLogging.DiagnosticLogger.ReportDetailed(c, d);
        }
        
         /// <summary>
         /// File.Exists returns false instead of throwing for a null or malformed path or a file
         /// the process cannot see.
         /// </summary>
         internal static bool FileExists(object c)
        {
            return System.IO.File.Exists((string)c);
        }
        
         internal static void SetProperty(object c, object d)
        {
DiagnosticsLogging.DiagnosticLogger.ReportWith(c, d);
        }
        
         /// <summary>
         /// Turns a RuntimeTypeHandle into the Type that ConvertValue takes as target and context.
         /// </summary>
         internal static System.Type ResolveType(System.RuntimeTypeHandle c)
        {
            return System.Type.GetTypeFromHandle(c);
        }
        
         /// <summary>
         /// Returns a runtime-binder conversion binder for target type d, checked for accessibility
         /// from context type e; the flags select options such as explicit conversion.
         /// </summary>
         internal static object ConvertValue(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags c, System.Type d, System.Type e)
        {
            return Microsoft.CSharp.RuntimeBinder.Binder.Convert(c, d, e);
        }
        
        /// <summary>
        /// This File.Copy overload does not overwrite and throws IOException if the destination
        /// already exists.
        /// </summary>
        internal static void CopyFile(object c, object d)
        {
System.IO.File.Copy((string)c, (string)d);
        }
        
         internal static void ReleaseResource(object c)
        {
DiagnosticsLogging.DiagnosticLogger.ClearReport(c);
        }
        
         /// <summary>
         /// Throws InvalidCastException if the argument is not an Exception.
         /// </summary>
         internal static object GetErrorMessage(object c)
        {
            return ((System.Exception)c).Message;
        }
        
         internal static object CombineValues(object c, object d)
        {
            return FileTools.FileHelper.BuildPathFromParts(c, d);
        }
        
         internal static object GetSessionObject()
        {
            return SolidWorksAutomation2.SolidWorksLauncher.GetSession();
        }
        
         /// <summary>
         /// File.Move throws IOException if the destination exists, so a caller replacing a file
         /// has to delete it first.
         /// </summary>
         internal static void MoveFile(object c, object d)
        {
System.IO.File.Move((string)c, (string)d);
        }
        
         internal static object ExecuteWithFlags(object c, bool d, bool e)
        {
            return TextFormatting.MessageTemplates.FormatWithFlags(c, d, e);
        }
        
         internal static bool AreDifferent(object c, object d)
        {
            return (string)c != (string)d;
        }
        
         /// <summary>
         /// Returns the success flag of the rebuild; the argument must implement IModelDoc2 or the
         /// cast throws.
         /// </summary>
         internal static bool RebuildModel(object c)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)c).EditRebuild3();
        }
        
        internal static void LogEntry(object c, object d, object e)
        {
DiagnosticsLogging.DiagnosticLogger.ClearReportDetailed(c, d, e);
        }
        
         internal static void SaveModel(object c)
        {
((SolidWorks.Interop.sldworks.IModelDoc2)c).Save();
        }
        
        /// <summary>
        /// File.Delete does not throw when the file is absent, but it throws if the directory part
        /// of the path does not exist.
        /// </summary>
        internal static void DeleteFile(object c)
        {
System.IO.File.Delete((string)c);
        }
        
         /// <summary>
         /// Only a List&lt;string&gt; passes the cast; arrays or other collections throw
         /// InvalidCastException.
         /// </summary>
         internal static int CountItems(object c)
        {
            return ((System.Collections.Generic.List<string>)c).Count;
        }
        
         internal static object JoinThreeStrings(object c, object d, object e)
        {
            return (string)c + (string)d + (string)e;
        }
        
         internal static object WrapResult(object c)
        {
            return FileTools.FileHelper.GetTypeOrMemberName(c);
        }
        
         internal static void ResetState()
        {
            Bootstrap2.Loader2.DoNothing();
        }
        
         /// <summary>
         /// Called from the static constructor, so it runs before any other member of the class.
         /// </summary>
         internal static void InitializeBindings()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
        /// <summary>
        /// A nested static class has its own static constructor, so this initialization runs on the
        /// first access to ModelDocCallSite, apart from the outer class's.
        /// </summary>
        private static class ModelDocBinderCache
        {
/// <summary>
/// Call-site slot for a dynamic conversion from object to ModelDoc2.
/// </summary>
public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite,object,SolidWorks.Interop.sldworks.ModelDoc2>> ModelDocCallSite;
            static ModelDocBinderCache()
            {
InitializeModelDocSite();
            }
            
             internal static void InitializeModelDocSite()
            {
EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
            }
        }
        private static class ArgumentArrayBinderCache
        {
            /// <summary>
            /// Call-site slot for a dynamic conversion from object to object[], initialized lazily
            /// like the ModelDoc2 cache.
            /// </summary>
            public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite,object,object[]>> ArgumentArrayCallSite;
             static ArgumentArrayBinderCache()
            {
InitializeArgumentSite();
            }
            
             internal static void InitializeArgumentSite()
            {
EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
            }
        }
    }
}
