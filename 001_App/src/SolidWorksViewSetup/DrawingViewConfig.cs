/*
 * Holds sheet, margin and view settings for a drawing view, together with static helpers for
 * SOLIDWORKS models, files and the string table. The static constructor runs InitializeViewHost
 * first. Each new instance then calls InitializeTrace and fills its defaults in ougbInit.
 * ParseSheetSize can replace the default 360 by 260 sheet size with values parsed from text, and
 * logs failures instead of throwing them.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using AppStorage;
using Bootstrap2;
using CodeProvider;
using DiagnosticsLogging;
using EmbeddedResources;
using FileTools;
using ImageUtilities;
using SheetMetalTools;
using SolidWorks.Interop.sldworks;
using StringResources;
using TextFileTools;


namespace SolidWorksViewSetup
{
	internal partial class DrawingViewConfig
	{
		private object firstCaption;
		private object secondCaption;
		private object thirdCaption;
		/// <summary>
		/// ShowNotes, ShowBorder, ZoomSteps and MarginTop are not set in ougbInit, so they start as
		/// false or 0.
		/// </summary>
		internal bool ShowNotes;
		internal bool ShowBorder;
		internal int ViewScale;
		internal int ZoomSteps;
		internal int MarginTop;
		internal int SheetWidth;
		internal int SheetHeight;
		internal int MarginLeft;
		internal object annotationNote;

		/// <summary>
		/// Splits c on a separator taken from the string table and reads the first two pieces as
		/// width and height. Any extra pieces are ignored. Too few pieces or non-numeric text throw
		/// into the catch and are logged. If only the height fails, the width has already been
		/// replaced.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ParseSheetSize(string c)
		{
			try
			{
				string[] array = (string[])DrawingViewConfig.SplitText(c, LookupString(63796));

				// Example: pieces "420" and "297" set SheetWidth to 420 and SheetHeight to 297.
				this.SheetWidth = DrawingViewConfig.ParseInt(array[0]);
				this.SheetHeight = DrawingViewConfig.ParseInt(array[1]);
			}
			catch (Exception value)
			{
				DrawingViewConfig.LogError(223346, DrawingViewConfig.GetExceptionMessage(value));
			}
		}

		/// <summary>
		/// InitializeTrace runs before the defaults are assigned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DrawingViewConfig()
		{
			InitializeTrace();
			ougbInit();
		}

		private void ougbInit()
		{
			firstCaption = LookupString(167674);
			secondCaption = LookupString(23400);
			thirdCaption = LookupString(415732);
			this.ViewScale = 1;
			this.SheetWidth = 360;
			this.SheetHeight = 260;
			this.MarginLeft = 66;
			// Stored as object, and InsertAnnotation casts it back to ImageHelper.
			this.annotationNote = new ImageHelper();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DrawingViewConfig()
		{
			InitializeViewHost();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LookupString(int c)
		{
			return StringResources.StringTable.GetString(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SplitText(object c, object d)
		{
			return TextHelpers2.SplitByString(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ParseInt(object c)
		{
			return Convert.ToInt32((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object c)
		{
			return ((Exception) c).Message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LogError(int c, object d)
		{
			DiagnosticLogger.ReportError(c, d);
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

		/// <summary>
		/// File.Exists returns false for a null or empty path rather than throwing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object c)
		{
			return File.Exists((string)c);
		}

		/// <summary>
		/// c must be an IModelDoc2, or the cast throws InvalidCastException.
		/// </summary>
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

		/// <summary>
		/// Blocks the calling thread for c milliseconds.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Pause(int c)
		{
			Thread.Sleep(c);
		}

		/// <summary>
		/// Returns the path from UserDataStore.GetDataFilePath.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSwApp()
		{
			return UserDataStore.GetDataFilePath();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetActiveModel()
		{
			return IntervalGate.ShortTime();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatFourStrings(object c, object d, object e, object o)
		{
			return string.Concat(new object[]
			{
				c,
				d,
				e,
				o
			});
		}

		/// <summary>
		/// File.Delete does not throw when the file is absent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DeleteFile(object c)
		{
			File.Delete((string)c);
		}

		/// <summary>
		/// c must be an ImageHelper, such as annotationNote, and d is cast to a string path.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InsertAnnotation(object c, object d, int e, int o, int s)
		{
			((ImageHelper) c).SaveImageCopy((string)d, e, o, s);
		}

		/// <summary>
		/// Forwards all four arguments unchanged to FileHelper.ReadFileText.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object InvokeMethod(object c, object d, bool e, bool o)
		{
			return FileHelper.ReadFileText(c, d, e, o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeTrace()
		{
			Loader2.DoNothing();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeViewHost()
		{
			EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
