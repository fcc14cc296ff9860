/*
 * A partial Windows Forms form that shows four text boxes as string properties, tints labels while
 * the mouse is over them, and looks up a pair of limits for a label's text and a numeric size. A
 * label click or the search button copies the label text into the title box and checks that the
 * subtitle box holds a number. It then queries a table named from the title and fills the username
 * and footer boxes with the upper and lower limits. savedBackColor is shared state:
 * Label_MouseEnter records it, and Label_MouseLeave and ItemLabel_Click put it back.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FileTextUtilities;

namespace App.Forms
{
	internal partial class MainForm : Form
	{
		private object control1, control2, control3, control4, control5, control6, control7, control8, control9;
		private IContainer components;
		private object control10, control11, control12, control13, control14, control15, control16, control17, control18, control19;
		private object control20, control21, control22, control23, control24, control25, control26, control27, control28, control29;
		private object control30, control31, control32, control33, control34, control35, control36, control37, control38, control39;
		private object control40, control41, control42, control43, control44, control45, control46, control47, control48, control49;
		private object control50, control51, control52, control53, control54, control55, control56, control57, control58, control59;
		private object control60, control61, control62, control63, control64, control65, control66, control67, control68, control69;
		private object control70, control71, control72, control73, control74, control75, control76, control77, control78, control79;
		private object control80, control81, control82, control83, control84, control85, control86, control87, control88, control89;
		private object control90, control91, control92, control93, control94, control95, control96, control97, control98, control99;
		private object control100, control101, control102, control103, control104, control105, control106, control107, control108, control109;
		private object control110, control111, control112, control113, control114, control115, control116, control117, control118, control119, control120;
		private Control footerBox;
		private Control usernameBox;
		private Control subtitleBox;
		private Control titleBox;
		private Control ownerControl;
		internal object publicState;
		private object auxiliaryData;
		private FileHelper numberFormatter;
		private string queryPrefix;
		private Color savedBackColor;

		/// <summary>
		/// Frees the designer container only on an explicit dispose, not during finalization, then
		/// lets the base form release its handle.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		internal void HandleEmptyClick(object sender, EventArgs e)
		{
		}

		internal string Title
		{
			get { return titleBox.Text; }
			set { titleBox.Text = value; }
		}

		internal string Subtitle
		{
			get { return subtitleBox.Text; }
			set { subtitleBox.Text = value; }
		}

		internal string Username
		{
			get { return usernameBox.Text; }
			set { usernameBox.Text = value; }
		}

		internal string Footer
		{
			get { return footerBox.Text; }
			set { footerBox.Text = value; }
		}

		private void Label_MouseEnter(object sender, EventArgs e)
		{
			// The hover colour is 50 darker per channel, clamped at 0, so (30,200,255) becomes
			// (0,150,205); the old colour is kept for MouseLeave.
			Label label = (Label)sender;
			savedBackColor = label.BackColor;
			label.BackColor = Color.FromArgb(Math.Max(0, savedBackColor.R - 50), Math.Max(0, savedBackColor.G - 50), Math.Max(0, savedBackColor.B - 50));
			label.ForeColor = Color.Red;
		}

		private void Label_MouseLeave(object sender, EventArgs e)
		{
			Label label = (Label)sender;
			label.BackColor = savedBackColor;
			label.ForeColor = Color.Black;
		}

		private void ValueTextBox_TextChanged(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			string text = textBox.Text;
			// Assigning textBox.Text below raises this handler again; the early returns stop that
			// second pass, because the new text is either the 7582 string or starts with the
			// 109248 prefix.
			if (text == "" || text == GetLocalizedString(7582))
			{
				return;
			}
			if (text.StartsWith(GetLocalizedString(109248)) || text.StartsWith(GetLocalizedString(7114)))
			{
				return;
			}
			// After the known marker strings are removed, any leftover text gets the prefix added;
			// text made only of markers is reset to the 7582 string.
			string rest = text.Replace(GetLocalizedString(7582), "").Replace(GetLocalizedString(71806), "").Replace(GetLocalizedString(7114), "").Replace(GetLocalizedString(109248), "");
			if (rest != "")
			{
				textBox.Text = GetLocalizedString(109248) + textBox.Text;
			}
			else
			{
				textBox.Text = GetLocalizedString(7582);
			}
		}

		private void SearchButton_Click(object sender, EventArgs e)
		{
			// A null sender skips copying a label's text, so the search runs on whatever the title
			// box already holds.
			ItemLabel_Click(null, null);
		}

		private void ItemLabel_Click(object sender, EventArgs e)
		{
			if (sender != null)
			{
				Label label = (Label)sender;
				titleBox.Text = label.Text;
				// The label passed here still has the darkened hover colour, so the colour saved
				// on MouseEnter is used for the title box instead.
				titleBox.BackColor = savedBackColor;
			}
			if (subtitleBox.Text.Trim().Length == 0)
			{
				subtitleBox.Focus();
				return;
			}
			// A non-numeric size moves focus to the size box too, before any query runs.
			double size;
			if (!double.TryParse(subtitleBox.Text, out size))
			{
				subtitleBox.Focus();
				return;
			}
			string tableName = (string)FileHelper.StripPattern(titleBox.Text.ToUpper()) + GetLocalizedString(109268);
			string columnSuffix = (string)FileHelper.RemoveInvalidChars(titleBox.Text);
			string[] limits = LookupRange(tableName, columnSuffix);
			if (limits != null)
			{
				usernameBox.Text = limits[0];
				footerBox.Text = limits[1];
			}
			else
			{
				footerBox.Text = "";
				usernameBox.Text = "";
			}
		}

		/// <summary>
		/// Expects subtitleBox to hold a parsable number, which ItemLabel_Click checks before
		/// calling; returns null when the query gives no rows or lacks the suffixed column.
		/// </summary>
		private string[] LookupRange(string tableName, string columnSuffix)
		{
			double value = Convert.ToDouble(subtitleBox.Text);
			DataTable table = (DataTable)CacheServices.QueryRunner.ExecuteQuery(queryPrefix + SanitizeSqlIdentifier(tableName) + GetLocalizedString(107384), false);
			if (table == null || table.Rows.Count <= 0)
			{
				return null;
			}
			string columnName = GetLocalizedString(109294) + columnSuffix;
			if (!table.Columns.Contains(columnName))
			{
				return null;
			}
			string[] limits = new string[2];
			for (int i = 0; i < table.Rows.Count; i++)
			{
				DataRow row = table.Rows[i];
				double lowerBound = Convert.ToDouble(row[GetLocalizedString(7280)]);
				double upperBound = Convert.ToDouble(row[GetLocalizedString(109300)]);
				// The lower bound is exclusive and the upper inclusive, so a value of 5 matches
				// the row 0–10 but 0 does not; a later matching row overwrites an earlier one.
				if (value > lowerBound && value <= upperBound)
				{
					string key = row[0].ToString().Trim().ToUpper();
					if (key == GetLocalizedString(109306))
					{
						limits[0] = row[columnName].ToString();
					}
					else if (key == GetLocalizedString(7280))
					{
						limits[1] = row[columnName].ToString();
					}
				}
			}
			// The two found values are sorted so the larger always goes first: 1200 and 2500
			// become upper 2.5 and lower 1.2 after dividing by 1000 and rounding to the configured
			// decimal places.
			double first = Convert.ToDouble(limits[0]);
			double second = Convert.ToDouble(limits[1]);
			double upper = Math.Max(first, second);
			double lower = Math.Min(first, second);
			upper = Math.Round(upper / 1000.0, Interop2.AppSettings.GetDecimalPlaces());
			lower = Math.Round(lower / 1000.0, Interop2.AppSettings.GetDecimalPlaces());
			limits[0] = (string)numberFormatter.FormatNumber(upper, Interop2.AppSettings.GetDecimalPlaces());
			limits[1] = (string)numberFormatter.FormatNumber(lower, Interop2.AppSettings.GetDecimalPlaces());
			// A limit that rounds to zero is shown as the 7582 string instead of a formatted zero.
			if (upper == 0.0)
			{
				limits[0] = GetLocalizedString(7582);
			}
			if (lower == 0.0)
			{
				limits[1] = GetLocalizedString(7582);
			}
			return limits;
		}

		/// <summary>
		/// Drops every single quote, double quote, semicolon, square bracket and backtick before
		/// the name is joined into the query text; the other characters are kept in order.
		/// </summary>
		private static string SanitizeSqlIdentifier(string value)
		{
			if (value == null)
			{
				return null;
			}
			StringBuilder builder = new StringBuilder(value.Length);
			foreach (char ch in value)
			{
				if (ch != '\'' && ch != '"' && ch != ';' && ch != '[' && ch != ']' && ch != '`')
				{
					builder.Append(ch);
				}
			}
			return builder.ToString();
		}

		private void ClickFormButtons(object sender, EventArgs e)
		{
			Form form = ownerControl.FindForm();
			// Looks only at the form's top-level controls, not inside containers. The type must be
			// exactly Button, so subclasses are skipped, and each Tag is cleared before its click
			// fires.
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

		private static string GetLocalizedString(int id)
		{
			return ResourceProvider.ResourceLoader.GetString(id);
		}
	}
}
