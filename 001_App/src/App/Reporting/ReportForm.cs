/*
 * Looks up a pair of values for a typed amount in a table file chosen by a label's text, and shows
 * them in the form's boxes. Hovering a label darkens it and keeps its original colour in
 * savedBackColor. ShowRangeForLabel, given a label as sender, copies that label's text and saved
 * colour to the status box. It then checks the amount in the detail box and builds a file name and
 * a column suffix from the status text. FindRange loads the table and returns two formatted values
 * for the summary and footer boxes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using TreeXmlSync;
using ValueComparison;

namespace App.Reporting
{
	internal class ReportForm : Form
	{
		private object component1;

		private object component2;

		private object component3;

		private object component4;

		private object component5;

		private object component6;

		private object component7;

		private object component8;

		private object component9;

		private IContainer components;

		private object component10;

		private object component11;

		private object component12;

		private object component13;

		private object component14;

		private object component15;

		private object component16;

		private object component17;

		private object component18;

		private object component19;

		private object component20;

		private object component21;

		private object component22;

		private object component23;

		private object component24;

		private object component25;

		private object component26;

		private object component27;

		private object component28;

		private object component29;

		private object component30;

		private object component31;

		private object component32;

		private object component33;

		private object component34;

		private object component35;

		private object component36;

		private object component37;

		private object component38;

		private object component39;

		private object component40;

		private object component41;

		private object component42;

		private object component43;

		private object component44;

		private object component45;

		private object component46;

		private object component47;

		private object component48;

		private object component49;

		private object component50;

		private object component51;

		private object component52;

		private object component53;

		private object component54;

		private object component55;

		private object component56;

		private object component57;

		private object component58;

		private object component59;

		private object component60;

		private object component61;

		private object component62;

		private object component63;

		private object component64;

		private object component65;

		private object component66;

		private object component67;

		private object component68;

		private object component69;

		private object component70;

		private object component71;

		private object component72;

		private object component73;

		private object component74;

		private object component75;

		private object component76;

		private object component77;

		private object component78;

		private object component79;

		private object component80;

		private object component81;

		private object component82;

		private object component83;

		private object component84;

		private object component85;

		private object component86;

		private object component87;

		private object component88;

		private object component89;

		private object component90;

		private object component91;

		private object component92;

		private object component93;

		private object component94;

		private object component95;

		private object component96;

		private object component97;

		private object component98;

		private object component99;

		private object component100;

		private object component101;

		private object component102;

		private object component103;

		private object component104;

		private object component105;

		private object component106;

		private object component107;

		private object component108;

		private object component109;

		private object component110;

		private object component111;

		private object component112;

		private object component113;

		private object component114;

		private object component115;

		private object component116;

		private object component117;

		private object component118;

		private object component119;

		private object component120;

		private Control footerBox;

		private Control summaryBox;

		private Control detailBox;

		private Control statusBox;

		private Control anchorControl;

		internal object linkedObject;

		private object component121;

		private TextFileHelper textHelper;

		private string dataFolder;

		/// <summary>
		/// Set on each label mouse enter and read back on mouse leave, so it always holds the back
		/// colour of the label last entered; ShowRangeForLabel also copies it onto the status box.
		/// </summary>
		private Color savedBackColor;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool c)
		{
			// The container's components are released only on an explicit dispose, not on the
			// finalizer path.
			if (c)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void HandleFormLoad(object sender, EventArgs e)
		{
		}

		internal string StatusText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.statusBox.Text;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.statusBox.Text = value;
			}
		}

		internal string DetailText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.detailBox.Text;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.detailBox.Text = value;
			}
		}

		internal string SummaryText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.summaryBox.Text;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.summaryBox.Text = value;
			}
		}

		internal string FooterText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.footerBox.Text;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.footerBox.Text = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleLabelMouseEnter(object sender, EventArgs e)
		{
			Label label = (Label)sender;
			this.savedBackColor = label.BackColor;
			// Each channel drops by 50 and is clamped at 0, so (200, 30, 120) becomes (150, 0,
			// 70); the three-argument FromArgb yields a fully opaque colour.
			label.BackColor = Color.FromArgb(Math.Max(0, this.savedBackColor.R - 50), Math.Max(0, this.savedBackColor.G - 50), Math.Max(0, this.savedBackColor.B - 50));
			label.ForeColor = Color.Red;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleLabelMouseLeave(object sender, EventArgs e)
		{
			Label label = (Label)sender;
			// Restores the colour saved on entry; the fore colour returns to black, not to
			// whatever it was before.
			label.BackColor = this.savedBackColor;
			label.ForeColor = Color.Black;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleCodeTextChanged(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			// Setting Text below raises TextChanged again, and the re-entered call stops at the
			// marker-prefix check, so the handler changes the text at most once per edit.
			if (textBox.Text == "")
			{
				return;
			}
			if (textBox.Text == "0020e200")
			{
				return;
			}
			if (textBox.Text.StartsWith("0020e200"))
			{
				return;
			}
			if (textBox.Text.StartsWith("129E6A"))
			{
				return;
			}
			// Removing the known fragments decides the case: text such as "ABC" leaves a remainder
			// and gets the marker put in front, while text made only of those fragments is
			// replaced by the bare marker.
			if (textBox.Text.Replace("0020e200", "").Replace("5192", "").Replace("129E6A", "").Replace("0020e200", "") != "")
			{
				textBox.Text = "0020e200" + textBox.Text;
				return;
			}
			textBox.Text = "0020e200";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleRecalculate(object sender, EventArgs e)
		{
			// A null sender skips the label step, so the lookup reruns with whatever text the
			// status box already holds.
			this.ShowRangeForLabel(null, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowRangeForLabel(object sender, EventArgs e)
		{
			if (sender != null)
			{
				Label label = (Label)sender;
				this.statusBox.Text = label.Text;
				this.statusBox.BackColor = this.savedBackColor;
			}
			// A blank or whitespace-only amount returns focus to the amount box and stops before
			// any lookup.
			if (this.detailBox.Text.Trim().Length == 0)
			{
				this.detailBox.Focus();
				return;
			}
			// A non-numeric amount moves focus to the amount box too, before any file name is
			// built or any table is loaded.
			double amount;
			if (!double.TryParse(this.detailBox.Text, out amount))
			{
				this.detailBox.Focus();
				return;
			}
			// Both the file name and the column suffix come from the same status text, so the
			// chosen label decides which table is loaded and which column is read.
			string fileName = TextFileHelper.StripNonDigits(this.statusBox.Text.ToUpper()) + ".xlsx";
			string columnSuffix = TextFileHelper.StripTrailingMarks(this.statusBox.Text);
			string[] array = this.FindRange(fileName, columnSuffix);
			if (array == null)
			{
				// When no table or column is found, both result boxes are cleared rather than left
				// holding the previous lookup.
				this.summaryBox.Text = this.footerBox.Text = "";
				return;
			}
			this.summaryBox.Text = array[0];
			this.footerBox.Text = array[1];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string[] FindRange(string c, string d)
		{
			// The text has already passed double.TryParse under the same current culture, so this
			// conversion succeeds.
			double value = Convert.ToDouble(this.detailBox.Text);
			DataTable dataTable = (DataTable)TreeXmlExport.TreeExportHelper.LoadTable(this.dataFolder + c + "BT DBCHI", false);
			// A missing or empty table yields null, which the caller shows as two empty boxes.
			if (dataTable == null || dataTable.Rows.Count <= 0)
			{
				return null;
			}
			string column = global::Resources.ResourceLookup.GetString(71168) + d;
			// The column name is a resource string plus the suffix; a table without that column
			// also yields null.
			if (!dataTable.Columns.Contains(column))
			{
				return null;
			}
			string[] array = new string[2];
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				DataRow row = dataTable.Rows[i];
				double lower = Convert.ToDouble(row[global::Resources.ResourceLookup.GetString(71174)]);
				double upper = Convert.ToDouble(row[global::Resources.ResourceLookup.GetString(71180)]);
				// Bounds are lower-exclusive and upper-inclusive: with bounds 10 and 20, an amount
				// of 10 is skipped and 20 matches. A later matching row overwrites an earlier one
				// in the same slot.
				if (value > lower && value <= upper)
				{
					// The first cell, trimmed and upper-cased, picks which of the two slots the
					// row fills; rows matching neither string are ignored.
					string kind = row[0].ToString().Trim().ToUpper();
					if (kind == global::Resources.ResourceLookup.GetString(19528))
					{
						array[0] = row[column].ToString();
					}
					else if (kind == global::Resources.ResourceLookup.GetString(71174))
					{
						array[1] = row[column].ToString();
					}
				}
			}
			double first = Convert.ToDouble(array[0]);
			double second = Convert.ToDouble(array[1]);
			// The results are ordered so slot 0 holds the larger value whichever row supplied it.
			// For example, 1200 and 2500 become 2.5 and 1.2 after dividing by 1000, at a precision
			// of one or more digits.
			double high = Math.Max(first, second);
			double low = Math.Min(first, second);
			high = Math.Round(high / 1000.0, CultureProvider.UnitFormatter.DefaultPrecision);
			low = Math.Round(low / 1000.0, CultureProvider.UnitFormatter.DefaultPrecision);
			array[0] = this.textHelper.FormatWithDigits(high, CultureProvider.UnitFormatter.DefaultPrecision);
			array[1] = this.textHelper.FormatWithDigits(low, CultureProvider.UnitFormatter.DefaultPrecision);
			// The zero test is made after rounding, so a tiny non-zero value that rounds to 0 also
			// shows the marker.
			if (high == 0.0)
			{
				array[0] = "0020e200";
			}
			if (low == 0.0)
			{
				array[1] = "0020e200";
			}
			return array;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ClickAllButtons(object sender, EventArgs e)
		{
			// Only direct children of the form holding anchorControl are visited; buttons inside
			// panels or group boxes are not reached.
			Form form = this.anchorControl.FindForm();
			foreach (object obj in form.Controls)
			{
				Control control = (Control)obj;
				// An exact type match, so classes derived from Button are skipped. Each button's
				// Tag is cleared before its click runs, so its handler sees a null Tag.
				if (control.GetType() == typeof(Button))
				{
					Button button = (Button)control;
					button.Tag = null;
					button.PerformClick();
				}
			}
		}
	}
}
