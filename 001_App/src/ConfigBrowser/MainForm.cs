/*
 * Backs a WinForms dialog: four string properties read and write text boxes, label hover handlers
 * darken and restore colors, a text-change handler keeps a box's text in a prefixed form, a range
 * lookup picks values from a loaded DataTable by a numeric threshold, and a run handler tags and
 * clicks buttons on the host form. Most of the class is static one-line helpers that take object
 * arguments, cast them to WinForms, string or DataTable types and call one member. The hover
 * handlers share hoverBaseColor, so a label's MouseEnter must be followed by its own MouseLeave. A
 * static constructor runs RunStaticInitializer before the class is first used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace ConfigBrowser
{
	internal partial class MainForm : Form
	{
		/// <summary>
		/// Runs when the form loads and does nothing, so no setup happens at load time.
		/// </summary>
		internal void HandleLoadEvent(object sender, EventArgs e)
		{
		}

		private object publicValue;
		private object publicDisplay;
		private object labelWidth;
		private object labelHeight;
		private object buttonWidth;
		private object buttonHeight;
		private object dataPath;
		/// <summary>
		/// Color captured by HandleLabelMouseEnter and restored by HandleLabelMouseLeave; only one
		/// value is kept, so entering a second label before leaving the first overwrites the first
		/// label's color.
		/// </summary>
		private Color hoverBaseColor;
		private object lengthNotation;
		private object dataTableCache;
		private object rightClick;
		private object mouseOver;
		private object mouseOut;
		private object labelTextChange;
		private object redField;
		private object greenField;
		private object blueField;
		private object projectUnitName;
		private object components;
		private object red;
		private object green;
		private object blue;
		private object firstString;
		private object secondString;
		private object bodyString;
		private object popButton;
		private object label;
		private object textBox;
		private object firstText;
		private object secondText;
		private object firstRowText;
		private object secondRowText;
		private object dataRow;
		private object innerCounter;
		private object lookupFactor;
		private object rawFactor;
		private object conversionThread;
		private object currentQuantity;
		private object currentNotation;
		private object value;
		private object centroidPoint;
		private object axisAngle;
		private object rightClickedControl;
		private object pdfTable;
		private object nameText;
		private object strippedUnit;
		private object outerCounter;
		private object conversionFactorRaw;
		private object before;
		private object partFullName;
		private object customTypes;
		private object unitsUsedListBox;
		private object notationUsedListBox;
		private object logFile;
		private object firstDecimalsLabel;
		private object secondDecimalsLabel;
		private object switchButton;
		private object swApp;
		private object doneButton;
		private object swPart;
		private object swDoc;
		private object refreshButton;
		private object swModelDocExt;
		private object annotation;
		private object annotationView;
		private object textAlignment;
		private object textFormat;
		private object anyBoolean;
		private object textBoxPoints;
		private object toleranceString;
		private object outputBox;
		private object filterBox;
		private object thresholdBox;
		private object pathBox;
		private object hostControl;
		internal object SharedState;
		private object byteObjects;
		private object stringVector;
		private object stringArray;
		private object modelViewMatrix;
		private object massPropertyTable;
		private object angularUnits;
		private object dimensionPrecision;
		private object textBoxPointsPlus;
		private object roughnessFactor;
		private object customTypeText;
		private object fileToWrite;
		private object fileNames;
		private object firstFontChar;
		private object additionalTolerance;
		private object roughnessValues;
		private object escapeChar;
		private object kind;
		private object units;
		private object loadData;
		private object projectUnitText;
		private object valueText;
		private object rightClickButton;
		private object rightClickLabel;
		private object pdfs;
		private object secondaryUnits;
		private object toleranceText;
		private object result;
		private object swModelDoc;
		private object swTransform;
		private object userUnits;
		private object swFrame;
		private object xToleranceText;
		private object yToleranceText;
		private object zToleranceText;
		private object toleranceCode;
		private object centerOfMass;
		private object textBoxPointList;
		private object indexPair;
		private object familyFileName;
		private object titleBlockCentroid;
		private object fileInfo;
		private object stringArrayName;
		private object count;
		private object fileVersion;
		private object scratch;
		private object fileLinesName;

		internal static Color GetDefaultBackground() { return Color.AliceBlue; }

		/// <summary>
		/// PathText, Threshold, Filter and Output each pass straight through to the Text of one
		/// box, so writing a property raises that box's TextChanged event.
		/// </summary>
		internal string PathText
		{
			get { return (string)GetText(this.pathBox); }
			set { SetText(this.pathBox, value); }
		}

		internal string Threshold
		{
			get { return (string)GetText(this.thresholdBox); }
			set { SetText(this.thresholdBox, value); }
		}

		internal string Filter
		{
			get { return (string)GetText(this.filterBox); }
			set { SetText(this.filterBox, value); }
		}

		internal string Output
		{
			get { return (string)GetText(this.outputBox); }
			set { SetText(this.outputBox, value); }
		}

		private void HandleLabelMouseEnter(object sender, EventArgs e)
		{
			Label label = (Label)sender;
			this.hoverBaseColor = label.BackColor;
			// Each channel drops by 50 and is clamped at 0: AliceBlue (240, 248, 255) becomes
			// (190, 198, 205), and a channel of 30 becomes 0 rather than going negative.
			label.BackColor = Color.FromArgb(Math.Max(0, this.hoverBaseColor.R - 50), Math.Max(0, this.hoverBaseColor.G - 50), Math.Max(0, this.hoverBaseColor.B - 50));
			label.ForeColor = Color.Red;
		}

		private void HandleLabelMouseLeave(object sender, EventArgs e)
		{
			Label label = (Label)sender;
			// Restores the color saved on enter; the fore color goes back to black, not to
			// whatever it was before.
			label.BackColor = this.hoverBaseColor;
			label.ForeColor = Color.Black;
		}

		private void HandleTextChanged(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			// Each early return also stops re-entry: setting Text below raises TextChanged again,
			// and the new text then matches the 7740 check or the 106876 prefix check and returns
			// at once.
			if (textBox.Text == "")
			{
				return;
			}
			if (textBox.Text == (string)LookupString(7740))
			{
				return;
			}
			// StartsWith(string) compares under the current culture, not ordinally.
			if (textBox.Text.StartsWith((string)LookupString(106876)))
			{
				return;
			}
			if (textBox.Text.StartsWith((string)LookupString(7272)))
			{
				return;
			}
			// Removes every occurrence of the four looked-up fragments in turn; if nothing is
			// left, the text held only those fragments and is reset to the single 7740 string.
			if (textBox.Text.Replace((string)LookupString(7740), "").Replace((string)LookupString(98984), "").Replace((string)LookupString(7272), "").Replace((string)LookupString(106876), "") == "")
			{
				textBox.Text = (string)LookupString(7740);
				return;
			}
			// Any other text gets the 106876 string prepended, so the box always ends up carrying
			// that prefix.
			textBox.Text = (string)LookupString(106876) + textBox.Text;
		}

		private void HandleButtonClick(object sender, EventArgs e)
		{
			this.XMFZmfC2ER(null, null);
		}

		/// <summary>
		/// Returns null when the threshold is not a number, or the table cannot be loaded, has no
		/// rows, or lacks the built column.
		/// Otherwise it always returns a two-element array, and a slot stays null when no matching
		/// row fills it.
		/// </summary>
		private string[] LookupRangeValues(string tableName, string columnSuffix)
		{
			// The table is loaded before the threshold is checked, so a load happens even when the
			// threshold text does not parse; its path is dataPath, then tableName, then the
			// looked-up suffix.
			DataTable dataTable = (DataTable)QueryTable(ConcatThreeStrings(this.dataPath, tableName, LookupString(105012)), false);
			double threshold;
			// TryParse uses the current culture, and failure returns null instead of throwing.
			if (!double.TryParse((string)GetText(this.thresholdBox), out threshold))
			{
				return null;
			}

			if (dataTable == null)
			{
				return null;
			}

			if (dataTable.Rows.Count <= 0)
			{
				return null;
			}

			// The value column is the looked-up prefix followed by columnSuffix.
			string column = (string)ConcatStrings(LookupString(106922), columnSuffix);
			if (!dataTable.Columns.Contains(column))
			{
				return null;
			}

			string[] values = new string[2];
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				DataRow row = dataTable.Rows[i];
				double lower = ToDoubleValue(GetRowValue(row, LookupString(7438)));
				double upper = ToDoubleValue(GetRowValue(row, LookupString(106928)));
				// The lower bound is exclusive and the upper inclusive: a threshold of 10 matches
				// a row spanning 5 to 10 but not one spanning 10 to 20.
				if (threshold > lower && threshold <= upper)
				{
					// The row kind comes from the first column, trimmed and upper-cased under the
					// current culture; the second comparison uses the same lookup id as the
					// lower-bound column name.
					string rowKind = (string)ToUpperText(TrimText(GetRowItem(row, 0).ToString()));
					if (rowKind == (string)LookupString(106934))
					{
						// A later matching row of the same kind overwrites an earlier one, so the
						// last match wins.
						values[0] = GetRowValue(row, column).ToString();
					}
					else if (rowKind == (string)LookupString(7438))
					{
						values[1] = GetRowValue(row, column).ToString();
					}
				}
			}
			return values;
		}

		private void HandleRunClick(object sender, EventArgs e)
		{
			// FindForm returns null when hostControl is not on a form, and reading Controls from
			// null then throws NullReferenceException.
			Form form = (Form)GetParentForm(this.hostControl);
			// Enumerates only the form's direct children; buttons nested inside panels or group
			// boxes are not visited.
			IEnumerator enumerator = (IEnumerator)GetLayoutEnumerator(GetControls(form));
			try
			{
				while (AdvanceEnumerator(enumerator))
				{
					Control control = (Control)GetCurrentItem(enumerator);
					// Exact type comparison, so subclasses of Button are skipped.
					if (control.GetType() == typeof(Button))
					{
						Button button = (Button)control;
						// The tag is cleared first so a button never keeps a path from an earlier
						// run when the conditions below fail.
						SetTag(button, null);
						if (HasPendingWork() && GetStringLength(GetText(this.pathBox)) > 0)
						{
							// Splitting on '/' keeps empty parts: "a//b" gives three elements,
							// "a", "" and "b".
							SetTag(button, SplitText(GetText(this.pathBox), new char[] { '/' }));
						}
						// PerformClick raises Click only when the button can be selected, so
						// disabled or hidden buttons are tagged but not clicked.
						ClickButton(button);
					}
				}
			}
			finally
			{
				// Disposes the enumerator when it supports IDisposable, matching what a foreach
				// loop would do.
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					DisposeObject(disposable);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Components are disposed only on an explicit Dispose, not when called from a
			// finalizer.
			if (disposing && this.components != null)
			{
				DisposeObject(this.components);
			}

			base.Dispose(disposing);
		}

		static MainForm()
		{
			// Runs once, before the first instance is created or any static member is used.
			RunStaticInitializer();
		}
		internal static void InitializeResources()
		{
			StartupHost.Bootstrapper.Initialize();
		}
		/// <summary>
		/// Returns object, so each caller casts the result to string.
		/// </summary>
		internal static object LookupString(int id)
		{
			return ResourceProvider.StringTable.GetString(id);
		}
		/// <summary>
		/// Returns the folder reported by GetExecutableFolder on the host instance.
		/// </summary>
		internal static object GetSessionState()
		{
			return AddInHost.AppInstance.GetExecutableFolder();
		}
		/// <summary>
		/// Like all helpers below, the arguments are cast inside, so a wrong type throws
		/// InvalidCastException here rather than at the call site.
		/// </summary>
		internal static object ConcatStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}
		internal static Color MakeColor(int red, int green, int blue)
		{
			// Alpha is always 255; any component outside 0 to 255 makes FromArgb throw
			// ArgumentException.
			return Color.FromArgb(red, green, blue);
		}
		internal static void SetControlFont(object control, object font)
		{
			((Control)control).Font = (Font)font;
		}
		internal static object GetControls(object control)
		{
			return ((Control)control).Controls;
		}
		internal static object GetLayoutEnumerator(object collection)
		{
			// Despite its name this is the plain enumerator over the direct children.
			return ((Control.ControlCollection)collection).GetEnumerator();
		}
		internal static object GetCurrentItem(object enumerator)
		{
			return ((IEnumerator)enumerator).Current;
		}
		internal static object GetTag(object control)
		{
			return ((Control)control).Tag;
		}
		internal static void AddMouseEnterHandler(object control, object handler)
		{
			((Control)control).MouseEnter += (EventHandler)handler;
		}
		internal static void AddMouseLeaveHandler(object control, object handler)
		{
			((Control)control).MouseLeave += (EventHandler)handler;
		}
		internal static void AddClickHandler(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}
		internal static bool AdvanceEnumerator(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}
		internal static void DisposeObject(object disposable)
		{
			((IDisposable)disposable).Dispose();
		}
		internal static bool AlwaysTrue()
		{
			return true;
		}
		internal static bool AlwaysFalse()
		{
			return false;
		}
		internal static object GetText(object control)
		{
			return ((Control)control).Text;
		}
		internal static void SetText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}
		internal static Color GetBackColor(object control)
		{
			return ((Control)control).BackColor;
		}
		internal static int MaxInt(int first, int second)
		{
			return Math.Max(first, second);
		}
		internal static void SetBackColor(object control, Color color)
		{
			((Control)control).BackColor = color;
		}
		internal static Color GetRedColor()
		{
			return Color.Red;
		}
		internal static void SetForeColor(object control, Color color)
		{
			((Control)control).ForeColor = color;
		}
		internal static Color GetBlackColor()
		{
			return Color.Black;
		}
		/// <summary>
		/// Uses string equality by value, which is ordinal and accepts null on either side.
		/// </summary>
		internal static bool AreStringsEqual(object first, object second)
		{
			return (string)first == (string)second;
		}
		internal static bool StartsWithText(object text, object prefix)
		{
			return ((string)text).StartsWith((string)prefix);
		}
		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}
		/// <summary>
		/// Culture-sensitive search that returns -1 when the part is absent.
		/// </summary>
		internal static int IndexOfText(object text, object part)
		{
			return ((string)text).IndexOf((string)part);
		}
		internal static object GetNewLine()
		{
			return Environment.NewLine;
		}
		internal static object TrimText(object text)
		{
			return ((string)text).Trim();
		}
		internal static int GetStringLength(object text)
		{
			return ((string)text).Length;
		}
		internal static bool FocusControl(object control)
		{
			return ((Control)control).Focus();
		}
		internal static object SplitText(object text, object separators)
		{
			return ((string)text).Split((char[])separators);
		}
		internal static object ToUpperText(object text)
		{
			// Upper-cases under the current culture.
			return ((string)text).ToUpper();
		}
		internal static object WrapValue(object input)
		{
			return Formatting2.NumberFormatter.IAURGlntRCK(input);
		}
		internal static object ConvertValue(object input)
		{
			return Formatting2.NumberFormatter.StripTrailingMarks(input);
		}
		internal static double ParseDouble(object text)
		{
			// A null string gives 0, while text that is not a number throws FormatException; the
			// current culture decides the decimal separator.
			return Convert.ToDouble((string)text);
		}
		internal static double MaxDouble(double first, double second)
		{
			return Math.Max(first, second);
		}
		internal static double MinDouble(double first, double second)
		{
			return Math.Min(first, second);
		}
		internal static int GetDefaultCount()
		{
			// Despite its name, this returns the decimal count from the host instance.
			return AddInHost.AppInstance.GetDecimals();
		}
		internal static double RoundValue(double number, int digits)
		{
			// Math.Round rounds midpoints to even, so 2.5 with 0 digits gives 2 and 3.5 gives 4;
			// digits outside 0 to 15 throw ArgumentOutOfRangeException.
			return Math.Round(number, digits);
		}
		internal static object InvokeCalculation(object formatter, double number, int digits)
		{
			return ((Formatting2.NumberFormatter)formatter).FormatWithDigits(number, digits);
		}
		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)exception).Message;
		}
		internal static void LogException(object exception)
		{
			ComReleaseHelper.ComCleanup.Report(exception);
		}
		internal static object ConcatThreeStrings(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}
		internal static object QueryTable(object source, bool flag)
		{
			return DataAccess.DataLoader.LoadTable(source, flag);
		}
		internal static object GetRows(object table)
		{
			return ((DataTable)table).Rows;
		}
		internal static int GetRowCount(object collection)
		{
			// Works for both row and column collections, since both derive from
			// InternalDataCollectionBase.
			return ((InternalDataCollectionBase)collection).Count;
		}
		internal static object GetColumns(object table)
		{
			return ((DataTable)table).Columns;
		}
		internal static bool ColumnExists(object columns, object name)
		{
			return ((DataColumnCollection)columns).Contains((string)name);
		}
		internal static object GetRowAt(object rows, int index)
		{
			return ((DataRowCollection)rows)[index];
		}
		internal static object GetRowValue(object row, object column)
		{
			// A missing column name throws ArgumentException; an empty cell comes back as DBNull,
			// not null.
			return ((DataRow)row)[(string)column];
		}
		internal static double ToDoubleValue(object input)
		{
			return Convert.ToDouble(input);
		}
		internal static object GetRowItem(object row, int index)
		{
			return ((DataRow)row)[index];
		}
		internal static object GetParentForm(object control)
		{
			return ((Control)control).FindForm();
		}
		internal static RuntimeTypeHandle GetTypeHandle(int token)
		{
			// The token is ignored and the Button handle is always returned.
			return typeof(Button).TypeHandle;
		}
		internal static Type GetRuntimeType(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}
		internal static void SetTag(object control, object tag)
		{
			((Control)control).Tag = tag;
		}
		internal static bool HasPendingWork()
		{
			// Its result decides whether HandleRunClick puts the split path into each button's
			// Tag.
			return AddInHost.AppInstance.na2mh6foeqT();
		}
		internal static void ClickButton(object button)
		{
			((Button)button).PerformClick();
		}
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}
		internal static void BeginLayoutSuspend(object control)
		{
			((Control)control).SuspendLayout();
		}
		internal static void AddControlToCollection(object collection, object control)
		{
			((Control.ControlCollection)collection).Add((Control)control);
		}
		internal static void SetLocation(object control, Point location)
		{
			((Control)control).Location = location;
		}
		internal static void SetName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}
		internal static void SetSize(object control, Size size)
		{
			((Control)control).Size = size;
		}
		internal static void SetTabIndex(object control, int index)
		{
			((Control)control).TabIndex = index;
		}
		internal static void SetLabelBorderStyle(object label, BorderStyle style)
		{
			((Label)label).BorderStyle = style;
		}
		internal static void SetLabelTextAlign(object label, ContentAlignment alignment)
		{
			((Label)label).TextAlign = alignment;
		}
		internal static void SetFlatStyle(object button, FlatStyle style)
		{
			((ButtonBase)button).FlatStyle = style;
		}
		internal static void SetImageAlign(object button, ContentAlignment alignment)
		{
			((ButtonBase)button).ImageAlign = alignment;
		}
		internal static void SetUseVisualStyleBackColor(object button, bool enabled)
		{
			((ButtonBase)button).UseVisualStyleBackColor = enabled;
		}
		internal static void SetAutoSize(object control, bool enabled)
		{
			((Control)control).AutoSize = enabled;
		}
		internal static void SetPadding(object control, Padding padding)
		{
			((Control)control).Padding = padding;
		}
		internal static void SetTextBoxBorderStyle(object textBox, BorderStyle style)
		{
			((TextBoxBase)textBox).BorderStyle = style;
		}
		internal static void AddTextChangedHandler(object control, object handler)
		{
			((Control)control).TextChanged += (EventHandler)handler;
		}
		internal static Color GetLimeColor()
		{
			return Color.Lime;
		}
		internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
		{
			((ContainerControl)container).AutoScaleDimensions = dimensions;
		}
		internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
		{
			((ContainerControl)container).AutoScaleMode = mode;
		}
		internal static void SetClientSize(object form, Size size)
		{
			((Form)form).ClientSize = size;
		}
		internal static object GetChildControls(object control)
		{
			return ((Control)control).Controls;
		}
		internal static void SetFormBorderStyle(object form, FormBorderStyle style)
		{
			((Form)form).FormBorderStyle = style;
		}
		internal static void SetMaximizeBox(object form, bool enabled)
		{
			((Form)form).MaximizeBox = enabled;
		}
		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}
		internal static void SetShowIcon(object form, bool enabled)
		{
			((Form)form).ShowIcon = enabled;
		}
		internal static void SetStartPosition(object form, FormStartPosition position)
		{
			((Form)form).StartPosition = position;
		}
		internal static void AddLoadHandler(object form, object handler)
		{
			((Form)form).Load += (EventHandler)handler;
		}
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}
		internal static void PerformControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}
		internal static void ResumeLayoutPass(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}
		internal static void RunStaticInitializer()
		{
			// Called only from the static constructor, so it runs once.
			StaticInitializer.Bootstrapper.Initialize();
		}
	}
}
