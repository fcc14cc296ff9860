/*
 * Gathers the state and helpers for processing model files: fourteen resource strings loaded once
 * per instance, slots for the model document, model list, prefix, suffix and tag, and static
 * one-line wrappers. The wrappers cover string joins and comparisons, System.IO file operations,
 * SolidWorks IModelDoc2 rebuild and save calls, and forwards to helper classes for documents,
 * paths and error reporting. Every wrapper takes and returns object, so each one casts its
 * arguments to the type it needs. The static constructor runs InitializeBindings before the
 * class's first instance or static member is used.
 */
using SolidWorks.Interop.sldworks;
using System;
using System.IO;
using System.Collections.Generic;

namespace ModelExport
{
    partial class ModelFileProcessor
    {
        /// <summary>
        /// Each resourceText field is filled exactly once by the constructor, in numbered order,
        /// from LookupResource with a fixed id.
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
        /// <summary>
        /// ModelDoc, Models and Tag are not set by the constructor, so they hold null until
        /// something assigns them.
        /// </summary>
        internal object ModelDoc;
        internal object Models;
        /// <summary>
        /// Suffix and Prefix start as empty strings rather than null, so helpers such as GetLength
        /// can cast them and read Length without a NullReferenceException.
        /// </summary>
        internal object Suffix;
        internal object Prefix;
        internal object Tag;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ModelFileProcessor()
        {
            // Each id goes through Resources.ResourceLookup.GetString, so a failing lookup there
            // fails construction itself.
            resourceText1 = LookupResource(470994);
            resourceText2 = LookupResource(471110);
            resourceText3 = LookupResource(471202);
            resourceText4 = LookupResource(471318);
            resourceText5 = LookupResource(471450);
            resourceText6 = LookupResource(471582);
            resourceText7 = LookupResource(471802);
            resourceText8 = LookupResource(471934);
            resourceText9 = LookupResource(472002);
            resourceText10 = LookupResource(472070);
            resourceText11 = LookupResource(472266);
            resourceText12 = LookupResource(472382);
            resourceText13 = LookupResource(472474);
            resourceText14 = LookupResource(472542);
            Suffix = "";
            Prefix = "";
            return;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static ModelFileProcessor() { InitializeBindings(); }
        /// <summary>
        /// An argument of the wrong runtime type throws InvalidCastException at the cast, and a
        /// null text throws when Length is read.
        /// </summary>
        static internal int GetLength(object text) { return ((string)(text)).Length; }
        static internal bool CheckCondition(object document, bool flag) { return SolidWorksDocumentTasks.SolidWorksDocumentHelper.SaveAndCloseDocument(document, flag); }
        static internal object OpenDocument(object path) { return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocument(path); }
        static internal void FreeComObject(object value) { ErrorReporting.ErrorLogger.ReportSilently(value); }
        /// <summary>
        /// String concatenation treats a null operand as empty, so JoinStrings, ConcatThreeStrings
        /// and ConcatFourStrings do not throw on null strings.
        /// </summary>
        static internal object JoinStrings(object first, object second) { return  ((string)(first)) + ((string)(second)); }
        static internal object UnwrapValue(object value) { return FileUtilities.FileTools.ParseSearchPattern(value); }
        static internal object LookupResource(int id) { return Resources.ResourceLookup.GetString(id); }
        static internal object ConcatFourStrings(object first, object second, object third, object fourth) { return (((string)(first)) + ((string)(second))) + ((string)(third)) + ((string)(fourth)); }
        /// <summary>
        /// ToLower uses the current culture, while AreStringsEqual and AreStringsDifferent compare
        /// ordinally and are case-sensitive.
        /// </summary>
        static internal object ToLowerText(object text) { return ((string)(text)).ToLower(); }
        static internal bool AreStringsEqual(object first, object second) { return  ((string)(first)) == ((string)(second)); }
        static internal void RenameObject(object target, object name) { ErrorReporting.ErrorLogger.ReportDetailed(target, name); }
        /// <summary>
        /// File.Exists returns false rather than throwing for a null, empty or malformed path.
        /// </summary>
        static internal bool FileExists(object path) { return System.IO.File.Exists(((string)(path))); }
        /// <summary>
        /// ResolveType and ConvertValue supply the Type objects and conversion binders that dynamic
        /// conversions need at run time.
        /// </summary>
        static internal Type ResolveType(RuntimeTypeHandle handle) { return System.Type.GetTypeFromHandle(handle); }
        static internal object ConvertValue(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags flags, Type targetType, Type context) { return Microsoft.CSharp.RuntimeBinder.Binder.Convert(flags, targetType, context); }
        /// <summary>
        /// The two-argument File.Copy does not overwrite, so it throws IOException if the
        /// destination already exists.
        /// </summary>
        static internal void CopyFile(object source, object destination) { System.IO.File.Copy(((string)(source)), ((string)(destination))); }
        static internal void ReleaseDocument(object document) { ErrorReporting.ErrorLogger.ReportError(document); }
        /// <summary>
        /// The argument must be an Exception, or the cast throws.
        /// </summary>
        static internal object GetErrorMessage(object error) { return ((System.Exception)(error)).Message; }
        static internal object AppendValue(object path, object value) { return FileUtilities.FileTools.ComposeFilePath(path, value); }
        static internal object GetActiveInstance() { return BinderServices.SolidWorksSessionManager.s5ck040Qxm2(); }
        /// <summary>
        /// File.Move also throws if the destination already exists.
        /// </summary>
        static internal void MoveFile(object source, object destination) { System.IO.File.Move(((string)(source)), ((string)(destination))); }
        static internal object OpenModelDocument(object text, bool first, bool second) { return ValueComparison.TextFileHelper.FormatTextWithFlags(text, first, second); }
        static internal bool AreStringsDifferent(object first, object second) { return ((string)(first)) != ((string)(second)); }
        /// <summary>
        /// EditRebuild3 returns the rebuild's success flag, and SaveModel discards any result from
        /// Save, so callers only learn of a failed rebuild.
        /// </summary>
        static internal bool RebuildModel(object model) { return  ((IModelDoc2)(model)).EditRebuild3(); }
        static internal void SaveModel(object model) {  ((IModelDoc2)(model)).Save(); }
        /// <summary>
        /// File.Delete does not throw when the file itself is absent.
        /// </summary>
        static internal void DeleteFile(object path) { System.IO.File.Delete(((string)(path))); }
        /// <summary>
        /// The list must be a List&lt;string&gt;; any other collection type fails the cast.
        /// </summary>
        static internal int GetListCount(object list) { return  ((System.Collections.Generic.List<string>)(list)).Count; }
        static internal object ConcatThreeStrings(object first, object second, object third) { return ((string)(first)) + ((string)(second)) + ((string)(third)); }
        static internal object GetNativeValue(object path) { return FileUtilities.FileTools.GetTrailingName(path); }
        static internal void InitializeBindings() { Startup5.StaticInitializer.Initialize(); }
    }
}
