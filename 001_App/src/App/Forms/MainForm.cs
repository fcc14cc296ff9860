/*
 * Holds a small lookup form. A numeric value typed into the subtitle control and an option taken
 * from the title control select rows from a data table, and two matched cells are scaled down by
 * 1000, rounded and shown in the detail and status controls. Mouse-enter and mouse-leave handlers
 * darken a label while it is hovered and then restore it. The saved background color is shared by
 * the hover handlers and the option click handler. Most static members cast object arguments to
 * one WinForms or System.Data type and forward a single property or call. The static constructor
 * runs resource initialization before the class is first used.
 */
using System;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace App.Forms
{
	internal partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Controls are stored as object and cast at each use by the static wrappers below, so a
		/// control of the wrong type fails only at run time with an InvalidCastException.
		/// </summary>
		private object control1;
		private object control2;
		private object control3;
		private object control4;
		private object control5;
		private object control6;
		private object control7;
		private object control8;
		private object control9;
		/// <summary>
		/// Released in Dispose only when disposing is true and the field is non-null; it must hold
		/// an IDisposable or the cast there throws.
		/// </summary>
		private object components;
		private object control10;
		private object control11;
		private object control12;
		/// <summary>
		/// Receives result[1] from LookupRange, which is the smaller of the two scaled values, or
		/// is cleared when no table data applies.
		/// </summary>
		private object statusControl;
		/// <summary>
		/// Receives result[0] from LookupRange, which is the larger of the two scaled values, or is
		/// cleared when no table data applies.
		/// </summary>
		private object detailControl;
		private object subtitleControl;
		/// <summary>
		/// Its text is the chosen option. The upper-cased text names the table, and the text as
		/// typed gives the column suffix.
		/// </summary>
		private object titleControl;
		/// <summary>
		/// Its parent form is searched by ClickFormButtons. The control must sit on a form, because
		/// FindForm returns null otherwise and reading Controls then throws.
		/// </summary>
		private object hostControl;
		internal object SharedControl;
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
		private object control99;
		private object control100;
		private object control101;
		private object control102;
		private object control103;
		private object control104;
		private object control105;
		private object control106;
		private object control107;
		private object control108;
		private object control109;
		private object control110;
		private object control111;
		private object control112;
		private object control113;
		private object control114;
		private object control115;
		private object control116;
		private object control117;
		private object control118;
		private object control119;
		private object control120;
		private object control121;
		private object control122;
		private object control123;
		private object control124;
		private object control125;
		private object control126;
		private object control127;
		private object control128;
		private object control129;
		private object control130;
		private object control131;
		private object control132;
		/// <summary>
		/// Cast to TextFileTools.TextHelpers2 in FormatValue, so it must hold that type before
		/// LookupRange reaches its formatting step.
		/// </summary>
		private object textHelpers;
		/// <summary>
		/// Forms the leading part of the text passed to LoadDataTable, ahead of the table key and a
		/// fixed looked-up suffix.
		/// </summary>
		private object queryPrefix;
		/// <summary>
		/// Written on every mouse enter and read on mouse leave. It is also read when a label is
		/// clicked, so the title control gets the hovered label's color from before it was
		/// darkened.
		/// </summary>
		private System.Drawing.Color savedBackColor;

		/// <summary>
		/// disposing is true when called through Dispose() and false from a finalizer. Only in the
		/// first case are the components released, before the base form disposes itself.
		/// </summary>
		protected override void Dispose(bool flag)
		{
			if (flag && components != null)
			{
				DisposeObject(components);
			}
			base.Dispose(flag);
		}

		/// <summary>
		/// The body is empty, so attaching this to a Shown event has no effect.
		/// </summary>
		internal void OnFormShown(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// These get/set pairs expose the Text of the title, subtitle, detail and status controls.
		/// The getters cast Control.Text to string, so callers read and write the same state that
		/// OnOptionLabelClick and LookupRange use.
		/// </summary>
		internal string GetTitleText()
		{
			return (string)GetControlText(titleControl);
		}

		internal void SetTitleText(string value)
		{
			SetText(titleControl, value);
		}

		internal string GetSubtitleText()
		{
			return (string)GetControlText(subtitleControl);
		}

		internal void SetSubtitleText(string value)
		{
			SetText(subtitleControl, value);
		}

		internal string GetDetailText()
		{
			return (string)GetControlText(detailControl);
		}

		internal void SetDetailText(string value)
		{
			SetText(detailControl, value);
		}

		/// <summary>
		/// After a lookup, the status text holds the smaller scaled value, or the placeholder
		/// string 18348 when that value rounds to zero.
		/// </summary>
		internal string GetStatusText()
		{
			return (string)GetControlText(statusControl);
		}

		internal void SetStatusText(string value)
		{
			SetText(statusControl, value);
		}

		/// <summary>
		/// The sender must be a Label or the cast throws. Each RGB channel drops by 50 and is
		/// clamped at 0 by MaxInt, so (30,120,255) becomes (0,70,205). The new color is opaque
		/// because FromArgb is given no alpha.
		/// </summary>
		private void OnLabelMouseEnter(object sender, EventArgs e)
		{
			System.Windows.Forms.Label label = (System.Windows.Forms.Label)sender;
			// Saved before darkening, so that mouse leave and a later click can both restore the
			// label's undarkened color.
			savedBackColor = GetBackColor(label);
			SetBackColor(label, MakeColor(MaxInt(0, savedBackColor.R - 50), MaxInt(0, savedBackColor.G - 50), MaxInt(0, savedBackColor.B - 50)));
			SetForeColor(label, GetRedColor());
		}

		/// <summary>
		/// Restores the color saved on entry and forces black text, whatever the text color was
		/// before the hover.
		/// </summary>
		private void OnLabelMouseLeave(object sender, EventArgs e)
		{
			System.Windows.Forms.Label label = (System.Windows.Forms.Label)sender;
			SetBackColor(label, savedBackColor);
			SetForeColor(label, GetBlackColor());
		}

		/// <summary>
		/// Rewrites the text box whenever its text changes. Setting Text inside the handler raises
		/// TextChanged again. The early returns stop this recursion, because the rewritten text
		/// either equals string 18348 or starts with string 30242.
		/// </summary>
		private void OnValueTextChanged(object sender, EventArgs e)
		{
			System.Windows.Forms.TextBox textBox = (System.Windows.Forms.TextBox)sender;
			// A cleared box is left empty rather than replaced with a placeholder.
			if (StringEquals(GetControlText(textBox), ""))
			{
				return;
			}
			if (StringEquals(GetControlText(textBox), LookupString(18348)))
			{
				return;
			}
			if (StringStartsWith(GetControlText(textBox), LookupString(30242)))
			{
				return;
			}
			if (StringStartsWith(GetControlText(textBox), LookupString(9452)))
			{
				return;
			}
			// Removes all occurrences of strings 18348, 25578, 9452 and 30242. If anything other
			// text remains, the original text is kept and prefixed with string 30242. If nothing
			// remains, the box is set to string 18348.
			if (!StringEquals(ReplaceInString(ReplaceInString(ReplaceInString(ReplaceInString(GetControlText(textBox), LookupString(18348), ""), LookupString(25578), ""), LookupString(9452), ""), LookupString(30242), ""), ""))
			{
				SetText(textBox, ConcatStrings(LookupString(30242), GetControlText(textBox)));
			}
			else
			{
				SetText(textBox, LookupString(18348));
			}
		}

		/// <summary>
		/// Passes a null sender so that OnOptionLabelClick keeps the current title and only
		/// recalculates.
		/// </summary>
		private void OnCalculateClick(object sender, EventArgs e)
		{
			OnOptionLabelClick(null, null);
		}

		/// <summary>
		/// Copies a clicked label into the title, checks the numeric input, then fills the detail
		/// and status controls from LookupRange. A null sender skips the copy, so calling it
		/// directly reuses the current title.
		/// </summary>
		private void OnOptionLabelClick(object sender, EventArgs e)
		{
			if (sender != null)
			{
				// The sender must be a Label. Because MouseEnter fires before Click,
				// savedBackColor holds this label's color from before the hover darkened it.
				System.Windows.Forms.Label label = (System.Windows.Forms.Label)sender;
				SetText(titleControl, GetControlText(label));
				SetBackColor(titleControl, savedBackColor);
			}
			// Input that is blank or only whitespace moves focus back to the numeric box and
			// stops, so nothing is cleared or looked up.
			if (GetStringLength(TrimString(GetControlText(subtitleControl))) == 0)
			{
				FocusControl(subtitleControl);
				return;
			}
			try
			{
				// Parsed here only to check it; LookupRange parses it again. A FormatException
				// sends focus back and stops before any table is loaded.
				ParseDouble(GetControlText(subtitleControl));
			}
			catch (FormatException)
			{
				FocusControl(subtitleControl);
				return;
			}
			// The table key is the upper-cased title passed through TextHelpers2.StripPattern,
			// followed by fixed string 78486. The column suffix comes from the title as typed,
			// through GetNumericSuffix.
			string tableKey = (string)ConcatStrings(ResolveKey(ToUpperString(GetControlText(titleControl))), LookupString(78486));
			string columnSuffix = (string)ResolveValue(GetControlText(titleControl));
			string[] values = LookupRange(tableKey, columnSuffix);
			// A null result clears both outputs. LookupRange returns null for a missing table, an
			// empty table or a missing value column.
			if (values != null)
			{
				SetText(detailControl, values[0]);
				SetText(statusControl, values[1]);
			}
			else
			{
				SetText(statusControl, "");
				SetText(detailControl, "");
			}
		}

		/// <summary>
		/// Returns two strings: the larger and the smaller of the values matched for the current
		/// input, each divided by 1000, rounded and formatted. It returns null when the table
		/// cannot supply them.
		/// </summary>
		private string[] LookupRange(string tableKey, string columnSuffix)
		{
			double value = ParseDouble(GetControlText(subtitleControl));
			// The query text is queryPrefix + tableKey + string 32736. The false flag is passed
			// through unchanged to TreeExportHelper.LoadTable.
			System.Data.DataTable table = (System.Data.DataTable)LoadDataTable(ConcatThreeStrings(queryPrefix, tableKey, LookupString(32736)), false);
			if (table == null)
			{
				return null;
			}
			if (GetCount(GetRows(table)) <= 0)
			{
				return null;
			}
			// The value column is string 25918 followed by the suffix taken from the title. It is
			// checked before the loop because reading a missing column by name throws
			// ArgumentException.
			string column = (string)ConcatStrings(LookupString(25918), columnSuffix);
			if (!ColumnExists(GetColumns(table), column))
			{
				return null;
			}
			string[] result = new string[2];
			// Every row is scanned. When several rows match the same kind, the last one wins.
			for (int index = 0; index < GetCount(GetRows(table)); index++)
			{
				System.Data.DataRow row = (System.Data.DataRow)GetRowAt(GetRows(table), index);
				double lower = ToDoubleValue(GetRowValue(row, LookupString(32748)));
				double upper = ToDoubleValue(GetRowValue(row, LookupString(32754)));
				// Rows match when lower < value <= upper. With bounds 10 and 20, an input of 10 is
				// skipped and an input of 20 matches.
				if (!(value > lower) || !(value <= upper))
				{
					continue;
				}
				// The row kind is the first column, trimmed and upper-cased. String 32760 fills
				// slot 0 and string 32748 fills slot 1. Any other kind is ignored.
				string kind = (string)ToUpperString(TrimString(GetRowItem(row, 0).ToString()));
				if (StringEquals(kind, LookupString(32760)))
				{
					result[0] = GetRowValue(row, column).ToString();
				}
				else if (StringEquals(kind, LookupString(32748)))
				{
					result[1] = GetRowValue(row, column).ToString();
				}
			}
			double first = ParseDouble(result[0]);
			double second = ParseDouble(result[1]);
			// The slots are reordered by size, so result[0] always gets the larger value whichever
			// kind supplied it.
			double larger = MaxDouble(first, second);
			double smaller = MinDouble(first, second);
			// Scaled by 1/1000, then rounded with Math.Round, which rounds midpoints to even. If
			// DefaultDigits were 2, 1234.5 would become 1.2345 and then 1.23, and 4 would become
			// 0.004 and then 0.
			larger = RoundDouble(larger / 1000d, global::Conversion.UnitConverter.DefaultDigits);
			smaller = RoundDouble(smaller / 1000d, global::Conversion.UnitConverter.DefaultDigits);
			result[0] = (string)FormatValue(textHelpers, larger, global::Conversion.UnitConverter.DefaultDigits);
			result[1] = (string)FormatValue(textHelpers, smaller, global::Conversion.UnitConverter.DefaultDigits);
			// A value that rounds to exactly zero, including an unmatched slot, is shown as string
			// 18348 instead of a formatted zero.
			if (larger == 0d)
			{
				result[0] = (string)LookupString(18348);
			}
			if (smaller == 0d)
			{
				result[1] = (string)LookupString(18348);
			}
			return result;
		}

		/// <summary>
		/// Clears the Tag of each direct child of hostControl's form whose exact type is Button,
		/// then clicks it. Buttons inside nested containers are not reached.
		/// </summary>
		private void ClickFormButtons(object sender, EventArgs e)
		{
			System.Windows.Forms.Form form = (System.Windows.Forms.Form)FindParentForm(hostControl);
			System.Collections.IEnumerator enumerator = (System.Collections.IEnumerator)GetCollectionEnumerator(GetChildControls(form));
			try
			{
				while (MoveNextElement(enumerator))
				{
					System.Windows.Forms.Control control = (System.Windows.Forms.Control)GetEnumeratorCurrent(enumerator);
					// Compares exact runtime types, so controls derived from Button are skipped.
					if (!TypesEqual(control.GetType(), typeof(System.Windows.Forms.Button)))
					{
						continue;
					}
					System.Windows.Forms.Button button = (System.Windows.Forms.Button)(object)control;
					// Tag is cleared before each click, so the click handler sees a null Tag.
					SetTag(button, null);
					ClickButton(button);
				}
			}
			finally
			{
				// The enumerator is disposed only if it implements IDisposable. The finally block
				// runs even when a click handler throws.
				System.IDisposable disposable = enumerator as System.IDisposable;
				if (disposable != null)
				{
					DisposeObject(disposable);
				}
			}
		}

		/// <summary>
		/// Runs once, before the first instance is created or any static member is used, so
		/// resource initialization comes before every other static call.
		/// </summary>
		static MainForm()
		{
			InitializeStatics();
		}

		/// <summary>
		/// The argument must implement IDisposable, otherwise the cast throws InvalidCastException.
		/// The wrappers below follow the same rule for their own target types.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object target)
		{
			((System.IDisposable)target).Dispose();
		}

		/// <summary>
		/// Suspends layout. Each suspend must be matched by ResumeControlLayout or
		/// ResumeLayoutOnControl, or pending layout is not applied.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object control)
		{
			((System.Windows.Forms.Control)control).SuspendLayout();
		}

		/// <summary>
		/// Behaves the same as SuspendControlLayout and needs the same matching resume call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendLayoutOnControl(object control)
		{
			((System.Windows.Forms.Control)control).SuspendLayout();
		}

		/// <summary>
		/// Returns the Control.ControlCollection of the control; GetFormControls returns the same
		/// property.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChildControls(object control)
		{
			return ((System.Windows.Forms.Control)control).Controls;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControlToCollection(object collection, object control)
		{
			((System.Windows.Forms.Control.ControlCollection)collection).Add((System.Windows.Forms.Control)control);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlLocation(object control, Point location)
		{
			((System.Windows.Forms.Control)control).Location = location;
		}

		/// <summary>
		/// Every fixed text the form compares or displays is fetched here by numeric id from
		/// StringResources.StringTable.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LookupString(int id)
		{
			return StringResources.StringTable.GetString(id);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object control, object name)
		{
			((System.Windows.Forms.Control)control).Name = (string)name;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlSize(object control, Size size)
		{
			((System.Windows.Forms.Control)control).Size = size;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object control, int tabIndex)
		{
			((System.Windows.Forms.Control)control).TabIndex = tabIndex;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object control, System.Drawing.Color color)
		{
			((System.Windows.Forms.Control)control).BackColor = color;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlatStyle(object button, System.Windows.Forms.FlatStyle style)
		{
			((System.Windows.Forms.ButtonBase)button).FlatStyle = style;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFont(object control, object font)
		{
			((System.Windows.Forms.Control)control).Font = (System.Drawing.Font)font;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImageAlign(object button, System.Drawing.ContentAlignment alignment)
		{
			((System.Windows.Forms.ButtonBase)button).ImageAlign = alignment;
		}

		/// <summary>
		/// The text argument must be a string or null. Setting a text box's Text raises TextChanged
		/// at once, which is how OnValueTextChanged re-enters.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetText(object control, object text)
		{
			((System.Windows.Forms.Control)control).Text = (string)text;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object button, bool value)
		{
			((System.Windows.Forms.ButtonBase)button).UseVisualStyleBackColor = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(object control, object handler)
		{
			((System.Windows.Forms.Control)control).Click += (System.EventHandler)handler;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object control, bool value)
		{
			((System.Windows.Forms.Control)control).AutoSize = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLabelBorderStyle(object label, System.Windows.Forms.BorderStyle style)
		{
			((System.Windows.Forms.Label)label).BorderStyle = style;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPadding(object control, System.Windows.Forms.Padding padding)
		{
			((System.Windows.Forms.Control)control).Padding = padding;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextBoxBorderStyle(object textBox, System.Windows.Forms.BorderStyle style)
		{
			((System.Windows.Forms.TextBoxBase)textBox).BorderStyle = style;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddTextChangedHandler(object control, object handler)
		{
			((System.Windows.Forms.Control)control).TextChanged += (System.EventHandler)handler;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLabelTextAlign(object label, System.Drawing.ContentAlignment alignment)
		{
			((System.Windows.Forms.Label)label).TextAlign = alignment;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetLimeColor()
		{
			return System.Drawing.Color.Lime;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTag(object control, object tag)
		{
			((System.Windows.Forms.Control)control).Tag = tag;
		}

		/// <summary>
		/// Only valid for ContainerControl instances such as forms, because of the cast.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
		{
			((System.Windows.Forms.ContainerControl)container).AutoScaleDimensions = dimensions;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object container, System.Windows.Forms.AutoScaleMode mode)
		{
			((System.Windows.Forms.ContainerControl)container).AutoScaleMode = mode;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object form, Size size)
		{
			((System.Windows.Forms.Form)form).ClientSize = size;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFormControls(object control)
		{
			return ((System.Windows.Forms.Control)control).Controls;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormBorderStyle(object form, System.Windows.Forms.FormBorderStyle style)
		{
			((System.Windows.Forms.Form)form).FormBorderStyle = style;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaximizeBox(object form, bool value)
		{
			((System.Windows.Forms.Form)form).MaximizeBox = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormName(object control, object name)
		{
			((System.Windows.Forms.Control)control).Name = (string)name;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowIcon(object form, bool value)
		{
			((System.Windows.Forms.Form)form).ShowIcon = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStartPosition(object form, System.Windows.Forms.FormStartPosition position)
		{
			((System.Windows.Forms.Form)form).StartPosition = position;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLoadHandler(object form, object handler)
		{
			((System.Windows.Forms.Form)form).Load += (System.EventHandler)handler;
		}

		/// <summary>
		/// Passing true lays the control out immediately; false defers layout until a later layout
		/// pass.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object control)
		{
			((System.Windows.Forms.Control)control).PerformLayout();
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeLayoutOnControl(object control, bool performLayout)
		{
			((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeSharedState()
		{
			Bootstrap2.Loader2.DoNothing();
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetAliceBlue()
		{
			return System.Drawing.Color.AliceBlue;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetServiceObject()
		{
			return AppStorage.UserDataStore.GetExecutableFolder();
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		/// <summary>
		/// Each channel must be 0 to 255 or FromArgb throws ArgumentException. The result is fully
		/// opaque.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color MakeColor(int red, int green, int blue)
		{
			return System.Drawing.Color.FromArgb(red, green, blue);
		}

		/// <summary>
		/// Works for Control.Controls because ControlCollection derives from
		/// ArrangedElementCollection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCollectionEnumerator(object collection)
		{
			return ((System.Windows.Forms.Layout.ArrangedElementCollection)collection).GetEnumerator();
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEnumeratorCurrent(object enumerator)
		{
			return ((System.Collections.IEnumerator)enumerator).Current;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlTag(object control)
		{
			return ((System.Windows.Forms.Control)control).Tag;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object control)
		{
			return ((System.Windows.Forms.Control)control).Text;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object text)
		{
			return ((string)text).Length;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddMouseEnterHandler(object control, object handler)
		{
			((System.Windows.Forms.Control)control).MouseEnter += (System.EventHandler)handler;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddMouseLeaveHandler(object control, object handler)
		{
			((System.Windows.Forms.Control)control).MouseLeave += (System.EventHandler)handler;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNextElement(object enumerator)
		{
			return ((System.Collections.IEnumerator)enumerator).MoveNext();
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetBackColor(object control)
		{
			return ((System.Windows.Forms.Control)control).BackColor;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static int MaxInt(int first, int second)
		{
			return Math.Max(first, second);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetRedColor()
		{
			return System.Drawing.Color.Red;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForeColor(object control, System.Drawing.Color color)
		{
			((System.Windows.Forms.Control)control).ForeColor = color;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetBlackColor()
		{
			return System.Drawing.Color.Black;
		}

		/// <summary>
		/// Uses string equality by value, ordinal and case-sensitive. Two nulls compare equal.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringEquals(object first, object second)
		{
			return (string)first == (string)second;
		}

		/// <summary>
		/// string.StartsWith(string) compares using the current culture, not ordinally.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringStartsWith(object text, object prefix)
		{
			return ((string)text).StartsWith((string)prefix);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceInString(object text, object oldValue, object newValue)
		{
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimString(object text)
		{
			return ((string)text).Trim();
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FocusControl(object control)
		{
			return ((System.Windows.Forms.Control)control).Focus();
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ParseDouble(object text)
		{
			return Convert.ToDouble((string)text);
		}

		/// <summary>
		/// Upper-cases with the current culture, so the table key can differ between cultures for
		/// some letters.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToUpperString(object text)
		{
			return ((string)text).ToUpper();
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveKey(object text)
		{
			return TextFileTools.TextHelpers2.StripPattern(text);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveValue(object text)
		{
			return TextFileTools.TextHelpers2.GetNumericSuffix(text);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadDataTable(object query, bool flag)
		{
			return TreeXmlExport.TreeExportHelper.LoadTable(query, flag);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRows(object table)
		{
			return ((System.Data.DataTable)table).Rows;
		}

		/// <summary>
		/// Works for both Rows and Columns, since both collections derive from
		/// InternalDataCollectionBase.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCount(object collection)
		{
			return ((System.Data.InternalDataCollectionBase)collection).Count;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumns(object table)
		{
			return ((System.Data.DataTable)table).Columns;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ColumnExists(object columns, object name)
		{
			return ((System.Data.DataColumnCollection)columns).Contains((string)name);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowAt(object rows, int index)
		{
			return ((System.Data.DataRowCollection)rows)[index];
		}

		/// <summary>
		/// Indexing a DataRow by name throws ArgumentException when the column does not exist.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowValue(object row, object column)
		{
			return ((System.Data.DataRow)row)[(string)column];
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ToDoubleValue(object value)
		{
			return System.Convert.ToDouble(value);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowItem(object row, int index)
		{
			return ((System.Data.DataRow)row)[index];
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static double MaxDouble(double first, double second)
		{
			return Math.Max(first, second);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static double MinDouble(double first, double second)
		{
			return Math.Min(first, second);
		}

		/// <summary>
		/// Rounds midpoints to even. digits must be between 0 and 15 or Math.Round throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static double RoundDouble(double value, int digits)
		{
			return Math.Round(value, digits);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatValue(object helpers, double value, int digits)
		{
			return ((TextFileTools.TextHelpers2)helpers).FormatDecimal(value, digits);
		}

		/// <summary>
		/// Returns null when the control is not placed on a form.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FindParentForm(object control)
		{
			return ((System.Windows.Forms.Control)control).FindForm();
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		/// <summary>
		/// Reference comparison of Type objects, which is true only for the exact same type.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool TypesEqual(Type first, Type second)
		{
			return first == second;
		}

		/// <summary>
		/// PerformClick raises Click only when the button can be selected, so hidden or disabled
		/// buttons are passed over.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClickButton(object button)
		{
			((System.Windows.Forms.Button)button).PerformClick();
		}

		/// <summary>
		/// Called from the static constructor, so it runs once per application domain.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeStatics()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
