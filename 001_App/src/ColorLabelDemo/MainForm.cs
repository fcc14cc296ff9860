using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using ValueComparison;

namespace ColorLabelDemo
{
	internal partial class MainForm : System.Windows.Forms.Form
	{
		private TextFileHelper textHelper;
		private string queryPrefix;
		/// <summary>
		/// Holds a label's background colour captured on mouse enter. Mouse leave restores it, and
		/// a category click copies it to the title, so the title gets the undarkened colour.
		/// </summary>
		private Color savedBackColor;
		private IContainer components;
		private TextBox resultTextBox;
		private TextBox valueTextBox;
		private TextBox codeTextBox;
		private Label titleLabel;
		private Control anchorControl;
		internal object ReservedSlot023;

		static MainForm()
		{
			Startup5.StaticInitializer.Initialize();
		}

		internal static string GetLocalizedText(int id)
		{
			return Resources.ResourceLookup.GetString(id);
		}

		internal void OnHeartbeat(object sender, EventArgs e)
		{
		}

		internal string TitleText
		{
			get { return titleLabel.Text; }
			set { titleLabel.Text = value; }
		}

		internal string CodeText
		{
			get { return codeTextBox.Text; }
			set { codeTextBox.Text = value; }
		}

		internal string ValueText
		{
			get { return valueTextBox.Text; }
			set { valueTextBox.Text = value; }
		}

		internal string ResultText
		{
			get { return resultTextBox.Text; }
			set { resultTextBox.Text = value; }
		}

		private void OnLabelMouseEnter(object sender, EventArgs e)
		{
			Label label = (Label)sender;
			savedBackColor = label.BackColor;
			// Darkens each channel by 50, clamped at 0. For example, (200, 30, 120) becomes (150,
			// 0, 70). This FromArgb overload gives full opacity.
			label.BackColor = Color.FromArgb(Math.Max(0, savedBackColor.R - 50), Math.Max(0, savedBackColor.G - 50), Math.Max(0, savedBackColor.B - 50));
			label.ForeColor = Color.Red;
		}

		private void OnLabelMouseLeave(object sender, EventArgs e)
		{
			Label label = (Label)sender;
			label.BackColor = savedBackColor;
			label.ForeColor = Color.Black;
		}

		/// <summary>
		/// Leaves empty text, text equal to the 8932 string, and text starting with the 71156 or
		/// 2652 string unchanged. Setting Text below raises this handler again, and those checks
		/// stop the second pass from changing the text further.
		/// </summary>
		private void OnNumberTextChanged(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			if (textBox.Text == "")
			{
				return;
			}
			if (textBox.Text == GetLocalizedText(8932))
			{
				return;
			}
			if (textBox.Text.StartsWith(GetLocalizedText(71156)))
			{
				return;
			}
			if (textBox.Text.StartsWith(GetLocalizedText(2652)))
			{
				return;
			}
			string remainder = textBox.Text.Replace(GetLocalizedText(8932), "").Replace(GetLocalizedText(31888), "").Replace(GetLocalizedText(2652), "").Replace(GetLocalizedText(71156), "");
			// If only the four stripped strings were typed, the box becomes the 8932 string.
			// Otherwise the 71156 string is put in front of what was typed.
			if (remainder == "")
			{
				textBox.Text = GetLocalizedText(8932);
			}
			else
			{
				textBox.Text = GetLocalizedText(71156) + textBox.Text;
			}
		}

		private void OnCalculateClick(object sender, EventArgs e)
		{
			// A null sender skips the title update, so the lookup reruns for the current title.
			OnCategoryLabelClick(null, null);
		}

