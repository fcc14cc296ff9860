/*
 * Tracks the active SolidWorks model and a list of documents opened through this helper, and wraps
 * small framework and SolidWorks calls. GetActiveModel saves the current model and its path in
 * static fields, so RestoreActiveModel can later reactivate that same document by its title.
 * RefreshDocumentCache empties OpenDocuments and rebuilds DocumentPaths only when enough seconds
 * have passed since the last rebuild. TrackOpenDocument, CloseTrackedDocument and
 * TrimOpenDocuments keep OpenDocuments in insertion order, so trimming closes the oldest entries
 * first. All state is static and shared by every caller.
 */
using System;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;

namespace ActiveDocumentAccess
{
	partial class SolidWorksDocumentHelper
	{
		/// <summary>
		/// Filled once by the static constructor from the string table.
		/// </summary>
		private static object resourceText1;
		private static object resourceText2;
		private static object resourceText3;
		private static object resourceText4;
		private static object resourceText5;
		private static object resourceText6;
		private static object resourceText7;
		/// <summary>
		/// Saved by GetActiveModel and read by RestoreActiveModel.
		/// </summary>
		internal static object ActiveModel;
		internal static object ActiveModelPath;

		/// <summary>
		/// Set by RefreshDocumentCache to true when no active document was found.
		/// </summary>
		internal static bool NoActiveModel;
		/// <summary>
		/// Replaced by GetOpenDocumentPaths at most once per refresh interval.
		/// </summary>
		internal static List<string> DocumentPaths;
		/// <summary>
		/// Seconds since midnight at the last DocumentPaths rebuild; starts at 0.
		/// </summary>
		private static int lastRefreshSeconds;
		/// <summary>
		/// Null until RefreshDocumentCache or TrackOpenDocument creates it.
		/// </summary>
		internal static List<string> OpenDocuments;

		/// <summary>
		/// Lấy đường dẫn của file đang làm việc
		/// </summary>
		internal static string GetActiveDocumentFolder()
		{
			try
			{
				var model = (ModelDoc2)GetActiveDocumentObject();

				if (model != null)
				{
					string path = model.GetPathName();

					// An empty path means the document has never been saved, so there is no folder
					// and "" is returned; any exception from the calls also yields "".
					if (GetStringLength(path) > 0)
						return (string)GetDirectoryName(path);
				}
			}
			catch
			{
				return "";
			}
			
			return "";
		}

		internal static ModelDoc2 FindOpenModel(ref int documentType)
		{
			var model = (ModelDoc2)GetActiveDocumentObject();

			if (model == null)
				return null;

			// documentType is set by ClassifyDocumentPath from the model's path; with no active
			// model it is left unchanged.
			SolidWorksDocumentTasks.SolidWorksDocumentHelper.ClassifyDocumentPath(model.GetPathName(), ref documentType);
			return model;
		}

		internal static string GetActiveDocumentPath()
		{
			var model = (ModelDoc2)GetActiveDocumentObject();

			if (model == null)
				return "";

			// Returns "" with no active model; unlike GetActiveDocumentFolder, exceptions here are
			// not caught.
			return (string)CombinePaths(model.GetPathName(), LookupString(23720));
		}

		/// <summary>
		/// Activate file mới
		/// </summary>
		/// <param name="document"></param>
		internal static bool ActivateDocument(object document)
		{
			if (document == null)
				return false;

			if (GetSldWorksApp() == null)
				return false;

			// Activation is by title; errors receives ActivateDoc2's code but is not inspected, so
			// true only means the call was made.
			int errors = 0;
			((ISldWorks)SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp).ActivateDoc2(((IModelDoc2)document).GetTitle(), true, ref errors);

			return true;
		}

		internal static ModelDoc2 GetActiveModel()
		{
			// Each call overwrites both saved fields, replacing what RestoreActiveModel would
			// reactivate.
			ActiveModel = GetActiveDocumentObject();

			if (ActiveModel == null)
				ActiveModelPath = "";
			else
				ActiveModelPath = ((IModelDoc2)ActiveModel).GetPathName();

			return (ModelDoc2)ActiveModel;
		}

		internal static ModelDoc2 RestoreActiveModel()
		{
			// With nothing saved or no SolidWorks application, the saved value is returned without
			// activating anything.
			if (ActiveModel == null)
				return (ModelDoc2)ActiveModel;

			if (GetSldWorksApp() == null)
				return (ModelDoc2)ActiveModel;

			int errors = 0;

			try
			{
				((ISldWorks)SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp).ActivateDoc2(((IModelDoc2)ActiveModel).GetTitle(), true, ref errors);
			}
			catch
			{
				// A failed activation returns null, the same result as having no saved model.
				return null;
			}

			return (ModelDoc2)ActiveModel;
		}

		internal static void RefreshDocumentCache(bool includeDrawings, int intervalSeconds)
		{
			// The list is emptied on every call, even when the interval check below skips the
			// rebuild.
			OpenDocuments = new List<string>();

			NoActiveModel = GetActiveDocumentObject() == null;

			DateTime now = GetNow();
			// Seconds since midnight, e.g. 10:05:30 gives 36000 + 300 + 30 = 36330.
			int seconds = now.Hour * 3600 + GetNow().Minute * 60 + GetNow().Second;

			// Example with the last rebuild at 36330 and an interval of 60: at 36380 the gap is
			// 50, so no rebuild; at 36400 the gap is 70, so the list is rebuilt. The absolute
			// value also turns a drop past midnight into a positive gap.
			if (GetAbsoluteValue(seconds - lastRefreshSeconds) <= intervalSeconds)
				return;

			lastRefreshSeconds = seconds;

			DocumentPaths = DocumentAutomation.SolidWorksDocumentUtils.GetOpenDocumentPaths(includeDrawings, true, true, true, true);
		}

