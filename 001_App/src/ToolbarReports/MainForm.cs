/*
 * A Windows Forms dialog that takes a size and a grade, looks up a matching entry in a loaded
 * table and shows it divided by 1000. The constructor loads display strings from a string table
 * and builds a query prefix from the executable folder. UpdateResult checks the inputs, picks a
 * table prefix from tableMode and asks FindDeviationRange to scan the rows whose bounds contain
 * the size. Grade changes are saved to application settings, and ShowSavedValue reads them back.
 * Most remaining members are static wrappers that cast object arguments to WinForms, data or
 * settings types, so a wrong argument type throws InvalidCastException at the call.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using AppStorage;
using Bootstrap2;
using Conversion;
using DiagnosticsLogging;
using EmbeddedResources;
using StringResources;
using TextFileTools;
using TreeXmlExport;

namespace ToolbarReports
{
	internal partial class MainForm : Form
	{
		private object resourceText1;

		private object resourceText2;

		private object resourceText3;

		private object resourceText4;

		/// <summary>
		/// Picks which table prefix GetTablePrefix returns: 1 to 4 select a string from the table,
		/// and any other value gives "", which makes UpdateResult stop early. The constructor sets
		/// it to 1.
		/// </summary>
		private int tableMode;

		/// <summary>
		/// A TextHelpers2 instance that FormatValue casts and uses to format the result with
		/// UnitConverter.DefaultDigits.
		/// </summary>
		private object numberFormatter;

		/// <summary>
		/// The leading part of every query FindDeviationRange builds. It is "" until the last step
		/// of the constructor sets it to the executable folder followed by a string-table entry.
		/// </summary>
		private object queryPrefix;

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

		private object resourceText18;

		private object resourceText19;

		private object resourceText20;

		private object components;

		private object calculateButton;

		private object sizeInput;

		internal object sharedState;

		private object sizeLabel;

		private object gradeLabel;

		private object resultLabel;

		private object control5;

		private object control6;

		private object control7;

		private object control8;

		private object control9;

		private object control10;

		private object control11;

		private object resultOutput;

		private object control12;

		private object gradeInput;

		private object control13;

		private object control14;

		private object control15;

		private object control16;

		private object control17;

		private object control18;

		private object control19;

		private object control20;

		private object control21;

		private object control22;

		private object control23;

		private object control24;

		private object control25;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MainForm()
		{
			// Runs before any field is set or any control is built.
			ClearCache();
			resourceText1 = GetResourceValue(31376);
			resourceText2 = GetResourceValue(31532);
			resourceText3 = GetResourceValue(31648);
			resourceText4 = GetResourceValue(31716);
			tableMode = 1;
			numberFormatter = new TextHelpers2();
			queryPrefix = "";
			resourceText5 = GetResourceValue(31784);
			resourceText6 = GetResourceValue(31836);
			resourceText7 = GetResourceValue(31888);
			resourceText8 = GetResourceValue(31940);
			resourceText9 = GetResourceValue(31992);
			resourceText10 = GetResourceValue(32044);
			resourceText11 = GetResourceValue(32096);
			resourceText12 = GetResourceValue(32148);
			resourceText13 = GetResourceValue(32200);
			resourceText14 = GetResourceValue(32252);
			resourceText15 = GetResourceValue(32280);
			resourceText16 = GetResourceValue(32332);
			resourceText17 = GetResourceValue(32384);
			resourceText18 = GetResourceValue(32436);
			resourceText19 = GetResourceValue(32488);
			resourceText20 = GetResourceValue(32556);
			// The resource strings above are assigned before the controls are created. queryPrefix
			// is still "" here and is only filled in on the next line.
			InitializeComponent();
			queryPrefix = ConcatStrings(GetConnectionString(), GetResourceValue(32624));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ShowSavedValue(object sender, EventArgs e)
		{
			try
			{
				// Writes the saved setting into the grade box as text. Any exception, for example
				// from reading settings, is swallowed, so the box keeps its current text.
				SetControlText(gradeInput, GetThreshold(GetSettings()).ToString());
			}
			catch
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal string GetOutputText()
		{
			// Casts Control.Text back to string, so the property reads the output box's current
			// text as is.
			return (string)GetControlText(resultOutput);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal void SetOutputText(string value)
		{
			SetControlText(resultOutput, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal string GetValueText()
		{
			return (string)GetControlText(sizeInput);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal void SetValueText(string value)
		{
			SetControlText(sizeInput, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnGradeChanged(object sender, EventArgs e)
		{
			// Recomputes the result before saving, so the displayed value follows the new grade
			// even if saving fails below.
			UpdateResult();
			try
			{
				// Convert.ToInt16 throws on empty or non-numeric text, or on values outside -32768
				// to 32767. Such an error is logged in the catch below, and the previous setting
				// is kept.
				SetThreshold(GetSettings(), ParseInt16(GetControlText(gradeInput)));
				// Save writes the changed setting through ApplicationSettingsBase. Without this
				// call, the value would last only for the current process.
				SaveSettings(GetSettings());
			}
			catch (Exception ex)
			{
				LogError(GetExceptionMessage(ex));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		private string GetTablePrefix()
		{
			// Each case reads a different string-table entry. FindDeviationRange places the result
			// between queryPrefix and a fixed suffix to form the query.
			switch (tableMode)
			{
			case 1:
				return (string)GetResourceValue(32648);
			case 2:
				return (string)GetResourceValue(32660);
			case 3:
				return (string)GetResourceValue(32676);
			case 4:
				return (string)GetResourceValue(32696);
			default:
				return "";
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateResult()
		{
			// Each of the three guards returns without touching resultOutput, so the last shown
			// value stays when the size box or grade box is empty, or the table mode is unknown.
			if (GetLength(GetControlText(sizeInput)) == 0)
			{
				return;
			}
			if (StringsEqual(GetTablePrefix(), ""))
			{
				return;
			}
			if (StringsEqual(GetControlText(gradeInput), ""))
			{
				return;
			}
			try
			{
				// FindDeviationRange returns null when the table is missing, has no rows or lacks
				// the grade column. Indexing null then throws, and the catch below logs the
				// message and clears the output.
				string[] range = FindDeviationRange(GetTablePrefix(), (string)GetControlText(gradeInput));
				double value = ParseDouble(range[0]);
				ParseDouble(range[1]);
				// Converts the table value before display. For example, "25" becomes 25 / 1000 =
				// 0.025, which FormatValue then rounds to UnitConverter.DefaultDigits places.
				value /= 1000.0;
				if (value != 0.0)
				{
					SetControlText(resultOutput, FormatValue(numberFormatter, value, UnitConverter.DefaultDigits));
				}
				else
				{
					// Zero, including the no-match case, shows a fixed string-table text instead
					// of a number.
					SetControlText(resultOutput, GetResourceValue(18348));
				}
			}
			catch (Exception ex)
			{
				// A non-numeric size or table value, a missing column or a null range all end
				// here. The message is logged with a fixed prefix, and the output box is emptied.
				LogError(ConcatStrings(GetResourceValue(32714), GetExceptionMessage(ex)));
				SetControlText(resultOutput, "");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string[] FindDeviationRange(string prefix, string grade)
		{
			// Parsed before the table loads, so a non-numeric size throws a FormatException out of
			// this method, and the caller catches it.
			double size = ParseDouble(GetControlText(sizeInput));
			// The query is queryPrefix + prefix + a fixed suffix. The false flag is passed
			// unchanged to TreeExportHelper.LoadTable.
			DataTable table = (DataTable)FillTable(ConcatThreeStrings(queryPrefix, prefix, GetResourceValue(32736)), false);
			if (table == null)
			{
				return null;
			}
			if (GetCount(GetRows(table)) <= 0)
			{
				return null;
			}
			// The value column is a fixed string-table name followed by the grade text. For
			// example, grade "7" selects that name plus "7". A grade with no such column returns
			// null.
			string columnName = (string)ConcatStrings(GetResourceValue(25918), grade);
			if (!ColumnExists(GetColumns(table), columnName))
			{
				return null;
			}
			// Both entries start as null and stay null if no row matches the size.
			string[] result = new string[2];
			for (int i = 0; i < GetCount(GetRows(table)); i++)
			{
				DataRow row = (DataRow)GetRowAt(GetRows(table), i);
				// The same string-table entry is used as this bound-column name and, below, as one
				// of the row-kind values compared against the first field.
				double lower = ToDoubleValue(GetFieldByName(row, GetResourceValue(32748)));
				double upper = ToDoubleValue(GetFieldByName(row, GetResourceValue(32754)));
				// The lower bound is exclusive and the upper bound is inclusive. With bounds 10
				// and 18, a size of 18 matches and a size of 10 does not. Every matching row is
				// checked, so a later row of the same kind overwrites an earlier one.
				if (size > lower && size <= upper)
				{
					// The kind comes from the first column, trimmed and uppercased with ToUpper
					// (current culture), so comparison with the two string-table values ignores
					// surrounding spaces and letter case.
					string kind = (string)ToUpperText(TrimText(GetFieldAt(row, 0).ToString()));
					if (StringsEqual(kind, GetResourceValue(32760)))
					{
						result[0] = GetFieldByName(row, columnName).ToString();
					}
					else if (StringsEqual(kind, GetResourceValue(32748)))
					{
						result[1] = GetFieldByName(row, columnName).ToString();
					}
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// The standard WinForms dispose pattern: owned components are released only when
			// disposing is true, and the base Form always runs its own cleanup afterwards.
			if (disposing && components != null)
			{
				DisposeObject(components);
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static MainForm()
		{
			// Runs before any static member of MainForm is used, so
			// EmbeddedResourceLoader.EnsureInitialized has completed before GetResourceValue or
			// the other helpers run.
			InitializeStatics();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearCache()
		{
			Loader2.DoNothing();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceValue(int id)
		{
			// Every display string and query fragment in this form is fetched by integer id
			// through this call.
			return StringResources.StringTable.GetString(id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetConnectionString()
		{
			// Returns the executable folder, which the constructor uses as the start of
			// queryPrefix.
			return UserDataStore.GetExecutableFolder();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			// A null argument becomes an empty string in the concatenation, while a non-string
			// argument throws InvalidCastException.
			return (string)first + (string)second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Boolean IsReady()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Boolean IsDisabled()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSettings()
		{
			return swtoolbar.Properties.Settings.Default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetThreshold(object settings)
		{
			// Reads the GC_XingWeiJiBie property, the setting that stores the grade.
			return ((swtoolbar.Properties.Settings)settings).GC_XingWeiJiBie;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object control)
		{
			return ((Control)control).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color CreateColor(int red, int green, int blue)
		{
			return Color.FromArgb(red, green, blue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object control, Color color)
		{
			((Control)control).BackColor = color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPanelBorderStyle(object panel, BorderStyle style)
		{
			((Panel)panel).BorderStyle = style;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTag(object control)
		{
			return ((Control)control).Tag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static short ParseInt16(object text)
		{
			// Convert.ToInt16 returns 0 for null and throws FormatException on empty text.
			return Convert.ToInt16((String)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void MoveControlToBack(object control)
		{
			((Control)control).SendToBack();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetThreshold(object settings, int value)
		{
			((swtoolbar.Properties.Settings)settings).GC_XingWeiJiBie = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SaveSettings(object settings)
		{
			((ApplicationSettingsBase)settings).Save();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)exception).Message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LogError(object message)
		{
			DiagnosticLogger.Log(message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetLength(object text)
		{
			// Throws NullReferenceException on null. The Text values passed in by UpdateResult are
			// used directly.
			return ((String)text).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Boolean StringsEqual(object first, object second)
		{
			// String equality here is ordinal and case-sensitive. Two nulls compare equal, while
			// null and "" do not.
			return (String)first == (String)second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ParseDouble(object text)
		{
			return Convert.ToDouble((String)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatValue(object formatter, double value, int digits)
		{
			return ((TextHelpers2)formatter).FormatDecimal(value, digits);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object first, object second, object third)
		{
			return (String)first + (String)second + (String)third;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FillTable(object query, bool flag)
		{
			// Returns whatever LoadTable yields. FindDeviationRange casts it to DataTable and
			// treats null as "no table".
			return TreeExportHelper.LoadTable(query, flag);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRows(object table)
		{
			return ((DataTable)table).Rows;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCount(object collection)
		{
			// Works for both DataRowCollection and DataColumnCollection, since both derive from
			// InternalDataCollectionBase.
			return ((InternalDataCollectionBase)collection).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumns(object table)
		{
			return ((DataTable)table).Columns;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Boolean ColumnExists(object columns, object name)
		{
			// DataColumnCollection.Contains compares column names without regard to case.
			return ((DataColumnCollection)columns).Contains((String)name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowAt(object rows, int index)
		{
			return ((DataRowCollection)rows)[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFieldByName(object row, object name)
		{
			// Throws ArgumentException if the row's table has no column with this name.
			return ((DataRow)row)[(String)name];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ToDoubleValue(object value)
		{
			// DBNull throws InvalidCastException here, so a row with an empty bound aborts the
			// whole lookup through the caller's catch.
			return Convert.ToDouble(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFieldAt(object row, int index)
		{
			return ((DataRow)row)[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimText(object text)
		{
			return ((String)text).Trim();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToUpperText(object text)
		{
			return ((String)text).ToUpper();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object target)
		{
			((IDisposable)target).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CallBaseDispose(object form, bool disposing)
		{
			((MainForm)form).Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginInitialize(object target)
		{
			((ISupportInitialize)target).BeginInit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PauseControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChildControls(object control)
		{
			return ((Control)control).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddChildControl(object controls, object control)
		{
			((Control.ControlCollection)controls).Add((Control)control);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlLocation(object control, Point location)
		{
			((Control)control).Location = location;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (String)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlSize(object control, Size size)
		{
			((Control)control).Size = size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object control, int index)
		{
			((Control)control).TabIndex = index;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTag(object control, object tag)
		{
			((Control)control).Tag = tag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object control, Boolean value)
		{
			((Control)control).AutoSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBlueColor()
		{
			return Color.Blue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForeColor(object control, Color color)
		{
			((Control)control).ForeColor = color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceObject(object resources, object name)
		{
			// ResourceManager.GetObject returns null when no resource has this name, and
			// SetPictureImage would then clear the image.
			return ((ResourceManager)resources).GetObject((String)name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPictureImage(object picture, object image)
		{
			((PictureBox)picture).Image = (Image)image;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPictureSizeMode(object picture, PictureBoxSizeMode mode)
		{
			((PictureBox)picture).SizeMode = mode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPictureTabIndex(object picture, int index)
		{
			((Control)picture).TabIndex = index;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPictureTabStop(object picture, bool value)
		{
			((PictureBox)picture).TabStop = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLabelBorderStyle(object label, BorderStyle style)
		{
			((Label)label).BorderStyle = style;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPadding(object control, Padding padding)
		{
			((Control)control).Padding = padding;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextBoxBorderStyle(object textBox, BorderStyle style)
		{
			((TextBoxBase)textBox).BorderStyle = style;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetReadOnly(object textBox, bool value)
		{
			((TextBoxBase)textBox).ReadOnly = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormattingEnabled(object listControl, bool value)
		{
			((ListControl)listControl).FormattingEnabled = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetComboItems(object comboBox)
		{
			return ((ComboBox)comboBox).Items;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddComboItems(object items, object values)
		{
			((ComboBox.ObjectCollection)items).AddRange((object[])values);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddTextChangedHandler(object control, object handler)
		{
			((Control)control).TextChanged += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
		{
			((ContainerControl)container).AutoScaleDimensions = dimensions;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
		{
			((ContainerControl)container).AutoScaleMode = mode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object form, Size size)
		{
			((Form)form).ClientSize = size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object control)
		{
			// Returns the same collection as GetChildControls.
			return ((Control)control).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormBorderStyle(object form, FormBorderStyle style)
		{
			((Form)form).FormBorderStyle = style;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaximizeBox(object form, bool value)
		{
			((Form)form).MaximizeBox = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormName(object form, object name)
		{
			((Control)form).Name = (String)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowIcon(object form, bool value)
		{
			((Form)form).ShowIcon = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStartPosition(object form, FormStartPosition position)
		{
			((Form)form).StartPosition = position;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLoadHandler(object form, object handler)
		{
			((Form)form).Load += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndInitialize(object target)
		{
			((ISupportInitialize)target).EndInit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeLayoutDeferred(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeStatics()
		{
			// Called once from the static constructor before any other static member runs.
			EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
