/*
 * Builds output file paths for exported documents and saves an `IModelDoc2` to such a path.
 * `ResolveExportPath` goes through `BuildExportPath`, `ComposeOutputPath` and `ComposeFileName`,
 * each adding a piece: a base folder, a name with extra parts, and an optional suffix before the
 * extension. `SaveDocumentCopy` runs `SaveDocumentAs`, which tries a direct save, then a temp-file
 * fallback, then resamples the image file when its size is off. Most other members are one-line
 * wrappers, all typed `object`, that cast and forward to the framework or helper classes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using SolidWorks.Interop.sldworks;
using ResourceSettings;
using StringResources;
using FileTools;
using ImageUtilities;
using SolidWorksDocumentTasks;
using SolidWorksAutomation2;
using SheetMetalTools;
using DiagnosticsLogging;
using EmbeddedResources;
namespace DocumentExport
{
	internal partial class DocumentExporter
	{
		private static object resourceText1;

		private static object resourceText2;

		private static object resourceText3;

		private static object resourceText4;

		private static object resourceText5;

		private static object resourceText6;

		private static object resourceText7;

		private static object resourceText8;

		private static object resourceText9;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string BuildExportPath(object c, object d, object e)
		{
			// Rebuilds the name only when a suffix exists and the document category is 1 or 2;
			// every other path returns the composed path unchanged. Example: "abcd.x" gives
			// `dotIndex` 4, so it is truncated to "abcd" and becomes "abcd" + suffix + resource
			// 26806.
			string result = (string)ComposeOutputPathObject(c, d);
			int position = 0;
			string text = "";
			// `position` and `text` are passed by reference only so that `ReadNameSuffix` can be
			// called; their values afterwards are never read here.
			string suffix = ReadNameSuffix(e, ref position, ref text);
			if (GetStringLength(suffix) <= 0)
			{
				return result;
			}
			int dotIndex = LastIndexOfChar(result, '.');
			// `LastIndexOfChar` returns -1 when there is no dot, so both a dotless path and a dot
			// in the first four characters (index 0 to 3) leave the path unchanged.
			if (dotIndex <= 3)
			{
				return result;
			}
			string baseName = (string)TruncateString(result, dotIndex);
			int category = CountItems(c);
			if (category == 1 || category == 2)
			{
				result = (string)ConcatThree(baseName, suffix, GetLocalizedString(26806));
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ComposeOutputPath(object c, object d)
		{
			// `array` must hold at least one element, because `array[0]` is the fallback folder
			// when no config path is set.
			string[] array = (string[])SplitByDelimiter(c);
			string text = (string)ComposeName(array, d, GetLocalizedString(26806));
			// `GetStringLength` casts and reads `Length`, so a null config path throws here rather
			// than counting as empty.
			if (GetStringLength(GetActiveDocumentPath()) <= 0)
			{
				return (string)ConcatThree(array[0], GetLocalizedString(20528), text);
			}
			return (string)AppendString(GetActiveDocumentPath(), text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ComposeFileName(object c, object d, object e)
		{
			// `c` must be an `object[]` with at least three entries; entry 1 is the stem and entry
			// 2 chooses the added part.
			string text = (string)ToLowerCase(((object[])c)[2]);
			string str = (string)((object[])c)[1];
			// The test is an exact `==` on the lowercased value, so it matches only if the
			// resource strings are lowercase too. The first match wins, and `d` is ignored
			// whenever either resource matches.
			if (AreStringsEqual(text, GetLocalizedString(9458)))
			{
				str = (string)AppendString(str, GetLocalizedString(86486));
			}
			else if (AreStringsEqual(text, GetLocalizedString(20510)))
			{
				str = (string)AppendString(str, GetLocalizedString(86498));
			}
			else if (GetStringLength(d) > 0)
			{
				// `d` is passed through `FileHelper.ReplaceInvalidFileNameChars` before it joins
				// the name after the resource 9452 separator.
				d = CopyValue(d);
				str = (string)ConcatThree(str, GetLocalizedString(9452), d);
			}
			// `e` is always appended last. `ComposeOutputPath` passes resource 26806 here, the
			// same string `BuildExportPath` re-appends after truncating.
			return (string)AppendString(str, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string SaveDocumentAs(object c, object d, bool e)
		{
			ApplyToggle(d, false);
			// An existing file at `d` is returned as is, without saving again or checking its
			// size.
			if (FileExists(d))
			{
				return (string)d;
			}
			// The results of this call and of `ApplyToggle` above are discarded; only their side
			// effects matter.
			CheckFlag(d, 1);
			ResetPreferences();
			SetUserPreference(c, RuntimeSettings.RetryCount);
			((IModelDoc2)c).SetUserPreferenceToggle(198, true);
			if (e)
			{
				ZoomToFit(c);
			}
			if (RuntimeSettings.IsTraceEnabled)
			{
				ZoomIn(c);
			}
			((IModelDoc2)c).SaveAs2((string)d, 0, true, true);
			if (!FileExists(d))
			{
				// The fallback saves to a temp name made of the temp folder, the current tick
				// count and resource 26806, then hands that file and `d` to `SaveWithOptions`. The
				// boolean results of both calls are ignored, so success is judged only by whether
				// `d` exists afterwards.
				string text = (string)ConcatObjects(GetTempFolder(), GetCurrentTime().Ticks, GetLocalizedString(26806));
				AreEqualValues(c, text);
				SaveWithOptions(text, d, true, true);
			}
			if (!FileExists(d))
			{
				// An empty string, not null, signals that neither save produced the file.
				return "";
			}
			// A zero in either target dimension turns off the resize step.
			if (RuntimeSettings.DefaultInterval == 0 || RuntimeSettings.MaxItems == 0)
			{
				return (string)d;
			}
			// `IsImageBlank` is true when the file already measures within 10 pixels of the
			// target. Example: a target of 800×600 and a file of 805×600 is skipped, while 820×600
			// (off by 20) is re-exported.
			if (!IsImageBlank(d))
			{
				// Any failure while resizing is swallowed, and the path is still returned as a
				// success.
				try
				{
					ImageHelper imageHelper = new ImageHelper();
					ExportImage(imageHelper, d, RuntimeSettings.DefaultInterval, RuntimeSettings.MaxItems, 100);
				}
				catch
				{
				}
			}
			return (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool ImageMatchesSize(object c)
		{
			// A missing file counts as matching, so no resize is tried on it.
			if (!FileExists(c))
			{
				return true;
			}
			Bitmap bitmap = new Bitmap((string)c);
			int width = GetImageWidth(bitmap);
			int height = GetImageHeight(bitmap);
			// The bitmap is disposed before the result is returned, which releases the file so
			// `ExportImage` can rewrite it.
			DisposeImage(bitmap);
			if (GetAbsoluteValue(width - RuntimeSettings.DefaultInterval) >= 10)
			{
				return false;
			}
			return GetAbsoluteValue(height - RuntimeSettings.MaxItems) < 10;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DocumentExporter()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DocumentExporter()
		{
			// The embedded-resource loader is initialized before any localized string is read
			// below.
			StartSession();
			resourceText1 = GetLocalizedString(24268);
			resourceText2 = GetLocalizedString(86622);
			resourceText3 = GetLocalizedString(86650);
			resourceText4 = GetLocalizedString(86678);
			resourceText5 = GetLocalizedString(54784);
			resourceText6 = GetLocalizedString(86706);
			resourceText7 = GetLocalizedString(51438);
			resourceText8 = GetLocalizedString(51466);
			resourceText9 = GetLocalizedString(23400);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ComposeOutputPathObject(object c, object d)
		{
			return ComposeOutputPath(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object c)
		{
			// Throws on null, and `InvalidCastException` on a non-string.
			return ((string)c).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int LastIndexOfChar(object c, char d)
		{
			return ((string)c).LastIndexOf(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TruncateString(object c, int d)
		{
			// `Remove(d)` keeps characters 0 to `d`-1, which cuts the path just before its last
			// dot.
			return ((string)c).Remove(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CountItems(object c)
		{
			// The name does not match the body: it returns
			// `SolidWorksDocumentHelper.GetDocumentCategory`, not a count.
			return SolidWorksDocumentHelper.GetDocumentCategory(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLocalizedString(int c)
		{
			return StringResources.StringTable.GetString(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThree(object c, object d, object e)
		{
			return string.Concat((string)c, (string)d, (string)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SplitByDelimiter(object c)
		{
			return FileHelper.ParseDirectorySpec(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ComposeName(object c, object d, object e)
		{
			return ComposeFileName(c, d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetActiveDocumentPath()
		{
			return RuntimeSettings.GetConfigPath();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AppendString(object c, object d)
		{
			return string.Concat((string)c, (string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToLowerCase(object c)
		{
			return ((string)c).ToLower();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreStringsEqual(object c, object d)
		{
			// Ordinal, case-sensitive comparison; two nulls compare equal.
			return (string)c == (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CopyValue(object c)
		{
			// Despite its name, it returns `FileHelper.ReplaceInvalidFileNameChars(c)`, not a
			// plain copy.
			return FileHelper.ReplaceInvalidFileNameChars(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StartsWithText(object c, object d)
		{
			return ((string)c).StartsWith((string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ExtractSubstring(object c, int d, int e)
		{
			return ((string)c).Substring(d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int FindCharIndex(object c, char d)
		{
			return ((string)c).IndexOf(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveExportPath(object c, object d, object e)
		{
			return BuildExportPath(c, d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object c)
		{
			return File.Exists((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SaveDocumentCopy(object c, object d, bool e)
		{
			return SaveDocumentAs(c, d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object c)
		{
			return ((Exception)c).Message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LogMessage(int c, object d)
		{
			DiagnosticLogger.Log(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int MeasureSize(object c)
		{
			// Returns `SolidWorksDocumentHelper.GetDocumentTypeCode`, not a size.
			return SolidWorksDocumentHelper.GetDocumentTypeCode(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type ResolveType(RuntimeTypeHandle c)
		{
			return Type.GetTypeFromHandle(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertValue(CSharpBinderFlags c, Type d, Type e)
		{
			return Binder.Convert(c, d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreStringsDifferent(object c, object d)
		{
			return (string)c != (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ApplyToggle(object c, bool d)
		{
			return FileHelper.LoadFileLines(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckFlag(object c, int d)
		{
			return FileHelper.CheckMinimumLength(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResetPreferences()
		{
			SolidWorksLauncher.SaveUserPreferences();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUserPreference(object c, int d)
		{
			SheetMetalHelper.ApplyPreference(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ZoomToFit(object c)
		{
			((IModelDoc2)c).ViewZoomtofit2();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ZoomIn(object c)
		{
			((IModelDoc2)c).ViewZoomin();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTempFolder()
		{
			return FileHelper.GetTempPath();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetCurrentTime()
		{
			return DateTime.Now;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatObjects(object c, object d, object e)
		{
			// Uses the `object` overload of `string.Concat`, so the `long` tick count is formatted
			// as text and null parts become empty.
			return string.Concat(c, d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreEqualValues(object c, object d)
		{
			// Forwards to `SolidWorksDocumentHelper.SaveDocumentAs`; `SaveDocumentAs` uses this to
			// write the temp file.
			return SolidWorksDocumentHelper.SaveDocumentAs(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SaveWithOptions(object c, object d, bool e, bool o)
		{
			// Forwards to `FileHelper.ReadFileText` with the temp path first and the target path
			// second.
			return FileHelper.ReadFileText(c, d, e, o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsImageBlank(object c)
		{
			// Named the opposite of its meaning: true means the image size already matches the
			// target, or the file is absent.
			return ImageMatchesSize(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ExportImage(object c, object d, int e, int o, int a)
		{
			((ImageHelper)c).SaveImageCopy((string)d, e, o, a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetImageWidth(object c)
		{
			return ((Image)c).Width;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetImageHeight(object c)
		{
			return ((Image)c).Height;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeImage(object c)
		{
			((Image)c).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetAbsoluteValue(int c)
		{
			// `Math.Abs` throws `OverflowException` for `int.MinValue`, which a pixel difference
			// cannot reach in practice.
			return Math.Abs(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StartSession()
		{
			// Runs once per process from the static constructor, before the first use of any
			// member of this class.
			EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
