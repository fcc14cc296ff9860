/*
 * Gathers the file paths tied to the active SolidWorks assembly so that each one can be wrapped in
 * a DocumentDependencyLoader. The instance constructor fetches seventeen string-table texts and
 * reads the active document. When a document is found, it also records that document's path and
 * component table. It then seeds ReferencedPaths with the paths of the open documents.
 * CollectReferencedPaths can add more paths, and LoadComponentEntries turns whatever
 * ReferencedPaths holds at that moment into loader entries, so it should run after collection. The
 * many static members are thin wrappers over File, Directory, IModelDoc2 and other helper classes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using SolidWorks.Interop.sldworks;
using SolidWorksDependencies;
namespace SolidWorksAssemblyTools
{
	internal partial class AssemblyReferenceCollector
	{
		private object resourceText1;

		private object resourceText2;

		private object resourceText3;

		private object resourceText4;

		private object resourceText5;

		private object resourceText6;

		private object resourceText7;

		private object resourceText8;

		private object resourceText9;

		private object resourceText10;

		private object resourceText11;

		private object resourceText12;

		private object resourceText13;

		private object resourceText14;

		private object resourceText15;

		private object resourceText16;

		private object resourceText17;

		internal object openedDocument;

		internal object assemblyDocument;

		internal object documentPath;

		/// <summary>
		/// Working list of paths: filled in the constructor, grown by CollectReferencedPaths, and
		/// read by LoadComponentEntries.
		/// </summary>
		internal List<string> ReferencedPaths;

		/// <summary>
		/// Stays null until LoadComponentEntries runs, and is rebuilt from scratch on every call.
		/// </summary>
		internal List<DocumentDependencyLoader> ComponentEntries;

		internal object assemblyComponents;

		internal static bool debugMode;

		internal static int loadStep;

		internal static object defaultPath;

		internal List<string> skippedPaths;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal AssemblyReferenceCollector()
		{
			PrepareEnvironment();
			resourceText1 = ResolveStringCode(28726);
			resourceText2 = ResolveStringCode(28906);
			resourceText3 = ResolveStringCode(29022);
			resourceText4 = ResolveStringCode(29090);
			resourceText5 = ResolveStringCode(29142);
			resourceText6 = ResolveStringCode(29210);
			resourceText7 = ResolveStringCode(29278);
			resourceText8 = ResolveStringCode(29434);
			resourceText9 = ResolveStringCode(29502);
			resourceText10 = ResolveStringCode(29570);
			resourceText11 = ResolveStringCode(29638);
			resourceText12 = ResolveStringCode(29730);
			resourceText13 = ResolveStringCode(29822);
			resourceText14 = ResolveStringCode(29890);
			resourceText15 = ResolveStringCode(29958);
			resourceText16 = ResolveStringCode(30010);
			resourceText17 = ResolveStringCode(30062);
			// Set before the lookup so documentPath has a value even when no document is active.
			documentPath = "";
			openedDocument = OpenActiveDocument(false);
			if (openedDocument != null)
			{
				// This cast throws InvalidCastException if the active document is not an assembly,
				// so the constructor fails for part or drawing documents.
				assemblyDocument = (AssemblyDoc)openedDocument;
				documentPath = ((IModelDoc2)openedDocument).GetPathName();
				assemblyComponents = GetAssemblyComponents(assemblyDocument);
			}
			ReferencedPaths = DocumentAutomation.SolidWorksDocumentUtils.GetOpenDocumentPaths(true, true, false, false, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void LoadComponentEntries()
		{
			// Replacing the list rather than appending means that calling this twice gives one
			// entry per path, not duplicates.
			ComponentEntries = new List<DocumentDependencyLoader>();
			foreach (string path in ReferencedPaths)
			{
				DocumentDependencyLoader entry = new DocumentDependencyLoader(path);
				ComponentEntries.Add(entry);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void CollectReferencedPaths(string c)
		{
			// List<string>.Contains compares ordinally and case-sensitively, so the same file
			// spelled with different letter case is added twice.
			if (ReferencedPaths.Contains(c))
			{
				return;
			}
			// An existing file path is stored as given and ends the call; only directories fall
			// through to the listing below.
			if (FileExists(c))
			{
				ReferencedPaths.Add(c);
				return;
			}
			// Paths that are neither an existing file nor an existing directory are dropped
			// without any message.
			if (!DirectoryExists(c))
			{
				return;
			}
			// Each listed entry re-enters this method, which adds files and walks any directory
			// entries. For example, a folder holding two new files adds exactly those two paths,
			// and files already in the list are skipped by the check above.
			List<string> list = FileTools.FileHelper.ListFilesFiltered(c, false, "", ResolveStringCode(30178));
			foreach (string file in list)
			{
				CollectReferencedPaths(file);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static AssemblyReferenceCollector()
		{
			// Runs before the first use of the type, initialising embedded resources before the
			// environment step that the instance constructor also repeats.
			ReleaseHost();
			PrepareEnvironment();
			debugMode = false;
			loadStep = 1;
			defaultPath = "";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PrepareEnvironment()
		{
			Bootstrap2.Loader2.DoNothing();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveStringCode(int c)
		{
			return StringResources.StringTable.GetString(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object OpenActiveDocument(bool c)
		{
			return ActiveDocumentAccess.SolidWorksDocumentHelper.GetActiveDocument(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAssemblyComponents(object c)
		{
			return DocumentAutomation.SolidWorksDocumentUtils.BuildComponentPathTable(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsAlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsAlwaysFalse()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object c)
		{
			// File.Exists returns false, rather than throwing, for null, invalid or inaccessible
			// paths.
			return File.Exists((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool DirectoryExists(object c)
		{
			return Directory.Exists((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsDocumentDirty(object c)
		{
			// The SolidWorks save flag is true when the model has unsaved changes.
			return ((IModelDoc2)c).GetSaveFlag();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SaveDocument(object c)
		{
			((IModelDoc2)c).Save();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CompareValuesAt(object c, object d, int e)
		{
			// Despite its name, this delegates to SaveDocumentAsWithMode and returns that call's
			// result.
			return SolidWorksDocumentTasks.SolidWorksDocumentHelper.SaveDocumentAsWithMode(c, d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CopyFile(object c, object d)
		{
			// Without the overwrite flag, File.Copy throws IOException if the destination already
			// exists; CopyFileOverwrite exposes that flag.
			File.Copy((string)c, (string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsSameFile(object c, object d)
		{
			// Despite its name, this performs a save-as through the task helper rather than a
			// comparison.
			return SolidWorksDocumentTasks.SolidWorksDocumentHelper.SaveDocumentAs(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void MoveFile(object c, object d)
		{
			// File.Move throws if the destination already exists.
			File.Move((string)c, (string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DeleteFile(object c)
		{
			// File.Delete does not throw when the file is absent, but does throw when a parent
			// directory is missing.
			File.Delete((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object c)
		{
			return ((Exception)c).Message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object c, object d)
		{
			return string.Concat((string)c, (string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReleaseObject(object c)
		{
			// Despite its name, this hands the value to the diagnostic logger without a stack
			// trace; nothing is released.
			DiagnosticsLogging.DiagnosticLogger.ReportNoStack(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetBoolFlag(object c, bool d)
		{
			// Delegates to SaveAndCloseDocument and returns its success value.
			return SolidWorksDocumentTasks.SolidWorksDocumentHelper.SaveAndCloseDocument(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object c, object d, object e)
		{
			return string.Concat((string)c, (string)d, (string)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CombineValues(object c, object d)
		{
			return DocumentExport.DocumentExporter.ComposeOutputPath(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CopyFileOverwrite(object c, object d, bool e)
		{
			File.Copy((string)c, (string)d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDocumentFlag(object c, bool d)
		{
			// Closes the given document through the task helper, passing the flag along.
			SolidWorksDocumentTasks.SolidWorksDocumentHelper.CloseOpenDocument(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSolidWorksApp()
		{
			return SolidWorksAutomation2.SolidWorksLauncher.GetApplication();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToLowerText(object c)
		{
			// ToLower uses the current culture, so the results can differ between system locales.
			return ((string)c).ToLower();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreStringsEqual(object c, object d)
		{
			// The string == operator is ordinal and case-sensitive; it is true when both values
			// are null.
			return (string)c == (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object InvokeDocumentCall(object c, object d, object e, object o)
		{
			return TextFormatting.MessageTemplates.FormatQuad(c, d, e, o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool RebuildDocument(object c)
		{
			// EditRebuild3 rebuilds only the features that need it and reports success.
			return ((IModelDoc2)c).EditRebuild3();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void MarkDocumentDirty(object c)
		{
			((IModelDoc2)c).SetSaveFlag();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetListCount(object c)
		{
			// Throws InvalidCastException unless the argument is a List<string>.
			return ((List<string>)c).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChildComponents(object c)
		{
			// Despite its name, this returns FileHelper.GetTypeOrMemberName for the argument.
			return FileTools.FileHelper.GetTypeOrMemberName(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object OpenDocumentWithOptions(object c, bool d, bool e)
		{
			return TextFormatting.MessageTemplates.FormatWithFlags(c, d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPropertyValue(object c, object d, object e)
		{
			// Writes a formatted diagnostic message; no property is set.
			DiagnosticsLogging.DiagnosticLogger.ReportMessageWithFormat(c, d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReleaseHost()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