		private void OnCategoryLabelClick(object sender, EventArgs e)
		{
			if (sender != null)
			{
				Label label = (Label)sender;
				titleLabel.Text = label.Text;
				titleLabel.BackColor = savedBackColor;
			}
			// Blank or non-numeric code sends focus back to the code box and leaves the value and
			// result boxes as they were.
			if (codeTextBox.Text.Trim().Length == 0)
			{
				codeTextBox.Focus();
				return;
			}
			// Non-numeric text is rejected here, before any table query runs.
			double parsedCode;
			if (!double.TryParse(codeTextBox.Text, out parsedCode))
			{
				codeTextBox.Focus();
				return;
			}
			// The table name and column suffix are both derived from the current title text, so
			// the title chooses which table and column are read.
			string tableName = TextFileHelper.StripNonDigits(titleLabel.Text.ToUpper()) + GetLocalizedText(71162);
			string columnSuffix = TextFileHelper.StripTrailingMarks(titleLabel.Text);
			string[] values = LookupValues(tableName, columnSuffix);
			// Null means the table did not load, had no rows or lacked the column, and then both
			// boxes are cleared.
			if (values != null)
			{
				valueTextBox.Text = values[0];
				resultTextBox.Text = values[1];
			}
			else
			{
				resultTextBox.Text = "";
				valueTextBox.Text = "";
			}
		}

		private string[] LookupValues(string tableName, string columnSuffix)
		{
			// Like double.TryParse above, this uses the current culture, so the text already
			// validated converts.
			double code = Convert.ToDouble(codeTextBox.Text);
			DataTable table = (DataTable)TableStorage.TableLoader.LoadTable(queryPrefix + tableName + GetLocalizedText(19666), false);
			if (table == null)
			{
				return null;
			}
			if (table.Rows.Count <= 0)
			{
				return null;
			}
			string columnName = GetLocalizedText(71168) + columnSuffix;
			if (!table.Columns.Contains(columnName))
			{
				return null;
			}
			string[] values = new string[2];
			for (int i = 0; i < table.Rows.Count; i++)
			{
				DataRow row = table.Rows[i];
				double lower = Convert.ToDouble(row[GetLocalizedText(71174)]);
				double upper = Convert.ToDouble(row[GetLocalizedText(71180)]);
				// A row applies only when code lies in (lower, upper]. With lower 10 and upper 20,
				// code 20 matches and code 10 does not. A later matching row of the same kind
				// overwrites an earlier one.
				if (!(code > lower))
				{
					continue;
				}
				if (!(code <= upper))
				{
					continue;
				}
				string kind = row[0].ToString().Trim().ToUpper();
				if (kind == GetLocalizedText(19528))
				{
					values[0] = row[columnName].ToString();
				}
				else if (kind == GetLocalizedText(71174))
				{
					values[1] = row[columnName].ToString();
				}
			}
			double first = Convert.ToDouble(values[0]);
			double second = Convert.ToDouble(values[1]);
			// The larger number always goes to the value box and the smaller to the result box,
			// whichever row kind supplied it.
			double maximum = Math.Max(first, second);
			double minimum = Math.Min(first, second);
			// Divides by 1000 and rounds, so 12340 becomes 12.34 at precision 2.
			maximum = Math.Round(maximum / 1000d, CultureProvider.UnitFormatter.DefaultPrecision);
			minimum = Math.Round(minimum / 1000d, CultureProvider.UnitFormatter.DefaultPrecision);
			values[0] = textHelper.FormatWithDigits(maximum, CultureProvider.UnitFormatter.DefaultPrecision);
			values[1] = textHelper.FormatWithDigits(minimum, CultureProvider.UnitFormatter.DefaultPrecision);
			// A rounded zero is shown as the 8932 text instead of digits.
			if (maximum == 0d)
			{
				values[0] = GetLocalizedText(8932);
			}
			if (minimum == 0d)
			{
				values[1] = GetLocalizedText(8932);
			}
			return values;
		}

		private void OnResetButtons(object sender, EventArgs e)
		{
			// Walks only the top-level controls of the form that holds anchorControl, so buttons
			// inside nested containers and Button subclasses are skipped. Tag is cleared before
			// each PerformClick.
			Form form = anchorControl.FindForm();
			foreach (Control control in form.Controls)
			{
				if (control.GetType() != typeof(Button))
				{
					continue;
				}
				Button button = (Button)control;
				button.Tag = null;
				button.PerformClick();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
