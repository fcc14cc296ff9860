/*
 * Gathers helpers for a SolidWorks model: choosing a configuration name not yet in use, finding
 * the last feature from GetSheetMetalFeatures and optionally unsuppressing or showing it, reading
 * a sheet-metal thickness and passing it through a unit conversion, finding a cut-list feature
 * whose tree items include a given text, and selecting a named edge or face of a component body.
 * The IsSheetMetalPart result is cached in the static PathCache, keyed by the lower-cased end of
 * the file path and shared by every instance. Most string, list, data-table and document calls go
 * through small static wrappers that cast object arguments to the expected type. A wrong argument
 * type therefore shows up as an InvalidCastException inside the wrapper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SheetMetalTools
{
	internal partial class SheetMetalHelper
	{
		/// <summary>
		/// Each construction performs all thirteen string-table lookups up front, so creating
		/// instances repeatedly repeats them.
		/// </summary>
		internal SheetMetalHelper()
		{
			resourceText01 = LookupResource(117542);
			resourceText02 = LookupResource(419118);
			resourceText03 = LookupResource(419262);
			resourceText04 = LookupResource(455206);
			resourceText05 = LookupResource(159018);
			resourceText06 = LookupResource(455386);
			resourceText07 = LookupResource(455502);
			resourceText08 = LookupResource(455554);
			resourceText09 = LookupResource(455606);
			resourceText10 = LookupResource(455698);
			resourceText11 = LookupResource(455766);
			resourceText12 = LookupResource(65614);
			resourceText13 = LookupResource(284526);
			emptyText = "";
		}

		/// <summary>
		/// Returns d unchanged when no existing configuration name matches it ignoring case.
		/// Otherwise it appends a resource separator and the first counter, counting up from 2,
		/// that gives an unused name. Example: with configurations Default and Flat and d = "flat",
		/// the first try is "flat" + separator + "2", which is returned if free. If every counter
		/// up to 9999 is taken, the loop ends and d is returned as passed in.
		/// </summary>
		internal string GetUniqueConfigurationName(ModelDoc2 c, string d)
		{
			// The names are lower-cased into the list so that the Contains checks below ignore
			// case.
			string[] array = (string[])c.GetConfigurationNames();
			ArrayList arrayList = new ArrayList();
			foreach (string text in array)
			{
				arrayList.Add(ToLowerText(text));
			}
			if (arrayList.Contains(ToLowerText(d)))
			{
				for (int num = 2; num < 10000; num++)
				{
					string text2 = (string)ConcatThreeStrings(d, LookupResource(9452), num.ToString());
					if (!arrayList.Contains(ToLowerText(text2)))
					{
						d = text2;
						break;
					}
				}
			}
			return d;
		}

		/// <summary>
		/// Takes the last element of the list GetSheetMetalFeatures builds for name d, or returns
		/// null when that list is empty. When e is true the feature is selected, unsuppressed
		/// through the document if it is suppressed, and the selection is cleared. Separately, when
		/// CheckSessionState reports true, ShowFeature is called and the selection is cleared
		/// again.
		/// </summary>
		internal Feature FindLastFeatureNamed(ModelDoc2 c, string d, bool e)
		{
			List<Feature> list = GetSheetMetalFeatures(c, d, false);
			Feature feature = null;
			if (list.Count > 0)
			{
				feature = list[list.Count - 1];
			}
			if (feature == null)
			{
				return null;
			}
			if (e)
			{
				// Append false replaces any earlier selection, so the following EditUnsuppress2
				// acts on this feature alone.
				feature.Select2(false, -1);
				if (IsFeatureSuppressed(feature))
				{
					UnsuppressModel(c);
				}
				c.ClearSelection2(true);
			}
			if (CheckSessionState())
			{
				ShowFeature(feature, c);
				c.ClearSelection2(true);
			}
			return feature;
		}

		/// <summary>
		/// Returns false for a null document. Otherwise the path from its last backslash onward,
		/// backslash included and lower-cased, is the key into PathCache. A cache hit returns the
		/// stored flag without calling IsSheetMetalPart. Example: a path ending in \Bracket.SLDPRT
		/// gives the key \bracket.sldprt. With no backslash (index -1) or one at index 5 or lower,
		/// the key is empty, so the result is computed on every call and never stored.
		/// </summary>
		internal bool GetCachedPathResult(ModelDoc2 c)
		{
			if (c == null)
			{
				return false;
			}
			// The shared cache is created on first use after the static constructor has left it
			// null.
			if (SheetMetalHelper.PathCache == null)
			{
				SheetMetalHelper.PathCache = new Dictionary<string, bool>();
			}
			string text = c.GetPathName();
			int num = FindLastIndexOfChar(text, '\\');
			if (num > 5)
			{
				text = (string)ToLowerText(SubstringFrom(text, num));
				if (SheetMetalHelper.PathCache.ContainsKey(text))
				{
					return SheetMetalHelper.PathCache[text];
				}
			}
			else
			{
				text = "";
			}
			bool result = IsSheetMetalPart(c);
			if (GetStringLength(text) > 0)
			{
				// When the cache holds more than ten entries it is emptied completely before the
				// new key is added, so it holds at most eleven entries.
				if (GetCacheCount(SheetMetalHelper.PathCache) > 10)
				{
					ClearCache(SheetMetalHelper.PathCache);
				}
				SheetMetalHelper.PathCache.Add(text, result);
			}
			return result;
		}

		/// <summary>
		/// When c is null or its type name differs from a resource text, the last feature from
		/// GetSheetMetalFeatures, called with an empty name, replaces it. If that list is empty and
		/// c is null, the method returns 0 without any conversion. If the list is empty and c is
		/// not null, the given c is kept. The thickness read below, or 0, always goes through
		/// ComputeSheetMetalValue with d, e and o.
		/// </summary>
		internal double GetSheetMetalThickness(Feature c, ModelDoc2 d, short e, int o)
		{
			if (c == null || StringsNotEqual(c.GetTypeName2(), LookupResource(322288)))
			{
				List<Feature> list = GetSheetMetalFeatures(d, "", false);
				if (list.Count > 0)
				{
					c = list[list.Count - 1];
				}
				else if (c == null)
				{
					return 0.0;
				}
			}
			string text = "";
			if (c != null)
			{
				text = c.Name;
			}
			double thickness = 0.0;
			// Looking the feature up again by name in d means that a name not found there leaves
			// the thickness at 0.
			Feature feature = FindFeatureByName(d, text);
			if (feature != null)
			{
				// Any other definition than sheet-metal data leaves the thickness at 0.
				SheetMetalFeatureData sheetMetalFeatureData = feature.GetDefinition() as SheetMetalFeatureData;
				if (sheetMetalFeatureData != null)
				{
					thickness = GetThickness(sheetMetalFeatureData);
				}
			}
			return ComputeSheetMetalValue(thickness, d, e, o);
		}

		/// <summary>
		/// Returns the first feature from CollectCutListFeatures whose item texts below it, as read
		/// by FeatureTreeReader, contain d exactly, with case counted. An exception anywhere in the
		/// scan ends it and yields null, the same result as no match.
		/// </summary>
		internal Feature FindFeatureInList(ModelDoc2 c, string d)
		{
			List<Feature> list = SelectionHelpers.CutListHelper.CollectCutListFeatures(c, true);
			FeatureTreeScanner.FeatureTreeReader featureTreeReader = new FeatureTreeScanner.FeatureTreeReader();
			try
			{
				foreach (Feature feature in list)
				{
					string featureName = feature.Name;
					List<string> list2 = featureTreeReader.GetItemTextsBelow(c, featureName);
					if (list2.Contains(d))
					{
						return feature;
					}
				}
			}
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// Returns false when the component has no body or no entity matches e. If e does not
		/// contain a resource text, only edges are checked, and their names are compared ignoring
		/// case. Otherwise only faces are checked, with a case-sensitive comparison. The first
		/// match is selected, appending to the selection when o is true. When s is 1 the match is
		/// selected with mark 1 through SelectByMark; any other s uses Select4 with no selection
		/// data and sets no mark.
		/// </summary>
		internal bool SelectComponentEntities(ModelDoc2 c, Component2 d, string e, bool o, int s)
		{
			Body2 body = (Body2)d.GetBody();
			if (body == null)
			{
				return false;
			}
			if (FindSubstringIndex(e, LookupResource(456070)) == -1)
			{
				object[] array = (object[])body.GetEdges();
				int i = 0;
				while (i < array.Length)
				{
					object obj = array[i];
					Edge edge = (Edge)obj;
					string entityName = c.GetEntityName(edge);
					if (StringsEqual(ToLowerText(entityName), ToLowerText(e)))
					{
						Entity entity = (Entity)edge;
						if (s != 1)
						{
							entity.Select4(o, null);
						}
						else
						{
							entity.SelectByMark(o, s);
						}
						return true;
					}
					else
					{
						i++;
					}
				}
				return false;
			}
			Face2 face = (Face2)body.GetFirstFace();
			while (face != null)
			{
				if (StringsEqual(c.GetEntityName(face), e))
				{
					Entity entity2 = (Entity)face;
					if (s != 1)
					{
						entity2.Select4(o, null);
					}
					else
					{
						entity2.SelectByMark(o, s);
					}
					return true;
				}
				// GetNextFace returns null after the last face, which ends the loop; the as-cast
				// also gives null for a result that is not a Face2.
				face = face.GetNextFace() as Face2;
			}
			return false;
		}

		/// <summary>
		/// Runs once before the class is first used, loading the ten shared texts and leaving
		/// PathCache null until GetCachedPathResult creates it.
		/// </summary>
		static SheetMetalHelper()
		{
			sharedResourceText01 = LookupResource(456082);
			sharedResourceText02 = LookupResource(51466);
			sharedResourceText03 = LookupResource(419210);
			sharedResourceText04 = LookupResource(23400);
			sharedResourceText05 = LookupResource(86622);
			sharedResourceText06 = LookupResource(86650);
			sharedResourceText07 = LookupResource(86678);
			sharedResourceText08 = LookupResource(54784);
			sharedResourceText09 = LookupResource(86706);
			sharedResourceText10 = LookupResource(51438);
			PathCache = null;
		}

		/// <summary>
		/// Every resource text in this class comes through here; the integer is passed straight
		/// through as the string-table key.
		/// </summary>
		internal static object LookupResource(int count)
		{
			return StringResources.StringTable.GetString(count);
		}

		/// <summary>
		/// StartsWith with a string argument uses the current culture's comparison.
		/// </summary>
		internal static bool StartsWithText(object c, object d)
		{
			return ((string)c).StartsWith((string)d);
		}

		internal static object ConcatStrings(object c, object d)
		{
			return string.Concat(new object[]
			{
				(string)c,
				(string)d
			});
		}

		/// <summary>
		/// The string == operator compares ordinally and with case counted, and two nulls compare
		/// equal.
		/// </summary>
		internal static bool StringsEqual(object c, object d)
		{
			return (string)c == (string)d;
		}

		internal static object GetExceptionMessage(object c)
		{
			return ((Exception)c).Message;
		}

		internal static void WriteLogEntry(int c, object d)
		{
			DiagnosticsLogging.DiagnosticLogger.LogCode(c, d);
		}

		internal static int GetStringLength(object c)
		{
			return ((string)c).Length;
		}

		/// <summary>
		/// Returns -1 when d is absent; SelectComponentEntities uses that result to choose between
		/// edges and faces.
		/// </summary>
		internal static int FindSubstringIndex(object c, object d)
		{
			return ((string)c).IndexOf((string)d);
		}

		internal static void ZoomToSelection(object c)
		{
			((IModelDoc2)c).ViewZoomToSelection();
		}

		internal static int GetListCount(object c)
		{
			return ((List<string>)c).Count;
		}

		internal static void TraceObject(object c)
		{
			DiagnosticsLogging.DiagnosticLogger.ClearReport(c);
		}

		internal static void SetShadedDisplay(object c)
		{
			((IModelDoc2)c).ViewDisplayShaded();
		}

		internal static void SetHiddenLinesRemovedDisplay(object c)
		{
			((IModelDoc2)c).ViewDisplayHiddenremoved();
		}

		internal static void SetHiddenGreyedDisplay(object c)
		{
			((IModelDoc2)c).ViewDisplayHiddengreyed();
		}

		internal static void SetWireframeDisplay(object c)
		{
			((IModelDoc2)c).ViewDisplayWireframe();
		}

		internal static bool StringsNotEqual(object c, object d)
		{
			return (string)c != (string)d;
		}

		internal static void RecordValues(object c, object d)
		{
			DiagnosticsLogging.DiagnosticLogger.ReportDetailed(c, d);
		}

		internal static bool RebuildModel(object c)
		{
			return ((IModelDoc2)c).EditRebuild3();
		}

		/// <summary>
		/// ToLower uses the current culture, so the lowered configuration names and cache keys
		/// depend on it.
		/// </summary>
		internal static object ToLowerText(object c)
		{
			return ((string)c).ToLower();
		}

		internal static int AddToList(object c, object d)
		{
			return ((ArrayList)c).Add(d);
		}

		internal static bool ListContains(object c, object d)
		{
			return ((ArrayList)c).Contains(d);
		}

		internal static object ConcatThreeStrings(object c, object d, object e)
		{
			return string.Concat(new object[]
			{
				(string)c,
				(string)d,
				(string)e
			});
		}

		/// <summary>
		/// Because of the cast to IModelDoc2, this calls the interface's int-returning GetType
		/// rather than object.GetType.
		/// </summary>
		internal static int GetDocumentType(object c)
		{
			return ((IModelDoc2)c).GetType();
		}

		internal static object GetColumns(object c)
		{
			return ((DataTable)c).Columns;
		}

		internal static object AddColumn(object c, object d, Type e)
		{
			return ((DataColumnCollection)c).Add((string)d, e);
		}

		internal static object CreateRow(object c)
		{
			return ((DataTable)c).NewRow();
		}

		internal static void SetRowValue(object c, int d, object e)
		{
			((DataRow)c)[d] = e;
		}

		internal static object GetRows(object c)
		{
			return ((DataTable)c).Rows;
		}

		internal static void AddRow(object c, object d)
		{
			((DataRowCollection)c).Add((DataRow)d);
		}

		/// <summary>
		/// DataRowCollection and DataColumnCollection both derive from this base. AdvanceEnumerator
		/// must succeed before the first GetCurrentItem call on the returned enumerator.
		/// </summary>
		internal static object GetCollectionEnumerator(object c)
		{
			return ((InternalDataCollectionBase)c).GetEnumerator();
		}

		internal static object GetCurrentItem(object c)
		{
			return ((IEnumerator)c).Current;
		}

		internal static object GetRowValue(object c, int d)
		{
			return ((DataRow)c)[d];
		}

		internal static bool HasColumn(object c, object d)
		{
			return ((DataColumnCollection)c).Contains((string)d);
		}

		internal static void SetRowValueByName(object c, object d, object e)
		{
			((DataRow)c)[(string)d] = e;
		}

		internal static bool AdvanceEnumerator(object c)
		{
			return ((IEnumerator)c).MoveNext();
		}

		internal static void DisposeObject(object c)
		{
			((IDisposable)c).Dispose();
		}

		internal static object ConcatFourStrings(object c, object d, object e, object o)
		{
			return string.Concat(new object[]
			{
				(string)c,
				(string)d,
				(string)e,
				(string)o
			});
		}

		/// <summary>
		/// Shows a modal box with only an OK button and blocks until the user closes it.
		/// </summary>
		internal static DialogResult ShowMessage(object c)
		{
			return MessageBox.Show((string)c);
		}

		internal static bool IsFeatureSuppressed(object c)
		{
			return ((IFeature)c).IsSuppressed();
		}

		internal static bool UnsuppressModel(object c)
		{
			return ((IModelDoc2)c).EditUnsuppress2();
		}

		internal static void ReleaseHandle(object c)
		{
			DiagnosticsLogging.DiagnosticLogger.ReportSilently(c);
		}

		internal static int GetFeatureListCount(object c)
		{
			return ((List<Feature>)c).Count;
		}

		internal static bool CheckSessionState()
		{
			return AppStorage.UserDataStore.IsPreviewEnabled();
		}

		/// <summary>
		/// Returns -1 when d does not occur; GetCachedPathResult treats that like any index of 5 or
		/// less.
		/// </summary>
		internal static int FindLastIndexOfChar(object c, char d)
		{
			return ((string)c).LastIndexOf(d);
		}

		/// <summary>
		/// Substring keeps the character at d, so cutting at a backslash keeps the backslash in the
		/// result.
		/// </summary>
		internal static object SubstringFrom(object c, int d)
		{
			return ((string)c).Substring(d);
		}

		internal static int GetCacheCount(object c)
		{
			return ((Dictionary<string, bool>)c).Count;
		}

		internal static void ClearCache(object c)
		{
			((Dictionary<string, bool>)c).Clear();
		}

		internal static bool IsSheetMetalBody(object c)
		{
			return ((IBody2)c).IsSheetMetal();
		}

		internal static void RecordEntry(int c, object d)
		{
			DiagnosticsLogging.DiagnosticLogger.LogMessageWithCode(c, d);
		}

		internal static int GetNextId()
		{
			return SolidWorksAutomation2.SolidWorksLauncher.GetMajorVersion();
		}

		internal static void DisposeHandle(object c)
		{
			ProcessAutomation.WindowAutomator.AddEntry(c);
		}

		internal static int CountFlatPatterns(object c)
		{
			return ((IFlatPatternFolder)c).GetFlatPatternCount();
		}

		internal static int CountFeatures(object c)
		{
			return ((IModelDoc2)c).GetFeatureCount();
		}

		internal static double GetThickness(object c)
		{
			return ((ISheetMetalFeatureData)c).Thickness;
		}

		/// <summary>
		/// The raw thickness goes to ConvertLength together with the document and the two settings.
		/// </summary>
		internal static double ComputeSheetMetalValue(double c, object d, short e, int o)
		{
			return Conversion.UnitConverter.ConvertLength(c, d, e, o);
		}

		internal static object ReplaceText(object c, object d, object e)
		{
			return ((string)c).Replace((string)d, (string)e);
		}

		internal static double ComputeFeatureValue(object c, short d)
		{
			return Conversion.UnitConverter.GetUnitFactor(c, d);
		}

		internal static double GetSegmentLength(object c)
		{
			return ((ISketchSegment)c).GetLength();
		}

		internal static double GetDefaultValue()
		{
			return Toolbar.MainForm.DelaySeconds();
		}

		internal static object CreateValueObject(double c, int d, double e, bool o)
		{
			return Conversion.UnitConverter.FormatScaled(c, d, e, o);
		}

		internal static object InvokeFiveArgs(object c, object d, object e, object o, object s)
		{
			return App.CustomProperties.CustomPropertyReader.ResolveFirstValue(c, d, e, o, s);
		}

		/// <summary>
		/// Instance texts filled by the constructor, typed as object to match the object parameters
		/// of the string wrappers.
		/// </summary>
		private object resourceText01;

		private object resourceText02;

		private object resourceText03;

		private object resourceText04;

		private object resourceText05;

		private object resourceText06;

		private object resourceText07;

		private object resourceText08;

		private object resourceText09;

		private object resourceText10;

		private object resourceText11;

		private object resourceText12;

		private object resourceText13;

		/// <summary>
		/// Class-wide texts filled once by the static constructor.
		/// </summary>
		private static object sharedResourceText01;

		private static object sharedResourceText02;

		private static object sharedResourceText03;

		private static object sharedResourceText04;

		private static object sharedResourceText05;

		private static object sharedResourceText06;

		private static object sharedResourceText07;

		private static object sharedResourceText08;

		private static object sharedResourceText09;

		private static object sharedResourceText10;

		private object emptyText;

		/// <summary>
		/// Maps lower-cased path ends to IsSheetMetalPart results. Being static, it is shared
		/// across instances, and GetCachedPathResult keeps it at eleven entries or fewer.
		/// </summary>
		internal static Dictionary<string, bool> PathCache;
	}
}