		internal static void TrackOpenDocument(object path)
		{
			// Creates the list on first use; a path that is already present is not added again.
			if (OpenDocuments == null)
				OpenDocuments = new List<string>();

			if (!OpenDocuments.Contains((string)path))
				OpenDocuments.Add((string)path);
		}

		internal static void CloseTrackedDocument(object path)
		{
			if (OpenDocuments == null)
				return;

			((ISldWorks)SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp).CloseDoc((string)path);

			// The close call above runs even for a path that was never tracked; removal happens
			// only when the path is present.
			if (OpenDocuments.Contains((string)path))
				OpenDocuments.Remove((string)path);
		}

		internal static void TrimOpenDocuments(int maxCount)
		{
			if (OpenDocuments == null)
				return;

			// Closes and removes from the front until at most maxCount remain, e.g. 5 entries with
			// maxCount 3 closes the first two; a maxCount of 0 or less empties the list.
			while (GetListCount(OpenDocuments) > maxCount)
			{
				((ISldWorks)SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp).CloseDoc(OpenDocuments[0]);
				RemoveListItemAt(OpenDocuments, 0);
			}
		}

		public SolidWorksDocumentHelper()
		{
			InitializeState();
		}

		static SolidWorksDocumentHelper()
		{
			// Both initialization helpers run before the resource strings are read and the shared
			// fields are reset to empty defaults.
			ResetDocumentState();
			InitializeState();

			resourceText1 = LookupString(69564);
			resourceText2 = LookupString(69680);
			resourceText3 = LookupString(69796);
			resourceText4 = LookupString(69888);
			resourceText5 = LookupString(70108);
			resourceText6 = LookupString(70224);
			resourceText7 = LookupString(70292);

			ActiveModel = null;
			ActiveModelPath = "";
			NoActiveModel = false;
			DocumentPaths = null;
			lastRefreshSeconds = 0;
			OpenDocuments = null;
		}

		internal static object GetActiveDocumentObject()
		{
			return q5iXvtJd6g();
		}

		internal static void LogError(object error)
		{
			FileTools.FileHelper.ReportSilently(error);
		}

		internal static object GetExceptionMessage(object exception)
		{
			return ((System.Exception)exception).Message;
		}

		internal static object ConcatStrings(object first, object second)
		{
			return ((string)first + (string)second);
		}

		internal static void ReleaseComObject(object value)
		{
			DiagnosticsLogging.DiagnosticLogger.ReportNoStack(value);
		}

		internal static bool AlwaysTrue()
		{
			return true;
		}
		internal static bool AlwaysFalse()
		{
			return false;
		}
		/// <summary>
		/// Casts and reads Length, so a null argument throws; GetActiveDocumentFolder catches that.
		/// </summary>
		internal static int GetStringLength(object text)
		{
			return ((string)text).Length;
		}

		internal static object GetDirectoryName(object path)
		{
			return System.IO.Path.GetDirectoryName((string)path);
		}

		internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle handle)
		{
			return System.Type.GetTypeFromHandle(handle);
		}

		internal static object CreateArgumentInfo(Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags flags, object name)
		{
			return Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo.Create(flags, (string)name);
		}

		internal static object GetSldWorksApp()
		{
			return SolidWorksAutomation2.SolidWorksLauncher.GetApplication();
		}

		internal static object ConvertBinder(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags flags, System.Type targetType, System.Type context)
		{
			return Microsoft.CSharp.RuntimeBinder.Binder.Convert(flags, targetType, context);
		}
		internal static int GetModelType(object model)
		{
			// Returns the SolidWorks document type code from IModelDoc2.GetType, not the .NET
			// runtime type.
			return ((SolidWorks.Interop.sldworks.IModelDoc2)model).GetType();
		}

		internal static object LookupString(int id)
		{
			return StringResources.StringTable.GetString(id);
		}

		internal static object CombinePaths(object first, object second)
		{
			return FileTools.FileHelper.BuildPathFromParts(first, second);
		}

		internal static DateTime GetNow()
		{
			return System.DateTime.Now;
		}

		internal static int GetAbsoluteValue(int value)
		{
			return System.Math.Abs(value);
		}

		/// <summary>
		/// The list must be a List&lt;string&gt;, otherwise the cast throws.
		/// </summary>
		internal static void RemoveListItemAt(object list, int index)
		{
			((System.Collections.Generic.List<string>)list).RemoveAt(index);
		}

		internal static int GetListCount(object list)
		{
			return ((System.Collections.Generic.List<string>)list).Count;
		}

		internal static void InitializeState()
		{
			Bootstrap2.Loader2.DoNothing();
		}

		internal static void ResetDocumentState()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}

		/// <summary>
		/// Holds four dynamic-binder call-site fields; its static constructor only runs
		/// EnsureInitialized.
		/// </summary>
		private static class CallSiteCache
		{
			public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, bool>> ToBoolSite;

			public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, bool, object, object>> ConvertToObjectSite;

			public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, object, object>> ConcatSite;

			public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, SolidWorks.Interop.sldworks.ModelDoc2>> ModelDocSite;

			static CallSiteCache()
			{
				InitializeSites();
			}

			internal static void InitializeSites()
			{
				EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
			}
		}
	}
}
