/*
 * Most methods wrap a single call into the SolidWorks interop API or the string, file, dialog and
 * time classes. They take and return object and cast each argument to the expected interface or
 * string on entry, so an argument of the wrong type throws InvalidCastException at the cast. The
 * static constructor runs RunStartupEntry once, before the first instance or static member use.
 * Each instance then runs InitializeEnvironment and loads sixteen resource strings into its
 * fields.
 */
using SolidWorks.Interop.sldworks;
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace DrawingExport2
{
	internal partial class DrawingTableExporter
	{
		/// <summary>
		/// Filled only by the constructor, each holding what LookupString returns for a fixed id.
		/// </summary>
		object text1;
		object text2;
		object text3;
		object text4;
		object text5;
		object text6;
		object text7;
		object text8;
		object text9;
		object text10;
		object text11;
		object text12;
		object text13;
		object text14;
		object text15;
		object text16;
		public DrawingTableExporter()
		{
			// Runs before the lookups below, so the startup helper is initialized before any
			// resource string is read.
			InitializeEnvironment();
			text1 = LookupString(427666);
			text2 = LookupString(427734);
			text3 = LookupString(427826);
			text4 = LookupString(427878);
			text5 = LookupString(427930);
			text6 = LookupString(427982);
			text7 = LookupString(104544);
			text8 = LookupString(428034);
			text9 = LookupString(156666);
			text10 = LookupString(428086);
			text11 = LookupString(428242);
			text12 = LookupString(428398);
			text13 = LookupString(428490);
			text14 = LookupString(428622);
			text15 = LookupString(428866);
			text16 = LookupString(429022);
		}
		/// <summary>
		/// The runtime runs this once per type, before the first instance or static member is used,
		/// so RunStartupEntry always precedes the constructor's InitializeEnvironment call.
		/// </summary>
		static DrawingTableExporter()
		{
			RunStartupEntry();
		}
		internal static object GetActiveDrawingView(object c)
		{
			return ((IDrawingDoc)c).ActiveDrawingView;
		}
		internal static DialogResult ShowMessage(object c, object d)
		{
			return MessageBox.Show((string)c, (string)d);
		}
		internal static object GetReferencedDocument(object c)
		{
			return ((IView)c).ReferencedDocument;
		}
		/// <summary>
		/// A null string passes the cast but then throws NullReferenceException on Length.
		/// </summary>
		internal static int GetTextLength(object c)
		{
			return ((string)c).Length;
		}
		internal static bool FileExists(object c)
		{
			return File.Exists((string)c);
		}
		internal static object GetActiveObject()
		{
			return Interop2.AppSettings.GetActiveObject();
		}
		internal static object LookupString(int c)
		{
			return ResourceProvider.ResourceLoader.GetString(c);
		}
		internal static object ConcatTwo(object c, object d)
		{
			// String concatenation treats null as empty, so ConcatTwo(null, "a") yields "a";
			// ConcatThree behaves the same.
			return (string)c + (string)d;
		}
		internal static object UnwrapObject(object c)
		{
			return FileTextUtilities.FileHelper.SplitPathParts(c);
		}
		internal static object ToLowerText(object c)
		{
			// ToLower uses the current culture's casing rules.
			return ((string)c).ToLower();
		}
		internal static bool IsDifferentText(object c, object d)
		{
			// Compares by value, ordinally; two nulls count as equal, so the result is false.
			return (string)c != (string)d;
		}
		internal static DateTime GetCurrentTime()
		{
			// Local time, not UTC.
			return DateTime.Now;
		}
		internal static bool CloseAllDocuments3(object c, bool d)
		{
			// The bool is forwarded to the call unchanged; true once the call has run.
			((ISldWorks)c).CloseAllDocuments(d);
			return true;
		}
		internal static void ExitSolidWorks(object c)
		{
			((ISldWorks)c).ExitApp();
		}
		internal static void ExitApplication()
		{
			Application.Exit();
		}
		internal static bool RebuildModel(object c)
		{
			return ((IModelDoc2)c).EditRebuild3();
		}
		internal static object AddBendTable(object c, bool d, double e, double o, int @as, object bd, object be)
		{
			return ((IView)c).InsertBendTable(d, e, o, @as, (string)bd, (string)be);
		}
		internal static object GetReferencedConfiguration(object c)
		{
			return ((IView)c).ReferencedConfiguration;
		}
		internal static object GetTableAnnotation(object c)
		{
			return ((ITableAnnotation)c).GetAnnotation();
		}
		internal static int GetColumnCount(object c)
		{
			return ((ITableAnnotation)c).ColumnCount;
		}
		internal static int GetRowCount(object c)
		{
			return ((ITableAnnotation)c).RowCount;
		}
		internal static object ReadColumnTitle(object c, int d)
		{
			return ((ITableAnnotation)c).GetColumnTitle(d);
		}
		internal static object ReplaceText(object c, object d, object e)
		{
			// An empty search string throws ArgumentException and a null one throws
			// ArgumentNullException; a null replacement removes each match, so "a-b" with "-" and
			// null gives "ab".
			return ((string)c).Replace((string)d, (string)e);
		}
		internal static object TrimText(object c)
		{
			return ((string)c).Trim();
		}
		internal static int FindTextIndex(object c, object d)
		{
			// Culture-sensitive search; returns -1 when the text is absent and 0 for an empty
			// search string.
			return ((string)c).IndexOf((string)d);
		}
		internal static object SplitText(object c, object d)
		{
			// d must be a char array; "w,h" split on {','} gives the two-element array {"w","h"}.
			return ((string)c).Split((char[])d);
		}
		internal static object ReadCellText(object c, int d, int e)
		{
			return ((ITableAnnotation)c).get_Text(d, e);
		}
		internal static void WriteCellText(object c, int d, int e, object o)
		{
			((ITableAnnotation)c).set_Text(d, e, (string)o);
		}
		internal static double ParseDouble(object c)
		{
			// Parses with the current culture, so the decimal separator follows system settings; a
			// null string yields 0 and malformed text throws FormatException.
			return Convert.ToDouble((string)c);
		}
		internal static object GetExceptionMessage(object c)
		{
			return ((Exception)c).Message;
		}
		internal static object ConcatThree(object c, object d, object e)
		{
			return (string)c + (string)d + (string)e;
		}
		/// <summary>
		/// Constant result; IsNotReady below is its fixed counterpart.
		/// </summary>
		internal static bool IsReady()
		{
			return true;
		}
		internal static bool IsNotReady()
		{
			return false;
		}
		/// <summary>
		/// Starts a walk: pass this result, then each later result, to FindNextView to visit the
		/// views in the order the document returns them.
		/// </summary>
		internal static object FindFirstView(object c)
		{
			return ((IDrawingDoc)c).GetFirstView();
		}
		internal static object FindNextView(object c)
		{
			return ((IView)c).GetNextView();
		}
		internal static void ReleaseComObject(object c)
		{
			Listing.ObjectReleaser.Release(c);
		}
		/// <summary>
		/// Arguments go positionally to InsertBomTable2; the two trailing values are cast to
		/// string, so they must be strings or null.
		/// </summary>
		internal static object AddBomTable(object c, bool d, double e, double o, int @as, int bd, object be, object bf)
		{
			return ((IView)c).InsertBomTable2(d, e, o, @as, bd, (string)be, (string)bf);
		}
		internal static object GetBomFeature(object c)
		{
			return ((IBomTableAnnotation)c).BomFeature;
		}
		internal static int CountConfigurations(object c, bool d)
		{
			return ((IBomFeature)c).GetConfigurationCount(d);
		}
		/// <summary>
		/// The two object arguments go to SetConfigurations uncast, and its bool result is returned
		/// as is.
		/// </summary>
		internal static bool ApplyConfigurations(object c, bool d, object e, object o)
		{
			return ((IBomFeature)c).SetConfigurations(d, e, o);
		}
		internal static object GetFeatureManager(object c)
		{
			return ((IModelDoc2)c).FeatureManager;
		}
		internal static void RefreshFeatureTree(object c)
		{
			((IFeatureManager)c).UpdateFeatureTree();
		}
		internal static bool ApplyRowHeight(object c, int d, double e, int o)
		{
			// Returns the API's success flag.
			return ((ITableAnnotation)c).SetRowHeight(d, e, o);
		}
		/// <summary>
		/// Called by the instance constructor; RunStartupEntry below is the static constructor's
		/// counterpart.
		/// </summary>
		internal static void InitializeEnvironment()
		{
			Startup3.StartupHelper.Initialize();
		}
		internal static void RunStartupEntry()
		{
			Bootstrap2.StaticInitializer.Run();
		}
	}
}
