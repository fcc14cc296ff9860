/*
 * Backs a Windows Forms window whose controls sit in object fields and are reached through small
 * static wrappers, each of which casts its arguments and forwards to one framework or library
 * member. The hover handlers darken a label and turn its text red, then restore it; both share one
 * saved back color. A text-change handler rewrites a text box's text. GetRangeValues loads a table
 * and picks column values from rows whose bounds contain the number in titleBox.
 * HandleApplyPathClick splits pathBox on '/' into the Tag of each top-level button before clicking
 * it.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace ConfigEditor
{
	internal partial class MainForm : Form
	{
		/// <summary>
		/// The control fields are typed object, so every use goes through a cast in a wrapper. A
		/// field holding the wrong control type fails with InvalidCastException only at the point
		/// of use.
		/// </summary>
		private object control01;

		private object control02;

		private object control03;

		private object control04;

		private object control05;

		private object control06;

		/// <summary>
		/// Placed in front of the name passed to GetRangeValues, with a resource string after it,
		/// to build the table name given to TableStorage.TableLoader.LoadTable.
		/// </summary>
		private object tablePathPrefix;

		/// <summary>
		/// Written on mouse enter and read on mouse leave. One field serves every label, so enter
		/// must come before leave on the same label. If a second label is entered first, leave
		/// restores that second label's color.
		/// </summary>
		private Color savedBackColor;

		private object control07;

		private object control08;

		private object control09;

		private object control10;

		private object control11;

		private object control12;

		private object control13;

		private object control14;

		private object control15;

		private object control16;

		/// <summary>
		/// Disposed in Dispose only when disposing is true.
		/// </summary>
		private object components;

		private object control17;

		private object control18;

		private object control19;

		private object control20;

		private object control21;

		private object control22;

		private object control23;

		private object control24;

		private object control25;

		private object control26;

		private object control27;

		private object control28;

		private object control29;

		private object control30;

		private object control31;

		private object control32;

		private object control33;

		private object control34;

		private object control35;

		private object control36;

		private object control37;

		private object control38;

		private object control39;

		private object control40;

		private object control41;

		private object control42;

		private object control43;

		private object control44;

		private object control45;

		private object control46;

		private object control47;

		private object control48;

		private object control49;

		private object control50;

		private object control51;

		private object control52;

		private object control53;

		private object control54;

		private object control55;

		private object control56;

		private object control57;

		private object control58;

		private object control59;

		private object control60;

		private object control61;

		private object control62;

		private object control63;

		private object control64;

		private object control65;

		private object control66;

		private object control67;

		private object captionBox;

		private object labelBox;

		/// <summary>
		/// Its text is the number that GetRangeValues tests against each row's bounds.
		/// </summary>
		private object titleBox;

		/// <summary>
		/// Split on '/' by HandleApplyPathClick, and also read and written through PathText.
		/// </summary>
		private object pathBox;

		/// <summary>
		/// HandleApplyPathClick walks the buttons of the form that FindForm returns for this
		/// control.
		/// </summary>
		private object ownerControl;

		internal object sharedObject;

		private object control68;

		private object control69;

		private object control70;

		private object control71;

		private object control72;

		private object control73;

		private object control74;

		private object control75;

		private object control76;

		private object control77;

		private object control78;

		private object control79;

		private object control80;

		private object control81;

		private object control82;

		private object control83;

		private object control84;

		private object control85;

		private object control86;

		private object control87;

		private object control88;

		private object control89;

		private object control90;

		private object control91;

		private object control92;

		private object control93;

		private object control94;

		private object control95;

		private object control96;

		private object control97;

		private object control98;

		/// <summary>
		/// The body is empty, so a Load subscription to it changes nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void HandleLoad(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Each of these four properties reads or writes one box's Text with no conversion or
		/// check. A null box field throws NullReferenceException on access.
		/// </summary>
		internal string PathText
		{
			get { return (string)GetText(pathBox); }
			set { SetText(pathBox, value); }
		}

		internal string TitleText
		{
			get { return (string)GetText(titleBox); }
			set { SetText(titleBox, value); }
		}

		internal string LabelText
		{
			get { return (string)GetText(labelBox); }
			set { SetText(labelBox, value); }
		}

		internal string CaptionText
		{
			get { return (string)GetText(captionBox); }
			set { SetText(captionBox, value); }
		}

		/// <summary>
		/// Lowers each color channel by 50, floored at 0, and turns the text red. For example, a
		/// back color of (240, 248, 255) becomes (190, 198, 205), and (30, 10, 0) becomes (0, 0,
		/// 0). The old color is stored in savedBackColor first, because HandleLabelMouseLeave needs
		/// it. The cast throws if the sender is not a Label.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleLabelMouseEnter(object sender, EventArgs e)
		{
			Label label = (Label)sender;
			savedBackColor = GetBackColor(label);
			SetBackColor(label, MakeColor(MaxInt(0, savedBackColor.R - 50), MaxInt(0, savedBackColor.G - 50), MaxInt(0, savedBackColor.B - 50)));
			SetForeColor(label, GetRedColor());
		}

		/// <summary>
		/// Restores the color saved by the last mouse enter and sets the text to black, whatever
		/// the text color was before the hover.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleLabelMouseLeave(object sender, EventArgs e)
		{
			Label label = (Label)sender;
			SetBackColor(label, savedBackColor);
			SetForeColor(label, GetBlackColor());
		}

		/// <summary>
		/// Leaves the text alone when it is empty, equals resource 8932, or starts with resource
		/// 71156 or 2652. Otherwise it strips four resource strings from a copy. If anything
		/// remains, 71156 is put in front of the unchanged text; if nothing remains, the text
		/// becomes 8932. Each SetText raises TextChanged again. If this handler is attached, that
		/// second pass sees text equal to or starting with what was just written, and returns at an
		/// early check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandlePrefixTextChanged(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			if (AreStringsEqual(GetText(textBox), ""))
			{
				return;
			}
			if (AreStringsEqual(GetText(textBox), GetResourceString(8932)))
			{
				return;
			}
			if (StartsWithText(GetText(textBox), GetResourceString(71156)))
			{
				return;
			}
			if (StartsWithText(GetText(textBox), GetResourceString(2652)))
			{
				return;
			}
			// The stripped copy only decides which branch runs; it is never stored back.
			if (!AreStringsEqual(ReplaceText(ReplaceText(ReplaceText(ReplaceText(GetText(textBox), GetResourceString(8932), ""), GetResourceString(31888), ""), GetResourceString(2652), ""), GetResourceString(71156), ""), ""))
			{
				SetText(textBox, ConcatStrings(GetResourceString(71156), GetText(textBox)));
			}
			else
			{
				SetText(textBox, GetResourceString(8932));
			}
		}

		/// <summary>
		/// Forwards to omS9Po4XRuZ with a null sender and null args, so the callee gets no sign of
		/// which control was clicked.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleButtonClick(object sender, EventArgs e)
		{
			omS9Po4XRuZ(null, null);
		}

		/// <summary>
		/// Returns null when titleBox is not a number, no table loads, the table has no rows, or it
		/// lacks the column named by resource 71168 plus d. Otherwise every row with lower &lt;
		/// value &lt;= upper is keyed by its first cell, trimmed and upper-cased. A key matching
		/// 19528 fills slot 0, and one matching 71174 fills slot 1. With value 5, a row bounded 0
		/// to 5 counts but one bounded 5 to 10 does not. Later matches overwrite earlier ones, and
		/// a slot with no match stays null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string[] GetRangeValues(string c, string d)
		{
			// The load runs before the text is parsed, so it happens even when the method then
			// returns null.
			DataTable table = (DataTable)CallNativeTable(ConcatThreeStrings(tablePathPrefix, c, GetResourceString(19666)), false);
			// Parsed before the table is checked. Empty or non-numeric text gives null, as no table
			// does. Parsing follows the current culture's decimal separator.
			double value;
			if (!double.TryParse((string)GetText(titleBox), out value))
			{
				return null;
			}
			if (table == null)
			{
				return null;
			}
			if (GetCollectionCount(GetTableRows(table)) <= 0)
			{
				return null;
			}
			string columnName = (string)ConcatStrings(GetResourceString(71168), d);
			if (!ColumnExists(GetTableColumns(table), columnName))
			{
				return null;
			}
			string[] result = new string[2];
			for (int i = 0; i < GetCollectionCount(GetTableRows(table)); i++)
			{
				DataRow row = (DataRow)GetRowAt(GetTableRows(table), i);
				double lower = ToDoubleValue(GetRowValue(row, GetResourceString(71174)));
				double upper = ToDoubleValue(GetRowValue(row, GetResourceString(71180)));
				// The test is written as negations, so a NaN value or bound fails it and the row
				// is skipped.
				if (!(value > lower) || !(value <= upper))
				{
					continue;
				}
				// ToUpper uses the current culture, so key matching can vary under cultures with
				// special casing rules.
				string key = (string)ToUpperText(TrimText(GetRowValueAt(row, 0).ToString()));
				if (AreStringsEqual(key, GetResourceString(19528)))
				{
					result[0] = GetRowValue(row, columnName).ToString();
				}
				else if (AreStringsEqual(key, GetResourceString(71174)))
				{
					result[1] = GetRowValue(row, columnName).ToString();
				}
			}
			return result;
		}

		/// <summary>
		/// Visits only the direct children of the owning form. Each button's Tag is cleared first,
		/// so no parts from an earlier run survive. The Tag is then set to the split path only when
		/// IsNativeReady is true and pathBox is not empty, and the button is clicked. For example,
		/// "a/b/c" gives three parts and "/a/" gives "", "a", "".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleApplyPathClick(object sender, EventArgs e)
		{
			Form form = (Form)FindParentForm(ownerControl);
			IEnumerator enumerator = (IEnumerator)GetArrangedEnumerator(GetControls(form));
			try
			{
				while (MoveNextItem(enumerator))
				{
					Control control = (Control)GetCurrent(enumerator);
					// GetTypeHandleFromToken ignores its argument, so this always compares against
					// exactly Button; subclasses of Button are skipped.
					if (!AreTypesEqual(control.GetType(), GetTypeFromHandle(GetTypeHandleFromToken(16777255))))
					{
						continue;
					}
					Button button = (Button)control;
					SetTag(button, null);
					if (IsNativeReady() && GetTextLength(GetText(pathBox)) > 0)
					{
						object text = GetText(pathBox);
						char[] separators = new char[1]
						{
							'/'
						};
						string[] parts = (string[])SplitText(text, separators);
						SetTag(button, parts);
					}
					// PerformClick raises Click only when the button can be selected. A disabled
					// or hidden button still gets its Tag set but runs no handler.
					PerformButtonClick(button);
				}
			}
			finally
			{
				// Disposes the enumerator when it is disposable, as a foreach loop would.
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					DisposeObject(disposable);
				}
			}
		}

		/// <summary>
		/// Disposes components only on an explicit dispose, not from a finalizer, and always calls
		/// the base implementation afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool c)
		{
			if (c && components != null)
			{
				DisposeObject(components);
			}
			base.Dispose(c);
		}

		/// <summary>
		/// Runs Startup5.StaticInitializer.Initialize once, before the first instance is created or
		/// any static member of MainForm is used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static MainForm()
		{
			InitializeStaticData();
		}

		/// <summary>
		/// Only forwards to Bootstrap4.EntryStub.DoNothing and touches no state of this class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeAssets()
		{
			Bootstrap4.EntryStub.DoNothing();
		}

		/// <summary>
		/// Every resource text in this class comes through here by integer id. The id goes
		/// unchanged to Resources.ResourceLookup.GetString.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceString(int c)
		{
			return Resources.ResourceLookup.GetString(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetAliceBlueColor()
		{
			return Color.AliceBlue;
		}

		/// <summary>
		/// Returns the result of Factories.SettingsStore2.GetExecutableFolder and does not read or
		/// write the sharedObject field.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSharedValue()
		{
			return Factories.SettingsStore2.GetExecutableFolder();
		}

		/// <summary>
		/// string.Concat treats a null argument as empty, so a null part yields just the other
		/// part. A non-string argument fails the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object c, object d)
		{
			return string.Concat((string)c, (string)d);
		}

		/// <summary>
		/// FromArgb with three values sets alpha to 255, so any transparency in the saved color is
		/// lost while hovering. Each value must be from 0 to 255 or ArgumentException is thrown;
		/// the hover handler's floor at 0 keeps it in range.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color MakeColor(int c, int d, int e)
		{
			return Color.FromArgb(c, d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlFont(object c, object d)
		{
			((Control)c).Font = (Font)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object c)
		{
			return ((Control)c).Controls;
		}

		/// <summary>
		/// Control.ControlCollection derives from ArrangedElementCollection, so any control's
		/// Controls passes this cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetArrangedEnumerator(object c)
		{
			return ((ArrangedElementCollection)c).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrent(object c)
		{
			return ((IEnumerator)c).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTag(object c)
		{
			return ((Control)c).Tag;
		}

		/// <summary>
		/// Each call to this wrapper or the other handler-adding wrappers adds one more
		/// subscription. Adding the same handler twice makes it run twice per event.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddMouseEnterHandler(object c, object d)
		{
			((Control)c).MouseEnter += (EventHandler)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddMouseLeaveHandler(object c, object d)
		{
			((Control)c).MouseLeave += (EventHandler)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(object c, object d)
		{
			((Control)c).Click += (EventHandler)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNextItem(object c)
		{
			return ((IEnumerator)c).MoveNext();
		}

		/// <summary>
		/// Throws InvalidCastException if the argument is not IDisposable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object c)
		{
			((IDisposable)c).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetText(object c)
		{
			return ((Control)c).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetText(object c, object d)
		{
			((Control)c).Text = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBackColor(object c)
		{
			return ((Control)c).BackColor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int MaxInt(int c, int d)
		{
			return Math.Max(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object c, Color d)
		{
			((Control)c).BackColor = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetRedColor()
		{
			return Color.Red;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForeColor(object c, Color d)
		{
			((Control)c).ForeColor = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBlackColor()
		{
			return Color.Black;
		}

		/// <summary>
		/// Uses the string == operator, which is ordinal and case-sensitive, and returns true when
		/// both sides are null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreStringsEqual(object c, object d)
		{
			return (string)c == (string)d;
		}

		/// <summary>
		/// StartsWith(string) compares using the current culture, not ordinally.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StartsWithText(object c, object d)
		{
			return ((string)c).StartsWith((string)d);
		}

		/// <summary>
		/// Replaces every occurrence, matching ordinally and case-sensitively.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object c, object d, object e)
		{
			return ((string)c).Replace((string)d, (string)e);
		}

		/// <summary>
		/// IndexOf(string) is culture-sensitive and returns -1 when the text is not found.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfText(object c, object d)
		{
			return ((string)c).IndexOf((string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNewLine()
		{
			return Environment.NewLine;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimText(object c)
		{
			return ((string)c).Trim();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetTextLength(object c)
		{
			return ((string)c).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FocusControl(object c)
		{
			return ((Control)c).Focus();
		}

		/// <summary>
		/// Keeps empty pieces, so "a//b" splits into "a", "", "b".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SplitText(object c, object d)
		{
			return ((string)c).Split((char[])d);
		}

		/// <summary>
		/// Upper-cases using the current culture.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToUpperText(object c)
		{
			return ((string)c).ToUpper();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNativeValue(object c)
		{
			return ValueComparison.TextFileHelper.StripNonDigits(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNativeValueAlt(object c)
		{
			return ValueComparison.TextFileHelper.StripTrailingMarks(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ParseDouble(object c)
		{
			return Convert.ToDouble((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double MaxDouble(double c, double d)
		{
			return Math.Max(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double MinDouble(double c, double d)
		{
			return Math.Min(c, d);
		}

		/// <summary>
		/// Math.Round rounds midpoints to even, so 0.125 to 2 digits gives 0.12 and 0.375 gives
		/// 0.38. A digit count outside 0 to 15 throws ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double RoundDouble(double c, int d)
		{
			return Math.Round(c, d);
		}

		/// <summary>
		/// Casts its first argument to ValueComparison.TextFileHelper and calls FormatWithDigits on
		/// it. It therefore needs an instance, unlike the type-qualified calls in GetNativeValue
		/// and GetNativeValueAlt.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object InvokeNativeMethod(object c, double d, int e)
		{
			return ((ValueComparison.TextFileHelper)c).FormatWithDigits(d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object c)
		{
			return ((Exception)c).Message;
		}

		/// <summary>
		/// Only passes the argument to ErrorReporting.ErrorLogger.Report; nothing is released or
		/// disposed here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReleaseNativeObject(object c)
		{
			ErrorReporting.ErrorLogger.Report(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object c, object d, object e)
		{
			return string.Concat((string)c, (string)d, (string)e);
		}

		/// <summary>
		/// Passes the built name and flag straight to TableStorage.TableLoader.LoadTable.
		/// GetRangeValues casts the result to DataTable and treats null as no table.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CallNativeTable(object c, bool d)
		{
			return TableStorage.TableLoader.LoadTable(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTableRows(object c)
		{
			return ((DataTable)c).Rows;
		}

		/// <summary>
		/// Works for both Rows and Columns, since both collections derive from
		/// InternalDataCollectionBase.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCollectionCount(object c)
		{
			return ((InternalDataCollectionBase)c).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTableColumns(object c)
		{
			return ((DataTable)c).Columns;
		}

		/// <summary>
		/// DataColumnCollection.Contains matches column names without regard to case.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ColumnExists(object c, object d)
		{
			return ((DataColumnCollection)c).Contains((string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowAt(object c, int d)
		{
			return ((DataRowCollection)c)[d];
		}

		/// <summary>
		/// Looks up a cell by column name. An unknown name throws ArgumentException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowValue(object c, object d)
		{
			return ((DataRow)c)[(string)d];
		}

		/// <summary>
		/// Converts boxed numbers and parses strings. A DBNull cell throws InvalidCastException, so
		/// an empty bound cell in GetRangeValues ends the call with an exception rather than
		/// skipping the row.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ToDoubleValue(object c)
		{
			return Convert.ToDouble(c);
		}

		/// <summary>
		/// Index 0 is the first column, which holds the key that GetRangeValues compares.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowValueAt(object c, int d)
		{
			return ((DataRow)c)[d];
		}

		/// <summary>
		/// Returns null when the control is not placed on a form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FindParentForm(object c)
		{
			return ((Control)c).FindForm();
		}

		/// <summary>
		/// The token is ignored; the handle returned is always Button's.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle GetTypeHandleFromToken(int token)
		{
			return typeof(Button).TypeHandle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle c)
		{
			return Type.GetTypeFromHandle(c);
		}

		/// <summary>
		/// Type equality is exact, so a subclass never matches its base type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreTypesEqual(Type c, Type d)
		{
			return c == d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTag(object c, object d)
		{
			((Control)c).Tag = d;
		}

		/// <summary>
		/// The result of Factories.SettingsStore2.aUpLDKqb1Xc decides whether HandleApplyPathClick
		/// writes path parts into button tags.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNativeReady()
		{
			return Factories.SettingsStore2.aUpLDKqb1Xc();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformButtonClick(object c)
		{
			((Button)c).PerformClick();
		}

		/// <summary>
		/// SuspendLayout calls nest, and layout resumes only after a matching ResumeLayout for each
		/// one. Both suspend wrappers must therefore be paired with ResumeLayoutSuspended or
		/// ResumeLayoutAfterInit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendLayout2(object c)
		{
			((Control)c).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendLayoutAgain(object c)
		{
			((Control)c).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object c, object d)
		{
			((Control.ControlCollection)c).Add((Control)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object c, Point d)
		{
			((Control)c).Location = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object c, object d)
		{
			((Control)c).Name = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSize(object c, Size d)
		{
			((Control)c).Size = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object c, int d)
		{
			((Control)c).TabIndex = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLabelBorderStyle(object c, BorderStyle d)
		{
			((Label)c).BorderStyle = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLabelTextAlign(object c, ContentAlignment d)
		{
			((Label)c).TextAlign = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonFlatStyle(object c, FlatStyle d)
		{
			((ButtonBase)c).FlatStyle = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonImageAlign(object c, ContentAlignment d)
		{
			((ButtonBase)c).ImageAlign = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object c, bool d)
		{
			((ButtonBase)c).UseVisualStyleBackColor = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object c, bool d)
		{
			((Control)c).AutoSize = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPadding(object c, Padding d)
		{
			((Control)c).Padding = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextBoxBorderStyle(object c, BorderStyle d)
		{
			((TextBoxBase)c).BorderStyle = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddTextChangedHandler(object c, object d)
		{
			((Control)c).TextChanged += (EventHandler)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetLimeColor()
		{
			return Color.Lime;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object c, SizeF d)
		{
			((ContainerControl)c).AutoScaleDimensions = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object c, AutoScaleMode d)
		{
			((ContainerControl)c).AutoScaleMode = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object c, Size d)
		{
			((Form)c).ClientSize = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlCollection(object c)
		{
			return ((Control)c).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormBorderStyle(object c, FormBorderStyle d)
		{
			((Form)c).FormBorderStyle = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaximizeBox(object c, bool d)
		{
			((Form)c).MaximizeBox = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormName(object c, object d)
		{
			((Control)c).Name = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowIcon(object c, bool d)
		{
			((Form)c).ShowIcon = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStartPosition(object c, FormStartPosition d)
		{
			((Form)c).StartPosition = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLoadHandler(object c, object d)
		{
			((Form)c).Load += (EventHandler)d;
		}

		/// <summary>
		/// Passing true runs any pending layout at once; passing false only lifts the suspension.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeLayoutSuspended(object c, bool d)
		{
			((Control)c).ResumeLayout(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformLayout7(object c)
		{
			((Control)c).PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeLayoutAfterInit(object c, bool d)
		{
			((Control)c).ResumeLayout(d);
		}

		/// <summary>
		/// Called from the static constructor, so it runs once before MainForm is first used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeStaticData()
		{
			Startup5.StaticInitializer.Initialize();
		}
	}
}
