/*
 * Wraps SolidWorks document handling: classifying a path by its trailing name, splitting bracketed
 * names, building name info, and saving, save-as, activating and closing documents. Callers pass
 * `object` values that the small static wrappers further down cast to `string`, `IModelDoc2` or
 * `List<string>`. Save-as calls report through the shared static `SaveErrors` and `SaveWarnings`
 * fields. Document lookups and opens go through `YwRkXFWTiy4` and `WTekXqv4S9l`, whose error text
 * is returned, reported or written to a `SlideExporter`.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ActiveDocHost;
using BinderServices;
using ErrorReporting;
using FileUtilities;
using PptExport;
using Resources;
using ShellHelpers;
using SolidWorks.Interop.sldworks;
using Toolkit.Reporting;
using ValueComparison;

namespace SolidWorksDocumentTools
{
    internal partial class DocumentHelper
    {
		private object instanceText;

		/// <summary>
		/// These are static initializers, so the resource lookups run once when the type is
		/// initialized, before any static member runs.
		/// </summary>
		private static object resourceText1 = GetResourceString(301928);
		private static object resourceText2 = GetResourceString(302020);
		private static object resourceText3 = GetResourceString(302088);
		private static object resourceText4 = GetResourceString(302204);
		private static object resourceText5 = GetResourceString(302272);
		/// <summary>
		/// Both are passed by reference to every `SaveAs` and `SaveAs4` call in
		/// `SaveDocumentAsVersion` and `SaveDocumentCopy`, so each save overwrites them. Read them
		/// straight after the save, and note that concurrent saves share them.
		/// </summary>
		internal static int SaveErrors = 0;
		internal static int SaveWarnings = 0;

		internal DocumentHelper()
		{
			this.instanceText = GetResourceString(301650);
		}

		/// <summary>
		/// Returns what `ClassifyDocument` wrote into `fileType` rather than its return value. The
		/// two differ only when the name contains the resource 301848 text but matches no group:
		/// this method gives -1, while `ClassifyDocumentResult` gives 0.
		/// </summary>
		internal static int ClassifyDocumentKind(object document) //SWFileType
		{
			int fileType = -1;
			ClassifyDocument(document, ref fileType);
			return fileType;
		}

		internal static int ClassifyDocumentResult(object document) //SWFileType
		{
			int fileType = -1;
			return ClassifyDocument(document, ref fileType);
		}

		/// <summary>
		/// Null maps to 0. Any other document yields the code from `IModelDoc2.GetType` unchanged,
		/// including values outside 1 to 3.
		/// </summary>
		internal static int GetDocumentTypeCode(object document) //SWDocType
		{
			if (document == null)
			{
				return 0;
			}
			int docType = GetObjectType(document);
			if (docType == 1)
			{
				return 1;
			}
			if (docType == 2)
			{
				return 2;
			}
			if (docType == 3)
			{
				return 3;
			}
			return docType;
		}

		/// <summary>
		/// `document` is cast to `string`, so it must be a path. Its trailing name is lowercased
		/// and compared with `==` against resource strings in three groups, giving 1, 2 or 3.
		/// Because the comparison is exact after lowercasing, a resource string holding capitals
		/// can never match. An empty name gives -1.
		/// </summary>
		internal static int ClassifyDocument(object document, ref int fileType) //SWFileType
		{
			string extension = (string)ToLowerString(GetTypeOfObject(document));
			if (StringEquals(extension, ""))
			{
				fileType = -1;
				return -1;
			}
			if (StringEquals(extension, GetResourceString(19744)) || StringEquals(extension, GetResourceString(19708)) || StringEquals(extension, GetResourceString(301830)))
			{
				fileType = 1;
				return 1;
			}
			if (StringEquals(extension, GetResourceString(19726)))
			{
				fileType = 2;
				return 2;
			}
			if (StringEquals(extension, GetResourceString(32024)) || StringEquals(extension, GetResourceString(33122)) || StringEquals(extension, GetResourceString(33158)))
			{
				fileType = 3;
				return 3;
			}
			if (IndexOfString(extension, GetResourceString(301848)) == -1)
			{
				fileType = -1;
				return -1;
			}
			fileType = -1;
			return 0;
		}

		internal static string ParseBracketName(object name, ref string bracketPart)
		{
			// `TrimEnd` with an empty char array trims trailing whitespace, so a name with
			// trailing spaces after its closing text still qualifies.
			if (!EndsWithString(TrimEndChars(name, new char[0]), GetResourceString(3954)))
			{
				return (string)name;
			}
			if (IndexOfString(name, GetResourceString(3960)) == -1)
			{
				return (string)name;
			}
			List<string> parts = TextFileHelper.GetSquareBracketParts(name);
			if (GetListCount(parts) <= 0)
			{
				return (string)name;
			}
			// The cut happens at the last `'['` character, not at the resource 3960 text, so the
			// name must contain a `'['`; otherwise `LastIndexOf` gives -1 and `Remove` throws.
			name = RemoveFromIndex(name, LastIndexOfChar(name, '['));
			// A caller-supplied `bracketPart` is kept; only an empty one receives the last part
			// from `GetSquareBracketParts`. The name is shortened either way.
			if (StringEquals(bracketPart, ""))
			{
				bracketPart = parts[GetListCount(parts) - 1];
			}
			return (string)name;
		}

		/// <summary>
		/// A non-empty `path`, either given or read from the document, returns whatever
		/// `ParseSearchPattern` produces. Otherwise the result has three slots: slot 0 stays null,
		/// slot 2 holds a type-specific resource suffix, and slot 1 holds the title.
		/// </summary>
		internal static string[] BuildDocumentInfo(object document, object path)
		{
			string[] info = new string[3];
			// `path` must be a string, empty allowed, because its `Length` is read before any null
			// check.
			if (GetStringLength(path) == 0 && document != null)
			{
				path = ((IModelDoc2)document).GetPathName();
			}
			if (GetStringLength(path) != 0)
			{
				return (string[])GetStringArray(path);
			}
			if (document == null)
			{
				return info;
			}
			int docType = GetObjectType(document);
			if (docType == 1)
			{
				info[2] = (string)GetResourceString(113334);
			}
			else if (docType == 2)
			{
				info[2] = (string)GetResourceString(301858);
			}
			else if (docType == 3)
			{
				info[2] = (string)GetResourceString(4136);
			}
			string title = ((IModelDoc2)document).GetTitle();
			// The suffix test ignores case, but the cut is made at the last `'.'` in the title.
			if (GetStringLength(title) > 0 && EndsWithString(ToLowerString(title), ToLowerString(info[2])))
			{
				title = (string)RemoveFromIndex(title, LastIndexOfChar(title, '.'));
			}
			info[1] = title;
			return info;
		}

		/// <summary>
		/// The document is saved whether or not it is closed. Activating first makes the target the
		/// active document when it is not already. Any exception is logged with a resource prefix
		/// and not rethrown, so a failed activation also skips the save and close.
		/// </summary>
		internal static void CloseDocumentSafely(object document, bool activateFirst, bool closeAfterSave)
		{
			if (document == null)
			{
				return;
			}
			try
			{
				if (activateFirst)
				{
					int activateErrors = 0;
					if (((ISldWorks)SolidWorksSessionManager.SolidWorksApp).ActiveDoc != (ModelDoc2)document)
					{
						((ISldWorks)SolidWorksSessionManager.SolidWorksApp).ActivateDoc3(((IModelDoc2)document).GetPathName(), false, 0, ref activateErrors);
					}
				}
				SaveDocumentInPlace(document);
				if (closeAfterSave)
				{
					((ISldWorks)GetSldWorksApp()).CloseDoc(((IModelDoc2)document).GetPathName());
				}
			}
			catch (Exception ex)
			{
				LogException(ConcatStrings(GetResourceString(301876), GetExceptionMessage(ex)));
			}
		}

		internal static void SaveDocument(object document)
		{
			if (document == null)
			{
				return;
			}
			int errors = 0;
			int warnings = 0;
			// If `Save3` fails, `SetSaveFlag` keeps the document marked as modified so a later
			// `HasUnsavedChanges` check still sees it.
			bool saved = ((IModelDoc2)document).Save3(1, ref errors, ref warnings);
			if (!saved)
			{
				MarkDocumentDirty(document);
			}
		}

		/// <summary>
		/// With a document, only a visible one is closed; without one, `path` must be non-empty.
		/// Nothing is saved first, and every exception is swallowed.
		/// </summary>
		internal static void CloseDocumentIfOpen(object document, object path)
		{
			if (document != null)
			{
				if (!IsDocumentVisible(document))
				{
					return;
				}
			}
			else if (GetStringLength(path) == 0)
			{
				return;
			}
			try
			{
				if (GetStringLength(path) == 0 && document != null)
				{
					path = ((IModelDoc2)document).GetPathName();
				}
				// Paths are lowercased before the lookup, so entries in `PendingDocumentPaths`
				// must be lowercase to stop a close.
				if (SolidWorksDocumentHelper.PendingDocumentPaths == null || !SolidWorksDocumentHelper.PendingDocumentPaths.Contains((string)ToLowerString(path)))
				{
					((ISldWorks)GetSldWorksApp()).CloseDoc((string)path);
				}
			}
			catch (Exception)
			{
			}
		}

		internal static bool SaveAndCloseDocument(object document, bool close)
		{
			if (document == null)
			{
				return false;
			}
			int errors = 0;
			int warnings = 0;
			bool saved = ((IModelDoc2)document).Save3(1, ref errors, ref warnings);
			if (!close)
			{
				return saved;
			}
			// A document never saved to disk has an empty path name, so the title is used to close
			// it instead. The close happens even when `Save3` returned false.
			string name = ((IModelDoc2)document).GetPathName();
			if (GetStringLength(name) == 0)
			{
				name = ((IModelDoc2)document).GetTitle();
			}
			((ISldWorks)GetSldWorksApp()).CloseDoc(name);
			return saved;
		}

		internal static void CloseOpenDocument(object name, bool close)
		{
			ModelDoc2 document = ((ISldWorks)SolidWorksSessionManager.SolidWorksApp).GetOpenDocument((string)name);
			if (document == null)
			{
				return;
			}
			// Saves only when the save flag shows unsaved changes, then closes by the same name
			// that was used for the lookup.
			if (HasUnsavedChanges(document))
			{
				SaveDocumentInPlace(document);
			}
			if (close)
			{
				((ISldWorks)SolidWorksSessionManager.SolidWorksApp).CloseDoc((string)name);
			}
		}

		internal static bool SaveDocumentAs(object document, object path)
		{
			return InvokeSaveDocumentAs(document, path, 1);
		}

		/// <summary>
		/// `mode` 1 gives save option 1 and any other mode gives option 2. `Extension.SaveAs` is
		/// tried first, and `SaveAs4` runs only if it returns false. With `mode` 3 and an existing
		/// file, the saved path is looked up afterwards and the result discarded.
		/// </summary>
		internal static bool SaveDocumentAsVersion(object document, object path, int mode)
		{
			ModelDocExtension extension = ((IModelDoc2)document).Extension;
			int version = 0;
			int options = 1;
			if (mode != 1)
			{
				options = 2;
			}
			bool saved = extension.SaveAs((string)path, version, options, null, ref SaveErrors, ref SaveWarnings);
			if (!saved)
			{
				saved = ((IModelDoc2)document).SaveAs4((string)path, version, options, ref SaveErrors, ref SaveWarnings);
			}
			if (FileExists(path) && mode == 3)
			{
				GetDocumentByName(path);
			}
			return saved;
		}

		/// <summary>
		/// Returns the error text that `YwRkXFWTiy4` filled, not a document name, so an empty
		/// result means no error. With `report` set, the text is joined to `document`, which must
		/// therefore be a string.
		/// </summary>
		internal static string GetDocumentName(object document, bool report)
		{
			string errorText = "";
			YwRkXFWTiy4(document, "", ref errorText, 0);
			if (report && GetStringLength(errorText) > 0)
			{
				ReportError(ConcatStrings(errorText, document));
			}
			return errorText;
		}

		internal static ModelDoc2 FindDocument(object path)
		{
			string errorText = "";
			return YwRkXFWTiy4(path, "", ref errorText, 0);
		}

		internal static ModelDoc2 FindDocumentByPath(object path, object configuration)
		{
			string errorText = "";
			return YwRkXFWTiy4(path, configuration, ref errorText, 0);
		}

		internal static ModelDoc2 FindDocumentWithName(object path, object configuration, ref string errorText)
		{
			return YwRkXFWTiy4(path, configuration, ref errorText, 0);
		}

		/// <summary>
		/// On failure with error text, `holder` is created if null, so the caller receives it
		/// through `ref`. A row of path, 3960 text, configuration and 3954 text is appended only
		/// when `CurrentRow` is null. The error text is then written to the notes column, and null
		/// is returned.
		/// </summary>
		internal static ModelDoc2 OpenDocumentWithInfo(object path, object configuration, bool silent, ref SlideExporter holder)
		{
			string errorText = "";
			ModelDoc2 document = WTekXqv4S9l(path, configuration, silent, ref errorText);
			if (document != null)
			{
				return document;
			}
			if (GetStringLength(errorText) <= 0)
			{
				return document;
			}
			if (holder == null)
			{
				holder = new SlideExporter();
			}
			if (holder.CurrentRow == null)
			{
				AddItemToHolder(holder, ConcatFourStrings(path, GetResourceString(3960), configuration, GetResourceString(3954)));
			}
			SetHolderPath(holder, errorText);
			return document;
		}

		/// <summary>
		/// Up to three save attempts, stopping at the first success: `SaveAs3` (where a result of 0
		/// counts as success), then `Extension.SaveAs` with option 2, then `SaveAs4` with option 1.
		/// </summary>
		internal bool SaveDocumentCopy(ModelDoc2 document, string path)
		{
			int version = 4;
			int result = document.SaveAs3(path, version, 128);
			bool saved = result == 0;
			if (saved)
			{
				return saved;
			}
			ModelDocExtension extension = document.Extension;
			saved = extension.SaveAs(path, version, 2, null, ref SaveErrors, ref SaveWarnings);
			if (saved)
			{
				return saved;
			}
			saved = document.SaveAs4(path, version, 1, ref SaveErrors, ref SaveWarnings);
			return saved;
		}

		/// <summary>
		/// The wrappers from here on cast their arguments directly. A wrong runtime type throws
		/// `InvalidCastException`, and a member call on a null string throws
		/// `NullReferenceException`.
		/// </summary>
		internal static object GetResourceString(int id)
		{
			return ResourceLookup.GetString(id);
		}

		internal static int GetObjectType(object document)
		{
			return ((IModelDoc2)document).GetType();
		}

		internal static object GetTypeOfObject(object path)
		{
			return FileUtilities.FileTools.GetTrailingName(path);
		}

		internal static object ToLowerString(object text)
		{
			return ((string)text).ToLower();
		}

		internal static bool StringEquals(object first, object second)
		{
			// String `==` is an ordinal, case-sensitive comparison, and two nulls compare equal.
			return (string)first == (string)second;
		}

		internal static int IndexOfString(object text, object value)
		{
			// `IndexOf(string)` compares using the current culture, unlike the ordinal
			// `StringEquals`.
			return ((string)text).IndexOf((string)value);
		}

		internal static object TrimEndChars(object text, object chars)
		{
			return ((string)text).TrimEnd((char[])chars);
		}

		internal static bool EndsWithString(object text, object value)
		{
			return ((string)text).EndsWith((string)value);
		}

		internal static int GetListCount(object list)
		{
			return ((List<string>)list).Count;
		}

		internal static int LastIndexOfChar(object text, char value)
		{
			return ((string)text).LastIndexOf(value);
		}

		internal static object RemoveFromIndex(object text, int index)
		{
			// `Remove(index)` keeps characters before `index` and throws
			// `ArgumentOutOfRangeException` for -1 or any index past the end.
			return ((string)text).Remove(index);
		}

		internal static int GetStringLength(object text)
		{
			return ((string)text).Length;
		}

		internal static object GetStringArray(object path)
		{
			return FileUtilities.FileTools.ParseSearchPattern(path);
		}

		/// <summary>
		/// Plain `Save()` is used here; callers get no success result, unlike with `Save3`.
		/// </summary>
		internal static void SaveDocumentInPlace(object document)
		{
			((IModelDoc2)document).Save();
		}

		internal static object GetSldWorksApp()
		{
			return SolidWorksSessionManager.s5ck040Qxm2();
		}

		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)exception).Message;
		}

		internal static object ConcatStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		/// <summary>
		/// Forwards the message to `ProcessLauncher.AddEntry`, which is what `CloseDocumentSafely`
		/// uses to record exceptions.
		/// </summary>
		internal static void LogException(object message)
		{
			ProcessLauncher.AddEntry(message);
		}

		internal static void MarkDocumentDirty(object document)
		{
			((IModelDoc2)document).SetSaveFlag();
		}

		internal static bool IsDocumentVisible(object document)
		{
			return ((IModelDoc2)document).Visible;
		}

		internal static bool HasUnsavedChanges(object document)
		{
			return ((IModelDoc2)document).GetSaveFlag();
		}

		internal static bool InvokeSaveDocumentAs(object document, object path, int mode)
		{
			return SaveDocumentAsVersion(document, path, mode);
		}

		internal static bool FileExists(object path)
		{
			return File.Exists((string)path);
		}

		internal static object GetDocumentByName(object path)
		{
			return FindDocument(path);
		}

		internal static void ReportError(object message)
		{
			ErrorLogger.ReportSilently(message);
		}

		internal static object TrimString(object text)
		{
			return ((string)text).Trim();
		}

		internal static object GetValueOfObject(object path)
		{
			return FileUtilities.FileTools.NormalizeDottedPath(path);
		}

		internal static void SetStringRange(object message, int first, int second)
		{
			Workspace2.LogThrottled(message, first, second);
		}

		internal static void ReleaseObject(object value)
		{
			Workspace2.Open(value);
		}

		internal static object GetMemberValue(object value, bool flag)
		{
			return SolidWorksSessionManager.MQZk0GZ9jbO(value, flag);
		}

		internal static object ConcatFourStrings(object first, object second, object third, object fourth)
		{
			return string.Concat((string)first, (string)second, (string)third, (string)fourth);
		}

		internal static void AddItemToHolder(object holder, object text)
		{
			((SlideExporter)holder).AppendThirdColumn((string)text);
		}

		/// <summary>
		/// Writes into the exporter's `NotesColumn` for the current row, passing `true` as the
		/// third argument.
		/// </summary>
		internal static void SetHolderPath(object holder, object text)
		{
			((SlideExporter)holder).WriteCellValue(((SlideExporter)holder).NotesColumn, (string)text, true);
		}

		/// <summary>
		/// Casts to `IPartDoc`, so only part documents are accepted.
		/// </summary>
		internal static bool IsPartMirrored(object part)
		{
			return ((IPartDoc)part).IsMirrored();
		}

		internal static void SetObjectValue(object first, object second)
		{
			ErrorLogger.ReportDetailed(first, second);
		}
	}
}
