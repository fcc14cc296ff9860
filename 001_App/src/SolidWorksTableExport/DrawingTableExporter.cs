/*
 * Inserts bend and BOM tables into a SolidWorks drawing view and adjusts them afterward.
 * ReadBendTableText places a bend table from a template under the application base path. It then
 * finds an identifier column and a value column by their titles and fills each value cell from a
 * slash-separated list of feature names read from the part. It returns an empty string on success
 * or an error text otherwise. GetBomTableHeight places a BOM table, writes its configuration
 * visibility back, sets row heights and returns an estimated table height. Each API and string
 * call goes through a small static wrapper that casts its object arguments to the concrete type.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using SolidWorks.Interop.sldworks;

namespace SolidWorksTableExport
{
	internal partial class DrawingTableExporter
	{
		/// <summary>
		/// Runs the shared startup routine on every construction, after the static constructor has
		/// already run once for the type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DrawingTableExporter()
		{
			InitializeInstance();
		}

		/// <summary>
		/// The runtime runs this once per application domain, before the first instance or static
		/// member of the class is used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DrawingTableExporter()
		{
			InitializeStatics();
		}

		/// <summary>
		/// Falls back to the active drawing view and to that view's referenced model when view or
		/// part is null; errors inside the insert-and-fill step come back as text rather than being
		/// thrown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string ReadBendTableText(DrawingDoc drawingDoc, View view, ModelDoc2 part)
		{
			if (view == null)
			{
				view = (View)GetActiveDrawingView(drawingDoc);
				if (view == null)
				{
					// Without a view there is nowhere to place the table, so the user gets a
					// message box and the method returns an empty string, the same value a success
					// returns.
					ShowMessage(LookupString(123320), LookupString(123380));
					return "";
				}
			}
			if (part == null)
			{
				// The model shown in the view supplies the feature names written into the table.
				part = (ModelDoc2)GetReferencedDocument(view);
			}
			string result = "";
			string templatePath = (string)ConcatTwoStrings(GetBasePath(), LookupString(123414));
			// A missing template returns a resource message instead of an empty string, so callers
			// can tell it from success only by the non-empty result.
			if (!FileExists(templatePath))
			{
				return (string)LookupString(123474);
			}
			try
			{
				BendTableAnnotation bendTableAnnotation = null;
				// The table is placed at the sheet's default anchor coordinates; the returned
				// object is also a TableAnnotation, which the cast on the next line relies on.
				bendTableAnnotation = (BendTableAnnotation)InsertBendTable2(view, false, SheetConstants.DefaultSizes.AnchorX, SheetConstants.DefaultSizes.AnchorY, 1, LookupString(920), templatePath);
				TableAnnotation tableAnnotation = (TableAnnotation)bendTableAnnotation;
				GetTableAnnotation(tableAnnotation);
				int colCount = GetColumnCount(tableAnnotation);
				int rowCount = GetRowCount(tableAnnotation);
				// -1 marks a column that has not been found yet; both columns must be found before
				// any cell is written.
				int idColumn = -1;
				int valueColumn = -1;
				for (int column = 0; column < colCount; column++)
				{
					// Two resource substrings are stripped and whitespace is trimmed before
					// matching, so titles that carry those fragments still match; a later matching
					// column overwrites an earlier one, so the rightmost match wins.
					string title = (string)TrimText(ReplaceText(ReplaceText(GetColumnTitle2(tableAnnotation, column), LookupString(12600), ""), LookupString(64956), ""));
					if (IndexOfText(title, LookupString(123494)) != -1)
					{
						idColumn = column;
					}
					// Any of three title fragments marks the value column.
					if (IndexOfText(title, LookupString(123502)) != -1 || IndexOfText(title, LookupString(91982)) != -1 || IndexOfText(title, LookupString(123514)) != -1)
					{
						valueColumn = column;
					}
				}
				if (idColumn != -1 && valueColumn != -1)
				{
					AssemblyTools.ConfigurationWalker walker = new AssemblyTools.ConfigurationWalker();
					string[] featureData = (string[])ReadFeatureNames(walker, null, part, false, false, true);
					// Element 12 of the walker's result holds the names joined by '/'; for
					// example, "A/B/C" splits into three entries.
					string featureText = featureData[12];
					char[] separator = new char[]
					{
						'/'
					};
					string[] names = (string[])SplitText(featureText, separator);
					for (int row = 0; row < rowCount; row++)
					{
						// Each row is handled on its own: if the conversion or the lookup throws
						// for a row, that row keeps its existing value and the loop moves on, so
						// header rows do not stop the fill.
						try
						{
							string cellText = (string)GetCellText(tableAnnotation, row, idColumn);
							// The id cell is used as a 1-based position: if it parses to 2 and the
							// names are A/B/C, the value cell gets "B".
							int index = ParseColumnIndex(cellText);
							SetCellText(tableAnnotation, row, valueColumn, names[index - 1]);
						}
						catch
						{
						}
					}
				}
			}
			catch (Exception ex)
			{
				// result is still empty at this point, so the returned text is a resource prefix
				// followed by the exception message.
				result = (string)ConcatThreeStrings(result, LookupString(123524), GetExceptionMessage(ex));
			}
			return result;
		}

		/// <summary>
		/// Returns 0.0 when the template file is missing or no view can be found; otherwise it
		/// returns a height in the same units as the row height.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double GetBomTableHeight(string text, ModelDoc2 part, DrawingDoc drawingDoc)
		{
			// An empty path selects the default BOM template under the base path.
			if (GetStringLength(text) == 0)
			{
				text = (string)ConcatTwoStrings(GetBasePath(), LookupString(44452));
			}
			if (!FileExists(text))
			{
				return 0.0;
			}
			View view = (View)GetActiveDrawingView(drawingDoc);
			if (view == null)
			{
				// In the SolidWorks API GetFirstView returns the sheet itself, so the next view is
				// the first drawing view on the sheet.
				view = (View)GetFirstView2(drawingDoc);
				view = (View)GetNextView2(view);
				if (view == null)
				{
					// Only forwards a resource message to the debug-message helper before
					// returning.
					ReleaseComObject(LookupString(123544));
					return 0.0;
				}
			}
			// The x anchor is pulled in by the margin, and the y anchor is raised by the margin
			// plus the bottom offset from the sheet's default sizes.
			double x = SheetConstants.DefaultSizes.AnchorX - SheetConstants.DefaultSizes.Margin;
			double y = SheetConstants.DefaultSizes.Margin + SheetConstants.DefaultSizes.BottomOffset;
			// The template path, given or defaulted, is passed as the BOM template, with an empty
			// configuration name.
			BomTableAnnotation bomTableAnnotation = (BomTableAnnotation)InsertBomTable(view, true, x, y, 4, 2, "", text);
			TableAnnotation tableAnnotation = (TableAnnotation)bomTableAnnotation;
			GetTableAnnotation(tableAnnotation);
			BomFeature bomFeature = (BomFeature)GetBomFeature(bomTableAnnotation);
			// One slot per configuration, counting hidden ones because the argument is false;
			// GetConfigurations receives the array by reference through the boxed object.
			bool[] visibleConfigurations = new bool[GetConfigurationCount2(bomFeature, false)];
			object visible = visibleConfigurations;
			object configurations = ((IBomFeature)bomFeature).GetConfigurations(false, ref visible);
			// The first slot is forced to true before the flags and the configuration names are
			// written back to the BOM feature.
			visibleConfigurations[0] = true;
			SetBomConfigurations(bomFeature, true, visibleConfigurations, configurations);
			FeatureManager featureManager = (FeatureManager)GetFeatureManager(part);
			// Refreshes the part's FeatureManager tree after the BOM configuration change.
			UpdateFeatureTree2(featureManager);
			// SolidWorks API lengths are in metres, so this is a 7 mm row.
			double rowHeight = 0.007;
			SetRowHeight2(tableAnnotation, -2, rowHeight, 0);
			if (IndexOfText(text, LookupString(123564)) != -1)
			{
				// When the template path contains a resource substring, the last row gets double
				// height.
				SetRowHeight2(tableAnnotation, GetRowCount(tableAnnotation) - 1, rowHeight * 2.0, 0);
			}
			// The estimate adds one row to the row count at the uniform height: 10 rows give 0.007
			// × 11 = 0.077.
			return rowHeight * (GetRowCount(tableAnnotation) + 1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetActiveDrawingView(object drawingDoc)
		{
			// Callers treat a null result as meaning there is no active view.
			return ((IDrawingDoc)drawingDoc).ActiveDrawingView;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LookupString(int id)
		{
			// The messages and title fragments used in this class all come from this id lookup.
			return ResourceAccess.ResourceStrings.GetString(id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Windows.Forms.DialogResult ShowMessage(object text, object caption)
		{
			return System.Windows.Forms.MessageBox.Show((string)text, (string)caption);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetReferencedDocument(object view)
		{
			return ((IView)view).ReferencedDocument;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBasePath()
		{
			return AppCore.AppState.GetBasePath();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatTwoStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object path)
		{
			return File.Exists((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object InsertBendTable2(object view, bool useAnchorPoint, double x, double y, int anchorType, object tableName, object templatePath)
		{
			return ((IView)view).InsertBendTable(useAnchorPoint, x, y, anchorType, (string)tableName, (string)templatePath);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTableAnnotation(object table)
		{
			return ((ITableAnnotation)table).GetAnnotation();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetColumnCount(object table)
		{
			return ((ITableAnnotation)table).ColumnCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetRowCount(object table)
		{
			return ((ITableAnnotation)table).RowCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumnTitle2(object table, int column)
		{
			return ((ITableAnnotation)table).GetColumnTitle(column);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimText(object text)
		{
			return ((string)text).Trim();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfText(object text, object value)
		{
			// string.IndexOf(string) compares using the current culture, so title matches can
			// depend on regional settings.
			return ((string)text).IndexOf((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadFeatureNames(object walker, object feature, object model, bool firstOption, bool secondOption, bool thirdOption)
		{
			return ((AssemblyTools.ConfigurationWalker)walker).ReadFeatureNames((Feature)feature, (ModelDoc2)model, firstOption, secondOption, thirdOption);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SplitText(object text, object separator)
		{
			// Split keeps empty entries, so "A//B" yields three names and the 1-based positions
			// stay aligned.
			return ((string)text).Split((char[])separator);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCellText(object table, int row, int column)
		{
			// get_Text and set_Text are the interop accessors for the table's indexed Text
			// property.
			return ((ITableAnnotation)table).get_Text(row, column);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ParseColumnIndex(object value)
		{
			return ImportModels.ColumnIndexParser.Parse(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellText(object table, int row, int column, object value)
		{
			((ITableAnnotation)table).set_Text(row, column, (string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)exception).Message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object text)
		{
			return ((string)text).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFirstView2(object drawingDoc)
		{
			return ((IDrawingDoc)drawingDoc).GetFirstView();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNextView2(object view)
		{
			return ((IView)view).GetNextView();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReleaseComObject(object message)
		{
			// Only passes the message to the debug-message helper.
			TextFileUtilities.FileTextHelpers.ShowDebugMessage(message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object InsertBomTable(object view, bool useAnchorPoint, double x, double y, int anchorType, int bomType, object configuration, object templatePath)
		{
			return ((IView)view).InsertBomTable2(useAnchorPoint, x, y, anchorType, bomType, (string)configuration, (string)templatePath);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBomFeature(object bomTable)
		{
			return ((IBomTableAnnotation)bomTable).BomFeature;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetConfigurationCount2(object bomFeature, bool onlyVisible)
		{
			return ((IBomFeature)bomFeature).GetConfigurationCount(onlyVisible);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SetBomConfigurations(object bomFeature, bool onlyVisible, object visible, object configurations)
		{
			return ((IBomFeature)bomFeature).SetConfigurations(onlyVisible, visible, configurations);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFeatureManager(object model)
		{
			return ((IModelDoc2)model).FeatureManager;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void UpdateFeatureTree2(object featureManager)
		{
			((IFeatureManager)featureManager).UpdateFeatureTree();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SetRowHeight2(object table, int row, double height, int options)
		{
			// Returns the API's success flag, which the callers here do not check.
			return ((ITableAnnotation)table).SetRowHeight(row, height, options);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeInstance()
		{
			// Called from the instance constructor on every new exporter.
			Startup.AppStartup.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeStatics()
		{
			Bootstrap.StaticInitializer.Initialize();
		}
	}
}
